/*
 * Edits the host and port of the installation the caller passes in. On save it checks both fields
 * and writes them onto the installation. When isNew is set, it also gives the installation an id
 * one above the largest in the login form's Installations and adds it there. It then calls save on
 * the installation, asks the account detail form to redraw its installations and closes. Exit in
 * the menu goes through the login form's exit check rather than just closing this form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTec
{
	/// <summary>
	/// Adds or edits an installation, the PriviTec Web server that accounts sync with. A new one gets
	/// the next free id (its folder name) and joins the login form's installations.
	/// </summary>
	public class InstallationDetailForm : System.Windows.Forms.Form
	{
		private OCInstallation installation;
		private AccountDetailForm accountDetailForm;
		private LoginForm loginForm;
		/// <summary>
		/// Chooses which of Add or Update is enabled, and whether saving assigns an id and adds the
		/// installation to the list.
		/// </summary>
		private bool isNew;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label hostLabel;
		private System.Windows.Forms.TextBox hostTextBox;
		private System.Windows.Forms.Label portLabel;
		private System.Windows.Forms.TextBox portTextBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button updateButton;
		private System.Windows.Forms.Button cancelButton;

		public InstallationDetailForm(OCInstallation installation, AccountDetailForm accountDetailForm, LoginForm loginForm, bool isNew)
		{
			this.installation = installation;
			this.accountDetailForm = accountDetailForm;
			this.loginForm = loginForm;
			this.isNew = isNew;

			InitializeComponent();

			// Both buttons share saveButton_Click, so enabling only one of them is what separates
			// adding from updating.
			this.addButton.Enabled = isNew;
			this.updateButton.Enabled = !isNew;
			this.hostTextBox.Text = installation.Host;
			this.portTextBox.Text = installation.Port.ToString();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.titleLabel = new System.Windows.Forms.Label();
			this.hostLabel = new System.Windows.Forms.Label();
			this.hostTextBox = new System.Windows.Forms.TextBox();
			this.portLabel = new System.Windows.Forms.Label();
			this.portTextBox = new System.Windows.Forms.TextBox();
			this.addButton = new System.Windows.Forms.Button();
			this.updateButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.fileMenuItem);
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
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.titleLabel.Location = new System.Drawing.Point(8, 8);
			this.titleLabel.Size = new System.Drawing.Size(224, 20);
			this.titleLabel.Text = "Installation";
			// 
			// hostLabel
			// 
			this.hostLabel.Location = new System.Drawing.Point(2, 56);
			this.hostLabel.Size = new System.Drawing.Size(64, 20);
			this.hostLabel.Text = "host";
			// 
			// hostTextBox
			// 
			this.hostTextBox.Location = new System.Drawing.Point(72, 56);
			this.hostTextBox.Size = new System.Drawing.Size(152, 22);
			// 
			// portLabel
			// 
			this.portLabel.Location = new System.Drawing.Point(2, 88);
			this.portLabel.Size = new System.Drawing.Size(64, 20);
			this.portLabel.Text = "port";
			// 
			// portTextBox
			// 
			this.portTextBox.Location = new System.Drawing.Point(72, 88);
			this.portTextBox.Size = new System.Drawing.Size(64, 22);
			// 
			// addButton
			// 
			this.addButton.Location = new System.Drawing.Point(64, 160);
			this.addButton.Size = new System.Drawing.Size(40, 24);
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// updateButton
			// 
			this.updateButton.Location = new System.Drawing.Point(112, 160);
			this.updateButton.Size = new System.Drawing.Size(56, 24);
			this.updateButton.Text = "Update";
			this.updateButton.Click += new System.EventHandler(this.saveButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(176, 160);
			this.cancelButton.Size = new System.Drawing.Size(56, 24);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// InstallationDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.updateButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.portTextBox);
			this.Controls.Add(this.portLabel);
			this.Controls.Add(this.hostTextBox);
			this.Controls.Add(this.hostLabel);
			this.Controls.Add(this.titleLabel);
			this.Menu = this.mainMenu1;
			this.Text = "PriviTec - Installation";
		}
		#endregion

		private void saveButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				string host = this.hostTextBox.Text.Trim();
				if (host.Length == 0)
				{
					MessageBox.Show("Enter the host of the PriviTec Web server and try again.");
					return;
				}
				int port;
				// Port must be a whole number from 1 to 65535, so "0", "70000" or "http" stop here
				// and leave the installation as it was.
				if (!Int32.TryParse(this.portTextBox.Text.Trim(), out port) || port < 1 || port > 65535)
				{
					MessageBox.Show("Enter the port of the PriviTec Web server (80 for most) and try again.");
					return;
				}
				this.installation.Host = host;
				this.installation.Port = port;
				if (this.isNew)
				{
					// Taking the largest Id + 1 from a start of 0 gives 4 for ids 0, 3 and 1, and
					// 0 when the list is empty.
					int id = 0;
					foreach (OCInstallation other in this.loginForm.Installations)
					{
						id = Math.Max(id, other.Id + 1);
					}
					this.installation.Id = id;
					this.loginForm.Installations.Add(this.installation);
				}
				// Runs after the id is assigned, so a new installation is saved under its new id.
				this.installation.save();
				this.accountDetailForm.updateInstallationsDisplay();
				this.Close();
			}
			catch (Exception ex)
			{
				// Any exception from the steps above ends up here and the form stays open.
				MessageBox.Show("Failed to save installation. " + ex.Message);
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			this.loginForm.checkNoAccountChangesAndExit();
		}
	}
}
