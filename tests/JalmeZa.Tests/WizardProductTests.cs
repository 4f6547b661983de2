using System.IO;
using JalmeZa;
using Xunit;

namespace JalmeZa.Tests
{
	public class WizardProductTests
	{
		[Fact]
		public void EachProductAndTypePairMakesItsInstallerAndAnInvalidPairIsRefused()
		{
			using (WizardDriver w = new WizardDriver())
			{
				w.Next();
				Assert.Equal("Product", w.Next());

				// Web (Free) and Web Deluxe with Perl or ASP: the installer and its unpacked archive
				object[][] pairs = {
					new object[] {0, 0, typeof(WebBrowserPerlInstaller), "webBrowserPerl"},
					new object[] {1, 1, typeof(WebBrowserAspInstaller), "webBrowserAspDeluxe"}};
				foreach (object[] pair in pairs)
				{
					w.Choose("productNameComboBox", pair[0]);
					w.Choose("productTypeComboBox", pair[1]);
					Assert.Equal("Server", w.Next());
					Assert.IsType((System.Type) pair[2], w.Form.Installer);
					Assert.Equal(pair[3], w.Form.Installer.getProductName());
					Assert.True(w.Form.Installer.getIsUnpacked());
					Assert.NotEmpty(Directory.GetFiles(w.Form.Installer.getDeployScriptsDir()));
					Assert.NotEqual("", w.Get<System.Windows.Forms.Label>("totalSizeValueLabel").Text);
					Assert.Equal("Product", w.Back());
				}

				// Uninstall sets the operation
				w.Get<System.Windows.Forms.RadioButton>("uninstallRadioButton").Checked = true;
				Assert.Equal("Server", w.Next());
				Assert.Equal(Installer.UNINSTALL_OPERATION, w.Form.Installer.Operation);
				Assert.Equal("Product", w.Back());

				// Pocket PC with the .NET Compact Framework goes on to the licence
				w.Choose("productNameComboBox", 3);
				w.Choose("productTypeComboBox", 2);
				Assert.Equal("License", w.Next());
				Assert.IsType<PocketPCInstaller>(w.Form.Installer);
				Assert.Equal("Product", w.Back());

				// Mobile Phone has no installer; nor has Web with the .NET Compact Framework
				w.Choose("productNameComboBox", 2);
				w.Choose("productTypeComboBox", 0);
				Assert.Equal("Product", w.Next());
				Assert.Contains("PriviTec Mobile Phone is not available for Perl / CGI-BIN", w.LastMessage);
				Assert.Null(w.Form.Installer);
				w.Choose("productNameComboBox", 0);
				w.Choose("productTypeComboBox", 2);
				Assert.Equal("Product", w.Next());
				Assert.Contains("is not available for .NET Compact Framework", w.LastMessage);
			}
		}
	}
}
