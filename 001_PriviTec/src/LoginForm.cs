/*
 * Lists locally stored sync accounts on a small-screen form, pages through them three at a time,
 * and lets the user add, edit, delete, open or synchronize them. loadInstallationsAndAccounts
 * reads installations and accounts from folders under \PriviTec and replays pending local changes
 * onto each account's last server response. updateAccountsDisplay then redraws the three visible
 * rows from the shared accounts list and startIndex. Selection handlers map the checked or clicked
 * row back to startIndex plus the row number. sync posts an account's parameters over HTTP, stores
 * a successful XML reply as response.xml and clears changes.xml.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Text;
using System.Net;
using PriviTec.Xml;
using PriviTec.Sync;
using OpenNETCF.Windows.Forms;

namespace PriviTec
{
	/// <summary>
	/// Summary description for LoginForm.
	/// </summary>
	public class LoginForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// All loaded or added OCAccount objects, in display order; row r on screen shows
		/// accounts[startIndex + r].
		/// </summary>
		private ArrayList accounts = new ArrayList();
		private ArrayList installations = new ArrayList();
		/// <summary>
		/// Index into accounts of the account shown in the top row; paging moves it in steps of
		/// three and boxStartIndex keeps it in range.
		/// </summary>
		private int startIndex = 0;
		/// <summary>
		/// Captured from account0DateLabel in the constructor so rows of unchanged accounts can be
		/// set back to the original look after being shown bold and red.
		/// </summary>
		private System.Drawing.Font dateNormalFont;
		private System.Drawing.Font dateBoldFont;
		private System.Windows.Forms.Button newAccountButton;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.StatusBar statusBar;
		private System.Windows.Forms.Button syncButton;
		private System.Windows.Forms.Label accountLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.RadioButton account0RadioButton;
		private System.Windows.Forms.RadioButton account1RadioButton;
		private System.Windows.Forms.RadioButton account2RadioButton;
		private System.Windows.Forms.Label noAccountsLabel;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Label titleLabel;
		private OpenNETCF.Windows.Forms.LinkLabel account0LinkLabel;
		private OpenNETCF.Windows.Forms.LinkLabel account1LinkLabel;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.Label account0DateLabel;
		private System.Windows.Forms.Label account1DateLabel;
		private System.Windows.Forms.Label account2DateLabel;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem viewSyncLogMenuItem;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem helpAboutMenuItem;
		private System.Windows.Forms.MenuItem viewLicenseMenuItem;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox upOnPictureBox;
		private System.Windows.Forms.PictureBox upPictureBox;
		private System.Windows.Forms.PictureBox downOnPictureBox;
		private System.Windows.Forms.PictureBox downPictureBox;
		private System.Windows.Forms.MenuItem viewLicenseTermsMenuItem;
		private System.Windows.Forms.Button noneButton;
		private OpenNETCF.Windows.Forms.LinkLabel account2LinkLabel;

		public LoginForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The three account link labels are built here, after InitializeComponent, and their
			// Click events are wired to the row handlers; their positions line up with the radio
			// buttons and date labels of rows 0, 1 and 2.
			account0LinkLabel = new OpenNETCF.Windows.Forms.LinkLabel();
			account0LinkLabel.Location = new System.Drawing.Point(28, 131);
			account0LinkLabel.Size = new System.Drawing.Size(164, 24);
			account0LinkLabel.Text = "account0LinkLabel";
			account0LinkLabel.Click += new EventHandler(account0LinkLabel_LinkClicked);
			this.Controls.Add( account0LinkLabel );

			account1LinkLabel = new OpenNETCF.Windows.Forms.LinkLabel();
			account1LinkLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			account1LinkLabel.Location = new System.Drawing.Point(28, 155);
			account1LinkLabel.Size = new System.Drawing.Size(164, 24);
			account1LinkLabel.Text = "account1LinkLabel";
			account1LinkLabel.Click += new EventHandler(account1LinkLabel_LinkClicked);
			this.Controls.Add( account1LinkLabel );

			account2LinkLabel = new OpenNETCF.Windows.Forms.LinkLabel();
			account2LinkLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			account2LinkLabel.Location = new System.Drawing.Point(28, 179);
			account2LinkLabel.Size = new System.Drawing.Size(164, 24);
			account2LinkLabel.Text = "account2LinkLabel";
			account2LinkLabel.Click += new EventHandler(account2LinkLabel_LinkClicked);
			this.Controls.Add( account2LinkLabel );

			// Must run after InitializeComponent, since it reads the designer-created date label's
			// font; the bold variant keeps the same face and size.
			this.dateNormalFont = this.account0DateLabel.Font;
			this.dateBoldFont = new System.Drawing.Font(dateNormalFont.Name, dateNormalFont.Size, FontStyle.Bold);
			// accounts is still empty at this point, so this first draw shows only the no-accounts
			// label until loadInstallationsAndAccounts fills the list.
			this.updateAccountsDisplay();
			this.newAccountButton.Focus();
		}

		public void loadInstallationsAndAccounts() {
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			bool haveFoundInstallationDir = false;
			// Expects a two-level layout: each folder under \PriviTec holds an installation.xml,
			// and each of its subfolders holds one account's account.xml, optional response.xml
			// and pending changes.
			DirectoryInfo f = new DirectoryInfo( @"\PriviTec" );
			DirectoryInfo[] vendorDirs = f.GetDirectories();
			foreach( DirectoryInfo d in vendorDirs ) {
				// Each installation is loaded and kept even if it has no account folders; every
				// account below it is pointed back at this same instance.
				OCInstallation install = OCInstallation.load( d.FullName + @"\installation.xml" );
				installations.Add( install );
				DirectoryInfo[] clientDirs = d.GetDirectories();
				foreach( DirectoryInfo c in clientDirs ) {
					OCAccount acct = OCAccount.load( c.FullName + @"\account.xml" );
					acct.Installation = install;
					accounts.Add(acct);
					// Set only when an account folder is found, so installation folders with no
					// accounts still lead to the demo account below.
					haveFoundInstallationDir = true;
					FileInfo responseFile = new FileInfo(c.FullName + @"\response.xml");
					// An account that has never synced has no response.xml and keeps whatever
					// Response OCAccount.load gave it.
					if( responseFile.Exists ) {
						Stream responseStream = responseFile.OpenRead();
						XmlReader responseReader = new XmlTextReader(responseStream);
						XmlDocument responseDoc = new XmlDocument();
						// The finally closes the reader and stream even when the file is not
						// well-formed XML; the exception then leaves this method.
						try {
							responseDoc.Load( responseReader );
						} finally {
							responseReader.Close();
							responseStream.Close();
						}
						acct.Response = new PriviTec.Xml.Response( responseDoc.DocumentElement, acct );
					}
					// Pending local edits are replayed onto the stored response so the displayed
					// data includes changes not yet sent to the server.
					ChangeGroup changeGroup = new ChangeGroup(acct);
					changeGroup.loadChanges();
					foreach( Change change in changeGroup.Changes ) {
						// Exact type comparison, not "is", so a subclass of these change types
						// takes none of these branches and only gets applyChange below.
						if( change.GetType().Equals(typeof(InsertItemChange)) ) {
							InsertItemChange insertItemChange = (InsertItemChange)change;
							InsertItemChange.addItemInResponse( acct.Response,
								insertItemChange.GroupId,
								insertItemChange.Title,
								insertItemChange.Description,
								insertItemChange.Category,
								insertItemChange.Priority,
								insertItemChange.LinkToGroupIdCode,
								insertItemChange.NewGroupId,
								insertItemChange.Bookmark,
								insertItemChange.Include,
								insertItemChange.LinkViewArchived,
								insertItemChange.LinkViewSubLists,
								insertItemChange.LinkViewEmptyLists );
						} else if( change.GetType().Equals(typeof(UpdateItemChange)) ) {
						    UpdateItemChange updateItemChange = (UpdateItemChange)change;
							updateItemChange.updateItemInResponse( acct.Response );
						} else if( change.GetType().Equals(typeof(MoveItemChange)) ) {
							MoveItemChange moveItemChange = (MoveItemChange)change;
							moveItemChange.moveItemInResponse( acct.Response );
						}
						// Runs for every change, after the type-specific step above, whatever its
						// type.
						change.applyChange( acct.Response );
					}
				    // Redraws after each account so the list fills in progressively while loading.
				    updateAccountsDisplay();
				}
			}
			if( !haveFoundInstallationDir ) {
				// With no account folders found, a demo installation and account are created and
				// saved, so a later load finds them on disk.
				OCInstallation install = new OCInstallation("sync-server.example", 80, 0); 
				install.save();
				installations.Add( install );
				OCAccount acct = new OCAccount(install, "demo", "password", "PriviTec Demo");
				acct.save();
				accounts.Add( acct );
				updateAccountsDisplay();
			}
			Cursor.Current = oldCursor;
		}

		/// <summary>
		/// Redraws the three-row window. Example: with 7 accounts and startIndex 3, rows show
		/// accounts 3, 4 and 5, the up arrow shows because 3 &gt; 0, and the down arrow shows
		/// because 3 + 3 &lt; 7.
		/// </summary>
		public void updateAccountsDisplay() {
			clearAccountsDisplay();
			if( accounts.Count == 0 ) {
				noAccountsLabel.Show();
			} else {
				noAccountsLabel.Hide();
			}
			// Clamped before any indexing so the loop below never reads past the list.
			this.boxStartIndex();
			if( startIndex > 0 ) {
				upPictureBox.Show();
			}
			for( int i = 0;
				 (i < 3) && ((startIndex + i) < accounts.Count);
				 i++ ) {
				OCAccount ocAccount = (OCAccount)accounts[ startIndex + i ];
				switch( i ) {
					case 0:
						this.account0RadioButton.Show();
						this.account0LinkLabel.Text = ocAccount.ToString();
						this.account0LinkLabel.Show();
						this.account0DateLabel.Text = getAccountDate(startIndex+i);
						// Accounts with unsynchronized edits get a bold red sync date; otherwise
						// the stored normal font and black are restored because the labels are
						// reused across pages.
						if( ocAccount.IsChanged ) {
							this.account0DateLabel.Font = dateBoldFont;
							this.account0DateLabel.ForeColor = Color.Red;
						} else {
							this.account0DateLabel.Font = dateNormalFont;
							this.account0DateLabel.ForeColor = Color.Black;
						}
						this.account0DateLabel.Show();
						break;
					case 1:
						this.account1RadioButton.Show();
						this.account1LinkLabel.Text = ocAccount.ToString();
						this.account1LinkLabel.Show();
						this.account1DateLabel.Text = getAccountDate(startIndex+i);
						if( ocAccount.IsChanged ) {
							this.account1DateLabel.Font = dateBoldFont;
							this.account1DateLabel.ForeColor = Color.Red;
						} else {
							this.account1DateLabel.Font = dateNormalFont;
							this.account1DateLabel.ForeColor = Color.Black;
						}
						this.account1DateLabel.Show();
						break;
					case 2:
						this.account2RadioButton.Show();
						this.account2LinkLabel.Text = ocAccount.ToString();
						this.account2LinkLabel.Show();
						this.account2DateLabel.Text = getAccountDate(startIndex+i);
						if( ocAccount.IsChanged ) {
							this.account2DateLabel.Font = dateBoldFont;
							this.account2DateLabel.ForeColor = Color.Red;
						} else {
							this.account2DateLabel.Font = dateNormalFont;
							this.account2DateLabel.ForeColor = Color.Black;
						}
						this.account2DateLabel.Show();
						break;
				}
			}
			if( startIndex + 3 < accounts.Count ) {
				downPictureBox.Show();
			}
		    this.Update();
		}

	    /// <summary>
	    /// Returns "NA" for an account with no stored response, otherwise the response's Month and
	    /// Day joined by a slash.
	    /// </summary>
	    private string getAccountDate( int i ) {
			string date = "NA";
			PriviTec.Xml.Response r = ((OCAccount)(accounts[i])).Response;
			if( r != null ) {
				date = r.Month + @"/" + r.Day;
			}
			return date;
	    }

		/// <summary>
		/// Hides every row and both arrow states, including the pressed images shown during a page
		/// click, so updateAccountsDisplay can show only what applies.
		/// </summary>
		private void clearAccountsDisplay() {
			upPictureBox.Hide();
			upOnPictureBox.Hide();
			account0RadioButton.Hide();
			account0LinkLabel.Hide();
			account0DateLabel.Hide();
			account1RadioButton.Hide();
			account1LinkLabel.Hide();
			account1DateLabel.Hide();
			account2RadioButton.Hide();
			account2LinkLabel.Hide();
			account2DateLabel.Hide();
			downPictureBox.Hide();
			downOnPictureBox.Hide();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(LoginForm));
			this.newAccountButton = new System.Windows.Forms.Button();
			this.titleLabel = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.viewLicenseMenuItem = new System.Windows.Forms.MenuItem();
			this.viewLicenseTermsMenuItem = new System.Windows.Forms.MenuItem();
			this.viewSyncLogMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.helpAboutMenuItem = new System.Windows.Forms.MenuItem();
			this.statusBar = new System.Windows.Forms.StatusBar();
			this.syncButton = new System.Windows.Forms.Button();
			this.accountLabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.account0RadioButton = new System.Windows.Forms.RadioButton();
			this.account1RadioButton = new System.Windows.Forms.RadioButton();
			this.account2RadioButton = new System.Windows.Forms.RadioButton();
			this.noAccountsLabel = new System.Windows.Forms.Label();
			this.deleteButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.account0DateLabel = new System.Windows.Forms.Label();
			this.account1DateLabel = new System.Windows.Forms.Label();
			this.account2DateLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.upOnPictureBox = new System.Windows.Forms.PictureBox();
			this.upPictureBox = new System.Windows.Forms.PictureBox();
			this.downOnPictureBox = new System.Windows.Forms.PictureBox();
			this.downPictureBox = new System.Windows.Forms.PictureBox();
			this.noneButton = new System.Windows.Forms.Button();
			// 
			// newAccountButton
			// 
			this.newAccountButton.Location = new System.Drawing.Point(53, 220);
			this.newAccountButton.Size = new System.Drawing.Size(40, 24);
			this.newAccountButton.Text = "Add";
			this.newAccountButton.Click += new System.EventHandler(this.newAccountButton_Click);
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.titleLabel.Location = new System.Drawing.Point(56, 8);
			this.titleLabel.Size = new System.Drawing.Size(176, 20);
			this.titleLabel.Text = "PriviTec Accounts";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.fileMenuItem);
			this.mainMenu1.MenuItems.Add(this.menuItem4);
			this.mainMenu1.MenuItems.Add(this.helpMenuItem);
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.MenuItems.Add(this.exitMenuItem);
			this.fileMenuItem.Text = "File";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Text = "Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.MenuItems.Add(this.viewLicenseMenuItem);
			this.menuItem4.MenuItems.Add(this.viewLicenseTermsMenuItem);
			this.menuItem4.MenuItems.Add(this.viewSyncLogMenuItem);
			this.menuItem4.Text = "View";
			// 
			// viewLicenseMenuItem
			// 
			this.viewLicenseMenuItem.Text = "License Key";
			this.viewLicenseMenuItem.Click += new System.EventHandler(this.viewLicenseMenuItem_Click);
			// 
			// viewLicenseTermsMenuItem
			// 
			this.viewLicenseTermsMenuItem.Text = "License Terms";
			this.viewLicenseTermsMenuItem.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// viewSyncLogMenuItem
			// 
			this.viewSyncLogMenuItem.Text = "Sync Log";
			this.viewSyncLogMenuItem.Click += new System.EventHandler(this.viewSyncLogMenuItem_Click);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.MenuItems.Add(this.helpAboutMenuItem);
			this.helpMenuItem.Text = "Help";
			// 
			// helpAboutMenuItem
			// 
			this.helpAboutMenuItem.Text = "About";
			this.helpAboutMenuItem.Click += new System.EventHandler(this.helpAboutMenuItem_Click);
			// 
			// statusBar
			// 
			this.statusBar.Location = new System.Drawing.Point(0, 248);
			this.statusBar.Size = new System.Drawing.Size(240, 22);
			this.statusBar.Text = "ready";
			// 
			// syncButton
			// 
			this.syncButton.Location = new System.Drawing.Point(196, 220);
			this.syncButton.Size = new System.Drawing.Size(40, 24);
			this.syncButton.Text = "Sync";
			this.syncButton.Click += new System.EventHandler(this.syncButton_Click);
			// 
			// accountLabel
			// 
			this.accountLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.accountLabel.Location = new System.Drawing.Point(24, 96);
			this.accountLabel.Size = new System.Drawing.Size(80, 20);
			this.accountLabel.Text = "Account";
			this.accountLabel.ParentChanged += new System.EventHandler(this.accountLabel_ParentChanged);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 40);
			this.label1.Size = new System.Drawing.Size(224, 48);
			this.label1.Text = "Click on the name of the PriviTec Web account below that you want to access.";
			// 
			// account0RadioButton
			// 
			this.account0RadioButton.Location = new System.Drawing.Point(8, 128);
			this.account0RadioButton.Size = new System.Drawing.Size(16, 20);
			this.account0RadioButton.Visible = false;
			// 
			// account1RadioButton
			// 
			this.account1RadioButton.Location = new System.Drawing.Point(8, 152);
			this.account1RadioButton.Size = new System.Drawing.Size(16, 20);
			this.account1RadioButton.Visible = false;
			// 
			// account2RadioButton
			// 
			this.account2RadioButton.Location = new System.Drawing.Point(8, 176);
			this.account2RadioButton.Size = new System.Drawing.Size(16, 20);
			this.account2RadioButton.Visible = false;
			// 
			// noAccountsLabel
			// 
			this.noAccountsLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.noAccountsLabel.Location = new System.Drawing.Point(40, 128);
			this.noAccountsLabel.Size = new System.Drawing.Size(120, 64);
			this.noAccountsLabel.Text = "Click the Add button below to add an PriviTec Web account here.";
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(148, 220);
			this.deleteButton.Size = new System.Drawing.Size(40, 24);
			this.deleteButton.Text = "Del";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// editButton
			// 
			this.editButton.Location = new System.Drawing.Point(100, 220);
			this.editButton.Size = new System.Drawing.Size(41, 24);
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
			this.logoPictureBox.Location = new System.Drawing.Point(2, 2);
			this.logoPictureBox.Size = new System.Drawing.Size(40, 32);
			// 
			// account0DateLabel
			// 
			this.account0DateLabel.Location = new System.Drawing.Point(200, 131);
			this.account0DateLabel.Size = new System.Drawing.Size(40, 20);
			// 
			// account1DateLabel
			// 
			this.account1DateLabel.Location = new System.Drawing.Point(200, 155);
			this.account1DateLabel.Size = new System.Drawing.Size(40, 20);
			// 
			// account2DateLabel
			// 
			this.account2DateLabel.Location = new System.Drawing.Point(200, 179);
			this.account2DateLabel.Size = new System.Drawing.Size(40, 20);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(200, 96);
			this.label2.Size = new System.Drawing.Size(40, 32);
			this.label2.Text = "Sync Date";
			this.label2.ParentChanged += new System.EventHandler(this.label2_ParentChanged);
			// 
			// upOnPictureBox
			// 
			this.upOnPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("upOnPictureBox.Image")));
			this.upOnPictureBox.Location = new System.Drawing.Point(6, 112);
			this.upOnPictureBox.Size = new System.Drawing.Size(16, 16);
			this.upOnPictureBox.Visible = false;
			// 
			// upPictureBox
			// 
			this.upPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("upPictureBox.Image")));
			this.upPictureBox.Location = new System.Drawing.Point(6, 112);
			this.upPictureBox.Size = new System.Drawing.Size(16, 16);
			this.upPictureBox.Click += new System.EventHandler(this.upPictureBox_Click);
			// 
			// downOnPictureBox
			// 
			this.downOnPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("downOnPictureBox.Image")));
			this.downOnPictureBox.Location = new System.Drawing.Point(6, 200);
			this.downOnPictureBox.Size = new System.Drawing.Size(16, 16);
			this.downOnPictureBox.Visible = false;
			// 
			// downPictureBox
			// 
			this.downPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("downPictureBox.Image")));
			this.downPictureBox.Location = new System.Drawing.Point(6, 200);
			this.downPictureBox.Size = new System.Drawing.Size(16, 16);
			this.downPictureBox.Click += new System.EventHandler(this.downPictureBox_Click);
			// 
			// noneButton
			// 
			this.noneButton.Location = new System.Drawing.Point(2, 220);
			this.noneButton.Size = new System.Drawing.Size(44, 24);
			this.noneButton.Text = "All";
			this.noneButton.Click += new System.EventHandler(this.noneButton_Click);
			// 
			// LoginForm
			// 
			this.Controls.Add(this.noneButton);
			this.Controls.Add(this.downOnPictureBox);
			this.Controls.Add(this.downPictureBox);
			this.Controls.Add(this.upOnPictureBox);
			this.Controls.Add(this.upPictureBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.account2DateLabel);
			this.Controls.Add(this.account1DateLabel);
			this.Controls.Add(this.account0DateLabel);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.deleteButton);
			this.Controls.Add(this.noAccountsLabel);
			this.Controls.Add(this.account2RadioButton);
			this.Controls.Add(this.account1RadioButton);
			this.Controls.Add(this.account0RadioButton);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.accountLabel);
			this.Controls.Add(this.syncButton);
			this.Controls.Add(this.statusBar);
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.newAccountButton);
			this.Menu = this.mainMenu1;
			this.Text = "PriviTec - Accounts";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.LoginForm_Closing);
			this.Load += new System.EventHandler(this.LoginForm_Load);
			this.Closed += new System.EventHandler(this.LoginForm_Closed);

		}
		#endregion

		private void LoginForm_Load(object sender, System.EventArgs e)
		{
		
		}

		private void accountLabel_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		private void newAccountButton_Click(object sender, System.EventArgs e)
		{
			try {
				Cursor oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				// The account limit comes from the license key held on StartForm; at or above it
				// no detail form opens.
				if( this.accounts.Count >= StartForm.Key.MaxAccounts ) {
					MessageBox.Show(@"Your license allows at most " + StartForm.Key.MaxAccounts + @" accounts. You may purchase a license for more accounts at checklist-store.example. Otherwise please delete an existing account before adding another new one." );
				} else {
					OCAccount account = new OCAccount();
					// The new account is handed to AccountDetailForm with this form and true; this
					// handler does not add it to accounts itself.
					new AccountDetailForm(account, this, true).Show();
				}
				Cursor.Current = oldCursor;
			} catch( Exception ex ) {
				MessageBox.Show("Failed to add account. " + ex.Message);
			}
		}

		private void upPictureBox_Click(object sender, System.EventArgs e)
		{
			// Swaps to the pressed arrow and repaints at once, so the feedback appears before the
			// slower redraw; updateAccountsDisplay hides the pressed image again.
			this.upOnPictureBox.Show(); this.upPictureBox.Hide();
			this.Update();
			// May go below zero; boxStartIndex corrects it to 0 during the redraw.
			startIndex -= 3;
            this.updateAccountsDisplay();
		}

		private void downPictureBox_Click(object sender, System.EventArgs e)
		{
			this.downOnPictureBox.Show(); this.downPictureBox.Hide();
			this.Update();
			startIndex += 3;
            this.updateAccountsDisplay();			
		}

		/// <summary>
		/// Keeps startIndex within range. Below zero becomes 0; past the end becomes the last
		/// index, e.g. 6 accounts with startIndex 6 becomes 5, showing one row. With no accounts
		/// the startIndex &gt; 0 test leaves it at 0 instead of -1.
		/// </summary>
		private void boxStartIndex() {
			if( startIndex < 0 ) {
				startIndex = 0;
			}
			if( startIndex > 0 && startIndex >= accounts.Count ) {
				startIndex = accounts.Count - 1;
			}
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			try {
			    OCAccount account = getSelectedAccount();
			    if( account == null ) {
				    MessageBox.Show( "Select an account to delete and try again." );
			    } else {
					// The local folder is removed before the list entry; if deleting the folder
					// throws, the account stays listed and the error is shown.
					account.deleteLocalDir();
					accounts.Remove( account );
				    this.updateAccountsDisplay();
			    }
			} catch( Exception ex ) {
				MessageBox.Show("Failed to delete account. " + ex.Message);
			}
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			try {
			    OCAccount account = getSelectedAccount();
			    if( account == null ) {
				    MessageBox.Show( "Select an account to edit and try again." );
			    } else {
				    new AccountDetailForm( account, this, false ).Show();
			    }
			} catch( Exception ex ) {
				MessageBox.Show("Failed to edit account. " + ex.Message);
			}
		}

		/// <summary>
		/// Errors are caught inside, so when syncing all accounts a failure on one still lets the
		/// loop continue to the next.
		/// </summary>
		private void sync( OCAccount nextAccount ) {
			this.statusBar.Text = "sync:" + nextAccount + "...";
			this.Update();
			try {
				StringBuilder queryStringBuilder = new StringBuilder();
				// The account writes its form-encoded parameters into the builder; they are sent
				// as ASCII, and ContentLength must be set before the request stream is opened.
				nextAccount.addParameters(queryStringBuilder);
				HttpWebRequest postRequest = (HttpWebRequest)WebRequest.Create( nextAccount.getSyncUrl() );
				postRequest.ContentType = @"application/x-www-form-urlencoded";
				postRequest.Method = @"POST";
				byte[] postBytes = Encoding.ASCII.GetBytes( queryStringBuilder.ToString() );
				postRequest.ContentLength = postBytes.Length;
				Stream postReqStream = postRequest.GetRequestStream();
				postReqStream.Write( postBytes, 0, postBytes.Length );
				postReqStream.Close();
				HttpWebResponse postResponse = (HttpWebResponse)postRequest.GetResponse();
				Stream s = postResponse.GetResponseStream();
				XmlReader reader = new XmlTextReader(s);
				XmlDocument doc = new XmlDocument();
				try {
					doc.Load(reader);
				} finally {
					reader.Close();
					postResponse.Close();
				}
				PriviTec.Xml.Response response = new PriviTec.Xml.Response( doc.DocumentElement, nextAccount );
				// On a non-"success" status nothing is written, so response.xml and changes.xml
				// stay as they were and the pending edits remain.
				if( !response.Status.Equals("success") ) {
					MessageBox.Show( "Failed to sync " + nextAccount.ToString() + ". " + response.Message );
				} else {
					// The raw server document replaces response.xml, and changes.xml is deleted
					// because those edits are now reflected in the server's reply.
					XmlTextWriter writer = new XmlTextWriter(nextAccount.LocalDirFullName+@"\response.xml",Encoding.UTF8);
					doc.Save( writer );
					writer.Flush(); writer.Close();
					FileInfo changesFile = new FileInfo(nextAccount.LocalDirFullName+@"\changes.xml");
					changesFile.Delete();
					if( response.Sync != null && response.Sync.Results.Tasks.Length > 0 ) {
						// Each task the server reports back is linked to the local change with the
						// same id, read from the account's previous response; this must happen
						// before that response is replaced below.
						for( int i=0; i<response.Sync.Results.Tasks.Length; i++ ) {
							PriviTec.Xml.Task syncTask = response.Sync.Results.Tasks[i];
							syncTask.Change = nextAccount.Response.Changes[syncTask.Id];
						}
					    MessageBox.Show( nextAccount.ToString() +"\nSome sync tasks could not be completed. Please see sync log for account at View > Sync Log." );
					}
					// Only now does the account switch to the new response, which drops the
					// replayed local changes held by the old one.
					nextAccount.Response = response;
				}
			} catch( Exception ex ) {
				string innerMessage = ex.InnerException != null ? ex.InnerException.Message : "";
				MessageBox.Show( "Failed to sync:" + nextAccount + " due to " + ex.Message + " (" + innerMessage + "). Ensure you are connected to the network and try again." );
			}
			this.statusBar.Text = "done:" + nextAccount;
			this.Update();
		}

		/// <summary>
		/// With no row checked (see the All button), every account is synced in turn; otherwise
		/// only the selected one.
		/// </summary>
		private void syncButton_Click(object sender, System.EventArgs e)
		{
			try {
				Cursor oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
			    OCAccount account = this.getSelectedAccountNoWarning();
			    if( account == null ) {
				    for( int i=0; i<accounts.Count; i++ ) {
					    account = (OCAccount)accounts[i];
					    sync( account );
					    // Forces a collection after each account's sync.
					    System.GC.Collect();
				    }
			    } else {
				    sync(account );
				    System.GC.Collect();
			    }
			    // The license key is checked again after syncing; an invalid key ends the
			    // application.
			    this.updateAccountsDisplay();
				this.statusBar.Text = "validating license key ...";
				this.Update();
				if( ! KeyValidator.validateLicenseKey( StartForm.Key )) {
					MessageBox.Show( "Key no longer valid. Exiting application. Please purchase license key from checklist-store.example and restart." );
					Application.Exit();
				}
				Cursor.Current = oldCursor;
				this.statusBar.Text = "ready.";
			} catch( Exception ex ) {
				MessageBox.Show("Failed to synchronize accounts. " + ex.Message);
			}
		}

		/// <summary>
		/// Row 0 shows accounts[startIndex]; rows 1 and 2 use offsets 1 and 2 in the handlers
		/// below.
		/// </summary>
		private void account0LinkLabel_LinkClicked(object sender, System.EventArgs e)
		{
			OCAccount account = (OCAccount)accounts[ startIndex ];
			// An account with no stored response has no checklist to open, so the user is asked to
			// sync first.
			if( account.Response == null ) {
				MessageBox.Show("Please synchronize with your PriviTec Web account using the Sync button below before you access your account here.");
			} else {
				Cursor oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				new ChecklistForm(account.Response.List.RootGroup, this, account).Show();
				Cursor.Current = oldCursor;
			}

		}

		private void account1LinkLabel_LinkClicked(object sender, System.EventArgs e)
		{
			OCAccount account = (OCAccount)accounts[ startIndex + 1];
			if( account.Response == null ) {
				MessageBox.Show("Please synchronize with your PriviTec Web account using the Sync button below before you access your account here.");
			} else {
				Cursor oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
				new ChecklistForm(account.Response.List.RootGroup, this, account).Show();
				Cursor.Current = oldCursor;
			}
		}

		private void account2LinkLabel_LinkClicked(object sender, System.EventArgs e)
		{
			OCAccount account = (OCAccount)accounts[ startIndex + 2];
			if( account.Response == null ) {
				MessageBox.Show("Please synchronize with your PriviTec Web account using the Sync button below before you access your account here.");
			} else {
				Cursor oldCursor = Cursor.Current;
				Cursor.Current = Cursors.WaitCursor;
			    new ChecklistForm(account.Response.List.RootGroup, this, account).Show();
				Cursor.Current = oldCursor;
			}
		}

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			this.checkNoAccountChangesAndExit();
		}

		private void viewSyncLogMenuItem_Click(object sender, System.EventArgs e)
		{
			try {
			    OCAccount account = getSelectedAccount();
			    if( account == null ) {
				    MessageBox.Show( "Select an account for which to view the sync log and try again." );
			    } else {
				    new SyncLogForm( account, account.Response.Sync, this ).Show();
			    }
			} catch( Exception ex ) {
				MessageBox.Show("Failed to view synchronization log. " + ex.Message);
			}
		}

		/// <summary>
		/// Returns the form's own list, so changes made through it by other forms show here after
		/// the next updateAccountsDisplay.
		/// </summary>
		public ArrayList Installations {
			get { return this.installations; }
		}

		public ArrayList Accounts {
			get { return this.accounts; }
		}

		/// <summary>
		/// will exit and return false if no account changes, otherwise
		/// will inform user that they should sync and return true.
		/// </summary>
		/// <returns></returns>
		public bool checkNoAccountChangesAndExit() {
			bool haveChanges = this.AccountChanges;
			if( haveChanges ) {
				MessageBox.Show( "There are unsynchronized changes. Please sync before you exit to ensure you don't lose edits." );
			} else {
				Application.Exit();
			}
			return haveChanges;
		}

		/// <summary>
		/// True as soon as one account's stored response holds at least one pending change;
		/// accounts with no response never count.
		/// </summary>
		public bool AccountChanges {
			get {
				bool haveChanges = false;
				foreach( OCAccount account in accounts ) {
					if( account.Response != null && account.Response.Changes.Length > 0 ) {
						haveChanges = true;
						break;
					}
				}
				return haveChanges;
			}
		}

		private OCAccount getSelectedAccount() {
			OCAccount account = this.getSelectedAccountNoWarning();
			if( account == null ) {
				MessageBox.Show( "Select an account and try again." );
			}
			return account;
		}

		/// <summary>
		/// Checks Visible as well as Checked, so a radio button that stays checked on a hidden row
		/// is not taken as a selection. The checked row maps to startIndex plus its row number.
		/// </summary>
		private OCAccount getSelectedAccountNoWarning() {
			OCAccount account = null;
			if( account0RadioButton.Visible && account0RadioButton.Checked ) {
				account = (OCAccount)accounts[ startIndex ];
			} else if( account1RadioButton.Visible && account1RadioButton.Checked ) {
				account = (OCAccount)accounts[ startIndex + 1 ];
			} else if( account2RadioButton.Visible && account2RadioButton.Checked ) {
				account = (OCAccount)accounts[ startIndex + 2 ];
			}
			return account;
		}

		private void helpAboutMenuItem_Click(object sender, System.EventArgs e)
		{
			new AboutForm(this).Show();
		}

		private void viewLicenseMenuItem_Click(object sender, System.EventArgs e)
		{
			try {
			    new LicenseForm( this ).Show();
			} catch( Exception ex ) {
				MessageBox.Show("Failed to view license. " + ex.Message);
			}
		}

		private void label2_ParentChanged(object sender, System.EventArgs e)
		{
		
		}

		private void menuItem1_Click(object sender, System.EventArgs e)
		{
			new LicenseTermsForm(this).Show();
		}

		/// <summary>
		/// Labelled "All": clearing every row's check leaves nothing selected, which makes the Sync
		/// button act on every account.
		/// </summary>
		private void noneButton_Click(object sender, System.EventArgs e)
		{
			this.account0RadioButton.Checked = false;
			this.account1RadioButton.Checked = false;
			this.account2RadioButton.Checked = false;
		}

		private void LoginForm_Closing(object sender, System.ComponentModel.CancelEventArgs e) {
		}

		private void LoginForm_Closed(object sender, System.EventArgs e) {
		
		}
	}
}
