/*
 * Runs whole installs and uninstalls through WizardDriver, then checks their effects on this
 * machine. It looks at script and web files, CSV, MariaDB and SQLite tables, file owners and the
 * desktop shortcuts. A Choices object carries one run's settings. walkToTest drives the tabs up to
 * the server test and walkToInstall the tabs from DB to Install. install chains the two, requiring
 * each to pass before it clicks through Finish. The server folders and the MariaDB database
 * outlive a test, so the local installs use distinct RelUrl values and fresh CSV folders, and the
 * MySQL test drops its tables before and after.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Windows.Forms;
using JalmeZa;
using Xunit;

namespace JalmeZa.Tests
{
	/// <summary>
	/// PriviTec Manager's server jobs from the wizard's start, against the servers of
	/// stubs/servers/start-servers.sh on this machine: lighttpd with Perl CGI, vsftpd, MariaDB and the
	/// IIS/ASP stand-in.
	/// </summary>
	public class InstallTests
	{
		/// <summary>
		/// The machine's own name serves as the server URL, the email server and the admin's email
		/// domain, so the wizard works against the local servers.
		/// </summary>
		private static readonly string Host = Dns.GetHostName();
		private const string RemoteHost = "privitec-remote.example";
		/// <summary>
		/// Files sent to the remote host over FTP are read back straight from this folder, so it is
		/// where the FTP user's uploads land.
		/// </summary>
		private const string RemoteHome = "/srv/privitec-remote";

		// What one run of the wizard is given
		private class Choices
		{
			public int Product = 0;				// Web (Free)
			public int Type = 0;				// Perl / CGI-BIN
			public bool Uninstall = false;
			public string ServerUrl = "http://" + Host + "/";
			/// <summary>
			/// Passed to Choose as an index, so the Installer's host type constants double as
			/// positions in hostTypeComboBox.
			/// </summary>
			public int HostType = Installer.UNIX_HOST_TYPE;
			public string WebRoot = null;		// null: the installer's default
			public string CgiBinDir = null;
			public string RelUrl = "privitec";
			public string FtpPassword = null;	// set for the remote path
			public string DbType = "CSV Database";
			/// <summary>
			/// Left null unless DbType is CSV; walkToInstall only types it for a CSV database.
			/// </summary>
			public string CsvDir;
			public string Dsn = "PriviTec";
		}

		/// <summary>
		/// The "N" format gives 32 hex digits without hyphens, so a name looks like
		/// privitec-db-3f2a9c1e. The folder is not created here; the failure test creates its own.
		/// </summary>
		private static string uniqueDir(string parent)
		{
			string dir = Path.Combine(parent, "privitec-db-" + Guid.NewGuid().ToString("N").Substring(0, 8));
			return dir;
		}

		// Overview to the Test tab, then Start Testing
		private static void walkToTest(WizardDriver w, Choices c)
		{
			// The first Next leaves the opening tab, whose name is not checked.
			w.Next();
			Assert.Equal("Product", w.Next());
			w.Choose("productNameComboBox", c.Product);
			w.Choose("productTypeComboBox", c.Type);
			// The same walk drives an uninstall when Uninstall is set; the remaining tabs are
			// filled in the same way.
			w.Get<RadioButton>(c.Uninstall ? "uninstallRadioButton" : "installRadioButton").Checked = true;
			Assert.Equal("Server", w.Next());
			w.Type("serverNameTextBox", c.ServerUrl);
			Assert.Equal("Key", w.Next());
			w.Type("keyTextBox", "key-typed-by-hand");
			w.Type("emailTextBox", "admin@" + Host);
			Assert.Equal("Files", w.Next());
			w.Choose("hostTypeComboBox", c.HostType);
			if (c.WebRoot != null)
				w.Type("webRootDirTextBox", c.WebRoot);
			if (c.CgiBinDir != null)
				w.Type("cgiBinDirTextBox", c.CgiBinDir);
			w.Type("perlBinDirTextBox", "/usr/bin");
			Assert.Equal("URLs", w.Next());
			w.Type("webRelativePathTextBox", c.RelUrl);
			// The same RelUrl for web content and scripts, so an install lands in
			// /var/www/html/<RelUrl> and /usr/lib/cgi-bin/<RelUrl>, as the tests read back.
			w.Type("cgiBinRelUrlTextBox", c.RelUrl);
			// An FTP tab is expected exactly when FtpPassword is set, so callers set it only
			// together with the remote ServerUrl.
			if (c.FtpPassword != null)
			{
				Assert.Equal("FTP", w.Next());
				w.Type("ftpPortTextBox", "2121");
				w.Type("ftpUserTextBox", "privitec");
				w.Type("ftpPasswordTextBox", c.FtpPassword);
			}
			Assert.Equal("Test", w.Next());
			// The outcome shows in statusLabel; callers check it themselves.
			w.Click("testServerButton");
		}

		// From the passed Test tab to Install, then Install
		private static void walkToInstall(WizardDriver w, Choices c)
		{
			Assert.Equal("DB", w.Next());
			w.Choose("databaseTypeComboBox", c.DbType);
			// Every run creates a new database with admin and secret as its administrator.
			w.Get<CheckBox>("createNewDatabaseCheckBox").Checked = true;
			w.Type("adminUserTextBox", "admin");
			w.Type("adminPasswordTextBox", "secret");
			// The tab after DB is not named; which fields it has depends on DbType, and any type
			// other than CSV or MySQL is treated as a DSN.
			w.Next();
			if (c.DbType == "CSV Database")
				w.Type("csvDbDirectoryTextBox", c.CsvDir);
			else if (c.DbType == "MySQL Database")
			{
				w.Type("mySqlDbNameTextBox", "privitec");
				w.Type("mySqlDbUserTextBox", "privitec");
				w.Type("mySqlDbPasswordTextBox", "privitec-db");
			}
			else
				w.Type("dsnNameTextBox", c.Dsn);
			Assert.Equal("Email", w.Next());
			w.Type("emailServerNameTextBox", Host);
			// Type 1 is ASP, which gets an email application choice; the ASP test expects the
			// first entry to end up as CDO2000 in the page.
			if (c.Type == 1)
				w.Choose("emailSmtpAppComboBox", 0);
			Assert.Equal("Customize", w.Next());
			Assert.Equal("License", w.Next());
			w.Get<RadioButton>("iAcceptLicenseRadioButton").Checked = true;
			Assert.Equal("Install", w.Next());
			w.Click("installButton");
		}

		/// <summary>
		/// Both the test and the install or uninstall must report success; the Finish tab's button
		/// then ends the wizard, which is where the shortcuts are made.
		/// </summary>
		private static void install(Choices c)
		{
			using (WizardDriver w = new WizardDriver())
			{
				walkToTest(w, c);
				Assert.Equal("Server test passed.", w.Get<Label>("statusLabel").Text);
				walkToInstall(w, c);
				Assert.Equal((c.Uninstall ? "Uninstall" : "Install") + " complete.", w.Get<Label>("statusLabel").Text);
				Assert.Equal("Finish", w.Next());
				w.Click("nextAfterStartButton");
			}
		}

		private static string run(string program, string arguments)
		{
			ProcessStartInfo info = new ProcessStartInfo(program, arguments);
			info.UseShellExecute = false;
			info.RedirectStandardOutput = true;
			using (Process process = Process.Start(info))
			{
				// Reading all output before WaitForExit keeps a child that fills the pipe from
				// blocking; the raw text, trailing newline included, goes back to the caller.
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				return output;
			}
		}

		private static string mySql(string sql)
		{
			// -N drops column names and -B prints one row per line, so SELECT userName gives
			// "admin\n". The SQL sits inside double quotes and so must not contain any.
			return run("mariadb", "-N -B -e \"" + sql + "\" privitec");
		}

		private static void dropMySqlTables()
		{
			// The C# literal yields oc\_%, where the escaped underscore matches only names
			// starting with "oc_"; RemoveEmptyEntries drops the empty piece after the last
			// newline.
			foreach (string table in mySql("SHOW TABLES LIKE 'oc\\_%'").Split(new char[] {'\n'}, StringSplitOptions.RemoveEmptyEntries))
				mySql("DROP TABLE " + table);
		}

		[Fact]
		public void TestTabForPerlPassesEveryStepAndListsTheModulesTheServerHas()
		{
			using (WizardDriver w = new WizardDriver())
			{
				walkToTest(w, new Choices());
				Assert.Equal("Server test passed.", w.Get<Label>("statusLabel").Text);
				Assert.True(w.Form.OCTestsCompletedOk);
				Assert.Contains(w.Messages, m => m.StartsWith("PerlModuleChecklistForm"));

				// The checklist and the database types follow what this server's perl loads
				PerlInstaller perl = (PerlInstaller) w.Form.Installer;
				// Expectations follow what this machine's perl can actually load, since the
				// checklist and the database list are built from the server's modules.
				bool csv = run("perl", "-e \"print eval { require DBD::CSV; 1 } ? 1 : 0\"") == "1";
				bool mySql = run("perl", "-e \"print eval { require DBD::mysql; 1 } ? 1 : 0\"") == "1";
				Assert.True(perl.cgiModuleAvailable() && perl.dbiModuleAvailable() && perl.timeLocalModuleAvailable());
				Assert.Equal(csv, perl.csvDbDriverModuleAvailable());
				Assert.Equal(mySql, perl.mySqlDbDriverModuleAvailable());
				Assert.Equal("DB", w.Next());
				Assert.Equal(csv, w.Get<ComboBox>("databaseTypeComboBox").Items.Contains("CSV Database"));
				Assert.Equal(mySql, w.Get<ComboBox>("databaseTypeComboBox").Items.Contains("MySQL Database"));
				Assert.False(File.Exists("/usr/lib/cgi-bin/privitec/privitec_scriptroot_test.pl"));
			}
		}

		[Fact]
		public void PerlWithANewCsvDatabaseIsConfiguredCopiedLoadedAndGetsItsShortcuts()
		{
			Choices c = new Choices();
			c.RelUrl = "privitec-csv";
			// A fresh folder, since a folder already holding oc_user makes the install fail, as
			// the failure test shows.
			c.CsvDir = uniqueDir(Path.GetTempPath());
			string home = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
			string favorite = home + "/Favorites/Links/PriviTec/PriviTec Web Browser - Perl.url";
			// Removed first so its content afterwards proves that this run wrote it.
			File.Delete(favorite);
			install(c);

			// Scripts and web content configured and in place, the db loader gone again
			string script = File.ReadAllText("/usr/lib/cgi-bin/privitec-csv/privitec.pl");
			Assert.StartsWith("#!/usr/bin/perl", script);
			Assert.Contains("'csvdb'", script);
			Assert.Contains("'" + c.CsvDir + "'", script);
			Assert.Contains("$APP_LICENSE = \"key-typed-by-hand\"", script);
			Assert.DoesNotContain("_VALUE", script);
			Assert.False(File.Exists("/usr/lib/cgi-bin/privitec-csv/privitec_db_loader.pl"));
			string index = File.ReadAllText("/var/www/html/privitec-csv/index.html");
			Assert.Contains("href=\"/cgi-bin/privitec-csv/privitec.pl\"", index);
			Assert.Contains("#336699", File.ReadAllText("/var/www/html/privitec-csv/Style.css"));
			Assert.True(File.Exists("/var/www/html/privitec-csv/check.png"));

			// The database: users, example groups and items, the admin's tables, publish, advertise, sequence
			foreach (string table in new string[] {"oc_user", "oc_group_eg", "oc_item_eg_1", "oc_item_eg_2", "oc_publish", "oc_advertise", "oc_sequence"})
				Assert.True(File.Exists(c.CsvDir + "/" + table), table);
			Assert.Contains("\"Stop the mail\"", File.ReadAllText(c.CsvDir + "/oc_item_eg_2"));

			// Finish made the shortcuts to the start page
			Assert.Contains("URL=http://" + Host + "/privitec-csv/index.html", File.ReadAllText(favorite));
			Assert.True(File.Exists(home + "/Desktop/PriviTec/PriviTec Web Browser - Perl.url"));
		}

		[Fact]
		public void PerlWithANewMySqlDatabaseIsLoadedThroughTheDbLoader()
		{
			// Dropping the oc_ tables first means the tables found afterwards come from this
			// install.
			dropMySqlTables();
			Choices c = new Choices();
			c.RelUrl = "privitec-mysql";
			c.DbType = "MySQL Database";
			install(c);

			// Database name, user and password from the MySQL tab, joined by commas.
			Assert.Contains("'privitec,privitec,privitec-db'", File.ReadAllText("/usr/lib/cgi-bin/privitec-mysql/privitec.pl"));
			string tables = mySql("SHOW TABLES LIKE 'oc\\_%'");
			foreach (string table in new string[] {"oc_user", "oc_group_eg", "oc_item_eg_1", "oc_item_eg_2", "oc_publish", "oc_advertise", "oc_sequence"})
				Assert.Contains(table + "\n", tables);
			// Only the admin typed in walkToInstall is in oc_user.
			Assert.Equal("admin\n", mySql("SELECT userName FROM oc_user"));
			dropMySqlTables();
		}

		[Fact]
		public void TheRemotePathSendsTheFilesOverFtpWithUnixPermissions()
		{
			Choices c = new Choices();
			c.ServerUrl = "http://" + RemoteHost + "/";
			c.WebRoot = RemoteHome + "/httpdocs";
			c.CgiBinDir = RemoteHome + "/cgi-bin";
			c.FtpPassword = "privitec-ftp";
			// The CSV folder sits under RemoteHome so the remote side writes it.
			c.CsvDir = uniqueDir(RemoteHome);
			install(c);

			// Arrived through the FTP user, the scripts executable: the remote host runs them as programs
			string script = RemoteHome + "/cgi-bin/privitec/privitec.pl";
			// %a is the octal mode and %U the owner, so an executable script sent through the FTP
			// user reads "755 privitec".
			Assert.Equal("755 privitec", run("stat", "-c \"%a %U\" " + script).Trim());
			Assert.Equal("privitec", run("stat", "-c %U " + RemoteHome + "/httpdocs/privitec/index.html").Trim());
			Assert.True(File.Exists(c.CsvDir + "/oc_user"));
		}

		[Fact]
		public void UninstallRemovesTheFilesAndUnloadsTheDatabase()
		{
			Choices c = new Choices();
			c.RelUrl = "privitec-un";
			c.CsvDir = uniqueDir(Path.GetTempPath());
			install(c);
			Assert.True(File.Exists("/usr/lib/cgi-bin/privitec-un/privitec.pl"));

			// The same Choices with Uninstall set target exactly the folders the install used.
			c.Uninstall = true;
			install(c);
			// GetFiles throws for a missing folder, so these asserts also need the uninstall to
			// leave the emptied folders in place.
			Assert.Empty(Directory.GetFiles("/usr/lib/cgi-bin/privitec-un"));
			Assert.Empty(Directory.GetFiles("/var/www/html/privitec-un"));
			Assert.Empty(Directory.GetFiles(c.CsvDir));
		}

		[Fact]
		public void AFailingStepShowsItsMessageAndTheInstallIsMarkedFailed()
		{
			// A database already loaded in that folder
			Choices c = new Choices();
			c.RelUrl = "privitec-fail";
			c.CsvDir = uniqueDir(Path.GetTempPath());
			Directory.CreateDirectory(c.CsvDir);
			// A ready CSV oc_user table makes the install's check for an existing database fail.
			File.WriteAllText(c.CsvDir + "/oc_user", "userId,admin,userName,password,firstName,lastName,email,lastGroupId\n");
			using (WizardDriver w = new WizardDriver())
			{
				walkToTest(w, c);
				walkToInstall(w, c);
				Assert.Equal("Install failed.", w.Get<Label>("statusLabel").Text);
				Assert.Contains("Install failed: Failed to verify that database does not already exist.", w.LastMessage);
				// After a failed install, Next stays on the Install tab and reports that the
				// install has not completed.
				Assert.Equal("Install", w.Next());
				Assert.Contains("The install has not completed.", w.LastMessage);
			}
			// The failed install leaves no db loader script behind.
			Assert.False(File.Exists("/usr/lib/cgi-bin/privitec-fail/privitec_db_loader.pl"));

			// A wrong FTP password stops the test at its first step
			c = new Choices();
			c.ServerUrl = "http://" + RemoteHost + "/";
			c.WebRoot = RemoteHome + "/httpdocs";
			c.CgiBinDir = RemoteHome + "/cgi-bin";
			c.FtpPassword = "wrong-password";
			using (WizardDriver w = new WizardDriver())
			{
				walkToTest(w, c);
				Assert.Equal("Server test failed.", w.Get<Label>("statusLabel").Text);
				// 530 is the FTP reply for a refused login.
				Assert.Contains("530", w.LastMessage);
				// A failed server test keeps the wizard on the Test tab.
				Assert.Equal("Test", w.Next());
			}
		}

		[Fact]
		public void AspWebDeluxeIsTestedAndInstalledThroughTheIisStandIn()
		{
			// The DSN's database starts empty
			File.WriteAllBytes("/InetPub/odbc/PriviTec.db", new byte[0]);
			Choices c = new Choices();
			c.Product = 1;
			c.Type = 1;
			// The IIS/ASP server listens on port 8081.
			c.ServerUrl = "http://" + Host + ":8081/";
			c.HostType = Installer.WINDOWS_HOST_TYPE;
			// Typed as a Windows path; the files it receives are read back under /InetPub/wwwroot.
			c.WebRoot = "\\InetPub\\wwwroot";
			c.RelUrl = "privitec-asp";
			c.DbType = "Windows Data Source Name (DSN)";
			install(c);

			string page = File.ReadAllText("/InetPub/wwwroot/privitec-asp/privitec.asp");
			Assert.Contains("CONST APP_LICENSE = \"key-typed-by-hand\"", page);
			Assert.Contains("CONST DB_TYPE = \"dsn\"", page);
			Assert.Contains("CONST EMAIL_APPLICATION = \"CDO2000\"", page);
			Assert.False(File.Exists("/InetPub/wwwroot/privitec-asp/privitec_db_loader.asp"));
			// The table names are printed sorted and joined by spaces, so each Contains checks a
			// run of neighbouring names. The first two runs end on a bare prefix, so the next name
			// only has to start with oc_group_ or oc_item_.
			string tables = run("python3", "-c \"import sqlite3; print(' '.join(sorted(r[0] for r in sqlite3.connect('/InetPub/odbc/PriviTec.db').execute('select name from sqlite_master'))))\"");
			Assert.Contains("oc_advertise oc_group_", tables);
			Assert.Contains("oc_group_eg oc_item_", tables);
			Assert.Contains("oc_item_eg_1 oc_item_eg_2 oc_publish oc_sequence oc_user", tables);
		}
	}
}
