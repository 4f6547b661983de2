using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace JalmeZa
{
	/// <summary>
	/// ASP variant of Installer. The scripts live in the web content directory, so the script dir,
	/// URL and full-dir getters all delegate to the web root and web content values.
	/// </summary>
	public abstract class AspInstaller : Installer
	{
		// use this unique name in the test script later
		private const string SCRIPTROOT_TEST_FILE_NAME = "privitec_scriptroot_test.asp";

		// place this file with the auto db file, so that 
		// designers can explore the databse in the default web root
		private const string DB_LOADER_FILE_NAME = "privitec_db_loader.asp";

		// smtp apps
		public const int CDO_2000_EMAIL_SMTP_APP_TYPE = 0;
		public const int CDONTS_EMAIL_SMTP_APP_TYPE = 1;
		public const int DUNDAS_MAILER_EMAIL_SMTP_APP_TYPE = 2;
		public const int ASPMAIL_EMAIL_SMTP_APP_TYPE = 3;
		public const int ASPEMAIL_EMAIL_SMTP_APP_TYPE = 4;
		public const int JMAIL_EMAIL_SMTP_APP_TYPE = 5;
		/// <summary>
		/// -1 means no mail component has been chosen, and configureScript then leaves
		/// EMAIL_APPLICATION_VALUE untouched. Otherwise it holds one of the 0..5 constants above.
		/// </summary>
		private int emailSmtpApplication = -1;				// this should only be used for asp categories


		public AspInstaller(int operation, MainForm mainForm, Label statusLabel) : 
			base(operation, mainForm, statusLabel)
		{
		}
		public override string getScriptsDir()
		{
			return "asp\\Privitec";
		}
		public override string getLibsDir()
		{
			return "asp\\lib";
		}
		public override string getWebContentDir()
		{
			return ("web\\Privitec");
		}
		public override string getExamplesDir()
		{
			return ("examples");
		}

		public override bool isAsp()
		{
			return true;
		}
		public override string getDefaultWebRootDir()
		{
			// Returns an empty string for any host type other than the two handled. The
			// remote-host defaults are relative folder names, not full paths.
			string defaultDir = "";

			// make a guess as to where we think its located depending on the servers location and the hosttype
			switch (getHostType())
			{
				case WINDOWS_HOST_TYPE :
					if (getServerIsLocalHost())
					{
						defaultDir = "C:\\InetPub\\wwwroot";
					}
					else
					{
						// shared or dedicated host
						defaultDir = "html";
					}
					break;
				case UNIX_HOST_TYPE :
					// win db host, but using a unix hosting server
					defaultDir = "httpdocs";
					break;
			}
			return defaultDir;
		}
		public override string getDefaultCgiBinRootDir()
		{
			// n/a for asp
			return "";
		}
		public override string getScriptTestFileName()
		{
			return (SCRIPTROOT_TEST_FILE_NAME);
		}

		public override string getScriptFullDir()
		{
			return (getWebContentFullDir());
		}
		public override string getScriptDir()
		{
			// scripts directory from the root of the web server - doc root
			return(getWebRootDir());
		}
		public override string getScriptRelUrl()
		{
			// scripts directory
			return (getWebContentRelUrl());
		}

		public override string getScriptFullUrl()
		{
			// scripts directory
			return (getWebContentFullUrl());
		}


		public override void processTestScriptResponse(XmlDocument xml)
		{
			// not used
		}

		// replaces the string key in the byte array with strings relative to the location where
		// the privitec directory got installed
		public override byte[] configureWebContent(byte[] input)
		{
			// Default is inherited from Encoding, so this is the system code page, not ASCII. The
			// result is encoded back with the same encoding.
			string s = System.Text.ASCIIEncoding.Default.GetString(input, 0, input.Length);
			string imageName = null;

			// replace string in the text with real value
			// logo image
			if (LogoImageFileName != null && LogoImageFileName.Length > 0)
			{
				// user has specified a logo
				FileInfo logoFi = new FileInfo(LogoImageFileName);
				imageName = logoFi.Name;

				// Only the file name is kept. The src is resolved at transform time against
				// $stylesheetBase, so the image is expected in that directory.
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

				// Without a logo file the marker is left in place; it is only an XML comment.
				Regex rx =	new Regex("<!-- LOGO_IMAGE_TAG -->");
				s	=	rx.Replace(s, str);
			}

			// calculate the base url to the stylesheets directory - we dont need the script url because everything is in the xsl
			string baseUrl = "";
			if (getServerAbsPathString().Length > 0)
			{
				baseUrl = getServerAbsPathString() + "/";
			}
			baseUrl +=getWebContentRelUrl();
			
			Regex rx2 = new Regex("<xsl:param name=\"stylesheetBase\"></xsl:param>");
			// The value gets a leading and trailing slash. For example, abs path "shop" and rel
			// URL "Privitec" give "/shop/Privitec/"; with an empty abs path it is "/Privitec/".
			s = rx2.Replace(s, "<xsl:param name=\"stylesheetBase\">/" + baseUrl + "/</xsl:param>");

			// calculate relative base url to the cgi bin directory
			string baseUrl2 = "/";
			if (getServerAbsPathString().Length > 0)
			{
				baseUrl2 = baseUrl2 + getServerAbsPathString() + "/";
			}
			// This is the same shape as stylesheetBase. "shop" and "Privitec" give
			// "/shop/Privitec/".
			baseUrl2 = baseUrl2 + getWebContentRelUrl() + "/";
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
				// Regex.Replace treats "$" in the replacement as a group reference, so it is
				// doubled to keep connection strings literal.
				s	=	rx.Replace(s, getDbConnectInfo().Replace("$", "$$"));
			}


			// email server
			if (getEmailServerName() != null)
			{
				Regex rx =	new Regex("EMAIL_DOMAIN_VALUE");	// we should always find 
				s	=	rx.Replace(s, getEmailServerName());
			}

			// which email app to use
			if (getEmailSmtpApplication() != -1)
			{
				Regex rx =	new Regex("EMAIL_APPLICATION_VALUE");	// we should always find 
				s	=	rx.Replace(s, getEmailSmtpApplicationString());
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
				// Unlike stylesheetBase, there is no leading or trailing slash here, for example
				// "shop/Privitec".
				s	=	rx.Replace(s, baseUrl);
			}


			// the privitec license
			if (this.getKey() != null)
			{
				// The pattern matches the whole CONST declaration, so LICENSE_KEY elsewhere in the
				// script is left alone.
				Regex rx =	new Regex("CONST APP_LICENSE = \"LICENSE_KEY\"");	// we should always find 
				s	=	rx.Replace(s, "CONST APP_LICENSE = \"" + getKey() + "\"");
			}

			byte[] bytesOut = System.Text.ASCIIEncoding.Default.GetBytes(s);

			return (bytesOut);
		}


		public int getEmailSmtpApplication()
		{
			return this.emailSmtpApplication;
		}
		public string getEmailSmtpApplicationString()
		{
			string s = "";
			// Any value outside the six constants yields an empty string.
			switch (getEmailSmtpApplication())
			{
				case AspInstaller.CDO_2000_EMAIL_SMTP_APP_TYPE :
					s = "CDO2000";
					break;
				case AspInstaller.CDONTS_EMAIL_SMTP_APP_TYPE :
					s = "CDONTS";
					break;
				case AspInstaller.DUNDAS_MAILER_EMAIL_SMTP_APP_TYPE :
					s = "DUNDAS";
					break;
				case AspInstaller.ASPMAIL_EMAIL_SMTP_APP_TYPE :
					s = "ASPMAIL";
					break;
				case AspInstaller.ASPEMAIL_EMAIL_SMTP_APP_TYPE :
					s = "ASPEMAIL";
					break;
				case AspInstaller.JMAIL_EMAIL_SMTP_APP_TYPE :
					s = "JMAIL";
					break;
			}
			return (s);
		}
		public void setEmailSmtpApplication(int emailSmtpApplication)
		{
			this.emailSmtpApplication = emailSmtpApplication;
		}
		public override string getDbLoaderFileName()
		{
			return DB_LOADER_FILE_NAME;
		}


	}
}
