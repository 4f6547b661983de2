/*
 * Tests the login form's account list: paging three rows at a time with up and down arrows,
 * showing sync dates, editing and deleting accounts and installations through the detail forms,
 * and the account limit taken from the licence key. Each test first sets a key through
 * behindTheGate and saves accounts and installations under the device folder. It then builds a
 * LoginForm whose loadInstallationsAndAccounts reads them back. Dialogs are driven through the
 * reflection helpers in Forms, and message boxes are closed and collected by
 * answeringMessageBoxes.
 */
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using PriviTec.Sync;
using Xunit;

namespace PriviTec.Tests
{
	public class AccountsTests : PriviTecFolderTest
	{
		/// <summary>
		/// Loads whatever the test has already saved under the device folder, then shows the form
		/// so that its controls are live for the reflection calls.
		/// </summary>
		private static LoginForm start()
		{
			LoginForm loginForm = new LoginForm();
			loginForm.loadInstallationsAndAccounts();
			loginForm.Show();
			return loginForm;
		}

		/// <summary>
		/// Row is 0 to 2, the position on the page now shown, not the index in Accounts.
		/// </summary>
		private static string linkText(LoginForm loginForm, int row)
		{
			return Forms.field<OpenNETCF.Windows.Forms.LinkLabel>(loginForm, "account" + row + "LinkLabel").Text;
		}

		[Fact]
		public void AccountsShowThreeToAPageWithTheirSyncDates()
		{
			// The key allows five accounts, so the four saved below stay under the limit.
			behindTheGate(5);
			OCAccount changed = Sample.savedAccount(0, "ann");
			// Appending one check change gives the first account unsynced changes, which its date
			// label is expected to show.
			new ChangeGroup(changed).appendChange(new CheckItemChange(changed.Response.List.getGroup("2").getItem("1")));
			new OCAccount(changed.Installation, "bob", "pw", "").save();
			new OCAccount(changed.Installation, "cat", "pw", "Cat").save();
			new OCAccount(changed.Installation, "dan", "pw", "Dan").save();

			LoginForm loginForm = start();
			// Four accounts fill one page of three rows and a second page with one row; the first
			// page shows Accounts 0 to 2 in the order of Accounts.
			Assert.Equal(4, loginForm.Accounts.Count);
			for (int i = 0; i < 3; i++)
			{
				Assert.Equal(loginForm.Accounts[i].ToString(), linkText(loginForm, i));
			}
			Assert.False(Forms.field<PictureBox>(loginForm, "upPictureBox").Visible);
			Assert.True(Forms.field<PictureBox>(loginForm, "downPictureBox").Visible);
			Forms.click(loginForm, "downPictureBox_Click");
			Assert.Equal(loginForm.Accounts[3].ToString(), linkText(loginForm, 0));
			// Only row 0 is used on the second page, so the second radio button is hidden, the up
			// arrow appears and the down arrow goes away.
			Assert.False(Forms.field<RadioButton>(loginForm, "account1RadioButton").Visible);
			Assert.True(Forms.field<PictureBox>(loginForm, "upPictureBox").Visible);
			Assert.False(Forms.field<PictureBox>(loginForm, "downPictureBox").Visible);

			// The account with unsynced changes shows its sync date in red and bold.
			int ann = -1;
			// The position of the account with changes is searched for rather than assumed; on the
			// pages it sits at row index % 3.
			for (int i = 0; i < 4; i++)
			{
				if (((OCAccount)loginForm.Accounts[i]).Username.Equals("ann"))
				{
					ann = i;
				}
			}
			// The form is on the second page here, so an index below 3 needs a step back to the
			// first page.
			if (ann < 3)
			{
				Forms.click(loginForm, "upPictureBox_Click");
			}
			Label annDate = Forms.field<Label>(loginForm, "account" + (ann % 3) + "DateLabel");
			// The date shown comes from the sample reply saved with that account; the accounts
			// saved without a reply show NA in plain type.
			Assert.Equal("9/29", annDate.Text);
			Assert.Equal(Color.Red, annDate.ForeColor);
			Assert.True(annDate.Font.Bold);
			Label otherDate = Forms.field<Label>(loginForm, "account" + ((ann + 1) % 3) + "DateLabel");
			Assert.Equal("NA", otherDate.Text);
			Assert.False(otherDate.Font.Bold);
			// Returns to the first page when the previous steps left the second one showing,
			// before its second row is selected.
			Forms.click(loginForm, "upPictureBox_Click");

			RadioButton second = Forms.field<RadioButton>(loginForm, "account1RadioButton");
			second.Checked = true;
			Forms.click(loginForm, "editButton_Click");
			// The edit button opens an AccountDetailForm holding the very account object of the
			// selected row.
			Assert.Same(loginForm.Accounts[1], Forms.last<AccountDetailForm>().Account);
			// The none button clears the row selection.
			Forms.click(loginForm, "noneButton_Click");
			Assert.False(second.Checked);
		}

