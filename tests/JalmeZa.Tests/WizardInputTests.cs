/*
 * Walks a Perl install to a remote host and an ASP install on port 8081 of this machine, tab by
 * tab. On each tab it first clicks Next with a field empty or malformed to see the wizard stay and
 * name that field, then fills the field and checks the value handed to the installer. The Perl run
 * also covers the server test supplying the database types, a switch from CSV to MySQL, the
 * preview and the licence. The ASP run covers DSN, the DSN-less connection and the SMTP
 * application.
 */
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using JalmeZa;
using Xunit;

namespace JalmeZa.Tests
{
	public class WizardInputTests
	{
		private static readonly string host = Dns.GetHostName();

		// Next on a tab with one bad field stays there and names the field
		private static void refused(WizardDriver w, string tab, string message)
		{
			Assert.Equal(tab, w.Next());
			Assert.StartsWith("MessageForm: " + message, w.LastMessage);
		}

		/// <summary>
		/// Product and type are indexes into their combo boxes. The walk goes Process, Product,
		/// Server, Key, with the server URL typed on the Product step; the final assertion proves
		/// the Server tab let it through.
		/// </summary>
		private static WizardDriver startAt(int product, int type, string serverUrl)
		{
			WizardDriver w = new WizardDriver();
			w.Next();
			w.Next();
			w.Choose("productNameComboBox", product);
			w.Choose("productTypeComboBox", type);
			w.Type("serverNameTextBox", serverUrl);
			w.Next();
			Assert.Equal("Key", w.Next());
			return w;
		}

		[Fact]
		public void PerlTabsRefuseEmptyOrMalformedFieldsAndHandGoodValuesToTheInstaller()
		{
			using (WizardDriver w = startAt(0, 0, "http://privitec-remote.example/"))
			{
				// The cast holds because product 0 with type 0 is the Perl / CGI-BIN install; the
				// getters return what each tab passed on when Next succeeded.
				PerlInstaller installer = (PerlInstaller) w.Form.Installer;

				refused(w, "Key", "Key is required.");
				w.Type("keyTextBox", "key-typed-by-hand");
				refused(w, "Key", "Email is required.");
				w.Type("emailTextBox", "admin@" + host);
				Assert.Equal("Files", w.Next());
				Assert.Equal("key-typed-by-hand", installer.getKey());
				Assert.Equal("admin@" + host, installer.getEmail());

				w.Choose("hostTypeComboBox", 1);
				// Emptied by hand because the tab can arrive with a default web root already
				// filled.
				w.Type("webRootDirTextBox", "");
				refused(w, "Files", "Web root directory is required.");
				w.Type("webRootDirTextBox", "/srv/privitec-remote/httpdocs");
				refused(w, "Files", "Perl bin directory is required.");
				w.Type("perlBinDirTextBox", "/usr/bin");
				w.Type("cgiBinDirTextBox", "/srv/privitec-remote/cgi-bin");
				Assert.Equal("URLs", w.Next());
				Assert.Equal("/usr/bin", installer.getPerlBinDir());

				w.Type("cgiBinBaseUrlTextBox", "");
				refused(w, "URLs", "CGI-BIN base URL is required.");
				w.Type("cgiBinBaseUrlTextBox", "cgi-bin");
				// The label is built from the server URL, the typed base 'cgi-bin' and a fixed
				// script folder after it.
				Assert.Equal("http://privitec-remote.example/cgi-bin/privitec", w.Get<Label>("cgiBinUrlValueLabel").Text);
				Assert.Equal("FTP", w.Next());
				// The script directory is the CGI-BIN directory with that same folder added.
				Assert.Equal("/srv/privitec-remote/cgi-bin/privitec", installer.getScriptFullDir());
				Assert.Equal("http://privitec-remote.example/cgi-bin/privitec", installer.getScriptFullUrl());

				w.Type("ftpPortTextBox", "twenty-one");
				refused(w, "FTP", "FTP port must be a number");
				w.Type("ftpPortTextBox", "2121");
				refused(w, "FTP", "FTP user and password are required.");
				w.Type("ftpUserTextBox", "privitec");
				w.Type("ftpPasswordTextBox", "privitec-ftp");
				Assert.Equal("Test", w.Next());
				Assert.Equal(2121, installer.getFtpPort());
				Assert.Equal("privitec", installer.getFtpUser());

				// The database types come from the server test
				refused(w, "Test", "The server test has not passed.");
				w.Click("testServerButton");
				// On failure the joined messages of every closed box become the assertion text.
				Assert.True(w.Form.OCTestsCompletedOk, string.Join(" | ", w.Messages));
				Assert.Equal("DB", w.Next());
				ComboBox types = w.Get<ComboBox>("databaseTypeComboBox");
				// Copying the items into an array lets them be compared in order.
				Assert.Equal(new object[] {"CSV Database", "MySQL Database"}, new System.Collections.ArrayList(types.Items).ToArray());
				refused(w, "DB", "Database type is required.");
				w.Choose("databaseTypeComboBox", "CSV Database");
				refused(w, "DB", "Administrator user and password are required");
				w.Type("adminUserTextBox", "admin");
				w.Type("adminPasswordTextBox", "admin-password");
				Assert.Equal("CSV DB", w.Next());
				// createNewDatabaseCheckBox was never touched, so its default reaches the
				// installer as true.
				Assert.True(installer.getCreateNewDb());
				Assert.Equal("admin", installer.getAdminUser());

				refused(w, "CSV DB", "Directory is required.");
				w.Type("csvDbDirectoryTextBox", "/srv/privitec-remote/db");
				Assert.Equal("Email", w.Next());
				Assert.Equal("csvdb", installer.getDbTypeString());
				Assert.Equal("/srv/privitec-remote/db", installer.getDbConnectInfo());

				// Two Backs go from Email through CSV DB to DB, where the type is changed.
				w.Back();
				w.Back();
				w.Choose("databaseTypeComboBox", "MySQL Database");
				Assert.Equal("MySQL DB", w.Next());
				refused(w, "MySQL DB", "Name is required.");
				w.Type("mySqlDbNameTextBox", "privitec");
				w.Type("mySqlDbServerTextBox", host);
				refused(w, "MySQL DB", "Server and port go together.");
				w.Type("mySqlDbPortTextBox", "3306x");
				refused(w, "MySQL DB", "Port must be a number");
				w.Type("mySqlDbPortTextBox", "3306");
				w.Type("mySqlDbUserTextBox", "privitec");
				refused(w, "MySQL DB", "User and password go together.");
				w.Type("mySqlDbPasswordTextBox", "privitec-db");
				Assert.Equal("Email", w.Next());
				Assert.Equal("mysql", installer.getDbTypeString());
				// Traced: database name, then server and port joined by colons, then user and
				// password, all parts separated by commas.
				Assert.Equal("privitec:" + host + ":3306,privitec,privitec-db", installer.getDbConnectInfo());

				refused(w, "Email", "Email server name is required.");
				w.Type("emailServerNameTextBox", host);
				Assert.Equal("Customize", w.Next());
				Assert.Equal(host, installer.getEmailServerName());

				w.Choose("colorSchemeComboBox", 1);
				// Preview opens the deployed start page, its path whole, in the browser
				VendorStandIns.Start();
				File.Delete(VendorStandIns.BrowserLog);
				w.Click("previewButton");
				// Waits at most about five seconds, 50 tries of 100 ms, for the separately running
				// browser to write its log.
				for (int i = 0; i < 50 && !File.Exists(VendorStandIns.BrowserLog); i++)
					Thread.Sleep(100);
				Assert.Equal(installer.getDeployWebContentDir() + "\\index.html", File.ReadAllText(VendorStandIns.BrowserLog).Trim());
				Assert.Equal("License", w.Next());
				// Colour scheme index 1 gives the icons path 'green'.
				Assert.Equal("green", installer.StyleColorScheme.iconsPath);

				refused(w, "License", "You must accept the license agreement");
				w.Get<RadioButton>("iDeclineLicenseRadioButton").Checked = true;
				// Choosing decline is refused just as choosing nothing is.
				refused(w, "License", "You must accept the license agreement");
				w.Get<RadioButton>("iAcceptLicenseRadioButton").Checked = true;
				Assert.Equal("Install", w.Next());
			}
		}

