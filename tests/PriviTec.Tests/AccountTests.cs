using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using PriviTec.Sync;
using PriviTec.Xml;
using Xunit;

namespace PriviTec.Tests
{
	public class AccountTests : PriviTecFolderTest
	{
		[Fact]
		public void AccountAndInstallationSaveAndLoadInTheirFolders()
		{
			OCAccount account = Sample.savedAccount(4, "alice");
			Assert.True(File.Exists(@"\PriviTec\4\installation.xml"));
			Assert.True(File.Exists(@"\PriviTec\4\alice\account.xml"));

			OCInstallation installation = OCInstallation.load(@"\PriviTec\4\installation.xml");
			Assert.Equal("127.0.0.1:8080", installation.ToString());
			Assert.Equal(4, installation.Id);
			OCAccount loaded = OCAccount.load(@"\PriviTec\4\alice\account.xml");
			loaded.Installation = installation;
			Assert.Equal("alice", loaded.Username);
			Assert.Equal("secret", loaded.Password);
			Assert.Equal("Alice alice", loaded.ToString());
			Assert.Equal(account.LocalDirFullName, loaded.LocalDirFullName);
			Assert.Equal("http://127.0.0.1:8080" + OCAccount.SYNC_SCRIPT, loaded.getSyncUrl());

			account.deleteLocalDir();
			Assert.False(Directory.Exists(@"\PriviTec\4\alice"));
			installation.deleteLocalDir();
			Assert.False(Directory.Exists(@"\PriviTec\4"));
		}

		[Fact]
		public void AddParametersSendsTheLoginAndEachQueuedChangeNumberedFromZero()
		{
			OCAccount account = Sample.savedAccount(0, "alice smith");
			Group groceries = account.Response.List.getGroup("2");
			Change check = new CheckItemChange(groceries.getItem("1"));
			Change delete = new DeleteItemChange(groceries.getItem("2"), "1,2");

			StringBuilder sb = new StringBuilder();
			account.addParameters(sb);
			Dictionary<string, string> form = new Dictionary<string, string>();
			foreach (string pair in sb.ToString().Split('&'))
			{
				string[] nameValue = pair.Split('=');
				form.Add(nameValue[0], Uri.UnescapeDataString(nameValue[1]));
			}
			Assert.Equal("alice smith", form["username"]);
			Assert.Equal("secret", form["password"]);
			Assert.Equal("2", form["numTasks"]);
			Assert.Equal(check.getSyncTaskDetails(), form["task0"]);
			Assert.Equal(delete.getSyncTaskDetails(), form["task1"]);
			Assert.Equal(5, form.Count);
		}
	}
}
