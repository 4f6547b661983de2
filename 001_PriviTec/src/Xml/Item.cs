/*
 * Models one entry of a group, either read from an XML element or built from loose values when
 * Group.insertItem adds one. Flags and codes stay strings as read, and the Is and Int properties
 * interpret them on each access. Each item keeps references back to its Group and its Response,
 * and both the sort order and LinkToName depend on them. Changing ItemIndex or Title re-sorts the
 * owning group's items array in place, because CompareTo orders by one or the other depending on
 * whether the group is indexed.
 */
namespace PriviTec.Xml
{
    using System;
    using System.Xml;

    public class Item : IComparable
    {
        private bool isSubItem = false;
        private bool isSuperItem = false;
        private Item[] subItems;
        private Response response;
        private Group group;
        private string itemId;
        private string itemIndex;
        private string title;
        private string description;
        private string bookmark;
        private string check;
        /// <summary>
        /// -1 means no link and -2 means the item carries a bookmark instead. Any other value is
        /// the id of a group in Response.List.
        /// </summary>
        private string linkToGroupId;
        private string numItems;
        private string numIncludedItems;
        private string numItemsLeft;
        private string linkViewArchived;
        private string linkViewSubLists;
        private string linkViewEmptyLists;
        /// <summary>
        /// Codes -1 to 2, which PriorityOrNone maps to (none), Low, Med and High.
        /// </summary>
        private string priority;
        private string category;
        private string include;
        private string lastModified;

        public Group Group
        {
            get
            {
                return this.group;
            }
        }

        public string ItemId
        {
            get
            {
                return this.itemId;
            }
        }

        public int ItemIdInt
        {
            get
            {
                return Convert.ToInt32(this.ItemId);
            }
        }

        public string ItemIndex
        {
            get
            {
                return this.itemIndex;
            }
            // Group.Items returns the group's own array, so sorting it here reorders the group
            // directly. Only indexed groups are re-sorted, because only they order by index.
            set
            {
                this.itemIndex = value;
                if (this.Group.IsGroupIndexed)
                {
                    Array.Sort(this.Group.Items);
                }
            }
        }

        public string Title
        {
            get
            {
                return this.title.Replace("\\'", "'");
            }
            // Non-indexed groups order by title, so a new title re-sorts the group's array.
            // Indexed groups keep their order.
            set
            {
                this.title = value;
                if (!this.Group.IsGroupIndexed)
                {
                    Array.Sort(this.Group.Items);
                }
            }
        }

        public string DescriptionOrNone
        {
            get
            {
                return this.getStringOrNone(this.Description);
            }
        }

        /// <summary>
        /// Null and empty both become (none). Any other text, including whitespace, is returned as
        /// is.
        /// </summary>
        private string getStringOrNone(string input)
        {
            string result = input;
            if (input == null || input.Length == 0)
            {
                result = "(none)";
            }
            return result;
        }

        public string Description
        {
            get
            {
                return this.description.Replace("\\'", "'");
            }
            set
            {
                this.description = value;
            }
        }

        public string Bookmark
        {
            get
            {
                return this.bookmark;
            }
            set
            {
                this.bookmark = value;
            }
        }

        public string Checked
        {
            get
            {
                return this.check;
            }
            set
            {
                this.check = value;
            }
        }

        public string LinkToGroupId
        {
            get
            {
                return this.linkToGroupId;
            }
            set
            {
                this.linkToGroupId = value;
            }
        }

        /// <summary>
        /// A null link string reads as -1, the same code as no link. Any other non-numeric text
        /// throws FormatException.
        /// </summary>
        public int LinkToGroupIdInt
        {
            get
            {
                string linkToGroupId = this.LinkToGroupId;
                int result = -1;
                if (linkToGroupId != null)
                {
                    result = Convert.ToInt32(linkToGroupId);
                }
                return result;
            }
            set
            {
                this.LinkToGroupId = value.ToString();
            }
        }

        /// <summary>
        /// Used for attributes the element may omit. Unlike the direct indexer reads, a missing
        /// attribute yields the default instead of throwing.
        /// </summary>
        private string getAttributeValueOrDefault(XmlElement element, string attributeName, string defaultValue)
        {
            string result = defaultValue;
            XmlAttribute attribute = element.Attributes[attributeName];
            if (attribute != null)
            {
                result = attribute.Value;
            }
            return result;
        }

