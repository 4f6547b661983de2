/*
 * Parses the sample reply through Sample.parse(null) and checks the resulting Response. It covers
 * status, server time and user, groups sorted by title, items sorted by title or by index, link
 * fields, defaults for missing attributes, item counts and the first sync task.
 */
using PriviTec.Xml;
using Xunit;

namespace PriviTec.Tests
{
	public class XmlReplyTests
	{
		[Fact]
		public void ReplyParsesIntoSortedGroupsAndItemsWithLinks()
		{
			Response response = Sample.parse(null);
			Assert.Equal("success", response.Status);
			Assert.False(response.IsDemoMode);
			Assert.Equal(9, response.Month);
			Assert.Equal(1096505045L, response.ServerTime);
			Assert.Equal("alice", response.User.UserName);
			Assert.Equal(3, response.User.LastGroupIdInt);

			List list = response.List;
			// The context element is skipped; groups sort by title.
			Assert.Equal(new[] { "Groceries", "Home", "Work" }, System.Array.ConvertAll(list.Groups, g => g.Title));
			Assert.Equal("Home", list.RootGroup.Title);
			// A plain group sorts its items by title, an indexed one by index.
			Assert.Equal(new[] { "Groceries", "Work" }, System.Array.ConvertAll(list.RootGroup.Items, i => i.Title));
			Group groceries = list.getGroup("2");
			Assert.Equal(new[] { "Eggs", "Bread", "Milk" }, System.Array.ConvertAll(groceries.Items, i => i.Title));

			// The first root item links to another group, so LinkToName gives that group's title.
			Item groceriesLink = list.RootGroup.Items[0];
			Assert.True(groceriesLink.IsLinked);
			Assert.Equal("Groceries", groceriesLink.LinkToName);
			Assert.True(groceriesLink.IsLinkViewArchived);

			// Missing link and count attributes take their defaults.
			Item milk = groceries.getItem("1");
			Assert.False(milk.IsLinked);
			Assert.Equal("-1", milk.LinkToGroupId);
			Assert.Equal("(none)", milk.LinkToName);
			Assert.Equal("0", milk.NumItemsLeft);
			Assert.Equal("Med", milk.PriorityOrNone);
			Assert.Equal("(none)", groceries.getItem("2").DescriptionOrNone);

			Item report = list.getGroup("3").getItem("1");
			// This item is not linked, yet LinkToName returns its link text as it stands.
			Assert.False(report.IsLinked);
			Assert.Equal("http://reports.example/q3", report.LinkToName);

			// NumItemsInt counts all three items; updateNumItems recomputes the included and
			// remaining counts, which come to 2 each.
			Assert.Equal(3, groceries.NumItemsInt);
			groceries.updateNumItems();
			Assert.Equal(2, groceries.NumIncludedItemsInt);
			Assert.Equal(2, groceries.NumItemsLeftInt);
			// With three items the next free index is 3.
			Assert.Equal(3, groceries.getNextItemIndex());

			// The first task in the sync results carries id 0 and the server's failure message.
			Task task = response.Sync.Results.Tasks[0];
			Assert.Equal(0, task.Id);
			Assert.Equal("failure", task.Status);
			Assert.Equal("item changed on server", task.Message);
		}
	}
}
