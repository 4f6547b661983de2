/*
 * Records local edits to a list as change objects that are both applied to the in-memory response
 * and written to a per-account changes.xml log for later sync. Each subclass constructor snapshots
 * the item, stamps an estimated server time, registers itself through applyChange, edits the list
 * and can produce a comma-separated sync line. ChangeGroup builds the log by calling startSave
 * once and then appendChange for each change, and it leaves the root element unclosed on disk.
 * loadChanges supplies the missing header and footer in memory, then rebuilds each change from its
 * recorded type name and load.
 */
namespace PriviTec.Sync
{
	using System;
	using System.IO;
	using System.Collections;
	using System.Text;
	using System.Xml;
	using System.Windows.Forms;
	using System.ComponentModel;
	using PriviTec.Xml;

	/// <summary>
	/// Subclasses need a parameterless constructor, because loadChanges creates them through
	/// Activator.CreateInstance and only then fills them by load.
	/// </summary>
	public abstract class Change
	{
		private long lastModifiedServerTimeBeforeChange;
		/// <summary>
		/// Estimated server clock, in seconds, at the moment of the edit; it stays zero in demo
		/// mode.
		/// </summary>
		private long lastModifiedServerTimeAtChange;

		public Change()
		{
		}

		/// <summary>
		/// The server time is estimated by shifting the current client time by the offset seen at
		/// the last sync: client now 1000, clientSyncTime 900 and serverSyncTime 5000 give 5100.
		/// </summary>
		public Change(Response response, long lastModifiedServerTimeBeforeChange, long serverSyncTime, long clientSyncTime)
		{
			// In demo mode both times stay zero after the message, and the return ends only this
			// constructor, so subclass constructors still run their own steps.
			if(response.IsDemoMode)
			{
				MessageBox.Show("Account is in demo mode and is read-only. Local changes will not be made to account on server.");
				return;
			}
			this.lastModifiedServerTimeBeforeChange = lastModifiedServerTimeBeforeChange;
			LastModifiedServerTimeAtChange = CurrentClientTime - clientSyncTime + serverSyncTime;
		}

		public abstract string getSyncTaskDetails();
		public abstract string getChangeType();
		public long LastModifiedServerTimeBeforeChange { get { return lastModifiedServerTimeBeforeChange; } set { lastModifiedServerTimeBeforeChange = value; } }
		public long LastModifiedServerTimeAtChange { get { return lastModifiedServerTimeAtChange; } set { lastModifiedServerTimeAtChange = value; } }

		/// <summary>
		/// Adds the change to the response; subclasses call this first and then edit the list.
		/// </summary>
		public virtual void applyChange(Response response)
		{
			response.addChange(this);
		}

		public long CurrentClientTime
		{
			get
			{
				// Whole seconds of local time since DateTime's year-one origin, the unit the
				// constructor's arithmetic assumes for the sync times.
				return DateTime.Now.Ticks / TimeSpan.TicksPerSecond;
			}
		}

		public virtual string getGroupTitle()
		{
			return "";
		}

		public virtual string getItemTitle()
		{
			return "";
		}

		/// <summary>
		/// Leaves the change element open so subclasses can nest their own element inside it, and
		/// endSave must close it; the type attribute holds the namespace-qualified class name that
		/// loadChanges passes to Type.GetType.
		/// </summary>
		public virtual void startSave(XmlTextWriter xw)
		{
			xw.WriteStartElement("change");
			xw.WriteAttributeString("type", this.GetType().ToString());
			xw.WriteAttributeString("lastModifiedServerTimeBeforeChange", lastModifiedServerTimeBeforeChange.ToString());
			xw.WriteAttributeString("lastModifiedServerTimeAtChange", lastModifiedServerTimeAtChange.ToString());
		}

		public virtual void endSave(XmlTextWriter xw)
		{
			xw.WriteEndElement();
		}

		/// <summary>
		/// Reads attributes while the reader is on the change element; a missing attribute gives 0,
		/// since Convert.ToInt64 of a null string returns 0.
		/// </summary>
		public virtual void load(XmlTextReader xr)
		{
			lastModifiedServerTimeBeforeChange = Convert.ToInt64(xr.GetAttribute("lastModifiedServerTimeBeforeChange"));
			lastModifiedServerTimeAtChange = Convert.ToInt64(xr.GetAttribute("lastModifiedServerTimeAtChange"));
		}
	}

