// Stand-in for the PriviTec Web sync server that PriviTec for Pocket PC posts to (OCAccount.getSyncUrl()).
// It keeps the users of users.txt and each user's checklist (started from lists/<userName>.xml, then kept
// in its data folder), checks the login, applies the posted sync tasks in order and answers the XML that
// 001_PriviTec/src/Xml/Response.cs reads. Start: SyncServer.exe [port] [data folder]
namespace PriviTec.SyncServer
{
	using System;
	using System.Collections;
	using System.Collections.Specialized;
	using System.IO;
	using System.Net;
	using System.Text;
	using System.Threading;
	using System.Web;
	using System.Xml;

	public class SyncServer
	{
		private HttpListener listener = new HttpListener();
		private string dataDir;
		private string baseDir = AppDomain.CurrentDomain.BaseDirectory;
		private object syncLock = new object();

		public SyncServer(int port, string dataDir)
		{
			this.dataDir = dataDir;
			listener.Prefixes.Add("http://*:" + port + "/");
		}

		public static void Main(string[] args)
		{
			int port = args.Length > 0 ? Convert.ToInt32(args[0]) : 8080;
			string dataDir = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
			SyncServer server = new SyncServer(port, dataDir);
			server.start();
			Console.WriteLine("PriviTec sync server stand-in on port " + port + ", data in " + dataDir);
			Thread.Sleep(Timeout.Infinite);
		}

		public void start()
		{
			Directory.CreateDirectory(dataDir);
			listener.Start();
			Thread thread = new Thread(new ThreadStart(serve));
			thread.IsBackground = true;
			thread.Start();
		}

		public void stop()
		{
			listener.Close();
		}

		private void serve()
		{
			while (true)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				try
				{
					string body = new StreamReader(context.Request.InputStream, Encoding.ASCII).ReadToEnd();
					XmlDocument reply = sync(HttpUtility.ParseQueryString(body));
					context.Response.ContentType = "text/xml";
					reply.Save(context.Response.OutputStream);
				}
				catch (Exception ex)
				{
					Console.Error.WriteLine(ex);
					context.Response.StatusCode = 500;
				}
				context.Response.Close();
			}
		}

