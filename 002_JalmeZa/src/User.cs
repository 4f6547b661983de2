/*
 * Holds one user's account fields as strings and sends them to a server as a single insertUser
 * request.
 */
using System.Web;

namespace JalmeZa
{
	public class User : Entity
	{
		/// <summary>
		/// All fields are public strings, including the admin flag and ids, and are sent exactly as
		/// stored.
		/// </summary>
		public string userId;
		public string admin;
		public string userName;
		public string password;
		public string firstName;
		public string lastName;
		public string email;
		public string lastGroupId;
		
		public User(string userId, string admin, string userName, 
		            string password, string firstName, string lastName, 
		            string email, string lastGroupId)
		{
			this.userId = userId;
			this.admin = admin;
			this.userName = userName;
			this.password = password;
			this.firstName = firstName;
			this.lastName = lastName;				            	
			this.email = email;	
			this.lastGroupId = lastGroupId;
		}
		
		public void insert(string baseUrl)
		{
			// Builds a query string of nine name-value pairs with the action first, joined by "&"
			// with none after the last pair. For example, the query starts "?" followed by the
			// action pair, then the userId pair, and so on. The finished string goes to the base
			// URL in one request.
			string url = "?";
			url += addParam("action", "insertUser") + "&";
			url += addParam("userId", userId) + "&";
			url += addParam("admin", admin) + "&";
			url += addParam("userName", userName) + "&";
			url += addParam("password", password) + "&";
			url += addParam("firstName", firstName) + "&";
			url += addParam("lastName", lastName) + "&";
			url += addParam("email", email) + "&";
			url += addParam("lastGroupId", lastGroupId);
			sendRequest(baseUrl + url);
		}
	}
}
