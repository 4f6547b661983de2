/*
 * Drives the wizard to a remote server whose FTP login is refused, so each Test click raises an
 * ExceptionDialog. That dialog's report is submitted three ways in turn: with an empty email, with
 * the proxy pointing where nothing listens, and normally. The asserts require that the first two
 * submits leave the dialog open and the third closes it. The report must list the tabs passed and
 * say only whether an FTP password was set, and the vendor hosts program must have stored the
 * reports with the email in front.
 */
using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace JalmeZa.Tests
{
	public class ErrorReportTests
	{
		[Fact]
		public void AFailingFtpLoginReportsTheReachedTabsWithoutPasswordsAndSubmitNeedsAnEmail()
		{
			VendorStandIns.Start();
			string report = null;
			bool openAfterSubmitWithoutEmail = false;
			bool openAfterSubmitOffline = false;
			bool closedAfterSubmit = false;
			using (WizardDriver w = new WizardDriver())
			{
				w.Next();
				w.Next();
				w.Choose("productNameComboBox", "PriviTec Web (Free)");
				w.Choose("productTypeComboBox", "Perl / CGI-BIN");
				w.Next();
				// a remote server: the installer goes over FTP
				w.Type("serverNameTextBox", "http://privitec-remote.example/");
				w.Next();
				w.Type("keyTextBox", "key-text");
				w.Type("emailTextBox", "tester@mail.example");
				w.Next();
				w.Type("webRootDirTextBox", "httpdocs");
				w.Type("perlBinDirTextBox", "/usr/bin");
				w.Type("cgiBinDirTextBox", "cgi-bin");
				w.Next();
				// Next returns the name of the tab it reached, so these asserts pin the wizard's
				// path.
				Assert.Equal("FTP", w.Next());
				w.Type("ftpPortTextBox", "2121");
				w.Type("ftpUserTextBox", "privitec");
				w.Type("ftpPasswordTextBox", "not-the-ftp-password");
				Assert.Equal("Test", w.Next());

				// The same handler answers each of the three dialogs, so report ends up holding
				// the last dialog's text, which the newest stored file is compared with.
				w.Answer = box =>
				{
					if (!(box is ExceptionDialog))
						return false;
					report = box.Controls.Find("reportValueTextBox", true)[0].Text;
					TextBox email = (TextBox) box.Controls.Find("yourEmailTextBox", true)[0];
					Button submit = (Button) box.Controls.Find("submitButton", true)[0];
					email.Text = "";
					submit.PerformClick();
					openAfterSubmitWithoutEmail = !box.IsDisposed;
					email.Text = "tester@mail.example";
					// offline: nothing answers at the proxy's address
					IWebProxy proxy = WebRequest.DefaultWebProxy;
					// Nothing listens on loopback port 1, so this submit cannot reach the support
					// host and the dialog must stay open; the saved proxy is put back before the
					// final submit.
					WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1/");
					submit.PerformClick();
					WebRequest.DefaultWebProxy = proxy;
					openAfterSubmitOffline = !box.IsDisposed;
					submit.PerformClick();
					closedAfterSubmit = box.IsDisposed;
					return true;
				};
				// each report ends its connection: the third is sent as the first
				for (int i = 0; i < 3; i++)
					w.Click("testServerButton");

				Assert.Contains("ExceptionDialog: Code: 530 Message: Login incorrect.", w.Messages);
				Assert.Contains("MessageForm: Please provide your email address for support.", w.Messages);
				Assert.Contains("MessageForm: Successfully sent request for Support. You will receive a copy of the request at tester@mail.example.", w.Messages);
				Assert.Contains("MessageForm: Failed to submit report for Support. Please copy the content of the report and email to support@support-vendor.example", w.Messages);
				Assert.True(openAfterSubmitWithoutEmail);
				Assert.True(openAfterSubmitOffline);
				Assert.True(closedAfterSubmit);
			}

			foreach (string tab in new string[] { "Product Tab", "Server URL Tab", "Key Tab", "FTP Server Tab", "Test Server Tab" })
				Assert.Contains(tab, report);
			Assert.Contains("password set: True", report);
			Assert.DoesNotContain("not-the-ftp-password", report);
			// Each dialog is submitted successfully once, giving three files. Their names start
			// with a yyyyMMdd-HHmmss time stamp, so ordinal sorting puts the newest last.
			string[] sent = Directory.GetFiles(Path.Combine(VendorStandIns.HostsDir, "reports"));
			Assert.Equal(3, sent.Length);
			Array.Sort(sent, StringComparer.Ordinal);
			Assert.Equal("email: tester@mail.example" + Environment.NewLine + Environment.NewLine + report.Trim(), File.ReadAllText(sent[2]));
		}
	}
}
