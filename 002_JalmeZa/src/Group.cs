using System.Web;

namespace JalmeZa
{
	/// <summary>
	/// One group (checklist) row; all fields are strings and are sent unchanged as request parameters.
	/// </summary>
	public class Group : Entity
	{
		public string groupId;
		public string groupIndexed;
		public string title;
		public string description;
		public string toplevel;
		public string numItems;
		public string lastItemId;
		public string lastModified;
		
		public Group(string groupId, string groupIndexed, string title, 
		             string description, string toplevel, string numItems, 
		             string lastItemId, string lastModified)
		{
			this.groupId = groupId;
			this.groupIndexed = groupIndexed;
			this.title = title;
			this.description = description;
			this.toplevel = toplevel;
			this.numItems = numItems;
			this.lastItemId = lastItemId;
			this.lastModified = lastModified;
		}
		
		/// <summary>
		/// Inserts the group into the group table of the given user.
		/// </summary>
		public void insert(string baseUrl, string userId)
		{
			string url = "?";
			url += addParam("action", "insertGroup") + "&";
			url += addParam("userId", userId) + "&";
			url += addParam("groupId", groupId) + "&";
			url += addParam("groupIndexed", groupIndexed) + "&";
			url += addParam("title", title) + "&";
			url += addParam("description", description) + "&";
			url += addParam("toplevel", toplevel) + "&";
			url += addParam("numItems", numItems) + "&";
			url += addParam("lastItemId", lastItemId) + "&";
			url += addParam("lastModified", lastModified);
			sendRequest(baseUrl + url);
		}
	}
}
