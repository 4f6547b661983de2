using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using ICSharpCode.SharpZipLib.Zip;
using ICSharpCode.SharpZipLib.GZip;
using ICSharpCode.SharpZipLib.Core;
using System.Web;
using Microsoft.Win32;
using JalmeZa;

namespace JalmeZa
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Tab pages are added in wizard step order; the methods called at the end lay out the later tabs.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			this.tabControl = new System.Windows.Forms.TabControl();
			this.overviewTab = new System.Windows.Forms.TabPage();
			this.nextAfterOverviewButton = new System.Windows.Forms.Button();
			this.productSuitePictureBox = new System.Windows.Forms.PictureBox();
			this.processTab = new System.Windows.Forms.TabPage();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.backBeforeProcessButton = new System.Windows.Forms.Button();
			this.nextAfterProcessButton = new System.Windows.Forms.Button();
			this.productTab = new System.Windows.Forms.TabPage();
			this.uninstallRadioButton = new System.Windows.Forms.RadioButton();
			this.installRadioButton = new System.Windows.Forms.RadioButton();
			this.label41 = new System.Windows.Forms.Label();
			this.nextAfterProductButton = new System.Windows.Forms.Button();
			this.backBeforeProductButton = new System.Windows.Forms.Button();
			this.linkLabel1 = new System.Windows.Forms.LinkLabel();
			this.productTypeComboBox = new System.Windows.Forms.ComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.productNameComboBox = new System.Windows.Forms.ComboBox();
			this.productSelectHelpButton = new System.Windows.Forms.Button();
			this.introSummaryLabel = new System.Windows.Forms.Label();
			this.introTitle = new System.Windows.Forms.Label();
			this.serverTab = new System.Windows.Forms.TabPage();
			this.serverUrlHelpButton = new System.Windows.Forms.Button();
			this.nextAfterServerButton = new System.Windows.Forms.Button();
			this.serverNameLabel = new System.Windows.Forms.Label();
			this.serverUrlDescriptionLabel = new System.Windows.Forms.Label();
			this.serverNameTextBox = new System.Windows.Forms.TextBox();
			this.serverNameTitleLabel = new System.Windows.Forms.Label();
			this.backBeforeServerButton = new System.Windows.Forms.Button();
			this.keyTabPage = new System.Windows.Forms.TabPage();
			this.label11 = new System.Windows.Forms.Label();
			this.notifyMeAboutPriviTecUpdatesCheckBox = new System.Windows.Forms.CheckBox();
			this.label10 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.purchaseKeyLinkLabel = new System.Windows.Forms.LinkLabel();
			this.label6 = new System.Windows.Forms.Label();
			this.keyHelpButton = new System.Windows.Forms.Button();
			this.nextAfterKeyButton = new System.Windows.Forms.Button();
			this.backBeforeKeyButton = new System.Windows.Forms.Button();
			this.evalKeyButton = new System.Windows.Forms.Button();
			this.emailLabel = new System.Windows.Forms.Label();
			this.emailTextBox = new System.Windows.Forms.TextBox();
			this.keyTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.keyDescriptionLabel = new System.Windows.Forms.Label();
			this.keyTitleLabel = new System.Windows.Forms.Label();
			this.serverFileSystemTab = new System.Windows.Forms.TabPage();
			this.cgiBinDirBrowserButton = new System.Windows.Forms.Button();
			this.webRootDirBrowserButton = new System.Windows.Forms.Button();
			this.perlBinDirBrowserButton = new System.Windows.Forms.Button();
			this.serverFileSystemHelpButton = new System.Windows.Forms.Button();
			this.serverFileSystemDescriptionLabel = new System.Windows.Forms.Label();
			this.webServerBackButton = new System.Windows.Forms.Button();
			this.webServerNextButton = new System.Windows.Forms.Button();
			this.serverFileSystem = new System.Windows.Forms.Label();
			this.cgiBinDirTextBox = new System.Windows.Forms.TextBox();
			this.webRootDirTextBox = new System.Windows.Forms.TextBox();
			this.perlBinDirTextBox = new System.Windows.Forms.TextBox();
			this.hostTypeComboBox = new System.Windows.Forms.ComboBox();
			this.cgiBinDirLabel = new System.Windows.Forms.Label();
			this.webRootDirLabel = new System.Windows.Forms.Label();
			this.hostTypeLabel = new System.Windows.Forms.Label();
			this.perlBinDirLabel = new System.Windows.Forms.Label();
			this.webServerTab = new System.Windows.Forms.TabPage();
			this.webServerHelpButton = new System.Windows.Forms.Button();
			this.webServerTypeComboBox = new System.Windows.Forms.ComboBox();
			this.webServerTypeLabel = new System.Windows.Forms.Label();
			this.nextAfterWebServerButton = new System.Windows.Forms.Button();
			this.backBeforeWebServerButton = new System.Windows.Forms.Button();
			this.cgiBinRelPathUrlGroupBox = new System.Windows.Forms.GroupBox();
			this.cgiBinUrlValueLabel = new System.Windows.Forms.Label();
			this.cgiBinUrlLabel = new System.Windows.Forms.Label();
			this.cgiBinRelUrlTextBox = new System.Windows.Forms.TextBox();
			this.cgiBinRelUrlLabel = new System.Windows.Forms.Label();
			this.cgiBinBaseUrlTextBox = new System.Windows.Forms.TextBox();
			this.cgiBinRelPathLabel = new System.Windows.Forms.Label();
			this.webServerDescriptionLabel = new System.Windows.Forms.Label();
			this.webServerLabel = new System.Windows.Forms.Label();
			this.webRelativePathGroupBox = new System.Windows.Forms.GroupBox();
			this.webRelativePathUrlValueLabel = new System.Windows.Forms.Label();
			this.webRelativePathUrlLabel = new System.Windows.Forms.Label();
			this.webRelativePathTextBox = new System.Windows.Forms.TextBox();
			this.webRelativePathLabel = new System.Windows.Forms.Label();
			this.ftpTab = new System.Windows.Forms.TabPage();
			this.ftpHelpButton = new System.Windows.Forms.Button();
			this.ftpPortTextBox = new System.Windows.Forms.TextBox();
			this.ftpPortLabel = new System.Windows.Forms.Label();
			this.ftpPasswordTextBox = new System.Windows.Forms.TextBox();
			this.ftpPasswordLabel = new System.Windows.Forms.Label();
			this.ftpUserTextBox = new System.Windows.Forms.TextBox();
			this.ftpUserLabel = new System.Windows.Forms.Label();
			this.ftpServerTextBox = new System.Windows.Forms.TextBox();
			this.ftpServerLabel = new System.Windows.Forms.Label();
			this.nextAfterFtpButton = new System.Windows.Forms.Button();
			this.backBeforeFtpButton = new System.Windows.Forms.Button();
			this.label5 = new System.Windows.Forms.Label();
			this.ftpTitleLabel = new System.Windows.Forms.Label();
			this.testServerTab = new System.Windows.Forms.TabPage();
			this.testServerHelpButton = new System.Windows.Forms.Button();
			this.nextAfterTestServerButton = new System.Windows.Forms.Button();
			this.crossExecuteScriptTestIcon = new System.Windows.Forms.PictureBox();
			this.checkExecuteScriptTestIcon = new System.Windows.Forms.PictureBox();
			this.executeScriptTestLabel = new System.Windows.Forms.Label();
			this.crossUndeployScriptTestIcon = new System.Windows.Forms.PictureBox();
			this.checkUndeployScriptTestIcon = new System.Windows.Forms.PictureBox();
			this.questionUndeployScriptTestIcon = new System.Windows.Forms.PictureBox();
			this.questionExecuteScriptTestIcon = new System.Windows.Forms.PictureBox();
			this.crossDeployScriptTestIcon = new System.Windows.Forms.PictureBox();
			this.checkDeployScriptTestIcon = new System.Windows.Forms.PictureBox();
			this.questionDeployScriptTestIcon = new System.Windows.Forms.PictureBox();
			this.undeployScriptTestLabel = new System.Windows.Forms.Label();
			this.crossUndeployWebTestIcon = new System.Windows.Forms.PictureBox();
			this.checkUndeployWebTestIcon = new System.Windows.Forms.PictureBox();
			this.questionUndeployWebTestIcon = new System.Windows.Forms.PictureBox();
			this.crossExecuteWebTestIcon = new System.Windows.Forms.PictureBox();
			this.checkExecuteWebTestIcon = new System.Windows.Forms.PictureBox();
			this.questionExecuteWebTestIcon = new System.Windows.Forms.PictureBox();
			this.crossDeployWebTestIcon = new System.Windows.Forms.PictureBox();
			this.checkDeployWebTestIcon = new System.Windows.Forms.PictureBox();
			this.questionDeployWebTestIcon = new System.Windows.Forms.PictureBox();
			this.undeployWebTestLabel = new System.Windows.Forms.Label();
			this.executeWebTestLabel = new System.Windows.Forms.Label();
			this.deployWebTestLabel = new System.Windows.Forms.Label();
			this.testServerButton = new System.Windows.Forms.Button();
			this.backBeforeTestServer = new System.Windows.Forms.Button();
			this.testServerDescriptionLabel = new System.Windows.Forms.Label();
			this.testServerTitleLabel = new System.Windows.Forms.Label();
			this.webTestGroupBox = new System.Windows.Forms.GroupBox();
			this.deployScriptTestLabel = new System.Windows.Forms.Label();
			this.scriptTestGroupBox = new System.Windows.Forms.GroupBox();
			this.databaseTab = new System.Windows.Forms.TabPage();
			this.databaseHelpButton = new System.Windows.Forms.Button();
			this.databaseExistWarningLabel = new System.Windows.Forms.Label();
			this.priviTecAdminLoginGroupBox = new System.Windows.Forms.GroupBox();
			this.label12 = new System.Windows.Forms.Label();
			this.adminPasswordTextBox = new System.Windows.Forms.TextBox();
			this.adminPasswordLabel = new System.Windows.Forms.Label();
			this.adminUserTextBox = new System.Windows.Forms.TextBox();
			this.adminUserLabel = new System.Windows.Forms.Label();
			this.createNewDatabaseCheckBox = new System.Windows.Forms.CheckBox();
			this.createNewDatabaseLabel = new System.Windows.Forms.Label();
			this.nextAfterDatabaseButton = new System.Windows.Forms.Button();
			this.backBeforeDatabaseButton = new System.Windows.Forms.Button();
			this.label4 = new System.Windows.Forms.Label();
			this.databaseTypeComboBox = new System.Windows.Forms.ComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.databaseTitleLabel = new System.Windows.Forms.Label();
			this.csvDbTab = new System.Windows.Forms.TabPage();
			this.csvDirBrowserButton = new System.Windows.Forms.Button();
			this.csvDatabaseHelpButton = new System.Windows.Forms.Button();
			this.nextAfterCsvDbButton = new System.Windows.Forms.Button();
			this.backBeforeCsvDbButton = new System.Windows.Forms.Button();
			this.csvDbDirectoryTextBox = new System.Windows.Forms.TextBox();
			this.csvDbDirectoryLabel = new System.Windows.Forms.Label();
			this.csvDbDescriptionLabel = new System.Windows.Forms.Label();
			this.csvDbTitleLabel = new System.Windows.Forms.Label();
			this.mysqlDbTab = new System.Windows.Forms.TabPage();
			this.mySqlDatabaseHelpButton = new System.Windows.Forms.Button();
			this.nextAfterMySqlDbButton = new System.Windows.Forms.Button();
			this.backBeforeMySqlDbButton = new System.Windows.Forms.Button();
			this.mySqlDbPasswordTextBox = new System.Windows.Forms.TextBox();
			this.mySqlDbPasswordLabel = new System.Windows.Forms.Label();
			this.mySqlDbUserTextBox = new System.Windows.Forms.TextBox();
			this.mySqlDbUserLabel = new System.Windows.Forms.Label();
			this.mySqlDbPortTextBox = new System.Windows.Forms.TextBox();
			this.mySqlDbPortLabel = new System.Windows.Forms.Label();
			this.mySqlDbServerTextBox = new System.Windows.Forms.TextBox();
			this.label8 = new System.Windows.Forms.Label();
			this.mySqlDbNameTextBox = new System.Windows.Forms.TextBox();
			this.mySqlDbNameLabel = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.mySqlDbTitleLabel = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.dsnTab = new System.Windows.Forms.TabPage();
			this.windowsDsnHelpButton = new System.Windows.Forms.Button();
			this.backBeforeDsnButton = new System.Windows.Forms.Button();
			this.nextAfterDsnButton = new System.Windows.Forms.Button();
			this.dsnNameTextBox = new System.Windows.Forms.TextBox();
			this.dsnPasswordTextBox = new System.Windows.Forms.TextBox();
			this.dsnUserTextBox = new System.Windows.Forms.TextBox();
			this.dsnPasswordLabel = new System.Windows.Forms.Label();
			this.dsnUserLabel = new System.Windows.Forms.Label();
			this.dsnNameLabel = new System.Windows.Forms.Label();
			this.dsnDescriptionLabel = new System.Windows.Forms.Label();
			this.dsnTitleLabel = new System.Windows.Forms.Label();
			this.dsnLoginGroupBox = new System.Windows.Forms.GroupBox();
			this.dsnLessTab = new System.Windows.Forms.TabPage();
			this.dnsLessConnectionStringLinkLabel = new System.Windows.Forms.LinkLabel();
			this.helpAboutDsnLessButton = new System.Windows.Forms.Button();
			this.backBeforeDsnLessButton = new System.Windows.Forms.Button();
			this.nextAfterDsnLessButton = new System.Windows.Forms.Button();
			this.dsnLessConnectionStringTextBox = new System.Windows.Forms.TextBox();
			this.label42 = new System.Windows.Forms.Label();
			this.label43 = new System.Windows.Forms.Label();
			this.label44 = new System.Windows.Forms.Label();
			this.emailServerTab = new System.Windows.Forms.TabPage();
			this.emailHelpButton = new System.Windows.Forms.Button();
			this.emailSmtpAppLabel = new System.Windows.Forms.Label();
			this.emailSmtpAppComboBox = new System.Windows.Forms.ComboBox();
			this.nextAfterEmailServerButton = new System.Windows.Forms.Button();
			this.backBeforeEmailServerButton = new System.Windows.Forms.Button();
			this.emailServerNameTextBox = new System.Windows.Forms.TextBox();
			this.emailServerNameLabel = new System.Windows.Forms.Label();
			this.emailServerDescriptionLabel = new System.Windows.Forms.Label();
			this.emailServerTitleLabel = new System.Windows.Forms.Label();
			this.customizeTab = new System.Windows.Forms.TabPage();
			this.customizeHelpButton = new System.Windows.Forms.Button();
			this.nextAfterCustomizeButton = new System.Windows.Forms.Button();
			this.backBeforeCustomizeButton = new System.Windows.Forms.Button();
			this.previewButton = new System.Windows.Forms.Button();
			this.label17 = new System.Windows.Forms.Label();
			this.colorSchemeComboBox = new System.Windows.Forms.ComboBox();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.logoImageURLTextBox = new System.Windows.Forms.TextBox();
			this.label46 = new System.Windows.Forms.Label();
			this.logoImageButton = new System.Windows.Forms.Button();
			this.logoImageTextBox = new System.Windows.Forms.TextBox();
			this.label45 = new System.Windows.Forms.Label();
			this.licenseTab = new System.Windows.Forms.TabPage();
			this.licenseHelpButton = new System.Windows.Forms.Button();
			this.iDeclineLicenseRadioButton = new System.Windows.Forms.RadioButton();
			this.iAcceptLicenseRadioButton = new System.Windows.Forms.RadioButton();
			this.nextAfterLicenseButton = new System.Windows.Forms.Button();
			this.backBeforeLicenseButton = new System.Windows.Forms.Button();
			this.licenseTextBox = new System.Windows.Forms.TextBox();
			this.label9 = new System.Windows.Forms.Label();
			this.licenseTitleLabel = new System.Windows.Forms.Label();
			this.ppcTabPage = new System.Windows.Forms.TabPage();
			this.label40 = new System.Windows.Forms.Label();
			this.label39 = new System.Windows.Forms.Label();
			this.label38 = new System.Windows.Forms.Label();
			this.label37 = new System.Windows.Forms.Label();
			this.label36 = new System.Windows.Forms.Label();
			this.label35 = new System.Windows.Forms.Label();
			this.label34 = new System.Windows.Forms.Label();
			this.label33 = new System.Windows.Forms.Label();
			this.finishAfterPPCButton = new System.Windows.Forms.Button();
			this.label32 = new System.Windows.Forms.Label();
			this.label31 = new System.Windows.Forms.Label();
			this.label30 = new System.Windows.Forms.Label();
			this.label29 = new System.Windows.Forms.Label();
			this.ppcCopyCABFilesButton = new System.Windows.Forms.Button();
			this.label28 = new System.Windows.Forms.Label();
			this.ppcNETCFInstalledCheckBox = new System.Windows.Forms.CheckBox();
			this.label27 = new System.Windows.Forms.Label();
			this.ppcFindMyDocumentsDirectoryButton = new System.Windows.Forms.Button();
			this.ppcMyDocumentsTextBox = new System.Windows.Forms.TextBox();
			this.label26 = new System.Windows.Forms.Label();
			this.ppcProcessorTypeComboBox = new System.Windows.Forms.ComboBox();
			this.label25 = new System.Windows.Forms.Label();
			this.ppcHelpButton = new System.Windows.Forms.Button();
			this.backBeforePpcButton = new System.Windows.Forms.Button();
			this.label20 = new System.Windows.Forms.Label();
			this.label24 = new System.Windows.Forms.Label();
			this.installTab = new System.Windows.Forms.TabPage();
			this.installHelpButton = new System.Windows.Forms.Button();
			this.totalSizeValueLabel = new System.Windows.Forms.Label();
			this.totalSizeLabel = new System.Windows.Forms.Label();
			this.databaseLoadProgressBar = new System.Windows.Forms.ProgressBar();
			this.databaseLoadLabel = new System.Windows.Forms.Label();
			this.nextAfterInstallButton = new System.Windows.Forms.Button();
			this.installConfigureProgressBar = new System.Windows.Forms.ProgressBar();
			this.installConfigureLabel = new System.Windows.Forms.Label();
			this.backBeforeInstallButton = new System.Windows.Forms.Button();
			this.installScriptsProgressBar = new System.Windows.Forms.ProgressBar();
			this.installContentProgressBar = new System.Windows.Forms.ProgressBar();
			this.installScriptsLabel = new System.Windows.Forms.Label();
			this.installContentLabel = new System.Windows.Forms.Label();
			this.installButton = new System.Windows.Forms.Button();
			this.installTabDescriptionLabel = new System.Windows.Forms.Label();
			this.installTitleLabel = new System.Windows.Forms.Label();
			this.startTab = new System.Windows.Forms.TabPage();
			this.startHelpButton = new System.Windows.Forms.Button();
			this.nextAfterStartButton = new System.Windows.Forms.Button();
			this.createDesktopShortcutCheckBox = new System.Windows.Forms.CheckBox();
			this.createDesktopShortcutLabel = new System.Windows.Forms.Label();
			this.createFavoritesShortcutCheckBox = new System.Windows.Forms.CheckBox();
			this.createFavoritesShortcutLabel = new System.Windows.Forms.Label();
			this.startUrlLabel = new System.Windows.Forms.Label();
			this.privitecStartLinkLabel = new System.Windows.Forms.LinkLabel();
			this.backBeforeStartButton = new System.Windows.Forms.Button();
			this.startDescriptionLabel = new System.Windows.Forms.Label();
			this.startTitleLabel = new System.Windows.Forms.Label();
			this.createShortcutsGroupBox = new System.Windows.Forms.GroupBox();
			this.statusLabel = new System.Windows.Forms.Label();
			this.velreZaLogoPicture = new System.Windows.Forms.PictureBox();
			this.bannerPicture = new System.Windows.Forms.PictureBox();
			this.exitButton = new System.Windows.Forms.Button();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.privacyPolicyLinkLabel = new System.Windows.Forms.LinkLabel();
			this.supportLinkLabel = new System.Windows.Forms.LinkLabel();
			this.tabControl.SuspendLayout();
			this.overviewTab.SuspendLayout();
			this.processTab.SuspendLayout();
			this.productTab.SuspendLayout();
			this.serverTab.SuspendLayout();
			this.keyTabPage.SuspendLayout();
			this.serverFileSystemTab.SuspendLayout();
			this.webServerTab.SuspendLayout();
			this.cgiBinRelPathUrlGroupBox.SuspendLayout();
			this.webRelativePathGroupBox.SuspendLayout();
			this.ftpTab.SuspendLayout();
			this.testServerTab.SuspendLayout();
			this.databaseTab.SuspendLayout();
			this.priviTecAdminLoginGroupBox.SuspendLayout();
			this.csvDbTab.SuspendLayout();
			this.mysqlDbTab.SuspendLayout();
			this.dsnTab.SuspendLayout();
			this.dsnLessTab.SuspendLayout();
			this.emailServerTab.SuspendLayout();
			this.customizeTab.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.licenseTab.SuspendLayout();
			this.ppcTabPage.SuspendLayout();
			this.installTab.SuspendLayout();
			this.startTab.SuspendLayout();
			this.SuspendLayout();
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.overviewTab);
			this.tabControl.Controls.Add(this.processTab);
			this.tabControl.Controls.Add(this.productTab);
			this.tabControl.Controls.Add(this.serverTab);
			this.tabControl.Controls.Add(this.keyTabPage);
			this.tabControl.Controls.Add(this.serverFileSystemTab);
			this.tabControl.Controls.Add(this.webServerTab);
			this.tabControl.Controls.Add(this.ftpTab);
			this.tabControl.Controls.Add(this.testServerTab);
			this.tabControl.Controls.Add(this.databaseTab);
			this.tabControl.Controls.Add(this.csvDbTab);
			this.tabControl.Controls.Add(this.mysqlDbTab);
			this.tabControl.Controls.Add(this.dsnTab);
			this.tabControl.Controls.Add(this.dsnLessTab);
			this.tabControl.Controls.Add(this.emailServerTab);
			this.tabControl.Controls.Add(this.customizeTab);
			this.tabControl.Controls.Add(this.licenseTab);
			this.tabControl.Controls.Add(this.ppcTabPage);
			this.tabControl.Controls.Add(this.installTab);
			this.tabControl.Controls.Add(this.startTab);
			this.tabControl.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabControl.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.tabControl.Location = new System.Drawing.Point(136, 72);
			this.tabControl.Name = "tabControl";
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(416, 352);
			this.tabControl.TabIndex = 0;
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// overviewTab
			// 
			this.overviewTab.BackColor = System.Drawing.Color.White;
			this.overviewTab.Controls.Add(this.nextAfterOverviewButton);
			this.overviewTab.Controls.Add(this.productSuitePictureBox);
			this.overviewTab.Location = new System.Drawing.Point(4, 25);
			this.overviewTab.Name = "overviewTab";
			this.overviewTab.Size = new System.Drawing.Size(408, 323);
			this.overviewTab.TabIndex = 17;
			this.overviewTab.Text = "Overview";
			// 
			// nextAfterOverviewButton
			// 
			this.nextAfterOverviewButton.BackColor = System.Drawing.SystemColors.Control;
			this.nextAfterOverviewButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterOverviewButton.Image")));
			this.nextAfterOverviewButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterOverviewButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterOverviewButton.Name = "nextAfterOverviewButton";
			this.nextAfterOverviewButton.TabIndex = 6;
			this.nextAfterOverviewButton.Text = "Next";
			this.nextAfterOverviewButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextAfterOverviewButton.Click += new System.EventHandler(this.nextAfterOverviewButton_Click);
			// 
			// productSuitePictureBox
			// 
			this.productSuitePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("productSuitePictureBox.Image")));
			this.productSuitePictureBox.Location = new System.Drawing.Point(8, 16);
			this.productSuitePictureBox.Name = "productSuitePictureBox";
			this.productSuitePictureBox.Size = new System.Drawing.Size(392, 272);
			this.productSuitePictureBox.TabIndex = 0;
			this.productSuitePictureBox.TabStop = false;
			// 
			// processTab
			// 
			this.processTab.BackColor = System.Drawing.Color.White;
			this.processTab.Controls.Add(this.pictureBox1);
			this.processTab.Controls.Add(this.backBeforeProcessButton);
			this.processTab.Controls.Add(this.nextAfterProcessButton);
			this.processTab.Location = new System.Drawing.Point(4, 25);
			this.processTab.Name = "processTab";
			this.processTab.Size = new System.Drawing.Size(408, 323);
			this.processTab.TabIndex = 18;
			this.processTab.Text = "Process";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(8, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(392, 280);
			this.pictureBox1.TabIndex = 9;
			this.pictureBox1.TabStop = false;
			// 
			// backBeforeProcessButton
			// 
			this.backBeforeProcessButton.BackColor = System.Drawing.SystemColors.Control;
			this.backBeforeProcessButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeProcessButton.Image")));
			this.backBeforeProcessButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeProcessButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeProcessButton.Name = "backBeforeProcessButton";
			this.backBeforeProcessButton.TabIndex = 8;
			this.backBeforeProcessButton.Text = "Back";
			this.backBeforeProcessButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeProcessButton.Click += new System.EventHandler(this.backBeforeProcessButton_Click);
			// 
			// nextAfterProcessButton
			// 
			this.nextAfterProcessButton.BackColor = System.Drawing.SystemColors.Control;
			this.nextAfterProcessButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterProcessButton.Image")));
			this.nextAfterProcessButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterProcessButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterProcessButton.Name = "nextAfterProcessButton";
			this.nextAfterProcessButton.TabIndex = 7;
			this.nextAfterProcessButton.Text = "Next";
			this.nextAfterProcessButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextAfterProcessButton.Click += new System.EventHandler(this.nextAfterProcessButton_Click);
			// 
			// productTab
			// 
			this.productTab.Controls.Add(this.uninstallRadioButton);
			this.productTab.Controls.Add(this.installRadioButton);
			this.productTab.Controls.Add(this.label41);
			this.productTab.Controls.Add(this.nextAfterProductButton);
			this.productTab.Controls.Add(this.backBeforeProductButton);
			this.productTab.Controls.Add(this.linkLabel1);
			this.productTab.Controls.Add(this.productTypeComboBox);
			this.productTab.Controls.Add(this.label14);
			this.productTab.Controls.Add(this.label13);
			this.productTab.Controls.Add(this.productNameComboBox);
			this.productTab.Controls.Add(this.productSelectHelpButton);
			this.productTab.Controls.Add(this.introSummaryLabel);
			this.productTab.Controls.Add(this.introTitle);
			this.productTab.Location = new System.Drawing.Point(4, 25);
			this.productTab.Name = "productTab";
			this.productTab.Size = new System.Drawing.Size(408, 323);
			this.productTab.TabIndex = 0;
			this.productTab.Text = "Product";
			this.productTab.Click += new System.EventHandler(this.introTab_Click);
			// 
			// uninstallRadioButton
			// 
			this.uninstallRadioButton.Location = new System.Drawing.Point(304, 256);
			this.uninstallRadioButton.Name = "uninstallRadioButton";
			this.uninstallRadioButton.Size = new System.Drawing.Size(88, 24);
			this.uninstallRadioButton.TabIndex = 21;
			this.uninstallRadioButton.Text = "Uninstall";
			// 
			// installRadioButton
			// 
			this.installRadioButton.Checked = true;
			this.installRadioButton.Location = new System.Drawing.Point(224, 256);
			this.installRadioButton.Name = "installRadioButton";
			this.installRadioButton.Size = new System.Drawing.Size(72, 24);
			this.installRadioButton.TabIndex = 20;
			this.installRadioButton.TabStop = true;
			this.installRadioButton.Text = "Install";
			// 
			// label41
			// 
			this.label41.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label41.Location = new System.Drawing.Point(32, 256);
			this.label41.Name = "label41";
			this.label41.Size = new System.Drawing.Size(72, 23);
			this.label41.TabIndex = 19;
			this.label41.Text = "Action";
			// 
			// nextAfterProductButton
			// 
			this.nextAfterProductButton.BackColor = System.Drawing.SystemColors.Control;
			this.nextAfterProductButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterProductButton.Image")));
			this.nextAfterProductButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterProductButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterProductButton.Name = "nextAfterProductButton";
			this.nextAfterProductButton.TabIndex = 18;
			this.nextAfterProductButton.Text = "Next";
			this.nextAfterProductButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextAfterProductButton.Click += new System.EventHandler(this.nextAfterProductButton_Click);
			// 
			// backBeforeProductButton
			// 
			this.backBeforeProductButton.BackColor = System.Drawing.SystemColors.Control;
			this.backBeforeProductButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeProductButton.Image")));
			this.backBeforeProductButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeProductButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeProductButton.Name = "backBeforeProductButton";
			this.backBeforeProductButton.TabIndex = 17;
			this.backBeforeProductButton.Text = "Back";
			this.backBeforeProductButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeProductButton.Click += new System.EventHandler(this.backBeforeProductButton_Click);
			// 
			// linkLabel1
			// 
			this.linkLabel1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkLabel1.Location = new System.Drawing.Point(32, 152);
			this.linkLabel1.Name = "linkLabel1";
			this.linkLabel1.Size = new System.Drawing.Size(368, 24);
			this.linkLabel1.TabIndex = 16;
			this.linkLabel1.TabStop = true;
			this.linkLabel1.Text = "PriviTec Products and Types";
			this.linkLabel1.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel1_LinkClicked);
			// 
			// productTypeComboBox
			// 
			this.productTypeComboBox.Items.AddRange(new object[] {
            "Perl / CGI-BIN",
            "ASP (Active Server Pages)",
            ".NET Compact Framework"});
			this.productTypeComboBox.Location = new System.Drawing.Point(112, 224);
			this.productTypeComboBox.Name = "productTypeComboBox";
			this.productTypeComboBox.Size = new System.Drawing.Size(264, 24);
			this.productTypeComboBox.TabIndex = 13;
			this.productTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.productTypeComboBox_SelectedIndexChanged);
			// 
			// label14
			// 
			this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label14.Location = new System.Drawing.Point(32, 224);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(72, 23);
			this.label14.TabIndex = 12;
			this.label14.Text = "Type";
			// 
			// label13
			// 
			this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label13.Location = new System.Drawing.Point(32, 192);
			this.label13.Name = "label13";
			this.label13.Size = new System.Drawing.Size(72, 23);
			this.label13.TabIndex = 11;
			this.label13.Text = "Product";
			this.label13.Click += new System.EventHandler(this.label13_Click);
			// 
			// productNameComboBox
			// 
			this.productNameComboBox.Items.AddRange(new object[] {
            "PriviTec Web (Free)",
            "PriviTec Web Deluxe",
            "PriviTec Mobile Phone",
            "PriviTec Pocket PC"});
			this.productNameComboBox.Location = new System.Drawing.Point(112, 192);
			this.productNameComboBox.Name = "productNameComboBox";
			this.productNameComboBox.Size = new System.Drawing.Size(264, 24);
			this.productNameComboBox.TabIndex = 10;
			this.productNameComboBox.SelectedIndexChanged += new System.EventHandler(this.productNameComboBox_SelectedIndexChanged);
			// 
			// productSelectHelpButton
			// 
			this.productSelectHelpButton.Location = new System.Drawing.Point(160, 296);
			this.productSelectHelpButton.Name = "productSelectHelpButton";
			this.productSelectHelpButton.TabIndex = 9;
			this.productSelectHelpButton.Text = "Help";
			this.productSelectHelpButton.Click += new System.EventHandler(this.productSelectHelpButton_Click);
			// 
			// introSummaryLabel
			// 
			this.introSummaryLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.introSummaryLabel.Location = new System.Drawing.Point(8, 40);
			this.introSummaryLabel.Name = "introSummaryLabel";
			this.introSummaryLabel.Size = new System.Drawing.Size(392, 104);
			this.introSummaryLabel.TabIndex = 2;
			this.introSummaryLabel.Text = "Select a product and type from the list and click install or uninstall to begin. " +
				"An Internet connection is required to install. Please connect before proceeding." +
				" We take you privacy very seriously. See Privacy Policy at lower left. PriviTec" +
				" standard install is under privitec subdirectory on your website. We recommend y" +
				"ou backup your website before this installation.";
			this.introSummaryLabel.Click += new System.EventHandler(this.introSummaryLabel_Click);
			// 
			// introTitle
			// 
			this.introTitle.Font = new System.Drawing.Font("Arial", 20F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.introTitle.Location = new System.Drawing.Point(8, 8);
			this.introTitle.Name = "introTitle";
			this.introTitle.Size = new System.Drawing.Size(392, 32);
			this.introTitle.TabIndex = 1;
			this.introTitle.Text = "PriviTec® Manager";
			this.introTitle.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// serverTab
			// 
			this.serverTab.Controls.Add(this.serverUrlHelpButton);
			this.serverTab.Controls.Add(this.nextAfterServerButton);
			this.serverTab.Controls.Add(this.serverNameLabel);
			this.serverTab.Controls.Add(this.serverUrlDescriptionLabel);
			this.serverTab.Controls.Add(this.serverNameTextBox);
			this.serverTab.Controls.Add(this.serverNameTitleLabel);
			this.serverTab.Controls.Add(this.backBeforeServerButton);
			this.serverTab.Location = new System.Drawing.Point(4, 25);
			this.serverTab.Name = "serverTab";
			this.serverTab.Size = new System.Drawing.Size(408, 323);
			this.serverTab.TabIndex = 1;
			this.serverTab.Text = "Server";
			this.serverTab.Click += new System.EventHandler(this.serverTab_Click);
			// 
			// serverUrlHelpButton
			// 
			this.serverUrlHelpButton.Location = new System.Drawing.Point(168, 296);
			this.serverUrlHelpButton.Name = "serverUrlHelpButton";
			this.serverUrlHelpButton.TabIndex = 6;
			this.serverUrlHelpButton.Text = "Help";
			this.serverUrlHelpButton.Click += new System.EventHandler(this.serverUrlHelpButton_Click);
			// 
			// nextAfterServerButton
			// 
			this.nextAfterServerButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterServerButton.Image")));
			this.nextAfterServerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterServerButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterServerButton.Name = "nextAfterServerButton";
			this.nextAfterServerButton.TabIndex = 5;
			this.nextAfterServerButton.Text = "Next";
			this.nextAfterServerButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextAfterServerButton.Click += new System.EventHandler(this.nextAfterServerButton_Click);
			// 
			// serverNameLabel
			// 
			this.serverNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.serverNameLabel.Location = new System.Drawing.Point(8, 200);
			this.serverNameLabel.Name = "serverNameLabel";
			this.serverNameLabel.Size = new System.Drawing.Size(80, 23);
			this.serverNameLabel.TabIndex = 4;
			this.serverNameLabel.Text = "Server URL";
			this.serverNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// serverUrlDescriptionLabel
			// 
			this.serverUrlDescriptionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.serverUrlDescriptionLabel.Location = new System.Drawing.Point(8, 40);
			this.serverUrlDescriptionLabel.Name = "serverUrlDescriptionLabel";
			this.serverUrlDescriptionLabel.Size = new System.Drawing.Size(392, 104);
			this.serverUrlDescriptionLabel.TabIndex = 3;
			// 
			// serverNameTextBox
			// 
			this.serverNameTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.serverNameTextBox.Location = new System.Drawing.Point(88, 200);
			this.serverNameTextBox.Name = "serverNameTextBox";
			this.serverNameTextBox.Size = new System.Drawing.Size(312, 22);
			this.serverNameTextBox.TabIndex = 2;
			this.serverNameTextBox.Text = "";
			this.serverNameTextBox.TextChanged += new System.EventHandler(this.serverNameTextBox_TextChanged);
			// 
			// serverNameTitleLabel
			// 
			this.serverNameTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.serverNameTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.serverNameTitleLabel.Name = "serverNameTitleLabel";
			this.serverNameTitleLabel.Size = new System.Drawing.Size(392, 32);
			this.serverNameTitleLabel.TabIndex = 1;
			this.serverNameTitleLabel.Text = "Server URL";
			this.serverNameTitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.serverNameTitleLabel.Click += new System.EventHandler(this.serverNameTitleLabel_Click);
			// 
			// backBeforeServerButton
			// 
			this.backBeforeServerButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeServerButton.Image")));
			this.backBeforeServerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeServerButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeServerButton.Name = "backBeforeServerButton";
			this.backBeforeServerButton.TabIndex = 0;
			this.backBeforeServerButton.Text = "Back";
			this.backBeforeServerButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeServerButton.Click += new System.EventHandler(this.backBeforeServerButton_Click);
			// 
			// keyTabPage
			// 
			this.keyTabPage.Controls.Add(this.label11);
			this.keyTabPage.Controls.Add(this.notifyMeAboutPriviTecUpdatesCheckBox);
			this.keyTabPage.Controls.Add(this.label10);
			this.keyTabPage.Controls.Add(this.label2);
			this.keyTabPage.Controls.Add(this.purchaseKeyLinkLabel);
			this.keyTabPage.Controls.Add(this.label6);
			this.keyTabPage.Controls.Add(this.keyHelpButton);
			this.keyTabPage.Controls.Add(this.nextAfterKeyButton);
			this.keyTabPage.Controls.Add(this.backBeforeKeyButton);
			this.keyTabPage.Controls.Add(this.evalKeyButton);
			this.keyTabPage.Controls.Add(this.emailLabel);
			this.keyTabPage.Controls.Add(this.emailTextBox);
			this.keyTabPage.Controls.Add(this.keyTextBox);
			this.keyTabPage.Controls.Add(this.label1);
			this.keyTabPage.Controls.Add(this.keyDescriptionLabel);
			this.keyTabPage.Controls.Add(this.keyTitleLabel);
			this.keyTabPage.Location = new System.Drawing.Point(4, 25);
			this.keyTabPage.Name = "keyTabPage";
			this.keyTabPage.Size = new System.Drawing.Size(408, 323);
			this.keyTabPage.TabIndex = 3;
			this.keyTabPage.Text = "Key";
			// 
			// label11
			// 
			this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label11.Location = new System.Drawing.Point(280, 216);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(120, 32);
			this.label11.TabIndex = 18;
			this.label11.Text = "Notify me about PriviTec updates.";
			// 
			// notifyMeAboutPriviTecUpdatesCheckBox
			// 
			this.notifyMeAboutPriviTecUpdatesCheckBox.Checked = true;
			this.notifyMeAboutPriviTecUpdatesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.notifyMeAboutPriviTecUpdatesCheckBox.Location = new System.Drawing.Point(264, 216);
			this.notifyMeAboutPriviTecUpdatesCheckBox.Name = "notifyMeAboutPriviTecUpdatesCheckBox";
			this.notifyMeAboutPriviTecUpdatesCheckBox.Size = new System.Drawing.Size(16, 16);
			this.notifyMeAboutPriviTecUpdatesCheckBox.TabIndex = 2;
			this.notifyMeAboutPriviTecUpdatesCheckBox.TextAlign = System.Drawing.ContentAlignment.TopLeft;
			// 
			// label10
			// 
			this.label10.Location = new System.Drawing.Point(160, 112);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(208, 23);
			this.label10.TabIndex = 16;
			this.label10.Text = "at vendor.example anytime.";
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(8, 112);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(58, 23);
			this.label2.TabIndex = 15;
			this.label2.Text = "You may";
			// 
			// purchaseKeyLinkLabel
			// 
			this.purchaseKeyLinkLabel.Location = new System.Drawing.Point(64, 112);
			this.purchaseKeyLinkLabel.Name = "purchaseKeyLinkLabel";
			this.purchaseKeyLinkLabel.Size = new System.Drawing.Size(96, 23);
			this.purchaseKeyLinkLabel.TabIndex = 14;
			this.purchaseKeyLinkLabel.TabStop = true;
			this.purchaseKeyLinkLabel.Text = "purchase a key";
			this.purchaseKeyLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.purchaseKeyLinkLabel_LinkClicked);
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(8, 40);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(392, 64);
			this.label6.TabIndex = 13;
			this.label6.Text = @"If you already purchased a key at vendor.example please enter it below. If you don't have a key you can request a free 30 day trial below. For PriviTec Web (free) you need to request a free trial key below and it won't expire.";
			// 
			// keyHelpButton
			// 
			this.keyHelpButton.Location = new System.Drawing.Point(168, 296);
			this.keyHelpButton.Name = "keyHelpButton";
			this.keyHelpButton.TabIndex = 11;
			this.keyHelpButton.Text = "Help";
			this.keyHelpButton.Click += new System.EventHandler(this.keyHelpButton_Click);
			// 
			// nextAfterKeyButton
			// 
			this.nextAfterKeyButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterKeyButton.Image")));
			this.nextAfterKeyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterKeyButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterKeyButton.Name = "nextAfterKeyButton";
			this.nextAfterKeyButton.TabIndex = 10;
			this.nextAfterKeyButton.Text = "Next";
			this.nextAfterKeyButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextAfterKeyButton.Click += new System.EventHandler(this.nextAfterKeyButton_Click);
			// 
			// backBeforeKeyButton
			// 
			this.backBeforeKeyButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeKeyButton.Image")));
			this.backBeforeKeyButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeKeyButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeKeyButton.Name = "backBeforeKeyButton";
			this.backBeforeKeyButton.TabIndex = 9;
			this.backBeforeKeyButton.Text = "Back";
			this.backBeforeKeyButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeKeyButton.Click += new System.EventHandler(this.backBeforeKeyButton_Click);
			// 
			// evalKeyButton
			// 
			this.evalKeyButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.evalKeyButton.Location = new System.Drawing.Point(264, 256);
			this.evalKeyButton.Name = "evalKeyButton";
			this.evalKeyButton.Size = new System.Drawing.Size(136, 23);
			this.evalKeyButton.TabIndex = 4;
			this.evalKeyButton.Text = "Request Key";
			this.evalKeyButton.Click += new System.EventHandler(this.evalKeyButton_Click);
			// 
			// emailLabel
			// 
			this.emailLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailLabel.Location = new System.Drawing.Point(8, 216);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.Size = new System.Drawing.Size(48, 23);
			this.emailLabel.TabIndex = 5;
			this.emailLabel.Text = "Email";
			// 
			// emailTextBox
			// 
			this.emailTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailTextBox.Location = new System.Drawing.Point(56, 216);
			this.emailTextBox.Name = "emailTextBox";
			this.emailTextBox.Size = new System.Drawing.Size(200, 22);
			this.emailTextBox.TabIndex = 1;
			this.emailTextBox.Text = "";
			// 
			// keyTextBox
			// 
			this.keyTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.keyTextBox.Location = new System.Drawing.Point(56, 256);
			this.keyTextBox.Name = "keyTextBox";
			this.keyTextBox.Size = new System.Drawing.Size(200, 22);
			this.keyTextBox.TabIndex = 3;
			this.keyTextBox.Text = "";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 256);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 23);
			this.label1.TabIndex = 2;
			this.label1.Text = "Key";
			// 
			// keyDescriptionLabel
			// 
			this.keyDescriptionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.keyDescriptionLabel.Location = new System.Drawing.Point(8, 136);
			this.keyDescriptionLabel.Name = "keyDescriptionLabel";
			this.keyDescriptionLabel.Size = new System.Drawing.Size(392, 64);
			this.keyDescriptionLabel.TabIndex = 1;
			this.keyDescriptionLabel.Text = "Your email address is required. We take your privacy very seriously. Please read " +
				"our Privacy Policy linked at lower left. Once you have entered your key and email" +
				", click next to proceed.";
			// 
			// keyTitleLabel
			// 
			this.keyTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.keyTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.keyTitleLabel.Name = "keyTitleLabel";
			this.keyTitleLabel.Size = new System.Drawing.Size(392, 32);
			this.keyTitleLabel.TabIndex = 0;
			this.keyTitleLabel.Text = "License Key";
			this.keyTitleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// serverFileSystemTab
			// 
			this.serverFileSystemTab.Controls.Add(this.cgiBinDirBrowserButton);
			this.serverFileSystemTab.Controls.Add(this.webRootDirBrowserButton);
			this.serverFileSystemTab.Controls.Add(this.perlBinDirBrowserButton);
			this.serverFileSystemTab.Controls.Add(this.serverFileSystemHelpButton);
			this.serverFileSystemTab.Controls.Add(this.serverFileSystemDescriptionLabel);
			this.serverFileSystemTab.Controls.Add(this.webServerBackButton);
			this.serverFileSystemTab.Controls.Add(this.webServerNextButton);
			this.serverFileSystemTab.Controls.Add(this.serverFileSystem);
			this.serverFileSystemTab.Controls.Add(this.cgiBinDirTextBox);
			this.serverFileSystemTab.Controls.Add(this.webRootDirTextBox);
			this.serverFileSystemTab.Controls.Add(this.perlBinDirTextBox);
			this.serverFileSystemTab.Controls.Add(this.hostTypeComboBox);
			this.serverFileSystemTab.Controls.Add(this.cgiBinDirLabel);
			this.serverFileSystemTab.Controls.Add(this.webRootDirLabel);
			this.InitializeFilesToTestTabs();
			this.InitializeDatabaseToEmailTabs();
			this.InitializeCustomizeToInstallTabs();
			this.InitializeFinishTabAndForm();
		}
	}
}
