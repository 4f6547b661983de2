/*
 * Checks that the product tab's help button and its link each hand a help page to the browser
 * found on PATH, which logs the addresses it gets. With no browser reachable on PATH, the module
 * checklist's link instead shows its address in a message.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace JalmeZa.Tests
{
	public class VendorBrowserTests
	{
		[Fact]
		public void HelpButtonsAndLinksOpenTheirPageInTheBrowser()
		{
			VendorStandIns.Start();
			// Clears any log left by an earlier test, so the wait below counts only this test's
			// two openings.
			File.Delete(VendorStandIns.BrowserLog);
			using (WizardDriver w = new WizardDriver())
			{
				w.Next();
				w.Next();
				w.Click("productSelectHelpButton");
				LinkLabel link = w.Get<LinkLabel>("linkLabel1");
				// OnLinkClicked is protected, so reflection raises it the way a user's click
				// would, for the link's first entry.
				typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });

				// the browser runs on its own: give it a moment to note the addresses
				for (int i = 0; i < 50 && (!File.Exists(VendorStandIns.BrowserLog) || File.ReadAllLines(VendorStandIns.BrowserLog).Length < 2); i++)
					Thread.Sleep(100);
				string[] opened = File.ReadAllLines(VendorStandIns.BrowserLog);
				Array.Sort(opened, StringComparer.Ordinal);
				Assert.Equal(new string[] { "http://www.vendor.example/products/help/Product.aspx", "http://www.vendor.example/products/help/ProductsAndTypes.aspx" }, opened);

				// with no browser to start, the module checklist's link shows its address
				string path = Environment.GetEnvironmentVariable("PATH");
				// PATH is pointed at a folder that does not exist so no browser can start; the
				// finally puts it back for later tests in the same process.
				Environment.SetEnvironmentVariable("PATH", "/nonexistent");
				try
				{
					link = (LinkLabel) new PerlModuleChecklistForm().Controls.Find("installMissingPerlModulesLinkLabel", true)[0];
					typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance)
						.Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
				}
				finally
				{
					Environment.SetEnvironmentVariable("PATH", path);
				}
				Assert.EndsWith("Open http://www.vendor.example/products/MissingPerlModules.aspx in your web browser.", w.LastMessage);
			}
		}
	}
}
