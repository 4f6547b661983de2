/*
 * Models one group of a parsed server list. The constructor copies the group's attributes from an
 * XML element, turns each child element into an Item and sorts them. Counts and ids are kept as
 * strings exactly as read, and the Int views parse or format them on each access. insertItem and
 * deleteItem rebuild the items array, keep it ordered through Item.CompareTo, and then call
 * updateNumItems so the three count attributes match the array again. The shared Response supplies
 * the estimated server time for new items.
 */
namespace PriviTec.Xml
{
    using System;
    using System.Collections;
    using System.Xml;

    public class Group : IComparable
    {
        private Item[] items;
        private Response response;
        private string groupId;
        private string groupIndexed;
        private string title;
        private string description;
        private string toplevel;
        private string numItems;
        private string numIncludedItems;
        private string numItemsLeft;
        /// <summary>
        /// Highest item id handed out so far in this group. getNextItemId adds one to it and writes
        /// it back, so new ids keep rising.
        /// </summary>
        private string lastItemId;
        private string lastModified;

        public void delete()
        {
        }

        public string GroupId
        {
            get
            {
                return this.groupId;
            }
        }

        public int GroupIdInt
        {
            get
            {
                return Convert.ToInt32(this.GroupId);
            }
        }

        public string GroupIndexed
        {
            get
            {
                return this.groupIndexed;
            }
        }