		/// <summary>
		/// One sync: the login in username and password, the tasks in task0, task1, ... as each
		/// change's getSyncTaskDetails writes them.
		/// </summary>
		public XmlDocument sync(NameValueCollection parameters)
		{
			lock (syncLock)
			{
				XmlDocument reply = new XmlDocument();
				XmlElement response = reply.CreateElement("response");
				reply.AppendChild(response);
				DateTime now = DateTime.Now;
				response.SetAttribute("year", now.Year.ToString());
				response.SetAttribute("month", now.Month.ToString());
				response.SetAttribute("day", now.Day.ToString());
				response.SetAttribute("hour", now.Hour.ToString());
				response.SetAttribute("minute", now.Minute.ToString());
				response.SetAttribute("second", now.Second.ToString());
				response.SetAttribute("dateTime", unixTime(now).ToString());
				response.SetAttribute("serverName", Environment.MachineName);
				response.SetAttribute("buildVersion", typeof(SyncServer).Assembly.GetName().Version.ToString());
				response.SetAttribute("buildDateTime", File.GetLastWriteTime(typeof(SyncServer).Assembly.Location).ToString("yyyy-MM-dd HH:mm:ss"));
				string userName = parameters["username"];
				string[] user = findUser(userName);
				if (user == null || user[1] != parameters["password"])
				{
					response.SetAttribute("status", "failure");
					response.SetAttribute("message", "Wrong user name or password for user " + userName + ".");
					response.SetAttribute("demoMode", "false");
					response.SetAttribute("webEnabled", "0");
					return reply;
				}
				bool demoMode = user[7] == "true";
				response.SetAttribute("demoMode", user[7]);
				response.SetAttribute("webEnabled", user[8]);

				string listFile = Path.Combine(dataDir, user[0] + ".xml");
				XmlDocument listDoc = new XmlDocument();
				listDoc.Load(File.Exists(listFile) ? listFile : Path.Combine(Path.Combine(baseDir, "lists"), user[0] + ".xml"));
				XmlElement list = listDoc.DocumentElement;
				XmlElement results = reply.CreateElement("results");
				Hashtable newIds = new Hashtable();
				int numTasks = 0;
				for (; parameters["task" + numTasks] != null; numTasks++)
				{
					string[] fields = splitTask(parameters["task" + numTasks]);
					string error;
					try
					{
						error = demoMode ? "The demo account is read-only." : applyTask(list, fields, newIds);
					}
					catch (Exception ex)
					{
						error = "The task could not be read: " + ex.Message;
					}
					if (error != null)
					{
						XmlElement task = reply.CreateElement("task");
						task.SetAttribute("id", numTasks.ToString());
						task.SetAttribute("type", fields[0]);
						task.SetAttribute("status", "failure");
						task.SetAttribute("message", error);
						results.AppendChild(task);
					}
				}
				countItems(list);
				if (!demoMode)
				{
					listDoc.Save(listFile);
				}
				int numFailed = results.ChildNodes.Count;
				results.SetAttribute("status", numFailed == 0 ? "success" : "failure");
				response.SetAttribute("status", "success");
				response.SetAttribute("message", "Synchronized " + user[0] + ": " + (numTasks - numFailed) + " of " + numTasks + " tasks applied.");

				XmlElement userElement = reply.CreateElement("user");
				userElement.SetAttribute("admin", user[6]);
				userElement.SetAttribute("userName", user[0]);
				userElement.SetAttribute("userId", user[2]);
				userElement.SetAttribute("firstName", user[3]);
				userElement.SetAttribute("lastName", user[4]);
				userElement.SetAttribute("email", user[5]);
				userElement.SetAttribute("lastGroupId", list.GetAttribute("lastGroupId"));
				response.AppendChild(userElement);
				XmlElement syncElement = reply.CreateElement("sync");
				syncElement.AppendChild(results);
				response.AppendChild(syncElement);

				XmlElement replyList = (XmlElement) reply.ImportNode(list, true);
				replyList.RemoveAttribute("lastGroupId");
				XmlElement context = reply.CreateElement("context");
				XmlElement groupContext = reply.CreateElement("groupContext");
				groupContext.SetAttribute("groupId", list.GetAttribute("selectedGroupId"));
				context.AppendChild(groupContext);
				replyList.PrependChild(context);
				response.AppendChild(replyList);
				return reply;
			}
		}

		private string[] findUser(string userName)
		{
			foreach (string line in File.ReadAllLines(Path.Combine(baseDir, "users.txt")))
			{
				string[] user = line.Split('\t');
				if (!line.StartsWith("#") && user.Length >= 9 && user[0] == userName)
				{
					return user;
				}
			}
			return null;
		}

		private static long unixTime(DateTime time)
		{
			return (long) (time.ToUniversalTime() - new DateTime(1970, 1, 1)).TotalSeconds;
		}

		/// <summary>
		/// Splits a task line at its commas; a field in double quotes may hold commas.
		/// </summary>
		private static string[] splitTask(string line)
		{
			ArrayList fields = new ArrayList();
			StringBuilder field = new StringBuilder();
			bool quoted = false;
			foreach (char c in line)
			{
				if (c == '"')
				{
					quoted = !quoted;
				}
				else if (c == ',' && !quoted)
				{
					fields.Add(field.ToString());
					field.Length = 0;
				}
				else
				{
					field.Append(c);
				}
			}
			fields.Add(field.ToString());
			return (string[]) fields.ToArray(typeof(string));
		}

