/*
 * Creates the user table on a server, then inserts each user that has been queued.
 */
using System.Web;
using System.Collections;

namespace JalmeZa
{
	public class UserTable : Table
	{

		private ArrayList users = new ArrayList();

		public UserTable() : base()
		{
		}

		public void addUser(User user)
		{
			users.Add(user);
		}
		
		public void create(string baseUrl)
		{
			string url = "?";
			url += addParam("action", "createUserTable");
			sendRequest(baseUrl + url);

			// Inserts run only after the table request, one request per user, in the order the
			// users were added.
			for (int i = 0; i < users.Count; i++) {
				User user = (User)users[i];
				user.insert(baseUrl);
			}

		}
		
	}
}