        public string NumItems
        {
            get
            {
                return this.numItems;
            }
            set
            {
                this.numItems = value;
            }
        }

        public string NumIncludedItems
        {
            get
            {
                return this.numIncludedItems;
            }
            set
            {
                this.numIncludedItems = value;
            }
        }

        public string NumItemsLeft
        {
            get
            {
                return this.numItemsLeft;
            }
            set
            {
                this.numItemsLeft = value;
            }
        }

        public string LinkViewArchived
        {
            get
            {
                return this.linkViewArchived;
            }
            set
            {
                this.linkViewArchived = value;
            }
        }

        public string LinkViewSubLists
        {
            get
            {
                return this.linkViewSubLists;
            }
            set
            {
                this.linkViewSubLists = value;
            }
        }

        public string LinkViewEmptyLists
        {
            get
            {
                return this.linkViewEmptyLists;
            }
            set
            {
                this.linkViewEmptyLists = value;
            }
        }

        public string Priority
        {
            get
            {
                return this.priority;
            }
            set
            {
                this.priority = value;
            }
        }

        public int PriorityInt
        {
            get
            {
                return Convert.ToInt32(this.Priority);
            }
            set
            {
                this.Priority = value.ToString();
            }
        }

        public string CategoryOrNone
        {
            get
            {
                return this.getStringOrNone(this.Category);
            }
        }

        public string Category
        {
            get
            {
                return this.category.Replace("\\'", "'");
            }
            set
            {
                this.category = value;
            }
        }

        public string Include
        {
            get
            {
                return this.include;
            }
            set
            {
                this.include = value;
            }
        }

        public long LastModifiedLong
        {
            get
            {
                return Convert.ToInt64(this.lastModified);
            }
        }

        public string LastModified
        {
            get
            {
                return this.lastModified;
            }
            set
            {
                this.lastModified = value;
            }
        }

        /// <summary>
        /// All attributes except linkToGroupId and the three counts are required. A missing
        /// linkToGroupId reads as -1, the no-link code, and missing counts read as 0. The group
        /// passed in becomes the owner that CompareTo and the setters consult.
        /// </summary>
        public Item(XmlElement element, Response response, Group group)
        {
            this.response = response;
            this.group = group;
            this.itemId = element.Attributes["itemId"].Value;
            this.itemIndex = element.Attributes["itemIndex"].Value;
            this.title = element.Attributes["title"].Value;
            this.description = element.Attributes["description"].Value;
            this.bookmark = element.Attributes["bookmark"].Value;
            this.check = element.Attributes["checked"].Value;
            this.linkToGroupId = this.getAttributeValueOrDefault(element, "linkToGroupId", "-1");
            this.numItems = this.getAttributeValueOrDefault(element, "numItems", "0");
            this.numIncludedItems = this.getAttributeValueOrDefault(element, "numIncludedItems", "0");
            this.numItemsLeft = this.getAttributeValueOrDefault(element, "numItemsLeft", "0");
            this.linkViewArchived = element.Attributes["linkViewArchived"].Value;
            this.linkViewSubLists = element.Attributes["linkViewSubLists"].Value;
            this.linkViewEmptyLists = element.Attributes["linkViewEmptyLists"].Value;
            this.priority = element.Attributes["priority"].Value;
            this.category = element.Attributes["category"].Value;
            this.include = element.Attributes["include"].Value;
            this.lastModified = element.Attributes["lastModified"].Value;
        }

