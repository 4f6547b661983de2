/*
 * Checks the per-account change log. Each kind of change is applied to the parsed sample reply as
 * soon as it is constructed, then appended through a ChangeGroup. A fresh ChangeGroup reads the
 * log back as objects of the same types that give the same sync lines. The second test covers an
 * account that has no log yet and a log just begun by startSave, both of which read as empty, and
 * appending after startSave.
 */
using System;
using System.Collections;
using System.IO;
using System.Text;
using PriviTec.Sync;
using PriviTec.Xml;
using Xunit;

namespace PriviTec.Tests
{
	public class ChangeLogTests : PriviTecFolderTest
	{
		[Fact]
		public void EachChangeAppliesIsLoggedAndReadsBackWithItsSyncLine()
		{
			OCAccount account = Sample.savedAccount(0, "alice");
			Response response = account.Response;
			List list = response.List;
			Group groceries = list.getGroup("2");
			ChangeGroup log = new ChangeGroup(account);
			ArrayList made = new ArrayList();

			Item milk = groceries.getItem("1");
			// Building the change applies it at once: the item becomes checked and no longer
			// included, and its list's count of items left drops from 2 to 1.
			made.Add(new CheckItemChange(milk));
			Assert.True(milk.IsChecked);
			Assert.False(milk.IsIncluded);
			Assert.Equal(1, groceries.NumItemsLeftInt);

			Item eggs = groceries.getItem("3");
			// The sample item was checked and excluded; including it gives it index 3, above the
			// indexes 0 to 2 that the list held.
			made.Add(new IncludeItemChange(eggs));
			Assert.True(eggs.IsIncluded);
			Assert.Equal("3", eggs.ItemIndex);

			Item report = list.getGroup("3").getItem("1");
			report.Title = "Report Q3";
			// The new title is set on the item before the update change is built, so the change
			// records it.
			made.Add(new UpdateItemChange(report, "1,3", -2, -1, 1));

			Item butter = InsertItemChange.addItemInResponse(response, "2", "Butter", "", "Dairy", "0", -1, -1, "", "1", "0", "0", "1");
			// The sample grocery list's lastItemId is 3, and the added item gets id 4.
			Assert.Equal("4", butter.ItemId);
			made.Add(new InsertItemChange(butter, "1,2", -1, -1, butter.ItemIdInt));

			Item bread = groceries.getItem("2");
			// Moving removes id 2 from the grocery list and places the item in list 3 under id 2,
			// after that list's only item.
			made.Add(new MoveItemChange(bread, "3", "1,2"));
			Assert.Null(groceries.getItem("2"));
			Assert.Equal("Bread", list.getGroup("3").getItem("2").Title);

			Item work = list.RootGroup.getItem("1");
			made.Add(new DeleteItemChange(work, "1"));
			// Deleting the root item that links to list 3 removes list 3 as well.
			Assert.Null(list.getGroup("3"));

			// All changes are applied first and logged afterwards, so the log order matches the
			// order in made.
			foreach (Change change in made)
			{
				log.appendChange(change);
			}
			Assert.True(account.IsChanged);
			// Each of the six appends is also recorded in the reply's Changes and marks the
			// account as changed.
			Assert.Equal(6, response.Changes.Length);

			// A new ChangeGroup reads from the saved log, not from the objects built above.
			ArrayList loaded = new ChangeGroup(account).loadChanges();
			Assert.Equal(made.Count, loaded.Count);
			for (int i = 0; i < made.Count; i++)
			{
				Assert.IsType(made[i].GetType(), loaded[i]);
				Assert.Equal(((Change)made[i]).getSyncTaskDetails(), ((Change)loaded[i]).getSyncTaskDetails());
			}
			// A sync line starts with the change type and the list's lastModified value of 100.
			Assert.StartsWith("check,100,", ((Change)loaded[0]).getSyncTaskDetails());
			Assert.EndsWith(",2,1", ((Change)loaded[0]).getSyncTaskDetails());
			Assert.StartsWith("updateItem,100,", ((Change)loaded[2]).getSyncTaskDetails());
			Assert.Contains(",3,1,\"Report Q3\",\"Q3\",\"http://reports.example/q3\",-2,", ((Change)loaded[2]).getSyncTaskDetails());
			Assert.Equal("moveItem", ((Change)loaded[4]).getChangeType());
			Assert.EndsWith(",2,2,3,2", ((Change)loaded[4]).getSyncTaskDetails());
			// The delete line is pinned in full.
			Assert.Equal("delete,100,1,1,3,2,0,\"1\"", ((Change)loaded[5]).getSyncTaskDetails());
			Assert.Equal("Groceries", ((Change)loaded[0]).getGroupTitle());
			Assert.Equal("Milk", ((Change)loaded[0]).getItemTitle());
		}

		[Fact]
		public void NoLogAndAFreshLogReadAsNoChangesAndAFreshLogReadsWhatIsAppended()
		{
			OCAccount account = Sample.savedAccount(0, "alice");
			// An account that never logged a change reads as no changes and is not marked changed.
			Assert.Empty(new ChangeGroup(account).loadChanges());
			Assert.False(account.IsChanged);

			ChangeGroup log = new ChangeGroup(account);
			// startSave begins an empty log, and what is appended after it is read back by a
			// separate ChangeGroup.
			log.startSave();
			Assert.Empty(log.loadChanges());
			// A title with accented letters must come back unchanged from the log.
			Item cream = InsertItemChange.addItemInResponse(account.Response, "2", "Crème fraîche", "", "Dairy", "0", -1, -1, "", "1", "0", "0", "1");
			log.appendChange(new InsertItemChange(cream, "1,2", -1, -1, cream.ItemIdInt));
			ArrayList loaded = new ChangeGroup(account).loadChanges();
			Assert.Single(loaded);
			Assert.Equal("Crème fraîche", ((Change)loaded[0]).getItemTitle());
		}
	}
}
