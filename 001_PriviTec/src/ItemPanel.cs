/*
 * Builds a fixed-layout row from an Item and routes its clicks. The panel, the priority picture
 * and a plain title select the row through select(), which highlights it and reports it to
 * ListPanel. A link title selects the row and then hands the click to ChecklistForm. The check box
 * goes to ChecklistForm without selecting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PriviTec.Xml;

namespace PriviTec
{
	/// <summary>
	/// One row of ListPanel: the item's check box, its priority image and its title. A linked item's
	/// title is a link to its list; a sub-item of a shown sub-list is indented. Tapping the row
	/// selects it.
	/// </summary>
	public class ItemPanel : System.Windows.Forms.Panel
	{
		/// <summary>
		/// ListPanel fits four rows of this height between its arrows.
		/// </summary>
		public const int ROW_HEIGHT = 40;
		/// <summary>
		/// The indent moves all three controls right by 16 pixels and narrows the title by the same
		/// amount, so the row stays ListPanel.WIDTH wide.
		/// </summary>
		public const int SUB_ITEM_INDENT = 16;

		private ChecklistForm checklistForm;
		private ListPanel listPanel;
		private Item item;
		/// <summary>
		/// Kept so unselect can restore the row's own colour after select has replaced it with the
		/// highlight colour.
		/// </summary>
		private Color backColor;
		private bool selected = false;

		private System.Windows.Forms.CheckBox itemCheckBox;
		private System.Windows.Forms.PictureBox priorityPictureBox;
		private System.Windows.Forms.Label titleLabel;

		public ItemPanel(ChecklistForm checklistForm, ListPanel listPanel, Item item, bool isSuperItem, bool isSubItem, Color backColor, Image highPriorityImage, Image mediumPriorityImage, Image lowPriorityImage)
		{
			this.checklistForm = checklistForm;
			this.listPanel = listPanel;
			this.item = item;
			this.backColor = backColor;
			int left = isSubItem ? SUB_ITEM_INDENT : 0;

			this.itemCheckBox = new System.Windows.Forms.CheckBox();
			this.priorityPictureBox = new System.Windows.Forms.PictureBox();
			if (isSuperItem)
			{
				// The link label is held in the Label field, but its Click goes to
				// titleLinkLabel_Click instead of row_Click.
				this.titleLabel = new OpenNETCF.Windows.Forms.LinkLabel();
				this.titleLabel.Click += new System.EventHandler(this.titleLinkLabel_Click);
			}
			else
			{
				this.titleLabel = new System.Windows.Forms.Label();
				this.titleLabel.Click += new System.EventHandler(this.row_Click);
			}
			// 
			// itemCheckBox
			// 
			this.itemCheckBox.Location = new System.Drawing.Point(left + 4, 12);
			// At y 12 with height 16 the box is centred in the 40-pixel row (12 + 16 + 12); the
			// picture box uses the same placement.
			this.itemCheckBox.Size = new System.Drawing.Size(16, 16);
			this.itemCheckBox.Checked = item.IsChecked;
			// Ticking is wired only to ChecklistForm, so it does not select the row.
			this.itemCheckBox.Click += new System.EventHandler(this.itemCheckBox_Click);
			// 
			// priorityPictureBox
			// 
			this.priorityPictureBox.Location = new System.Drawing.Point(left + 22, 12);
			this.priorityPictureBox.Size = new System.Drawing.Size(16, 16);
			this.priorityPictureBox.Click += new System.EventHandler(this.row_Click);
			// PriorityInt 2, 1 and 0 pick the high, medium and low image; any other value leaves
			// the picture box empty.
			switch (item.PriorityInt)
			{
				case 2:
					this.priorityPictureBox.Image = highPriorityImage;
					break;
				case 1:
					this.priorityPictureBox.Image = mediumPriorityImage;
					break;
				case 0:
					this.priorityPictureBox.Image = lowPriorityImage;
					break;
			}
			// 
			// titleLabel
			// 
			this.titleLabel.Location = new System.Drawing.Point(left + 40, 4);
			// The title starts at left + 40 and leaves a 4-pixel right margin; with left 16 it is
			// ListPanel.WIDTH - 60 wide. Its height of 32 at y 4 centres it in the row.
			this.titleLabel.Size = new System.Drawing.Size(ListPanel.WIDTH - left - 44, ROW_HEIGHT - 8);
			this.titleLabel.Text = item.Title;
			// 
			// ItemPanel
			// 
			this.Size = new System.Drawing.Size(ListPanel.WIDTH, ROW_HEIGHT);
			this.BackColor = backColor;
			this.Controls.Add(this.titleLabel);
			this.Controls.Add(this.priorityPictureBox);
			this.Controls.Add(this.itemCheckBox);
			this.Click += new System.EventHandler(this.row_Click);
		}

		public Item Item
		{
			get { return this.item; }
		}

		public bool Selected
		{
			get { return this.selected; }
		}

		/// <summary>
		/// Only select calls ListPanel; unselect just clears the flag and restores the colour.
		/// </summary>
		public void select()
		{
			this.selected = true;
			this.BackColor = SystemColors.Highlight;
			this.listPanel.selectItem(this);
		}

		public void unselect()
		{
			this.selected = false;
			this.BackColor = this.backColor;
		}

		private void row_Click(object sender, System.EventArgs e)
		{
			this.select();
		}

		/// <summary>
		/// ChecklistForm follows the link of the selected item, so the row is selected first.
		/// </summary>
		private void titleLinkLabel_Click(object sender, System.EventArgs e)
		{
			this.select();
			this.checklistForm.itemLinkLabel_LinkClicked(sender, e);
		}

		private void itemCheckBox_Click(object sender, System.EventArgs e)
		{
			this.checklistForm.itemCheckBox_Click(this.itemCheckBox, this.item);
		}
	}
}