        public string Title
        {
            get
            {
                // The stored title may contain backslash-escaped quotes, and the getter unescapes
                // them. The setter stores the value as given, so a set followed by a get can
                // return different text.
                return this.title.Replace("\\'", "'");
            }
            set
            {
                this.title = value;
            }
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

        public string Toplevel
        {
            get
            {
                return this.toplevel;
            }
        }

        public bool IsRootGroup
        {
            get
            {
                // Only the exact string 1 marks a root group. List's constructor uses the same
                // test to pick its RootGroup.
                return this.toplevel.Equals("1");
            }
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

        /// <summary>
        /// Each get parses the stored string, so a non-numeric attribute throws FormatException
        /// only when it is read, not when the XML is parsed.
        /// </summary>
        public int NumItemsInt
        {
            get
            {
                return Convert.ToInt32(this.NumItems);
            }
            set
            {
                this.NumItems = value.ToString();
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

        public int NumIncludedItemsInt
        {
            get
            {
                return Convert.ToInt32(this.NumIncludedItems);
            }
            set
            {
                this.NumIncludedItems = value.ToString();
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

        public int NumItemsLeftInt
        {
            get
            {
                return Convert.ToInt32(this.NumItemsLeft);
            }
            set
            {
                this.NumItemsLeft = value.ToString();
            }
        }

        public string LastItemId
        {
            get
            {
                return this.lastItemId;
            }
            set
            {
                this.lastItemId = value;
            }
        }

        public int LastItemIdInt
        {
            get
            {
                return Convert.ToInt32(this.LastItemId);
            }
            set
            {
                this.LastItemId = value.ToString();
            }
        }

        public string LastModified
        {
            get
            {
                return this.lastModified;
            }
        }

        public Item[] Items
        {
            get
            {
                return this.items;
            }
        }

        /// <summary>
        /// Every listed attribute must be present, because a missing one makes the indexer return
        /// null and the Value read throws. Each child node is cast to XmlElement and becomes an
        /// Item that points back to this group. The sort afterwards orders the items by index or by
        /// title, as Item.CompareTo decides from that back reference.
        /// </summary>
        public Group(XmlElement element, Response response)
        {
            this.response = response;
            this.groupId = element.Attributes["groupId"].Value;
            this.groupIndexed = element.Attributes["groupIndexed"].Value;
            this.title = element.Attributes["title"].Value;
            this.description = element.Attributes["description"].Value;
            this.toplevel = element.Attributes["toplevel"].Value;
            this.numItems = element.Attributes["numItems"].Value;
            this.numIncludedItems = element.Attributes["numIncludedItems"].Value;
            this.numItemsLeft = element.Attributes["numItemsLeft"].Value;
            this.lastItemId = element.Attributes["lastItemId"].Value;
            this.lastModified = element.Attributes["lastModified"].Value;
            this.items = new Item[element.ChildNodes.Count];
            for (int i = 0; i < element.ChildNodes.Count; i++)
            {
                this.items[i] = new Item((XmlElement)element.ChildNodes[i], response, this);
            }
            Array.Sort(this.items);
        }

        /// <summary>
        /// Builds a group from loose values without XML. The items array is stored as passed, not
        /// copied or sorted, so the caller's array becomes the group's own.
        /// </summary>
        public Group(Response response, string groupId, string groupIndexed, string title, string description, string toplevel, string numItems, string numIncludedItems, string numItemsLeft, string lastItemId, string lastModified, Item[] items)
        {
            this.response = response;
            this.groupId = groupId;
            this.groupIndexed = groupIndexed;
            this.title = title;
            this.description = description;
            this.toplevel = toplevel;
            this.numItems = numItems;
            this.numIncludedItems = numIncludedItems;
            this.numItemsLeft = numItemsLeft;
            this.lastItemId = lastItemId;
            this.lastModified = lastModified;
            this.items = items;
        }

        /// <summary>
        /// Matching is by reference, so only that exact Item instance is dropped, and an
        /// equal-looking item from another parse stays. Surviving items keep their order, and the
        /// counts are recomputed afterwards. If the item is absent, the array is rebuilt with the
        /// same contents.
        /// </summary>
        public void deleteItem(Item itemToRemove)
        {
            ArrayList itemList = new ArrayList();
            foreach (Item item in this.items)
            {
                if (item != itemToRemove)
                {
                    itemList.Add(item);
                }
                else
                {
                    itemToRemove.delete();
                }
            }
            this.items = new Item[itemList.Count];
            itemList.CopyTo(this.items);
            this.updateNumItems();
        }

        /// <summary>
        /// Recounts from the items array rather than adjusting the stored counts. Items left are
        /// those that are included and not checked. For example, three items with two included and
        /// one of those checked give counts of 3, 2 and 1.
        /// </summary>
        public void updateNumItems()
        {
            int numItems = 0;
            int numIncludedItems = 0;
            int numItemsLeft = 0;
            foreach (Item item in this.items)
            {
                numItems++;
                if (item.IsIncluded)
                {
                    numIncludedItems++;
                    if (!item.IsChecked)
                    {
                        numItemsLeft++;
                    }
                }
            }
            this.NumItemsInt = numItems;
            this.NumIncludedItemsInt = numIncludedItems;
            this.NumItemsLeftInt = numItemsLeft;
        }

        /// <summary>
        /// A link code of 0 is replaced by newGroupId, so 0 with newGroupId 12 links to group 12,
        /// while -1 (no link) and -2 (bookmark) pass through unchanged. Indexed groups give the
        /// item the next index and other groups give 0. The new item starts unchecked, with zero
        /// counts and the estimated current server time as lastModified. It is appended, the array
        /// is re-sorted and the counts are recomputed.
        /// </summary>
        public Item insertItem(string title, string description, string category, string priority, int linkToGroupIdCode, int newGroupId, string bookmark, string include, string viewArchived, string viewSubLists, string viewEmptyLists)
        {
            int linkToGroupId = linkToGroupIdCode;
            if (linkToGroupId == 0)
            {
                linkToGroupId = newGroupId;
            }
            int itemIndex = 0;
            if (this.IsGroupIndexed)
            {
                itemIndex = this.getNextItemIndex();
            }
            // Calling getNextItemId here also advances LastItemId, so each insert uses up one id
            // for good.
            Item item = new Item(this.response, this, this.getNextItemId().ToString(), itemIndex.ToString(), title, description, bookmark, "0", linkToGroupId.ToString(), "0", "0", "0", viewArchived, viewSubLists, viewEmptyLists, priority, category, include, this.response.CurrentServerTime.ToString());
            ArrayList itemList = new ArrayList(this.items);
            itemList.Add(item);
            this.items = new Item[itemList.Count];
            itemList.CopyTo(this.items);
            Array.Sort(this.items);
            this.updateNumItems();
            return item;
        }

        /// <summary>
        /// For example, LastItemId 41 yields 42 and leaves LastItemId at 42.
        /// </summary>
        private int getNextItemId()
        {
            int result = this.LastItemIdInt + 1;
            this.LastItemIdInt = result;
            return result;
        }

        /// <summary>
        /// The next index is one more than the number of included items, so four items of which
        /// three are included give 4. Items that are not included do not count.
        /// </summary>
        public int getNextItemIndex()
        {
            int index = 1;
            foreach (Item item in this.items)
            {
                if (item.IsIncluded)
                {
                    index++;
                }
            }
            return index;
        }

        public bool IsGroupIndexed
        {
            get
            {
                // Exactly 1 means items sort by index, and any other value means they sort by
                // title. This also decides which Item setter re-sorts the array.
                return this.GroupIndexed.Equals("1");
            }
        }

        /// <summary>
        /// Adjusts the stored counts in place instead of recounting. NumItems always gains one,
        /// NumIncludedItems gains one when included is true, and NumItemsLeft gains one when check
        /// is true. For example, counts 5, 3 and 2 with both flags true become 6, 4 and 3.
        /// </summary>
        public void incrementNumIncludedItems(bool check, bool included)
        {
            int currentItems = Convert.ToInt32(this.NumItems);
            int currentIncludedItems = Convert.ToInt32(this.NumIncludedItems);
            int currentNumItemsLeft = Convert.ToInt32(this.NumItemsLeft);
            int newNumItems = currentItems + 1;
            int newIncludedItems = currentIncludedItems;
            if (included)
            {
                newIncludedItems++;
            }
            int newNumItemsLeft = currentNumItemsLeft;
            if (check)
            {
                newNumItemsLeft++;
            }
            this.NumItems = newNumItems.ToString();
            this.NumIncludedItems = newIncludedItems.ToString();
            this.NumItemsLeft = newNumItemsLeft.ToString();
        }

        public override string ToString()
        {
            return this.Title;
        }

        /// <summary>
        /// Searches linearly by exact id string and returns the first match, or null when nothing
        /// matches.
        /// </summary>
        public Item getItem(string itemId)
        {
            Item foundItem = null;
            foreach (Item item in this.items)
            {
                if (item.ItemId.Equals(itemId))
                {
                    foundItem = item;
                    break;
                }
            }
            return foundItem;
        }

        /// <summary>
        /// Orders groups by unescaped title, which is how List sorts its groups array. obj must be
        /// a Group or the cast throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            Group otherGroup = (Group)obj;
            return this.Title.CompareTo(otherGroup.Title);
        }
    }
}