		[Fact]
		public void AspTabsHandTheDsnAndSmtpApplicationToTheInstaller()
		{
			using (WizardDriver w = startAt(1, 1, "http://" + host + ":8081/"))
			{
				// Product 1 with type 1 is an ASP install, so the installer is an AspInstaller.
				AspInstaller installer = (AspInstaller) w.Form.Installer;
				w.Type("keyTextBox", "key-typed-by-hand");
				w.Type("emailTextBox", "admin@" + host);
				w.Next();
				w.Choose("hostTypeComboBox", 0);
				w.Type("webRootDirTextBox", "\\InetPub\\wwwroot");
				Assert.Equal("URLs", w.Next());
				Assert.Equal("\\InetPub\\wwwroot", installer.getWebRootDir());
				Assert.Equal("Test", w.Next());
				w.Click("testServerButton");
				Assert.True(w.Form.OCTestsCompletedOk, string.Join(" | ", w.Messages));

				Assert.Equal("DB", w.Next());
				ComboBox types = w.Get<ComboBox>("databaseTypeComboBox");
				Assert.Equal(new object[] {"Windows Data Source Name (DSN)", "Windows DSN Less Connection"}, new System.Collections.ArrayList(types.Items).ToArray());
				// Unchecked here; the DSN tab still demands its name.
				w.Get<CheckBox>("createNewDatabaseCheckBox").Checked = false;
				w.Choose("databaseTypeComboBox", "Windows Data Source Name (DSN)");
				Assert.Equal("DSN", w.Next());
				refused(w, "DSN", "DSN name is required.");
				w.Type("dsnNameTextBox", "PriviTec");
				w.Type("dsnPasswordTextBox", "dsn-password");
				refused(w, "DSN", "User and password go together.");
				w.Type("dsnUserTextBox", "privitec");
				Assert.Equal("Email", w.Next());
				Assert.Equal("dsn", installer.getDbTypeString());
				// DSN info joins name, user and password with commas, in that order.
				Assert.Equal("PriviTec,privitec,dsn-password", installer.getDbConnectInfo());

				w.Back();
				w.Back();
				w.Choose("databaseTypeComboBox", "Windows DSN Less Connection");
				Assert.Equal("DSN Less", w.Next());
				refused(w, "DSN Less", "Connection string is required.");
				w.Type("dsnLessConnectionStringTextBox", "Driver={SQL Server};Server=" + host + ";Database=privitec");
				Assert.Equal("Email", w.Next());
				Assert.Equal("dsnless", installer.getDbTypeString());
				Assert.Equal("Driver={SQL Server};Server=" + host + ";Database=privitec", installer.getDbConnectInfo());

				w.Type("emailServerNameTextBox", host);
				refused(w, "Email", "SMTP application is required.");
				// Index 4 of the SMTP application list maps to 'ASPEMAIL'.
				w.Choose("emailSmtpAppComboBox", 4);
				Assert.Equal("Customize", w.Next());
				Assert.Equal("ASPEMAIL", installer.getEmailSmtpApplicationString());
			}
		}
	}
}