	/// <summary>
	/// Owns one account's on-disk change log and the list last loaded from it.
	/// </summary>
	public class ChangeGroup
	{
		private OCAccount account;
		private ArrayList changes = new ArrayList();
		/// <summary>
		/// Only getNewWriter sets this and closeFileStream clears it; appendChange's stream is
		/// closed through its writer instead.
		/// </summary>
		private FileStream fileStream;
		public ChangeGroup(OCAccount account)
		{
			this.account = account;
		}

		private XmlTextWriter getNewWriter()
		{
			// FileMode.Create truncates an existing log, so startSave discards earlier entries.
			fileStream = new FileStream(ChangesFile, FileMode.Create);
			return new XmlTextWriter(fileStream, new UTF8Encoding(false));
		}

		private XmlTextWriter getAppendWriter()
		{
			// Append mode places each change after whatever the file already holds, which relies
			// on startSave having begun the file.
			FileStream fs = new FileStream(ChangesFile, FileMode.Append);
			return new XmlTextWriter(fs, new UTF8Encoding(false));
		}

		public String ChangesFile
		{
			get
			{
				return account.LocalDirFullName + "\\changes.xml";
			}
		}

		/// <summary>
		/// Must run before appendChange to start a fresh log; the root element is never closed on
		/// disk, which lets later appends extend it.
		/// </summary>
		public void startSave()
		{
			XmlTextWriter xw = getNewWriter();
			xw.WriteStartDocument(true);
			// Written raw: the writer completes the tag of an element it starts only when it closes it.
			xw.WriteRaw("<changeGroup>");
			xw.Flush();
			closeFileStream();
		}

		private void closeFileStream()
		{
			if(fileStream != null)
			{
				fileStream.Flush();
				fileStream.Close();
				fileStream = null;
			}
		}

		/// <summary>
		/// Writes one complete change element at the end of the file; closing the writer also
		/// closes its stream and releases the file for the next call.
		/// </summary>
		public void appendChange(Change change)
		{
			XmlTextWriter xw = getAppendWriter();
			change.startSave(xw);
			change.endSave(xw);
			xw.Flush();
			xw.Close();
		}

		/// <summary>
		/// Clears and refills the same list instance on each call, so earlier references see the
		/// new contents; a missing file yields an empty list.
		/// </summary>
		public ArrayList loadChanges()
		{
			FileInfo fi = new FileInfo(account.LocalDirFullName + "\\changes.xml");
			changes.Clear();
			if(fi.Exists)
			{
				FileStream input = fi.OpenRead();
				// A declaration and opening tag are prepended, the header that startSave writes.
				byte[] byteBefore = Encoding.ASCII.GetBytes("<?xml version=\"1.0\" encoding=\"utf-8\" standalone=\"yes\" ?>\n<changeGroup>");
				// The whole file is read in one call; a file that exists but is empty becomes
				// header plus footer and loads no changes.
				byte[] middle = new byte[input.Length];
				input.Read(middle, 0, middle.Length);
				input.Close();
				// A log begun by startSave holds that header already.
				if (Encoding.UTF8.GetString(middle).StartsWith("<?xml"))
					byteBefore = new byte[0];
				// Supplies the closing tag that startSave never writes, so the reader sees
				// well-formed XML.
				byte[] byteAfter = Encoding.ASCII.GetBytes("</changeGroup>");

				int length = byteBefore.Length + middle.Length + byteAfter.Length;
				MemoryStream ms = new MemoryStream(length);

				ms.Write(byteBefore, 0, byteBefore.Length);
				ms.Write(middle, 0, middle.Length);
				ms.Write(byteAfter, 0, byteAfter.Length);
				ms.Seek(0, SeekOrigin.Begin);
				XmlTextReader xr = new XmlTextReader(ms);

				// The outer loop finds the root and the inner loop walks its change elements in
				// file order, which is the order they were appended.
				while(Utility.advanceToElement(xr, "changeGroup"))
				{
					while(Utility.advanceToElement(xr, "change"))
					{
						string typeString = xr.GetAttribute("type");
						// Type.GetType returns null for a name it cannot resolve, and
						// CreateInstance then throws.
						Change change = (Change) (Activator.CreateInstance(Type.GetType(typeString)));
						change.load(xr);
						changes.Add(change);
					}
				}
				xr.Close();
			}
			return changes;
		}

		public ArrayList Changes { get { return changes; } set { changes = value; } }
	}

