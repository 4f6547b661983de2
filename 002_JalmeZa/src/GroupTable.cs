using System.IO;
using System.Text;
using System.Web;
using System.Collections;

namespace JalmeZa
{
	/// <summary>
	/// Holds the groups of one user to insert once the user's group table exists.
	/// </summary>
	public class GroupTable : Table
	{

		private string userId;
		private ArrayList groups = new ArrayList();

		public GroupTable(string userId) : base()
		{
			this.userId = userId;
		}

		/// <summary>
		/// Reads the groups from an example table: a CSV file whose first line names the columns
		/// in the order of the Group fields.
		/// </summary>
		public GroupTable(string userId, string file) : this(userId)
		{
			ArrayList rows = readRows(file);
			for (int i = 1; i < rows.Count; i++) {
				string[] r = (string[])rows[i];
				addGroup(new Group(r[0], r[1], r[2], r[3], r[4], r[5], r[6], r[7]));
			}
		}

		public void addGroup(Group group)
		{
			groups.Add(group);
		}
		
		public void create(string baseUrl)
		{
			string url = "?";
			url += addParam("action", "createGroupTable") + "&";
			url += addParam("userId", userId);
			sendRequest(baseUrl + url);

			for (int i = 0; i < groups.Count; i++) {
				Group group = (Group)groups[i];
				group.insert(baseUrl, userId);
			}

		}

		/// <summary>
		/// Reads a CSV table file into rows of fields, the header line included. Fields may be
		/// quoted with '"', a doubled quote standing for one.
		/// </summary>
		public static ArrayList readRows(string file)
		{
			ArrayList rows = new ArrayList();
			StreamReader reader = new StreamReader(file);
			string text = reader.ReadToEnd();
			reader.Close();

			ArrayList fields = new ArrayList();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < text.Length; i++) {
				char c = text[i];
				if (quoted) {
					if (c == '"' && i + 1 < text.Length && text[i + 1] == '"') {
						field.Append('"');
						i++;
					} else if (c == '"') {
						quoted = false;
					} else {
						field.Append(c);
					}
				} else if (c == '"') {
					quoted = true;
				} else if (c == ',') {
					fields.Add(field.ToString());
					field.Length = 0;
				} else if (c == '\n') {
					fields.Add(field.ToString());
					field.Length = 0;
					rows.Add(fields.ToArray(typeof(string)));
					fields = new ArrayList();
				} else if (c != '\r') {
					field.Append(c);
				}
			}
			if (field.Length > 0 || fields.Count > 0) {
				fields.Add(field.ToString());
				rows.Add(fields.ToArray(typeof(string)));
			}
			return rows;
		}
		
	}
}
