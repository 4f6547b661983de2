/*
 * Lets the user pick another group of the item's list and records the move as a MoveItemChange
 * appended through ChangeGroup for the checklist's account. After appending, it asks the checklist
 * form to recompute its visible items and redraw, then closes. Any failure leaves the form open
 * with a message.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriviTec.Sync;
using PriviTec.Xml;

namespace PriviTec
{
	/// <summary>
	/// Moves an item to another list. The root list is not offered: its items are lists.
	/// </summary>
	public class MoveItemForm : System.Windows.Forms.Form
	{
		private Item item;
		private ChecklistForm checklistForm;
		private LoginForm loginForm;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label itemLabel;
		private System.Windows.Forms.Label targetLabel;
		private System.Windows.Forms.ComboBox targetComboBox;
		private System.Windows.Forms.Button moveButton;
		private System.Windows.Forms.Button cancelButton;

		public MoveItemForm(Item item, ChecklistForm checklistForm, LoginForm loginForm)
		{
			this.item = item;
			this.checklistForm = checklistForm;
			this.loginForm = loginForm;

			InitializeComponent();

			this.itemLabel.Text = item.Title + " (in " + item.Group.Title + ")";
			foreach (Group group in item.Response.List.Groups)
			{
				// Skipping the root group and the item's own group means every choice is a real
				// move; if none remain, the box is empty and Move only prompts.
				if (!group.IsRootGroup && group != item.Group)
				{
					this.targetComboBox.Items.Add(group);
				}
			}
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.fileMenuItem = new System.Windows.Forms.MenuItem();
			this.exitMenuItem = new System.Windows.Forms.MenuItem();
			this.titleLabel = new System.Windows.Forms.Label();
			this.itemLabel = new System.Windows.Forms.Label();
			this.targetLabel = new System.Windows.Forms.Label();
			this.targetComboBox = new System.Windows.Forms.ComboBox();
			this.moveButton = new System.Windows.Forms.Button();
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
			this.titleLabel.Location = new System.Drawing.Point(8, 4);
			this.titleLabel.Size = new System.Drawing.Size(224, 20);
			this.titleLabel.Text = "Move Item";
			// 
			// itemLabel
			// 
			this.itemLabel.Location = new System.Drawing.Point(8, 32);
			this.itemLabel.Size = new System.Drawing.Size(224, 36);
			// 
			// targetLabel
			// 
			this.targetLabel.Location = new System.Drawing.Point(8, 76);
			this.targetLabel.Size = new System.Drawing.Size(224, 20);
			this.targetLabel.Text = "Move to list:";
			// 
			// targetComboBox
			// 
			this.targetComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.targetComboBox.Location = new System.Drawing.Point(8, 98);
			this.targetComboBox.Size = new System.Drawing.Size(224, 22);
			// 
			// moveButton
			// 
			this.moveButton.Location = new System.Drawing.Point(112, 240);
			this.moveButton.Size = new System.Drawing.Size(56, 24);
			this.moveButton.Text = "Move";
			this.moveButton.Click += new System.EventHandler(this.moveButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Location = new System.Drawing.Point(176, 240);
			this.cancelButton.Size = new System.Drawing.Size(56, 24);
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// MoveItemForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.moveButton);
			this.Controls.Add(this.targetComboBox);
			this.Controls.Add(this.targetLabel);
			this.Controls.Add(this.itemLabel);
			this.Controls.Add(this.titleLabel);
			this.Menu = this.mainMenu1;
			this.Text = "PriviTec - Move Item";
		}
		#endregion

		private void moveButton_Click(object sender, System.EventArgs e)
		{
			try
			{
				Group target = (Group)this.targetComboBox.SelectedItem;
				// SelectedItem is null while nothing is chosen.
				if (target == null)
				{
					MessageBox.Show("Select the list to move the item to and try again.");
					return;
				}
				// The target is passed by GroupId, with the checklist's current context string.
				Change change = new MoveItemChange(this.item, target.GroupId, this.checklistForm.getContextString());
				new ChangeGroup(this.checklistForm.Account).appendChange(change);
				// Visible items are recomputed before redrawing, so the display reflects the
				// appended move.
				this.checklistForm.setVisibleItems();
				this.checklistForm.updateChecklistDisplay();
				this.Close();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Failed to move item. " + ex.Message);
			}
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// Exit goes through the login form's check rather than closing only this form.
		/// </summary>
		private void exitMenuItem_Click(object sender, System.EventArgs e)
		{
			this.loginForm.checkNoAccountChangesAndExit();
		}
	}
}