	/// <summary>
	/// Holds a string snapshot of an item and its group, taken at construction; each field is
	/// written and read back as an attribute of the nested itemChange element.
	/// </summary>
	public abstract class ItemChange : Change
	{
		private string groupId, groupTitle, groupIndexed, groupNumIncludedItems;
		private string itemId, itemIndex, title, description, bookmark, checkedString, linkToGroupId;
		private string numItems, numIncludedItems, numItemsLeft, linkViewArchived, linkViewSubLists, linkViewEmptyLists;
		private string priority, category, include, lastModified;

		public ItemChange()
		{
		}

		/// <summary>
		/// The snapshot is taken before the item's LastModified is overwritten, so lastModified
		/// keeps the value from before the change.
		/// </summary>
		public ItemChange(Item item) : base(item.Response, item.LastModifiedLong, item.Response.ServerTime, item.Response.ClientTime)
		{
			this.groupId = item.Group.GroupId;
			this.groupTitle = item.Group.Title;
			this.groupIndexed = item.Group.GroupIndexed;
			this.groupNumIncludedItems = item.Group.NumIncludedItems;
			this.itemId = item.ItemId;
			this.itemIndex = item.ItemIndex;
			this.title = item.Title;
			this.description = item.Description;
			this.bookmark = item.Bookmark;
			this.checkedString = item.Checked;
			this.linkToGroupId = item.LinkToGroupId;
			this.numItems = item.NumItems;
			this.numIncludedItems = item.NumIncludedItems;
			this.numItemsLeft = item.NumItemsLeft;
			this.linkViewArchived = item.LinkViewArchived;
			this.linkViewSubLists = item.LinkViewSubLists;
			this.linkViewEmptyLists = item.LinkViewEmptyLists;
			this.priority = item.Priority;
			this.category = item.Category;
			this.include = item.Include;
			this.lastModified = item.LastModified;

			// Stamps the live item with the estimated server time of this edit; in demo mode that
			// time is zero, so the item gets "0".
			item.LastModified = LastModifiedServerTimeAtChange.ToString();
		}

		public string ItemId { get { return itemId; } }
		public string ItemIndex { get { return itemIndex; } }
		public string Title { get { return title; } }
		public string Description { get { return description; } }
		public string Bookmark { get { return bookmark; } }
		public string Checked { get { return checkedString; } }
		public string LinkToGroupId { get { return linkToGroupId; } }
		public string NumItems { get { return numItems; } }
		public string NumIncludedItems { get { return numIncludedItems; } }
		public string NumItemsLeft { get { return numItemsLeft; } }
		public string LinkViewArchived { get { return linkViewArchived; } }
		public string LinkViewSubLists { get { return linkViewSubLists; } }
		public string LinkViewEmptyLists { get { return linkViewEmptyLists; } }
		public string Priority { get { return priority; } }
		public string Category { get { return category; } }
		public string Include { get { return include; } }
		public string LastModified { get { return lastModified; } }
		public string GroupId { get { return groupId; } }
		public string GroupTitle { get { return groupTitle; } }
		public string GroupIndexed { get { return groupIndexed; } }
		public string GroupNumIncludedItems { get { return groupNumIncludedItems; } }

		public override string getGroupTitle()
		{
			return GroupTitle;
		}

		public override string getItemTitle()
		{
			return Title;
		}

		/// <summary>
		/// Adds itemChange inside the still-open change element and leaves it open as well, so
		/// subclass elements nest one level deeper.
		/// </summary>
		public override void startSave(XmlTextWriter xw)
		{
			base.startSave(xw);
			xw.WriteStartElement("itemChange");
			xw.WriteAttributeString("groupId", groupId);
			xw.WriteAttributeString("groupTitle", groupTitle);
			xw.WriteAttributeString("groupIndexed", groupIndexed);
			xw.WriteAttributeString("groupNumIncludedItems", groupNumIncludedItems);
			xw.WriteAttributeString("itemId", itemId);
			xw.WriteAttributeString("itemIndex", itemIndex);
			xw.WriteAttributeString("title", title);
			xw.WriteAttributeString("description", description);
			xw.WriteAttributeString("bookmark", bookmark);
			xw.WriteAttributeString("checkedString", checkedString);
			xw.WriteAttributeString("linkToGroupId", linkToGroupId);
			xw.WriteAttributeString("numItems", numItems);
			xw.WriteAttributeString("numIncludedItems", numIncludedItems);
			xw.WriteAttributeString("numItemsLeft", numItemsLeft);
			xw.WriteAttributeString("linkViewArchived", linkViewArchived);
			xw.WriteAttributeString("linkViewSubLists", linkViewSubLists);
			xw.WriteAttributeString("linkViewEmptyLists", linkViewEmptyLists);
			xw.WriteAttributeString("priority", priority);
			xw.WriteAttributeString("category", category);
			xw.WriteAttributeString("include", include);
			xw.WriteAttributeString("lastModified", lastModified);
		}

