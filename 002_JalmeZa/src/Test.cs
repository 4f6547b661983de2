/*
 * Runs a manual FTP round trip: log in, make a directory, upload a text file, list the directory,
 * then remove everything it made.
 */
using PrimeSense.NITE.Net.FTP;

namespace JalmeZa
{
	public class Test
	{
		public static void test()
		{
			try {
				System.Console.WriteLine("Starting...");
				FtpClient client = new FtpClient();
				client.setDebug(true);
				client.setRemoteHost("xxxxx");
				client.setRemoteUser("xxxxx");
				client.setRemotePass("xxxxx");
				client.login();

				client.chdir("devuser/test");
				
				client.mkdir("octest");
				client.chdir("octest");

				// The new directory gets mode 744; after the upload, 444 makes the file read-only
				// for everyone.
				client.setPermissions("744", ".");

				client.setBinaryMode(false);
				client.upload("c:\\temp\\x.txt");

				client.setPermissions("444", "x.txt");

				foreach (string file in client.getFileList("*.*"))
				{
					System.Console.WriteLine(file);
				}


				// Cleanup runs in reverse order, because the file must be gone before its
				// directory can be removed.
				client.deleteRemoteFile("x.txt");
				client.chdir("..");
				client.rmdir("octest");
				
				client.close();

				
			} catch (System.Exception e) {
				// Any failure is only printed, so later steps such as close are skipped.
				System.Console.WriteLine("Caught Error :" + e.Message);
			}
			

		}
	}
}
