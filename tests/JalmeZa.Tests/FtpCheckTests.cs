using System;
using System.IO;
using Xunit;

namespace JalmeZa.Tests
{
	// Needs the FTP server of stubs/servers/start-servers.sh and stubs/NetFtp/manual-check-setup.sh.
	public class FtpCheckTests
	{
		[Fact]
		public void ManualFtpCheckMakesAFolderUploadsListsAndRemovesThem()
		{
			// the local file the check uploads (a drive path: MONO_IOMAP puts it under the working folder)
			Directory.CreateDirectory("c:/temp");
			File.WriteAllText("c:\\temp\\x.txt", "manual FTP check\n");
			TextWriter console = Console.Out;
			StringWriter output = new StringWriter();
			Console.SetOut(output);
			try
			{
				Test.test();
			}
			finally
			{
				Console.SetOut(console);
			}

			string[] lines = output.ToString().Split('\n');
			Assert.Equal("Starting...", lines[0].TrimEnd('\r'));
			Assert.Contains("x.txt", Array.ConvertAll(lines, l => l.TrimEnd('\r')));
			Assert.Contains("RMD octest", output.ToString());
			Assert.DoesNotContain("Caught Error", output.ToString());
		}
	}
}