		/// <summary>
		/// Closes the elements innermost first, mirroring the order of the startSave chain.
		/// </summary>
		public override void endSave(XmlTextWriter xw)
		{
			xw.WriteEndElement();
			base.endSave(xw);
		}

		/// <summary>
		/// Reads the change attributes first and then moves the reader to the nested element;
		/// subclasses advance further, to their own element, after this.
		/// </summary>
		public override void load(XmlTextReader xr)
		{
			base.load(xr);
			Utility.advanceToElement(xr, "itemChange");
			groupId = xr.GetAttribute("groupId");
			groupTitle = xr.GetAttribute("groupTitle");
			groupIndexed = xr.GetAttribute("groupIndexed");
			groupNumIncludedItems = xr.GetAttribute("groupNumIncludedItems");
			itemId = xr.GetAttribute("itemId");
			itemIndex = xr.GetAttribute("itemIndex");
			title = xr.GetAttribute("title");
			description = xr.GetAttribute("description");
			bookmark = xr.GetAttribute("bookmark");
			checkedString = xr.GetAttribute("checkedString");
			linkToGroupId = xr.GetAttribute("linkToGroupId");
			numItems = xr.GetAttribute("numItems");
			numIncludedItems = xr.GetAttribute("numIncludedItems");
			numItemsLeft = xr.GetAttribute("numItemsLeft");
			linkViewArchived = xr.GetAttribute("linkViewArchived");
			linkViewSubLists = xr.GetAttribute("linkViewSubLists");
			linkViewEmptyLists = xr.GetAttribute("linkViewEmptyLists");
			priority = xr.GetAttribute("priority");
			category = xr.GetAttribute("category");
			include = xr.GetAttribute("include");
			lastModified = xr.GetAttribute("lastModified");
		}
	}

	public class CheckItemChange : ItemChange
	{
		public CheckItemChange()
		{
		}

		/// <summary>
		/// Construction both records and applies the change; the parameterless constructor used by
		/// loading does neither.
		/// </summary>
		public CheckItemChange(Item item) : base(item)
		{
			applyChange(item.Response);
		}

		public override void applyChange(Response response)
		{
			base.applyChange(response);
			// The item is found again by the snapshot's ids, so this acts on whatever item the
			// response holds under those ids.
			Item item = response.List.getGroup(GroupId).getItem(ItemId);
			item.Checked = "1";
			item.Include = "0";
			item.ItemIndex = "0";
			item.Group.updateNumItems();
		}

		public override string getSyncTaskDetails()
		{
			// Example: group 12, item 7, times 4990 and 5100 give "check,4990,5100,12,7".
			return getChangeType() + "," + LastModifiedServerTimeBeforeChange + "," + LastModifiedServerTimeAtChange + "," + GroupId + "," + ItemId;
		}

		public override string getChangeType()
		{
			return "check";
		}
	}
	public class IncludeItemChange : ItemChange
	{
		public IncludeItemChange()
		{
		}

		public IncludeItemChange(Item item) : base(item)
		{
			applyChange(item.Response);
		}

		public override void applyChange(Response response)
		{
			base.applyChange(response);
			Item item = response.List.getGroup(GroupId).getItem(ItemId);
			item.Checked = "0";
			item.Include = "1";
			// The index comes from the group's getNextItemIndex and is converted to the string
			// form that items store.
			item.ItemIndex = item.Group.getNextItemIndex().ToString();
			item.Group.updateNumItems();
		}

		public override string getSyncTaskDetails()
		{
			return getChangeType() + "," + LastModifiedServerTimeBeforeChange + "," + LastModifiedServerTimeAtChange + "," + GroupId + "," + ItemId;
		}

		public override string getChangeType()
		{
			return "include";
		}
	}
	public class DeleteItemChange : ItemChange
	{
		private string context;

