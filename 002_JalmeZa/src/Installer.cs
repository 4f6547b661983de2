/*
 * Drives a product install or uninstall from a desktop installer, as a base class that product
 * subclasses complete with names, directories, URLs and content rewriting. A session collects
 * target server, database, FTP and admin settings through setters and validation methods, unpacks
 * the product's gzipped tar archive into a timestamped local deploy folder, and may place and
 * fetch small test files to check the web root and script directory. install then rewrites scripts
 * and web content, deploys or removes them by local file copy or FTP according to
 * serverIsLocalHost, and can create or remove the database through a temporarily deployed loader
 * script. Progress bars, the status label and the main form are shared UI state updated
 * throughout.
 */
using System;
using System.IO;
using System.Collections;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Win32;
using System.Xml;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Tar;

namespace JalmeZa
{
	/// <summary>
	/// Abstract class implemented by each product-specific installer.
	/// </summary>
	public abstract class Installer
	{
		// Constants
		public const int INSTALL_OPERATION = 0;
		/// <summary>
		/// Operation codes stored in operation; install, loadNewDb and unloadExistingDb compare
		/// against INSTALL_OPERATION and treat any other value as an uninstall.
		/// </summary>
		public const int UNINSTALL_OPERATION = 1;
		/// <summary>
		/// Name of the XML file that deployWebTest places in the web content directory and testWeb
		/// then requests over HTTP.
		/// </summary>
		public const string WEBROOT_TEST_FILE_NAME = "privitec_webroot_test.xml";
		/// <summary>
		/// Folder under the application base directory that holds the installer archives listed by
		/// getInstallerFiles.
		/// </summary>
		public const string PRODUCTS_DIR = "products";
		/// <summary>
		/// Folder name used twice: under the application base for unpacked archives, and as the
		/// subfolder that receives configured copies of scripts and web content.
		/// </summary>
		public const string DEPLOY_DIR = "deploy";

		/// <summary>
		/// Host types pick the directory separator in getServerDirSeparator and the DirPath kind in
		/// getDirPath; the undefined value yields an empty separator and a null DirPath.
		/// </summary>
		public const int UNDEFINED_HOST_TYPE = -1;
		public const int WINDOWS_HOST_TYPE = 0;
		public const int UNIX_HOST_TYPE = 1;

		/// <summary>
		/// Database kinds; getDbTypeString maps them to short names and getDbConnectInfo builds a
		/// different connection string for each, while the undefined value yields empty strings
		/// from both.
		/// </summary>
		public const int UNDEFINED_DB_TYPE = -1;
		public const int CSV_DB_TYPE = 0;
		public const int MYSQL_DB_TYPE = 1;
		public const int WDSN_DB_TYPE = 2;
		public const int WDSNLESS_DB_TYPE = 3;

		public const int APACHE_WEB_SERVER_TYPE = 0;
		public const int IIS_WEB_SERVER_TYPE = 1;

		// Instance variables
		private ColorScheme styleColorScheme;

		/// <summary>
		/// Holds one of the operation codes; decides whether install copies or deletes files and
		/// whether a database is loaded or unloaded.
		/// </summary>
		private int operation;

		/// <summary>
		/// Cached FTP session shared by every remote step; getFtpClient reuses it while it reports
		/// being logged in and replaces it otherwise.
		/// </summary>
		private FtpClient ftpClient;
		/// <summary>
		/// Progress bars are supplied from outside through setters and must be set before install
		/// or loadNewDb, which read their properties directly.
		/// </summary>
		private System.Windows.Forms.ProgressBar databaseLoadProgressBar;
		private System.Windows.Forms.ProgressBar configureProgressBar;
		private System.Windows.Forms.ProgressBar installScriptProgressBar;
		private System.Windows.Forms.ProgressBar installContentProgressBar;
		private MainForm mainForm;

		private System.Windows.Forms.Label statusLabel;

		/// <summary>
		/// Set once by the constructor, so every deploy path built by this instance points into the
		/// same timestamped folder.
		/// </summary>
		private string dateTimeStamp;
		/// <summary>
		/// Version text is part of every getDeploy*Dir path, so it must match the top folder inside
		/// the unpacked archive.
		/// </summary>
		private Version version;
		private string installerFileName;

		// Server type properties
		private string serverName;

		/// <summary>
		/// Set by setServerUrl; the absolute URI and path accessors read it and will fail if it has
		/// not been set.
		/// </summary>
		private System.Uri serverUri;
		/// <summary>
		/// Filled by validateServerName from DNS and read by isServerLocalHost, so name validation
		/// has to run before the local-host check.
		/// </summary>
		private IPAddress[] serverIpAddresses;
		/// <summary>
		/// Chooses between local file operations and FTP in every deploy, test and undeploy method.
		/// </summary>
		private bool serverIsLocalHost;

		private string key;

		/// <summary>
		/// One of the host type codes; governs path separators, DirPath parsing and whether
		/// uploaded scripts get Unix permissions.
		/// </summary>
		private int hostType;

		/// <summary>
		/// Absolute web root on the target, used both as a local path and as an FTP directory.
		/// </summary>
		private string webRootDir;

		/// <summary>
		/// Web content path relative to the web root; it is joined to the web root for file paths
		/// and to the server URI for URLs.
		/// </summary>
		private string webContentRelUrl;

		private string email;

		// Database properties
		private bool createNewDb = false;
		/// <summary>
		/// CSV database directory; getDbConnectInfo converts its backslashes to forward slashes.
		/// </summary>
		private string csvDbDir;
		private string mySqlDbName;
		private string mySqlDbServer;
		private int mySqlDbPort;
		private string mySqlDbUser;
		private string mySqlDbPassword;

		// Email server properties
		private string emailServerName;

		// FTP server properties
		private string ftpServer;
		private int ftpPort;
		private string ftpUser;
		private string ftpPassword;

		// Admin user properties
		private string adminUser;
		private string adminPassword;

		// DSN properties
		private string dsnName;
		private string dsnUser;
		private string dsnPassword;

		// WebServer logo properties
		private string logoImageFileName;
		private int logoImageWidth;
		private int logoImageHeight;
		private string logoImageURL;

		// DSNless connection string
		private string dsnLessConnectionString;

		// Notify email updates property
		private bool notifyEmailUpdates;

		// Abstract Methods
		public abstract string getInstallerFilePath();
		/// <summary>
		/// Subclasses provide product names, file locations and URLs; configureScript and
		/// configureWebContent rewrite raw file bytes before deployment, and
		/// processTestScriptResponse reads the test script's XML after its status has been checked.
		/// </summary>
		public abstract string getProductPurchaseUrl();
		public abstract string getProductName();
		public abstract string getProductDisplayName();
		public abstract string getProductDescription();
		public abstract int getProductMajorVersion();
		public abstract string getInstallerPrefix();
		public abstract string getWebStartPage();
		public abstract string getScriptsDir();
		public abstract string getLibsDir();
		public abstract string getWebContentDir();
		public abstract string getExamplesDir();
		public abstract string getDefaultWebRootDir();
		public abstract string getDefaultCgiBinRootDir();
		public abstract string getScriptTestFileName();
		/// <summary>
		/// Used for deployed scripts, the test script and the database loader, so all three receive
		/// the same substitutions.
		/// </summary>
		public abstract byte[] configureScript(byte[] input);
		public abstract byte[] configureWebContent(byte[] input);
		public abstract string getScriptFullDir();
		public abstract string getScriptDir();
		public abstract string getScriptRelUrl();
		public abstract string getScriptFullUrl();
		public abstract void processTestScriptResponse(XmlDocument xml);
		public abstract string getDbLoaderFileName();
		public abstract int getProductId();

		public string LogoImageFileName
		{
			set { logoImageFileName = value; }
			get { return logoImageFileName; }
		}

		public int LogoImageWidth
		{
			set { logoImageWidth = value; }
			get { return logoImageWidth; }
		}

		public int LogoImageHeight
		{
			set { logoImageHeight = value; }
			get { return logoImageHeight; }
		}

		public string LogoImageURL
		{
			set { logoImageURL = value; }
			get { return logoImageURL; }
		}

		/// <summary>
		/// Exposes the public initialized field; initialize sets the same flag, and nothing shown
		/// here reads it.
		/// </summary>
		public bool Initialized
		{
			set { initialized = value; }
			get { return initialized; }
		}

		public bool NotifyEmailUpdates
		{
			set { notifyEmailUpdates = value; }
			get { return notifyEmailUpdates; }
		}

		public void initialize()
		{			
			initialized = true;
		}

		public ColorScheme StyleColorScheme
		{
			get { return styleColorScheme; }
			set { styleColorScheme = value; }
		}

		/// <summary>
		/// Refresh repaints the label at once, so each message appears while the long-running work
		/// continues inside the same call.
		/// </summary>
		public void setStatus(string statusMessage)
		{
			statusLabel.Text = statusMessage;
			statusLabel.Refresh();
		}

		/// <summary>
		/// A separator is appended after the application base directory here before the products
		/// folder name.
		/// </summary>
		public static string getInstallerFilesDirectory()
		{
			return System.AppDomain.CurrentDomain.BaseDirectory + "\\" + PRODUCTS_DIR;
		}

