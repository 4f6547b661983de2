using System;
using System.IO;
using System.Text;
using System.Xml;
using PriviTec.Sync;

namespace PriviTec
{
	/// <summary>
	/// One PriviTec Web login on an installation. Its folder \PriviTec\&lt;installation&gt;\&lt;Username&gt;
	/// holds account.xml, the last server reply (response.xml) and the queued changes (changes.xml).
	/// </summary>
	public class OCAccount
	{
		/// <summary>
		/// The sync script of a PriviTec Web installation, under its default CGI-BIN URL.
		/// </summary>
		public const string SYNC_SCRIPT = "/cgi-bin/privitec/ppcSync.pl";

		private OCInstallation installation;
		private string username = "";
		private string password = "";
		private string name = "";
		private PriviTec.Xml.Response response;

		public OCAccount()
		{
		}

		public OCAccount(OCInstallation installation, string username, string password, string name)
		{
			this.installation = installation;
			this.username = username;
			this.password = password;
			this.name = name;
		}

		public OCInstallation Installation
		{
			get { return this.installation; }
			set { this.installation = value; }
		}

		public string Username
		{
			get { return this.username; }
			set { this.username = value; }
		}

		public string Password
		{
			get { return this.password; }
			set { this.password = value; }
		}

		public string Name
		{
			get { return this.name; }
			set { this.name = value; }
		}

		/// <summary>
		/// The last reply from the server with the changes queued since; null before the first sync.
		/// </summary>
		public PriviTec.Xml.Response Response
		{
			get { return this.response; }
			set { this.response = value; }
		}

		public bool IsChanged
		{
			get { return this.response != null && this.response.IsChanged; }
		}

		public string LocalDirFullName
		{
			get { return this.installation.LocalDirFullName + @"\" + this.username; }
		}

		public DirectoryInfo getOrCreateLocalDir()
		{
			return Directory.CreateDirectory(this.LocalDirFullName);
		}

		public void deleteLocalDir()
		{
			DirectoryInfo dir = new DirectoryInfo(this.LocalDirFullName);
			if (dir.Exists)
			{
				dir.Delete(true);
			}
		}

		public static OCAccount load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			XmlElement e = doc.DocumentElement;
			return new OCAccount(null, e.GetAttribute("username"), e.GetAttribute("password"), e.GetAttribute("name"));
		}

		/// <summary>
		/// Writes account.xml; the installation is the folder above, so it is not written.
		/// </summary>
		public void save()
		{
			this.getOrCreateLocalDir();
			XmlTextWriter xw = new XmlTextWriter(this.LocalDirFullName + @"\account.xml", Encoding.UTF8);
			xw.WriteStartDocument(true);
			xw.WriteStartElement("account");
			xw.WriteAttributeString("username", this.username);
			xw.WriteAttributeString("password", this.password);
			xw.WriteAttributeString("name", this.name);
			xw.WriteEndElement();
			xw.Close();
		}

		public string getSyncUrl()
		{
			return "http://" + this.installation.Host + ":" + this.installation.Port + SYNC_SCRIPT;
		}

		/// <summary>
		/// The form post of a sync: the login, then each queued change's task line as task0,
		/// task1, ... in queue order, so a reply task's id is the index into Response.Changes.
		/// </summary>
		public void addParameters(StringBuilder sb)
		{
			sb.Append("username=").Append(Uri.EscapeDataString(this.username));
			sb.Append("&password=").Append(Uri.EscapeDataString(this.password));
			Change[] changes = this.response != null ? this.response.Changes : new Change[0];
			sb.Append("&numTasks=").Append(changes.Length);
			for (int i = 0; i < changes.Length; i++)
			{
				sb.Append("&task").Append(i).Append('=').Append(Uri.EscapeDataString(changes[i].getSyncTaskDetails()));
			}
		}

		public override string ToString()
		{
			return this.name.Length > 0 ? this.name : this.username;
		}
	}
}
