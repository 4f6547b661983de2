namespace PriviTec
{
	/// <summary>
	/// One entry of ChecklistForm's navigation stack: the group shown and the view flags it was
	/// shown with.
	/// </summary>
	public class OCContext
	{
		private string groupId;
		private bool viewArchived;
		private bool viewSubLists;
		private bool viewEmptyLists;

		public OCContext(string groupId, bool viewArchived, bool viewSubLists, bool viewEmptyLists)
		{
			this.groupId = groupId;
			this.viewArchived = viewArchived;
			this.viewSubLists = viewSubLists;
			this.viewEmptyLists = viewEmptyLists;
		}

		public string GroupId
		{
			get { return this.groupId; }
		}

		public bool ViewArchived
		{
			get { return this.viewArchived; }
			set { this.viewArchived = value; }
		}

		public bool ViewSubLists
		{
			get { return this.viewSubLists; }
			set { this.viewSubLists = value; }
		}

		public bool ViewEmptyLists
		{
			get { return this.viewEmptyLists; }
			set { this.viewEmptyLists = value; }
		}
	}
}