		// Relative to the BaseDirectory of the main application domain
		public string getDeployBaseDirectory()
		{
			// The product name keeps each product's deploy runs apart under the shared deploy
			// folder.
			return System.AppDomain.CurrentDomain.BaseDirectory + DEPLOY_DIR + "\\" + getProductName();
		}

		// Relative dir with product name and current datetimestamp appended to deploy base directory
		public string getDeployDirectory()
		{
			// Each instance deploys into its own timestamp-named subfolder, so earlier runs are
			// not overwritten.
			return getDeployBaseDirectory() + "\\" + getDateTimeStamp();
		}

		public static System.IO.FileInfo[] getInstallerFiles()
		{
			// Lists only files directly in the products folder; subfolders are ignored.
			DirectoryInfo currentDir = new DirectoryInfo(getInstallerFilesDirectory());
			return currentDir.GetFiles();
		}

		// Calculate version from installer prefix and file name
		public static Version getInstallerVersion(string installerPrefix)
		{
			// Returns null when no archive matches the prefix; otherwise the text between the
			// prefix and the last seven characters is read as major_minor.
			string fileName = getInstallerFileName(installerPrefix);
			Version version = null;

			if (fileName != null)
			{
				// The last seven characters are dropped as the archive suffix; for prefix "abc_"
				// and file "abc_2_5.tar.gz" (14 chars) this takes Substring(4, 14 - 4 - 7 = 3),
				// which gives "2_5".
				string verSuffix = fileName.Substring(installerPrefix.Length, fileName.Length - installerPrefix.Length - 7);
				// Major is the text before the first underscore and minor the rest, so "2_5"
				// becomes 2 and 5; text without an underscore or with non-digits throws.
				int major = Convert.ToInt32(verSuffix.Substring(0, verSuffix.IndexOf("_")));
				int minor = Convert.ToInt32(verSuffix.Substring(verSuffix.IndexOf("_") + 1));

				version = new Version(major, minor);
			}

			return version;
		}

		public static string getInstallerFileName(string installerPrefix)
		{
			System.IO.FileInfo[] installerFiles = getInstallerFiles();
			string fileName = null;

			// Returns the first file whose name starts with the prefix, in the order GetFiles
			// reports them, or null when none does.
			for (int i = 0; i < installerFiles.Length; i++)
			{
				if (installerFiles[i].Name.StartsWith(installerPrefix))
				{
					fileName = installerFiles[i].Name;
					break;
				}
			}

			return fileName;
		}

		/// <summary>
		/// Starts false and is set to true only through initialize or the Initialized property.
		/// </summary>
		public bool initialized = false;

		/// <summary>
		/// Set to true by unpackArchive only after extraction and size counting finish without
		/// error.
		/// </summary>
		private bool isUnpacked = false;
		private int dbType = UNDEFINED_DB_TYPE;

		//--------------------------- Constructor -----------------------------------------

		public Installer(int operation, MainForm mainForm, Label statusLabel)
		{
			// The timestamp is fixed here, so getDeployDirectory stays stable for the lifetime of
			// this installer object.
			this.operation = operation;
			this.mainForm = mainForm;
			this.statusLabel = statusLabel;
			setDateTimeStamp();
		}

		//--------------------------- Method(s) -------------------------------------------

		// Request evaluation key from the licensing server
		public string requestEvalKey()
		{
			// Query values are taken directly from the current properties, so the email and the
			// validated server name must already be set before this request.
			string strUrl = "http://www.evalkeys.example/cgi-bin/PriviTecAdmin/ReqEvalKey.pl?email=" + getEmail() + "&productName=" + getProductName() + "&majorVersion=" + getProductMajorVersion() + "&urlToLicense=" + getServerName() + "&manager=true&notifyPriviTecUpdates=" + NotifyEmailUpdates;

			HttpWebRequest webrequest = (HttpWebRequest) WebRequest.Create( strUrl );
			HttpWebResponse response = (HttpWebResponse) webrequest.GetResponse();

			XmlDocument xml = new XmlDocument();
			xml.Load( response.GetResponseStream() );
			response.Close();

			// Only the first response element is read; its status attribute decides success and
			// its message attribute carries either the key or the error text.
			XmlElement r = (XmlElement) xml.GetElementsByTagName("response").Item(0);

			string status = r.GetAttribute("status");
			string message = r.GetAttribute("message");

			// On any status other than "success" the server's message becomes the exception text
			// shown to the user.
			if (!status.Equals("success"))
				throw new Exception(message);

			return message;
		}

		private string validateServerName(string serverName)
		{
			// Remove everything up to and including "//"
			int slashSlashIndex;
			if ((slashSlashIndex = serverName.IndexOf("//")) >= 0)
				serverName = serverName.Substring(slashSlashIndex + 2);

			// Remove everything up to and including ":"
			int colonIndex;
			if ((colonIndex = serverName.IndexOf(":")) >= 0)
				serverName = serverName.Substring(0, colonIndex);

			// Remove everying after and including "/"
			int slashIndex;
			if ((slashIndex = serverName.IndexOf("/")) >= 0)
				serverName = serverName.Substring(0, slashIndex);

			// Check that server looks like domain name and not IP address format
			Regex regEx = new Regex(@"\d+\.\d+\.\d+\.\d+");

			// Check server name to ensure that it can be resolved
			bool success = true;
			string errorMessage = "";

			// Checks are ordered: empty, the literal "localhost", then anything containing four
			// dot-separated digit groups, and only then a DNS lookup; the first failing check sets
			// the message that is thrown.
			if (serverName.Length == 0)
			{
				success = false;
				errorMessage = "Server name is required. Please enter the name of the target server on which you would like to install in the server name text box.";
			}
			else if (serverName.Equals("localhost"))
			{
				success = false;
				errorMessage = "\"localhost\" is an invalid value for server name. Please enter the name of the target server on which you would like to install in the server name text box.";
			}
			else if (regEx.IsMatch(serverName))
			{
				success = false;
				errorMessage = "IP addresses are invalid values for the server name. Please enter the name of the target server on which you would like to install in the server name text box.";
			}
			else
			{
				try
				{
					// A successful lookup stores the resolved addresses in the shared field before
					// the count is checked, and isServerLocalHost reads them at once.
					IPHostEntry hostEntry = Dns.GetHostByName(serverName);
					serverIpAddresses = hostEntry.AddressList;

					if (serverIpAddresses.Length < 1)
					{
						success = false;
						errorMessage = "Server name could not be resolved to at least one IP address. Please ensure you entered the correct name of the server to which you would like to deploy.";
					}
					else
					{
						if (serverName.StartsWith("www."))
							serverName = serverName.Substring(4, serverName.Length - 4);

						setServerIsLocalHost(isServerLocalHost(serverName));
					}
				}
				catch (System.Net.Sockets.SocketException)
				{
					success = false;
					errorMessage = "Failed to resolve server name to IP address due to socket exception. Please ensure you have network connectivity and try again.";
				}
				catch (System.Security.SecurityException)
				{
					success = false;
					errorMessage = "Failed to resolve server name to IP address due to security exception. Please ensure you have network connectivity privileges and try again.";
				}
			}

			// All failures are collected into one message and thrown here, so the caller's field
			// is left unchanged when validation fails.
			if (!success)
				throw new Exception(errorMessage);

			return serverName;
		}

		// Validate email server name
		public string validateEmailServerName(string emailServerName)
		{
			// Remove everything up to and including "//"
			int slashSlashIndex;
			// Uses the same host trimming as validateServerName, but the only checks are for an
			// empty value and DNS resolution.
			if ((slashSlashIndex = emailServerName.IndexOf("//")) >= 0)
				emailServerName = emailServerName.Substring(slashSlashIndex + 2);

			// Remove everything up to and including ":"
			int colonIndex;
			if ((colonIndex = emailServerName.IndexOf(":")) >= 0)
				emailServerName = emailServerName.Substring(0, colonIndex);

			// Remove everying after and including "/"
			int slashIndex;
			if ((slashIndex = emailServerName.IndexOf("/")) >= 0)
				emailServerName = emailServerName.Substring(0, slashIndex);

			// Check that server looks like domain name and not IP address format
			Regex regEx = new Regex(@"\d\.\d\.\d\.\d");

			// Check email server name to ensure that it can be resolved
			bool success = true;
			string errorMessage = "";

			// Just check to see that some value is entered 
			if (emailServerName.Length == 0)
			{
				success = false;
				errorMessage = "Email server name is required. Please enter the name of the email server PriviTec should use to send email.";
			}
			else
			{
				try
				{
					// The resolved addresses are used only to check that at least one exists; they
					// are not stored.
					IPHostEntry hostEntry = Dns .GetHostByName(emailServerName);
					IPAddress[] ipAddresses = hostEntry.AddressList;

					if (ipAddresses.Length < 1)
					{
						success = false;
						errorMessage = "Email server name could not be resolved to at least one IP address. Please ensure you entered the correct name of the email server to which PriviTec should be configured to send email.";
					}
					// Check for and remove leading "www." from email server name
					else
					{
						if (emailServerName.StartsWith("www."))
							emailServerName = emailServerName.Substring(4, emailServerName.Length - 4);
					}
				}
				catch (System.Net.Sockets.SocketException)
				{
					success = false;
					errorMessage = "Failed to resolve email server name to IP address due to socket exception. Please ensure you have network connectivity and try again.";
				}
				catch (System.Security.SecurityException)
				{
					success = false;
					errorMessage = "Failed to resolve email server name to IP address due to security exception. Please ensure you have network connectivity privileges and try again.";
				}
			}

			if (!success)
				throw new Exception(errorMessage);

			return emailServerName;
		}

