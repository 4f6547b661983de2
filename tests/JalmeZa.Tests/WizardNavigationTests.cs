/*
 * Walks the wizard's tabs with Next and Back for four installs in one session: Perl on this
 * machine, Perl on a remote host, ASP on port 8081 and Pocket PC. It checks which tabs appear and
 * in what order. Later sections rely on fields, products and the licence choice set by earlier
 * ones, so the steps must stay in this order.
 */
using System.Collections.Generic;
using System.Net;
using System.Windows.Forms;
using JalmeZa;
using Xunit;

namespace JalmeZa.Tests
{
	public class WizardNavigationTests
	{
		private static readonly string host = Dns.GetHostName();

		// Clicks Next (or Back) the given times and gives the tabs it came to
		private static string[] walk(WizardDriver w, bool next, int times)
		{
			List<string> tabs = new List<string>();
			for (int i = 0; i < times; i++)
				tabs.Add(next ? w.Next() : w.Back());
			return tabs.ToArray();
		}

		private static void chooseProduct(WizardDriver w, int product, int type)
		{
			w.Choose("productNameComboBox", product);
			w.Choose("productTypeComboBox", type);
		}

		[Fact]
		public void StartWalksTheTabsOfAPerlAnAspARemoteAndAPocketPcInstall()
		{
			using (WizardDriver w = new WizardDriver())
			{
				Assert.Equal("Overview", w.Tab);
				Assert.Equal(new[] {"Process", "Product"}, walk(w, true, 2));

				// Perl on this machine: no FTP; the server test, then CSV of the database tabs
				chooseProduct(w, 0, 0);
				w.Type("serverNameTextBox", "http://" + host + "/");
				w.Type("keyTextBox", "key-typed-by-hand");
				w.Type("emailTextBox", "admin@" + host);
				// The server URL names this machine, so the path runs Files, URLs and Test with no
				// FTP tab.
				Assert.Equal(new[] {"Server", "Key", "Files"}, walk(w, true, 3));
				Assert.True(w.Get<TextBox>("perlBinDirTextBox").Visible);
				Assert.Equal("/var/www/html", w.Get<TextBox>("webRootDirTextBox").Text);
				Assert.Equal("/usr/lib/cgi-bin", w.Get<TextBox>("cgiBinDirTextBox").Text);
				w.Type("perlBinDirTextBox", "/usr/bin");
				Assert.Equal(new[] {"URLs", "Test"}, walk(w, true, 2));
				w.Click("testServerButton");
				Assert.True(w.Form.OCTestsCompletedOk, string.Join(" | ", w.Messages));
				// The server test opens the module checklist, and its closing is the last noted
				// message.
				Assert.Contains("PerlModuleChecklistForm: ", w.LastMessage);
				Assert.Equal("DB", w.Next());
				w.Choose("databaseTypeComboBox", "CSV Database");
				w.Get<CheckBox>("createNewDatabaseCheckBox").Checked = false;
				w.Type("csvDbDirectoryTextBox", "/var/lib/privitec-db");
				w.Type("emailServerNameTextBox", host);
				Assert.Equal(new[] {"CSV DB", "Email", "Customize", "License"}, walk(w, true, 4));
				w.Get<RadioButton>("iAcceptLicenseRadioButton").Checked = true;
				Assert.Equal("Install", w.Next());
				// Eleven Backs go from Install to Product, retracing the forward path exactly.
				Assert.Equal(new[] {"License", "Customize", "Email", "CSV DB", "DB", "Test", "URLs", "Files", "Key", "Server", "Product"}, walk(w, false, 11));

				// Perl on a remote host: FTP after URLs
				w.Type("serverNameTextBox", "http://privitec-remote.example/");
				Assert.Equal(new[] {"Server", "Key", "Files", "URLs", "FTP"}, walk(w, true, 5));
				// The FTP server is filled from the host part of the server URL.
				Assert.Equal("privitec-remote.example", w.Get<TextBox>("ftpServerTextBox").Text);
				w.Type("ftpUserTextBox", "privitec");
				w.Type("ftpPasswordTextBox", "privitec-ftp");
				Assert.Equal("Test", w.Next());
				Assert.Equal(new[] {"FTP", "URLs", "Files", "Key", "Server", "Product"}, walk(w, false, 6));

				// ASP on the IIS stand-in: no Perl or CGI-BIN fields; DSN of the database tabs; SMTP application
				chooseProduct(w, 0, 1);
				w.Type("serverNameTextBox", "http://" + host + ":8081/");
				Assert.Equal(new[] {"Server", "Key", "Files"}, walk(w, true, 3));
				Assert.False(w.Get<TextBox>("perlBinDirTextBox").Visible);
				w.Choose("hostTypeComboBox", 0);
				Assert.Equal("C:\\InetPub\\wwwroot", w.Get<TextBox>("webRootDirTextBox").Text);
				// The IIS stand-in's web root (no drive letters here)
				w.Type("webRootDirTextBox", "\\InetPub\\wwwroot");
				Assert.Equal(new[] {"URLs", "Test"}, walk(w, true, 2));
				Assert.False(w.Get<GroupBox>("cgiBinRelPathUrlGroupBox").Visible);
				w.Click("testServerButton");
				Assert.True(w.Form.OCTestsCompletedOk, string.Join(" | ", w.Messages));
				Assert.Equal("DB", w.Next());
				w.Choose("databaseTypeComboBox", "Windows Data Source Name (DSN)");
				w.Type("dsnNameTextBox", "PriviTec");
				Assert.Equal(new[] {"DSN", "Email"}, walk(w, true, 2));
				Assert.True(w.Get<ComboBox>("emailSmtpAppComboBox").Visible);
				// Any SMTP application choice lets the Email tab pass.
				w.Choose("emailSmtpAppComboBox", 0);
				Assert.Equal(new[] {"Customize", "License", "Install"}, walk(w, true, 3));
				Assert.Equal(new[] {"License", "Customize", "Email", "DSN", "DB", "Test", "URLs", "Files", "Key", "Server", "Product"}, walk(w, false, 11));

				// Pocket PC: the licence, then its own tab
				chooseProduct(w, 3, 2);
				// From Product, Next skips Server through Customize and goes to License; the
				// licence accepted during the Perl run lets it go on to PPC.
				Assert.Equal(new[] {"License", "PPC"}, walk(w, true, 2));
				// Back retraces that short path through License and Product to Overview.
				Assert.Equal(new[] {"License", "Product", "Process", "Overview"}, walk(w, false, 4));
			}
		}
	}
}
