using System.Web;
using System.Collections;

namespace JalmeZa
{
	/// <summary>
	/// Holds the items of one group of a user to insert once the group's item table exists.
	/// Each row is kept as the column names and values of the example table it was read from.
	/// </summary>
	public class ItemTable : Table
	{

		private string userId;
		private string groupId;
		private string[] columns = new string[0];
		private ArrayList rows = new ArrayList();

		public ItemTable(string userId, string groupId) : base()
		{
			this.userId = userId;
			this.groupId = groupId;
		}

		/// <summary>
		/// Reads the items from an example table: a CSV file whose first line names the columns.
		/// </summary>
		public ItemTable(string userId, string groupId, string file) : this(userId, groupId)
		{
			ArrayList fileRows = GroupTable.readRows(file);
			if (fileRows.Count > 0) {
				columns = (string[])fileRows[0];
				fileRows.RemoveAt(0);
				rows = fileRows;
			}
		}
		
		public void create(string baseUrl)
		{
			string url = "?";
			url += addParam("action", "createItemTable") + "&";
			url += addParam("userId", userId) + "&";
			url += addParam("groupId", groupId);
			sendRequest(baseUrl + url);

			for (int i = 0; i < rows.Count; i++) {
				string[] row = (string[])rows[i];
				string insertUrl = "?";
				insertUrl += addParam("action", "insertItem") + "&";
				insertUrl += addParam("userId", userId) + "&";
				insertUrl += addParam("groupId", groupId);
				for (int j = 0; j < columns.Length && j < row.Length; j++) {
					insertUrl += "&" + addParam(columns[j], row[j]);
				}
				sendRequest(baseUrl + insertUrl);
			}

		}
		
	}
}