		// Match against target server IP addresses
		public bool isServerLocalHost(string serverName)
		{
			// Marks the target as local when any address in serverIpAddresses equals an address of
			// this machine's host name or of "localhost"; the flag only ever changes from false to
			// true, and the serverName argument is not used in the comparison.
			bool isLocalHost = false;

			// Get network host name and IP addresses
			IPHostEntry hostEnty = Dns.GetHostByName(Dns.GetHostName());
			IPAddress[] hostIpAddresses = hostEnty.AddressList;

			// Get local host name and IP addresses
			IPHostEntry localhostHostEnty = Dns.GetHostByName("localhost");
			IPAddress[] localhostIpAddresses = localhostHostEnty.AddressList;

			// Check to see if target server host is matched by either host name or local host name's IP addresses
			for (int i = 0; i < serverIpAddresses.Length; i++)
			{
				for (int j = 0; j < hostIpAddresses.Length; j++)
				{
					if (serverIpAddresses[i].Equals(hostIpAddresses[j]))
					{
						isLocalHost = true;
						break;
					}
				}
				for (int k = 0; k < localhostIpAddresses.Length; k++)
				{
					if (serverIpAddresses[i].Equals(localhostIpAddresses[k]))
					{
						isLocalHost = true;
						break;
					}
				}
			}

			return isLocalHost;
		}

		//------------------------ public property methods --------------------------------

		public string getServerName()
		{
			return serverName;
		}

		public void setServerName(string serverName)
		{
			// The stored name is the trimmed and validated form; if validation throws, the
			// previous value stays.
			this.serverName = validateServerName(serverName);
		}

		public IPAddress[] getServerIpAddresses()
		{
			return serverIpAddresses;
		}

		public void setServerIpAddresses(IPAddress[] serverIpAddresses)
		{
			this.serverIpAddresses = serverIpAddresses;
		}

		public bool getServerIsLocalHost()
		{
			return serverIsLocalHost;
		}
		
		public void setServerIsLocalHost(bool serverIsLocalHost)
		{
			this.serverIsLocalHost = serverIsLocalHost;
		}

		public int getHostType()
		{
			return hostType;
		}

		public void setHostType(int hostType)
		{
			this.hostType = hostType;
		}

		public string getWebRootDir()
		{
			return webRootDir;
		}

		public void setWebRootDir(string webRootDir)
		{
			this.webRootDir = webRootDir;
		}

		public string getDefaultAccountName()
		{
			// Takes the label just before the last dot: "a.b.c" is cut to "a.b" and then to "b";
			// "b.c" gives "b"; a name without any dot gives an empty string and falls back to the
			// fixed default.
			string accountName = "";

			// Strip any leading subdomains and last element from the server name, if serverName is multiple
			// levels, take name between first "." and last "." in server name
			if (serverName.IndexOf(".", 0) != -1)
			{
				accountName = serverName.Substring(0, serverName.LastIndexOf("."));
				if (accountName.IndexOf(".", 0) != -1)
					accountName = accountName.Substring(accountName.LastIndexOf(".") + 1);
			}

			// Fallback to default hardcoded string if server name lookup fails
			if (accountName.Length == 0)
				accountName = "yourusername";

			return accountName;
		}

		public string getServerAbsUriString()
		{
			// The trailing slash is removed so callers can append "/" and a relative path without
			// producing a double slash.
			string str = serverUri.AbsoluteUri.ToString();

			// Strip trailing "/"
			if (str.EndsWith("/"))
				str = str.Substring(0, str.Length - 1);

			return str;
		}

		public string getServerAbsPathString()
		{
			// The leading slash is removed so the path can be used as a relative path.
			string path = serverUri.AbsolutePath.ToString();

			// Strip leading "/"
			if (path.StartsWith("/"))
				path = path.Substring(1, path.Length - 1);

			return path;
		}

		public System.Uri getServerUri()
		{
			return serverUri;
		}

		public void setServerUri(System.Uri serverUri)
		{
			this.serverUri = serverUri;
		}

		public string getServerUrl()
		{
			return serverUri.ToString();
		}

		/// <summary>
		/// serverUri is assigned before the host name is validated, so it keeps the new value even
		/// when setServerName throws.
		/// </summary>
		public void setServerUrl(string serverUrl)
		{
			// This will throw an exception if url format is not valid
			serverUri = new System.Uri(serverUrl);
	
			// Overwrite server name with host name from URL
			setServerName(serverUri.Host.ToLower());
		}

		public void validateServerUrl(string serverUrl)
		{
			try
			{
				// Any failure, whether a bad URI or a failed request, is rethrown with the
				// original message wrapped in guidance text.
				System.Uri url = new System.Uri(serverUrl);

				// Make test request to target server
				System.Net.WebRequest.Create(url).GetResponse().Close();
			}
			catch (Exception e)
			{
				throw new Exception("Failed to validate the server URL. " + e.Message + " Please ensure the server URL you entered is correct, if the machine is remote ensure you are connected to the network / Internet, and the web server is running, then try again.");
			}
		}

		public string getEmail()
		{
			return email;
		}

		public void setEmail(string email)
		{
			this.email = email;
		}

		public int getDbType()
		{
			return dbType;
		}

		public string getDbTypeString()
		{
			// Returns an empty string for UNDEFINED_DB_TYPE or any code outside the four known
			// ones.
			string dbType = "";
			switch (getDbType())
			{
				case CSV_DB_TYPE:
					dbType = "csvdb";
					break;
				case MYSQL_DB_TYPE:
					dbType = "mysql";
					break;
				case WDSN_DB_TYPE:
					dbType = "dsn";
					break;
				case WDSNLESS_DB_TYPE:
					dbType = "dsnless";
					break;
			}

			return dbType;
		}

		public void setDbType(int dbType)
		{
			this.dbType = dbType;
		}

		public bool getCreateNewDb()
		{
			return createNewDb;
		}

		public void setCreateNewDb(bool createNewDb)
		{
			this.createNewDb = createNewDb;
		}

		public string getCsvDbDir()
		{
			return csvDbDir;
		}

		public void setCsvDbDir(string csvDbDir)
		{
			this.csvDbDir = csvDbDir;
		}

		public string getMySqlDbName()
		{
			return mySqlDbName;
		}

		public void setMySqlDbName(string mySqlDbName)
		{
			this.mySqlDbName = mySqlDbName;
		}

		public string getMySqlDbServer()
		{
			return mySqlDbServer;
		}

		public void setMySqlDbServer(string mySqlDbServer)
		{
			this.mySqlDbServer = mySqlDbServer;
		}

		public int getMySqlDbPort()
		{
			return mySqlDbPort;
		}

		public void setMySqlDbPort(int mySqlDbPort)
		{
			this.mySqlDbPort = mySqlDbPort;
		}

		public string getMySqlDbUser()
		{
			return mySqlDbUser;
		}

		public void setMySqlDbUser(string mySqlDbUser)
		{
			this.mySqlDbUser = mySqlDbUser;
		}

		public string getMySqlDbPassword()
		{
			return mySqlDbPassword;
		}

		public void setMySqlDbPassword(string mySqlDbPassword)
		{
			this.mySqlDbPassword = mySqlDbPassword;
		}

		// Email server properties

		public string getEmailServerName()
		{
			return emailServerName;
		}

		public void setEmailServerName(string emailServerName)
		{
			this.emailServerName = emailServerName;
		}

		public void deployWebTest()
		{
			// Places the web root test file where the web content will go: by direct copy on the
			// local machine or by FTP upload to the remote web root, creating the content
			// directory first in both cases.
			if (getServerIsLocalHost())
			{
				string webContentFullDir = getWebContentFullDir();

				// Make sure that the dir exists
				DirectoryInfo currentDir = new DirectoryInfo(webContentFullDir);
				currentDir.Create();

				// Copy privitec_webroot_test.xml file to the same directory that the web content is deployed to
				System.IO.FileInfo sourceFile = new System.IO.FileInfo(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"\test\privitec_webroot_test.xml");
				sourceFile.CopyTo(webContentFullDir + @"\privitec_webroot_test.xml", true);
			}
			else
			{
				// FTP test script to target server
				FtpClient ftp = getFtpClient();

				setStatus("Changing directories to the remote web root directory ...");
				// FTP to webroot - don't check if rel url dir is there
				ftp.chdir(getWebRootDir());

				// Create web content relative URL on remote host
				setStatus("Creating the remote web content directory ...");
				// An empty relative URL means the content lives directly in the web root, so no
				// directory is created.
				if (getWebContentRelUrl().Length > 0)
					ftp.makeDirPath(getDirPath(getWebContentRelUrl()));

				setStatus("Deploying web test content ...");
				// ASCII mode is chosen because the test file is XML text.
				ftp.setBinaryMode(false);
				ftp.upload(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"\test\privitec_webroot_test.xml");
			}
		}

