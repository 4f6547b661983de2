/*
 * Holds the list section of a response: display settings read as strings, all groups sorted by
 * title, the root group, and a table from group id to group. insertGroup and deleteGroup keep the
 * table and the array in step. Lookups such as Item.LinkToName go through getGroup. New group ids
 * come from the LastGroupId counter of the User on the same Response.
 */
namespace PriviTec.Xml
{
    using System;
    using System.Collections;
    using System.Xml;

    public class List
    {
        /// <summary>
        /// Sorted by title through Group.CompareTo. insertGroup re-sorts after adding.
        /// </summary>
        private Group[] groups;
        private Group rootGroup;
        private Response response;
        /// <summary>
        /// Keys are groupId strings, and getGroup returns null for an id that is not present.
        /// </summary>
        private Hashtable idToGroupTable;
        private string groupVisibility;
        private string itemVisibility;
        private string viewSubLists;
        private string viewEmptyLists;
        private string sortBy;
        private string sortOrder;
        private string selectedGroupId;
        private string selectedItemId;
        private string showDetail;

        /// <summary>
        /// Removes the group with this id from both the array and the table. First, every item in
        /// every group that links to the id, including items of the group being removed, gets -1.
        /// IsLinked then becomes false and LinkToName shows (none) instead of looking up a missing
        /// group. An id that is not present leaves both the array and the table with the same
        /// contents.
        /// </summary>
        public void deleteGroup(string id)
        {
            ArrayList groupList = new ArrayList(this.groups.Length - 1);
            foreach (Group group in this.groups)
            {
                if (!group.GroupId.Equals(id))
                {
                    groupList.Add(group);
                }
                else
                {
                    foreach (Group grpCheck in this.groups)
                    {
                        foreach (Item itemCheck in grpCheck.Items)
                        {
                            if (itemCheck.LinkToGroupId != null && itemCheck.LinkToGroupId.Equals(id))
                            {
                                itemCheck.LinkToGroupId = "-1";
                            }
                        }
                    }
                    group.delete();
                }
            }
            this.groups = new Group[groupList.Count];
            groupList.CopyTo(this.groups);
            this.idToGroupTable.Remove(id);
        }

        /// <summary>
        /// Reads and advances the user's counter: LastGroupId 7 gives 8 and stores 8, so ids keep
        /// rising across calls.
        /// </summary>
        private int getNextGroupId()
        {
            int result = this.response.User.LastGroupIdInt + 1;
            this.response.User.LastGroupIdInt = result;
            return result;
        }

        /// <summary>
        /// The new group is not indexed and not a root, with zero counts, an item id counter of 0
        /// and no items, so its first item id will be 1. Hashtable.Add throws if the id is already
        /// in the table.
        /// </summary>
        public int insertGroup(string title, string description)
        {
            int groupId = this.getNextGroupId();
            Group group = new Group(this.response, groupId.ToString(), "0", title, description, "0", "0", "0", "0", "0", "0", new Item[0]);
            ArrayList groupList = new ArrayList(this.groups);
            groupList.Add(group);
            this.groups = new Group[groupList.Count];
            groupList.CopyTo(this.groups);
            Array.Sort(this.groups);
            this.idToGroupTable.Add(group.GroupId, group);
            return groupId;
        }

        public string GroupVisibility
        {
            get
            {
                return this.groupVisibility;
            }
        }

        public string ItemVisibility
        {
            get
            {
                return this.itemVisibility;
            }
        }

        public string ViewSubLists
        {
            get
            {
                return this.viewSubLists;
            }
        }

        public string ViewEmptyLists
        {
            get
            {
                return this.viewEmptyLists;
            }
        }

        public string SortBy
        {
            get
            {
                return this.sortBy;
            }
        }

        public string SortOrder
        {
            get
            {
                return this.sortOrder;
            }
        }

        public string SelectedGroupId
        {
            get
            {
                return this.selectedGroupId;
            }
        }

        public string SelectedItemId
        {
            get
            {
                return this.selectedItemId;
            }
        }

        public string ShowDetail
        {
            get
            {
                return this.showDetail;
            }
        }

        public Group[] Groups
        {
            get
            {
                return this.groups;
            }
        }

        public Group RootGroup
        {
            get
            {
                return this.rootGroup;
            }
        }

        /// <summary>
        /// Child node 0 is skipped and groups start at child 1, so the array has one slot fewer
        /// than there are children. The group whose toplevel is exactly 1 becomes RootGroup. If
        /// several match, the last one read wins, and if none match, RootGroup stays null.
        /// Duplicate group ids make Hashtable.Add throw.
        /// </summary>
        public List(XmlElement element, Response response)
        {
            this.response = response;
            this.groupVisibility = element.Attributes["groupVisibility"].Value;
            this.itemVisibility = element.Attributes["itemVisibility"].Value;
            this.viewSubLists = element.Attributes["viewSubLists"].Value;
            this.viewEmptyLists = element.Attributes["viewEmptyLists"].Value;
            this.sortBy = element.Attributes["sortBy"].Value;
            this.sortOrder = element.Attributes["sortOrder"].Value;
            this.selectedGroupId = element.Attributes["selectedGroupId"].Value;
            this.selectedItemId = element.Attributes["selectedItemId"].Value;
            this.showDetail = element.Attributes["showDetail"].Value;
            this.groups = new Group[element.ChildNodes.Count - 1];
            this.idToGroupTable = new Hashtable(this.groups.Length);
            for (int i = 1; i < element.ChildNodes.Count; i++)
            {
                this.groups[i - 1] = new Group((XmlElement)element.ChildNodes[i], response);
                this.idToGroupTable.Add(this.groups[i - 1].GroupId, this.groups[i - 1]);
                if (this.groups[i - 1].Toplevel.Equals("1"))
                {
                    this.rootGroup = this.groups[i - 1];
                }
            }
            // Sorting happens after the table is filled. The table holds references, so reordering
            // the array does not affect lookups.
            Array.Sort(this.groups);
        }

        public Group getGroup(string id)
        {
            return (Group)this.idToGroupTable[id];
        }
    }
}
