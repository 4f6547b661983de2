/*
 * Creates or edits one OCAccount in a three-tab form (installation, login, name) that works on the
 * LoginForm's shared Accounts and Installations lists. The constructor enables either Add or
 * Update and fills the installation combo box from LoginForm.Installations. It also copies the
 * account's username, password and name into the text boxes. Add and Update both go through
 * processInput, which validates the input, writes the fields back to the account, creates or
 * renames its local directory, saves it, refreshes the login form and returns to it. The
 * installation buttons open InstallationDetailForm with this form as context, or delete an
 * installation along with every account that uses it.
 */
using System;
using PriviTec;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using Microsoft.WindowsCE.Forms;

namespace PriviTec
{
	/// <summary>
	/// Summary description for AccountDetailForm.
	/// </summary>
	public class AccountDetailForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// processInput writes into whatever account this holds when Add or Update is clicked.
		/// </summary>
		public OCAccount Account
		{
			get { return this.account; }
			set { this.account = value; }
		}

		private OCAccount account;
		private LoginForm loginForm;
		private System.Windows.Forms.Label usernameLabel;
		private System.Windows.Forms.ComboBox installationComboBox;
		private System.Windows.Forms.TextBox usernameTextBox;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.Button newInstallationButton;
		private System.Windows.Forms.Button deleteButton;
		private System.Windows.Forms.Button editInstallationButton;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.TabPage installationTabPage;
		private System.Windows.Forms.TabPage loginTabPage;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.MenuItem helpAboutMenuItem;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button updateButton;
		private System.Windows.Forms.TabPage nameTabPage;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label titleLabel;

