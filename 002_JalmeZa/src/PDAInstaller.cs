using System;
using System.IO;
using System.Xml;
using System.Windows.Forms;

namespace JalmeZa
{
	/// <summary>
	/// Installer of a handheld (PDA) product: nothing goes to a web server; the product's CAB file
	/// for the device's processor, and the .NET Compact Framework's when the device lacks it, are put
	/// in the My Documents folder that ActiveSync copies to the device.
	/// </summary>
	public class PDAInstaller : Installer
	{
		// the product's CAB files, one a processor, in this folder of the products folder
		public const string CAB_DIR = "ppc";
		public const string PRODUCT_NAME = "pocketPc";
		public const int MAJOR_VERSION = 5;

		private string processorType;
		private string myDocumentsDir;
		private bool netCfInstalled = false;

		public PDAInstaller()
			: base(INSTALL_OPERATION, null, null)
		{
		}

		public void setProcessorType(string processorType)
		{
			this.processorType = processorType;
		}

		public void setMyDocumentsDir(string myDocumentsDir)
		{
			this.myDocumentsDir = myDocumentsDir;
		}

		public void setNetCfInstalled(bool netCfInstalled)
		{
			this.netCfInstalled = netCfInstalled;
		}

		public string getCabFileName()
		{
			return "PriviTec." + processorType + ".CAB";
		}

		public string getNetCfCabFileName()
		{
			return "netcf.core.ppc3." + processorType.ToLower() + ".cab";
		}

		// Copies the product's CAB file for the processor type to the My Documents folder, and
		// downloads the .NET Compact Framework's CAB file there when it is not installed
		public void copyCabFiles(Form owner)
		{
			if (processorType == null || processorType.Length == 0)
				throw new Exception("Processor type is required. Please choose the processor type of your Pocket PC.");

			if (myDocumentsDir == null || myDocumentsDir.Length == 0 || !Directory.Exists(myDocumentsDir))
				throw new Exception("The My Documents directory \"" + myDocumentsDir + "\" does not exist. Please choose the Pocket PC My Documents directory that ActiveSync created on this PC.");

			System.IO.FileInfo cabFile = new System.IO.FileInfo(getInstallerFilesDirectory() + "\\" + CAB_DIR + "\\" + getCabFileName());
			if (!cabFile.Exists)
				throw new Exception("No PriviTec CAB file for the processor type " + processorType + " was found.");
			cabFile.CopyTo(myDocumentsDir + "\\" + getCabFileName(), true);

			if (!netCfInstalled)
			{
				DownloadForm downloadForm = new DownloadForm(myDocumentsDir, getNetCfCabFileName(), "http://downloads.example/netcf/" + getNetCfCabFileName());
				downloadForm.Show(owner);
				try
				{
					downloadForm.execute();
				}
				finally
				{
					downloadForm.Close();
				}
			}
		}

		public override string getProductName()
		{
			return PRODUCT_NAME;
		}

		public override string getProductDisplayName()
		{
			return "PriviTec Pocket PC";
		}

		public override string getProductDescription()
		{
			return "Installs on Pocket PC devices with the .NET Compact Framework and syncs your PriviTec " +
				   "hyperlinked checklists with a PriviTec Web server.";
		}

		public override string getProductPurchaseUrl()
		{
			return "http://www.checklist-vendor.example/products/pocketpc";
		}

		public override int getProductMajorVersion()
		{
			return MAJOR_VERSION;
		}

		public override int getProductId()
		{
			// no id: not a web server product
			return -1;
		}

		public override string getInstallerFilePath()
		{
			return PRODUCTS_DIR + "\\" + CAB_DIR;
		}

		public override string getInstallerPrefix()
		{
			return CAB_DIR;
		}

		// n/a for a device product: nothing is deployed to a web server
		public override string getWebStartPage()
		{
			return "";
		}
		public override string getScriptsDir()
		{
			return "";
		}
		public override string getLibsDir()
		{
			return "";
		}
		public override string getWebContentDir()
		{
			return "";
		}
		public override string getExamplesDir()
		{
			return "";
		}
		public override string getDefaultWebRootDir()
		{
			return "";
		}
		public override string getDefaultCgiBinRootDir()
		{
			return "";
		}
		public override string getScriptTestFileName()
		{
			return "";
		}
		public override string getScriptFullDir()
		{
			return "";
		}
		public override string getScriptDir()
		{
			return "";
		}
		public override string getScriptRelUrl()
		{
			return "";
		}
		public override string getScriptFullUrl()
		{
			return "";
		}
		public override string getDbLoaderFileName()
		{
			return "";
		}
		public override byte[] configureScript(byte[] input)
		{
			return input;
		}
		public override byte[] configureWebContent(byte[] input)
		{
			return input;
		}
		public override void processTestScriptResponse(XmlDocument xml)
		{
			// not used
		}
	}
}