		public DeleteItemChange()
		{
		}

		public DeleteItemChange(Item item, string context) : base(item)
		{
			this.context = context;
			// For a sub-item, a comma and the owning group's id are appended to the context.
			if(item.IsSubItem)
			{
				this.context += "," + item.Group.GroupId;
			}
			applyChange(item.Response);
		}

		public override void applyChange(Response response)
		{
			base.applyChange(response);
			Item item = response.List.getGroup(GroupId).getItem(ItemId);
			item.Group.deleteItem(item);
			// An item deleted from the root group also removes the group it links to.
			if(item.Group.IsRootGroup)
			{
				item.Response.List.deleteGroup(item.LinkToGroupId);
			}
		}

		public override string getSyncTaskDetails()
		{
			// Unlike the check line, this omits the change-time stamp; the context is quoted
			// because appended group ids put commas in it.
			return getChangeType() + "," + LastModifiedServerTimeBeforeChange + "," + GroupId + "," + ItemId + "," + LinkToGroupId + "," + GroupNumIncludedItems + "," + GroupIndexed + ",\"" + context + "\"";
		}

		public override string getChangeType()
		{
			return "delete";
		}

		public override void startSave(XmlTextWriter xw)
		{
			base.startSave(xw);
			xw.WriteStartElement("deleteItemChange");
			xw.WriteAttributeString("context", context);
		}

		public override void endSave(XmlTextWriter xw)
		{
			xw.WriteEndElement();
			base.endSave(xw);
		}

		public override void load(XmlTextReader xr)
		{
			base.load(xr);
			Utility.advanceToElement(xr, "deleteItemChange");
			context = xr.GetAttribute("context");
		}
	}
	public class UpdateItemChange : ItemChange
	{
		private string context;
		private int linkToGroupIdCode;
		private int newGroupId;
		private int newItemId;

		public string Context { get { return context; } set { context = value; } }
		public int LinkToGroupIdCode { get { return linkToGroupIdCode; } set { linkToGroupIdCode = value; } }
		public int NewGroupId { get { return newGroupId; } set { newGroupId = value; } }
		public int NewItemId { get { return newItemId; } set { newItemId = value; } }

		public UpdateItemChange()
		{
		}

		public UpdateItemChange(Item item, string context, int linkToGroupIdCode, int newGroupId, int newItemId) : base(item)
		{
			this.context = context;
			this.linkToGroupIdCode = linkToGroupIdCode;
			this.newGroupId = newGroupId;
			this.newItemId = newItemId;
			if(item.IsSubItem)
			{
				this.context += "," + item.Group.GroupId;
			}
			// This overload only records the change and does not override applyChange(Response),
			// so calling the virtual on this type also only records it.
			applyChange(item);
		}

		public void applyChange(Item item)
		{
			base.applyChange(item.Response);
		}

		/// <summary>
		/// Writes the snapshot values back onto the item with the same ids; LastModified is the
		/// value held before construction restamped the item.
		/// </summary>
		public void updateItemInResponse(PriviTec.Xml.Response response)
		{
			Group group = response.List.getGroup(GroupId);
			Item item = group.getItem(ItemId);
			item.Bookmark = Bookmark;
			item.Category = Category;
			item.Checked = Checked;
			item.Description = Description;
			item.Include = Include;
			item.ItemIndex = ItemIndex;
			item.LastModified = LastModified;
			item.LinkToGroupId = LinkToGroupId;
			item.LinkViewArchived = LinkViewArchived;
			item.LinkViewEmptyLists = LinkViewEmptyLists;
			item.LinkViewSubLists = LinkViewSubLists;
			item.NumIncludedItems = NumIncludedItems;
			item.NumItems = NumItems;
			item.NumItemsLeft = NumItemsLeft;
			item.Priority = Priority;
			item.Title = Title;
			// A root item copies its title and description onto the group it links to; elsewhere a
			// link code of 0 creates a new group and a root item for it, with include "0".
			if(group.IsRootGroup)
			{
				Group linkedGroup = response.List.getGroup(LinkToGroupId);
				linkedGroup.Title = Title;
				linkedGroup.Description = Description;
			}
			else
			{
				if(LinkToGroupIdCode == 0)
				{
					int numId = response.List.insertGroup(Title, Description);
					response.List.RootGroup.insertItem(Title, Description, Category, Priority, LinkToGroupIdCode, numId, Bookmark, "0", LinkViewArchived, LinkViewSubLists, LinkViewEmptyLists);
				}
			}
		}
		
