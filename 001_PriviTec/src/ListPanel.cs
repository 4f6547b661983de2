/*
 * Shows a scrollable window of checklist items inside the owner form, building one ItemPanel per
 * visible item between an up-arrow and a down-arrow picture box. Each rebuild calls clear to
 * remove and dispose the previous panels, then getPanels fits panels into the 162-pixel band from
 * ITEM_TOP to ITEM_BOTTOM and records the inclusive startIndex and endIndex of what is shown. The
 * arrow handlers page the window by passing the item just beyond the current edge as the new end
 * or start index. Selection helpers work only over the panels currently on screen.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Windows.Forms;

using PriviTec.Xml;

namespace PriviTec
{
    public class ListPanel : Panel
    {
        /// <summary>
        /// The arrows use the 14-pixel strips above ITEM_TOP and from ITEM_BOTTOM down to HEIGHT
        /// (176 + 14 = 190).
        /// </summary>
        public const int TOP = 50;
        public const int ITEM_TOP = 14;
        public const int ITEM_BOTTOM = 176;
        public const int LEFT = 0;
        public const int WIDTH = 240;
        public const int HEIGHT = 190;

        /// <summary>
        /// Holds exactly the ItemPanels currently added as child controls, so clear can dispose
        /// them and selection can search them.
        /// </summary>
        private ArrayList itemPanels = new ArrayList();
        private PriviTec.Xml.Item[] items;
        private Color evenItemBackColor;
        private Color oddItemBackColor;

        private Image evenHighPriorityImage;
        private Image evenMediumPriorityImage;
        private Image evenLowPriorityImage;
        private Image oddHighPriorityImage;
        private Image oddMediumPriorityImage;
        private Image oddLowPriorityImage;
        private Image upArrowImage;
        private Image upArrowOnImage;
        private Image downArrowImage;
        private Image downArrowOnImage;

        private PictureBox prevPictureBox;
        private PictureBox nextPictureBox;

        private ChecklistForm checklistForm;

        /// <summary>
        /// Inclusive indexes into Items of the first and last shown item, rewritten by every
        /// getPanels call.
        /// </summary>
        private int startIndex;
        private int endIndex;

        public PriviTec.Xml.Item[] Items
        {
            get { return items; }
            // Setting this does not rebuild the shown panels until update is called.
            set { items = value; }
        }

        public ListPanel(ChecklistForm checklistForm, Color listBackColor,
            Color evenItemBackColor, Color oddItemBackColor, 
            PriviTec.Xml.Item[] items,
            Image evenHighPriorityImage, Image evenMediumPriorityImage,
            Image evenLowPriorityImage, Image oddHighPriorityImage,
            Image oddMediumPriorityImage, Image oddLowPriorityImage,
            Image upArrowImage, Image upArrowOnImage, Image downArrowImage,
            Image downArrowOnImage)
        {
            this.checklistForm = checklistForm;
            this.items = items;
            this.evenItemBackColor = evenItemBackColor;
            this.oddItemBackColor = oddItemBackColor;
            this.evenHighPriorityImage = evenHighPriorityImage;
            this.evenMediumPriorityImage = evenMediumPriorityImage;
            this.evenLowPriorityImage = evenLowPriorityImage;
            this.oddHighPriorityImage = oddHighPriorityImage;
            this.oddMediumPriorityImage = oddMediumPriorityImage;
            this.oddLowPriorityImage = oddLowPriorityImage;
            this.upArrowImage = upArrowImage;
            this.upArrowOnImage = upArrowOnImage;
            this.downArrowImage = downArrowImage;
            this.downArrowOnImage = downArrowOnImage;

            // The panel attaches itself to the form, so the caller need not add it.
            checklistForm.Controls.Add(this);

            this.Top = TOP;
            this.Left = LEFT;
            this.Width = WIDTH;
            this.Height = HEIGHT;

            this.prevPictureBox = new PictureBox();
            this.nextPictureBox = new PictureBox();

            this.BackColor = listBackColor;

            this.Controls.Add(this.prevPictureBox);
            this.Controls.Add(this.nextPictureBox);
            this.prevPictureBox.Location = new Point(0, 0);
            this.prevPictureBox.Size = new Size(16, ITEM_TOP);
            this.prevPictureBox.Visible = false;
            this.prevPictureBox.Click += new EventHandler(prevButton_Click);
            this.prevPictureBox.Image = this.upArrowImage;

            this.nextPictureBox.Location = new Point(0, ITEM_BOTTOM);
            this.nextPictureBox.Size = new Size(16, ITEM_TOP);
            this.nextPictureBox.Visible = false;
            this.nextPictureBox.Click += new EventHandler(nextButton_Click);
            this.nextPictureBox.Image = this.downArrowImage;

            // Initial fill starts at item 0 and runs downward.
            update(0, true);
        }

        public void prevButton_Click(object sender, System.EventArgs e)
        {
            // Update repaints at once, so the pressed arrow image shows while the slower rebuild
            // runs.
            this.prevPictureBox.Image = this.upArrowOnImage;
            this.Update();
            // The item above the current top becomes the new bottom and the list is filled upward,
            // which pages back a whole screen. Example: shown 5..9, click gives end 4 and perhaps
            // 1..4.
            update(Math.Max(this.startIndex - 1, 0), false);
        }

        public void nextButton_Click(object sender, System.EventArgs e) 
        {
            this.nextPictureBox.Image = this.downArrowOnImage;
            this.Update();
            // The item after the current bottom becomes the new top, clamped to the last index.
            update(Math.Min(endIndex + 1, this.Items.Length - 1), true);
        }

        /// <summary>
        /// Rebuilds from the current top, for example after the items or their state change.
        /// </summary>
        public void update()
        {
            update(this.startIndex, true);
        }

        public void update(int index, bool isStartIndex)
        {
            // clear hides both arrows; the checks below show each again only when more items lie
            // in that direction.
            this.clear();
            // Height available for items: 176 - 14 = 162 pixels.
            ArrayList panels = getPanels(index, isStartIndex, ListPanel.ITEM_BOTTOM - ListPanel.ITEM_TOP);
            int y = ListPanel.ITEM_TOP;
            foreach (ItemPanel panel in panels)
            {
                panel.Location = new Point(ListPanel.LEFT, y);
                y += panel.Height;
                this.Controls.Add(panel);
                itemPanels.Add(panel);
            }

            if (startIndex != 0)
            {
                // Resets the pressed image set by the click handler.
                this.prevPictureBox.Image = upArrowImage;
                this.prevPictureBox.Show();
            }

            if (endIndex < (this.Items.Length - 1))
            {
                this.nextPictureBox.Image = downArrowImage;
                this.nextPictureBox.Show();
            }
        }

        /// <summary>
        /// Fills downward from index when isStartIndex is true, otherwise upward ending at index,
        /// and updates startIndex and endIndex to the range actually accepted.
        /// </summary>
        private ArrayList getPanels(int index, bool isStartIndex, int maxHeight)
        {
            ArrayList panels = new ArrayList();

            if (isStartIndex)
            {
                startIndex = index;
                this.endIndex = index;

                for (int i = startIndex, y = 0; (y < maxHeight) && (i < this.Items.Length); i++)
                {
                    PriviTec.Xml.Item item = this.Items[i];

                    // Parity comes from the absolute item index, so an item keeps its colours and
                    // images wherever it scrolls.
                    bool isEven = (i % 2 == 0);

                    Color itemBackColor = isEven ? evenItemBackColor : oddItemBackColor;
                    Image highPriorityImage = isEven ? evenHighPriorityImage : oddHighPriorityImage;
                    Image mediumPriorityImage = isEven ? evenMediumPriorityImage : oddMediumPriorityImage;
                    Image lowPriorityImage = isEven ? evenLowPriorityImage : oddLowPriorityImage;

                    ItemPanel panel = new ItemPanel(checklistForm, this, item, item.IsSuperItem, item.IsSubItem, itemBackColor,
                        highPriorityImage, mediumPriorityImage, lowPriorityImage);
                    // The panel is built first to learn its height. Because the test is >=, the
                    // total must stay strictly under maxHeight: with 40-pixel panels, four fit
                    // (160) and the fifth (200) stops the loop.
                    if ((y + panel.Height) >= maxHeight)
                    {
                        break;
                    }

                    panels.Add(panel);
                    y += panel.Height;

                    // Advanced only after a panel is accepted; if even the first panel does not
                    // fit, endIndex stays at index and nothing is shown.
                    endIndex = i;
                }
            }
            else
            {
                this.endIndex = index;
                this.startIndex = index;

                // Same fitting rule as above, walking toward index 0.
                for (int i = endIndex, y = 0; y < maxHeight && i >= 0; i--)
                {

                    PriviTec.Xml.Item item = this.Items[i];

                    bool isEven = (i % 2 == 0);

                    Color itemBackColor = isEven ? evenItemBackColor : oddItemBackColor;
                    Image highPriorityImage = isEven ? evenHighPriorityImage : oddHighPriorityImage;
                    Image mediumPriorityImage = isEven ? evenMediumPriorityImage : oddMediumPriorityImage;
                    Image lowPriorityImage = isEven ? evenLowPriorityImage : oddLowPriorityImage;

                    ItemPanel panel = new ItemPanel(checklistForm, this, item, item.IsSuperItem, item.IsSubItem, itemBackColor,
                        highPriorityImage, mediumPriorityImage, lowPriorityImage);
                    if ((y + panel.Height) >= maxHeight)
                    {
                        break;
                    }

                    // Inserting at the front keeps the list in top-to-bottom index order for
                    // update's layout.
                    panels.Insert(0, panel);
                    y += panel.Height;

                    // Moves down with each accepted panel, ending at the topmost item that fit.
                    startIndex = i;
                }
            }
            return panels;
        }

        /// <summary>
        /// Called at the start of every update, so old panels never stay on screen beside new ones.
        /// </summary>
        public void clear()
        {
            this.prevPictureBox.Hide();
            this.nextPictureBox.Hide();

            foreach (ItemPanel itemPanel in itemPanels)
            {
                this.Controls.Remove(itemPanel);
                itemPanel.Hide();
                // Disposing releases each panel's window handle, since every rebuild creates fresh
                // panels.
                itemPanel.Dispose();
            }
            // Empties the list so selection searches never touch disposed panels.
            itemPanels.Clear();
        }

        /// <summary>
        /// Unselects every other shown panel and leaves itemPanel's own state unchanged.
        /// </summary>
        public void selectItem(ItemPanel itemPanel)
        {
            foreach (ItemPanel panel in itemPanels)
            {
                if (!object.ReferenceEquals(panel, itemPanel))
                {
                    panel.unselect();
                }
            }
        }

        /// <summary>
        /// Returns the item of the last selected panel in display order, or null when none is
        /// selected or no panels are shown.
        /// </summary>
        public PriviTec.Xml.Item getSelectedItem()
        {
            PriviTec.Xml.Item item = null;
            foreach (ItemPanel panel in itemPanels)
            {
                if (panel.Selected)
                {
                    item = panel.Item;
                }
            }
            return item;
        }
    }
}
