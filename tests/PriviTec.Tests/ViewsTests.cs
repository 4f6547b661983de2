/*
 * Opens the accounts screen on a saved sample account and walks the View and Help menus. It checks
 * the sync log for a task given a check change, the About version, the licence details with the
 * saved email, and the licence terms. Last, Exit only warns, because a change is still unsynced.
 */
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using PriviTec.Sync;
using Xunit;

namespace PriviTec.Tests
{
	public class ViewsTests : PriviTecFolderTest
	{
		[Fact]
		public void SyncLogAboutLicenseViewsAndExitWarningOfUnsyncedChanges()
		{
			behindTheGate(3);
			OCAccount saved = Sample.savedAccount(0, "alice");
			File.WriteAllText(Constants.EMAIL_FILE, "pat@example.org");
			LoginForm loginForm = new LoginForm();
			loginForm.loadInstallationsAndAccounts();
			loginForm.Show();
			OCAccount account = (OCAccount)loginForm.Accounts[0];
			Forms.field<RadioButton>(loginForm, "account0RadioButton").Checked = true;

			// The sample reply's first task gets a change attached here, so the log can name its
			// list and item.
			PriviTec.Xml.Task task = account.Response.Sync.Results.Tasks[0];
			task.Change = new CheckItemChange(account.Response.List.getGroup("2").getItem("1"));
			Forms.click(loginForm, "viewSyncLogMenuItem_Click");
			string log = Forms.field<TextBox>(Forms.last<SyncLogForm>(), "textBox").Text;
			Assert.Contains("check failure: item changed on server", log);
			Assert.Contains("list: Groceries", log);
			Assert.Contains("item: Milk", log);

			Forms.click(loginForm, "helpAboutMenuItem_Click");
			// The version shows major and minor joined by an underscore.
			Assert.Equal("5_0", Forms.field<Label>(Forms.last<AboutForm>(), "versionLabel").Text);

			Forms.click(loginForm, "viewLicenseMenuItem_Click");
			string license = Forms.field<TextBox>(Forms.last<LicenseForm>(), "textBox").Text;
			Assert.Contains("Max accounts: 3", license);
			Assert.Contains("Licensed to: " + GetDeviceID.DeviceID, license);
			Assert.Contains("Email: pat@example.org", license);

			Forms.click(loginForm, "menuItem1_Click");
			Assert.Contains("Software License Agreement", Forms.field<TextBox>(Forms.last<LicenseTermsForm>(), "textBox").Text);

			// The check above is an unsynced change, so Exit only warns.
			bool warned = false;
			// The return value is kept in warned; here it is true, and the only message box is the
			// warning.
			List<string> messages = Forms.answeringMessageBoxes(delegate { warned = loginForm.checkNoAccountChangesAndExit(); });
			Assert.True(warned);
			Assert.Equal(new[] { "There are unsynchronized changes. Please sync before you exit to ensure you don't lose edits." }, messages);
			// After the warning the accounts screen stays shown instead of closing.
			Assert.True(loginForm.Visible);
		}
	}
}
