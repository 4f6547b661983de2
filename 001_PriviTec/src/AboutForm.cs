/*
 * Shows product and build information in a small Windows Forms dialog. The constructor fills the
 * version label from Build.MajorVersion and Build.MinorVersion joined by an underscore, and the
 * build label from Build.DateTime, overwriting the designer text. Close hides and disposes the
 * form, and File > Exit hands off to the LoginForm given to the constructor.
 */
using System;
using PriviTec;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace PriviTec
{
	/// <summary>
	/// Summary description for AboutForm.
	/// </summary>
	public class AboutForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used only by File &gt; Exit to reach the login form's exit check; when null, Exit does
		/// nothing.
		/// </summary>
		private LoginForm loginForm;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Label companyLabel;
		private System.Windows.Forms.Label urlLabel;
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem fileExitMenuItem;
		private System.Windows.Forms.MenuItem helpMenuItem;
		private System.Windows.Forms.MenuItem helpAboutMenuItem;
		private System.Windows.Forms.Label versionNameLabel;
		private System.Windows.Forms.Label buildNameLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label buildLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button closeButton;

		public AboutForm(LoginForm loginForm)
		{
			this.loginForm = loginForm;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// With the Build values 5 and 0 this shows "5_0", replacing the designer's "3_3" text.
			this.versionLabel.Text = Build.MajorVersion + "_" + Build.MinorVersion;
			this.buildLabel.Text = Build.DateTime;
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PriviTec.AboutForm));
			this.closeButton = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.versionNameLabel = new System.Windows.Forms.Label();
			this.buildNameLabel = new System.Windows.Forms.Label();
			this.companyLabel = new System.Windows.Forms.Label();
			this.urlLabel = new System.Windows.Forms.Label();
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.fileExitMenuItem = new System.Windows.Forms.MenuItem();
			this.helpMenuItem = new System.Windows.Forms.MenuItem();
			this.helpAboutMenuItem = new System.Windows.Forms.MenuItem();
			this.versionLabel = new System.Windows.Forms.Label();
			this.buildLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(96, 246);
			this.closeButton.Size = new System.Drawing.Size(48, 20);
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.label1.Location = new System.Drawing.Point(42, 8);
			this.label1.Size = new System.Drawing.Size(200, 20);
			this.label1.Text = "PriviTec® Pocket PC";
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
			this.logoPictureBox.Location = new System.Drawing.Point(2, 2);
			this.logoPictureBox.Size = new System.Drawing.Size(38, 32);
			// 
			// versionNameLabel
			// 
			this.versionNameLabel.Location = new System.Drawing.Point(16, 80);
			this.versionNameLabel.Size = new System.Drawing.Size(56, 24);
			this.versionNameLabel.Text = "Version:";
			// 
			// buildNameLabel
			// 
			this.buildNameLabel.Location = new System.Drawing.Point(16, 104);
			this.buildNameLabel.Size = new System.Drawing.Size(40, 24);
			this.buildNameLabel.Text = "Built:";
			// 
			// companyLabel
			// 
			this.companyLabel.Location = new System.Drawing.Point(16, 192);
			this.companyLabel.Size = new System.Drawing.Size(216, 24);
			this.companyLabel.Text = "Sample Vendor Co.";
			// 
			// urlLabel
			// 
			this.urlLabel.Location = new System.Drawing.Point(16, 216);
			this.urlLabel.Size = new System.Drawing.Size(216, 24);
			this.urlLabel.Text = "http://www.samplevendor.example";
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.fileMenuItem);
			this.mainMenu1.MenuItems.Add(this.helpMenuItem);
			// 
			// fileMenuItem
			// 
			this.fileMenuItem.MenuItems.Add(this.fileExitMenuItem);
			this.fileMenuItem.Text = "File";
			// 
			// fileExitMenuItem
			// 
			this.fileExitMenuItem.Text = "Exit";
			this.fileExitMenuItem.Click += new System.EventHandler(this.fileExitMenuItem_Click);
			// 
			// helpMenuItem
			// 
			this.helpMenuItem.MenuItems.Add(this.helpAboutMenuItem);
			this.helpMenuItem.Text = "Help";
			// 
			// helpAboutMenuItem
			// 
			this.helpAboutMenuItem.Enabled = false;
			this.helpAboutMenuItem.Text = "About";
			// 
			// versionLabel
			// 
			this.versionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.versionLabel.Location = new System.Drawing.Point(72, 80);
			this.versionLabel.Size = new System.Drawing.Size(160, 24);
			this.versionLabel.Text = "3_3";
			// 
			// buildLabel
			// 
			this.buildLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.buildLabel.Location = new System.Drawing.Point(56, 104);
			this.buildLabel.Size = new System.Drawing.Size(176, 24);
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label2.Location = new System.Drawing.Point(8, 168);
			this.label2.Size = new System.Drawing.Size(224, 24);
			this.label2.Text = "Developed By:";
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
			this.label3.Location = new System.Drawing.Point(8, 56);
			this.label3.Size = new System.Drawing.Size(224, 24);
			this.label3.Text = "Product Info:";
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular);
			this.label4.Location = new System.Drawing.Point(16, 128);
			this.label4.Size = new System.Drawing.Size(216, 24);
			this.label4.Text = "http://www.PriviTec.example";
			// 
			// AboutForm
			// 
			this.Controls.Add(this.label4);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.buildLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.urlLabel);
			this.Controls.Add(this.companyLabel);
			this.Controls.Add(this.buildNameLabel);
			this.Controls.Add(this.versionNameLabel);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.closeButton);
			this.Menu = this.mainMenu1;
			this.Text = "PriviTec - Help About";

		}
		#endregion

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Hide();
			// After Dispose this instance cannot be shown again, so each About request must create
			// a new AboutForm.
			this.Dispose();
		}

		private void fileExitMenuItem_Click(object sender, System.EventArgs e)
		{
			if (this.loginForm != null)
			{
				loginForm.checkNoAccountChangesAndExit();
			}
		}
	}
}