		public override string getSyncTaskDetails()
		{
			// Free-text fields and the context are quoted because they may contain commas; the
			// line ends with newGroupId, while newItemId is kept only in the log.
			return getChangeType() + "," + LastModifiedServerTimeBeforeChange + "," + LastModifiedServerTimeAtChange + "," + GroupId + "," + ItemId + ",\"" + Title + "\",\"" + Description + "\",\"" + Bookmark + "\"," + linkToGroupIdCode + "," + LinkViewArchived + "," + LinkViewSubLists + "," + LinkViewEmptyLists + "," + Checked + "," + Priority + ",\"" + Category + "\"," + Include + ",\"" + context + "\"," + newGroupId;
		}

		public override string getChangeType()
		{
			return "updateItem";
		}

		public override void startSave(XmlTextWriter xw)
		{
			base.startSave(xw);
			xw.WriteStartElement("updateItemChange");
			xw.WriteAttributeString("context", context);
			xw.WriteAttributeString("linkToGroupIdCode", linkToGroupIdCode.ToString());
			xw.WriteAttributeString("newGroupId", newGroupId.ToString());
			xw.WriteAttributeString("newItemId", newItemId.ToString());
		}

		public override void endSave(XmlTextWriter xw)
		{
			xw.WriteEndElement();
			base.endSave(xw);
		}

		public override void load(XmlTextReader xr)
		{
			base.load(xr);
			Utility.advanceToElement(xr, "updateItemChange");
			context = xr.GetAttribute("context");
			linkToGroupIdCode = Convert.ToInt32(xr.GetAttribute("linkToGroupIdCode"));
			newGroupId = Convert.ToInt32(xr.GetAttribute("newGroupId"));
			newItemId = Convert.ToInt32(xr.GetAttribute("newItemId"));
		}
	}
	public class InsertItemChange : ItemChange
	{
		private string context;
		private int linkToGroupIdCode;
		private int newGroupId;
		private int newItemId;

		public string Context { get { return context; } set { context = value; } }
		public int LinkToGroupIdCode { get { return linkToGroupIdCode; } set { linkToGroupIdCode = value; } }
		public int NewGroupId { get { return newGroupId; } set { newGroupId = value; } }
		public int NewItemId { get { return newItemId; } set { newItemId = value; } }

		public InsertItemChange()
		{
		}

		public InsertItemChange(Item item, string context, int linkToGroupIdCode, int newGroupId, int newItemId) : base(item)
		{
			this.context = context;
			this.linkToGroupIdCode = linkToGroupIdCode;
			this.newGroupId = newGroupId;
			this.newItemId = newItemId;
			applyChange(item.Response);
		}

		public override void applyChange(Response response)
		{
			base.applyChange(response);
		}

		/// <summary>
		/// In the root group, every insert creates a new linked group and forces the link code to
		/// 0. Elsewhere, code 0 creates a new group and a root item for it, and the group's
		/// included count is incremented. All paths insert the new item with include "1" and return
		/// it.
		/// </summary>
		public static Item addItemInResponse(Response response, string groupId, string title, string description, string category, string priority, int linkToGroupIdCode, int newGroupId, string bookmark, string include, string viewArchived, string viewSubLists, string viewEmptyLists)
		{
			Group group = response.List.getGroup(groupId);
			if(group.IsRootGroup)
			{
				linkToGroupIdCode = 0;
				newGroupId = response.List.insertGroup(title, description);
			}
			else
			{
				if(linkToGroupIdCode == 0)
				{
					newGroupId = response.List.insertGroup(title, description);
					if(!group.IsRootGroup)
					{
						response.List.RootGroup.insertItem(title, description, category, priority, linkToGroupIdCode, newGroupId, bookmark, "0", viewArchived, viewSubLists, viewEmptyLists);
					}
				}
				group.incrementNumIncludedItems(false, true);
			}
			return group.insertItem(title, description, category, priority, linkToGroupIdCode, newGroupId, bookmark, "1", viewArchived, viewSubLists, viewEmptyLists);
		}
		