		public void testWeb()
		{
			// The URL is built from the server URI, the content path and the test file name; the
			// request throws on HTTP errors, and a reply whose status is not "success" throws
			// here.
			System.Uri url = new System.Uri(getServerAbsUriString() + "/" + getWebContentRelUrl() + "/" + WEBROOT_TEST_FILE_NAME);

			// Make request to target server
			HttpWebRequest webrequest = (HttpWebRequest) WebRequest.Create(url);
			HttpWebResponse response = (HttpWebResponse) webrequest.GetResponse();

			XmlDocument xml = new XmlDocument();
			xml.Load(response.GetResponseStream());
			response.Close();

			XmlElement r = (XmlElement) xml.GetElementsByTagName("response").Item(0);
			string status = r.GetAttribute("status");

			if (!status.Equals("success"))
				throw new Exception("Status of retrieved XML did not indicate success.");
		}

		public void undeployWebTest()
		{
			// Delete web test XML file 
			if (getServerIsLocalHost())
			{
				// The local path is built with the host type's separator, so hostType must be set
				// for the path to resolve.
				System.IO.FileInfo file = new System.IO.FileInfo(getWebRootDir() + getServerDirSeparator() + getWebContentRelUrl() + getServerDirSeparator() + WEBROOT_TEST_FILE_NAME);
				file.Delete();
			}
			else
			{
				FtpClient ftp = getFtpClient();
				setStatus("Removing the web content test from the remote server ...");
				// Deletes by bare file name, so this relies on the reused FTP session still being
				// in the web content directory from deployWebTest.
				ftp.deleteRemoteFile(WEBROOT_TEST_FILE_NAME);
				ftp.close();
			}
		}

		public string getWebContentRelUrl()
		{
			return webContentRelUrl;
		}

		public void setWebContentRelUrl(string webContentRelUrl)
		{
			this.webContentRelUrl = webContentRelUrl;
		}

		public string getKey()
		{
			return key;
		}

		public void setKey(string key)
		{
			this.key = key;
		}

		public string getServerDirSeparator()
		{
			// Returns an empty string when the host type is undefined, which joins path parts with
			// nothing between them.
			string serverDirSeparator = "";

			switch (getHostType())
			{
				case WINDOWS_HOST_TYPE:
					serverDirSeparator = "\\";
					break;
				case UNIX_HOST_TYPE:
					serverDirSeparator = "/";
					break;
			}

			return serverDirSeparator;
		}

		// FTP Server properties

		public string getFtpServer()
		{
			return ftpServer;
		}

		public void setFtpServer(string ftpServer)
		{
			this.ftpServer = ftpServer;
		}

		public int getFtpPort()
		{
			return ftpPort;
		}

		public void setFtpPort(int ftpPort)
		{
			this.ftpPort = ftpPort;
		}

		public string getFtpUser()
		{
			return ftpUser;
		}

		public void setFtpUser(string ftpUser)
		{
			this.ftpUser = ftpUser;
		}

		public string getFtpPassword()
		{
			return ftpPassword;
		}

		public void setFtpPassword(string ftpPassword)
		{
			this.ftpPassword = ftpPassword;
		}

		/// <summary>
		/// Virtual so a subclass can supply the archive name some other way than through the stored
		/// field.
		/// </summary>
		public virtual string getInstallerFileName()
		{
			return installerFileName;
		}

		public void setInstallerFileName(string installerFileName)
		{
			this.installerFileName = installerFileName;
		}

