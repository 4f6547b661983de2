using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace JalmeZa
{
	public abstract class PerlInstaller : Installer
	{
		// use this unique name in the test script later
		private const string SCRIPTROOT_TEST_FILE_NAME = "privitec_scriptroot_test.pl";

		// placed with the scripts in the cgi-bin directory while the database is loaded
		private const string DB_LOADER_FILE_NAME = "privitec_db_loader.pl";

		// cgi-bin properties
		private string perlBinDir;
		private string cgiBinDir;
		private string cgiBinBaseUrl;
		private string cgiBinRelUrl;

		// perl modules found on the server by the test script
		private bool cgiModule = false;
		private bool dbiModule = false;
		private bool mailMailerModule = false;
		private bool timeLocalModule = false;
		private bool mimeBase64Module = false;
		private bool csvDbDriverModule = false;
		private bool mySqlDbDriverModule = false;


		public PerlInstaller(int operation, MainForm mainForm, Label statusLabel) : 
			base(operation, mainForm, statusLabel)
		{
		}
		public override string getScriptsDir()
		{
			return "perl\\Privitec";
		}
		public override string getLibsDir()
		{
			return "perl\\lib";
		}
		public override string getWebContentDir()
		{
			return ("web\\Privitec");
		}
		public override string getExamplesDir()
		{
			return ("examples");
		}

		public override bool isPerl()
		{
			return true;
		}
		public override string getDefaultWebRootDir()
		{
			string defaultDir = "";

			// make a guess as to where we think its located depending on the servers location and the hosttype
			switch (getHostType())
			{
				case WINDOWS_HOST_TYPE :
					if (getServerIsLocalHost())
					{
						defaultDir = "C:\\Program Files\\Apache Group\\Apache\\htdocs";
					}
					else
					{
						defaultDir = "html";
					}
					break;
				case UNIX_HOST_TYPE :
					if (getServerIsLocalHost())
					{
						defaultDir = "/var/www/html";
					}
					else
					{
						// shared or dedicated host
						defaultDir = "httpdocs";
					}
					break;
			}
			return defaultDir;
		}
		public override string getDefaultCgiBinRootDir()
		{
			string defaultDir = "";

			switch (getHostType())
			{
				case WINDOWS_HOST_TYPE :
					if (getServerIsLocalHost())
					{
						defaultDir = "C:\\Program Files\\Apache Group\\Apache\\cgi-bin";
					}
					else
					{
						defaultDir = "cgi-bin";
					}
					break;
				case UNIX_HOST_TYPE :
					if (getServerIsLocalHost())
					{
						defaultDir = "/usr/lib/cgi-bin";
					}
					else
					{
						defaultDir = "cgi-bin";
					}
					break;
			}
			return defaultDir;
		}
		public override string getScriptTestFileName()
		{
			return (SCRIPTROOT_TEST_FILE_NAME);
		}

		public override string getScriptFullDir()
		{
			// cgi-bin directory + privitec scripts relative directory
			return (getScriptDir() + getServerDirSeparator() + getScriptRelUrl());
		}
		public override string getScriptDir()
		{
			// scripts directory from the root of the cgi-bin directory
			return (getCgiBinDir());
		}
		public override string getScriptRelUrl()
		{
			// scripts directory
			return (getCgiBinRelUrl());
		}

		public override string getScriptFullUrl()
		{
			// scripts directory
			return (getServerAbsUriString() + "/" + getCgiBinBaseUrl() + "/" + getCgiBinRelUrl());
		}


		public override void processTestScriptResponse(XmlDocument xml)
		{
			// each module the test script looks for answers as <module name="..." available="true|false"/>
			XmlNodeList modules = xml.GetElementsByTagName("module");
			for (int i = 0; i < modules.Count; i++)
			{
				XmlElement module = (XmlElement) modules.Item(i);
				bool available = module.GetAttribute("available").Equals("true");
				switch (module.GetAttribute("name"))
				{
					case "CGI" :
						cgiModule = available;
						break;
					case "DBI" :
						dbiModule = available;
						break;
					case "Mail::Mailer" :
						mailMailerModule = available;
						break;
					case "Time::Local" :
						timeLocalModule = available;
						break;
					case "MIME::Base64" :
						mimeBase64Module = available;
						break;
					case "DBD::CSV" :
						csvDbDriverModule = available;
						break;
					case "DBD::mysql" :
						mySqlDbDriverModule = available;
						break;
				}
			}
		}

		// replaces the string key in the byte array with strings relative to the location where
		// the privitec directory got installed
		public override byte[] configureWebContent(byte[] input)
		{
			string s = System.Text.ASCIIEncoding.Default.GetString(input, 0, input.Length);
			string imageName = null;

			// replace string in the text with real value
			// logo image
			if (LogoImageFileName != null && LogoImageFileName.Length > 0)
			{
				// user has specified a logo
				FileInfo logoFi = new FileInfo(LogoImageFileName);
				imageName = logoFi.Name;

				string str = "<img border=\"0\">" + 
					"<xsl:attribute name=\"src\">" + 
					"<xsl:value-of select=\"$stylesheetBase\"/>" + 
					imageName + 
					"</xsl:attribute>" + 
					"</img>";

				// make it a link if there is a url
				if (LogoImageURL.Length > 0)
				{
					str = "<a href=\""+LogoImageURL+"\">"+str+"</a>";
				}

				Regex rx =	new Regex("<!-- LOGO_IMAGE_TAG -->");
				s	=	rx.Replace(s, str);
			}

			// calculate the base url to the stylesheets directory
			string baseUrl = "";
			if (getServerAbsPathString().Length > 0)
			{
				baseUrl = getServerAbsPathString() + "/";
			}
			baseUrl +=getWebContentRelUrl();
			
			Regex rx2 = new Regex("<xsl:param name=\"stylesheetBase\"></xsl:param>");
			s = rx2.Replace(s, "<xsl:param name=\"stylesheetBase\">/" + baseUrl + "/</xsl:param>");

			// calculate relative base url to the cgi bin directory
			string baseUrl2 = "/";
			if (getServerAbsPathString().Length > 0)
			{
				baseUrl2 = baseUrl2 + getServerAbsPathString() + "/";
			}
			baseUrl2 = baseUrl2 + getCgiBinBaseUrl() + "/" + getCgiBinRelUrl() + "/";
			Regex rx3 = new Regex("CGI_BASE_REL_URL");
			s	=	rx3.Replace(s, baseUrl2);

			// try to auto detect the url for the start page

			Regex rx4 = new Regex("PRODUCT_START_PAGE_FULL_URL");
			s	=	rx4.Replace(s, getProductStartPageFullUrl());


			byte[] bytesOut = System.Text.ASCIIEncoding.Default.GetBytes(s);

			return (bytesOut);
		}
		// replace a byte array with extracted license entries
		public override byte[] configureScript(byte[] input)
		{
			// convert byte array into string
			string s = System.Text.ASCIIEncoding.Default.GetString(input, 0, input.Length);

			// replace string in the text with real value

			// the perl interpreter on the first line
			if (getPerlBinDir() != null)
			{
				Regex rx =	new Regex("PERL_BIN_DIR_VALUE");	// we should always find 
				s	=	rx.Replace(s, getPerlBinDir().Replace("\\", "/"));
			}

			// db type perhaps
			if (getDbTypeString() != null)
			{
				Regex rx =	new Regex("DB_TYPE_VALUE");	// we should always find 
				s	=	rx.Replace(s, getDbTypeString());
			}

			// db connection stuff
			if (getDbConnectInfo() != null)
			{
				Regex rx =	new Regex("DB_CONNECTION_VALUE");	// we should always find 
				s	=	rx.Replace(s, getDbConnectInfo().Replace("$", "$$"));
			}


			// email server
			if (getEmailServerName() != null)
			{
				Regex rx =	new Regex("EMAIL_DOMAIN_VALUE");	// we should always find 
				s	=	rx.Replace(s, getEmailServerName());
			}

			// replace the relative path in stylesheet calls to new value
			if (getWebContentRelUrl() != null)
			{
				// calculate the base url to the stylesheets directory
				string baseUrl = "";
				if (getServerAbsPathString().Length > 0)
				{
					baseUrl = getServerAbsPathString() + "/";
				}
				baseUrl +=getWebContentRelUrl();
			

				Regex rx =	new Regex("WEB_REL_PATH_VALUE");	// we should always find 
				s	=	rx.Replace(s, baseUrl);
			}


			// the privitec license
			if (this.getKey() != null)
			{
				Regex rx =	new Regex("\\$APP_LICENSE = \"LICENSE_KEY\"");	// we should always find 
				s	=	rx.Replace(s, "$APP_LICENSE = \"" + getKey() + "\"");
			}

			byte[] bytesOut = System.Text.ASCIIEncoding.Default.GetBytes(s);

			return (bytesOut);
		}

		public string getPerlBinDir()
		{
			return perlBinDir;
		}
		public void setPerlBinDir(string perlBinDir)
		{
			this.perlBinDir = perlBinDir;
		}
		public string getCgiBinDir()
		{
			return cgiBinDir;
		}
		public void setCgiBinDir(string cgiBinDir)
		{
			this.cgiBinDir = cgiBinDir;
		}
		public string getCgiBinBaseUrl()
		{
			return cgiBinBaseUrl;
		}
		public void setCgiBinBaseUrl(string cgiBinBaseUrl)
		{
			this.cgiBinBaseUrl = cgiBinBaseUrl;
		}
		public string getCgiBinRelUrl()
		{
			return cgiBinRelUrl;
		}
		public void setCgiBinRelUrl(string cgiBinRelUrl)
		{
			this.cgiBinRelUrl = cgiBinRelUrl;
		}

		public bool cgiModuleAvailable()
		{
			return cgiModule;
		}
		public bool dbiModuleAvailable()
		{
			return dbiModule;
		}
		public bool mailMailerModuleAvailable()
		{
			return mailMailerModule;
		}
		public bool timeLocalModuleAvailable()
		{
			return timeLocalModule;
		}
		public bool mimeBase64ModuleAvailable()
		{
			return mimeBase64Module;
		}
		public bool csvDbDriverModuleAvailable()
		{
			return csvDbDriverModule;
		}
		public bool mySqlDbDriverModuleAvailable()
		{
			return mySqlDbDriverModule;
		}
		public override string getDbLoaderFileName()
		{
			return DB_LOADER_FILE_NAME;
		}


	}
}
