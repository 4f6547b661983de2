/*
 * Fills every field of the install wizard across its pages, then leaves through the exit button,
 * and checks that the profile file written beside the test assembly does not hold the FTP
 * password. A second driver, created with true, starts the wizard again, and the test reads each
 * field back. It expects every saved value to return except the FTP user and password, which come
 * back empty.
 */
using System.IO;
using System.Windows.Forms;
using JalmeZa;
using Xunit;

namespace JalmeZa.Tests
{
	public class WizardProfileTests
	{
		[Fact]
		public void ChoicesSavedAtTheEndAreInTheFieldsAtTheNextStartButNotTheFtpLogin()
		{
			// The first driver is disposed when its block ends, so the profile is read only after
			// that wizard has been exited and torn down.
			using (WizardDriver w = new WizardDriver())
			{
				w.Choose("productNameComboBox", 1);
				w.Choose("productTypeComboBox", 0);
				w.Type("serverNameTextBox", "http://privitec-remote.example/");
				w.Type("keyTextBox", "key-typed-by-hand");
				w.Type("emailTextBox", "admin@privitec-remote.example");
				w.Get<CheckBox>("notifyMeAboutPriviTecUpdatesCheckBox").Checked = false;
				w.Choose("hostTypeComboBox", 1);
				w.Type("perlBinDirTextBox", "/usr/local/bin");
				w.Type("webRootDirTextBox", "/srv/privitec-remote/httpdocs");
				w.Type("cgiBinRelUrlTextBox", "pt");
				w.Type("ftpServerTextBox", "privitec-remote.example");
				w.Type("ftpPortTextBox", "2121");
				w.Type("ftpUserTextBox", "privitec");
				w.Type("ftpPasswordTextBox", "privitec-ftp");
				// The database type is picked by its display text rather than by index, and it is
				// read back by text below.
				w.Choose("databaseTypeComboBox", "MySQL Database");
				w.Type("mySqlDbPortTextBox", "3306");
				w.Type("dsnLessConnectionStringTextBox", "Driver={SQL Server};Database=privitec");
				w.Choose("emailSmtpAppComboBox", 4);
				w.Choose("colorSchemeComboBox", 2);
				w.Choose("ppcProcessorTypeComboBox", 1);
				w.Get<CheckBox>("createDesktopShortcutCheckBox").Checked = false;
				w.Click("exitButton");
			}
			// The typed FTP password must not appear anywhere in the profile text, which sits in
			// the application base directory under the name MainForm defines.
			Assert.DoesNotContain("privitec-ftp", File.ReadAllText(System.AppDomain.CurrentDomain.BaseDirectory + MainForm.PROFILE_FILE_NAME));

			using (WizardDriver w = new WizardDriver(true))
			{
				Assert.Equal("PriviTec Web Deluxe", w.Get<ComboBox>("productNameComboBox").Text);
				Assert.Equal(0, w.Get<ComboBox>("productTypeComboBox").SelectedIndex);
				Assert.Equal("http://privitec-remote.example/", w.Get<TextBox>("serverNameTextBox").Text);
				Assert.Equal("key-typed-by-hand", w.Get<TextBox>("keyTextBox").Text);
				Assert.Equal("admin@privitec-remote.example", w.Get<TextBox>("emailTextBox").Text);
				Assert.False(w.Get<CheckBox>("notifyMeAboutPriviTecUpdatesCheckBox").Checked);
				Assert.Equal("UNIX", w.Get<ComboBox>("hostTypeComboBox").Text);
				Assert.Equal("/usr/local/bin", w.Get<TextBox>("perlBinDirTextBox").Text);
				Assert.Equal("/srv/privitec-remote/httpdocs", w.Get<TextBox>("webRootDirTextBox").Text);
				Assert.Equal("pt", w.Get<TextBox>("cgiBinRelUrlTextBox").Text);
				Assert.Equal("privitec-remote.example", w.Get<TextBox>("ftpServerTextBox").Text);
				Assert.Equal("2121", w.Get<TextBox>("ftpPortTextBox").Text);
				// The FTP user was typed as well, yet both login fields come back empty, so
				// neither part of the login is restored.
				Assert.Equal("", w.Get<TextBox>("ftpUserTextBox").Text);
				Assert.Equal("", w.Get<TextBox>("ftpPasswordTextBox").Text);
				Assert.Equal("MySQL Database", w.Get<ComboBox>("databaseTypeComboBox").Text);
				Assert.Equal("3306", w.Get<TextBox>("mySqlDbPortTextBox").Text);
				Assert.Equal("Driver={SQL Server};Database=privitec", w.Get<TextBox>("dsnLessConnectionStringTextBox").Text);
				// The SMTP choice is compared by index, but several other combo boxes are compared
				// by their shown text, so these checks also pin item order: host type index 1
				// shows UNIX, colour scheme index 2 shows Gray and processor index 1 shows ARMV4.
				Assert.Equal(4, w.Get<ComboBox>("emailSmtpAppComboBox").SelectedIndex);
				Assert.Equal("Gray", w.Get<ComboBox>("colorSchemeComboBox").Text);
				Assert.Equal("ARMV4", w.Get<ComboBox>("ppcProcessorTypeComboBox").Text);
				Assert.False(w.Get<CheckBox>("createDesktopShortcutCheckBox").Checked);
				// The favourites shortcut box was never touched, so it is expected to be checked
				// at the next start.
				Assert.True(w.Get<CheckBox>("createFavoritesShortcutCheckBox").Checked);
			}
		}
	}
}
