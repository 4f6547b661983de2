using System.IO;
using JalmeZa.Installation;
using Xunit;

namespace JalmeZa.Tests
{
	public class ProfileTests
	{
		[Fact]
		public void AProfileSavedIsLoadedBackWithItsSectionsAndAnUnsetSectionStaysNull()
		{
			string file = Path.Combine(Path.GetTempPath(), "privitec-profile-test.xml");
			Profile profile = new Profile();
			profile.Product = new Product();
			profile.Product.nameIndex = "1";
			profile.Product.typeIndex = "0";
			profile.Server = new Server();
			profile.Server.url = "http://vm/";
			profile.FTP = new FTP();
			profile.FTP.server = "privitec-remote.example";
			profile.FTP.port = "21";
			ProfileManager.save(profile, file);

			Profile loaded = ProfileManager.load(file);
			Assert.Equal("1", loaded.Product.nameIndex);
			Assert.Equal("0", loaded.Product.typeIndex);
			Assert.Equal("http://vm/", loaded.Server.url);
			Assert.Equal("privitec-remote.example", loaded.FTP.server);
			Assert.Equal("21", loaded.FTP.port);
			Assert.Null(loaded.FTP.user);
			Assert.Null(loaded.MySQL);
			File.Delete(file);
		}
	}
}
