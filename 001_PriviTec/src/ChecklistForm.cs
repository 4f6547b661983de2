/*
 * Shows one group of checklist items from the account's list in a ListPanel and lets the user
 * follow links into other groups, go back, go home, switch view filters and queue item changes.
 * Navigation is a stack of OCContext entries in `context`. The constructor pushes the starting
 * group, a link click pushes the linked group, Prev pops, and Home cuts the stack back to its
 * first entry. The three View menu check marks hold the live filter state, and their setters also
 * write into the top stack entry. showGroup looks up the group, applies the flags, filters the
 * items through filterItems and redraws the panel; edits are sent to other forms or queued as
 * Change objects through ChangeGroup.
 */
using PriviTec.Xml;
using PriviTec.Sync;

using System;
using System.ComponentModel;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTec
{
    public class ChecklistForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// The group now shown; showGroup and the Home button replace it.
        /// </summary>
        private Group group = null;
        /// <summary>
        /// The form that Accounts returns to; it is also handed to every child form this one opens.
        /// </summary>
        private LoginForm loginForm = null;
        private OCAccount account = null;
        /// <summary>
        /// Navigation stack: the first entry is the group the form opened on, and the last is the
        /// group shown now, whose view flags the View setters keep up to date.
        /// </summary>
        private ArrayList context = null; // array of OCContext

        private System.Windows.Forms.MainMenu mainMenu1;

        private System.Windows.Forms.Button accountsButton;
        private System.Windows.Forms.Button homeButton;
        private System.Windows.Forms.PictureBox logoPictureBox;
        private System.Windows.Forms.Button prevButton;
        private System.Windows.Forms.Label descriptionLabel;

        private System.Windows.Forms.MenuItem viewArchivedMenuItem;
        private System.Windows.Forms.MenuItem viewEmptyListsMenuItem;
        private System.Windows.Forms.MenuItem viewSubListsMenuItem;
        private System.Windows.Forms.MenuItem fileMenuItem;
        private System.Windows.Forms.MenuItem fileExitMenuItem;
        private System.Windows.Forms.MenuItem viewMenuItem;
        private System.Windows.Forms.MenuItem helpMenuItem;
        private System.Windows.Forms.MenuItem helpAboutMenuItem;
        private System.Windows.Forms.MenuItem itemMenuItem;
        private System.Windows.Forms.MenuItem deleteItemMenuItem;
        private System.Windows.Forms.MenuItem insertItemMenuItem;
        private System.Windows.Forms.MenuItem editItemMenuItem;
        private System.Windows.Forms.MenuItem moveItemMenuItem;
        private System.Windows.Forms.MenuItem viewSyncLogMenuItem;
        private System.Windows.Forms.MenuItem viewItemMenuItem;

        /// <summary>
        /// These picture boxes stay hidden and only carry images, which the constructor passes to
        /// ListPanel as the even-row and odd-row priority icons.
        /// </summary>
        private System.Windows.Forms.PictureBox evenHighPriorityPictureBox;
        private System.Windows.Forms.PictureBox evenLowPriorityPictureBox;
        private System.Windows.Forms.PictureBox evenMediumPriorityPictureBox;
        private System.Windows.Forms.PictureBox oddHighPriorityPictureBox;
        private System.Windows.Forms.PictureBox oddLowPriorityPictureBox;
        private System.Windows.Forms.PictureBox oddMediumPriorityPictureBox;

        private System.Windows.Forms.Label titleLabel;
        /// <summary>
        /// The plain and "On" arrow images are also passed to ListPanel only.
        /// </summary>
        private System.Windows.Forms.PictureBox upArrowPictureBox;
        private System.Windows.Forms.PictureBox upArrowOnPictureBox;
        private System.Windows.Forms.PictureBox downArrowPictureBox;
        private System.Windows.Forms.PictureBox downArrowOnPictureBox;

        /// <summary>
        /// Created in the constructor after InitializeComponent, because it needs the designer
        /// images.
        /// </summary>
        private ListPanel listPanel = null;

        /// <summary>
        /// Joins the GroupId of each stack entry with commas, oldest first; the counter adds a
        /// comma after every entry but the last. For example, stack A, B, C gives "A,B,C".
        /// DeleteItemChange receives this string.
        /// </summary>
        public string getContextString()
        {
            string contextString = "";
            int i = 0;
            foreach (OCContext context in this.context)
            {
                contextString += context.GroupId;
                if (i++ < this.context.Count - 1)
                {
                    contextString += ",";
                }
            }
            return contextString;
        }

        // Set the items in the listPanel.
        // Sets the IsSuperItem property to true if the item is linked and
        // cached in a SubItems array property.
        // Filters the Item[] array returned by Group.Items by
        // whether the item isIncluded and isLinked.
        // If viewArchived is false, isIncluded must be true.
        // If viewEmptyLists is false, a linked item must have sub items.
        public void setVisibleItems()
        {
            // Reads group and the three View flags, so callers set those first; it does not
            // redraw, so callers follow it with listPanel.update.
            listPanel.Items = filterItems(group.Items, ViewArchived, ViewSubLists, ViewEmptyLists);
        }

        /// <summary>
        /// Builds the visible rows for one group. An item passes if archived items are shown or it
        /// is included. A linked item passes if empty lists are shown or its filtered target group
        /// has items. Example: linked item L whose target holds two included items and one archived
        /// item, with archived hidden and sub lists shown, gives L plus two sub-item rows.
        /// </summary>
        private Item[] filterItems(Item[] allItems, bool viewArchived, bool viewSubItems, bool viewEmptyLists)
        {
            ArrayList visibleItems = new ArrayList();
            foreach (Item item in allItems)
            {
                if (viewArchived || item.IsIncluded)
                {
                    // Items are shared between passes, so flags from an earlier pass are cleared
                    // first, for example on an item that was a sub-item last time.
                    item.IsSubItem = false;
                    item.IsSuperItem = false;
                    if (item.IsLinked)
                    {
                        item.IsSuperItem = true;
                        // The nested call passes viewSubItems false and viewEmptyLists true, so
                        // only one level of sub-items is ever flattened in, and linked items
                        // inside the target are kept even when their own target is empty.
                        item.SubItems = filterItems(account.Response.List.getGroup(item.LinkToGroupId).Items, viewArchived, false, true);
                    }
                    // The || stops early for unlinked items, so SubItems is only read on linked
                    // items, where it was just set.
                    if (!item.IsLinked || viewEmptyLists || item.SubItems.Length > 0)
                    {
                        visibleItems.Add(item);
                        if (viewSubItems && item.IsLinked)
                        {
                            foreach (Item subItem in item.SubItems)
                            {
                                // Sub-items are added right after their parent, so they sit
                                // directly under it in the panel.
                                subItem.IsSubItem = true;
                                visibleItems.Add(subItem);
                            }
                        }
                    }
                }
            }
            // Copies the ArrayList into the typed array that ListPanel.Items expects.
            Item[] arr = new Item[visibleItems.Count];
            visibleItems.CopyTo(arr);
            return arr;
        }

        /// <summary>
        /// Order matters: InitializeComponent must run before the View getters, which read menu
        /// check marks. The context stack needs an entry before showGroup, whose setters write to
        /// the last entry. The designer checks only Empty Lists, so the first entry starts as
        /// false, false, true.
        /// </summary>
        public ChecklistForm(Group group, LoginForm loginForm, OCAccount account)
        {
            this.group = group;
            this.loginForm = loginForm;
            this.account = account;

            InitializeComponent();

            context = new ArrayList();
            context.Add(new OCContext(this.group.GroupId, ViewArchived, ViewSubLists, ViewEmptyLists));
            Paint += new PaintEventHandler(this.ChecklistForm_Paint);

            // The panel starts with no items; showGroup fills it at the end of the constructor.
            listPanel = new ListPanel(this,
                Color.FromArgb(0xE6, 0xF3, 0xFF),
                Color.FromArgb(0xD5, 0xE9, 0xFF),
                Color.FromArgb(0xFF, 0xFF, 0xFF),
                new Item[] { },
                evenHighPriorityPictureBox.Image, evenMediumPriorityPictureBox.Image, evenLowPriorityPictureBox.Image,
                oddHighPriorityPictureBox.Image, oddMediumPriorityPictureBox.Image, oddLowPriorityPictureBox.Image,
                upArrowPictureBox.Image, upArrowOnPictureBox.Image, downArrowPictureBox.Image, downArrowOnPictureBox.Image
            );
            this.Controls.Add(listPanel);

            // These flags match the designer defaults stored in the first context entry.
            showGroup(this.group.GroupId, false, false, true);
        }

        /// <summary>
        /// Redraws the panel without filtering the items again.
        /// </summary>
        public void updateChecklistDisplay()
        {
            listPanel.update();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(ChecklistForm));
        	this.titleLabel = new System.Windows.Forms.Label();
        	this.mainMenu1 = new System.Windows.Forms.MainMenu();
        	this.fileMenuItem = new System.Windows.Forms.MenuItem();
        	this.fileExitMenuItem = new System.Windows.Forms.MenuItem();
        	this.viewMenuItem = new System.Windows.Forms.MenuItem();
        	this.viewSyncLogMenuItem = new System.Windows.Forms.MenuItem();
        	this.viewEmptyListsMenuItem = new System.Windows.Forms.MenuItem();
        	this.viewSubListsMenuItem = new System.Windows.Forms.MenuItem();
        	this.viewArchivedMenuItem = new System.Windows.Forms.MenuItem();
        	this.itemMenuItem = new System.Windows.Forms.MenuItem();
        	this.deleteItemMenuItem = new System.Windows.Forms.MenuItem();
        	this.insertItemMenuItem = new System.Windows.Forms.MenuItem();
        	this.editItemMenuItem = new System.Windows.Forms.MenuItem();
        	this.moveItemMenuItem = new System.Windows.Forms.MenuItem();
        	this.viewItemMenuItem = new System.Windows.Forms.MenuItem();
        	this.helpMenuItem = new System.Windows.Forms.MenuItem();
        	this.helpAboutMenuItem = new System.Windows.Forms.MenuItem();
        	this.accountsButton = new System.Windows.Forms.Button();
        	this.homeButton = new System.Windows.Forms.Button();
        	this.logoPictureBox = new System.Windows.Forms.PictureBox();
        	this.prevButton = new System.Windows.Forms.Button();
        	this.descriptionLabel = new System.Windows.Forms.Label();
        	this.evenHighPriorityPictureBox = new System.Windows.Forms.PictureBox();
        	this.evenLowPriorityPictureBox = new System.Windows.Forms.PictureBox();
        	this.evenMediumPriorityPictureBox = new System.Windows.Forms.PictureBox();
        	this.oddHighPriorityPictureBox = new System.Windows.Forms.PictureBox();
        	this.oddLowPriorityPictureBox = new System.Windows.Forms.PictureBox();
        	this.oddMediumPriorityPictureBox = new System.Windows.Forms.PictureBox();
        	this.upArrowPictureBox = new System.Windows.Forms.PictureBox();
        	this.upArrowOnPictureBox = new System.Windows.Forms.PictureBox();
        	this.downArrowPictureBox = new System.Windows.Forms.PictureBox();
        	this.downArrowOnPictureBox = new System.Windows.Forms.PictureBox();
        	// 
        	// titleLabel
        	// 
        	this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
        	this.titleLabel.Location = new System.Drawing.Point(48, 8);
        	this.titleLabel.Size = new System.Drawing.Size(192, 20);
        	this.titleLabel.Text = "Checklist";
        	// 
        	// mainMenu1
        	// 
        	this.mainMenu1.MenuItems.Add(this.fileMenuItem);
        	this.mainMenu1.MenuItems.Add(this.viewMenuItem);
        	this.mainMenu1.MenuItems.Add(this.itemMenuItem);
        	this.mainMenu1.MenuItems.Add(this.helpMenuItem);
        	// 
        	// fileMenuItem
        	// 
        	this.fileMenuItem.MenuItems.Add(this.fileExitMenuItem);
        	this.fileMenuItem.Text = "File";
        	this.fileMenuItem.Click += new System.EventHandler(this.fileMenuItem_Click);
        	// 
        	// fileExitMenuItem
        	// 
        	this.fileExitMenuItem.Text = "Exit";
        	this.fileExitMenuItem.Click += new System.EventHandler(this.exitMenuItem_Click);
        	// 
        	// viewMenuItem
        	// 
        	this.viewMenuItem.MenuItems.Add(this.viewSyncLogMenuItem);
        	this.viewMenuItem.MenuItems.Add(this.viewEmptyListsMenuItem);
        	this.viewMenuItem.MenuItems.Add(this.viewSubListsMenuItem);
        	this.viewMenuItem.MenuItems.Add(this.viewArchivedMenuItem);
        	this.viewMenuItem.Text = "View";
        	// 
        	// viewSyncLogMenuItem
        	// 
        	this.viewSyncLogMenuItem.Text = "Sync Log";
        	this.viewSyncLogMenuItem.Click += new System.EventHandler(this.viewSyncLogMenuItem_Click);
        	// 
        	// viewEmptyListsMenuItem
        	// 
        	this.viewEmptyListsMenuItem.Checked = true;
        	this.viewEmptyListsMenuItem.Text = "Empty Lists";
        	this.viewEmptyListsMenuItem.Click += new System.EventHandler(this.viewEmptyListsMenuItem_Click);
        	// 
        	// viewSubListsMenuItem
        	// 
        	this.viewSubListsMenuItem.Text = "Sub Lists";
        	this.viewSubListsMenuItem.Click += new System.EventHandler(this.viewSubItemsMenuItem_Click);
        	// 
        	// viewArchivedMenuItem
        	// 
        	this.viewArchivedMenuItem.Text = "Archived";
        	this.viewArchivedMenuItem.Click += new System.EventHandler(this.viewArchivedMenuItem_Click);
        	// 
        	// itemMenuItem
        	// 
        	this.itemMenuItem.MenuItems.Add(this.deleteItemMenuItem);
        	this.itemMenuItem.MenuItems.Add(this.insertItemMenuItem);
        	this.itemMenuItem.MenuItems.Add(this.editItemMenuItem);
        	this.itemMenuItem.MenuItems.Add(this.moveItemMenuItem);
        	this.itemMenuItem.MenuItems.Add(this.viewItemMenuItem);
        	this.itemMenuItem.Text = "Item";
        	// 
        	// deleteItemMenuItem
        	// 
        	this.deleteItemMenuItem.Text = "Delete";
        	this.deleteItemMenuItem.Click += new System.EventHandler(this.deleteItemMenuItem_Click);
        	// 
        	// insertItemMenuItem
        	// 
        	this.insertItemMenuItem.Text = "Insert";
        	this.insertItemMenuItem.Click += new System.EventHandler(this.insertItemMenuItem_Click);
        	// 
        	// editItemMenuItem
        	// 
        	this.editItemMenuItem.Text = "Edit";
        	this.editItemMenuItem.Click += new System.EventHandler(this.editItemMenuItem_Click);
        	// 
        	// moveItemMenuItem
        	// 
        	this.moveItemMenuItem.Text = "Move";
        	this.moveItemMenuItem.Click += new System.EventHandler(this.moveItemMenuItem_Click);
        	// 
        	// viewItemMenuItem
        	// 
        	this.viewItemMenuItem.Text = "View";
        	this.viewItemMenuItem.Click += new System.EventHandler(this.viewItemMenuItem_Click);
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
        	// accountsButton
        	// 
        	this.accountsButton.Location = new System.Drawing.Point(168, 244);
        	this.accountsButton.Size = new System.Drawing.Size(64, 20);
        	this.accountsButton.Text = "Accounts";
        	this.accountsButton.Click += new System.EventHandler(this.accountsButton_Click);
        	// 
        	// homeButton
        	// 
        	this.homeButton.Location = new System.Drawing.Point(112, 244);
        	this.homeButton.Size = new System.Drawing.Size(48, 20);
        	this.homeButton.Text = "Home";
        	this.homeButton.Click += new System.EventHandler(this.homeButton_Click);
        	// 
        	// logoPictureBox
        	// 
        	this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
        	this.logoPictureBox.Location = new System.Drawing.Point(2, 2);
        	this.logoPictureBox.Size = new System.Drawing.Size(40, 30);
        	// 
        	// prevButton
        	// 
        	this.prevButton.Location = new System.Drawing.Point(56, 244);
        	this.prevButton.Size = new System.Drawing.Size(48, 20);
        	this.prevButton.Text = "Prev";
        	this.prevButton.Click += new System.EventHandler(this.prevButton_Click);
        	// 
        	// descriptionLabel
        	// 
        	this.descriptionLabel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Italic);
        	this.descriptionLabel.Location = new System.Drawing.Point(0, 32);
        	this.descriptionLabel.Size = new System.Drawing.Size(240, 16);
        	this.descriptionLabel.Text = "description";
        	// 
        	// evenHighPriorityPictureBox
        	// 
        	this.evenHighPriorityPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("evenHighPriorityPictureBox.Image")));
        	this.evenHighPriorityPictureBox.Location = new System.Drawing.Point(136, 224);
        	this.evenHighPriorityPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.evenHighPriorityPictureBox.Visible = false;
        	// 
        	// evenLowPriorityPictureBox
        	// 
        	this.evenLowPriorityPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("evenLowPriorityPictureBox.Image")));
        	this.evenLowPriorityPictureBox.Location = new System.Drawing.Point(152, 224);
        	this.evenLowPriorityPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.evenLowPriorityPictureBox.Visible = false;
        	// 
        	// evenMediumPriorityPictureBox
        	// 
        	this.evenMediumPriorityPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("evenMediumPriorityPictureBox.Image")));
        	this.evenMediumPriorityPictureBox.Location = new System.Drawing.Point(168, 224);
        	this.evenMediumPriorityPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.evenMediumPriorityPictureBox.Visible = false;
        	// 
        	// oddHighPriorityPictureBox
        	// 
        	this.oddHighPriorityPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("oddHighPriorityPictureBox.Image")));
        	this.oddHighPriorityPictureBox.Location = new System.Drawing.Point(184, 224);
        	this.oddHighPriorityPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.oddHighPriorityPictureBox.Visible = false;
        	// 
        	// oddLowPriorityPictureBox
        	// 
        	this.oddLowPriorityPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("oddLowPriorityPictureBox.Image")));
        	this.oddLowPriorityPictureBox.Location = new System.Drawing.Point(200, 224);
        	this.oddLowPriorityPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.oddLowPriorityPictureBox.Visible = false;
        	// 
        	// oddMediumPriorityPictureBox
        	// 
        	this.oddMediumPriorityPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("oddMediumPriorityPictureBox.Image")));
        	this.oddMediumPriorityPictureBox.Location = new System.Drawing.Point(216, 224);
        	this.oddMediumPriorityPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.oddMediumPriorityPictureBox.Visible = false;
        	// 
        	// upArrowPictureBox
        	// 
        	this.upArrowPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("upArrowPictureBox.Image")));
        	this.upArrowPictureBox.Location = new System.Drawing.Point(32, 224);
        	this.upArrowPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.upArrowPictureBox.Visible = false;
        	this.upArrowPictureBox.ParentChanged += new System.EventHandler(this.upArrowPictureBox_ParentChanged);
        	// 
        	// upArrowOnPictureBox
        	// 
        	this.upArrowOnPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("upArrowOnPictureBox.Image")));
        	this.upArrowOnPictureBox.Location = new System.Drawing.Point(56, 224);
        	this.upArrowOnPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.upArrowOnPictureBox.Visible = false;
        	// 
        	// downArrowPictureBox
        	// 
        	this.downArrowPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("downArrowPictureBox.Image")));
        	this.downArrowPictureBox.Location = new System.Drawing.Point(80, 224);
        	this.downArrowPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.downArrowPictureBox.Visible = false;
        	// 
        	// downArrowOnPictureBox
        	// 
        	this.downArrowOnPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("downArrowOnPictureBox.Image")));
        	this.downArrowOnPictureBox.Location = new System.Drawing.Point(104, 224);
        	this.downArrowOnPictureBox.Size = new System.Drawing.Size(16, 16);
        	this.downArrowOnPictureBox.Visible = false;
        	// 
        	// ChecklistForm
        	// 
        	this.Controls.Add(this.downArrowOnPictureBox);
        	this.Controls.Add(this.downArrowPictureBox);
        	this.Controls.Add(this.upArrowOnPictureBox);
        	this.Controls.Add(this.upArrowPictureBox);
        	this.Controls.Add(this.oddMediumPriorityPictureBox);
        	this.Controls.Add(this.oddLowPriorityPictureBox);
        	this.Controls.Add(this.oddHighPriorityPictureBox);
        	this.Controls.Add(this.evenMediumPriorityPictureBox);
        	this.Controls.Add(this.evenLowPriorityPictureBox);
        	this.Controls.Add(this.evenHighPriorityPictureBox);
        	this.Controls.Add(this.descriptionLabel);
        	this.Controls.Add(this.prevButton);
        	this.Controls.Add(this.logoPictureBox);
        	this.Controls.Add(this.homeButton);
        	this.Controls.Add(this.accountsButton);
        	this.Controls.Add(this.titleLabel);
        	this.Menu = this.mainMenu1;
        	this.Text = "PriviTec - Checklist";
        }

        /// <summary>
        /// Refreshes and shows the login form, then hides and disposes this form, so its navigation
        /// stack is lost.
        /// </summary>
        private void accountsButton_Click(object sender, System.EventArgs e)
        {
            loginForm.updateAccountsDisplay();
            loginForm.Show();
            this.Hide();
            this.Dispose();
        }

        /// <summary>
        /// Compares references with the root group object of the account's list.
        /// </summary>
        public bool IsRootGroup
        {
            get
            {
                return group == account.Response.List.RootGroup;
            }
        }

        public OCAccount Account
        {
            get
            {
                return account;
            }
        }

        /// <summary>
        /// Shows the root group with the view flags saved on the first stack entry. The stack is
        /// cut to that one entry, so showGroup disables Prev and Home.
        /// </summary>
        private void homeButton_Click(object sender, System.EventArgs e)
        {
            group = account.Response.List.RootGroup;
            setVisibleItems();

            OCContext oldContext = (OCContext)context[0];
            // Removing everything and adding back the saved first entry leaves exactly one entry.
            context.RemoveRange(0, context.Count);
            context.Add(oldContext);
            showGroup(group.GroupId, oldContext.ViewArchived, oldContext.ViewSubLists, oldContext.ViewEmptyLists);
        }

        // When an item with a link is Paint()'d to the ListPanel, it is 
        // added as a clickable LinkLabel. This click method is set in 
        // ListPanel.paint().
        public void itemLinkLabel_LinkClicked(object sender, System.EventArgs e)
        {
            // Uses the panel's selected item as the clicked link. The new entry stores the link's
            // own view flags, so Prev later restores the previous group with its flags.
            Item item = listPanel.getSelectedItem();
            string groupId = item.LinkToGroupId;
            context.Add(new OCContext(groupId, item.IsLinkViewArchived, item.IsLinkViewSubLists, item.IsLinkViewEmptyLists));
            showGroup(groupId, item.IsLinkViewArchived, item.IsLinkViewSubLists, item.IsLinkViewEmptyLists);
        }

        // groupId: The groupId of the Group that should be shown. 
        // The Group object is looked up by groupId in the account's list.
        private void showGroup(string groupId, bool viewArchived, bool viewSubLists, bool viewEmptyLists)
        {
            // The wait cursor covers the group lookup and filtering; the previous cursor is put
            // back at the end.
            Cursor oldCursor = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;

            // With one entry there is nothing to go back to, so Prev and Home are disabled; any
            // deeper stack enables both.
            if (context.Count == 1)
            {
                prevButton.Enabled = false;
                homeButton.Enabled = false;
            }
            else
            {
                prevButton.Enabled = true;
                homeButton.Enabled = true;
            }

            group = account.Response.List.getGroup(groupId);

            // These setters also write into the top stack entry, so callers push or pop that entry
            // before calling showGroup.
            ViewArchived = viewArchived;
            ViewSubLists = viewSubLists;
            ViewEmptyLists = viewEmptyLists;
            setVisibleItems();

            titleLabel.Text = group.Title;
            descriptionLabel.Text = group.Description;

            // Redraws after the item set has been replaced.
            listPanel.update(0, true);

            Cursor.Current = oldCursor;
        }

        private void exitMenuItem_Click(object sender, System.EventArgs e)
        {
            loginForm.checkNoAccountChangesAndExit();
        }

        private void prevButton_Click(object sender, System.EventArgs e)
        {
            // Keeps the bottom entry: pops the current group, then shows the new top with the
            // flags saved on it.
            if (context.Count > 1)
            {
                context.RemoveAt(context.Count - 1);
                OCContext prevContext = (OCContext)context[context.Count - 1];
                showGroup(prevContext.GroupId, prevContext.ViewArchived, prevContext.ViewSubLists, prevContext.ViewEmptyLists);
            }
        }

        private void viewArchivedMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Flips the check mark, which the setter also saves on the current stack entry,
                // then filters and redraws; any failure is shown in a message box.
                ViewArchived = !ViewArchived;
                setVisibleItems();
                listPanel.update(0, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to view archived items. " + ex.Message);
            }
        }

        private void viewSubItemsMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Works the same way as the Archived toggle, for the sub-list flag.
                ViewSubLists = !ViewSubLists;
                setVisibleItems();
                listPanel.update(0, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to view sub-lists. " + ex.Message);
            }
        }

        private void viewEmptyListsMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Works the same way as the Archived toggle, for the empty-list flag.
                ViewEmptyLists = !ViewEmptyLists;
                setVisibleItems();
                listPanel.update(0, true);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to view empty lists. " + ex.Message);
            }
        }

        /// <summary>
        /// The menu item's Checked state stores the flag; the setter needs at least one context
        /// entry.
        /// </summary>
        public bool ViewArchived
        {
            get
            {
                return viewArchivedMenuItem.Checked;
            }
            set
            {
                // Mirrors the flag into the current stack entry, so Prev and Home bring it back.
                viewArchivedMenuItem.Checked = value;
                ((OCContext)context[context.Count - 1]).ViewArchived = value;
            }
        }

        public bool ViewSubLists
        {
            get
            {
                return viewSubListsMenuItem.Checked;
            }
            set
            {
                // Mirrored into the top stack entry, like ViewArchived.
                viewSubListsMenuItem.Checked = value;
                ((OCContext)context[context.Count - 1]).ViewSubLists = value;
            }
        }

        public bool ViewEmptyLists
        {
            get
            {
                return viewEmptyListsMenuItem.Checked;
            }
            set
            {
                // Mirrored into the top stack entry, like ViewArchived.
                viewEmptyListsMenuItem.Checked = value;
                ((OCContext)context[context.Count - 1]).ViewEmptyLists = value;
            }
        }

        private void ChecklistForm_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
        }

        // Shorten text so that it fits the specified width and height given the Font and Graphics object.
        private string fitText(Graphics g, string text, System.Drawing.Font font, int width, int height)
        {
            // Drops one character at a time from the end until the measured size fits both limits,
            // then swaps the last three remaining characters for "...". For example, if "Shopping
            // l" first fits, the result is "Shoppin...".
            string fitText = text;
            bool shortened = false;
            SizeF textSize = g.MeasureString(fitText, font);
            while ((textSize.Width > width) || (textSize.Height > height))
            {
                fitText = fitText.Substring(0, fitText.Length - 1);
                shortened = true;
                textSize = g.MeasureString(fitText, font);
            }
            if(shortened)
            {
                fitText = fitText.Substring(0, fitText.Length - 3) + "...";
            }
            return fitText;
        }

        public void itemCheckBox_Click(CheckBox checkbox, Item item)
        { //Click method attached to the item checkbox. It queues the toggled state of the
            //checkbox as a change to be synchronized.
            Change change = null;
            // A checked box queues a CheckItemChange; an unchecked box queues an
            // IncludeItemChange.
            if (checkbox.Checked)
            {
                change = new CheckItemChange(item);
            }
            else
            {
                change = new IncludeItemChange(item);
            }
            // The list is filtered and redrawn before a new ChangeGroup for the account queues the
            // change.
            setVisibleItems();
            listPanel.update();
            ChangeGroup changeGroup = new ChangeGroup(account);
            changeGroup.appendChange(change);
        }

        private void viewSyncLogMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the sync log for this account's sync data; any failure goes to a message
                // box.
                new SyncLogForm(account, account.Response.Sync, loginForm).Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to view sync log. " + ex.Message);
            }
        }


        /// <summary>
        /// Returns whatever the panel reports as selected, which the menu handlers check for null.
        /// </summary>
        private Item getSelectedItem()
        {
            return listPanel.getSelectedItem();
        }


        private void deleteItemMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                Item selectedItem = getSelectedItem();
                if (selectedItem == null)
                {
                    MessageBox.Show("Select an item to delete and try again.");
                }
                else
                {
                    // The context string carries the whole navigation path, from the first group
                    // to the current one, with the delete change.
                    Change change = new DeleteItemChange(selectedItem, getContextString());
                    setVisibleItems();
                    listPanel.update();
                    ChangeGroup changeGroup = new ChangeGroup(account);
                    changeGroup.appendChange(change);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to delete item. " + ex.Message);
            }
        }

        private void insertItemMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                // Opens the item form for the group now shown; the form gets this form so it can
                // call back here.
                new ItemForm(group, this, loginForm).Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to insert item. " + ex.Message);
            }
        }

        private void editItemMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                Item item = getSelectedItem();
                if (item == null)
                {
                    MessageBox.Show("Select an item to edit and try again.");
                }
                else
                {
                    // Uses the constructor that also takes the selected item.
                    new ItemForm(group, this, item, loginForm).Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to edit item. " + ex.Message);
            }
        }

        private void moveItemMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                Item item = getSelectedItem();
                if (item == null)
                {
                    // Moving needs a selected item, and items whose group is the list's root group
                    // are refused.
                    MessageBox.Show("Please select an item to move and try again.");
                }
                else if (item.Group == item.Response.List.RootGroup)
                {
                    MessageBox.Show("Can't move items out of root checklist.");
                }
                else
                {
                    new MoveItemForm(item, this, loginForm).Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to move item. " + ex.Message);
            }
        }

        private void viewItemMenuItem_Click(object sender, System.EventArgs e)
        {
            try
            {
                Item item = getSelectedItem();
                if (item == null)
                {
                    MessageBox.Show("Select an item to view and try again.");
                }
                else
                {
                    new ItemViewForm(item, loginForm, this).Show();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Failed to view item. " + ex.Message);
            }
        }

        private void helpAboutMenuItem_Click(object sender, System.EventArgs e)
        {
            // Opens the About form with the login form.
            new AboutForm(loginForm).Show();
        }

        private void fileMenuItem_Click(object sender, System.EventArgs e)
        {
        }

        private void upArrowPictureBox_ParentChanged(object sender, System.EventArgs e)
        {

        }

        /// <summary>
        /// Exposes the group now shown, which showGroup and Home change.
        /// </summary>
        public Group Group
        {
            get
            {
                return group;
            }
        }
    }
}