		/// <summary>
		/// Applies one task to the list; returns why it could not be applied, or null.
		/// Ids the client gave new groups and items are mapped to the ids made here.
		/// </summary>
		private string applyTask(XmlElement list, string[] f, Hashtable newIds)
		{
			string type = f[0];
			if (type == "insertItem")
			{
				XmlElement toGroup = findGroup(list, mapId(newIds, f[2]));
				if (toGroup == null)
				{
					return "The list of the new item " + f[3] + " was deleted on the server.";
				}
				string linkToGroupId = linkFor(list, toGroup, f[7], f[3], f[4], f[12], f[11], f[5], f[8], f[9], f[10], f[1], f[15], newIds);
				XmlElement newItem = addItem(toGroup, f[3], f[4], f[5], f[6], linkToGroupId, f[8], f[9], f[10], f[11], f[12], f[13], f[1]);
				newIds[toGroup.GetAttribute("groupId") + "/" + f[16]] = newItem.GetAttribute("itemId");
				return null;
			}
			int at = type == "delete" ? 2 : 3;
			XmlElement group = findGroup(list, mapId(newIds, f[at]));
			XmlElement item = group == null ? null : findItem(group, mapId(newIds, group.GetAttribute("groupId") + "/" + f[at + 1], f[at + 1]));
			if (item == null)
			{
				return "The item was deleted on the server.";
			}
			if (Convert.ToInt64(item.GetAttribute("lastModified")) > Convert.ToInt64(f[1]))
			{
				return "The item " + item.GetAttribute("title") + " was changed on the server after your last sync.";
			}
			bool isRoot = group.GetAttribute("toplevel") == "1";
			switch (type)
			{
				case "check":
					setAttributes(item, "checked", "1", "include", "0", "itemIndex", "0", "lastModified", f[2]);
					break;
				case "include":
					item.SetAttribute("itemIndex", group.GetAttribute("groupIndexed") == "1" ? nextItemIndex(group).ToString() : "0");
					setAttributes(item, "checked", "0", "include", "1", "lastModified", f[2]);
					break;
				case "delete":
					group.RemoveChild(item);
					if (isRoot)
					{
						deleteGroup(list, item.GetAttribute("linkToGroupId"));
					}
					break;
				case "updateItem":
					setAttributes(item, "title", f[5], "description", f[6], "bookmark", f[7], "linkViewArchived", f[9], "linkViewSubLists", f[10], "linkViewEmptyLists", f[11],
						"checked", f[12], "priority", f[13], "category", f[14], "include", f[15], "lastModified", f[2]);
					if (isRoot)
					{
						XmlElement linkedGroup = findGroup(list, item.GetAttribute("linkToGroupId"));
						if (linkedGroup != null)
						{
							setAttributes(linkedGroup, "title", f[5], "description", f[6]);
						}
					}
					else
					{
						item.SetAttribute("linkToGroupId", linkFor(list, group, f[8], f[5], f[6], f[14], f[13], f[7], f[9], f[10], f[11], f[2], f[17], newIds));
					}
					break;
				case "moveItem":
					XmlElement toGroup = findGroup(list, mapId(newIds, f[5]));
					if (toGroup == null)
					{
						return "The list to move the item " + item.GetAttribute("title") + " to was deleted on the server.";
					}
					XmlElement moved = (XmlElement) item.CloneNode(false);
					group.RemoveChild(item);
					setAttributes(moved, "itemId", nextItemId(toGroup).ToString(), "lastModified", f[2],
						"itemIndex", toGroup.GetAttribute("groupIndexed") == "1" ? nextItemIndex(toGroup).ToString() : "0");
					toGroup.AppendChild(moved);
					newIds[toGroup.GetAttribute("groupId") + "/" + f[6]] = moved.GetAttribute("itemId");
					break;
				default:
					return "Unknown task " + type + ".";
			}
			return null;
		}

		private static string mapId(Hashtable newIds, string id)
		{
			return mapId(newIds, id, id);
		}

		private static string mapId(Hashtable newIds, string key, string id)
		{
			return newIds.ContainsKey(key) ? (string) newIds[key] : id;
		}

		/// <summary>
		/// The group an item in group links to: a new list (with its entry in the root group)
		/// for an item of the root group or for code 0, else the group the code names.
		/// </summary>
		private string linkFor(XmlElement list, XmlElement group, string code, string title, string description, string category, string priority, string bookmark,
			string viewArchived, string viewSubLists, string viewEmptyLists, string lastModified, string clientGroupId, Hashtable newIds)
		{
			bool isRoot = group.GetAttribute("toplevel") == "1";
			if (!isRoot && code != "0")
			{
				return mapId(newIds, code);
			}
			int groupId = Convert.ToInt32(list.GetAttribute("lastGroupId")) + 1;
			list.SetAttribute("lastGroupId", groupId.ToString());
			XmlElement newGroup = list.OwnerDocument.CreateElement("group");
			setAttributes(newGroup, "groupId", groupId.ToString(), "groupIndexed", "0", "title", title, "description", description,
				"toplevel", "0", "lastItemId", "0", "lastModified", lastModified);
			list.AppendChild(newGroup);
			newIds[clientGroupId] = groupId.ToString();
			if (!isRoot)
			{
				foreach (XmlElement g in list.ChildNodes)
				{
					if (g.GetAttribute("toplevel") == "1")
					{
						addItem(g, title, description, bookmark, "0", groupId.ToString(), viewArchived, viewSubLists, viewEmptyLists, priority, category, "0", lastModified);
					}
				}
			}
			return groupId.ToString();
		}

