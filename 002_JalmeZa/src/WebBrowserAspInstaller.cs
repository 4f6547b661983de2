/*
 * Describes the ASP edition of the web browser product to the installer framework: its display
 * text, installer file location, start page and numeric product id. The product name passed in
 * picks the edition, "webBrowserAsp" for lite or "webBrowserAspDeluxe" for deluxe, and that choice
 * drives the product id and expiry answers. The installer file name and version both come from the
 * shared prefix and are resolved once in the constructor.
 */
using System;
using System.Windows.Forms;

/* This installer installs on a Windows webserver with IIS and an ASP engine
 * with MS-SQL Server.  
 * 
 * For details on how to install an PriviTec web on Windows, consult the 
 * doc/WebBrowserAspInstaller.txt file.
 * 
 */
namespace JalmeZa
{
	public class WebBrowserAspInstaller : AspInstaller
	{
		public const string INSTALLER_PREFIX = 
			"privitec-web-asp-";

        /** Must choose the productName to install:
         * webBrowserAsp or
         * webBrowserAspDeluxe
         */
		private string productName;
		
		public WebBrowserAspInstaller (string productName, 
		                               int operation, 
		                               MainForm mainForm, 
		                               Label statusLabel)
			: base (operation, mainForm, statusLabel)
		{
			// ProductName must be set before IsLite or IsDeluxe is read; a null name makes their
			// Equals calls throw.
			ProductName = productName;
			setInstallerFileName(getMyInstallerFileName());
			setVersion(Installer.getInstallerVersion(INSTALLER_PREFIX));
		}
		
		public static Version getInstallerVersion()
		{
			return Installer.getInstallerVersion(INSTALLER_PREFIX);
		}			
		
		public string getMyInstallerFileName()
		{
			return Installer.getInstallerFileName(INSTALLER_PREFIX);			
		}	
		
		public override int getProductMajorVersion()
		{
			// Reads the major part of the version that the constructor set from the prefix.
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
			return "PriviTec Web Browser - ASP";
		}
		
		public override string getProductDescription()
		{
			return "Installs on web servers with ASP support and an SQL Server " +
				   "database and enables secure access to PriviTec hyperlinked checklists from your " +
				   "Internet Explorer web browser.";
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
		
		public override bool isWebBrowserAsp()
		{
			return true;
		}
		
		/// <summary>
		/// Lite gives 2 and deluxe gives 6; any other name leaves -1.
		/// </summary>
		public override int getProductId()
		{
			int productId = -1;
			
			if (IsLite) {
				productId = 2;
			} else if (IsDeluxe) {
				productId = 6;
			}
			return productId;
		}
		
		public bool IsLite
		{
			get { return ProductName.Equals("webBrowserAsp"); }
		}

		public bool IsDeluxe
		{
			get { return ProductName.Equals("webBrowserAspDeluxe"); }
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
