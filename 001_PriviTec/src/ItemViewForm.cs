/*
 * Fills read-only labels from an item once, in the constructor, so later changes to the item are
 * not shown while this form is open. Description, category, priority and link come from the item's
 * display properties rather than its raw fields. Close just closes the form, while Exit goes
 * through the login form's exit check.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriviTec.Xml;

namespace PriviTec
{
	/// <summary>
	/// Shows an item read-only.
	/// </summary>
	public class ItemViewForm : System.Windows.Forms.Form
	{
		private Item item;
		private LoginForm loginForm;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label itemTitleNameLabel;
		private System.Windows.Forms.Label itemTitleLabel;
		private System.Windows.Forms.Label listNameLabel;
		private System.Windows.Forms.Label listLabel;
		private System.Windows.Forms.Label descriptionNameLabel;
		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.Label categoryNameLabel;
		private System.Windows.Forms.Label categoryLabel;
		private System.Windows.Forms.Label priorityNameLabel;
		private System.Windows.Forms.Label priorityLabel;
		private System.Windows.Forms.Label linkNameLabel;
		private System.Windows.Forms.Label linkLabel;
		private System.Windows.Forms.Label checkedNameLabel;
		private System.Windows.Forms.Label checkedLabel;
		private System.Windows.Forms.Label archivedNameLabel;
		private System.Windows.Forms.Label archivedLabel;
		private System.Windows.Forms.Button closeButton;

		public ItemViewForm(Item item, LoginForm loginForm, ChecklistForm checklistForm)
		{
			this.item = item;
			this.loginForm = loginForm;

			InitializeComponent();

			// The list label shows the title of the item's own group.
			this.itemTitleLabel.Text = item.Title;
			this.listLabel.Text = item.Group.Title;
			this.descriptionLabel.Text = item.DescriptionOrNone;
			this.categoryLabel.Text = item.CategoryOrNone;
			this.priorityLabel.Text = item.PriorityOrNone;
			this.linkLabel.Text = item.LinkToName;
			this.checkedLabel.Text = item.IsChecked ? "yes" : "no";
			// Archived is shown as the inverse of IsIncluded, so an item that is not included
			// reads "yes".
			this.archivedLabel.Text = item.IsIncluded ? "no" : "yes";
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.titleLabel = new System.Windows.Forms.Label();
			this.itemTitleNameLabel = new System.Windows.Forms.Label();
			this.itemTitleLabel = new System.Windows.Forms.Label();
			this.listNameLabel = new System.Windows.Forms.Label();
			this.listLabel = new System.Windows.Forms.Label();
			this.descriptionNameLabel = new System.Windows.Forms.Label();
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.categoryNameLabel = new System.Windows.Forms.Label();
			this.categoryLabel = new System.Windows.Forms.Label();
			this.priorityNameLabel = new System.Windows.Forms.Label();
			this.priorityLabel = new System.Windows.Forms.Label();
			this.linkNameLabel = new System.Windows.Forms.Label();
			this.linkLabel = new System.Windows.Forms.Label();
			this.checkedNameLabel = new System.Windows.Forms.Label();
			this.checkedLabel = new System.Windows.Forms.Label();
			this.archivedNameLabel = new System.Windows.Forms.Label();
			this.archivedLabel = new System.Windows.Forms.Label();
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
			this.titleLabel.Text = "View Item";
			// 
			// itemTitleNameLabel
			// 
			this.itemTitleNameLabel.Location = new System.Drawing.Point(2, 32);
			this.itemTitleNameLabel.Size = new System.Drawing.Size(72, 20);
			this.itemTitleNameLabel.Text = "Title";
			// 
			// itemTitleLabel
			// 
			this.itemTitleLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.itemTitleLabel.Location = new System.Drawing.Point(76, 32);
			this.itemTitleLabel.Size = new System.Drawing.Size(160, 20);
			// 
			// listNameLabel
			// 
			this.listNameLabel.Location = new System.Drawing.Point(2, 56);
			this.listNameLabel.Size = new System.Drawing.Size(72, 20);
			this.listNameLabel.Text = "List";
			// 
			// listLabel
			// 
			this.listLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.listLabel.Location = new System.Drawing.Point(76, 56);
			this.listLabel.Size = new System.Drawing.Size(160, 20);
			// 
			// descriptionNameLabel
			// 
			this.descriptionNameLabel.Location = new System.Drawing.Point(2, 80);
			this.descriptionNameLabel.Size = new System.Drawing.Size(72, 20);
			this.descriptionNameLabel.Text = "Description";
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.descriptionLabel.Location = new System.Drawing.Point(76, 80);
			this.descriptionLabel.Size = new System.Drawing.Size(160, 20);
			// 
			// categoryNameLabel
			// 
			this.categoryNameLabel.Location = new System.Drawing.Point(2, 104);
			this.categoryNameLabel.Size = new System.Drawing.Size(72, 20);
			this.categoryNameLabel.Text = "Category";
			// 
			// categoryLabel
			// 
			this.categoryLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.categoryLabel.Location = new System.Drawing.Point(76, 104);
			this.categoryLabel.Size = new System.Drawing.Size(160, 20);
			// 
			// priorityNameLabel
			// 
			this.priorityNameLabel.Location = new System.Drawing.Point(2, 128);
			this.priorityNameLabel.Size = new System.Drawing.Size(72, 20);
			this.priorityNameLabel.Text = "Priority";
			// 
			// priorityLabel
			// 
			this.priorityLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.priorityLabel.Location = new System.Drawing.Point(76, 128);
			this.priorityLabel.Size = new System.Drawing.Size(160, 20);
			// 
			// linkNameLabel
			// 
			this.linkNameLabel.Location = new System.Drawing.Point(2, 152);
			this.linkNameLabel.Size = new System.Drawing.Size(72, 20);
			this.linkNameLabel.Text = "Link";
			// 
			// linkLabel
			// 
			this.linkLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.linkLabel.Location = new System.Drawing.Point(76, 152);
			this.linkLabel.Size = new System.Drawing.Size(160, 20);
			// 
			// checkedNameLabel
			// 
			this.checkedNameLabel.Location = new System.Drawing.Point(2, 176);
			this.checkedNameLabel.Size = new System.Drawing.Size(72, 20);
			this.checkedNameLabel.Text = "Checked";
			// 
			// checkedLabel
			// 
			this.checkedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.checkedLabel.Location = new System.Drawing.Point(76, 176);
			this.checkedLabel.Size = new System.Drawing.Size(160, 20);
			// 
			// archivedNameLabel
			// 
			this.archivedNameLabel.Location = new System.Drawing.Point(2, 200);
			this.archivedNameLabel.Size = new System.Drawing.Size(72, 20);
			this.archivedNameLabel.Text = "Archived";
			// 
			// archivedLabel
			// 
			this.archivedLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Bold);
			this.archivedLabel.Location = new System.Drawing.Point(76, 200);
			this.archivedLabel.Size = new System.Drawing.Size(160, 20);
			// 
			// closeButton
			// 
			this.closeButton.Location = new System.Drawing.Point(176, 240);
			this.closeButton.Size = new System.Drawing.Size(56, 24);
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// ItemViewForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.itemTitleLabel);
			this.Controls.Add(this.itemTitleNameLabel);
			this.Controls.Add(this.listLabel);
			this.Controls.Add(this.listNameLabel);
			this.Controls.Add(this.descriptionLabel);
			this.Controls.Add(this.descriptionNameLabel);
			this.Controls.Add(this.categoryLabel);
			this.Controls.Add(this.categoryNameLabel);
			this.Controls.Add(this.priorityLabel);
			this.Controls.Add(this.priorityNameLabel);
			this.Controls.Add(this.linkLabel);
			this.Controls.Add(this.linkNameLabel);
			this.Controls.Add(this.checkedLabel);
			this.Controls.Add(this.checkedNameLabel);
			this.Controls.Add(this.archivedLabel);
			this.Controls.Add(this.archivedNameLabel);
			this.Controls.Add(this.titleLabel);
			this.Menu = this.mainMenu1;
			this.Text = "PriviTec - View Item";
		}
		#endregion

		private void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			// Exit is handled by the login form, not by closing this form.
			this.loginForm.checkNoAccountChangesAndExit();
		}
	}
}
