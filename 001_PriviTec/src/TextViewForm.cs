/*
 * Shows a title and a finished text in a scrolling, read-only box; subclasses build the text and
 * pass it with the title to the constructor. Close shuts only this form, while File > Exit goes
 * through the login form's exit check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTec
{
	/// <summary>
	/// A read-only text under its title, with Close: the licence key, licence terms and sync log
	/// views.
	/// </summary>
	public class TextViewForm : System.Windows.Forms.Form
	{
		private LoginForm loginForm;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.Label titleLabel;
		/// <summary>
		/// Protected so subclasses can reach the text box after construction.
		/// </summary>
		protected System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Button closeButton;

		public TextViewForm(LoginForm loginForm, string title, string text)
		{
			this.loginForm = loginForm;

			InitializeComponent();

			this.titleLabel.Text = title;
			// The title appears twice: plainly in the label, and with a "PriviTec - " prefix in
			// the window caption.
			this.Text = "PriviTec - " + title;
			this.textBox.Text = text;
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
			// TextViewForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.titleLabel);
			this.Menu = this.mainMenu1;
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
