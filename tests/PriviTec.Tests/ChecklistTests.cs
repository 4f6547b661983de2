/*
 * Tests the checklist form. It opens an account's list from the login form, follows links between
 * lists, switches the view options for archived items, sub lists and empty lists, pages through
 * rows and edits items through the item, move and delete menus. Each edit shows in the rows at
 * once and appends a change to the account's log. The last test reloads the accounts in a new
 * LoginForm and expects the reply rebuilt from the saved reply and the logged changes to describe
 * the same as the live one. The helpers read the rows as ItemPanels sorted by Top, and tap clicks
 * labels through their protected OnClick.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using PriviTec.Sync;
using PriviTec.Xml;
using Xunit;

namespace PriviTec.Tests
{
	public class ChecklistTests : PriviTecFolderTest
	{
		/// <summary>
		/// Starts behind the gate with one synced account and opens its checklist from the accounts screen.
		/// </summary>
		private static ChecklistForm openChecklist(out LoginForm loginForm)
		{
			// The key allows three accounts; the one account saved holds the sample reply under
			// installation 0.
			behindTheGate(3);
			Sample.savedAccount(0, "alice");
			loginForm = new LoginForm();
			loginForm.loadInstallationsAndAccounts();
			loginForm.Show();
			// Following the first account's link opens a ChecklistForm, and the last one open is
			// returned.
			Forms.click(loginForm, "account0LinkLabel_LinkClicked");
			return Forms.last<ChecklistForm>();
		}

		private static List<ItemPanel> rows(ChecklistForm checklist)
		{
			List<ItemPanel> rows = new List<ItemPanel>();
			foreach (Control control in Forms.field<ListPanel>(checklist, "listPanel").Controls)
			{
				if (control is ItemPanel)
				{
					rows.Add((ItemPanel)control);
				}
			}
			// Rows are sorted by Top so that the result follows screen order rather than the order
			// in Controls.
			rows.Sort(delegate(ItemPanel a, ItemPanel b) { return a.Top.CompareTo(b.Top); });
			return rows;
		}

		private static string titles(ChecklistForm checklist)
		{
			List<string> titles = new List<string>();
			foreach (ItemPanel row in rows(checklist))
			{
				// Sub items get two leading spaces, so a flattened view shows its nesting in the
				// joined string.
				titles.Add((row.Item.IsSubItem ? "  " : "") + row.Item.Title);
			}
			return string.Join("|", titles.ToArray());
		}

		private static ItemPanel row(ChecklistForm checklist, string title)
		{
			// Returns null when no row has that title.
			return rows(checklist).Find(delegate(ItemPanel r) { return r.Item.Title.Equals(title); });
		}

		/// <summary>
		/// Taps a row's title: a link follows its list, other titles select the row.
		/// </summary>
		private static void tap(ChecklistForm checklist, string title)
		{
			ItemPanel panel = row(checklist, title);
			foreach (Control control in panel.Controls)
			{
				if (control is Label)
				{
					// OnClick is protected, so it is found by reflection and called on each label
					// in the row.
					control.GetType().GetMethod("OnClick", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
				}
			}
		}

		[Fact]
		public void AChecklistShowsItsRowsFollowsLinksAndChangesItsView()
		{
			LoginForm loginForm;
			ChecklistForm checklist = openChecklist(out loginForm);
			Assert.Equal("Home", Forms.field<Label>(checklist, "titleLabel").Text);
			// The root list shows Groceries before Work, in line with the reply's sort by title,
			// ascending.
			Assert.Equal("Groceries|Work", titles(checklist));
			Assert.IsType<OpenNETCF.Windows.Forms.LinkLabel>(row(checklist, "Groceries").Controls[0]);
			// Previous is disabled at the root list, since no earlier list has been shown.
			Assert.False(Forms.field<Button>(checklist, "prevButton").Enabled);

			tap(checklist, "Groceries");
			Assert.Equal("Groceries", checklist.Group.Title);
			Assert.Equal("Weekly", Forms.field<Label>(checklist, "descriptionLabel").Text);
			// The link shows archived items.
			Assert.Equal("Eggs|Bread|Milk", titles(checklist));
			Assert.True(Forms.field<Button>(checklist, "prevButton").Enabled);
			Forms.click(checklist, "viewArchivedMenuItem_Click");
			// The menu item turns archived items off, so the checked and excluded Eggs disappears;
			// Milk links nowhere, so its title is a plain label rather than a link.
			Assert.Equal("Bread|Milk", titles(checklist));
			Assert.IsType<Label>(row(checklist, "Milk").Controls[0]);

			Forms.click(checklist, "prevButton_Click");
			Assert.Equal("Home", checklist.Group.Title);
			tap(checklist, "Groceries");
			// Following the link again takes archived viewing from the link's own setting, which
			// turns it back on.
			Assert.True(checklist.ViewArchived);
			Forms.click(checklist, "homeButton_Click");
			Assert.Equal("Groceries|Work", titles(checklist));

			// Sub lists flatten each list's items under it; five rows page four at a time.
			Forms.click(checklist, "viewSubItemsMenuItem_Click");
			Assert.Equal("Groceries|  Bread|  Milk|Work", titles(checklist));
			ListPanel listPanel = Forms.field<ListPanel>(checklist, "listPanel");
			// The fifth row, Work's only item, goes to the second page.
			Assert.True(Forms.field<PictureBox>(listPanel, "nextPictureBox").Visible);
			listPanel.nextButton_Click(null, EventArgs.Empty);
			Assert.Equal("  Report", titles(checklist));
			Assert.True(Forms.field<PictureBox>(listPanel, "prevPictureBox").Visible);
			listPanel.prevButton_Click(null, EventArgs.Empty);
			Assert.Equal("Groceries|  Bread|  Milk|Work", titles(checklist));

			// Without empty lists, a list with nothing to show is left out.
			Forms.click(checklist, "viewSubItemsMenuItem_Click");
			// Sub lists were turned off again just above; Work's only item is deleted so that its
			// list is empty, and the empty-lists toggle then hides it.
			checklist.Account.Response.List.getGroup("3").deleteItem(checklist.Account.Response.List.getGroup("3").getItem("1"));
			Forms.click(checklist, "viewEmptyListsMenuItem_Click");
			Assert.Equal("Groceries", titles(checklist));

			Forms.click(checklist, "accountsButton_Click");
			// The accounts button brings the login form back into view.
			Assert.True(loginForm.Visible);
		}

		private static string[] queued(ChecklistForm checklist)
		{
			List<string> types = new List<string>();
			// The log is read through a new ChangeGroup, so the check covers what was written
			// rather than what is held in memory.
			foreach (Change change in new ChangeGroup(checklist.Account).loadChanges())
			{
				types.Add(change.getChangeType());
			}
			return types.ToArray();
		}

		private static void check(ChecklistForm checklist, string title, bool value)
		{
			ItemPanel panel = row(checklist, title);
			Forms.field<CheckBox>(panel, "itemCheckBox").Checked = value;
			// Checked is set before the handler runs, as a tap on the box would do, and the
			// handler then acts on the new value.
			Forms.click(panel, "itemCheckBox_Click");
		}

		[Fact]
		public void EachItemChangeShowsAtOnceAndIsQueued()
		{
			LoginForm loginForm;
			ChecklistForm checklist = openChecklist(out loginForm);
			tap(checklist, "Groceries");
			// After the link turned archived viewing on, this toggle turns it off, so checking an
			// item hides it.
			Forms.click(checklist, "viewArchivedMenuItem_Click");

			check(checklist, "Milk", true);
			Assert.Equal("Bread", titles(checklist));
			Forms.click(checklist, "viewArchivedMenuItem_Click");
			// Unchecking is queued as an include change, not as a second check, as the queue at
			// the end shows.
			check(checklist, "Milk", false);
			Forms.click(checklist, "viewArchivedMenuItem_Click");
			Assert.Equal("Bread|Milk", titles(checklist));

			Forms.click(checklist, "insertItemMenuItem_Click");
			ItemForm itemForm = Forms.last<ItemForm>();
			Forms.field<TextBox>(itemForm, "itemTitleTextBox").Text = "Butter";
			// Priority index 3 is later shown as High in the item view.
			Forms.field<ComboBox>(itemForm, "priorityComboBox").SelectedIndex = 3;
			Forms.click(itemForm, "okButton_Click");
			Assert.Equal("Bread|Milk|Butter", titles(checklist));

			row(checklist, "Butter").select();
			Forms.click(checklist, "editItemMenuItem_Click");
			itemForm = Forms.last<ItemForm>();
			Assert.Equal("Butter", Forms.field<TextBox>(itemForm, "itemTitleTextBox").Text);
			Forms.field<TextBox>(itemForm, "itemTitleTextBox").Text = "Salted Butter";
			Forms.field<TextBox>(itemForm, "categoryTextBox").Text = "Dairy";
			Forms.click(itemForm, "okButton_Click");
			Assert.Equal("Bread|Milk|Salted Butter", titles(checklist));

			row(checklist, "Bread").select();
			Forms.click(checklist, "moveItemMenuItem_Click");
			MoveItemForm moveForm = Forms.last<MoveItemForm>();
			ComboBox targets = Forms.field<ComboBox>(moveForm, "targetComboBox");
			// Only one list is offered as a target, and choosing it moves the item to list 3.
			Assert.Equal(1, targets.Items.Count);
			targets.SelectedIndex = 0;
			Forms.click(moveForm, "moveButton_Click");
			Assert.Equal("Milk|Salted Butter", titles(checklist));
			Assert.NotNull(checklist.Account.Response.List.getGroup("3").getItem("2"));

			row(checklist, "Milk").select();
			Forms.click(checklist, "deleteItemMenuItem_Click");
			Assert.Equal("Salted Butter", titles(checklist));

			row(checklist, "Salted Butter").select();
			Forms.click(checklist, "viewItemMenuItem_Click");
			ItemViewForm view = Forms.last<ItemViewForm>();
			Assert.Equal("Salted Butter", Forms.field<Label>(view, "itemTitleLabel").Text);
			Assert.Equal("High", Forms.field<Label>(view, "priorityLabel").Text);
			Assert.Equal("Dairy", Forms.field<Label>(view, "categoryLabel").Text);
			Assert.Equal("(none)", Forms.field<Label>(view, "linkLabel").Text);

			// One change is queued per action, in the order performed.
			Assert.Equal(new[] { "check", "include", "insertItem", "updateItem", "moveItem", "delete" }, queued(checklist));
			Assert.True(checklist.Account.IsChanged);
		}

		/// <summary>
		/// Every list with its items' fields, as the user would see them.
		/// </summary>
		private static string describe(Response response)
		{
			StringBuilder sb = new StringBuilder();
			foreach (Group group in response.List.Groups)
			{
				sb.Append(group.GroupId).Append(' ').Append(group.Title).Append(" (").Append(group.Description).Append(") ").Append(group.NumItemsLeft).Append('\n');
				foreach (Item item in group.Items)
				{
					sb.Append("  ").Append(item.ItemId).Append(' ').Append(item.Title).Append(',').Append(item.Description).Append(',').Append(item.Category)
						.Append(',').Append(item.Priority).Append(',').Append(item.Checked).Append(',').Append(item.Include).Append(',').Append(item.ItemIndex)
						.Append(',').Append(item.LinkToGroupId).Append(',').Append(item.Bookmark).Append(',').Append(item.LinkViewArchived).Append('\n');
				}
			}
			return sb.ToString();
		}

		[Fact]
		public void ARestartReplaysTheQueuedChangesOntoTheSavedReply()
		{
			LoginForm loginForm;
			ChecklistForm checklist = openChecklist(out loginForm);

			// A new list from the root, then an item of Groceries edited to link to another new list.
			Forms.click(checklist, "insertItemMenuItem_Click");
			ItemForm itemForm = Forms.last<ItemForm>();
			Forms.field<TextBox>(itemForm, "itemTitleTextBox").Text = "Garden";
			Forms.field<TextBox>(itemForm, "descriptionTextBox").Text = "Spring";
			Forms.click(itemForm, "okButton_Click");
			// An item inserted at the root becomes a new list, and Garden sorts first by title.
			Assert.Equal("Garden|Groceries|Work", titles(checklist));

			tap(checklist, "Groceries");
			check(checklist, "Bread", true);
			row(checklist, "Milk").select();
			Forms.click(checklist, "editItemMenuItem_Click");
			itemForm = Forms.last<ItemForm>();
			Forms.field<TextBox>(itemForm, "descriptionTextBox").Text = "Whole";
			// Index 2 of the link box makes the item link to a new list; the checks below expect a
			// list titled Milk with the description Whole.
			Forms.field<ComboBox>(itemForm, "linkComboBox").SelectedIndex = 2;
			Forms.click(itemForm, "okButton_Click");
			row(checklist, "Eggs").select();
			Forms.click(checklist, "editItemMenuItem_Click");
			itemForm = Forms.last<ItemForm>();
			// Index 1 turns the link into a bookmark; the description shows its linkToGroupId as
			// -2, the value the sample's bookmarked item uses.
			Forms.field<ComboBox>(itemForm, "linkComboBox").SelectedIndex = 1;
			Forms.field<TextBox>(itemForm, "bookmarkTextBox").Text = "http://eggs.example";
			Forms.click(itemForm, "okButton_Click");
			Forms.click(checklist, "insertItemMenuItem_Click");
			itemForm = Forms.last<ItemForm>();
			Forms.field<TextBox>(itemForm, "itemTitleTextBox").Text = "Tea";
			Forms.field<ComboBox>(itemForm, "linkComboBox").SelectedIndex = 2;
			Forms.click(itemForm, "okButton_Click");
			row(checklist, "Tea").select();
			Forms.click(checklist, "moveItemMenuItem_Click");
			MoveItemForm moveForm = Forms.last<MoveItemForm>();
			ComboBox targets = Forms.field<ComboBox>(moveForm, "targetComboBox");
			targets.SelectedIndex = targets.FindStringExact("Work");
			Forms.click(moveForm, "moveButton_Click");
			Forms.click(checklist, "homeButton_Click");
			row(checklist, "Work").select();
			Forms.click(checklist, "editItemMenuItem_Click");
			itemForm = Forms.last<ItemForm>();
			Forms.field<TextBox>(itemForm, "itemTitleTextBox").Text = "Office";
			Forms.click(itemForm, "okButton_Click");

			string seen = describe(checklist.Account.Response);
			Assert.Contains("Milk,Whole", seen);
			Assert.Contains(" Office (", seen);
			Assert.Contains(" Garden (Spring)", seen);
			Assert.Contains(" Milk (Whole)", seen);
			// The item fields here are an empty description and category, priority 0, checked 1,
			// include 0, index 0, link -2 and then the bookmark.
			Assert.Contains("Eggs,,,0,1,0,0,-2,http://eggs.example", seen);

			// A new LoginForm reads the saved account, whose reply is the saved sample with the
			// logged changes applied, so it must describe exactly what the live form showed.
			LoginForm restarted = new LoginForm();
			restarted.loadInstallationsAndAccounts();
			OCAccount account = (OCAccount)restarted.Accounts[0];
			Assert.True(account.IsChanged);
			// The bold date label marks the account as having unsynced changes.
			Assert.True(Forms.field<Label>(restarted, "account0DateLabel").Font.Bold);
			Assert.Equal(seen, describe(account.Response));
			// Every logged change is present in the rebuilt reply's Changes.
			Assert.Equal(new ChangeGroup(account).loadChanges().Count, account.Response.Changes.Length);
		}
	}
}