		public override string getSyncTaskDetails()
		{
			// Leads with only the change-time stamp and ends with both new ids.
			return getChangeType() + "," + LastModifiedServerTimeAtChange + "," + GroupId + ",\"" + Title + "\",\"" + Description + "\",\"" + Bookmark + "\"," + Checked + "," + linkToGroupIdCode + "," + LinkViewArchived + "," + LinkViewSubLists + "," + LinkViewEmptyLists + "," + Priority + ",\"" + Category + "\"," + Include + ",\"" + context + "\"," + newGroupId + "," + newItemId;
		}

		public override string getChangeType()
		{
			return "insertItem";
		}

		public override void startSave(XmlTextWriter xw)
		{
			base.startSave(xw);
			xw.WriteStartElement("insertItemChange");
			xw.WriteAttributeString("context", context);
			xw.WriteAttributeString("linkToGroupIdCode", linkToGroupIdCode.ToString());
			xw.WriteAttributeString("newGroupId", newGroupId.ToString());
			xw.WriteAttributeString("newItemId", newItemId.ToString());
		}

		public override void endSave(XmlTextWriter xw)
		{
			xw.WriteEndElement();
			base.endSave(xw);
		}

		public override void load(XmlTextReader xr)
		{
			base.load(xr);
			Utility.advanceToElement(xr, "insertItemChange");
			context = xr.GetAttribute("context");
			linkToGroupIdCode = Convert.ToInt32(xr.GetAttribute("linkToGroupIdCode"));
			newGroupId = Convert.ToInt32(xr.GetAttribute("newGroupId"));
			newItemId = Convert.ToInt32(xr.GetAttribute("newItemId"));
		}
	}
	public class MoveItemChange : ItemChange
	{
		private string context;
		private string newItemGroupId, newItemItemId;

		public MoveItemChange()
		{
		}

		public MoveItemChange(Item item, string targetGroupId, string context) : base(item)
		{
			// newItemGroupId must be set before moveItemInResponse, which reads it; the change is
			// registered before the move, and newItemItemId and context are filled in afterwards
			// on the same object.
			newItemGroupId = targetGroupId;
			// Neither ItemChange nor this class overrides applyChange(Response), so this resolves
			// to Change's version and only records the change.
			base.applyChange(item.Response);
			Item targetItem = moveItemInResponse(item.Response);
			newItemItemId = targetItem.ItemId;
			this.context = context;
			if(item.IsSubItem)
			{
				this.context += "," + item.Group.GroupId;
			}
		}

		/// <summary>
		/// Moves by copying: a new item goes into the target group with group id -1, then the
		/// original is deleted, and the returned copy carries the new item id. The target group is
		/// found through the located item's response, not through the parameter.
		/// </summary>
		public Item moveItemInResponse(Response response)
		{
			Item item = response.List.getGroup(GroupId).getItem(ItemId);
			Group newGroup = item.Response.List.getGroup(newItemGroupId);
			Item targetItem = newGroup.insertItem(item.Title, item.Description, item.Category, item.Priority, item.LinkToGroupIdInt, -1, item.Bookmark, item.Include, item.LinkViewArchived, item.LinkViewSubLists, item.LinkViewEmptyLists);
			item.Group.deleteItem(item);
			return targetItem;
		}

		public override string getSyncTaskDetails()
		{
			// Example: moving item 7 from group 12 to group 30, where it becomes item 2, gives
			// "moveItem,4990,5100,12,7,30,2".
			return getChangeType() + "," + LastModifiedServerTimeBeforeChange + "," + LastModifiedServerTimeAtChange + "," + GroupId + "," + ItemId + "," + newItemGroupId + "," + newItemItemId;
		}

		public override string getChangeType()
		{
			return "moveItem";
		}

		public override void startSave(XmlTextWriter xw)
		{
			base.startSave(xw);
			xw.WriteStartElement("moveItemChange");
			xw.WriteAttributeString("context", context);
			xw.WriteAttributeString("newItemGroupId", newItemGroupId);
			xw.WriteAttributeString("newItemItemId", newItemItemId);
		}

		public override void endSave(XmlTextWriter xw)
		{
			xw.WriteEndElement();
			base.endSave(xw);
		}

		public override void load(XmlTextReader xr)
		{
			base.load(xr);
			// Reached after ItemChange.load has moved the reader to itemChange, so this element
			// must be nested inside it.
			Utility.advanceToElement(xr, "moveItemChange");
			context = xr.GetAttribute("context");
			newItemGroupId = xr.GetAttribute("newItemGroupId");
			newItemItemId = xr.GetAttribute("newItemItemId");
		}
	}
}