		/// <summary>
		/// isNewAccount decides which button is live. True enables Add, which calls
		/// processInput(true) to create the directory and register the account. False enables
		/// Update, which calls processInput(false) to rename the directory if its path changed.
		/// </summary>
		public AccountDetailForm(OCAccount account, LoginForm loginForm, bool isNewAccount)
		{
			this.account = account;

			this.loginForm = loginForm;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			#region enable updateButton / addButton
			if (isNewAccount)
			{
				this.addButton.Enabled = true;
				this.updateButton.Enabled = false;
			}
			else
			{
				this.addButton.Enabled = false;
				this.updateButton.Enabled = true;
			}
			#endregion

			// This must run after InitializeComponent and after account and loginForm are set,
			// because it reads loginForm.Installations and selects account.Installation.
			updateInstallationsDisplay();

			usernameTextBox.Text = this.account.Username;

			passwordTextBox.Text = this.account.Password;

			nameTextBox.Text = this.account.Name;

			this.newInstallationButton.Focus();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PriviTec.AccountDetailForm));
			this.titleLabel = new System.Windows.Forms.Label();
			this.usernameLabel = new System.Windows.Forms.Label();
			this.installationComboBox = new System.Windows.Forms.ComboBox();
			this.usernameTextBox = new System.Windows.Forms.TextBox();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.helpAboutMenuItem = new System.Windows.Forms.MenuItem();
			this.addButton = new System.Windows.Forms.Button();
			this.newInstallationButton = new System.Windows.Forms.Button();
			this.deleteButton = new System.Windows.Forms.Button();
			this.editInstallationButton = new System.Windows.Forms.Button();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.tabControl = new System.Windows.Forms.TabControl();
			this.installationTabPage = new System.Windows.Forms.TabPage();
			this.loginTabPage = new System.Windows.Forms.TabPage();
			this.label1 = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.nameTabPage = new System.Windows.Forms.TabPage();
			this.label2 = new System.Windows.Forms.Label();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.updateButton = new System.Windows.Forms.Button();
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.titleLabel.Location = new System.Drawing.Point(56, 8);
			this.titleLabel.Size = new System.Drawing.Size(168, 20);
			this.titleLabel.Text = "Installation";
			// 
			// usernameLabel
			// 
			this.usernameLabel.Location = new System.Drawing.Point(2, 56);
			this.usernameLabel.Size = new System.Drawing.Size(64, 20);
			this.usernameLabel.Text = "username";
			// 
			// installationComboBox
			// 
			this.installationComboBox.Location = new System.Drawing.Point(5, 56);
			this.installationComboBox.Size = new System.Drawing.Size(224, 22);
			this.installationComboBox.SelectedIndexChanged += new System.EventHandler(this.installationComboBox_SelectedIndexChanged);
			// 
			// usernameTextBox
			// 
			this.usernameTextBox.Location = new System.Drawing.Point(72, 56);
			this.usernameTextBox.Size = new System.Drawing.Size(152, 22);
			this.usernameTextBox.Text = "";
			this.usernameTextBox.GotFocus += new System.EventHandler(this.usernameTextBox_GotFocus);
			this.usernameTextBox.TextChanged += new System.EventHandler(this.usernameTextBox_TextChanged);
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(72, 88);
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(152, 22);
			this.passwordTextBox.Text = "";
			this.passwordTextBox.GotFocus += new System.EventHandler(this.passwordTextBox_GotFocus);
			this.passwordTextBox.TextChanged += new System.EventHandler(this.passwordTextBox_TextChanged);
			// 
			// passwordLabel
			// 
			this.passwordLabel.Location = new System.Drawing.Point(0, 88);
			this.passwordLabel.Size = new System.Drawing.Size(64, 20);
			this.passwordLabel.Text = "password";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem3);
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem3
			// 
			this.menuItem3.MenuItems.Add(this.exitMenuItem);
			this.menuItem3.Text = "File";
			// 
			// exitMenuItem
			// 
			this.exitMenuItem.Text = "Exit";
			this.exitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.MenuItems.Add(this.helpAboutMenuItem);
			this.menuItem1.Text = "Help";
			// 
			// helpAboutMenuItem
			// 
			this.helpAboutMenuItem.Text = "About";
			this.helpAboutMenuItem.Click += new System.EventHandler(this.helpAboutMenuItem_Click);
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(64, 160);
			this.addButton.Size = new System.Drawing.Size(40, 20);
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.okButton_Click);
			// 
			// newInstallationButton
			// 
			this.newInstallationButton.Location = new System.Drawing.Point(64, 88);
			this.newInstallationButton.Size = new System.Drawing.Size(48, 20);
			this.newInstallationButton.Text = "Add";
			this.newInstallationButton.Click += new System.EventHandler(this.newInstallationButton_Click);
			// 
			// deleteButton
			// 
			this.deleteButton.Location = new System.Drawing.Point(176, 88);
			this.deleteButton.Size = new System.Drawing.Size(48, 20);
			this.deleteButton.Text = "Del";
			this.deleteButton.Click += new System.EventHandler(this.deleteButton_Click);
			// 
			// editInstallationButton
			// 
			this.editInstallationButton.Location = new System.Drawing.Point(120, 88);
			this.editInstallationButton.Size = new System.Drawing.Size(48, 20);
			this.editInstallationButton.Text = "Edit";
			this.editInstallationButton.Click += new System.EventHandler(this.editInstallationButton_Click);
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
			this.logoPictureBox.Location = new System.Drawing.Point(2, 2);
			this.logoPictureBox.Size = new System.Drawing.Size(40, 32);
			// 
			// tabControl
			// 
			this.tabControl.Controls.Add(this.installationTabPage);
			this.tabControl.Controls.Add(this.loginTabPage);
			this.tabControl.Controls.Add(this.nameTabPage);
			this.tabControl.SelectedIndex = 0;
			this.tabControl.Size = new System.Drawing.Size(240, 152);
			this.tabControl.SelectedIndexChanged += new System.EventHandler(this.tabControl_SelectedIndexChanged);
			// 
			// installationTabPage
			// 
			this.installationTabPage.Controls.Add(this.logoPictureBox);
			this.installationTabPage.Controls.Add(this.titleLabel);
			this.installationTabPage.Controls.Add(this.installationComboBox);
			this.installationTabPage.Controls.Add(this.editInstallationButton);
			this.installationTabPage.Controls.Add(this.deleteButton);
			this.installationTabPage.Controls.Add(this.newInstallationButton);
			this.installationTabPage.Location = new System.Drawing.Point(4, 4);
			this.installationTabPage.Size = new System.Drawing.Size(232, 126);
			this.installationTabPage.Text = "Installation";
			// 
			// loginTabPage
			// 
			this.loginTabPage.Controls.Add(this.label1);
			this.loginTabPage.Controls.Add(this.pictureBox1);
			this.loginTabPage.Controls.Add(this.passwordLabel);
			this.loginTabPage.Controls.Add(this.usernameTextBox);
			this.loginTabPage.Controls.Add(this.usernameLabel);
			this.loginTabPage.Controls.Add(this.passwordTextBox);
			this.loginTabPage.Location = new System.Drawing.Point(4, 4);
			this.loginTabPage.Size = new System.Drawing.Size(232, 126);
			this.loginTabPage.Text = "Login";
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(56, 8);
			this.label1.Size = new System.Drawing.Size(168, 20);
			this.label1.Text = "Login";
			// 
			// pictureBox1
			// 
			this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
			this.pictureBox1.Location = new System.Drawing.Point(2, 2);
			this.pictureBox1.Size = new System.Drawing.Size(40, 32);
			// 
			// nameTabPage
			// 
			this.nameTabPage.Controls.Add(this.label2);
			this.nameTabPage.Controls.Add(this.pictureBox2);
			this.nameTabPage.Controls.Add(this.nameTextBox);
			this.nameTabPage.Location = new System.Drawing.Point(4, 4);
			this.nameTabPage.Size = new System.Drawing.Size(232, 126);
			this.nameTabPage.Text = "Name";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label2.Location = new System.Drawing.Point(56, 8);
			this.label2.Size = new System.Drawing.Size(168, 20);
			this.label2.Text = "Name";
			// 
			// pictureBox2
			// 
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(2, 2);
			this.pictureBox2.Size = new System.Drawing.Size(40, 32);
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(8, 56);
			this.nameTextBox.Size = new System.Drawing.Size(216, 22);
			this.nameTextBox.Text = "";
			this.nameTextBox.LostFocus += new System.EventHandler(this.nameTextBox_LostFocus);
			this.nameTextBox.GotFocus += new System.EventHandler(this.nameTextBox_GotFocus);
			this.nameTextBox.TextChanged += new System.EventHandler(this.nameTextBox_TextChanged);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(176, 160);
			this.cancelButton.Size = new System.Drawing.Size(56, 20);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// updateButton
			// 
			this.updateButton.Location = new System.Drawing.Point(112, 160);
			this.updateButton.Size = new System.Drawing.Size(56, 20);
			this.updateButton.Text = "Update";
			this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
			// 
			// AccountDetailForm
			// 
			this.Controls.Add(this.updateButton);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.tabControl);
			this.Controls.Add(this.addButton);
			this.Menu = this.mainMenu1;
			this.Text = "PriviTec - Account";
		}
		#endregion

		/// <summary>
		/// The new OCInstallation is only passed to InstallationDetailForm along with this form and
		/// the login form; nothing here adds it to loginForm.Installations.
		/// </summary>
		private void newInstallationButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				OCInstallation newInstallation = new OCInstallation();

				new InstallationDetailForm(newInstallation, this, loginForm, true).Show();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Failed to add installation. " + ex.Message);
			}
		}

		private void okButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				processInput(true);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Failed to add account. " +ex.Message);
			}
		}

		/// <summary>
		/// When validation fails, a message is shown and the method returns before the account is
		/// touched, so the form stays open. Input is trimmed, which means a password of only spaces
		/// is rejected and surrounding spaces are dropped before saving.
		/// </summary>
		private void processInput(bool isAddingAccount)
		{
			#region validate input...
			if (installationComboBox.SelectedIndex == -1)
			{
				MessageBox.Show("Select an installation on the Installation tab and try again.");
				return;
			}

			if (usernameTextBox.Text.Trim().Length == 0)
			{
				MessageBox.Show("Enter a username on the Login tab and try again.");
				return;
			}

			if (passwordTextBox.Text.Trim().Length == 0)
			{
				MessageBox.Show("Enter a password on the Login tab and try again.");
				return;
			}
			#endregion

			// The path is captured before any field changes, because LocalDirFullName is read
			// again after the update and the two values are compared. It stays null for an account
			// that has no installation yet.
			string localDirFullNameBeforeUpdate = null;
			if (account.Installation != null)
			{
				localDirFullNameBeforeUpdate = account.LocalDirFullName;
			}

			account.Installation = (OCInstallation)this.installationComboBox.SelectedItem;
			account.Username = usernameTextBox.Text.Trim();
			account.Password = passwordTextBox.Text.Trim();
			account.Name = nameTextBox.Text.Trim();

			if (isAddingAccount)
			{
				// A new account gets its directory created and is appended to the login form's
				// list before the save below.
				account.getOrCreateLocalDir();
				loginForm.Accounts.Add(account);
			}
			else
			{	//rename the local dir...
				// The existing directory is moved only when the path computed from the updated
				// fields differs from the earlier one.
				string localDirFullNameAfterUpdate = account.LocalDirFullName;
				DirectoryInfo tempInfo = new DirectoryInfo(localDirFullNameBeforeUpdate);
				if (localDirFullNameAfterUpdate != localDirFullNameBeforeUpdate)
					tempInfo.MoveTo(localDirFullNameAfterUpdate);
			}
			//save the updated account info...
			account.save();

			// The login form's list is refreshed before that form is shown, so the added or
			// renamed account appears there.
			loginForm.updateAccountsDisplay();

			loginForm.Show();
			this.Hide();
			this.Dispose();
			new InputPanel().Enabled = false;	//The way text boxes focus on the control causes the Input Panel to popup when "Add" is clicked. This disables it after it shows.
		}

		/// <summary>
		/// Rebuilds the combo box by removing item 0 until it is empty, then re-adds each entry of
		/// loginForm.Installations in list order. Finally it selects the account's installation.
		/// </summary>
		public void updateInstallationsDisplay()
		{
			while (this.installationComboBox.Items.Count > 0)
			{
				this.installationComboBox.Items.RemoveAt(0);
			}
			
			for (int x=0; x < this.loginForm.Installations.Count; x++)
			{
				this.installationComboBox.Items.Add(this.loginForm.Installations[x]);
			}

			this.installationComboBox.SelectedItem = this.account.Installation;
		}

		private void deleteButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				OCInstallation selectedInstallation = (OCInstallation)this.installationComboBox.SelectedItem;
				if (selectedInstallation == null)
				{
					MessageBox.Show("Select an installation to delete and try again.");
					return;
				}

				// Each account in the selected installation has its local directory deleted and is
				// removed from the shared list. x is decremented after RemoveAt so the element
				// that shifted into slot x is checked next. For example, with [A,B,C] where A and
				// B match, A is removed at x=0, x goes to -1 then 0, and B is checked next.
				for (int x=0; x < this.loginForm.Accounts.Count; x++)
				{	//if an account is in the selected installation, delete it first...
					if (((OCAccount)this.loginForm.Accounts[x]).Installation == selectedInstallation)
					{
						((OCAccount)this.loginForm.Accounts[x]).deleteLocalDir();
						this.loginForm.Accounts.RemoveAt(x);
						x--;
						loginForm.updateAccountsDisplay();
					}
				}

				// This runs only after every dependent account is gone, so no remaining account
				// refers to the deleted installation.
				selectedInstallation.deleteLocalDir();
				this.loginForm.Installations.Remove(selectedInstallation);
				updateInstallationsDisplay();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Failed to delete installation. " + ex.Message);
			}
		}

		private void editInstallationButton_Click(object sender, System.EventArgs e)
		{
			try
			{	//call the Installation detail form passing in the selected installation and the context (Account form)...
				// SelectedItem is null when nothing is chosen, and the detail form is created with
				// whatever it holds.
				new InstallationDetailForm((OCInstallation)this.installationComboBox.SelectedItem, this, loginForm, false).Show();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Failed to edit installation. " + ex.Message);
			}
		}

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			loginForm.checkNoAccountChangesAndExit();
		}

		/// <summary>
		/// Creates a fresh InputPanel each time and shows the soft keyboard for typing.
		/// </summary>
		private void usernameTextBox_GotFocus(object sender, System.EventArgs e)
		{
			new InputPanel().Enabled = true;
		}

		private void passwordTextBox_GotFocus(object sender, System.EventArgs e)
		{
			new InputPanel().Enabled = true;
		}

		private void helpAboutMenuItem_Click(object sender, System.EventArgs e)
		{
			new AboutForm(loginForm).Show();
		}

		/// <summary>
		/// Moves focus to the main input of the chosen tab. For the text-box tabs, this also raises
		/// the input panel through their GotFocus handlers.
		/// </summary>
		private void tabControl_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (tabControl.TabPages[tabControl.SelectedIndex] == installationTabPage)
			{
				installationComboBox.Focus();
			}
			else if (tabControl.TabPages[tabControl.SelectedIndex] == loginTabPage)
			{
				usernameTextBox.Focus();
			}
			else if (tabControl.TabPages[tabControl.SelectedIndex] == nameTabPage)
			{
				nameTextBox.Focus();
			}
		}

		/// <summary>
		/// The account stays unchanged here because processInput is not called, so no field is
		/// copied back.
		/// </summary>
		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				loginForm.Show();
				this.Hide();
				this.Dispose();
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Failed to cancel account add / update. " + ex.Message);
			}
		}

		private void updateButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				processInput(false);
			}
			catch (System.Exception ex)
			{
				MessageBox.Show("Failed to update account. " + ex.Message);
			}
		}

		private void nameTextBox_GotFocus(object sender, System.EventArgs e)
		{
			new InputPanel().Enabled = true;
		}

		/// <summary>
		/// Only the name box hides the panel when it loses focus; the username and password boxes
		/// leave it showing.
		/// </summary>
		private void nameTextBox_LostFocus(object sender, System.EventArgs e)
		{
			new InputPanel().Enabled = false;
		}

		private void usernameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void passwordTextBox_TextChanged(object sender, System.EventArgs e)
		{
			
		}

		private void installationComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			
		}

		private void nameTextBox_TextChanged(object sender, System.EventArgs e)
		{
			
		}
	}
}