		[Fact]
		public void AFirstStartMakesTheDemoAccountAndAccountsAreAddedWithTheirInstallations()
		{
			// The key allows two accounts, and the demo account made at the first start counts as
			// one of them.
			behindTheGate(2);
			// With the folder present but empty, loading is expected to create the demo account
			// and save it under installation 0.
			Directory.CreateDirectory(@"\PriviTec");
			LoginForm loginForm = start();
			Assert.Equal("PriviTec Demo", linkText(loginForm, 0));
			Assert.True(File.Exists(@"\PriviTec\0\demo\account.xml"));

			Forms.click(loginForm, "newAccountButton_Click");
			AccountDetailForm detail = Forms.last<AccountDetailForm>();
			// With no installation picked, OK only shows a message box, which the timer in
			// answeringMessageBoxes records and closes.
			List<string> messages = Forms.answeringMessageBoxes(delegate { Forms.click(detail, "okButton_Click"); });
			Assert.Equal(new[] { "Select an installation on the Installation tab and try again." }, messages);

			Forms.click(detail, "newInstallationButton_Click");
			InstallationDetailForm installationForm = Forms.last<InstallationDetailForm>();
			Forms.field<TextBox>(installationForm, "hostTextBox").Text = "127.0.0.1";
			Forms.field<TextBox>(installationForm, "portTextBox").Text = "8231";
			Forms.click(installationForm, "saveButton_Click");
			// The new installation gets id 1, after the demo installation's 0, and its folder is
			// named by that id.
			Assert.True(File.Exists(@"\PriviTec\1\installation.xml"));
			ComboBox installations = Forms.field<ComboBox>(detail, "installationComboBox");
			// The demo installation is listed first, and entries show as host:port.
			Assert.Equal(new object[] { "sync-server.example:80", "127.0.0.1:8231" }, new List<string> { installations.Items[0].ToString(), installations.Items[1].ToString() }.ToArray());

			installations.SelectedIndex = 1;
			Forms.click(detail, "editInstallationButton_Click");
			installationForm = Forms.last<InstallationDetailForm>();
			Forms.field<TextBox>(installationForm, "portTextBox").Text = "8232";
			Forms.click(installationForm, "saveButton_Click");
			// Saving an edited installation rewrites the file in its existing id folder rather
			// than making a new installation.
			Assert.Equal(8232, OCInstallation.load(@"\PriviTec\1\installation.xml").Port);

			installations.SelectedIndex = 1;
			messages = Forms.answeringMessageBoxes(delegate { Forms.click(detail, "okButton_Click"); });
			// Username and then password are checked in that order, one message per try; with both
			// given and a name set, the account is added and its link shows the name.
			Assert.Equal(new[] { "Enter a username on the Login tab and try again." }, messages);
			Forms.field<TextBox>(detail, "usernameTextBox").Text = "bob";
			messages = Forms.answeringMessageBoxes(delegate { Forms.click(detail, "okButton_Click"); });
			Assert.Equal(new[] { "Enter a password on the Login tab and try again." }, messages);
			Forms.field<TextBox>(detail, "passwordTextBox").Text = "pw";
			Forms.field<TextBox>(detail, "nameTextBox").Text = "Bob";
			Forms.click(detail, "okButton_Click");
			Assert.Equal(2, loginForm.Accounts.Count);
			Assert.Equal("Bob", linkText(loginForm, 1));
			Assert.True(File.Exists(@"\PriviTec\1\bob\account.xml"));

			// The licence allows two accounts.
			messages = Forms.answeringMessageBoxes(delegate { Forms.click(loginForm, "newAccountButton_Click"); });
			// A third account would pass the key's limit of two, so the new account button shows
			// only this message.
			Assert.Single(messages);
			Assert.StartsWith("Your license allows at most 2 accounts.", messages[0]);

			// Deleting an installation deletes its accounts.
			Forms.field<RadioButton>(loginForm, "account1RadioButton").Checked = true;
			Forms.click(loginForm, "editButton_Click");
			detail = Forms.last<AccountDetailForm>();
			Forms.field<ComboBox>(detail, "installationComboBox").SelectedIndex = 1;
			Forms.click(detail, "deleteButton_Click");
			Assert.Single(loginForm.Accounts);
			Assert.Single(loginForm.Installations);
			Assert.False(Directory.Exists(@"\PriviTec\1"));
		}

		[Fact]
		public void EditingAnAccountMovesItsFolderAndDeletingRemovesIt()
		{
			// The key allows three accounts.
			behindTheGate(3);
			OCAccount account = Sample.savedAccount(0, "ann");
			// A second installation, with id 1, gives the edit form a place to move the account
			// to.
			new OCInstallation("127.0.0.1", 8231, 1).save();
			LoginForm loginForm = start();
			Forms.field<RadioButton>(loginForm, "account0RadioButton").Checked = true;

			Forms.click(loginForm, "editButton_Click");
			AccountDetailForm detail = Forms.last<AccountDetailForm>();
			Assert.Equal("ann", Forms.field<TextBox>(detail, "usernameTextBox").Text);
			Forms.field<TextBox>(detail, "usernameTextBox").Text = "anne";
			// Changing both username and installation moves the whole account folder, saved reply
			// included, from installation 0's folder to installation 1's under the new username.
			Forms.field<ComboBox>(detail, "installationComboBox").SelectedIndex = 1;
			Forms.click(detail, "updateButton_Click");
			Assert.False(Directory.Exists(@"\PriviTec\0\ann"));
			Assert.True(File.Exists(@"\PriviTec\1\anne\response.xml"));
			Assert.Equal("anne", OCAccount.load(@"\PriviTec\1\anne\account.xml").Username);

			// a new password alone leaves the folder where it is
			Forms.click(loginForm, "editButton_Click");
			detail = Forms.last<AccountDetailForm>();
			Forms.field<TextBox>(detail, "passwordTextBox").Text = "changed";
			Forms.click(detail, "updateButton_Click");
			Assert.Equal("changed", OCAccount.load(@"\PriviTec\1\anne\account.xml").Password);

			// Delete acts on the selected row and removes its folder; with no account left, the
			// empty label is shown.
			Forms.click(loginForm, "deleteButton_Click");
			Assert.Empty(loginForm.Accounts);
			Assert.False(Directory.Exists(@"\PriviTec\1\anne"));
			Assert.True(Forms.field<Label>(loginForm, "noAccountsLabel").Visible);
		}
	}
}
