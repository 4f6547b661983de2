/*
 * Asks a server to create the sequence table by sending one action request appended to a base URL.
 */
using System.Web;

namespace JalmeZa
{
	public class SequenceTable : Table
	{
		public SequenceTable()
			: base()
		{ 
		}

		public void create(string baseUrl)
		{

			string url = "?";
			url += addParam("action", "createSequenceTable");
			sendRequest(baseUrl + url);
			
		}
		
					
	}
}
