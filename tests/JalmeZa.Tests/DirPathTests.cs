/*
 * Checks how UnixDirPath and WindowsDirPath split a folder path into elements, with an absolute
 * path's root ("/" or a drive such as "C:\") kept as the first element.
 */
using System.Collections;
using JalmeZa;
using Xunit;

namespace JalmeZa.Tests
{
	public class DirPathTests
	{
		[Fact]
		public void UnixPathSplitsIntoRootAndFolders()
		{
			UnixDirPath path = new UnixDirPath("/var/www/cgi-bin");
			Assert.True(path.getIsAbsolute());
			Assert.Equal(new ArrayList { "/", "var", "www", "cgi-bin" }, path.getPathElements());
			Assert.False(new UnixDirPath("a/b").getIsAbsolute());
		}

		[Fact]
		public void WindowsPathKeepsItsDriveAsRoot()
		{
			WindowsDirPath path = new WindowsDirPath("C:\\Inetpub\\wwwroot");
			Assert.True(path.getIsAbsolute());
			Assert.Equal(new ArrayList { "C:\\", "Inetpub", "wwwroot" }, path.getPathElements());
			// A relative Windows path gives only its folders, with no root element in front.
			Assert.Equal(new ArrayList { "a", "b" }, new WindowsDirPath("a\\b").getPathElements());
		}
	}
}
