/*
 * Describes the Perl CGI edition of the web browser product to the installer framework: its
 * display text, installer file location, start page and numeric product id. The product name
 * passed in picks the edition, "webBrowserPerl" for lite or "webBrowserPerlDeluxe" for deluxe, and
 * that choice drives the product id and expiry answers. The installer file name and version both
 * come from the shared prefix, and the constructor resolves them once.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Data.SqlClient;
using System.Web;
using PrimeSense.NITE.Net.FTP;

/**
 * This installer installs an PriviTec web on a CGI-BIN enabled 
 * web server (Unix or Windows).
 * 
 * For more detailed instructions on how to install PriviTec Web
 * on a CGI-BIN enabled web server, consult the doc/WebBrowserPerlInstaller.txt
 * file.
 * 
 */
namespace JalmeZa
{
	public class WebBrowserPerlInstaller : PerlInstaller
	{
		public const string INSTALLER_PREFIX = "privitec-web-perl-";

        /** Must choose productName to install:
         * webBrowserPerl or
         * webBrowserPerlDeluxe
         */
		private string productName;
		
		/// <summary>
		/// This static method lets callers read the version for the prefix without creating an
		/// installer.
		/// </summary>
		public static Version getInstallerVersion() 
		{ 
			return Installer.getInstallerVersion(INSTALLER_PREFIX);
		}
		
		public string getMyInstallerFileName()
		{
			return Installer.getInstallerFileName(INSTALLER_PREFIX);			
		}	

		public WebBrowserPerlInstaller (string productName,
		                                int operation, 
		                                MainForm mainForm, 
		                                Label statusLabel)
			: base (operation, mainForm, statusLabel)
		{
			// ProductName must be set before IsLite or IsDeluxe is read; a null name makes their
			// Equals calls throw.
			ProductName = productName;
			setInstallerFileName(getMyInstallerFileName());
			// getProductMajorVersion reports the version stored here, through getVersion.
			setVersion(Installer.getInstallerVersion(INSTALLER_PREFIX));
		}
		
		public override int getProductMajorVersion()
		{
			return getVersion().getMajor();
		}
		
		public string ProductName
		{
			set { productName = value; }
			get { return productName; }
		}
		
		public override string getProductName()
		{
			return ProductName;
		}
		
		public override string getProductDisplayName()
		{
			return "PriviTec Web Browser - Perl";
		}
		
		public override string getProductDescription()
		{
			return "Installs on web servers with Perl CGI-BIN support and either a simple CSV file or MySQL database and " +
				   "enables secure access to PriviTec hyperlinked checklists from your Internet Explorer web browser.";
		}

		public override string getProductPurchaseUrl()
		{
			return "http://www.checklist-vendor.example/products/web";
		}
		
		/// <summary>
		/// The path is relative, formed from the products folder, a backslash, and the file name
		/// found for the prefix.
		/// </summary>
		public override string getInstallerFilePath()
		{
			return "products\\" + 
				Installer.getInstallerFileName(INSTALLER_PREFIX);
		}
		
		public override string getInstallerPrefix()
		{
			return INSTALLER_PREFIX;
		}
		
		public override string getWebStartPage()
		{
			return "index.html";
		}
		
		public override bool isWebBrowserPerl()
		{
			return true;
		}
		
		/// <summary>
		/// Lite gives 0 and deluxe gives 5; any other name leaves -1.
		/// </summary>
		public override int getProductId()
		{
			int productId = -1;
			
			if (IsLite) {
				productId = 0;
			} else if (IsDeluxe) {
				productId = 5;
			}
			return productId;
		}
		
		public bool IsLite
		{
			get { return ProductName.Equals("webBrowserPerl"); }
		}

		public bool IsDeluxe
		{
			get { return ProductName.Equals("webBrowserPerlDeluxe"); }
		}
		
		/// <summary>
		/// Only the deluxe edition expires.
		/// </summary>
		public override bool productExpires()
		{
			return IsDeluxe;
		}
		
	}
}
