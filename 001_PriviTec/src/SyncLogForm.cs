using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PriviTec
{
	/// <summary>
	/// The results of an account's last sync: each task the server could not complete, with the
	/// list and item of the change it came from when that change is known.
	/// </summary>
	public class SyncLogForm : System.Windows.Forms.Form
	{
		private OCAccount account;
		private PriviTec.Xml.Sync sync;
		private LoginForm loginForm;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Button closeButton;

		public SyncLogForm(OCAccount account, PriviTec.Xml.Sync sync, LoginForm loginForm)
		{
			this.account = account;
			this.sync = sync;
			this.loginForm = loginForm;

			InitializeComponent();

			StringBuilder log = new StringBuilder();
			log.Append("Account: ").Append(account).Append("\r\n");
			if (sync == null)
			{
				log.Append("No sync results.");
			}
			else
			{
				log.Append("Sync status: ").Append(sync.Results.Status).Append("\r\n");
				foreach (PriviTec.Xml.Task task in sync.Results.Tasks)
				{
					log.Append("\r\n").Append(task.Type).Append(' ').Append(task.Status).Append(": ").Append(task.Message).Append("\r\n");
					if (task.Change != null)
					{
						log.Append("  list: ").Append(task.Change.getGroupTitle()).Append("\r\n");
						log.Append("  item: ").Append(task.Change.getItemTitle()).Append("\r\n");
					}
				}
			}
			this.textBox.Text = log.ToString();
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.titleLabel = new System.Windows.Forms.Label();
			this.textBox = new System.Windows.Forms.TextBox();
			this.closeButton = new System.Windows.Forms.Button();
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
			this.titleLabel.Location = new System.Drawing.Point(8, 4);
			this.titleLabel.Size = new System.Drawing.Size(224, 20);
			this.titleLabel.Text = "Sync Log";
			// 
			// textBox
			// 
			this.textBox.Location = new System.Drawing.Point(2, 28);
			this.textBox.Multiline = true;
			this.textBox.ReadOnly = true;
			this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.textBox.Size = new System.Drawing.Size(236, 210);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(176, 240);
			this.closeButton.Size = new System.Drawing.Size(56, 24);
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// SyncLogForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.titleLabel);
			this.Menu = this.mainMenu1;
			this.Text = "PriviTec - Sync Log";
		}
		#endregion

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			this.loginForm.checkNoAccountChangesAndExit();
		}
	}
}
