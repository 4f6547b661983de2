/*
 * Shows an item's fields for inserting or editing. On OK it applies the change to the account's
 * list in memory, returns it as an InsertItemChange or UpdateItemChange, appends that through
 * ChangeGroup and refreshes the checklist form. The link box holds three fixed entries and then
 * groups, and selectLink and getLinkCode convert between its positions and link codes, so the two
 * must stay inverse. Priority is stored as the combo index minus one, so (none) is -1 and High is
 * 2.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriviTec.Sync;
using PriviTec.Xml;

namespace PriviTec
{
	/// <summary>
	/// Inserts an item into a group or edits one. The item is changed in the account's list at once
	/// and the change is queued in changes.xml so that replaying it at the next start gives the same
	/// list. In the root group every item is a list of its own, so its link is not chosen here.
	/// </summary>
	public class ItemForm : System.Windows.Forms.Form
	{
		private Group group;
		private ChecklistForm checklistForm;
		private Item item;
		private LoginForm loginForm;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label itemTitleLabel;
		private System.Windows.Forms.TextBox itemTitleTextBox;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.TextBox descriptionTextBox;
		private System.Windows.Forms.Label categoryLabel;
		private System.Windows.Forms.TextBox categoryTextBox;
		private System.Windows.Forms.Label priorityLabel;
		private System.Windows.Forms.ComboBox priorityComboBox;
		private System.Windows.Forms.Label linkLabel;
		private System.Windows.Forms.ComboBox linkComboBox;
		private System.Windows.Forms.Label bookmarkLabel;
		private System.Windows.Forms.TextBox bookmarkTextBox;
		private System.Windows.Forms.CheckBox viewArchivedCheckBox;
		private System.Windows.Forms.CheckBox viewSubListsCheckBox;
		private System.Windows.Forms.CheckBox viewEmptyListsCheckBox;
		private System.Windows.Forms.Button okButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// Inserts a new item into group.
		/// </summary>
		public ItemForm(Group group, ChecklistForm checklistForm, LoginForm loginForm) : this(group, checklistForm, null, loginForm)
		{
		}

		/// <summary>
		/// Edits item; with a null item, inserts a new one into group.
		/// </summary>
		public ItemForm(Group group, ChecklistForm checklistForm, Item item, LoginForm loginForm)
		{
			// When editing, the item's own group wins over the group argument.
			this.group = item != null ? item.Group : group;
			this.checklistForm = checklistForm;
			this.item = item;
			this.loginForm = loginForm;

			InitializeComponent();

			// Link choices: the codes -1 none, -2 bookmark and 0 new list, then every other list.
			this.linkComboBox.Items.Add("(none)");
			this.linkComboBox.Items.Add("Bookmark");
			this.linkComboBox.Items.Add("New List");
			// Groups start at index 3, after the three fixed entries; selectLink and getLinkCode
			// both rely on that offset. The root group is left out.
			foreach (Group linkGroup in checklistForm.Account.Response.List.Groups)
			{
				if (!linkGroup.IsRootGroup)
				{
					this.linkComboBox.Items.Add(linkGroup);
				}
			}
			// The box is disabled for the root group; insertItem ignores it there and updateItem
			// keeps the item's existing link.
			this.linkComboBox.Enabled = !this.group.IsRootGroup;

			if (item == null)
			{
				this.titleLabel.Text = "Insert Item";
				this.okButton.Text = "Insert";
				this.priorityComboBox.SelectedIndex = 0;
				// Index 2 is New List, matching the code 0 that insertItem forces for root-group
				// items.
				this.linkComboBox.SelectedIndex = this.group.IsRootGroup ? 2 : 0;
			}
			else
			{
				this.titleLabel.Text = "Edit Item";
				this.okButton.Text = "Update";
				this.itemTitleTextBox.Text = item.Title;
				this.descriptionTextBox.Text = item.Description;
				this.categoryTextBox.Text = item.Category;
				this.bookmarkTextBox.Text = item.Bookmark;
				// PriorityInt from -1 to 2 maps to indexes 0 to 3, so Med (1) selects index 2.
				this.priorityComboBox.SelectedIndex = item.PriorityInt + 1;
				this.viewArchivedCheckBox.Checked = item.IsLinkViewArchived;
				this.viewSubListsCheckBox.Checked = item.IsLinkViewSubLists;
				this.viewEmptyListsCheckBox.Checked = item.IsLinkViewEmptyLists;
				// Must run after the link box is filled, since it searches its group entries.
				this.selectLink(item.LinkToGroupIdInt);
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.titleLabel = new System.Windows.Forms.Label();
			this.itemTitleLabel = new System.Windows.Forms.Label();
			this.itemTitleTextBox = new System.Windows.Forms.TextBox();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.descriptionTextBox = new System.Windows.Forms.TextBox();
			this.categoryLabel = new System.Windows.Forms.Label();
			this.categoryTextBox = new System.Windows.Forms.TextBox();
			this.priorityLabel = new System.Windows.Forms.Label();
			this.priorityComboBox = new System.Windows.Forms.ComboBox();
			this.linkLabel = new System.Windows.Forms.Label();
			this.linkComboBox = new System.Windows.Forms.ComboBox();
			this.bookmarkLabel = new System.Windows.Forms.Label();
			this.bookmarkTextBox = new System.Windows.Forms.TextBox();
			this.viewArchivedCheckBox = new System.Windows.Forms.CheckBox();
			this.viewSubListsCheckBox = new System.Windows.Forms.CheckBox();
			this.viewEmptyListsCheckBox = new System.Windows.Forms.CheckBox();
			this.okButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.fileMenuItem);
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.MenuItems.Add(this.exitMenuItem);
			this.fileMenuItem.Text = "File";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Text = "Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.titleLabel.Location = new System.Drawing.Point(8, 4);
			this.titleLabel.Size = new System.Drawing.Size(224, 20);
			// 
			// itemTitleLabel
			// 
			this.itemTitleLabel.Location = new System.Drawing.Point(2, 30);
			this.itemTitleLabel.Size = new System.Drawing.Size(68, 20);
			this.itemTitleLabel.Text = "title";
			// 
			// itemTitleTextBox
			// 
			this.itemTitleTextBox.Location = new System.Drawing.Point(72, 28);
			this.itemTitleTextBox.Size = new System.Drawing.Size(160, 22);
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Location = new System.Drawing.Point(2, 54);
			this.descriptionLabel.Size = new System.Drawing.Size(68, 20);
			this.descriptionLabel.Text = "description";
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Location = new System.Drawing.Point(72, 52);
			this.descriptionTextBox.Size = new System.Drawing.Size(160, 22);
			// 
			// categoryLabel
			// 
			this.categoryLabel.Location = new System.Drawing.Point(2, 78);
			this.categoryLabel.Size = new System.Drawing.Size(68, 20);
			this.categoryLabel.Text = "category";
			// 
			// categoryTextBox
			// 
			this.categoryTextBox.Location = new System.Drawing.Point(72, 76);
			this.categoryTextBox.Size = new System.Drawing.Size(160, 22);
			// 
			// priorityLabel
			// 
			this.priorityLabel.Location = new System.Drawing.Point(2, 102);
			this.priorityLabel.Size = new System.Drawing.Size(68, 20);
			this.priorityLabel.Text = "priority";
			// 
			// priorityComboBox
			// 
			this.priorityComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.priorityComboBox.Items.Add("(none)");
			this.priorityComboBox.Items.Add("Low");
			this.priorityComboBox.Items.Add("Med");
			this.priorityComboBox.Items.Add("High");
			this.priorityComboBox.Location = new System.Drawing.Point(72, 100);
			this.priorityComboBox.Size = new System.Drawing.Size(160, 22);
			// 
			// linkLabel
			// 
			this.linkLabel.Location = new System.Drawing.Point(2, 126);
			this.linkLabel.Size = new System.Drawing.Size(68, 20);
			this.linkLabel.Text = "link to";
			// 
			// linkComboBox
			// 
			this.linkComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.linkComboBox.Location = new System.Drawing.Point(72, 124);
			this.linkComboBox.Size = new System.Drawing.Size(160, 22);
			// 
			// bookmarkLabel
			// 
			this.bookmarkLabel.Location = new System.Drawing.Point(2, 150);
			this.bookmarkLabel.Size = new System.Drawing.Size(68, 20);
			this.bookmarkLabel.Text = "bookmark";
			// 
			// bookmarkTextBox
			// 
			this.bookmarkTextBox.Location = new System.Drawing.Point(72, 148);
			this.bookmarkTextBox.Size = new System.Drawing.Size(160, 22);
			// 
			// viewArchivedCheckBox
			// 
			this.viewArchivedCheckBox.Location = new System.Drawing.Point(2, 174);
			this.viewArchivedCheckBox.Size = new System.Drawing.Size(76, 20);
			this.viewArchivedCheckBox.Text = "Archived";
			// 
			// viewSubListsCheckBox
			// 
			this.viewSubListsCheckBox.Location = new System.Drawing.Point(80, 174);
			this.viewSubListsCheckBox.Size = new System.Drawing.Size(76, 20);
			this.viewSubListsCheckBox.Text = "Sub Lists";
			// 
			// viewEmptyListsCheckBox
			// 
			this.viewEmptyListsCheckBox.Checked = true;
			this.viewEmptyListsCheckBox.Location = new System.Drawing.Point(158, 174);
			this.viewEmptyListsCheckBox.Size = new System.Drawing.Size(80, 20);
			this.viewEmptyListsCheckBox.Text = "Empty Lists";
			// 
			// okButton
			// 
			this.okButton.Location = new System.Drawing.Point(112, 240);
			this.okButton.Size = new System.Drawing.Size(56, 24);
			this.okButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(176, 240);
			this.cancelButton.Size = new System.Drawing.Size(56, 24);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ItemForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.okButton);
			this.Controls.Add(this.viewEmptyListsCheckBox);
			this.Controls.Add(this.viewSubListsCheckBox);
			this.Controls.Add(this.viewArchivedCheckBox);
			this.Controls.Add(this.bookmarkTextBox);
			this.Controls.Add(this.bookmarkLabel);
			this.Controls.Add(this.linkComboBox);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.priorityComboBox);
			this.Controls.Add(this.priorityLabel);
			this.Controls.Add(this.categoryTextBox);
			this.Controls.Add(this.categoryLabel);
			this.Controls.Add(this.descriptionTextBox);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.itemTitleTextBox);
			this.Controls.Add(this.itemTitleLabel);
			this.Controls.Add(this.titleLabel);
			this.Menu = this.mainMenu1;
			this.Text = "PriviTec - Item";
		}
		#endregion

		private void selectLink(int linkToGroupId)
		{
			if (linkToGroupId < 0)
			{
				// Maps -1 to index 0 (none) and -2 to index 1 (Bookmark).
				this.linkComboBox.SelectedIndex = -1 - linkToGroupId;
				return;
			}
			// Compares group ids from index 3 onward; if no group matches, the selection is left
			// as it was.
			for (int i = 3; i < this.linkComboBox.Items.Count; i++)
			{
				if (((Group)this.linkComboBox.Items[i]).GroupIdInt == linkToGroupId)
				{
					this.linkComboBox.SelectedIndex = i;
				}
			}
		}

		/// <summary>
		/// The chosen link as LinkToGroupId's codes: -1 none, -2 bookmark, 0 new list, else a group id.
		/// </summary>
		private int getLinkCode()
		{
			// Inverse of selectLink: indexes 0, 1 and 2 give -1, -2 and 0, and a group entry gives
			// its GroupIdInt.
			switch (this.linkComboBox.SelectedIndex)
			{
				case 0:
					return -1;
				case 1:
					return -2;
				case 2:
					return 0;
				default:
					return ((Group)this.linkComboBox.SelectedItem).GroupIdInt;
			}
		}

		/// <summary>
		/// Flags are kept on items as the strings "1" and "0".
		/// </summary>
		private static string flag(bool value)
		{
			return value ? "1" : "0";
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				string title = this.itemTitleTextBox.Text.Trim();
				if (title.Length == 0)
				{
					MessageBox.Show("Enter a title and try again.");
					return;
				}
				// The list in memory is changed first, and the returned change is then appended so
				// that replaying it reproduces the same list.
				Change change = this.item == null ? this.insertItem(title) : this.updateItem(title);
				new ChangeGroup(this.checklistForm.Account).appendChange(change);
				// Visible items are recomputed before the display is redrawn from them.
				this.checklistForm.setVisibleItems();
				this.checklistForm.updateChecklistDisplay();
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to save item. " + ex.Message);
			}
		}

		/// <summary>
		/// Adds the item the way loadInstallationsAndAccounts replays an InsertItemChange.
		/// </summary>
		private Change insertItem(string title)
		{
			// A root-group item always gets code 0, so each insert there makes a new list.
			int linkCode = this.group.IsRootGroup ? 0 : this.getLinkCode();
			// Priority is passed as the combo index minus one, for example "2" for High.
			Item newItem = InsertItemChange.addItemInResponse(this.checklistForm.Account.Response, this.group.GroupId,
				title, this.descriptionTextBox.Text.Trim(), this.categoryTextBox.Text.Trim(), (this.priorityComboBox.SelectedIndex - 1).ToString(),
				linkCode, -1, this.bookmarkTextBox.Text.Trim(), "1",
				flag(this.viewArchivedCheckBox.Checked), flag(this.viewSubListsCheckBox.Checked), flag(this.viewEmptyListsCheckBox.Checked));
			// For code 0, addItemInResponse linked the new item to a freshly made group, and that
			// group's id goes into the change; for any other code the change gets -1.
			int newGroupId = linkCode == 0 ? newItem.LinkToGroupIdInt : -1;
			return new InsertItemChange(newItem, this.checklistForm.getContextString(), linkCode, newGroupId, newItem.ItemIdInt);
		}

		/// <summary>
		/// Sets the new values on the item, then records them in an UpdateItemChange, whose
		/// updateItemInResponse puts the same values back at the next start. A link to a new list
		/// makes that list and its root entry, as updateItemInResponse does.
		/// </summary>
		private Change updateItem(string title)
		{
			List list = this.checklistForm.Account.Response.List;
			string description = this.descriptionTextBox.Text.Trim();
			string category = this.categoryTextBox.Text.Trim();
			string priority = (this.priorityComboBox.SelectedIndex - 1).ToString();
			string bookmark = this.bookmarkTextBox.Text.Trim();
			// Root-group items keep their current link, because the root branch below never reads
			// the combo.
			int linkCode = this.item.LinkToGroupIdInt;
			int newGroupId = -1;
			// Set before the branch below, because the New List path copies these flags from the
			// item into the root entry.
			this.item.LinkViewArchived = flag(this.viewArchivedCheckBox.Checked);
			this.item.LinkViewSubLists = flag(this.viewSubListsCheckBox.Checked);
			this.item.LinkViewEmptyLists = flag(this.viewEmptyListsCheckBox.Checked);
			if (this.group.IsRootGroup)
			{
				// A root-group item's title and description are also written onto the list it
				// links to.
				Group linkedGroup = list.getGroup(this.item.LinkToGroupId);
				linkedGroup.Title = title;
				linkedGroup.Description = description;
			}
			else
			{
				linkCode = this.getLinkCode();
				if (linkCode == 0)
				{
					// insertGroup returns the new group's id; the new root-group entry and the
					// edited item both link to it.
					newGroupId = list.insertGroup(title, description);
					list.RootGroup.insertItem(title, description, category, priority, linkCode, newGroupId, bookmark, "0", this.item.LinkViewArchived, this.item.LinkViewSubLists, this.item.LinkViewEmptyLists);
					this.item.LinkToGroupIdInt = newGroupId;
				}
				else
				{
					this.item.LinkToGroupIdInt = linkCode;
				}
			}
			this.item.Title = title;
			this.item.Description = description;
			this.item.Category = category;
			this.item.Priority = priority;
			this.item.Bookmark = bookmark;
			// newGroupId stays -1 unless a new list was made here.
			return new UpdateItemChange(this.item, this.checklistForm.getContextString(), linkCode, newGroupId, this.item.ItemIdInt);
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			this.loginForm.checkNoAccountChangesAndExit();
		}
	}
}
