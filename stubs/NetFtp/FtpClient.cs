// Stand-in for the outside FTP library PrimeSense.NITE.Net.FTP.FtpClient that PriviTec Manager
// (002_JalmeZa) uses. Only the members the program calls; the FTP work is done by FluentFTP.
using System;
using System.Collections;
using System.IO;
using System.Text.RegularExpressions;
using FluentFTP;

namespace PrimeSense.NITE.Net.FTP
{
	public class FtpClient
	{
		private FluentFTP.FtpClient client = new FluentFTP.FtpClient();
		private string remoteHost;
		private string remoteUser;
		private string remotePass;

		public void setDebug(bool debug)
		{
			client.Config.LogToConsole = debug;
		}

		public void setRemoteHost(string remoteHost)
		{
			this.remoteHost = remoteHost;
		}

		public void setRemotePort(int remotePort)
		{
			client.Port = remotePort;
		}

		public void setRemoteUser(string remoteUser)
		{
			this.remoteUser = remoteUser;
		}

		public void setRemotePass(string remotePass)
		{
			this.remotePass = remotePass;
		}

		public void login()
		{
			client.Host = remoteHost;
			client.Credentials = new System.Net.NetworkCredential(remoteUser, remotePass);
			// the callers change to ".." as FTP allows
			client.Config.SanitizeTraversal = false;
			client.Connect();
		}

		public void chdir(string dir)
		{
			client.SetWorkingDirectory(dir);
		}

		public void mkdir(string dir)
		{
			execute("MKD " + dir);
		}

		public void rmdir(string dir)
		{
			execute("RMD " + dir);
		}

		// mode is the octal mode as text, e.g. "755"
		public void setPermissions(string mode, string file)
		{
			execute("SITE CHMOD " + mode + " " + file);
		}

		public void setBinaryMode(bool binary)
		{
			client.Config.UploadDataType = binary ? FtpDataType.Binary : FtpDataType.ASCII;
		}

		// Uploads a local file into the current remote folder under its own name.
		public void upload(string localPath)
		{
			string name = localPath.Substring(Math.Max(localPath.LastIndexOf('\\'), localPath.LastIndexOf('/')) + 1);
			using (Stream input = File.OpenRead(localPath))
			{
				FtpStatus status = client.UploadStream(input, name, FtpRemoteExists.Overwrite);
				if (status == FtpStatus.Failed)
					throw new IOException("Upload of " + name + " failed.");
			}
		}

		// Names in the current remote folder that match the mask (* and ? wildcards).
		public string[] getFileList(string mask)
		{
			Regex regex = new Regex("^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$");
			ArrayList names = new ArrayList();
			foreach (string path in client.GetNameListing())
			{
				string name = path.Substring(path.LastIndexOf('/') + 1);
				if (regex.IsMatch(name))
					names.Add(name);
			}
			return (string[]) names.ToArray(typeof(string));
		}

		public void deleteRemoteFile(string file)
		{
			client.DeleteFile(file);
		}

		public void close()
		{
			client.Disconnect();
		}

		private void execute(string command)
		{
			FtpReply reply = client.Execute(command);
			if (!reply.Success)
				throw new IOException(reply.Code + " " + reply.Message);
		}
	}
}
