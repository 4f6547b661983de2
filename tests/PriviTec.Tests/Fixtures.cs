/*
 * Provides shared test support. A collection that does not run in parallel holds the tests that
 * touch the device folder, and a base class removes that folder and closes open forms around each
 * test. Reflection helpers reach designer fields and handlers and collect message boxes, and a
 * sample sync reply can be saved as an account's last response. Tests call behindTheGate to set
 * StartForm.Key and use Sample.savedAccount to write an installation, an account and its
 * response.xml. They then drive forms with Forms.click, Forms.field and Forms.last.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using PriviTec;
using PriviTec.Xml;
using Xunit;

namespace PriviTec.Tests
{
	/// <summary>
	/// Tests that use the device folder \PriviTec (/PriviTec under MONO_IOMAP=all) run one at a
	/// time in this collection; each starts and ends with the folder gone.
	/// </summary>
	[CollectionDefinition("PriviTec folder", DisableParallelization = true)]
	public class PriviTecFolderCollection
	{
	}

	[Collection("PriviTec folder")]
	public abstract class PriviTecFolderTest : IDisposable
	{
		/// <summary>
		/// Removing the folder at the start as well as in Dispose means a folder left by an earlier
		/// run cannot affect this test.
		/// </summary>
		protected PriviTecFolderTest()
		{
			removeFolder();
		}

		public virtual void Dispose()
		{
			// The open forms are copied into a list first, because disposing a form removes it
			// from Application.OpenForms, which would change the collection while it is being
			// iterated.
			foreach (Form form in new List<Form>(Forms.open<Form>()))
			{
				form.Dispose();
			}
			// The key is cleared so that the next test starts with no key unless it sets one.
			StartForm.Key = null;
			removeFolder();
		}

		/// <summary>
		/// Begins behind the licence gate: the key in force is one the test fills in itself.
		/// </summary>
		protected static void behindTheGate(int maxAccounts)
		{
			// The key is built for this device: its LicensedUrl holds the device id, and its major
			// version matches the build.
			Key key = new Key();
			key.ProductId = KeyValidator.POCKET_PC_PRODUCT_ID;
			key.MajorVersion = Build.MajorVersion;
			// The year is counted from 2000 and is one ahead of the current year.
			key.ExpYear = DateTime.Now.Year - 2000 + 1;
			key.ExpMonth = 0;
			key.ExpDay = 1;
			key.MaxAccounts = maxAccounts;
			key.LicensedUrl = GetDeviceID.DeviceID;
			StartForm.Key = key;
		}

		private static void removeFolder()
		{
			if (Directory.Exists(@"\PriviTec"))
			{
				Directory.Delete(@"\PriviTec", true);
			}
		}
	}

	/// <summary>
	/// Reaches a form's designer fields and handlers, and answers the message boxes a handler shows.
	/// </summary>
	public static class Forms
	{
		private const BindingFlags ANY = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		public static T field<T>(object form, string name)
		{
			// GetField returns null for a name that does not exist, and GetValue on it then throws
			// NullReferenceException.
			return (T)form.GetType().GetField(name, ANY).GetValue(form);
		}

		public static void click(object form, string handler)
		{
			// The handler is invoked with the form as sender and empty event args, so it must take
			// exactly two parameters.
			form.GetType().GetMethod(handler, ANY).Invoke(form, new object[] { form, EventArgs.Empty });
		}

		public static List<T> open<T>() where T : Form
		{
			List<T> forms = new List<T>();
			foreach (Form form in Application.OpenForms)
			{
				if (form is T)
				{
					forms.Add((T)form);
				}
			}
			return forms;
		}

		public static T last<T>() where T : Form
		{
			List<T> forms = open<T>();
			// Returns null when no form of that type is open; otherwise it returns the last match
			// in Application.OpenForms, which the tests treat as the one just opened.
			return forms.Count == 0 ? null : forms[forms.Count - 1];
		}

		/// <summary>
		/// Runs the action and closes each message box it shows, returning their texts.
		/// </summary>
		public static List<string> answeringMessageBoxes(Action action)
		{
			List<string> texts = new List<string>();
			// A Windows Forms timer ticks on the UI thread while a modal message box runs its own
			// message loop, so the tick can close the box while action is still blocked waiting
			// for it.
			Timer timer = new Timer();
			timer.Interval = 20;
			timer.Tick += delegate
			{
				foreach (Form form in open<Form>())
				{
					// Message boxes are recognised by their type name, and their text is read
					// through reflection from a non-public field.
					if (form.GetType().Name.Equals("MessageBoxForm"))
					{
						texts.Add((string)form.GetType().GetField("msgbox_text", ANY).GetValue(form));
						form.Close();
					}
				}
			};
			timer.Start();
			try
			{
				action();
			}
			finally
			{
				// The timer is stopped in finally, so a failing action cannot leave it closing
				// message boxes in later tests.
				timer.Stop();
				timer.Dispose();
			}
			return texts;
		}
	}

	/// <summary>
	/// A sync server's reply: a root list linking to an indexed grocery list and a work list.
	/// </summary>
	public static class Sample
	{
		/// <summary>
		/// In this reply the root list 1 links to lists 3 and 2. List 2 is indexed and has three
		/// items, one of them checked and excluded. List 3 holds one bookmarked item with
		/// linkToGroupId -2, and the sync results hold one failed task.
		/// </summary>
		public const string Reply =
			"<response status='success' message='' year='2004' month='9' day='29' hour='20' minute='44' second='5' dateTime='1096505045' serverName='sync' demoMode='false' buildVersion='5_0' buildDateTime='now' webEnabled='1'>" +
			"<user admin='0' userName='alice' userId='7' firstName='Alice' lastName='Doe' email='alice@example.org' lastGroupId='3'/>" +
			"<sync><results status='failure'><task id='0' type='check' status='failure' message='item changed on server'/></results></sync>" +
			"<list groupVisibility='all' itemVisibility='all' viewSubLists='0' viewEmptyLists='1' sortBy='title' sortOrder='asc' selectedGroupId='1' selectedItemId='0' showDetail='0'>" +
			"<context><groupContext groupId='1'/></context>" +
			"<group groupId='1' groupIndexed='0' title='Home' description='All lists' toplevel='1' numItems='2' numIncludedItems='2' numItemsLeft='2' lastItemId='2' lastModified='100'>" +
			"<item itemId='1' itemIndex='0' title='Work' description='' bookmark='' checked='0' linkToGroupId='3' numItems='1' numIncludedItems='1' numItemsLeft='1' linkViewArchived='0' linkViewSubLists='0' linkViewEmptyLists='1' priority='-1' category='' include='1' lastModified='100'/>" +
			"<item itemId='2' itemIndex='0' title='Groceries' description='Weekly' bookmark='' checked='0' linkToGroupId='2' numItems='3' numIncludedItems='2' numItemsLeft='2' linkViewArchived='1' linkViewSubLists='0' linkViewEmptyLists='1' priority='-1' category='' include='1' lastModified='100'/>" +
			"</group>" +
			"<group groupId='2' groupIndexed='1' title='Groceries' description='Weekly' toplevel='0' numItems='3' numIncludedItems='2' numItemsLeft='2' lastItemId='3' lastModified='100'>" +
			"<item itemId='1' itemIndex='2' title='Milk' description='Semi' bookmark='' checked='0' linkViewArchived='0' linkViewSubLists='0' linkViewEmptyLists='1' priority='1' category='Dairy' include='1' lastModified='100'/>" +
			"<item itemId='2' itemIndex='1' title='Bread' description='' bookmark='' checked='0' linkViewArchived='0' linkViewSubLists='0' linkViewEmptyLists='1' priority='2' category='' include='1' lastModified='100'/>" +
			"<item itemId='3' itemIndex='0' title='Eggs' description='' bookmark='' checked='1' linkViewArchived='0' linkViewSubLists='0' linkViewEmptyLists='1' priority='0' category='' include='0' lastModified='100'/>" +
			"</group>" +
			"<group groupId='3' groupIndexed='0' title='Work' description='' toplevel='0' numItems='1' numIncludedItems='1' numItemsLeft='1' lastItemId='1' lastModified='100'>" +
			"<item itemId='1' itemIndex='0' title='Report' description='Q3' bookmark='http://reports.example/q3' checked='0' linkToGroupId='-2' linkViewArchived='0' linkViewSubLists='0' linkViewEmptyLists='1' priority='0' category='Office' include='1' lastModified='100'/>" +
			"</group>" +
			"</list></response>";

		public static XmlDocument document()
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(Reply);
			return doc;
		}

		public static Response parse(OCAccount account)
		{
			return new Response(document().DocumentElement, account);
		}

		/// <summary>
		/// A saved account on a saved installation whose last reply is the sample, as a sync leaves it.
		/// </summary>
		public static OCAccount savedAccount(int installationId, string username)
		{
			// The installation uses port 8080. The reply is written to the account's local folder
			// as response.xml and also parsed into Response, so callers can use it without
			// reloading.
			OCInstallation installation = new OCInstallation("127.0.0.1", 8080, installationId);
			installation.save();
			OCAccount account = new OCAccount(installation, username, "secret", "Alice " + username);
			account.save();
			document().Save(account.LocalDirFullName + @"\response.xml");
			account.Response = parse(account);
			return account;
		}
	}
}
