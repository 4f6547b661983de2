using System;

namespace JalmeZa
{
	/// <summary>
	/// The installer's FTP client: the outside library's client plus its login state and
	/// the making of a whole folder path on the server.
	/// </summary>
	public class FtpClient : PrimeSense.NITE.Net.FTP.FtpClient
	{
		private bool loggedIn = false;

		public new void login()
		{
			base.login();
			loggedIn = true;
		}

		public new void close()
		{
			loggedIn = false;
			base.close();
		}

		public bool isLoggedIn()
		{
			return loggedIn;
		}

		// Walks the path's elements from the current folder, making each missing folder and changing into it
		public void makeDirPath(DirPath dirPath)
		{
			for (int i = 0; i < dirPath.getPathElements().Count; i++)
			{
				string element = (string) dirPath.getPathElements()[i];

				if (i == 0 && dirPath.getIsAbsolute())
				{
					chdir("/");
				}
				else if (element.Length > 0)
				{
					try
					{
						chdir(element);
					}
					catch (Exception)
					{
						mkdir(element);
						chdir(element);
					}
				}
			}
		}
	}
}
