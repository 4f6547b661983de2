/*
 * Drives the wizard to its server page and types three server URLs that must be refused, expecting
 * each to keep the wizard on that page with its own message. A URL naming this machine by its DNS
 * host name then moves on to the key page, and the installer is expected to hold the bare host
 * name, mark it as local and build its absolute URI without the trailing slash.
 */
using System.Net;
using JalmeZa;
using Xunit;

namespace JalmeZa.Tests
{
	public class WizardServerUrlTests
	{
		[Fact]
		public void ServerUrlTakesAHostNameAndRefusesEmptyLocalhostAndIpAddresses()
		{
			using (WizardDriver w = new WizardDriver())
			{
				// The first two Next calls reach the product page, and the third, made after the
				// first product and type are picked, leads to the server page.
				w.Next();
				w.Next();
				w.Choose("productNameComboBox", 0);
				w.Choose("productTypeComboBox", 0);
				Assert.Equal("Server", w.Next());

				string[][] refused = {
					new string[] {"", "Server name is required."},
					new string[] {"http://localhost/", "\"localhost\" is an invalid value for server name."},
					new string[] {"http://127.0.0.1/privitec", "IP addresses are invalid values for the server name."}};
				foreach (string[] url in refused)
				{
					w.Type("serverNameTextBox", url[0]);
					Assert.Equal("Server", w.Next());
					// Each refusal is expected as the latest message, prefixed with the name of
					// the message form.
					Assert.StartsWith("MessageForm: " + url[1], w.LastMessage);
				}

				// This machine's web server by its host name
				w.Type("serverNameTextBox", "http://" + Dns.GetHostName() + "/");
				Assert.Equal("Key", w.Next());
				Assert.Equal(Dns.GetHostName(), w.Form.Installer.getServerName());
				Assert.True(w.Form.Installer.getServerIsLocalHost());
				Assert.Equal("http://" + Dns.GetHostName(), w.Form.Installer.getServerAbsUriString());
			}
		}
	}
}
