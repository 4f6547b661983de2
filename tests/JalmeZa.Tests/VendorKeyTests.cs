/*
 * Sets up a local vendor hosts server as the default HTTP proxy and puts stubs/Browser ahead of
 * PATH, once per test process. It then checks that requesting an evaluation key sends the key
 * tab's values to the key host and that the licence host's refusal reaches the user.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using VendorHosts;
using Xunit;

namespace JalmeZa.Tests
{
	/// <summary>
	/// The vendor hosts stand-in as the wizard's HTTP proxy, and the browser stand-in on PATH noting
	/// the addresses it is given in BrowserLog; started once for the test run.
	/// </summary>
	public static class VendorStandIns
	{
		public static string HostsDir;
		public static string BrowserLog;
		private static VendorHostsServer hosts;

		public static void Start()
		{
			// Later calls return at once, so every test can call Start while the server, the proxy
			// and the PATH change are set up only once.
			if (hosts != null)
				return;
			// Binding to port 0 lets the system pick a free loopback port; the probe is stopped so
			// the hosts server can take that port.
			TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
			probe.Start();
			int port = ((IPEndPoint) probe.LocalEndpoint).Port;
			probe.Stop();
			HostsDir = Path.Combine(Path.GetTempPath(), "vendor-hosts-" + Guid.NewGuid().ToString("N"));
			hosts = new VendorHostsServer(port, HostsDir);
			hosts.start();
			WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");

			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Climbs from the test binaries' folder until one holds stubs/Browser; the trailing
			// '/' is trimmed so GetDirectoryName gives the parent and not the same folder.
			while (!Directory.Exists(Path.Combine(dir, "stubs", "Browser")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			Environment.SetEnvironmentVariable("PATH", Path.Combine(dir, "stubs", "Browser") + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
			// The log lives in the hosts server's folder, and IEXPLORE_LOG hands its path to the
			// browser started from PATH.
			BrowserLog = Path.Combine(HostsDir, "iexplore.log");
			Environment.SetEnvironmentVariable("IEXPLORE_LOG", BrowserLog);
		}
	}

	public class VendorKeyTests
	{
		[Fact]
		public void RequestKeySendsTheKeyTabsValuesAndShowsTheLicenceHostsRefusal()
		{
			VendorStandIns.Start();
			using (WizardDriver w = new WizardDriver())
			{
				w.Next();
				w.Next();
				w.Choose("productNameComboBox", "PriviTec Web (Free)");
				w.Choose("productTypeComboBox", "Perl / CGI-BIN");
				w.Next();
				w.Type("serverNameTextBox", "http://" + Dns.GetHostName() + "/");
				Assert.Equal("Key", w.Next());

				w.Type("emailTextBox", "tester@mail.example");
				w.Get<CheckBox>("notifyMeAboutPriviTecUpdatesCheckBox").Checked = true;
				// each request ends its connection: the third is answered as the first
				for (int i = 0; i < 3; i++)
					w.Click("evalKeyButton");

				Assert.Equal("ExceptionDialog: No evaluation key was issued for tester@mail.example: this licence server is a stand-in and issues no keys.", w.LastMessage);
				Assert.Equal("Key", w.Tab);
				string[] requests = File.ReadAllLines(Path.Combine(VendorStandIns.HostsDir, "keyrequests.log"));
				// Only the last logged request is checked, since earlier clicks and tests also add
				// lines to the log.
				string request = requests[requests.Length - 1];
				Assert.StartsWith("www.evalkeys.example ", request);
				// Parameters arrive URL-encoded, so the '@' of the address shows as %40; each is
				// only required to appear somewhere in the line.
				foreach (string parameter in new string[] { "email=tester%40mail.example", "productName=webBrowserPerl", "majorVersion=5", "urlToLicense=" + Dns.GetHostName(), "manager=true", "notifyPriviTecUpdates=True" })
					Assert.Contains(parameter, request);
			}
		}
	}
}