		private static XmlElement addItem(XmlElement group, string title, string description, string bookmark, string check, string linkToGroupId,
			string viewArchived, string viewSubLists, string viewEmptyLists, string priority, string category, string include, string lastModified)
		{
			XmlElement item = group.OwnerDocument.CreateElement("item");
			setAttributes(item, "itemId", nextItemId(group).ToString(),
				"itemIndex", group.GetAttribute("groupIndexed") == "1" && include == "1" ? nextItemIndex(group).ToString() : "0",
				"title", title, "description", description, "bookmark", bookmark, "checked", check, "linkToGroupId", linkToGroupId,
				"linkViewArchived", viewArchived, "linkViewSubLists", viewSubLists, "linkViewEmptyLists", viewEmptyLists,
				"priority", priority, "category", category, "include", include, "lastModified", lastModified);
			group.AppendChild(item);
			return item;
		}

		private static int nextItemId(XmlElement group)
		{
			int itemId = Convert.ToInt32(group.GetAttribute("lastItemId")) + 1;
			group.SetAttribute("lastItemId", itemId.ToString());
			return itemId;
		}

		private static int nextItemIndex(XmlElement group)
		{
			int index = 0;
			foreach (XmlElement item in group.ChildNodes)
			{
				if (item.GetAttribute("include") == "1")
				{
					index = Math.Max(index, Convert.ToInt32(item.GetAttribute("itemIndex")));
				}
			}
			return index + 1;
		}

		private static void deleteGroup(XmlElement list, string groupId)
		{
			XmlElement group = findGroup(list, groupId);
			if (group != null)
			{
				list.RemoveChild(group);
			}
			foreach (XmlElement g in list.ChildNodes)
			{
				foreach (XmlElement item in g.ChildNodes)
				{
					if (item.GetAttribute("linkToGroupId") == groupId)
					{
						item.SetAttribute("linkToGroupId", "-1");
					}
				}
			}
		}

		/// <summary>
		/// Sets each group's item counts, and a linked item's counts from the group it links to.
		/// </summary>
		private static void countItems(XmlElement list)
		{
			foreach (XmlElement group in list.ChildNodes)
			{
				int numItems = 0, numIncluded = 0, numLeft = 0;
				foreach (XmlElement item in group.ChildNodes)
				{
					numItems++;
					if (item.GetAttribute("include") == "1")
					{
						numIncluded++;
						if (item.GetAttribute("checked") != "1")
						{
							numLeft++;
						}
					}
				}
				setAttributes(group, "numItems", numItems.ToString(), "numIncludedItems", numIncluded.ToString(), "numItemsLeft", numLeft.ToString());
			}
			foreach (XmlElement group in list.ChildNodes)
			{
				foreach (XmlElement item in group.ChildNodes)
				{
					XmlElement linked = findGroup(list, item.GetAttribute("linkToGroupId"));
					if (linked != null)
					{
						setAttributes(item, "numItems", linked.GetAttribute("numItems"), "numIncludedItems", linked.GetAttribute("numIncludedItems"),
							"numItemsLeft", linked.GetAttribute("numItemsLeft"));
					}
				}
			}
		}

		private static XmlElement findGroup(XmlElement list, string groupId)
		{
			foreach (XmlElement group in list.ChildNodes)
			{
				if (group.GetAttribute("groupId") == groupId)
				{
					return group;
				}
			}
			return null;
		}

		private static XmlElement findItem(XmlElement group, string itemId)
		{
			foreach (XmlElement item in group.ChildNodes)
			{
				if (item.GetAttribute("itemId") == itemId)
				{
					return item;
				}
			}
			return null;
		}

		private static void setAttributes(XmlElement element, params string[] namesAndValues)
		{
			for (int i = 0; i < namesAndValues.Length; i += 2)
			{
				element.SetAttribute(namesAndValues[i], namesAndValues[i + 1]);
			}
		}
	}
}
