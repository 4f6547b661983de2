/*
 * Asks a server to create the publish table by sending one action request appended to a base URL.
 */
using System.Web;

namespace JalmeZa
{
    public class PublishTable : Table
	{
		
		public PublishTable()
			: base()
		{ 
		}

		public void create(string baseUrl)
		{
			string url = "?";
			url += addParam("action", "createPublishTable");
			sendRequest(baseUrl + url);
			
		}
					
	}
}
