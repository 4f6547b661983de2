/*
 * Runs the install wizard as a tab control whose pages open one at a time through Next and Back.
 * Each Next handler checks its tab's fields and passes them to the Installer object that
 * pickInstaller creates from the product and type. isTabNeeded decides which pages the walk
 * visits, based on that installer, whether the server is local and the chosen database type. A
 * page can be selected only after goNext has enabled it, and changing the product disables every
 * later page, so the walk is redone for the new installer. The choices are saved to a profile file
 * beside the program when the window closes and loaded again at the next start. Read-only
 * properties expose each tab's reached state and values to the installer and the error report.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using JalmeZa.Installation;

namespace JalmeZa
{
	/// <summary>
	/// The wizard's own part: the controls the designer parts lay out, Next and Back over the tab pages,
	/// each tab's checks handed to the installer's setters, the profile of the choices, and what the
	/// error report (ExceptionDialog) reads.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		// Choices of the last run, loaded at the next start
		public const string PROFILE_FILE_NAME = "profile.xml";
		// Pages the help buttons and links open
		public const string HELP_URL = "http://www.vendor.example/products/help/";

		/// <summary>
		/// Controls laid out by the designer part, grouped by the tab page they sit on; the
		/// handlers below reach them directly by these names.
		/// </summary>
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage overviewTab;
		private System.Windows.Forms.Button nextAfterOverviewButton;
		private System.Windows.Forms.PictureBox productSuitePictureBox;
		private System.Windows.Forms.TabPage processTab;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Button backBeforeProcessButton;
		private System.Windows.Forms.Button nextAfterProcessButton;
		private System.Windows.Forms.TabPage productTab;
		private System.Windows.Forms.RadioButton uninstallRadioButton;
		private System.Windows.Forms.RadioButton installRadioButton;
		private System.Windows.Forms.Label label41;
		private System.Windows.Forms.Button nextAfterProductButton;
		private System.Windows.Forms.Button backBeforeProductButton;
		private System.Windows.Forms.LinkLabel linkLabel1;
		private System.Windows.Forms.ComboBox productTypeComboBox;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.ComboBox productNameComboBox;
		private System.Windows.Forms.Button productSelectHelpButton;
		private System.Windows.Forms.Label introSummaryLabel;
		private System.Windows.Forms.Label introTitle;
		private System.Windows.Forms.TabPage serverTab;
		private System.Windows.Forms.Button serverUrlHelpButton;
		private System.Windows.Forms.Button nextAfterServerButton;
		private System.Windows.Forms.Label serverNameLabel;
		private System.Windows.Forms.Label serverUrlDescriptionLabel;
		private System.Windows.Forms.TextBox serverNameTextBox;
		private System.Windows.Forms.Label serverNameTitleLabel;
		private System.Windows.Forms.Button backBeforeServerButton;
		private System.Windows.Forms.TabPage keyTabPage;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.CheckBox notifyMeAboutPriviTecUpdatesCheckBox;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.LinkLabel purchaseKeyLinkLabel;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button keyHelpButton;
		private System.Windows.Forms.Button nextAfterKeyButton;
		private System.Windows.Forms.Button backBeforeKeyButton;
		private System.Windows.Forms.Button evalKeyButton;
		private System.Windows.Forms.Label emailLabel;
		private System.Windows.Forms.TextBox emailTextBox;
		private System.Windows.Forms.TextBox keyTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label keyDescriptionLabel;
		private System.Windows.Forms.Label keyTitleLabel;
		private System.Windows.Forms.TabPage serverFileSystemTab;
		private System.Windows.Forms.Button cgiBinDirBrowserButton;
		private System.Windows.Forms.Button webRootDirBrowserButton;
		private System.Windows.Forms.Button perlBinDirBrowserButton;
		private System.Windows.Forms.Button serverFileSystemHelpButton;
		private System.Windows.Forms.Label serverFileSystemDescriptionLabel;
		private System.Windows.Forms.Button webServerBackButton;
		private System.Windows.Forms.Button webServerNextButton;
		private System.Windows.Forms.Label serverFileSystem;
		private System.Windows.Forms.TextBox cgiBinDirTextBox;
		private System.Windows.Forms.TextBox webRootDirTextBox;
		private System.Windows.Forms.TextBox perlBinDirTextBox;
		private System.Windows.Forms.ComboBox hostTypeComboBox;
		private System.Windows.Forms.Label cgiBinDirLabel;
		private System.Windows.Forms.Label webRootDirLabel;
		private System.Windows.Forms.Label hostTypeLabel;
		private System.Windows.Forms.Label perlBinDirLabel;
		private System.Windows.Forms.TabPage webServerTab;
		private System.Windows.Forms.Button webServerHelpButton;
		private System.Windows.Forms.ComboBox webServerTypeComboBox;
		private System.Windows.Forms.Label webServerTypeLabel;
		private System.Windows.Forms.Button nextAfterWebServerButton;
		private System.Windows.Forms.Button backBeforeWebServerButton;
		private System.Windows.Forms.GroupBox cgiBinRelPathUrlGroupBox;
		private System.Windows.Forms.Label cgiBinUrlValueLabel;
		private System.Windows.Forms.Label cgiBinUrlLabel;
		private System.Windows.Forms.TextBox cgiBinRelUrlTextBox;
		private System.Windows.Forms.Label cgiBinRelUrlLabel;
		private System.Windows.Forms.TextBox cgiBinBaseUrlTextBox;
		private System.Windows.Forms.Label cgiBinRelPathLabel;
		private System.Windows.Forms.Label webServerDescriptionLabel;
		private System.Windows.Forms.Label webServerLabel;
		private System.Windows.Forms.GroupBox webRelativePathGroupBox;
		private System.Windows.Forms.Label webRelativePathUrlValueLabel;
		private System.Windows.Forms.Label webRelativePathUrlLabel;
		private System.Windows.Forms.TextBox webRelativePathTextBox;
		private System.Windows.Forms.Label webRelativePathLabel;
		private System.Windows.Forms.TabPage ftpTab;
		private System.Windows.Forms.Button ftpHelpButton;
		private System.Windows.Forms.TextBox ftpPortTextBox;
		private System.Windows.Forms.Label ftpPortLabel;
		private System.Windows.Forms.TextBox ftpPasswordTextBox;
		private System.Windows.Forms.Label ftpPasswordLabel;
		private System.Windows.Forms.TextBox ftpUserTextBox;
		private System.Windows.Forms.Label ftpUserLabel;
		private System.Windows.Forms.TextBox ftpServerTextBox;
		private System.Windows.Forms.Label ftpServerLabel;
		private System.Windows.Forms.Button nextAfterFtpButton;
		private System.Windows.Forms.Button backBeforeFtpButton;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label ftpTitleLabel;
		private System.Windows.Forms.TabPage testServerTab;
		private System.Windows.Forms.Button testServerHelpButton;
		private System.Windows.Forms.Button nextAfterTestServerButton;
		/// <summary>
		/// Each test step has a question, a check and a cross picture in the same place, and
		/// showTestIcon makes one of the three visible.
		/// </summary>
		private System.Windows.Forms.PictureBox crossExecuteScriptTestIcon;
		private System.Windows.Forms.PictureBox checkExecuteScriptTestIcon;
		private System.Windows.Forms.Label executeScriptTestLabel;
		private System.Windows.Forms.PictureBox crossUndeployScriptTestIcon;
		private System.Windows.Forms.PictureBox checkUndeployScriptTestIcon;
		private System.Windows.Forms.PictureBox questionUndeployScriptTestIcon;
		private System.Windows.Forms.PictureBox questionExecuteScriptTestIcon;
		private System.Windows.Forms.PictureBox crossDeployScriptTestIcon;
		private System.Windows.Forms.PictureBox checkDeployScriptTestIcon;
		private System.Windows.Forms.PictureBox questionDeployScriptTestIcon;
		private System.Windows.Forms.Label undeployScriptTestLabel;
		private System.Windows.Forms.PictureBox crossUndeployWebTestIcon;
		private System.Windows.Forms.PictureBox checkUndeployWebTestIcon;
		private System.Windows.Forms.PictureBox questionUndeployWebTestIcon;
		private System.Windows.Forms.PictureBox crossExecuteWebTestIcon;
		private System.Windows.Forms.PictureBox checkExecuteWebTestIcon;
		private System.Windows.Forms.PictureBox questionExecuteWebTestIcon;
		private System.Windows.Forms.PictureBox crossDeployWebTestIcon;
		private System.Windows.Forms.PictureBox checkDeployWebTestIcon;
		private System.Windows.Forms.PictureBox questionDeployWebTestIcon;
		private System.Windows.Forms.Label undeployWebTestLabel;
		private System.Windows.Forms.Label executeWebTestLabel;
		private System.Windows.Forms.Label deployWebTestLabel;
		private System.Windows.Forms.Button testServerButton;
		private System.Windows.Forms.Button backBeforeTestServer;
		private System.Windows.Forms.Label testServerDescriptionLabel;
		private System.Windows.Forms.Label testServerTitleLabel;
		private System.Windows.Forms.GroupBox webTestGroupBox;
		private System.Windows.Forms.Label deployScriptTestLabel;
		private System.Windows.Forms.GroupBox scriptTestGroupBox;
		private System.Windows.Forms.TabPage databaseTab;
		private System.Windows.Forms.Button databaseHelpButton;
		private System.Windows.Forms.Label databaseExistWarningLabel;
		private System.Windows.Forms.GroupBox priviTecAdminLoginGroupBox;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.TextBox adminPasswordTextBox;
		private System.Windows.Forms.Label adminPasswordLabel;
		private System.Windows.Forms.TextBox adminUserTextBox;
		private System.Windows.Forms.Label adminUserLabel;
		private System.Windows.Forms.CheckBox createNewDatabaseCheckBox;
		private System.Windows.Forms.Label createNewDatabaseLabel;
		private System.Windows.Forms.Button nextAfterDatabaseButton;
		private System.Windows.Forms.Button backBeforeDatabaseButton;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox databaseTypeComboBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label databaseTitleLabel;
		private System.Windows.Forms.TabPage csvDbTab;
		private System.Windows.Forms.Button csvDirBrowserButton;
		private System.Windows.Forms.Button csvDatabaseHelpButton;
		private System.Windows.Forms.Button nextAfterCsvDbButton;
		private System.Windows.Forms.Button backBeforeCsvDbButton;
		private System.Windows.Forms.TextBox csvDbDirectoryTextBox;
		private System.Windows.Forms.Label csvDbDirectoryLabel;
		private System.Windows.Forms.Label csvDbDescriptionLabel;
		private System.Windows.Forms.Label csvDbTitleLabel;
		private System.Windows.Forms.TabPage mysqlDbTab;
		private System.Windows.Forms.Button mySqlDatabaseHelpButton;
		private System.Windows.Forms.Button nextAfterMySqlDbButton;
		private System.Windows.Forms.Button backBeforeMySqlDbButton;
		private System.Windows.Forms.TextBox mySqlDbPasswordTextBox;
		private System.Windows.Forms.Label mySqlDbPasswordLabel;
		private System.Windows.Forms.TextBox mySqlDbUserTextBox;
		private System.Windows.Forms.Label mySqlDbUserLabel;
		private System.Windows.Forms.TextBox mySqlDbPortTextBox;
		private System.Windows.Forms.Label mySqlDbPortLabel;
		private System.Windows.Forms.TextBox mySqlDbServerTextBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.TextBox mySqlDbNameTextBox;
		private System.Windows.Forms.Label mySqlDbNameLabel;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label mySqlDbTitleLabel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.TabPage dsnTab;
		private System.Windows.Forms.Button windowsDsnHelpButton;
		private System.Windows.Forms.Button backBeforeDsnButton;
		private System.Windows.Forms.Button nextAfterDsnButton;
		private System.Windows.Forms.TextBox dsnNameTextBox;
		private System.Windows.Forms.TextBox dsnPasswordTextBox;
		private System.Windows.Forms.TextBox dsnUserTextBox;
		private System.Windows.Forms.Label dsnPasswordLabel;
		private System.Windows.Forms.Label dsnUserLabel;
		private System.Windows.Forms.Label dsnNameLabel;
		private System.Windows.Forms.Label dsnDescriptionLabel;
		private System.Windows.Forms.Label dsnTitleLabel;
		private System.Windows.Forms.GroupBox dsnLoginGroupBox;
		private System.Windows.Forms.TabPage dsnLessTab;
		private System.Windows.Forms.LinkLabel dnsLessConnectionStringLinkLabel;
		private System.Windows.Forms.Button helpAboutDsnLessButton;
		private System.Windows.Forms.Button backBeforeDsnLessButton;
		private System.Windows.Forms.Button nextAfterDsnLessButton;
		private System.Windows.Forms.TextBox dsnLessConnectionStringTextBox;
		private System.Windows.Forms.Label label42;
		private System.Windows.Forms.Label label43;
		private System.Windows.Forms.Label label44;
		private System.Windows.Forms.TabPage emailServerTab;
		private System.Windows.Forms.Button emailHelpButton;
		private System.Windows.Forms.Label emailSmtpAppLabel;
		private System.Windows.Forms.ComboBox emailSmtpAppComboBox;
		private System.Windows.Forms.Button nextAfterEmailServerButton;
		private System.Windows.Forms.Button backBeforeEmailServerButton;
		private System.Windows.Forms.TextBox emailServerNameTextBox;
		private System.Windows.Forms.Label emailServerNameLabel;
		private System.Windows.Forms.Label emailServerDescriptionLabel;
		private System.Windows.Forms.Label emailServerTitleLabel;
		private System.Windows.Forms.TabPage customizeTab;
		private System.Windows.Forms.Button customizeHelpButton;
		private System.Windows.Forms.Button nextAfterCustomizeButton;
		private System.Windows.Forms.Button backBeforeCustomizeButton;
		private System.Windows.Forms.Button previewButton;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.ComboBox colorSchemeComboBox;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TextBox logoImageURLTextBox;
		private System.Windows.Forms.Label label46;
		private System.Windows.Forms.Button logoImageButton;
		private System.Windows.Forms.TextBox logoImageTextBox;
		private System.Windows.Forms.Label label45;
		private System.Windows.Forms.TabPage licenseTab;
		private System.Windows.Forms.Button licenseHelpButton;
		private System.Windows.Forms.RadioButton iDeclineLicenseRadioButton;
		private System.Windows.Forms.RadioButton iAcceptLicenseRadioButton;
		private System.Windows.Forms.Button nextAfterLicenseButton;
		private System.Windows.Forms.Button backBeforeLicenseButton;
		private System.Windows.Forms.TextBox licenseTextBox;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label licenseTitleLabel;
		private System.Windows.Forms.TabPage ppcTabPage;
		private System.Windows.Forms.Label label40;
		private System.Windows.Forms.Label label39;
		private System.Windows.Forms.Label label38;
		private System.Windows.Forms.Label label37;
		private System.Windows.Forms.Label label36;
		private System.Windows.Forms.Label label35;
		private System.Windows.Forms.Label label34;
		private System.Windows.Forms.Label label33;
		private System.Windows.Forms.Button finishAfterPPCButton;
		private System.Windows.Forms.Label label32;
		private System.Windows.Forms.Label label31;
		private System.Windows.Forms.Label label30;
		private System.Windows.Forms.Label label29;
		private System.Windows.Forms.Button ppcCopyCABFilesButton;
		private System.Windows.Forms.Label label28;
		private System.Windows.Forms.CheckBox ppcNETCFInstalledCheckBox;
		private System.Windows.Forms.Label label27;
		private System.Windows.Forms.Button ppcFindMyDocumentsDirectoryButton;
		private System.Windows.Forms.TextBox ppcMyDocumentsTextBox;
		private System.Windows.Forms.Label label26;
		private System.Windows.Forms.ComboBox ppcProcessorTypeComboBox;
		private System.Windows.Forms.Label label25;
		private System.Windows.Forms.Button ppcHelpButton;
		private System.Windows.Forms.Button backBeforePpcButton;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label24;
		private System.Windows.Forms.TabPage installTab;
		private System.Windows.Forms.Button installHelpButton;
		private System.Windows.Forms.Label totalSizeValueLabel;
		private System.Windows.Forms.Label totalSizeLabel;
		private System.Windows.Forms.ProgressBar databaseLoadProgressBar;
		private System.Windows.Forms.Label databaseLoadLabel;
		private System.Windows.Forms.Button nextAfterInstallButton;
		private System.Windows.Forms.ProgressBar installConfigureProgressBar;
		private System.Windows.Forms.Label installConfigureLabel;
		private System.Windows.Forms.Button backBeforeInstallButton;
		private System.Windows.Forms.ProgressBar installScriptsProgressBar;
		private System.Windows.Forms.ProgressBar installContentProgressBar;
		private System.Windows.Forms.Label installScriptsLabel;
		private System.Windows.Forms.Label installContentLabel;
		private System.Windows.Forms.Button installButton;
		private System.Windows.Forms.Label installTabDescriptionLabel;
		private System.Windows.Forms.Label installTitleLabel;
		private System.Windows.Forms.TabPage startTab;
		private System.Windows.Forms.Button startHelpButton;
		private System.Windows.Forms.Button nextAfterStartButton;
		private System.Windows.Forms.CheckBox createDesktopShortcutCheckBox;
		private System.Windows.Forms.Label createDesktopShortcutLabel;
		private System.Windows.Forms.CheckBox createFavoritesShortcutCheckBox;
		private System.Windows.Forms.Label createFavoritesShortcutLabel;
		private System.Windows.Forms.Label startUrlLabel;
		private System.Windows.Forms.LinkLabel privitecStartLinkLabel;
		private System.Windows.Forms.Button backBeforeStartButton;
		private System.Windows.Forms.Label startDescriptionLabel;
		private System.Windows.Forms.Label startTitleLabel;
		private System.Windows.Forms.GroupBox createShortcutsGroupBox;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.PictureBox velreZaLogoPicture;
		private System.Windows.Forms.PictureBox bannerPicture;
		private System.Windows.Forms.Button exitButton;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.LinkLabel privacyPolicyLinkLabel;
		private System.Windows.Forms.LinkLabel supportLinkLabel;

		/// <summary>
		/// Container for designer-created components; Dispose releases it together with the form.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Set by pickInstaller from the product and type; null until then, or when the pair has no
		/// installer. Handlers on later tabs call it without a null check, because those tabs are
		/// reached only after the product tab accepted an installer.
		/// </summary>
		private Installer installer;
		/// <summary>
		/// Index of the tab last entered; goNext and goBack search from it, and a refused tab
		/// selection is sent back to it.
		/// </summary>
		private int currentTabIndex = 0;
		/// <summary>
		/// Set through setInstalledOk and cleared by Next on the product tab; Next on the install
		/// tab, the start tab's text and the shortcuts all depend on it.
		/// </summary>
		private bool installedOk = false;
		// Test steps passed so far, in order: web deploy, execute, undeploy, then the same for the script
		private int testStepsOk = 0;
		/// <summary>
		/// Full list of database type names as the designer filled the combo box.
		/// updateDatabaseTypes rebuilds the visible list from it, and Array.IndexOf on it turns a
		/// chosen name back into the installer's type number, whatever subset is shown.
		/// </summary>
		private object[] dbTypeNames;

		/// <summary>
		/// Sets up the fixed lists and locks every tab but the first; MainForm_Load applies the
		/// saved profile afterwards.
		/// </summary>
		public MainForm()
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// Database type names in the order of Installer's DB type constants
			dbTypeNames = new object[databaseTypeComboBox.Items.Count];
			// Copied before updateDatabaseTypes can clear the combo box, so the full list of names
			// is kept.
			databaseTypeComboBox.Items.CopyTo(dbTypeNames, 0);

			// Each scheme is a set of colours plus two names; the selected one is what
			// StyleColorScheme returns and setStyle hands to the installer.
			colorSchemeComboBox.Items.AddRange(new object[] {
				new ColorScheme("#336699", "#E6EEF7", "#FFFFFF", "#EEF2F8", "blue", "Blue"),
				new ColorScheme("#336633", "#E8F2E8", "#FFFFFF", "#EFF5EF", "green", "Green"),
				new ColorScheme("#666666", "#EEEEEE", "#FFFFFF", "#F4F4F4", "gray", "Gray")});
			// A drop-down list accepts no typed text, so SelectedItem is always one of the three
			// schemes added here.
			colorSchemeComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			colorSchemeComboBox.SelectedIndex = 0;

			// Starts with question icons showing and no test steps passed.
			resetTestIcons();

			// Only the first tab is reached at the start
			for (int i = 1; i < tabControl.TabPages.Count; i++)
				tabControl.TabPages[i].Enabled = false;
		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment for its common dialogs, such as the
		/// folder and file browsers used here.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Runs the message loop until the form closes; OnClosed saves the profile on the way
			// out.
			Application.Run(new MainForm());
		}

		protected override void Dispose( bool disposing )
		{
			// Components are released only on explicit disposal, not when called from a finalizer.
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		// The wizard ends whichever way the window closes: keep its choices for the next start
		protected override void OnClosed(EventArgs e)
		{
			// The file sits in the program's base directory, the same path MainForm_Load reads;
			// getProfile leaves the logins out.
			ProfileManager.save(getProfile(), System.AppDomain.CurrentDomain.BaseDirectory + PROFILE_FILE_NAME);
			base.OnClosed(e);
		}

		//--------------------------- Read by Installer and ExceptionDialog -----------------

		public Installer Installer
		{
			// Null until a product with an installer has been chosen.
			get { return installer; }
		}

		public ColorScheme StyleColorScheme
		{
			// Casts the current item; the combo box holds only ColorScheme objects.
			get { return (ColorScheme) colorSchemeComboBox.SelectedItem; }
		}

		public void setInstalledOk(bool installedOk)
		{
			// Next on the install tab refuses to go on while this is false, and the start tab
			// offers its link and shortcuts only when it is true for an install.
			this.installedOk = installedOk;
		}

		public void setTotalSize(long totalSize)
		{
			// N0 groups digits by the current culture and drops decimals; for example, 1234567
			// shows as 1,234,567 bytes in an English culture.
			totalSizeValueLabel.Text = string.Format("{0:N0} bytes", totalSize);
		}

		/// <summary>
		/// Each group pairs a tab's Enabled flag, which says whether the wizard reached the tab,
		/// with the raw text of its fields; nothing is trimmed or checked here.
		/// </summary>
		public bool OCProductTabEnabled { get { return productTab.Enabled; } }
		public string OCProductName { get { return productNameComboBox.Text; } }
		public string OCProductType { get { return productTypeComboBox.Text; } }

		public bool OCServerUrlTabEnabled { get { return serverTab.Enabled; } }
		public string OCServerUrl { get { return serverNameTextBox.Text; } }

		public bool OCKeyTabEnabled { get { return keyTabPage.Enabled; } }
		public string OCKey { get { return keyTextBox.Text; } }
		public string OCEmail { get { return emailTextBox.Text; } }

		public bool OCServerFileSystemTabEnabled { get { return serverFileSystemTab.Enabled; } }
		public string OCHostType { get { return hostTypeComboBox.Text; } }
		public string OCPerlBinDir { get { return perlBinDirTextBox.Text; } }
		public string OCWebRootDir { get { return webRootDirTextBox.Text; } }
		public string OCCgiBinDir { get { return cgiBinDirTextBox.Text; } }

		public bool OCWebServerTabEnabled { get { return webServerTab.Enabled; } }
		public string OCWebContentUrlRelative { get { return webRelativePathTextBox.Text; } }
		/// <summary>
		/// Reads the label built by updateUrlLabels, not a value stored in the installer.
		/// </summary>
		public string OCWebContentUrl { get { return webRelativePathUrlValueLabel.Text; } }
		public string OCCgiBinUrlBase { get { return cgiBinBaseUrlTextBox.Text; } }
		public string OCCgiBinUrlRelative { get { return cgiBinRelUrlTextBox.Text; } }
		public string OCCgiBinUrl { get { return cgiBinUrlValueLabel.Text; } }
		public string OCWebServerType { get { return webServerTypeComboBox.Text; } }

		public bool OCFtpTabEnabled { get { return ftpTab.Enabled; } }
		public string OCFtpServer { get { return ftpServerTextBox.Text; } }
		public string OCFtpPort { get { return ftpPortTextBox.Text; } }
		/// <summary>
		/// Logins are exposed only as filled or not, never as their text.
		/// </summary>
		public bool OCFtpUserSet { get { return ftpUserTextBox.Text.Length > 0; } }
		public bool OCFtpPasswordSet { get { return ftpPasswordTextBox.Text.Length > 0; } }

		public bool OCTestServerTabEnabled { get { return testServerTab.Enabled; } }
		/// <summary>
		/// testStepsOk counts the steps passed in order, so step n passed when the count exceeds
		/// n-1. For example, a failure in the execute-script step leaves the count at 4, which
		/// makes the three web flags and the script-deployed flag true.
		/// </summary>
		public bool OCTestsCompletedOk { get { return testStepsOk == 6; } }
		public bool OCTestContentDeployedOk { get { return testStepsOk > 0; } }
		public bool OCTestContentExecutedOk { get { return testStepsOk > 1; } }
		public bool OCTestContentUndeployedOk { get { return testStepsOk > 2; } }
		public bool OCTestScriptDeployedOk { get { return testStepsOk > 3; } }
		public bool OCTestScriptExecutedOk { get { return testStepsOk > 4; } }
		public bool OCTestScriptUndeployedOk { get { return testStepsOk > 5; } }

		public bool OCDatabaseTabEnabled { get { return databaseTab.Enabled; } }
		public string OCDatabaseType { get { return databaseTypeComboBox.Text; } }
		/// <summary>
		/// The boolean as text, True or False.
		/// </summary>
		public string OCDatabaseLoadNew { get { return createNewDatabaseCheckBox.Checked.ToString(); } }
		public bool OCDatabaseAdminLoginUserSet { get { return adminUserTextBox.Text.Length > 0; } }
		public bool OCDatabaseAdminLoginPasswordSet { get { return adminPasswordTextBox.Text.Length > 0; } }

		public bool OCCsvDatabaseTabEnabled { get { return csvDbTab.Enabled; } }
		public string OCCsvDatabaseDirectory { get { return csvDbDirectoryTextBox.Text; } }

		public bool OCMySqlDatabaseTabEnabled { get { return mysqlDbTab.Enabled; } }
		public string OCMySqlDatabaseName { get { return mySqlDbNameTextBox.Text; } }
		public string OCMySqlDatabaseServer { get { return mySqlDbServerTextBox.Text; } }
		public string OCMySqlDatabasePort { get { return mySqlDbPortTextBox.Text; } }
		public bool OCMySqlDatabaseLoginUserSet { get { return mySqlDbUserTextBox.Text.Length > 0; } }
		public bool OCMySqlDatabaseLoginPasswordSet { get { return mySqlDbPasswordTextBox.Text.Length > 0; } }

		public bool OCWindowsDsnTabEnabled { get { return dsnTab.Enabled; } }
		public string OCWindowsDsnName { get { return dsnNameTextBox.Text; } }
		public bool OCWindowsDsnLoginUserSet { get { return dsnUserTextBox.Text.Length > 0; } }
		public bool OCWindowsDsnLoginPasswordSet { get { return dsnPasswordTextBox.Text.Length > 0; } }

		public bool OCWindowsDsnLessTabEnabled { get { return dsnLessTab.Enabled; } }
		public string OCWindowsDsnLessConnectionString { get { return dsnLessConnectionStringTextBox.Text; } }

		public bool OCCustomizeTabEnabled { get { return customizeTab.Enabled; } }

		public bool OCEmailTabEnabled { get { return emailServerTab.Enabled; } }
		public string OCEmailSmtpApplication { get { return emailSmtpAppComboBox.Text; } }
		public string OCEmailServerName { get { return emailServerNameTextBox.Text; } }

		public bool OCLicenseTabEnabled { get { return licenseTab.Enabled; } }
		public bool OCLicenseAccepted { get { return iAcceptLicenseRadioButton.Checked; } }
		public bool OCLicenseDeclined { get { return iDeclineLicenseRadioButton.Checked; } }

		public bool OCInstallTabEnabled { get { return installTab.Enabled; } }
		public bool OCInstalledOk { get { return installedOk; } }

		public bool OCFinishTabEnabled { get { return startTab.Enabled; } }
		public bool OCCreateFavoritesShortcut { get { return createFavoritesShortcutCheckBox.Checked; } }
		public bool OCCreateDesktopShortcut { get { return createDesktopShortcutCheckBox.Checked; } }

		//--------------------------- Walking the tabs --------------------------------------

		// Whether the choices made so far need the tab
		private bool isTabNeeded(TabPage tab)
		{
			// web covers both product kinds that go to a web server. It is false before an
			// installer is picked, so at that point only the first three tabs count as needed.
			bool web = installer != null && (installer.isWebBrowser() || installer.isMobilePhone());
			bool ppc = installer is PocketPCInstaller;

			// For a Pocket PC installer the walk is overview, process, product, license and the
			// Pocket PC tab. For a web product it is every other tab, with FTP and the database
			// tabs filtered below.
			if (tab == overviewTab || tab == processTab || tab == productTab)
				return true;
			if (tab == licenseTab)
				return web || ppc;
			if (tab == ppcTabPage)
				return ppc;
			if (!web)
				return false;
			// A server on this machine needs no FTP upload, so the tab is skipped.
			if (tab == ftpTab)
				return !installer.getServerIsLocalHost();
			// Only the page for the chosen database type is walked; the type stored by
			// nextAfterDatabaseButton_Click decides which one.
			if (tab == csvDbTab)
				return installer.getDbType() == Installer.CSV_DB_TYPE;
			if (tab == mysqlDbTab)
				return installer.getDbType() == Installer.MYSQL_DB_TYPE;
			if (tab == dsnTab)
				return installer.getDbType() == Installer.WDSN_DB_TYPE;
			if (tab == dsnLessTab)
				return installer.getDbType() == Installer.WDSNLESS_DB_TYPE;
			// Any other tab belongs to every web walk.
			return true;
		}

		private void goNext()
		{
			// Searches forward for the next needed tab and enables it before selecting it; without
			// the enable, tabControl_SelectedIndexChanged would refuse the selection. On the last
			// needed tab nothing happens.
			for (int i = currentTabIndex + 1; i < tabControl.TabPages.Count; i++)
			{
				if (isTabNeeded(tabControl.TabPages[i]))
				{
					tabControl.TabPages[i].Enabled = true;
					tabControl.SelectedIndex = i;
					return;
				}
			}
		}

		private void goBack()
		{
			// Searches backward and only selects. The tabs behind the current one were reached on
			// the way here, and a disabled one would be sent back by the selection handler.
			for (int i = currentTabIndex - 1; i >= 0; i--)
			{
				if (isTabNeeded(tabControl.TabPages[i]))
				{
					tabControl.SelectedIndex = i;
					return;
				}
			}
		}

		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A tab not reached yet does not leave the current one
			if (!tabControl.SelectedTab.Enabled)
			{
				// Setting the index back raises this event again. That second pass finds the
				// current tab enabled and enters it anew, which clears the status line.
				tabControl.SelectedIndex = currentTabIndex;
				return;
			}
			currentTabIndex = tabControl.SelectedIndex;
			statusLabel.Text = "";
			// Each arrival, forward or back, reruns the tab's set-up from the installer's current
			// state.
			enterTab(tabControl.SelectedTab);
		}

		// Sets up a tab from the choices made so far as the wizard comes to it
		private void enterTab(TabPage tab)
		{
			if (tab == keyTabPage)
			{
				// Tells the user whether the key for the chosen product is a trial one; the next
				// tab change clears the text.
				statusLabel.Text = installer.productExpires() ? "A trial key for " + installer.getProductDisplayName() + " expires after 30 days." : "A key for " + installer.getProductDisplayName() + " does not expire.";
			}
			else if (tab == serverFileSystemTab)
			{
				bool perl = installer.isPerl();
				// Perl products need the perl and CGI-BIN folders. For other products the fields
				// are hidden and webServerNextButton_Click does not ask for them.
				perlBinDirLabel.Visible = perlBinDirTextBox.Visible = perlBinDirBrowserButton.Visible = perl;
				cgiBinDirLabel.Visible = cgiBinDirTextBox.Visible = cgiBinDirBrowserButton.Visible = perl;
				// The host type is defaulted only when none is chosen: a '/' separator on this
				// machine picks Unix, otherwise Windows. The change handler then fills the default
				// folders for that type.
				if (hostTypeComboBox.SelectedIndex < 0)
					hostTypeComboBox.SelectedIndex = Path.DirectorySeparatorChar == '/' ? Installer.UNIX_HOST_TYPE : Installer.WINDOWS_HOST_TYPE;
			}
			else if (tab == webServerTab)
			{
				cgiBinRelPathUrlGroupBox.Visible = installer.isPerl();
				// ASP products default to IIS and others to Apache; a type already chosen, or
				// loaded from the profile, is kept.
				if (webServerTypeComboBox.SelectedIndex < 0)
					webServerTypeComboBox.SelectedIndex = installer.isAsp() ? Installer.IIS_WEB_SERVER_TYPE : Installer.APACHE_WEB_SERVER_TYPE;
				// Refreshes the full URLs, since the server name may have changed on an earlier
				// tab.
				updateUrlLabels();
			}
			else if (tab == ftpTab)
			{
				// Defaults the FTP host to the server name given earlier, keeping anything already
				// typed.
				if (ftpServerTextBox.Text.Length == 0)
					ftpServerTextBox.Text = installer.getServerName();
			}
			else if (tab == databaseTab)
			{
				// Rebuilt on each visit, because the Perl module results of the latest server test
				// decide which types are offered.
				updateDatabaseTypes();
				// The admin login matters only when an install loads a new database.
				priviTecAdminLoginGroupBox.Enabled = createNewDatabaseCheckBox.Checked && installer.Operation == Installer.INSTALL_OPERATION;
			}
			else if (tab == emailServerTab)
			{
				// Only ASP products choose an SMTP application.
				emailSmtpAppLabel.Visible = emailSmtpAppComboBox.Visible = installer.isAsp();
			}
			else if (tab == startTab)
			{
				// An uninstall, or an install that did not finish, shows only the closing text,
				// with no link and no shortcut boxes.
				bool installed = installedOk && installer.Operation == Installer.INSTALL_OPERATION;
				startDescriptionLabel.Text = installed ? "PriviTec is installed. Click the start URL to begin, and choose the shortcuts to create when you finish." : "PriviTec is uninstalled. Click Finish to exit.";
				privitecStartLinkLabel.Text = installed ? installer.getProductStartPageFullUrl() : "";
				// Mono draws a centred link outside its label
				privitecStartLinkLabel.TextAlign = ContentAlignment.TopLeft;
				startUrlLabel.Visible = createShortcutsGroupBox.Visible = installed;
				createFavoritesShortcutLabel.Visible = createFavoritesShortcutCheckBox.Visible = installed;
				createDesktopShortcutLabel.Visible = createDesktopShortcutCheckBox.Visible = installed;
			}
		}

		// The database types the installer and the server test allow
		private void updateDatabaseTypes()
		{
			// The current item is kept across the rebuild and selected again if it is still
			// offered; otherwise the text is cleared so nothing is chosen. For example, with CSV
			// chosen and a retest finding no CSV driver, the list holds only MySQL and the
			// selection is emptied.
			object chosen = databaseTypeComboBox.SelectedItem;
			databaseTypeComboBox.Items.Clear();
			// Perl products offer the types whose driver module the script test found, and may
			// offer none; other products offer both Windows data source types.
			if (installer.isPerl())
			{
				PerlInstaller perlInstaller = (PerlInstaller) installer;
				if (perlInstaller.csvDbDriverModuleAvailable())
					databaseTypeComboBox.Items.Add(dbTypeNames[Installer.CSV_DB_TYPE]);
				if (perlInstaller.mySqlDbDriverModuleAvailable())
					databaseTypeComboBox.Items.Add(dbTypeNames[Installer.MYSQL_DB_TYPE]);
			}
			else
			{
				databaseTypeComboBox.Items.Add(dbTypeNames[Installer.WDSN_DB_TYPE]);
				databaseTypeComboBox.Items.Add(dbTypeNames[Installer.WDSNLESS_DB_TYPE]);
			}
			if (chosen != null && databaseTypeComboBox.Items.Contains(chosen))
				databaseTypeComboBox.SelectedItem = chosen;
			else
				databaseTypeComboBox.Text = "";
		}

		private void updateUrlLabels()
		{
			string server = serverNameTextBox.Text.Trim().TrimEnd('/');
			if (server.Length > 0 && server.IndexOf("://") < 0)
				server = "http://" + server;
			// An empty server still yields a leading slash, for example /app.
			webRelativePathUrlValueLabel.Text = server + "/" + webRelativePathTextBox.Text;
			cgiBinUrlValueLabel.Text = server + "/" + cgiBinBaseUrlTextBox.Text + "/" + cgiBinRelUrlTextBox.Text;
		}

		private void resetTestIcons()
		{
			// Zeroed together with the icons, so the test flags and the icons agree.
			testStepsOk = 0;
			foreach (PictureBox[] icons in getTestIcons())
				showTestIcon(icons, 0);
		}

		// Question, check and cross icon of each test step, in the order the steps run
		private PictureBox[][] getTestIcons()
		{
			// Builds a new array on each call; row i belongs to the step that runs while
			// testStepsOk equals i.
			return new PictureBox[][] {
				new PictureBox[] {questionDeployWebTestIcon, checkDeployWebTestIcon, crossDeployWebTestIcon},
				new PictureBox[] {questionExecuteWebTestIcon, checkExecuteWebTestIcon, crossExecuteWebTestIcon},
				new PictureBox[] {questionUndeployWebTestIcon, checkUndeployWebTestIcon, crossUndeployWebTestIcon},
				new PictureBox[] {questionDeployScriptTestIcon, checkDeployScriptTestIcon, crossDeployScriptTestIcon},
				new PictureBox[] {questionExecuteScriptTestIcon, checkExecuteScriptTestIcon, crossExecuteScriptTestIcon},
				new PictureBox[] {questionUndeployScriptTestIcon, checkUndeployScriptTestIcon, crossUndeployScriptTestIcon}};
		}

		// 0 question, 1 check, 2 cross
		private void showTestIcon(PictureBox[] icons, int shown)
		{
			// A shown value outside 0 to 2 hides all three pictures.
			for (int i = 0; i < icons.Length; i++)
				icons[i].Visible = (i == shown);
		}

		private void showMessage(string message)
		{
			// Modal, so the calling handler waits until the message is closed.
			new MessageForm(message).ShowDialog(this);
		}

		// Not modal, as Installer shows it: the dialog disposes itself when it closes
		private void showException(Exception e, string suggestedAction)
		{
			new ExceptionDialog(e, suggestedAction, this).Show();
		}

		// Help pages and links open in the browser
		private void openPage(string url)
		{
			// If the browser cannot be started, the error report names the address so the user can
			// open it by hand.
			try
			{
				// quoted, so that a path's backslashes reach the browser as they are
				Process.Start("iexplore.exe", "\"" + url + "\"");
			}
			catch (Exception e)
			{
				showException(e, "Open " + url + " in your web browser.");
			}
		}

		private void browseForFolder(TextBox textBox)
		{
			// Opens at the folder already typed; a cancelled dialog leaves the text as it was.
			FolderBrowserDialog dialog = new FolderBrowserDialog();
			dialog.SelectedPath = textBox.Text;
			if (dialog.ShowDialog(this) == DialogResult.OK)
				textBox.Text = dialog.SelectedPath;
		}

		// The installer the product and type pick; null for a pair with none
		private void pickInstaller()
		{
			// Cleared first, so a throwing constructor or an unknown pair leaves no installer from
			// an earlier choice.
			installer = null;
			// Uninstall only when its radio button is checked; otherwise install.
			int operation = uninstallRadioButton.Checked ? Installer.UNINSTALL_OPERATION : Installer.INSTALL_OPERATION;
			int product = productNameComboBox.SelectedIndex;
			int type = productTypeComboBox.SelectedIndex;

			// Indexes follow the designer's list order. Products 0 and 1 with type 0 or 1 get a
			// web browser installer, product 0 under the plain name and product 1 under the Deluxe
			// name; product 3 with type 2 gets the Pocket PC installer. For example, product 1
			// with type 1 creates the ASP installer with the Deluxe name, while product 2 with any
			// type gives null.
			if ((product == 0 || product == 1) && type == 0)
				installer = new WebBrowserPerlInstaller(product == 0 ? "webBrowserPerl" : "webBrowserPerlDeluxe", operation, this, statusLabel);
			else if ((product == 0 || product == 1) && type == 1)
				installer = new WebBrowserAspInstaller(product == 0 ? "webBrowserAsp" : "webBrowserAspDeluxe", operation, this, statusLabel);
			else if (product == 3 && type == 2)
				installer = new PocketPCInstaller();
		}

		private void productNameComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// A change in either list reruns the product check; pickInstaller finds an installer
			// only when both indexes form a known pair.
			productChanged();
		}

		private void productTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			productChanged();
		}

		// Shows what the chosen product installs
		private void productChanged()
		{
			// What was reached with an earlier choice is to be done again
			for (int i = tabControl.TabPages.IndexOf(productTab) + 1; i < tabControl.TabPages.Count; i++)
				tabControl.TabPages[i].Enabled = false;
			// A failing installer constructor is reported here. installer is then null, so Next on
			// the product tab refuses the pair.
			try
			{
				pickInstaller();
				if (installer != null)
					statusLabel.Text = installer.getProductDisplayName() + ": " + installer.getProductDescription();
				else
					statusLabel.Text = "";
			}
			catch (Exception ex)
			{
				showException(ex, "Check that the products folder is next to PriviTec Manager, then choose the product again.");
			}
		}

		//--------------------------- Next and Back ------------------------------------------

		private void nextAfterOverviewButton_Click(object sender, System.EventArgs e)
		{
			goNext();
		}

		private void backBeforeProcessButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterProcessButton_Click(object sender, System.EventArgs e)
		{
			goNext();
		}

		private void backBeforeProductButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterProductButton_Click(object sender, System.EventArgs e)
		{
			// Both lists need a choice before an installer can be picked.
			if (productNameComboBox.SelectedIndex < 0 || productTypeComboBox.SelectedIndex < 0)
			{
				showMessage("Product and type are required. Please select a product and a type.");
				return;
			}
			// Picks a fresh installer even if the choice did not change, and forgets earlier
			// install and test results, since those belonged to the installer being replaced.
			productChanged();
			installedOk = false;
			resetTestIcons();
			if (installer == null)
			{
				showMessage(productNameComboBox.Text + " is not available for " + productTypeComboBox.Text + ". Please select another product or type.");
				return;
			}

			// Web products are initialized and their archive unpacked before the walk goes on; if
			// unpacking did not succeed, the wizard stays on the product tab.
			if (installer.isWebBrowser() || installer.isMobilePhone())
			{
				installer.initialize();
				installer.unpackArchive();
				if (!installer.getIsUnpacked())
					return;
			}
			// Pocket PC products go straight on, with no unpack step.
			goNext();
		}

		private void backBeforeServerButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterServerButton_Click(object sender, System.EventArgs e)
		{
			string serverUrl = serverNameTextBox.Text.Trim();
			try
			{
				installer.setServerName(serverUrl);
				if (serverUrl.IndexOf("://") < 0)
					serverUrl = "http://" + serverUrl;
				installer.setServerUrl(serverUrl);
				// Validation runs after both setters, so a rejected URL is already stored, but the
				// wizard stays on this tab with the message shown.
				installer.validateServerUrl(serverUrl);
			}
			catch (Exception ex)
			{
				showMessage(ex.Message);
				return;
			}
			goNext();
		}

		private void backBeforeKeyButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterKeyButton_Click(object sender, System.EventArgs e)
		{
			// Key and email are both required; the key is stored, trimmed, only after the email
			// has been accepted.
			if (keyTextBox.Text.Trim().Length == 0)
			{
				showMessage("Key is required. Please enter your key in the key text box, or request one with Request Key.");
				return;
			}
			if (!setEmail())
				return;
			installer.setKey(keyTextBox.Text.Trim());
			goNext();
		}

		/// <summary>
		/// Shared by Next and the key request. Stores the trimmed email and the update-notice
		/// choice, or shows a message and returns false when the email is blank.
		/// </summary>
		private bool setEmail()
		{
			if (emailTextBox.Text.Trim().Length == 0)
			{
				showMessage("Email is required. Please enter your email address in the email text box.");
				return false;
			}
			installer.setEmail(emailTextBox.Text.Trim());
			installer.NotifyEmailUpdates = notifyMeAboutPriviTecUpdatesCheckBox.Checked;
			return true;
		}

		private void evalKeyButton_Click(object sender, System.EventArgs e)
		{
			if (!setEmail())
				return;
			try
			{
				// Shows the request's result text as it is; failures open the error report
				// instead.
				showMessage(installer.requestEvalKey());
			}
			catch (Exception ex)
			{
				showException(ex, "Check your email address and Internet connection and request the key again, or purchase a key.");
			}
		}

		private void webServerBackButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void webServerNextButton_Click(object sender, System.EventArgs e)
		{
			// Every product needs the host type and web root; only Perl products also need the
			// perl and CGI-BIN folders, which are stored on the Perl installer.
			if (hostTypeComboBox.SelectedIndex < 0)
			{
				showMessage("Host type is required. Please select the host type of the web server.");
				return;
			}
			if (webRootDirTextBox.Text.Trim().Length == 0)
			{
				showMessage("Web root directory is required. Please enter the web server's web root directory.");
				return;
			}
			if (installer.isPerl())
			{
				if (perlBinDirTextBox.Text.Trim().Length == 0)
				{
					showMessage("Perl bin directory is required. Please enter the directory of the web server's perl program.");
					return;
				}
				if (cgiBinDirTextBox.Text.Trim().Length == 0)
				{
					showMessage("CGI-BIN directory is required. Please enter the web server's CGI-BIN directory.");
					return;
				}
				((PerlInstaller) installer).setPerlBinDir(perlBinDirTextBox.Text.Trim());
				((PerlInstaller) installer).setCgiBinDir(cgiBinDirTextBox.Text.Trim());
			}
			// Stored only after every check has passed, so a refused page changes nothing in the
			// installer.
			installer.setHostType(hostTypeComboBox.SelectedIndex);
			installer.setWebRootDir(webRootDirTextBox.Text.Trim());
			goNext();
		}

		private void backBeforeWebServerButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterWebServerButton_Click(object sender, System.EventArgs e)
		{
			if (installer.isPerl())
			{
				// Slashes are trimmed from both ends of the URL paths, so /cgi-bin/ is stored as
				// cgi-bin; the relative CGI path may be left empty.
				if (cgiBinBaseUrlTextBox.Text.Trim().Length == 0)
				{
					showMessage("CGI-BIN base URL is required. Please enter the URL path of the web server's CGI-BIN directory.");
					return;
				}
				((PerlInstaller) installer).setCgiBinBaseUrl(cgiBinBaseUrlTextBox.Text.Trim().Trim('/'));
				((PerlInstaller) installer).setCgiBinRelUrl(cgiBinRelUrlTextBox.Text.Trim().Trim('/'));
			}
			// Stored for every product, also trimmed of slashes.
			installer.setWebContentRelUrl(webRelativePathTextBox.Text.Trim().Trim('/'));
			goNext();
		}

		private void backBeforeFtpButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterFtpButton_Click(object sender, System.EventArgs e)
		{
			int port;
			// Server, port and both login fields are all required before anything is stored.
			if (ftpServerTextBox.Text.Trim().Length == 0)
			{
				showMessage("FTP server is required. Please enter the name of the FTP server.");
				return;
			}
			// The port must parse and lie in 1 to 65535: 21 passes, while 0, 70000 and 21x are
			// refused.
			if (!int.TryParse(ftpPortTextBox.Text.Trim(), out port) || port < 1 || port > 65535)
			{
				showMessage("FTP port must be a number from 1 to 65535. Please enter the port of the FTP server.");
				return;
			}
			if (ftpUserTextBox.Text.Length == 0 || ftpPasswordTextBox.Text.Length == 0)
			{
				showMessage("FTP user and password are required. Please enter your FTP login.");
				return;
			}
			// The server is stored trimmed; the login is stored exactly as typed, so spaces count.
			installer.setFtpServer(ftpServerTextBox.Text.Trim());
			installer.setFtpPort(port);
			installer.setFtpUser(ftpUserTextBox.Text);
			installer.setFtpPassword(ftpPasswordTextBox.Text);
			goNext();
		}

		private void backBeforeTestServer_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void testServerButton_Click(object sender, System.EventArgs e)
		{
			// The icon rows are fetched once, and resetTestIcons puts the question icons back and
			// zeroes the counter before the run.
			PictureBox[][] icons = getTestIcons();
			resetTestIcons();
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				// Steps run in the order of getTestIcons. Each marks its check icon and raises the
				// count only after its call returns, so the first throw stops the run with
				// testStepsOk pointing at the failed step.
				installer.deployWebTest();
				showTestIcon(icons[testStepsOk++], 1);
				installer.testWeb();
				showTestIcon(icons[testStepsOk++], 1);
				installer.undeployWebTest();
				showTestIcon(icons[testStepsOk++], 1);
				installer.deployScriptTest();
				showTestIcon(icons[testStepsOk++], 1);
				installer.testScript();
				showTestIcon(icons[testStepsOk++], 1);
				installer.undeployScriptTest();
				showTestIcon(icons[testStepsOk++], 1);
				installer.setStatus("Server test passed.");
			}
			catch (Exception ex)
			{
				// Crosses the step that was running; earlier steps keep their checks and later
				// ones keep their question icons.
				showTestIcon(icons[testStepsOk], 2);
				installer.setStatus("Server test failed.");
				showException(ex, "Check the settings of the previous steps and that the web server is running, then start testing again.");
			}
			// Restored on both paths, because the catch does not return.
			Cursor.Current = oldCursor;

			// What the script test found of the Perl modules
			if (installer.isPerl() && OCTestScriptExecutedOk)
			{
				// Shown whenever the script ran on the server, even if its undeploy then failed.
				// The window is not modal and shows the module results found by that run.
				PerlInstaller perlInstaller = (PerlInstaller) installer;
				PerlModuleChecklistForm checklistForm = new PerlModuleChecklistForm();
				checklistForm.setCgiAvailable(perlInstaller.cgiModuleAvailable());
				checklistForm.setDbiAvailable(perlInstaller.dbiModuleAvailable());
				checklistForm.setMailMailerAvailable(perlInstaller.mailMailerModuleAvailable());
				checklistForm.setTimeLocalAvailable(perlInstaller.timeLocalModuleAvailable());
				checklistForm.setMimeBase64Available(perlInstaller.mimeBase64ModuleAvailable());
				checklistForm.setDbdCsvAvailable(perlInstaller.csvDbDriverModuleAvailable());
				checklistForm.setDbdMysqlAvailable(perlInstaller.mySqlDbDriverModuleAvailable());
				checklistForm.Show();
			}
		}

		private void nextAfterTestServerButton_Click(object sender, System.EventArgs e)
		{
			// All six steps must have passed before the database tab.
			if (!OCTestsCompletedOk)
			{
				showMessage("The server test has not passed. Please click Start Testing and let every step pass before you continue.");
				return;
			}
			goNext();
		}

		private void backBeforeDatabaseButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterDatabaseButton_Click(object sender, System.EventArgs e)
		{
			// The type must be one of those offered by updateDatabaseTypes.
			if (databaseTypeComboBox.SelectedIndex < 0)
			{
				showMessage("Database type is required. Please select one of the types the server test found support for.");
				return;
			}
			bool loadNewDb = createNewDatabaseCheckBox.Checked;
			// The admin login is required only for an install that loads a new database; the admin
			// user is trimmed, the password is not.
			if (loadNewDb && installer.Operation == Installer.INSTALL_OPERATION && (adminUserTextBox.Text.Trim().Length == 0 || adminPasswordTextBox.Text.Length == 0))
			{
				showMessage("Administrator user and password are required to load a new database. Please enter the login of the new PriviTec administrator.");
				return;
			}
			// The name is mapped through dbTypeNames, not the shown index: with only MySQL offered
			// the index is 0, but the stored type is MYSQL_DB_TYPE.
			installer.setDbType(Array.IndexOf(dbTypeNames, databaseTypeComboBox.SelectedItem));
			installer.setCreateNewDb(loadNewDb);
			installer.setAdminUser(adminUserTextBox.Text.Trim());
			installer.setAdminPassword(adminPasswordTextBox.Text);
			// Computed once all database settings are stored, and shown on the install tab.
			setTotalSize(installer.getTotalSize());
			goNext();
		}

		private void createNewDatabaseCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// Follows the box as it changes; on arrival, enterTab also limits the login group to
			// install operations.
			priviTecAdminLoginGroupBox.Enabled = createNewDatabaseCheckBox.Checked;
			// The warning shows only while a new database is to be loaded.
			databaseExistWarningLabel.Visible = createNewDatabaseCheckBox.Checked;
		}

		private void backBeforeCsvDbButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterCsvDbButton_Click(object sender, System.EventArgs e)
		{
			if (csvDbDirectoryTextBox.Text.Trim().Length == 0)
			{
				showMessage("Directory is required. Please enter the directory of the CSV database on the server.");
				return;
			}
			// Stored trimmed once it is known not to be blank.
			installer.setCsvDbDir(csvDbDirectoryTextBox.Text.Trim());
			goNext();
		}

		private void backBeforeMySqlDbButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterMySqlDbButton_Click(object sender, System.EventArgs e)
		{
			string server = mySqlDbServerTextBox.Text.Trim();
			string portText = mySqlDbPortTextBox.Text.Trim();
			string user = mySqlDbUserTextBox.Text.Trim();
			string password = mySqlDbPasswordTextBox.Text;
			// Stays 0 when server and port are both left empty, and is passed to the installer as
			// 0.
			int port = 0;
			if (mySqlDbNameTextBox.Text.Trim().Length == 0)
			{
				showMessage("Name is required. Please enter the name of the MySQL database.");
				return;
			}
			// Server and port must be filled together or left empty together; a server without a
			// port, or a port without a server, is refused.
			if ((server.Length == 0) != (portText.Length == 0))
			{
				showMessage("Server and port go together. Please enter both the server and the port of the database location, or neither.");
				return;
			}
			// The port is checked only when given: 3306 passes, 0 or 70000 is refused.
			if (portText.Length > 0 && (!int.TryParse(portText, out port) || port < 1 || port > 65535))
			{
				showMessage("Port must be a number from 1 to 65535. Please enter the port of the MySQL server.");
				return;
			}
			// The login may be empty, but a user without a password, or the reverse, is refused.
			if ((user.Length == 0) != (password.Length == 0))
			{
				showMessage("User and password go together. Please enter both the user and the password of the database login, or neither.");
				return;
			}
			installer.setMySqlDbName(mySqlDbNameTextBox.Text.Trim());
			installer.setMySqlDbServer(server);
			installer.setMySqlDbPort(port);
			installer.setMySqlDbUser(user);
			installer.setMySqlDbPassword(password);
			goNext();
		}

		private void backBeforeDsnButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterDsnButton_Click(object sender, System.EventArgs e)
		{
			string user = dsnUserTextBox.Text.Trim();
			string password = dsnPasswordTextBox.Text;
			if (dsnNameTextBox.Text.Trim().Length == 0)
			{
				showMessage("DSN name is required. Please enter the name of the Windows data source.");
				return;
			}
			// Same pairing rule as on the MySQL tab: both filled or both empty.
			if ((user.Length == 0) != (password.Length == 0))
			{
				showMessage("User and password go together. Please enter both the user and the password of the DSN login, or neither.");
				return;
			}
			installer.setDsnName(dsnNameTextBox.Text.Trim());
			installer.setDsnUser(user);
			installer.setDsnPassword(password);
			goNext();
		}

		private void backBeforeDsnLessButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterDsnLessButton_Click(object sender, System.EventArgs e)
		{
			if (dsnLessConnectionStringTextBox.Text.Trim().Length == 0)
			{
				showMessage("Connection string is required. Please enter the connection string of the database.");
				return;
			}
			installer.setDsnLessConnectionString(dsnLessConnectionStringTextBox.Text.Trim());
			goNext();
		}

		private void backBeforeEmailServerButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterEmailServerButton_Click(object sender, System.EventArgs e)
		{
			string emailServerName;
			// The SMTP application is asked for only for ASP products, matching enterTab, which
			// hides the list for others.
			if (installer.isAsp() && emailSmtpAppComboBox.SelectedIndex < 0)
			{
				showMessage("SMTP application is required. Please select the email application of the web server.");
				return;
			}
			try
			{
				// The installer checks the name and returns the form to store; a rejection shows
				// its message and keeps the tab.
				emailServerName = installer.validateEmailServerName(emailServerNameTextBox.Text.Trim());
			}
			catch (Exception ex)
			{
				showMessage(ex.Message);
				return;
			}
			installer.setEmailServerName(emailServerName);
			// Only ASP installers store the application index.
			if (installer.isAsp())
				((AspInstaller) installer).setEmailSmtpApplication(emailSmtpAppComboBox.SelectedIndex);
			goNext();
		}

		private void backBeforeCustomizeButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterCustomizeButton_Click(object sender, System.EventArgs e)
		{
			// Next moves on only when the style could be written.
			if (setStyle())
				goNext();
		}

		// Hands the colour scheme and logo to the installer and writes the style
		private bool setStyle()
		{
			// Logo name and URL are stored before any check, so a failing image still leaves them
			// set; an empty logo skips loading and copying.
			string logo = logoImageTextBox.Text.Trim();
			try
			{
				installer.LogoImageFileName = logo;
				installer.LogoImageURL = logoImageURLTextBox.Text.Trim();
				if (logo.Length > 0)
				{
					// The logo goes out with the web content
					using (Image image = Image.FromFile(logo))
					{
						// Width and height come from the file itself. The using block disposes the
						// image, which releases the file before it is copied.
						installer.LogoImageWidth = image.Width;
						installer.LogoImageHeight = image.Height;
					}
					// Copied into the local deploy folder under its own name, overwriting any logo
					// of that name.
					File.Copy(logo, installer.getDeployWebContentDir() + "\\" + Path.GetFileName(logo), true);
				}
				// The scheme is set last, then updateStyle writes the style; any throw in this
				// block becomes the message below and a false result.
				installer.StyleColorScheme = StyleColorScheme;
				installer.updateStyle();
			}
			catch (Exception ex)
			{
				showMessage("The linked logo image or the color scheme could not be used: " + ex.Message + " Please choose another image file.");
				return false;
			}
			return true;
		}

		private void previewButton_Click(object sender, System.EventArgs e)
		{
			// Writes the style first and opens the local start page only if that worked.
			if (setStyle())
				openPage(installer.getDeployWebContentDir() + "\\" + installer.getWebStartPage());
		}

		private void logoImageButton_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog dialog = new OpenFileDialog();
			// Images are listed first; the second entry allows any file, which Image.FromFile then
			// checks in setStyle.
			dialog.Filter = "Images (*.gif;*.jpg;*.png)|*.gif;*.jpg;*.jpeg;*.png|All files (*.*)|*.*";
			if (dialog.ShowDialog(this) == DialogResult.OK)
				logoImageTextBox.Text = dialog.FileName;
		}

		private void backBeforeLicenseButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterLicenseButton_Click(object sender, System.EventArgs e)
		{
			// Only acceptance moves on; declining and making no choice are both refused.
			if (!iAcceptLicenseRadioButton.Checked)
			{
				showMessage("You must accept the license agreement to continue. Please select I accept.");
				return;
			}
			goNext();
		}

		private void backBeforePpcButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void ppcFindMyDocumentsDirectoryButton_Click(object sender, System.EventArgs e)
		{
			browseForFolder(ppcMyDocumentsTextBox);
		}

		private void ppcCopyCABFilesButton_Click(object sender, System.EventArgs e)
		{
			// Processor type and My Documents folder are both required before anything is handed
			// to the installer.
			if (ppcProcessorTypeComboBox.SelectedIndex < 0)
			{
				showMessage("Processor type is required. Please select the processor type of your Pocket PC.");
				return;
			}
			if (ppcMyDocumentsTextBox.Text.Trim().Length == 0)
			{
				showMessage("My Documents directory is required. Please enter the Pocket PC My Documents directory on this PC.");
				return;
			}
			// Settings are handed over before copying; a copy failure shows its message and skips
			// the success note.
			PDAInstaller pdaInstaller = (PDAInstaller) installer;
			pdaInstaller.setProcessorType(ppcProcessorTypeComboBox.Text);
			pdaInstaller.setMyDocumentsDir(ppcMyDocumentsTextBox.Text.Trim());
			// Checked: the .NET Compact Framework is still to be installed on the device
			pdaInstaller.setNetCfInstalled(!ppcNETCFInstalledCheckBox.Checked);
			try
			{
				pdaInstaller.copyCabFiles(this);
			}
			catch (Exception ex)
			{
				showMessage(ex.Message);
				return;
			}
			showMessage("The CAB files are copied to " + ppcMyDocumentsTextBox.Text.Trim() + ". Please continue with the next step.");
		}

		private void finishAfterPPCButton_Click(object sender, System.EventArgs e)
		{
			// Closing saves the profile through OnClosed.
			Close();
		}

		private void backBeforeInstallButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void installButton_Click(object sender, System.EventArgs e)
		{
			// The installer receives the four bars to advance during the install.
			installer.setConfigureProgressBar(installConfigureProgressBar);
			installer.setInstallScriptProgressBar(installScriptsProgressBar);
			installer.setInstallContentProgressBar(installContentProgressBar);
			installer.setDatabaseLoadProgressBar(databaseLoadProgressBar);
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			// Runs on the UI thread, so the window waits, under the wait cursor, until it returns.
			installer.install();
			Cursor.Current = oldCursor;
		}

		private void nextAfterInstallButton_Click(object sender, System.EventArgs e)
		{
			// Until setInstalledOk has set this to true, the wizard stays on the install tab.
			if (!installedOk)
			{
				showMessage("The install has not completed. Please click Install and let it complete before you continue.");
				return;
			}
			goNext();
		}

		private void backBeforeStartButton_Click(object sender, System.EventArgs e)
		{
			goBack();
		}

		private void nextAfterStartButton_Click(object sender, System.EventArgs e)
		{
			// Shortcuts are made only after a finished install; an uninstall just closes.
			if (installedOk && installer.Operation == Installer.INSTALL_OPERATION)
			{
				try
				{
					// Each chosen shortcut points at the start URL under the product's display
					// name; a failure keeps the window open so the boxes can be cleared and Finish
					// clicked again.
					string url = installer.getProductStartPageFullUrl();
					if (createFavoritesShortcutCheckBox.Checked)
						installer.createInternetShortcut(installer.getUserFavoriteLinksDir(), installer.getProductDisplayName(), url);
					if (createDesktopShortcutCheckBox.Checked)
						installer.createInternetShortcut(installer.getUserDesktopDir(), installer.getProductDisplayName(), url);
				}
				catch (Exception ex)
				{
					showException(ex, "Create the shortcuts yourself to the start URL shown, or clear the shortcut boxes and finish again.");
					return;
				}
			}
			Close();
		}

		private void exitButton_Click(object sender, System.EventArgs e)
		{
			// Exit closes the same way Finish does, so the choices are saved too.
			Close();
		}

		//--------------------------- Fields that follow one another ------------------------

		private void hostTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// The usual places for the host type
			if (installer == null)
				return;
			// Each host type change replaces both folder texts with the installer's defaults,
			// discarding what was typed; the type is stored first so the defaults match it.
			installer.setHostType(hostTypeComboBox.SelectedIndex);
			webRootDirTextBox.Text = installer.getDefaultWebRootDir();
			cgiBinDirTextBox.Text = installer.getDefaultCgiBinRootDir();
		}

		private void serverNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Each of the four URL inputs refreshes both full-URL labels.
			updateUrlLabels();
		}

		private void webRelativePathTextBox_TextChanged(object sender, System.EventArgs e)
		{
			updateUrlLabels();
		}

		private void cgiBinBaseUrlTextBox_TextChanged(object sender, System.EventArgs e)
		{
			updateUrlLabels();
		}

		private void cgiBinRelUrlTextBox_TextChanged(object sender, System.EventArgs e)
		{
			updateUrlLabels();
		}

		// The installer puts the separator between a directory and what goes in it
		private void webRootDirTextBox_Leave(object sender, System.EventArgs e)
		{
			webRootDirTextBox.Text = trimDir(webRootDirTextBox.Text);
		}

		private void cgiBinDirTextBox_Leave(object sender, System.EventArgs e)
		{
			cgiBinDirTextBox.Text = trimDir(cgiBinDirTextBox.Text);
		}

		private string trimDir(string dir)
		{
			// For example, /var/www/ becomes /var/www and C:\web\ becomes C:\web, while C:\ and a
			// lone / are kept.
			dir = dir.Trim();
			// A root alone keeps its separator
			if (dir.Length > 1 && !dir.EndsWith(":\\"))
				dir = dir.TrimEnd('/', '\\');
			return dir;
		}

		private void ftpPortTextBox_Leave(object sender, System.EventArgs e)
		{
			// Trimmed on leave, so the saved profile holds the bare number.
			ftpPortTextBox.Text = ftpPortTextBox.Text.Trim();
		}

		private void mySqlDbPortTextBox_Leave(object sender, System.EventArgs e)
		{
			mySqlDbPortTextBox.Text = mySqlDbPortTextBox.Text.Trim();
		}

		private void perlBinDirBrowserButton_Click(object sender, System.EventArgs e)
		{
			browseForFolder(perlBinDirTextBox);
		}

		private void webRootDirBrowserButton_Click(object sender, System.EventArgs e)
		{
			browseForFolder(webRootDirTextBox);
		}

		private void cgiBinDirBrowserButton_Click(object sender, System.EventArgs e)
		{
			browseForFolder(cgiBinDirTextBox);
		}

		private void csvDirBrowserButton_Click(object sender, System.EventArgs e)
		{
			browseForFolder(csvDbDirectoryTextBox);
		}

		//--------------------------- Help and links ----------------------------------------

		private void productSelectHelpButton_Click(object sender, System.EventArgs e)
		{
			// Help pages are relative names under HELP_URL.
			openPage(HELP_URL + "Product.aspx");
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			openPage(HELP_URL + "ProductsAndTypes.aspx");
		}

		private void serverUrlHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "ServerUrl.aspx");
		}

		private void keyHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "Key.aspx");
		}

		private void purchaseKeyLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// The purchase page comes from the installer, so it needs a product to be chosen.
			openPage(installer.getProductPurchaseUrl());
		}

		private void serverFileSystemHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "ServerFileSystem.aspx");
		}

		private void webServerHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "WebServer.aspx");
		}

		private void ftpHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "Ftp.aspx");
		}

		private void testServerHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "TestServer.aspx");
		}

		private void databaseHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "Database.aspx");
		}

		private void csvDatabaseHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "CsvDatabase.aspx");
		}

		private void mySqlDatabaseHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "MySqlDatabase.aspx");
		}

		private void windowsDsnHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "WindowsDsn.aspx");
		}

		private void helpAboutDsnLessButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "WindowsDsnLess.aspx");
		}

		private void dnsLessConnectionStringLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			openPage(HELP_URL + "DsnLessConnectionStrings.aspx");
		}

		private void emailHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "Email.aspx");
		}

		private void customizeHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "Customize.aspx");
		}

		private void licenseHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "License.aspx");
		}

		private void ppcHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "PocketPC.aspx");
		}

		private void installHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "Install.aspx");
		}

		private void startHelpButton_Click(object sender, System.EventArgs e)
		{
			openPage(HELP_URL + "Finish.aspx");
		}

		private void privitecStartLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// Opens whatever the link shows, which is empty unless the install finished.
			openPage(privitecStartLinkLabel.Text);
		}

		private void privacyPolicyLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			openPage(HELP_URL + "PrivacyPolicy.aspx");
		}

		private void logoBox_Click(object sender, System.EventArgs e)
		{
			openPage("http://www.vendor.example/");
		}

		// The error report without an error: the settings so far, for Support
		private void supportLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			showException(null, null);
		}

		//--------------------------- Profile ------------------------------------------------

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Same path that OnClosed writes; with no file, the designer defaults stay.
			string profileFile = System.AppDomain.CurrentDomain.BaseDirectory + PROFILE_FILE_NAME;
			if (File.Exists(profileFile))
			{
				try
				{
					// A profile that cannot be read is reported with a hint to delete it; fields
					// already applied keep their values.
					setProfile(ProfileManager.load(profileFile));
				}
				catch (Exception ex)
				{
					showException(ex, "Delete " + profileFile + " and start again.");
				}
			}
		}

		// Each section from its tab; the FTP login is not kept
		private Profile getProfile()
		{
			// Every section is filled; indexes are stored as text, with -1 for a list that has no
			// choice.
			Profile profile = new Profile();
			profile.Product = new Product();
			profile.Product.nameIndex = productNameComboBox.SelectedIndex.ToString();
			profile.Product.typeIndex = productTypeComboBox.SelectedIndex.ToString();
			profile.Server = new Server();
			profile.Server.url = serverNameTextBox.Text;
			profile.Key = new Key();
			// The key and email are kept, while the admin, MySQL and DSN logins are left out along
			// with the FTP one.
			profile.Key.license = keyTextBox.Text;
			profile.Key.email = emailTextBox.Text;
			profile.Key.notifyMeAboutPriviTecUpdates = notifyMeAboutPriviTecUpdatesCheckBox.Checked;
			// Marks the notice flag as present, so setProfile applies it when loading.
			profile.Key.notifyMeAboutPriviTecUpdatesSpecified = true;
			profile.FileSystem = new FileSystem();
			profile.FileSystem.hostTypeIndex = hostTypeComboBox.SelectedIndex.ToString();
			profile.FileSystem.perlBinDir = perlBinDirTextBox.Text;
			profile.FileSystem.webRootDir = webRootDirTextBox.Text;
			profile.FileSystem.cgiBinDir = cgiBinDirTextBox.Text;
			profile.URL = new URL();
			profile.URL.webContentRelURL = webRelativePathTextBox.Text;
			profile.URL.cgiBinBaseURL = cgiBinBaseUrlTextBox.Text;
			profile.URL.cgiBinRelURL = cgiBinRelUrlTextBox.Text;
			profile.URL.webServerTypeIndex = webServerTypeComboBox.SelectedIndex.ToString();
			profile.FTP = new FTP();
			profile.FTP.server = ftpServerTextBox.Text;
			profile.FTP.port = ftpPortTextBox.Text;
			profile.Database = new Database();
			// Maps the chosen name back through dbTypeNames; no choice gives -1.
			profile.Database.typeIndex = Array.IndexOf(dbTypeNames, databaseTypeComboBox.SelectedItem).ToString();
			// Booleans are written as bool.ToString text, which setProfile compares with
			// true.ToString.
			profile.Database.loadNew = createNewDatabaseCheckBox.Checked.ToString();
			profile.CSV = new CSV();
			profile.CSV.dir = csvDbDirectoryTextBox.Text;
			profile.MySQL = new MySQL();
			profile.MySQL.databaseName = mySqlDbNameTextBox.Text;
			profile.MySQL.databaseServer = mySqlDbServerTextBox.Text;
			profile.MySQL.databasePort = mySqlDbPortTextBox.Text;
			profile.DSN = new DSN();
			profile.DSN.name = dsnNameTextBox.Text;
			profile.DSNLess = new DSNLess();
			profile.DSNLess.connectionString = dsnLessConnectionStringTextBox.Text;
			profile.Email = new Email();
			profile.Email.smtpApplicationIndex = emailSmtpAppComboBox.SelectedIndex.ToString();
			profile.Email.serverName = emailServerNameTextBox.Text;
			profile.Customize = new Customize();
			profile.Customize.colorSchemeIndex = colorSchemeComboBox.SelectedIndex.ToString();
			profile.Customize.linkedLogoImageFile = logoImageTextBox.Text;
			profile.Customize.linkedLogoImageURL = logoImageURLTextBox.Text;
			profile.PPC = new PPC();
			profile.PPC.processorTypeIndex = ppcProcessorTypeComboBox.SelectedIndex.ToString();
			profile.PPC.myDocsDir = ppcMyDocumentsTextBox.Text;
			profile.PPC.installNETCF = ppcNETCFInstalledCheckBox.Checked.ToString();
			profile.Finish = new Finish();
			profile.Finish.favorites = createFavoritesShortcutCheckBox.Checked.ToString();
			profile.Finish.desktop = createDesktopShortcutCheckBox.Checked.ToString();
			return profile;
		}

		private void setProfile(Profile profile)
		{
			// Sections missing from the file are null and skipped, and setText and setIndex skip
			// null values inside a section, so those fields keep their designer defaults.
			if (profile.Product != null)
			{
				// Setting these two indexes can run productChanged, which picks an installer
				// before the later sections are applied.
				setIndex(productNameComboBox, profile.Product.nameIndex);
				setIndex(productTypeComboBox, profile.Product.typeIndex);
			}
			if (profile.Server != null)
				setText(serverNameTextBox, profile.Server.url);
			if (profile.Key != null)
			{
				setText(keyTextBox, profile.Key.license);
				setText(emailTextBox, profile.Key.email);
				if (profile.Key.notifyMeAboutPriviTecUpdatesSpecified)
					notifyMeAboutPriviTecUpdatesCheckBox.Checked = profile.Key.notifyMeAboutPriviTecUpdates;
			}
			if (profile.FileSystem != null)
			{
				// The host type's usual places first, then the ones saved
				if (installer != null)
					setIndex(hostTypeComboBox, profile.FileSystem.hostTypeIndex);
				// Applied after the host type, whose change fills the default folders, so the
				// saved folders replace those defaults.
				setText(perlBinDirTextBox, profile.FileSystem.perlBinDir);
				setText(webRootDirTextBox, profile.FileSystem.webRootDir);
				setText(cgiBinDirTextBox, profile.FileSystem.cgiBinDir);
			}
			if (profile.URL != null)
			{
				setText(webRelativePathTextBox, profile.URL.webContentRelURL);
				setText(cgiBinBaseUrlTextBox, profile.URL.cgiBinBaseURL);
				setText(cgiBinRelUrlTextBox, profile.URL.cgiBinRelURL);
				setIndex(webServerTypeComboBox, profile.URL.webServerTypeIndex);
			}
			if (profile.FTP != null)
			{
				setText(ftpServerTextBox, profile.FTP.server);
				setText(ftpPortTextBox, profile.FTP.port);
			}
			if (profile.Database != null)
			{
				// Indexes into the full designer list; updateDatabaseTypes later narrows it and
				// keeps this item if it is still offered.
				setIndex(databaseTypeComboBox, profile.Database.typeIndex);
				// Any text other than true.ToString, such as False, clears the box.
				if (profile.Database.loadNew != null)
					createNewDatabaseCheckBox.Checked = profile.Database.loadNew.Equals(true.ToString());
			}
			if (profile.CSV != null)
				setText(csvDbDirectoryTextBox, profile.CSV.dir);
			if (profile.MySQL != null)
			{
				setText(mySqlDbNameTextBox, profile.MySQL.databaseName);
				setText(mySqlDbServerTextBox, profile.MySQL.databaseServer);
				setText(mySqlDbPortTextBox, profile.MySQL.databasePort);
			}
			if (profile.DSN != null)
				setText(dsnNameTextBox, profile.DSN.name);
			if (profile.DSNLess != null)
				setText(dsnLessConnectionStringTextBox, profile.DSNLess.connectionString);
			if (profile.Email != null)
			{
				setIndex(emailSmtpAppComboBox, profile.Email.smtpApplicationIndex);
				setText(emailServerNameTextBox, profile.Email.serverName);
			}
			if (profile.Customize != null)
			{
				setIndex(colorSchemeComboBox, profile.Customize.colorSchemeIndex);
				setText(logoImageTextBox, profile.Customize.linkedLogoImageFile);
				setText(logoImageURLTextBox, profile.Customize.linkedLogoImageURL);
			}
			if (profile.PPC != null)
			{
				setIndex(ppcProcessorTypeComboBox, profile.PPC.processorTypeIndex);
				setText(ppcMyDocumentsTextBox, profile.PPC.myDocsDir);
				if (profile.PPC.installNETCF != null)
					ppcNETCFInstalledCheckBox.Checked = profile.PPC.installNETCF.Equals(true.ToString());
			}
			if (profile.Finish != null)
			{
				if (profile.Finish.favorites != null)
					createFavoritesShortcutCheckBox.Checked = profile.Finish.favorites.Equals(true.ToString());
				if (profile.Finish.desktop != null)
					createDesktopShortcutCheckBox.Checked = profile.Finish.desktop.Equals(true.ToString());
			}
		}

		private void setIndex(ComboBox comboBox, string index)
		{
			int i;
			// Null, non-numeric or out-of-range text leaves the selection unchanged; -1 parses but
			// fails the range check, so a list saved with no choice stays unselected.
			if (index != null && int.TryParse(index, out i) && i >= 0 && i < comboBox.Items.Count)
				comboBox.SelectedIndex = i;
		}

		private void setText(TextBox textBox, string text)
		{
			// Null means the value was absent from the profile; an empty string is applied and
			// clears the box.
			if (text != null)
				textBox.Text = text;
		}

		//--------------------------- Clicks with nothing to do ------------------------------

		private void introTab_Click(object sender, System.EventArgs e)
		{
		}

		private void introSummaryLabel_Click(object sender, System.EventArgs e)
		{
		}

		private void label13_Click(object sender, System.EventArgs e)
		{
		}

		private void serverTab_Click(object sender, System.EventArgs e)
		{
		}

		private void serverNameTitleLabel_Click(object sender, System.EventArgs e)
		{
		}

		private void testServerTab_Click(object sender, System.EventArgs e)
		{
		}

		private void deployScriptTestLabel_Click(object sender, System.EventArgs e)
		{
		}

		private void undeployScriptTestLabel_Click(object sender, System.EventArgs e)
		{
		}

		private void label4_Click(object sender, System.EventArgs e)
		{
		}

		private void createNewDatabaseLabel_Click(object sender, System.EventArgs e)
		{
		}

		private void label7_Click(object sender, System.EventArgs e)
		{
		}

		private void label32_Click(object sender, System.EventArgs e)
		{
		}

		private void totalSizeLabel_Click(object sender, System.EventArgs e)
		{
		}

		// The values are read when Next is clicked
		private void adminUserTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void databaseTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void dsnNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void emailServerNameTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void emailSmtpAppComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void ftpPortTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void mySqlDbPortTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void perlBinDirTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void webRootDirTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void cgiBinDirTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}

		private void webServerTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void logoImageURLTextBox_TextChanged(object sender, System.EventArgs e)
		{
		}
	}
}
