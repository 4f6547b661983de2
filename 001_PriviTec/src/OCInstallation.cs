using System;
using System.IO;
using System.Text;
using System.Xml;

namespace PriviTec
{
	/// <summary>
	/// A PriviTec Web server the accounts sync with. Each installation keeps its own folder
	/// \PriviTec\&lt;Id&gt; holding installation.xml and one folder for each of its accounts.
	/// </summary>
	public class OCInstallation
	{
		private string host = "";
		private int port = 80;
		private int id = -1;

		public OCInstallation()
		{
		}

		public OCInstallation(string host, int port, int id)
		{
			this.host = host;
			this.port = port;
			this.id = id;
		}

		public string Host
		{
			get { return this.host; }
			set { this.host = value; }
		}

		public int Port
		{
			get { return this.port; }
			set { this.port = value; }
		}

		/// <summary>
		/// Names the installation's folder, so it stays the same when host or port are edited.
		/// </summary>
		public int Id
		{
			get { return this.id; }
			set { this.id = value; }
		}

		public string LocalDirFullName
		{
			get { return @"\PriviTec\" + this.id; }
		}

		public static OCInstallation load(string path)
		{
			XmlDocument doc = new XmlDocument();
			doc.Load(path);
			XmlElement e = doc.DocumentElement;
			return new OCInstallation(e.GetAttribute("host"), Convert.ToInt32(e.GetAttribute("port")), Convert.ToInt32(e.GetAttribute("id")));
		}

		public void save()
		{
			Directory.CreateDirectory(this.LocalDirFullName);
			XmlTextWriter xw = new XmlTextWriter(this.LocalDirFullName + @"\installation.xml", Encoding.ASCII);
			xw.WriteStartDocument(true);
			xw.WriteStartElement("installation");
			xw.WriteAttributeString("host", this.host);
			xw.WriteAttributeString("port", this.port.ToString());
			xw.WriteAttributeString("id", this.id.ToString());
			xw.WriteEndElement();
			xw.Close();
		}

		/// <summary>
		/// Removes the installation's folder with everything left in it.
		/// </summary>
		public void deleteLocalDir()
		{
			DirectoryInfo dir = new DirectoryInfo(this.LocalDirFullName);
			if (dir.Exists)
			{
				dir.Delete(true);
			}
		}

		public override string ToString()
		{
			return this.host + ":" + this.port;
		}
	}
}