		private void setDateTimeStamp()
		{
			DateTime dt = DateTime.Now;
 
			// Year is padded to four digits and the other fields to two, with hyphens inside the
			// date and time and an underscore between them, so the folder names sort by time.
			dateTimeStamp = string.Format(@"{0,0:D4}-{1,0:D2}-{2,0:D2}_{3,0:D2}-{4,0:D2}-{5,0:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
		}

		public string getDateTimeStamp()
		{
			return dateTimeStamp;
		}

		public void install()
		{
			// Runs in four phases: rewrite all scripts and web content into local deploy
			// subfolders, copy or delete them on the target locally or by FTP, optionally create
			// or remove the database, then report success to the main form; any exception stops
			// the remaining steps and is shown in a dialog.
			try
			{
				// Open scripts directory and count the files
				setStatus("Configuring files in local working directory ...");
				DirectoryInfo scriptsDir = new DirectoryInfo(getDeployScriptsDir());
				System.IO.FileInfo[] scriptsDirInfos = scriptsDir.GetFiles();

				// Open web content directory and count the files
				DirectoryInfo webContentDir = new DirectoryInfo(getDeployWebContentDir());
				System.IO.FileInfo[] webContentDirInfos = webContentDir.GetFiles();

				// Set up progress bars
				ProgressBar configureProgBar = getConfigureProgressBar();
				configureProgBar.Minimum = 0;
				// The configure bar counts every script and content file once; the two install
				// bars count their own file sets.
				configureProgBar.Maximum = scriptsDirInfos.Length + webContentDirInfos.Length;
				configureProgBar.Step = 1;

				ProgressBar installScriptProgBar = getInstallScriptProgressBar();
				installScriptProgBar.Minimum = 0;
				installScriptProgBar.Maximum = scriptsDirInfos.Length;
				installScriptProgBar.Step = 1;
		
				ProgressBar installContentProgBar = getInstallContentProgressBar();
				installContentProgBar.Minimum = 0;
				installContentProgBar.Maximum = webContentDirInfos.Length;
				installContentProgBar.Step = 1;

				// Ensure scriptsDir + path exists for configured installer files
				DirectoryInfo configScriptsDirInfo = new DirectoryInfo(getDeployScriptsDir() + "\\" + DEPLOY_DIR);
				// Configured scripts go into a deploy subfolder next to the unpacked originals, so
				// the originals stay untouched and can be configured again.
				if (!configScriptsDirInfo.Exists)
					configScriptsDirInfo.Create();

				// Configure scripts only - save as deploy files locally
				for (int i = 0; i < scriptsDirInfos.Length; i++)
				{
					string outputScriptFile = getDeployScriptsDir() + @"\" + scriptsDirInfos[i].Name;
					string outputConfigScriptFile = getDeployScriptsDir() + @"\" + DEPLOY_DIR + @"\" + scriptsDirInfos[i].Name;
					// Each script is read whole, passed through the subclass's configureScript and
					// written under the same name in the deploy subfolder.
					writeFile(outputConfigScriptFile, configureScript(readFile(outputScriptFile)));
					configureProgBar.PerformStep();
				}

				// Ensure config dir for web content exists
				DirectoryInfo configWebContentDirInfo = new DirectoryInfo(getDeployWebContentDir() + "\\" + DEPLOY_DIR);
				if (!configWebContentDirInfo.Exists)
					configWebContentDirInfo.Create();

				// Configure web content - save as deploy files locally
				for (int i = 0; i < webContentDirInfos.Length; i++)
				{
					string inputWebContentFile = webContentDirInfos[i].Name;
					string inputWebContentFileFullPath = getDeployWebContentDir() + @"\" + inputWebContentFile;
					string outputConfigWebContentFile = getDeployWebContentDir() + @"\" + DEPLOY_DIR + @"\" + webContentDirInfos[i].Name;
				
					// Only names ending in ".xsl" or ".html" (case-sensitive) pass through
					// configureWebContent; images and other files are copied byte for byte.
					if (inputWebContentFile.EndsWith(".xsl") || inputWebContentFile.EndsWith(".html"))
					{
						writeFile(outputConfigWebContentFile, configureWebContent(readFile(inputWebContentFileFullPath)));
					}
					else
					{
						System.IO.FileInfo inputFileInfo = new System.IO.FileInfo(inputWebContentFileFullPath);
						inputFileInfo.CopyTo(outputConfigWebContentFile, true);
					}
					configureProgBar.PerformStep();
				}

				// Whether this is an install or an uninstall, the file lists come from the
				// unpacked archive, so uninstalling removes exactly the names that the archive
				// contains.
				if (getServerIsLocalHost())
				{
					if (operation == INSTALL_OPERATION)
					{
						setStatus("Deploying files to the local web server ...");

						// Install scripts
						for (int i = 0; i < scriptsDirInfos.Length; i++)
						{
							System.IO.FileInfo inputDeployFileInfo = new System.IO.FileInfo(getDeployScriptsDir() + @"\" + DEPLOY_DIR + @"\" + scriptsDirInfos[i].Name);
							// Copies from the configured deploy subfolder and overwrites any
							// existing file on the target.
							inputDeployFileInfo.CopyTo(getScriptFullDir() + "\\" + scriptsDirInfos[i].Name, true);
							installScriptProgBar.PerformStep();
						}

						// Install web content
						for (int i = 0; i < webContentDirInfos.Length; i++)
						{
							System.IO.FileInfo inputDeployFileInfo = new System.IO.FileInfo(getDeployWebContentDir() + @"\" + DEPLOY_DIR + @"\" + webContentDirInfos[i].Name);
							inputDeployFileInfo.CopyTo(getWebContentFullDir() + "\\" + webContentDirInfos[i].Name, true);
							installContentProgBar.PerformStep();
						}
					}
					else // UNINSTALL_OPERATION
					{
						setStatus("Removing files from the local web server ...");

						// Uninstall scripts
						for (int i = 0; i < scriptsDirInfos.Length; i++)
						{
							System.IO.FileInfo fileInfo = new System.IO.FileInfo(getScriptFullDir() + "\\" + scriptsDirInfos[i].Name);
							// FileInfo.Delete does not throw when the file is already absent, so a
							// partial earlier uninstall does not stop this loop.
							fileInfo.Delete();
							installScriptProgBar.PerformStep();
						}

						// Uninstall web content
						for (int i = 0; i < webContentDirInfos.Length; i++)
						{		
							System.IO.FileInfo fileInfo = new System.IO.FileInfo(getWebContentFullDir() + "\\" + webContentDirInfos[i].Name);
							fileInfo.Delete();
							installContentProgBar.PerformStep();
						}
					}
				}
				else // Remote host
				{
					setStatus("Connecting to the remote web server using FTP ...");
					FtpClient ftp = getFtpClient();
					
					if (operation == INSTALL_OPERATION)
					{
						// Set to ASCII mode
						setStatus("Deploying scripts to the remote web server web content relative dir ...");
						// Scripts are uploaded in ASCII mode so that line endings can be adjusted
						// by the transfer.
						ftp.setBinaryMode(false);

						// Change to remote scripts abs path
						ftp.chdir(getScriptFullDir());

						// FTP scripts
						for (int i = 0; i < scriptsDirInfos.Length; i++)
						{
							ftp.upload(getDeployScriptsDir() + @"\" + DEPLOY_DIR + @"\" + scriptsDirInfos[i].Name);
							// Unix targets need scripts to be executable, so each upload is
							// followed by setting mode 755.
							if (getHostType() == UNIX_HOST_TYPE)
								ftp.setPermissions("755", scriptsDirInfos[i].Name);
							installScriptProgBar.PerformStep();
						}

						// The session is closed and a new one obtained so the content upload
						// starts from a fresh directory and transfer mode.
						ftp.close();
						ftp = getFtpClient();

						// Set to binary mode - important for LogoImage images
						setStatus("Deploying web content to the remote web server webroot relative dir ...");
						// Binary mode keeps image bytes unchanged; the configured text content
						// goes through the same mode.
						ftp.setBinaryMode(true);

						// Change to remote web content abs path
						ftp.chdir(getWebContentFullDir());

						// FTP web content files
						for (int i = 0; i < webContentDirInfos.Length; i++)
						{
							ftp.upload(getDeployWebContentDir() + @"\" + DEPLOY_DIR + @"\" + webContentDirInfos[i].Name);
							installContentProgBar.PerformStep();
						}

						ftp.close();
					}
					else // UNINSTALL_OPERATION
					{
						// Remove scripts to the remote web server web content relative dir
						setStatus("Removing scripts from the remote web server web content relative dir ...");

						ftp = getFtpClient();
						ftp.chdir(getScriptFullDir());

						// Remove scripts
						for (int i = 0; i < scriptsDirInfos.Length; i++)
						{
							ftp.deleteRemoteFile(scriptsDirInfos[i].Name);
							installScriptProgBar.PerformStep();
						}

						ftp.close();

						// Remove web content to the remote web server webroot relative dir
						setStatus("Removing web content from the remote web server webroot relative dir ...");

						ftp = getFtpClient();
						ftp.chdir(getWebContentFullDir());

						// Remove web content files
						for (int i = 0; i < webContentDirInfos.Length; i++)
						{
							ftp.deleteRemoteFile(webContentDirInfos[i].Name);
							installContentProgBar.PerformStep();
						}

						ftp.close();
					}
					setStatus("Complete. Closing FTP connection ...");
					// Closes the session once more after either branch, whose own code has already
					// closed it.
					ftp.close();
				}

				// Database work is skipped entirely unless a new database was requested; uninstall
				// uses the same flag to decide whether to remove the tables.
				if (getCreateNewDb())
				{
					if (operation == INSTALL_OPERATION)
					{
						setStatus("Creating new database ...");

						// Create csvdb dir if necessary
						if (getDbType() == CSV_DB_TYPE)
						{
							if (getServerIsLocalHost())
							{
								// For CSV this is the CSV directory with slashes converted, which
								// the local file system also accepts.
								DirectoryInfo dbDir = new DirectoryInfo(getDbConnectInfo());
								dbDir.Create();
							}
							else
							{
								FtpClient ftp = getFtpClient();
								// Remotely the CSV directory path is parsed according to the host
								// type and created level by level through FTP.
								ftp.makeDirPath(getDirPath(getCsvDbDir()));
								ftp.close();
							}
						}

						ProgressBar databaseLoadPBar = getDatabaseLoadProgressBar();
						loadNewDb(databaseLoadPBar);
					}
					else // UNINSTALL_OPERATION
					{
						setStatus("Removing existing database ...");
						ProgressBar databaseLoadPBar = getDatabaseLoadProgressBar();
						unloadExistingDb(databaseLoadPBar);					
					}
				}

				// Save that install completed
				getMainForm().setInstalledOk(true);

				// Reached only when every earlier step has returned without throwing, so the main
				// form's success flag reflects a complete run.
				if (operation == INSTALL_OPERATION)
					setStatus("Install complete.");
				else
					setStatus("Uninstall complete.");
			}
			catch (Exception e)
			{
				// Every failure, including one during uninstall, is shown as an install failure
				// and clears the main form's success flag.
				new MessageForm("Install failed: " + e.Message).ShowDialog(mainForm);
				getMainForm().setInstalledOk(false);			
				setStatus("Install failed.");
			}
		}

		public Version getVersion()
		{
			return version;
		}

		public void setVersion(Version version)
		{
			this.version = version;
		}

		public byte[] readFile(string filePath)
		{
			// Reads the whole file with one Read call into a buffer sized by the file length.
			System.IO.FileStream fs = new FileStream(filePath, FileMode.Open, FileAccess.ReadWrite);
			int numBytesToRead = (int) fs.Length;
			byte[] bytes = new Byte[numBytesToRead];
			fs.Read(bytes, 0, numBytesToRead);
			fs.Close();
			
			return bytes;
		} 

		public void writeFile(string filePath, byte[] bytes)
		{
			// FileMode.Create truncates an existing file, so each configure pass replaces the
			// previous output.
			System.IO.FileStream fs = new FileStream(filePath, FileMode.Create, FileAccess.Write);
			fs.Write(bytes, 0, bytes.Length);
			fs.Flush();
			fs.Close();
		}

		public string getDbConnectInfo()
		{
			// Builds the database location string passed on to deployed scripts; it is empty for
			// an undefined database type.
			string connectInfo = "";

			if (getDbType() != UNDEFINED_DB_TYPE)
			{
				switch (getDbType())
				{
					case CSV_DB_TYPE:
						connectInfo = getCsvDbDir().Replace("\\", "/");
						break;
					case MYSQL_DB_TYPE:
						connectInfo = getMySqlDbName();
						// Server and port are added together or not at all, and likewise user and
						// password: name "db", server "srv", port 3306, user "u", password "p"
						// give "db:srv:3306,u,p".
						if (getMySqlDbServer().Length > 0 && getMySqlDbPort() > 0)
						{
							connectInfo = connectInfo + ":" + getMySqlDbServer() + ":" + getMySqlDbPort();
						}
						if (getMySqlDbUser().Length > 0 && getMySqlDbPassword().Length > 0)
						{
							connectInfo = connectInfo + "," + getMySqlDbUser() + "," + getMySqlDbPassword();
						}
						break;
					case WDSN_DB_TYPE:
						// DSN credentials are appended only when both user and password are
						// non-empty, in the form name,user,password.
						connectInfo = getDsnName();
						if (getDsnUser().Length > 0 && getDsnPassword().Length > 0)
						{
							connectInfo = connectInfo + "," + getDsnUser() + "," + getDsnPassword();
						}
						break;
					case WDSNLESS_DB_TYPE:
						connectInfo = getDsnLessConnectionString();
						break;
				}			
			}

			return connectInfo;
		}

		// Gets server abs path + server dir sep + webcontent rel url
		public string getWebContentFullDir()
		{
			// Used both as a local path and as an FTP directory, joined with the host type's
			// separator.
			return getWebRootDir() + getServerDirSeparator() + getWebContentRelUrl();
		}

		public string getAdminUser()
		{
			return adminUser;
		}

		public void setAdminUser(string adminUser)
		{
			this.adminUser = adminUser;
		}

		public string getAdminPassword()
		{
			return adminPassword;
		}

		public void setAdminPassword(string adminPassword)
		{
			this.adminPassword = adminPassword;
		}

		public string getUserFavoriteLinksDir()
		{
			// Check for favorites links dir, create if it doesn't exist
			string linkDir = (string) getUserShellFoldersRegKey().GetValue("Favorites") + "\\Links\\PriviTec";
			// Creates the folder on first use, so callers can write shortcuts into it straight
			// away.
			DirectoryInfo dirInfo = new DirectoryInfo(linkDir);
			if (!dirInfo.Exists)
				dirInfo.Create();
			return linkDir;
		}

		public string getUserDesktopDir()
		{
			// Check for desktop dir, create if it doesn't exist
			string desktopDir = (string) getUserShellFoldersRegKey().GetValue("Desktop") + "\\PriviTec";
			DirectoryInfo dirInfo = new DirectoryInfo(desktopDir);
			if (!dirInfo.Exists)
				dirInfo.Create();
			return desktopDir;
		}

		public RegistryKey getUserShellFoldersRegKey()
		{
			// Reads the current user's shell folder paths from the registry; Favorites and Desktop
			// values are looked up in this key.
			return Registry.CurrentUser.OpenSubKey("Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\Shell Folders");
		}

		public void createInternetShortcut(string folderName, string shortcutName, string url)
		{
			// Writes an internet shortcut file with the URL in both the DEFAULT and
			// InternetShortcut sections; an existing shortcut of the same name is overwritten.
			System.IO.FileStream f = new FileStream(folderName + @"\" + shortcutName + ".url", FileMode.Create, FileAccess.Write);
			System.IO.StreamWriter s = new StreamWriter(f);
			s.WriteLine("[DEFAULT]");
			s.WriteLine("BASEURL=" + url);
			s.WriteLine("[InternetShortcut]");
			s.WriteLine("URL=" + url);
			s.Flush();
			s.Close();
			f.Close();
		}

		public virtual string getProductStartPageFullUrl()
		{
			// Virtual so a product can point its start shortcut elsewhere; by default it is the
			// web start page.
			return getWebStartPageFullUrl();
		}

		public string getWebStartPageFullUrl()
		{
			// Combines server URI, content path and start page, each joined by "/".
			return getWebContentFullUrl() + "/" + getWebStartPage();
		}

		public string getWebContentFullUrl()
		{
			return getServerAbsUriString() + "/" + getWebContentRelUrl();
		}

		public void setMainForm(MainForm mainForm)
		{
			this.mainForm = mainForm;
		}

		public void setConfigureProgressBar(ProgressBar configureProgressBar)
		{
			this.configureProgressBar = configureProgressBar;
		}

		public ProgressBar getConfigureProgressBar()
		{
			return configureProgressBar;
		}

		public void setInstallScriptProgressBar(ProgressBar installScriptProgressBar)
		{
			this.installScriptProgressBar = installScriptProgressBar;
		}

		public ProgressBar getInstallScriptProgressBar()
		{
			return installScriptProgressBar;
		}

		public void setInstallContentProgressBar(ProgressBar installContentProgressBar)
		{
			this.installContentProgressBar = installContentProgressBar;
		}

		public ProgressBar getInstallContentProgressBar()
		{
			return installContentProgressBar;
		}

		public void setDatabaseLoadProgressBar(ProgressBar databaseLoadProgressBar)
		{
			this.databaseLoadProgressBar = databaseLoadProgressBar;
		}		

		public ProgressBar getDatabaseLoadProgressBar()
		{
			return databaseLoadProgressBar;
		}

		public MainForm getMainForm()
		{
			return mainForm;
		}

		public FtpClient getFtpClient()
		{
			// Initialize a new client obj only if none exists or it is no longer logged in
			if (ftpClient == null || !ftpClient.isLoggedIn())
			{
				// A new session reads the FTP properties at this moment, so changes to them take
				// effect only when the cached session is no longer logged in.
				ftpClient = new FtpClient();
				ftpClient.setRemoteHost(getFtpServer());
				ftpClient.setRemotePort(getFtpPort());
				ftpClient.setRemoteUser(getFtpUser());
				ftpClient.setRemotePass(getFtpPassword());

				setStatus("Logging into remote server using FTP ...");
				ftpClient.login();
			}

			return ftpClient;
		}

		public DirPath getDirPath(string path)
		{
			// Returns null for an undefined host type.
			DirPath dirPath = null;

			switch (getHostType())
			{
				case WINDOWS_HOST_TYPE:
					dirPath = new WindowsDirPath(path);
					break;
				case UNIX_HOST_TYPE:
					dirPath = new UnixDirPath(path);
					break;
			}

			return dirPath;
		}

		public long getTotalSize()
		{
			// Adds the byte sizes of the unpacked scripts and web content files, plus the example
			// tables only when a new database will be created; subfolders are not counted.
			long totalSize = 0;

			// Open scripts directory and count the bytes
			DirectoryInfo scriptsDir = new DirectoryInfo(getDeployScriptsDir());
			System.IO.FileInfo[] scriptDirInfos = scriptsDir.GetFiles();
			for (int i = 0; i < scriptDirInfos.Length; i++)
			{
				totalSize = totalSize + scriptDirInfos[i].Length;
			}

			// Open web content directory and count the bytes
			DirectoryInfo webContentDir = new DirectoryInfo(getDeployWebContentDir());
			System.IO.FileInfo[] webContentDirInfos = webContentDir.GetFiles();
			for (int i = 0; i < webContentDirInfos.Length; i++)
			{
				totalSize = totalSize + webContentDirInfos[i].Length;
			}

			// Open examples directory and count the bytes if we're creating a new db
			if (getCreateNewDb())
			{
				// Example tables are counted only here because they are loaded into the database,
				// not copied as files.
				DirectoryInfo examplesDir = new DirectoryInfo(getDeployExamplesDir());
				System.IO.FileInfo[] exampleDirInfos = examplesDir.GetFiles();
				for (int i = 0; i < exampleDirInfos.Length; i++)
				{
					totalSize = totalSize + exampleDirInfos[i].Length;
				}
			}

			return totalSize;
		}

		// Unpacks the PriviTec gzipped tarball to work dir
		public void unpackArchive()
		{
			try 
			{
				// Create deploy directory (named after date time stamp)
				DirectoryInfo deployDir = new DirectoryInfo(getDeployDirectory());
				// Creating the timestamped folder first gives the extractor a target; Create does
				// nothing if it already exists.
				deployDir.Create();
					
				// Open input stream
				Stream inStream = new GZipInputStream(File.OpenRead(getInstallerFilePath()));

				// Open tarArchive
				TarArchive tarArchive = TarArchive.CreateInputTarArchive(inStream, TarBuffer.DefaultBlockFactor);
				// The archive is gunzipped and untarred in one pass into the deploy folder, whose
				// top level is expected to hold the prefix and version folder used by
				// getDeploy*Dir.
				tarArchive.ExtractContents(getDeployDirectory());

				// Close tar archive
				tarArchive.CloseArchive();

				// Set progress bar
				getMainForm().setTotalSize(getTotalSize());

				// Save that we unpacked
				setIsUnpacked(true);
			} 
			catch (Exception e) 
			{
				// Failures are shown in a non-modal dialog and isUnpacked stays false, so callers
				// can check that flag before continuing.
				ExceptionDialog dialog = new ExceptionDialog(e, "Submit report for Support using button below.", getMainForm());
				dialog.Show();
			}
		}

		public bool getIsUnpacked()
		{
			return isUnpacked;
		}

		public void setIsUnpacked(bool isUnpacked)
		{
			this.isUnpacked = isUnpacked;
		}

		/// <summary>
		/// These capability flags default to false; subclasses override the basic ones, and the
		/// combined checks below derive from them.
		/// </summary>
		public virtual bool isWebBrowserPerl()
		{
			return false;
		}

		public virtual bool isMobilePhonePerl()
		{
			return false;
		}

		public virtual bool isMobilePhoneAsp()
		{
			return false;
		}

		public virtual bool isMobilePhone()
		{
			// True when either the ASP or the Perl variant is true.
			return (isMobilePhoneAsp() || isMobilePhonePerl()) ? true : false;
		}

		public virtual bool isWebBrowser()
		{
			return (isWebBrowserAsp() || isWebBrowserPerl()) ? true : false;
		}

		public virtual bool isWebBrowserAsp()
		{
			return false;
		}

		public virtual bool isPerl()
		{
			return false;
		}
		
		public virtual bool isAsp()
		{
			return false;
		}

		public void deployScriptTest()
		{
			// Configures the test script with the same rewriting as real scripts, saves it in the
			// deploy test folder, then copies it into the script directory or uploads it by FTP.
			setStatus("Configuring test script ...");

			// Read in script test
			System.IO.FileStream fileStream = new FileStream(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"\test\" + getScriptTestFileName(), FileMode.Open, FileAccess.Read);
			int numBytesToRead = (int) fileStream.Length;
			byte[] bytes = new Byte[numBytesToRead];
			fileStream.Read(bytes, 0, numBytesToRead);
			fileStream.Close();

			// Configure it
			byte[] configTestBytes = configureScript(bytes);

			setStatus("Saving configured test script locally ...");
			// Save it
			string tempTestDir = getDeployDirectory() + @"\test";

			// Make sure that the dir exists
			DirectoryInfo currentDir = new DirectoryInfo(tempTestDir);
			currentDir.Create();

			// The configured copy is kept locally so that the same bytes can be copied or
			// uploaded.
			System.IO.FileStream fs = new FileStream(tempTestDir + @"\" + getScriptTestFileName(), FileMode.Create, FileAccess.Write);
			fs.Write(configTestBytes, 0, configTestBytes.Length);
			fs.Flush();
			fs.Close();

			if (getServerIsLocalHost())
			{
				setStatus("Copying test script to deploy on local machine ...");

				string scriptFullDir = getScriptFullDir();

				// Make sure that the dir exists
				currentDir = new DirectoryInfo(scriptFullDir);
				currentDir.Create();

				System.IO.FileInfo sourceFile = new System.IO.FileInfo(tempTestDir + @"\" + getScriptTestFileName());
				sourceFile.CopyTo(scriptFullDir + @"\" + getScriptTestFileName(), true);
			}
			else
			{
				setStatus("FTPing test script to deploy on remote machine ...");

				// FTP test script to target server
				FtpClient ftp = getFtpClient();

				setStatus("Changing directories to the remote script directory ...");
				// FTP to scripts root - don't check if rel url dir is there
				ftp.chdir(getScriptDir());

				// Create script relative URL on remote host
				setStatus("Creating and changing to the remote script relative directory ...");

				// The FTP session starts from the script root and creates the relative script path
				// under it before the upload.
				ftp.makeDirPath(getDirPath(getScriptRelUrl()));

				setStatus("Deploying script test content ...");
				ftp.setBinaryMode(false);
				ftp.upload(tempTestDir + @"\" + getScriptTestFileName());

				// Unix targets need the test script to be executable so the web server can run it.
				if (getHostType() == UNIX_HOST_TYPE)
					ftp.setPermissions("755", getScriptTestFileName());
			}

			setStatus("Completed deploying test script.");
		}

		public void testScript()
		{
			setStatus("Requesting test script results over HTTP ...");

			// Requests the deployed test script over HTTP; a status other than "success" throws
			// before the subclass parses the reply.
			System.Uri url = new System.Uri(getScriptFullUrl() + "/" + getScriptTestFileName());

			// Make request to target server
			HttpWebRequest webrequest = (HttpWebRequest) WebRequest.Create(url);
			HttpWebResponse response = (HttpWebResponse) webrequest.GetResponse();

			setStatus("Processing response results ...");
			XmlDocument xml = new XmlDocument();
			xml.Load(response.GetResponseStream());
			response.Close();

			XmlElement r = (XmlElement) xml.GetElementsByTagName("response").Item(0);
			string status = r.GetAttribute("status");

			if (!status.Equals("success"))
				throw new Exception("Status of retrieved XML response did not indicate success.");

			// Runs only after a successful status, so subclasses can assume the script ran.
			processTestScriptResponse(xml);

			setStatus("Completed processing response.");
		}

		public void undeployScriptTest()
		{
			// Remove test script from the scripts directory
			if (getServerIsLocalHost())
			{
				setStatus("Deleting test script from local host ...");

				// The local path uses the host type's separator between the script directory and
				// the file name.
				System.IO.FileInfo file = new System.IO.FileInfo(getScriptFullDir() + getServerDirSeparator() + getScriptTestFileName());
				file.Delete();
			}
			else
			{
				setStatus("Removing test script from remote host ...");
				FtpClient ftp = getFtpClient();
				setStatus("Removing the script test from the remote server ...");
				// Deletes by bare name, relying on the reused FTP session still being in the
				// directory where deployScriptTest uploaded.
				ftp.deleteRemoteFile(getScriptTestFileName());
				ftp.close();
			}

			setStatus("Completed undeploying script test.");
		}

		public string getDeployScriptsDir()
		{
			// The deploy path is deploy folder, then prefix plus Version text, then the product
			// subfolder; Version 2.5 prints as "2.5", so prefix "abc_" gives "abc_2.5".
			return getDeployDirectory() + "\\" + getInstallerPrefix() + getVersion() + "\\" + getScriptsDir();
		}

		public string getDeployLibsDir()
		{
			return getDeployDirectory() + "\\" + getInstallerPrefix() + getVersion() + "\\" + getLibsDir();
		}

		public string getDeployWebContentDir()
		{
			return getDeployDirectory() + "\\" + getInstallerPrefix() + getVersion() + "\\" + getWebContentDir();
		}

		public string getDeployExamplesDir()
		{
			return getDeployDirectory() + "\\" + getInstallerPrefix() + getVersion() + "\\" + getExamplesDir();
		}

		public void loadNewDb(ProgressBar databaseLoadPBar)
		{
			// Builds all table objects first, deploys the loader script, refuses to continue if a
			// database already answers, then creates each table through the loader URL; the
			// finally block removes the loader whether or not this succeeded.
			try
			{
				// Create random user id to keep Admin (deploy) group private
				byte[] randomBytes = new byte[4];
				new System.Security.Cryptography.RNGCryptoServiceProvider().GetBytes(randomBytes);
				// A random unsigned value reduced modulo one million gives an id from 0 to 999999
				// as unpadded decimal text; this id names the admin group and item tables.
				string adminUserId = "" + (BitConverter.ToUInt32(randomBytes, 0) % 1000000);

				setStatus("Creating users table ...");

				User admin = new User(adminUserId, "1", getAdminUser(), getAdminPassword(), "PriviTec", "Administrator", getEmail(), "1");
				UserTable userTable = new UserTable();
				userTable.addUser(admin);

				setStatus("Loading example tables ...");

				// Example group rows are read from a fixed file in the unpacked examples folder.
				GroupTable egGroupTable = new GroupTable("eg", getDeployExamplesDir() + @"\oc_group_eg");

				GroupTable adminDeployGroupTable = new GroupTable(adminUserId);
				string adminGroupId = "1";
				Group adminTopLevelGroup = new Group(adminGroupId, "0", "Checklists", "All checklists.", "1", "1", "-1", "0");
				adminDeployGroupTable.addGroup(adminTopLevelGroup);

				ItemTable adminTopLevelItemTable = new ItemTable(adminUserId, adminGroupId);

				// Compute example group ids from filenames on disk in examples directory
				DirectoryInfo examplesDir = new DirectoryInfo(getDeployExamplesDir());
				System.IO.FileInfo[] exampleDirInfos = examplesDir.GetFiles();
				ArrayList exampleItemTables = new ArrayList();

				string itemFilePrefix = "oc_item_eg_";

				for (int i = 0; i < exampleDirInfos.Length; i++)
				{
					if (exampleDirInfos[i].Name.StartsWith(itemFilePrefix))
					{
						// The group id is the remainder of the file name after the prefix, so
						// "oc_item_eg_12" gives "12".
						string groupid = exampleDirInfos[i].Name.Substring(itemFilePrefix.Length);
						exampleItemTables.Add(new ItemTable("eg", groupid, getDeployExamplesDir() + "\\" + exampleDirInfos[i].Name));
					}
				}

				// Configure progress bar for all tables
				databaseLoadPBar.Minimum = 0;
				// Three steps for user, example group and admin group tables, one per example item
				// table, and four for the admin item, publish, advertise and sequence tables: five
				// example files give 12 steps.
				databaseLoadPBar.Maximum = 3 + exampleItemTables.Count + 1 + 1 + 1 + 1;
				databaseLoadPBar.Step = 1;

				setStatus("Deploying database loader ...");

				// Deploy db loader
				deployDbLoader();

				// Build db loader URL
				string dbLoaderUrl = getScriptFullUrl() + "/" + getDbLoaderFileName();

				setStatus("Checking database does not already exist ...");

				// Verify database does not already exist before we try to load it
				Entity entity = new Entity();
				// The existence check is inverted: a successful checkDbExists means a database is
				// already there and the load is refused; only a thrown check lets loading
				// continue.
				bool isFail = false;
				try 
				{
					// If we're successful, it already exists - bad
					entity.checkDbExists(dbLoaderUrl);
				}
				catch (Exception) 
				{
					isFail = true;
				}
				if (!isFail) 
				{
					throw new Exception("Failed to verify that database does not already exist. Please check that you are not attempting to load a new database over an existing database, and that you have network connectivity.");
				}

				// Create users table
				setStatus("Creating user table ...");

				userTable.create(dbLoaderUrl);
				databaseLoadPBar.PerformStep();

				// Create example tables
				setStatus("Creating example group table ...");

				egGroupTable.create(dbLoaderUrl);
				databaseLoadPBar.PerformStep();

				// Create admin group table
				setStatus("Creating admin group table ...");

				adminDeployGroupTable.create(dbLoaderUrl);
				databaseLoadPBar.PerformStep();

				for (int i = 0; i < exampleItemTables.Count; i++)
				{
					setStatus("Creating example item table " + (i + 1) + " of " + exampleItemTables.Count + " ...");

					// Create all item tables associated w/ the example groups
					((ItemTable) exampleItemTables[i]).create(dbLoaderUrl);
					databaseLoadPBar.PerformStep();
				}

				setStatus("Creating admin top level item table ...");

				// Create top level item table under "deploy" user
				adminTopLevelItemTable.create(dbLoaderUrl);
				databaseLoadPBar.PerformStep();

				setStatus("Creating publish table ...");

				// Create publish table
				PublishTable publishTable = new PublishTable();
				publishTable.create(dbLoaderUrl);
				databaseLoadPBar.PerformStep();

				setStatus("Creating advertise table ...");

				// Create advertise table
				AdvertiseTable advertiseTable = new AdvertiseTable();
				advertiseTable.create(dbLoaderUrl);
				databaseLoadPBar.PerformStep();

				setStatus("Creating sequence table ...");

				// Create sequence table
				SequenceTable sequenceTable = new SequenceTable();
				sequenceTable.create(dbLoaderUrl);
				databaseLoadPBar.PerformStep();
			}
			finally
			{
				// Runs on success and on failure, so the loader script does not stay on the server
				// after the call.
				setStatus("Undeploying database loader ...");

				// If there is an exception, undeploy to ensure that there are no left over
				// dbloader files on server
				undeployDbLoader();
			}

			// This status is only set when no exception escaped, since the finally block rethrows
			// any failure.
			if (operation == INSTALL_OPERATION)
				setStatus("Install complete.");
			else
				setStatus("Uninstall complete.");
		}

		public void deployDbLoader()
		{
			// Read in the db loader
			System.IO.FileStream fileStream = new FileStream(System.AppDomain.CurrentDomain.BaseDirectory.ToString() + @"\db\" + getDbLoaderFileName(), FileMode.Open, FileAccess.Read);
			// The loader is read from the application's db folder and passed through
			// configureScript, so it gets the same database and server settings as the product
			// scripts.
			int numBytesToRead = (int) fileStream.Length;
			byte[] bytes = new Byte[numBytesToRead];
			fileStream.Read(bytes, 0, numBytesToRead);
			fileStream.Close();

			byte[] configDbLoaderBytes = configureScript(bytes);		

			// Save it
			string dbLoaderDir = getDeployDirectory() + @"\db";

			// Make sure that the dir exists
			DirectoryInfo currentDir = new DirectoryInfo(dbLoaderDir);
			currentDir.Create();

			System.IO.FileStream fs = new FileStream(dbLoaderDir + @"\" + getDbLoaderFileName(), FileMode.Create, FileAccess.Write);
			fs.Write(configDbLoaderBytes, 0, configDbLoaderBytes.Length);
			fs.Flush();
			fs.Close();

			if (getServerIsLocalHost())
			{
				// Locally the configured loader is copied into the script directory, overwriting
				// any earlier copy.
				System.IO.FileInfo sourceFile = new System.IO.FileInfo(getDeployDirectory() + @"\db\" + getDbLoaderFileName());

				string fileDest = getScriptFullDir() + @"\" + getDbLoaderFileName();
				sourceFile.CopyTo(fileDest, true);
			}
			else
			{
				// FTP the db loader file to the server
				FtpClient ftp = getFtpClient();
				// Remotely it is uploaded into the script directory and made executable on Unix
				// hosts.
				ftp.chdir(getScriptFullDir());
				ftp.upload(getDeployDirectory() + @"\db\" + getDbLoaderFileName());
				if (getHostType() == UNIX_HOST_TYPE)
					ftp.setPermissions("755", getDbLoaderFileName());
				ftp.close();
			}
		}

		public void undeployDbLoader()
		{
			// Removes the loader from the same script directory used by deployDbLoader.
			if (getServerIsLocalHost())
			{
				// Delete the db loader file
				System.IO.FileInfo file = new System.IO.FileInfo(getScriptFullDir() + @"\" + getDbLoaderFileName());
				file.Delete();
			}
			else
			{
				// Delete the db loader file from the server over FTP
				FtpClient ftp = getFtpClient();
				ftp.chdir(getScriptFullDir());
				ftp.deleteRemoteFile(getDbLoaderFileName());
				ftp.close();
			}
		}

		public string getDsnName()
		{
			return dsnName;
		}
	
		public void setDsnName(string dsnName)
		{
			this.dsnName = dsnName;
		}

		public string getDsnLessConnectionString()
		{
			return dsnLessConnectionString;
		}

		public void setDsnLessConnectionString(string dsnLessConnectionString)
		{
			this.dsnLessConnectionString = dsnLessConnectionString;
		}

		public string getDsnUser()
		{
			return dsnUser;
		}

		public void setDsnUser(string dsnUser)
		{
			this.dsnUser = dsnUser;
		}

		public string getDsnPassword()
		{
			return dsnPassword;
		}

		public void setDsnPassword(string dsnPassword)
		{
			this.dsnPassword = dsnPassword;
		}

		public int Operation
		{
			get {return operation;}
			set {operation = value;}
		}

		public void unloadExistingDb(ProgressBar databaseLoadPBar)
		{
			// Deploys the loader, requires checkDbExists to succeed, asks the loader to drop all
			// tables and fills the progress bar in one step; the loader is removed in finally.
			try
			{
				setStatus("Deploying database loader ...");

				deployDbLoader();

				// Build db loader URL
				Entity entity = new Entity();
				string dbLoaderUrl = getScriptFullUrl() + "/" + getDbLoaderFileName();

				setStatus("Checking database already exists ...");

				// Verify database exists before we try to unload it
				entity.checkDbExists(dbLoaderUrl);

				setStatus("Unloading database ...");

				// Unload all tables
				entity.unloadDb(dbLoaderUrl);

				// Off one progress - set to finished all at once
				databaseLoadPBar.Minimum = 0;
				// Unloading is a single request, so the bar goes from empty to full in one step.
				databaseLoadPBar.Maximum = 1;
				databaseLoadPBar.Step = 1;
				databaseLoadPBar.PerformStep();
			}
			finally
			{
				setStatus("Undeploying database loader ...");

				// If there is an exception, undeploy to ensure that there are no left over
				// dbloader files on server
				undeployDbLoader();
			}

			if (operation == INSTALL_OPERATION)
				setStatus("Install complete.");
			else
				setStatus("Uninstall complete.");
		}

		/// <summary>
		/// Empty hook for products that deploy extra libraries; the base installer deploys none.
		/// </summary>
		public virtual void deployLibs()
		{
		}

		/***********************************************************************/
		// PRIVITEC LOG PRODUCT ONLY METHODS
		/***********************************************************************/

		// Replace relevant css tags in file w/ style prefs
		private byte[] configureStyle(byte[] input)
		{
			// Decodes with the system default encoding, replaces four placeholder tokens with the
			// color scheme values, copies the scheme's icon files into the web content folder, and
			// encodes back with the same encoding.
			string inputStr = System.Text.Encoding.Default.GetString(input, 0, input.Length);

			// Replace COLOR_1_TAG w/ styleColorScheme.buttonBack
			Regex regex = new Regex("COLOR_1_TAG");
			// StyleColorScheme must be set before this runs; each token is replaced wherever it
			// occurs.
			inputStr = regex.Replace(inputStr, this.styleColorScheme.buttonBack);

			// Replace COLOR_4_TAG w/ styleColorScheme.subBody
			regex = new Regex("COLOR_4_TAG");
			inputStr = regex.Replace(inputStr, this.styleColorScheme.subBody);

			// Replace COLOR_5_TAG w/ styleColorScheme.tableEvenRow
			regex = new Regex("COLOR_5_TAG");
			inputStr = regex.Replace(inputStr, this.styleColorScheme.tableEvenRow);

			// Replace COLOR_6_TAG w/ styleColorScheme.tableOddRow
			regex = new Regex("COLOR_6_TAG");
			inputStr = regex.Replace(inputStr, this.styleColorScheme.tableOddRow);

			// Set icons directory path and copy the icons to the webcontent root dir
			DirectoryInfo dir = new DirectoryInfo(getDeployWebContentDir() + @"\Skins\" + this.styleColorScheme.iconsPath);
			// Icons are copied into the unpacked web content folder, so they are counted and
			// deployed with the rest of the content by install.
			System.IO.FileInfo[] files = dir.GetFiles();
			foreach (System.IO.FileInfo file in files)
			{
				file.CopyTo(getDeployWebContentDir() + @"\" + file.Name, true); 
			}

			// Convert back to bytes and return
			return System.Text.Encoding.Default.GetBytes(inputStr);
		}

		public void updateStyle()
		{
			// Read in style template
			setStatus("Reading style template ...");
			// Reads the style template from the unpacked web content, applies the color scheme and
			// writes Style.css beside it, so it must run after unpacking and before install.
			System.IO.FileStream fileStream = new FileStream(getDeployWebContentDir() + @"\Style_TEMPLATE.css", FileMode.Open, FileAccess.ReadWrite);
			int numBytesToRead = (int) fileStream.Length;
			byte[] bytes = new Byte[numBytesToRead];
			fileStream.Read(bytes, 0, numBytesToRead);
			fileStream.Close();

			// Configure it
			setStatus("Updating style template with preferences ...");
			byte[] config = configureStyle(bytes);

			// Save it
			setStatus("Saving new style locally ...");
			System.IO.FileStream fs = new FileStream(getDeployWebContentDir() + @"\Style.css", FileMode.Create, FileAccess.Write);
			fs.Write(config, 0, config.Length);
			fs.Flush();
			fs.Close();

			setStatus("Ready.");
		}

		public virtual bool productExpires()
		{
			// Virtual default that reports the product as expiring; subclasses may override it.
			return true;
		}
	}
}
