/*
 * Runs sync end to end from the accounts screen. Each test builds a SyncServer on its own free
 * loopback port with a fresh temp data directory, then saves installations and accounts, loads
 * them into LoginForm, queues changes through ChangeGroup and clicks Sync. It then checks the
 * files under each account's local directory, the date labels, the sync log and the message-box
 * texts. The constructor starts the server and passes the gate before any test body runs; Dispose
 * stops the server, removes its directory, then runs the base cleanup. The key-request test
 * instead points the default web proxy at a VendorHostsServer and restores the proxy in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using PriviTec;
using PriviTec.Sync;
using PriviTec.Xml;
using Xunit;

namespace PriviTec.Tests
{
	/// <summary>
	/// Sync from the accounts screen (LoginForm's Sync button, View > Sync Log) against the sync
	/// server stand-in run in this process, and the start's key request against the vendor hosts
	/// stand-in. Message boxes are read and closed from the test.
	/// </summary>
	public class SyncTests : PriviTecFolderTest
	{
		/// <summary>
		/// A new GUID per test instance, so each test's server starts without lists stored by
		/// another test.
		/// </summary>
		private string dataDir = Path.Combine(Path.GetTempPath(), "privitec-sync-" + Guid.NewGuid());
		/// <summary>
		/// Field initialisers run before the constructor body, so the port is already chosen when
		/// the server is built.
		/// </summary>
		private int port = freePort();
		private PriviTec.SyncServer.SyncServer server;
		private LoginForm loginForm;

		public SyncTests()
		{
			server = new PriviTec.SyncServer.SyncServer(port, dataDir);
			server.start();
			behindTheGate(3);
		}

		public override void Dispose()
		{
			server.stop();
			// Stop comes first, then the recursive delete removes everything written under the
			// data directory.
			Directory.Delete(dataDir, true);
			base.Dispose();
		}

		private static int freePort()
		{
			// Binding port 0 lets the OS pick an unused port; the listener is stopped at once, so
			// nothing listens there afterwards, which the unreachable-server case relies on.
			TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
			listener.Start();
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			listener.Stop();
			return port;
		}

		/// <summary>
		/// Accounts as AccountDetailForm saves them, each on its own installation of the server,
		/// then the accounts screen as the start shows it.
		/// </summary>
		private OCAccount[] showAccounts(params string[] usernamesAndPasswords)
		{
			// Arguments come as username/password pairs, and the pair at position i gets
			// installation id i, so ids run 0, 2, 4.
			for (int i = 0; i < usernamesAndPasswords.Length; i += 2)
			{
				OCInstallation installation = new OCInstallation("localhost", port, i);
				installation.save();
				new OCAccount(installation, usernamesAndPasswords[i], usernamesAndPasswords[i + 1], usernamesAndPasswords[i]).save();
			}
			loginForm = new LoginForm();
			loginForm.loadInstallationsAndAccounts();
			loginForm.Show();
			OCAccount[] accounts = new OCAccount[usernamesAndPasswords.Length / 2];
			foreach (OCAccount account in loginForm.Accounts)
			{
				// Ids step by two, so id / 2 maps back to the pair's slot (ids 0 and 2 fill slots
				// 0 and 1) whatever order LoginForm lists them in.
				accounts[account.Installation.Id / 2] = account;
			}
			return accounts;
		}

		private void select(OCAccount account)
		{
			// Controls are named by the account's index in LoginForm.Accounts, which need not
			// match the argument order.
			Forms.field<RadioButton>(loginForm, "account" + loginForm.Accounts.IndexOf(account) + "RadioButton").Checked = true;
		}

		private List<string> sync()
		{
			// Returns the text of each message box shown during the click; an empty list means the
			// sync reported nothing.
			return Forms.answeringMessageBoxes(Forms.field<Button>(loginForm, "syncButton").PerformClick);
		}

		private static void checkItem(OCAccount account, string groupId, string itemId)
		{
			// Queues a check of an item taken from the last saved reply, so the group and item
			// must exist there.
			new ChangeGroup(account).appendChange(new CheckItemChange(account.Response.List.getGroup(groupId).getItem(itemId)));
		}

		[Fact]
		public void SyncAllThenOneSelectedPostsChangesAndShowsServersList()
		{
			OCAccount[] accounts = showAccounts("alice", "wonderland", "demo", "password");
			Assert.Empty(sync());
			// Month and day without zero padding, e.g. 9/5, as the date labels show them.
			string today = DateTime.Now.Month + "/" + DateTime.Now.Day;
			foreach (OCAccount account in accounts)
			{
				Assert.True(File.Exists(account.LocalDirFullName + @"\response.xml"));
				Assert.Equal(today, Forms.field<Label>(loginForm, "account" + loginForm.Accounts.IndexOf(account) + "DateLabel").Text);
			}
			Assert.True(accounts[1].Response.IsDemoMode);

			OCAccount alice = accounts[0];
			checkItem(alice, "2", "1");
			// The new item goes into the local reply first, then its insert is queued with the
			// item's own id.
			Item rose = InsertItemChange.addItemInResponse(alice.Response, "2", "Rosé vine", "", "Outside", "0", -1, -1, "", "1", "0", "0", "1");
			new ChangeGroup(alice).appendChange(new InsertItemChange(rose, "1,2", -1, -1, rose.ItemIdInt));
			Assert.True(alice.IsChanged);
			select(alice);
			Assert.Empty(sync());
			// A successful sync removes the queued changes file, clears IsChanged and stores a
			// reply that already shows the check.
			Assert.False(File.Exists(alice.LocalDirFullName + @"\changes.xml"));
			Assert.False(alice.IsChanged);
			Assert.True(alice.Response.List.getGroup("2").getItem("1").IsChecked);
			// the saved reply keeps the accented title for the next start
			LoginForm next = new LoginForm();
			next.loadInstallationsAndAccounts();
			// A fresh LoginForm reads the reply back from disk, and the account is found by the
			// same index.
			Assert.Equal("Rosé vine", ((OCAccount) next.Accounts[loginForm.Accounts.IndexOf(alice)]).Response.List.getGroup("2").getItem(rose.ItemId).Title);
			next.Dispose();

			// the checklist opens on the server's list
			Forms.click(loginForm, new string[] { "account0LinkLabel_LinkClicked", "account1LinkLabel_LinkClicked" }[loginForm.Accounts.IndexOf(alice)]);
			List<string> rows = new List<string>();
			foreach (Item item in Forms.field<ListPanel>(Forms.last<ChecklistForm>(), "listPanel").Items)
			{
				rows.Add(item.Title);
			}
			Assert.Equal(new string[] { "Books", "Garden" }, rows);
		}

		[Fact]
		public void TaskTheServerCannotApplyIsReportedInTheSyncLog()
		{
			// the same user on two devices: one deletes an item the other then checks
			OCAccount[] accounts = showAccounts("alice", "wonderland", "alice", "wonderland");
			Assert.Empty(sync());
			Item mowOnOther = accounts[1].Response.List.getGroup("2").getItem("1");
			new ChangeGroup(accounts[1]).appendChange(new DeleteItemChange(mowOnOther, "1,2"));
			select(accounts[1]);
			// The second device's delete reaches the server before the first device syncs its
			// check.
			Assert.Empty(sync());
			checkItem(accounts[0], "2", "1");
			select(accounts[0]);

			List<string> messages = sync();
			// The refused task still completes the sync: one message names the account, IsChanged
			// clears and the item is gone from the new reply.
			Assert.Equal(new string[] { "alice\nSome sync tasks could not be completed. Please see sync log for account at View > Sync Log." }, messages);
			Assert.False(accounts[0].IsChanged);
			Assert.Null(accounts[0].Response.List.getGroup("2").getItem("1"));

			// The sync log lists the failed task with the titles of its list and item.
			Forms.field<MenuItem>(loginForm, "viewSyncLogMenuItem").PerformClick();
			string text = Forms.field<TextBox>(Forms.last<SyncLogForm>(), "textBox").Text;
			Assert.Contains("check failure: The item was deleted on the server.", text);
			Assert.Contains("list: Garden", text);
			Assert.Contains("item: Mow the lawn", text);
		}

		[Fact]
		public void WrongPasswordAndUnreachableServerLeaveTheAccountAsItWas()
		{
			OCAccount alice = showAccounts("alice", "wonderland")[0];
			Assert.Empty(sync());
			checkItem(alice, "2", "1");
			string response = File.ReadAllText(alice.LocalDirFullName + @"\response.xml");
			string changes = File.ReadAllText(alice.LocalDirFullName + @"\changes.xml");

			alice.Password = "looking-glass";
			// A wrong password produces a single message naming the user.
			Assert.Equal(new string[] { "Failed to sync alice. Wrong user name or password for user alice." }, sync());
			alice.Password = "wonderland";
			// A newly freed port has no listener, so the connection fails.
			alice.Installation.Port = freePort();
			List<string> messages = sync();
			Assert.Single(messages);
			Assert.StartsWith("Failed to sync:alice due to ", messages[0]);
			Assert.EndsWith("Ensure you are connected to the network and try again.", messages[0]);

			// Neither failure touched the stored reply or the queued changes, so the edit waits
			// for a later sync and the date label turns red.
			Assert.Equal(response, File.ReadAllText(alice.LocalDirFullName + @"\response.xml"));
			Assert.Equal(changes, File.ReadAllText(alice.LocalDirFullName + @"\changes.xml"));
			Assert.True(alice.IsChanged);
			Assert.Equal(System.Drawing.Color.Red, Forms.field<Label>(loginForm, "account0DateLabel").ForeColor);
		}

		[Fact]
		public void StartsKeyRequestIsRefusedByTheLicenceServerAndTheGateStaysShut()
		{
			// With no key held, the start form shows the key request controls.
			StartForm.Key = null;
			int vendorPort = freePort();
			VendorHosts.VendorHostsServer vendorHosts = new VendorHosts.VendorHostsServer(vendorPort, dataDir);
			vendorHosts.start();
			// The default proxy is process-wide, so it is saved here and put back in finally.
			IWebProxy proxy = WebRequest.DefaultWebProxy;
			// as http_proxy does for the program: the vendor's hosts are reached through the stand-in
			WebRequest.DefaultWebProxy = new WebProxy("http://localhost:" + vendorPort + "/");
			try
			{
				StartForm start = new StartForm();
				Assert.False(start.checkLicenseFile());
				start.Show();
				Forms.field<TextBox>(start, "emailTextBox").Text = "alice@example.org";
				Forms.field<Button>(start, "requestButton").PerformClick();

				Assert.StartsWith("Failed to get a license key. No evaluation key was issued for alice@example.org", Forms.field<Label>(start, "statusLabel").Text);
				// The logged request form-encodes the email (@ becomes %40) and carries the
				// product name, major version 5 and the device id.
				Assert.Contains("email=alice%40example.org&productName=pocketPc&majorVersion=5&urlToLicense=" + GetDeviceID.DeviceID, File.ReadAllText(vendorHosts.getKeyRequestsLog()));
				Assert.True(Forms.field<TextBox>(start, "emailTextBox").Visible);
				// The email is saved even though no key came back; no licence file is written, the
				// start form stays open and no LoginForm opens.
				Assert.Equal("alice@example.org", File.ReadAllText(Constants.EMAIL_FILE));
				Assert.False(File.Exists(Constants.LICENSE_FILE));
				Assert.Null(StartForm.Key);
				Assert.True(start.Visible);
				Assert.Empty(Forms.open<LoginForm>());
			}
			finally
			{
				WebRequest.DefaultWebProxy = proxy;
				vendorHosts.stop();
			}
		}
	}
}