        /// <summary>
        /// Stores every value as given, without checks or escaping. Group.insertItem passes 0 for
        /// checked and for all three counts.
        /// </summary>
        public Item(Response response, Group group, string itemId, string itemIndex, string title, string description, string bookmark, string check, string linkToGroupId, string numItems, string numIncludedItems, string numItemsLeft, string linkViewArchived, string linkViewSubLists, string linkViewEmptyLists, string priority, string category, string include, string lastModified)
        {
            this.response = response;
            this.group = group;
            this.itemId = itemId;
            this.itemIndex = itemIndex;
            this.title = title;
            this.description = description;
            this.bookmark = bookmark;
            this.check = check;
            this.linkToGroupId = linkToGroupId;
            this.numItems = numItems;
            this.numIncludedItems = numIncludedItems;
            this.numItemsLeft = numItemsLeft;
            this.linkViewArchived = linkViewArchived;
            this.linkViewSubLists = linkViewSubLists;
            this.linkViewEmptyLists = linkViewEmptyLists;
            this.priority = priority;
            this.category = category;
            this.include = include;
            this.lastModified = lastModified;
        }

        public bool IsLinked
        {
            get
            {
                // True only for a real group id. Null, -1 (none) and -2 (bookmark) all count as
                // unlinked, although -2 still has a LinkToName, namely the bookmark.
                return this.LinkToGroupId != null && !this.LinkToGroupId.Equals("-1") && !this.LinkToGroupId.Equals("-2");
            }
        }

        public bool IsLinkViewArchived
        {
            get
            {
                return this.LinkViewArchived.Equals("1");
            }
        }

        public bool IsLinkViewSubLists
        {
            get
            {
                return this.LinkViewSubLists.Equals("1");
            }
        }

        public bool IsLinkViewEmptyLists
        {
            get
            {
                return this.LinkViewEmptyLists.Equals("1");
            }
        }

        /// <summary>
        /// Flags compare against the exact string 1, so 0, empty or any other text reads as false.
        /// </summary>
        public bool IsChecked
        {
            get
            {
                return this.Checked.Equals("1");
            }
        }

        public bool IsIncluded
        {
            get
            {
                return this.Include.Equals("1");
            }
        }

        public Item[] SubItems
        {
            get
            {
                return this.subItems;
            }
            set
            {
                this.subItems = value;
            }
        }

        public bool IsSubItem
        {
            get
            {
                return this.isSubItem;
            }
            set
            {
                this.isSubItem = value;
            }
        }

        public bool IsSuperItem
        {
            get
            {
                return this.isSuperItem;
            }
            set
            {
                this.isSuperItem = value;
            }
        }

        public Response Response
        {
            get
            {
                return this.response;
            }
            set
            {
                this.response = value;
            }
        }

        public void delete()
        {
        }

        public string PriorityOrNone
        {
            get
            {
                string result = null;
                // Maps -1 to (none), 0 to Low, 1 to Med and 2 to High. Any other number returns
                // null, and non-numeric text throws FormatException from PriorityInt.
                switch (this.PriorityInt)
                {
                    case -1:
                        {
                            result = "(none)";
                            break;
                        }
                    case 0:
                        {
                            result = "Low";
                            break;
                        }
                    case 1:
                        {
                            result = "Med";
                            break;
                        }
                    case 2:
                        {
                            result = "High";
                            break;
                        }
                }
                return result;
            }
        }

        public string LinkToName
        {
            get
            {
                string result;
                // -2 shows the bookmark text and -1 shows (none). Any other value is looked up
                // through Response.List.getGroup, so the linked group must exist there, or the
                // Title access fails on null. List.deleteGroup resets links to -1 to keep this
                // true.
                switch (this.LinkToGroupIdInt)
                {
                    case -2:
                        {
                            result = this.Bookmark;
                            break;
                        }
                    case -1:
                        {
                            result = "(none)";
                            break;
                        }
                    default:
                        {
                            result = this.Response.List.getGroup(this.LinkToGroupId).Title;
                            break;
                        }
                }
                return result;
            }
        }

        /// <summary>
        /// The ordering mode comes from this item's group, so both items are expected to share a
        /// group. Indexed groups compare ItemIndex as strings, and other groups compare unescaped
        /// titles. Array.Sort in Group and in the setters relies on this.
        /// </summary>
        public int CompareTo(object obj)
        {
            int result;
            Item otherItem = (Item)obj;
            if (this.Group.IsGroupIndexed)
            {
                result = this.ItemIndex.CompareTo(otherItem.ItemIndex);
            }
            else
            {
                result = this.Title.CompareTo(otherItem.Title);
            }
            return result;
        }
    }
}
