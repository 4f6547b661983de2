/*
 * Lays out six pages of a setup wizard inside one partial piece of MainForm: a database-type
 * chooser, then pages for CSV, MySQL, Windows DSN and DSN-less connection details, an outgoing
 * email page, and the start of a customize page. The single method sets position, size, font,
 * caption and tab index on fields of the form, puts child controls into their page or group box,
 * and hooks their Click, TextChanged, Leave, LinkClicked, CheckedChanged and SelectedIndexChanged
 * events to handlers on the same class. Every page shares one layout: a large centred title at the
 * top, a description below it, fields in the middle, and Back, Help and Next buttons along the
 * bottom. Button images come from the form's embedded resources by key.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace JalmeZa
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Assigns properties on control fields but creates none of them, so every field touched
		/// here must already hold an instance before this runs, or the first assignment to that
		/// field throws NullReferenceException. Each event subscription follows the property
		/// assignments for its control, so the starting values set here (empty text, a checked box)
		/// are in place before any handler is attached and do not run one. Calling it twice would
		/// attach every handler a second time and add each child to its container again.
		/// </summary>
		private void InitializeDatabaseToEmailTabs() 
		{
			// The manager reads the resources embedded for the MainForm type. The later GetObject
			// calls take keys of the form "controlName.Image", and each result is cast to Image,
			// so a stored resource that is not an image makes that cast throw
			// InvalidCastException.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			//  
			// deployScriptTestLabel
			//  
			this.deployScriptTestLabel.Location = new System.Drawing.Point(264, 188);
			// Name is set to the same string as the field name, which keeps lookups by name and
			// the resource key prefix ("deployScriptTestLabel.Image" style) in step with the
			// field.
			this.deployScriptTestLabel.Name = "deployScriptTestLabel";
			this.deployScriptTestLabel.Size = new System.Drawing.Size(80, 16);
			this.deployScriptTestLabel.TabIndex = 0;
			// Clicks on this "Deploy" label go to deployScriptTestLabel_Click. The label takes no
			// Size from other controls, so its 80 by 16 box starts at (264, 188) in whatever
			// container it is placed in.
			this.deployScriptTestLabel.Text = "Deploy";
			this.deployScriptTestLabel.Click += new System.EventHandler(this.deployScriptTestLabel_Click);
			// 
			// scriptTestGroupBox
			// 
			this.scriptTestGroupBox.Location = new System.Drawing.Point(208, 160);
			// The box spans x 208 to 400 and y 160 to 272, which encloses the point (264, 188)
			// given to the "Deploy" label. This method does not add that label to the box's
			// Controls, so the box only encloses it on screen if both end up as siblings in the
			// same container.
			this.scriptTestGroupBox.Name = "scriptTestGroupBox";
			this.scriptTestGroupBox.Size = new System.Drawing.Size(192, 112);
			this.scriptTestGroupBox.TabIndex = 17;
			// TabStop false keeps the Tab key from stopping on the box itself; keyboard focus
			// moves straight to the focusable controls.
			this.scriptTestGroupBox.TabStop = false;
			this.scriptTestGroupBox.Text = "Script Test";
			//  
			// databaseTab
			//  
			this.databaseTab.Controls.Add(this.databaseHelpButton);
			// Eleven controls go onto the database page. Children added earlier sit higher in the
			// z-order, so when two of them overlap the one added first is drawn on top. Changing
			// the order of these Add calls can therefore change which control shows where they
			// overlap.
			this.databaseTab.Controls.Add(this.databaseExistWarningLabel);
			this.databaseTab.Controls.Add(this.priviTecAdminLoginGroupBox);
			this.databaseTab.Controls.Add(this.createNewDatabaseCheckBox);
			this.databaseTab.Controls.Add(this.createNewDatabaseLabel);
			this.databaseTab.Controls.Add(this.nextAfterDatabaseButton);
			this.databaseTab.Controls.Add(this.backBeforeDatabaseButton);
			this.databaseTab.Controls.Add(this.label4);
			this.databaseTab.Controls.Add(this.databaseTypeComboBox);
			this.databaseTab.Controls.Add(this.label3);
			// The title label is added last, so it sits lowest in the z-order of this page. It
			// stays visible only because nothing else overlaps its band from y 8 to 40.
			this.databaseTab.Controls.Add(this.databaseTitleLabel);
			// All six fully laid-out pages use the same location (4, 25) and the same 408 by 323
			// size. The bottom buttons at y 296 (293 on the DSN-less page) end at y 319 (316) with
			// the default button height of 23, so they fit within the 323 height.
			this.databaseTab.Location = new System.Drawing.Point(4, 25);
			this.databaseTab.Name = "databaseTab";
			this.databaseTab.Size = new System.Drawing.Size(408, 323);
			// TabIndex sets Tab key order among sibling controls. It does not set the position of
			// a page among the tabs, which follows the order of the TabPages collection. The pages
			// here use 6, 10, 11, 14, 19 and 7, which are not in visual order.
			this.databaseTab.TabIndex = 6;
			this.databaseTab.Text = "DB";
			//  
			// databaseHelpButton
			//  
			this.databaseHelpButton.Location = new System.Drawing.Point(168, 296);
			this.databaseHelpButton.Name = "databaseHelpButton";
			this.databaseHelpButton.TabIndex = 12;
			this.databaseHelpButton.Text = "Help";
			// Each page has its own Help button wired to its own handler. This one runs
			// databaseHelpButton_Click.
			this.databaseHelpButton.Click += new System.EventHandler(this.databaseHelpButton_Click);
			//  
			// databaseExistWarningLabel
			//  
			this.databaseExistWarningLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.databaseExistWarningLabel.Location = new System.Drawing.Point(152, 144);
			this.databaseExistWarningLabel.Name = "databaseExistWarningLabel";
			this.databaseExistWarningLabel.Size = new System.Drawing.Size(248, 32);
			this.databaseExistWarningLabel.TabIndex = 11;
			// The warning sits to the right of the "Load New" checkbox at (112, 144). Its 248 by
			// 32 box runs from x 152 to 400 and from y 144 to 176, ending just above the admin
			// login group box, which starts at y 184.
			this.databaseExistWarningLabel.Text = "Note: database must exist and not have PriviTec data in it in order to load new";
			//  
			// priviTecAdminLoginGroupBox
			//  
			this.priviTecAdminLoginGroupBox.Controls.Add(this.label12);
			// Unlike the group boxes on the MySQL and DSN pages, this group box holds its fields
			// as real children. Their Location values are relative to the box's top-left corner,
			// not to the page: the user text box at (48, 24) appears at page point (56, 208).
			// Moving the box moves all of them together.
			this.priviTecAdminLoginGroupBox.Controls.Add(this.adminPasswordTextBox);
			this.priviTecAdminLoginGroupBox.Controls.Add(this.adminPasswordLabel);
			this.priviTecAdminLoginGroupBox.Controls.Add(this.adminUserTextBox);
			this.priviTecAdminLoginGroupBox.Controls.Add(this.adminUserLabel);
			// The Regular Arial 9.75 font is set on the group box. The two text boxes inside set
			// no Font, so they take this font from their parent. The labels inside set their own
			// Bold or Italic font, and that setting wins over the parent's.
			this.priviTecAdminLoginGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.priviTecAdminLoginGroupBox.Location = new System.Drawing.Point(8, 184);
			this.priviTecAdminLoginGroupBox.Name = "priviTecAdminLoginGroupBox";
			this.priviTecAdminLoginGroupBox.Size = new System.Drawing.Size(392, 104);
			this.priviTecAdminLoginGroupBox.TabIndex = 10;
			this.priviTecAdminLoginGroupBox.TabStop = false;
			// The group box is 104 pixels tall, which leaves room for the row of user and password
			// fields at y 24 and the 40-pixel note at y 56, ending at y 96.
			this.priviTecAdminLoginGroupBox.Text = "New PriviTec Administrator Login";
			//  
			// label12
			//  
			this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The note is 336 wide starting at x 48, so it ends at x 384, inside the 392-wide
			// group box, and lines up under the user text box, which also starts at x 48.
			this.label12.Location = new System.Drawing.Point(48, 56);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(336, 40);
			this.label12.TabIndex = 4;
			// The two string pieces are constants, so the compiler joins them into one string and
			// nothing is built at run time. The split falls inside a word and does not change the
			// displayed text.
			this.label12.Text = "This is the login for the new PriviTec administrator account to create, and is no" + "t the database login.";
			//  
			// adminPasswordTextBox
			//  
			this.adminPasswordTextBox.Location = new System.Drawing.Point(264, 24);
			this.adminPasswordTextBox.Name = "adminPasswordTextBox";
			// PasswordChar '*' only masks what is drawn. The Text property still returns the
			// characters as typed, so code reading adminPasswordTextBox.Text gets the real
			// password.
			this.adminPasswordTextBox.PasswordChar = '*';
			this.adminPasswordTextBox.Size = new System.Drawing.Size(120, 22);
			this.adminPasswordTextBox.TabIndex = 3;
			// The password starts empty. No TextChanged handler is hooked on this box, so only the
			// user box beside it reports edits as they happen.
			this.adminPasswordTextBox.Text = "";
			//  
			// adminPasswordLabel
			//  
			this.adminPasswordLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.adminPasswordLabel.Location = new System.Drawing.Point(192, 24);
			this.adminPasswordLabel.Name = "adminPasswordLabel";
			this.adminPasswordLabel.Size = new System.Drawing.Size(72, 23);
			this.adminPasswordLabel.TabIndex = 2;
			this.adminPasswordLabel.Text = "Password";
			this.adminPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//  
			// adminUserTextBox
			//  
			this.adminUserTextBox.Location = new System.Drawing.Point(48, 24);
			// The user field is at x 48 to 168 and the password label at x 192, leaving a 24-pixel
			// gap inside the group box between the two halves of the login row.
			this.adminUserTextBox.Name = "adminUserTextBox";
			this.adminUserTextBox.Size = new System.Drawing.Size(120, 22);
			this.adminUserTextBox.TabIndex = 1;
			this.adminUserTextBox.Text = "";
			// adminUserTextBox_TextChanged runs on every change to the text, including each
			// keystroke. Because the handler is attached after Text is set to the empty string,
			// that initial assignment does not call it.
			this.adminUserTextBox.TextChanged += new System.EventHandler(this.adminUserTextBox_TextChanged);
			//  
			// adminUserLabel
			//  
			this.adminUserLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.adminUserLabel.Location = new System.Drawing.Point(8, 24);
			this.adminUserLabel.Name = "adminUserLabel";
			this.adminUserLabel.Size = new System.Drawing.Size(40, 23);
			this.adminUserLabel.TabIndex = 0;
			this.adminUserLabel.Text = "User";
			this.adminUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//  
			// createNewDatabaseCheckBox
			//  
			this.createNewDatabaseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			// CheckState and Checked are both set to the checked state, so the box starts checked.
			// CheckedChanged is attached only afterward, so this starting state does not run
			// createNewDatabaseCheckBox_CheckedChanged. The handler first runs when the user
			// unchecks the box.
			this.createNewDatabaseCheckBox.Checked = true;
			this.createNewDatabaseCheckBox.Location = new System.Drawing.Point(112, 144);
			this.createNewDatabaseCheckBox.Name = "createNewDatabaseCheckBox";
			this.createNewDatabaseCheckBox.Size = new System.Drawing.Size(16, 24);
			this.createNewDatabaseCheckBox.TabIndex = 9;
			// The checkbox is 16 by 24 and sets no Text, so its caption comes only from the
			// separate "Load New" label placed to its left at x 16.
			this.createNewDatabaseCheckBox.CheckedChanged += new System.EventHandler(this.createNewDatabaseCheckBox_CheckedChanged);
			//  
			// createNewDatabaseLabel
			//  
			this.createNewDatabaseLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.createNewDatabaseLabel.Location = new System.Drawing.Point(16, 144);
			this.createNewDatabaseLabel.Name = "createNewDatabaseLabel";
			this.createNewDatabaseLabel.Size = new System.Drawing.Size(80, 23);
			this.createNewDatabaseLabel.TabIndex = 8;
			this.createNewDatabaseLabel.Text = "Load New";
			this.createNewDatabaseLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The caption label has its own Click handler, createNewDatabaseLabel_Click. A Label
			// is not tied to a CheckBox in WinForms, so any effect of clicking the caption on the
			// box comes from that handler alone.
			this.createNewDatabaseLabel.Click += new System.EventHandler(this.createNewDatabaseLabel_Click);
			//  
			// nextAfterDatabaseButton
			//  
			this.nextAfterDatabaseButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterDatabaseButton.Image")));
			// The key "nextAfterDatabaseButton.Image" is the control name plus ".Image". Renaming
			// the control without renaming the resource entry breaks the lookup. Image aligned
			// right and text aligned left put the arrow image to the right of the word "Next".
			this.nextAfterDatabaseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterDatabaseButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterDatabaseButton.Name = "nextAfterDatabaseButton";
			// No Size is set, so the button keeps the default 75 by 23, reaching x 403 from its
			// start at 328.
			this.nextAfterDatabaseButton.TabIndex = 7;
			this.nextAfterDatabaseButton.Text = "Next";
			this.nextAfterDatabaseButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextAfterDatabaseButton.Click += new System.EventHandler(this.nextAfterDatabaseButton_Click);
			//  
			// backBeforeDatabaseButton
			//  
			this.backBeforeDatabaseButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeDatabaseButton.Image")));
			this.backBeforeDatabaseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Back buttons mirror Next: the image is at the left, the text at the right, and the
			// button is anchored at x 8 on the bottom row.
			this.backBeforeDatabaseButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeDatabaseButton.Name = "backBeforeDatabaseButton";
			this.backBeforeDatabaseButton.TabIndex = 6;
			this.backBeforeDatabaseButton.Text = "Back";
			this.backBeforeDatabaseButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// Back and Next on each page call their own handlers. This pair is
			// backBeforeDatabaseButton_Click and nextAfterDatabaseButton_Click.
			this.backBeforeDatabaseButton.Click += new System.EventHandler(this.backBeforeDatabaseButton_Click);
			//  
			// label4
			//  
			this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The "Type" caption at y 112 lines up with the database-type combo box, which also
			// starts at y 112, at x 112.
			this.label4.Location = new System.Drawing.Point(16, 112);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(64, 23);
			this.label4.TabIndex = 3;
			this.label4.Text = "Type";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Clicks on the "Type" caption run label4_Click.
			this.label4.Click += new System.EventHandler(this.label4_Click);
			//  
			// databaseTypeComboBox
			//  
			this.databaseTypeComboBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// Items are stored in this order at indexes 0 to 3: CSV, MySQL, Windows DSN, DSN-less.
			// No SelectedIndex is set, so the box starts at -1 with nothing chosen. Any code that
			// maps SelectedIndex to a page depends on this order: inserting or reordering an entry
			// shifts every index after it.
			this.databaseTypeComboBox.Items.AddRange(new object[] {
																	  "CSV Database",
																	  "MySQL Database",
																	  "Windows Data Source Name (DSN)",
																	  "Windows DSN Less Connection"});
			// DropDownStyle is left at its default, which lets the user type free text into the
			// box. The shown Text can therefore differ from every listed entry.
			this.databaseTypeComboBox.Location = new System.Drawing.Point(112, 112);
			this.databaseTypeComboBox.Name = "databaseTypeComboBox";
			this.databaseTypeComboBox.Size = new System.Drawing.Size(280, 24);
			this.databaseTypeComboBox.TabIndex = 2;
			// databaseTypeComboBox_SelectedIndexChanged runs whenever the chosen index changes,
			// including changes made in code. It does not run during this setup, because no index
			// is assigned here.
			this.databaseTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.databaseTypeComboBox_SelectedIndexChanged);
			//  
			// label3
			//  
			this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The description spans the full content width: 392 wide from x 8, ending at x 400. It
			// is 72 tall, so it runs from y 40 to 112 and ends where the Type row begins.
			this.label3.Location = new System.Drawing.Point(8, 40);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(392, 72);
			this.label3.TabIndex = 1;
			// Three constant pieces are joined at compile time into one sentence. The ® in the
			// text is a literal character in the source string.
			this.label3.Text = "Enter the general details for the database you would like your PriviTec® product" + " to connect to. More specific information will be required in subsequent ste" + "ps depending on what database type you select.";
			//  
			// databaseTitleLabel
			//  
			this.databaseTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// Every page title uses the same 20.25-point Arial in a 392 by 32 band at (8, 8),
			// centred with MiddleCenter.
			this.databaseTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.databaseTitleLabel.Name = "databaseTitleLabel";
			this.databaseTitleLabel.Size = new System.Drawing.Size(392, 32);
			this.databaseTitleLabel.TabIndex = 0;
			this.databaseTitleLabel.Text = "Database";
			this.databaseTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//  
			// csvDbTab
			//  
			this.csvDbTab.Controls.Add(this.csvDirBrowserButton);
			// The CSV page holds eight controls. The browse button is added first, so it is drawn
			// above the others if any of them overlap it.
			this.csvDbTab.Controls.Add(this.csvDatabaseHelpButton);
			this.csvDbTab.Controls.Add(this.nextAfterCsvDbButton);
			this.csvDbTab.Controls.Add(this.backBeforeCsvDbButton);
			this.csvDbTab.Controls.Add(this.csvDbDirectoryTextBox);
			this.csvDbTab.Controls.Add(this.csvDbDirectoryLabel);
			this.csvDbTab.Controls.Add(this.csvDbDescriptionLabel);
			// The title is added last, the same as on the database page, so it sits lowest in this
			// page's z-order.
			this.csvDbTab.Controls.Add(this.csvDbTitleLabel);
			this.csvDbTab.Location = new System.Drawing.Point(4, 25);
			this.csvDbTab.Name = "csvDbTab";
			this.csvDbTab.Size = new System.Drawing.Size(408, 323);
			this.csvDbTab.TabIndex = 10;
			this.csvDbTab.Text = "CSV DB";
			//  
			// csvDirBrowserButton
			//  
			this.csvDirBrowserButton.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The directory text box spans x 80 to 360, and this 32-wide browse button spans 368
			// to 400. That leaves an 8-pixel gap and keeps the button inside the 408-wide page.
			// Widening the text box past 368 would run it under the button.
			this.csvDirBrowserButton.Location = new System.Drawing.Point(368, 168);
			this.csvDirBrowserButton.Name = "csvDirBrowserButton";
			this.csvDirBrowserButton.Size = new System.Drawing.Size(32, 23);
			this.csvDirBrowserButton.TabIndex = 7;
			this.csvDirBrowserButton.Text = "...";
			// The "..." button runs csvDirBrowserButton_Click. Its 12-point bold font is larger
			// than the 9.75-point fields around it.
			this.csvDirBrowserButton.Click += new System.EventHandler(this.csvDirBrowserButton_Click);
			//  
			// csvDatabaseHelpButton
			//  
			this.csvDatabaseHelpButton.Location = new System.Drawing.Point(168, 296);
			this.csvDatabaseHelpButton.Name = "csvDatabaseHelpButton";
			this.csvDatabaseHelpButton.TabIndex = 6;
			this.csvDatabaseHelpButton.Text = "Help";
			// The help button on this page runs csvDatabaseHelpButton_Click.
			this.csvDatabaseHelpButton.Click += new System.EventHandler(this.csvDatabaseHelpButton_Click);
			//  
			// nextAfterCsvDbButton
			//  
			this.nextAfterCsvDbButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterCsvDbButton.Image")));
			this.nextAfterCsvDbButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterCsvDbButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterCsvDbButton.Name = "nextAfterCsvDbButton";
			this.nextAfterCsvDbButton.TabIndex = 5;
			this.nextAfterCsvDbButton.Text = "Next";
			this.nextAfterCsvDbButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// Next and Back on the CSV page run nextAfterCsvDbButton_Click and
			// backBeforeCsvDbButton_Click. Their images load under keys that match their own
			// names.
			this.nextAfterCsvDbButton.Click += new System.EventHandler(this.nextAfterCsvDbButton_Click);
			//  
			// backBeforeCsvDbButton
			//  
			this.backBeforeCsvDbButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeCsvDbButton.Image")));
			this.backBeforeCsvDbButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeCsvDbButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeCsvDbButton.Name = "backBeforeCsvDbButton";
			this.backBeforeCsvDbButton.TabIndex = 4;
			this.backBeforeCsvDbButton.Text = "Back";
			this.backBeforeCsvDbButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeCsvDbButton.Click += new System.EventHandler(this.backBeforeCsvDbButton_Click);
			//  
			// csvDbDirectoryTextBox
			//  
			this.csvDbDirectoryTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.csvDbDirectoryTextBox.Location = new System.Drawing.Point(80, 168);
			this.csvDbDirectoryTextBox.Name = "csvDbDirectoryTextBox";
			// The directory text box starts empty and has no change handler. Its Text is read only
			// when other code asks for it.
			this.csvDbDirectoryTextBox.Size = new System.Drawing.Size(280, 22);
			this.csvDbDirectoryTextBox.TabIndex = 3;
			this.csvDbDirectoryTextBox.Text = "";
			//  
			// csvDbDirectoryLabel
			//  
			this.csvDbDirectoryLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.csvDbDirectoryLabel.Location = new System.Drawing.Point(8, 168);
			this.csvDbDirectoryLabel.Name = "csvDbDirectoryLabel";
			this.csvDbDirectoryLabel.Size = new System.Drawing.Size(72, 23);
			this.csvDbDirectoryLabel.TabIndex = 2;
			this.csvDbDirectoryLabel.Text = "Directory";
			this.csvDbDirectoryLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//  
			// csvDbDescriptionLabel
			//  
			this.csvDbDescriptionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.csvDbDescriptionLabel.Location = new System.Drawing.Point(8, 40);
			this.csvDbDescriptionLabel.Name = "csvDbDescriptionLabel";
			this.csvDbDescriptionLabel.Size = new System.Drawing.Size(392, 48);
			this.csvDbDescriptionLabel.TabIndex = 1;
			this.csvDbDescriptionLabel.Text = "Enter the database connection info required for your CSV (Comma Separated Value) " + "text file database.";
			// Clicks on the CSV description label run the handler named label7_Click. That name
			// matches the description label on the MySQL page, so an edit to that handler also
			// changes what happens here.
			this.csvDbDescriptionLabel.Click += new System.EventHandler(this.label7_Click);
			//  
			// csvDbTitleLabel
			//  
			this.csvDbTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.csvDbTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.csvDbTitleLabel.Name = "csvDbTitleLabel";
			this.csvDbTitleLabel.Size = new System.Drawing.Size(392, 32);
			this.csvDbTitleLabel.TabIndex = 0;
			this.csvDbTitleLabel.Text = "CSV Database";
			this.csvDbTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//  
			// mysqlDbTab
			//  
			this.mysqlDbTab.Controls.Add(this.mySqlDatabaseHelpButton);
			// The two group boxes are added last on the MySQL page, so they sit lowest in the
			// z-order. They are siblings of the text boxes, not their parents, so the server,
			// port, user and password fields draw on top of the boxes only because they were added
			// earlier.
			this.mysqlDbTab.Controls.Add(this.nextAfterMySqlDbButton);
			this.mysqlDbTab.Controls.Add(this.backBeforeMySqlDbButton);
			this.mysqlDbTab.Controls.Add(this.mySqlDbPasswordTextBox);
			this.mysqlDbTab.Controls.Add(this.mySqlDbPasswordLabel);
			this.mysqlDbTab.Controls.Add(this.mySqlDbUserTextBox);
			this.mysqlDbTab.Controls.Add(this.mySqlDbUserLabel);
			this.mysqlDbTab.Controls.Add(this.mySqlDbPortTextBox);
			this.mysqlDbTab.Controls.Add(this.mySqlDbPortLabel);
			this.mysqlDbTab.Controls.Add(this.mySqlDbServerTextBox);
			this.mysqlDbTab.Controls.Add(this.label8);
			this.mysqlDbTab.Controls.Add(this.mySqlDbNameTextBox);
			this.mysqlDbTab.Controls.Add(this.mySqlDbNameLabel);
			this.mysqlDbTab.Controls.Add(this.label7);
			this.mysqlDbTab.Controls.Add(this.mySqlDbTitleLabel);
			// groupBox1 spans y 152 to 208 and groupBox2 spans y 224 to 280. These bands frame the
			// location row at y 176 and the login row at y 248. Both boxes are empty containers
			// used as visual frames, so moving one does not move the fields it frames.
			this.mysqlDbTab.Controls.Add(this.groupBox1);
			this.mysqlDbTab.Controls.Add(this.groupBox2);
			// Same location and size as the other pages, so switching between pages keeps the
			// content area in place.
			this.mysqlDbTab.Location = new System.Drawing.Point(4, 25);
			this.mysqlDbTab.Name = "mysqlDbTab";
			this.mysqlDbTab.Size = new System.Drawing.Size(408, 323);
			// TabIndex 11 on this page, against 10 on the CSV page, only affects Tab key order
			// among sibling pages.
			this.mysqlDbTab.TabIndex = 11;
			this.mysqlDbTab.Text = "MySQL DB";
			//  
			// mySqlDatabaseHelpButton
			//  
			this.mySqlDatabaseHelpButton.Location = new System.Drawing.Point(168, 296);
			this.mySqlDatabaseHelpButton.Name = "mySqlDatabaseHelpButton";
			this.mySqlDatabaseHelpButton.TabIndex = 16;
			this.mySqlDatabaseHelpButton.Text = "Help";
			// The MySQL page's Help, Next and Back buttons each run their own handler, following
			// the same layout as the other pages.
			this.mySqlDatabaseHelpButton.Click += new System.EventHandler(this.mySqlDatabaseHelpButton_Click);
			//  
			// nextAfterMySqlDbButton
			//  
			this.nextAfterMySqlDbButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterMySqlDbButton.Image")));
			this.nextAfterMySqlDbButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterMySqlDbButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterMySqlDbButton.Name = "nextAfterMySqlDbButton";
			this.nextAfterMySqlDbButton.TabIndex = 15;
			this.nextAfterMySqlDbButton.Text = "Next";
			this.nextAfterMySqlDbButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextAfterMySqlDbButton.Click += new System.EventHandler(this.nextAfterMySqlDbButton_Click);
			//  
			// backBeforeMySqlDbButton
			//  
			this.backBeforeMySqlDbButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeMySqlDbButton.Image")));
			this.backBeforeMySqlDbButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeMySqlDbButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeMySqlDbButton.Name = "backBeforeMySqlDbButton";
			this.backBeforeMySqlDbButton.TabIndex = 14;
			this.backBeforeMySqlDbButton.Text = "Back";
			this.backBeforeMySqlDbButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeMySqlDbButton.Click += new System.EventHandler(this.backBeforeMySqlDbButton_Click);
			//  
			// mySqlDbPasswordTextBox
			//  
			this.mySqlDbPasswordTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The password text box runs from x 280 to 384 and the user text box from x 72 to 176,
			// both on y 248. That is within groupBox2's band from y 224 to 280, and the fields end
			// 16 pixels short of the box's right edge at x 400.
			this.mySqlDbPasswordTextBox.Location = new System.Drawing.Point(280, 248);
			this.mySqlDbPasswordTextBox.Name = "mySqlDbPasswordTextBox";
			this.mySqlDbPasswordTextBox.Size = new System.Drawing.Size(104, 22);
			this.mySqlDbPasswordTextBox.TabIndex = 12;
			this.mySqlDbPasswordTextBox.Text = "";
			//  
			// mySqlDbPasswordLabel
			//  
			this.mySqlDbPasswordLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The password label at x 208 to 280 ends exactly where its text box starts.
			this.mySqlDbPasswordLabel.Location = new System.Drawing.Point(208, 248);
			this.mySqlDbPasswordLabel.Name = "mySqlDbPasswordLabel";
			this.mySqlDbPasswordLabel.Size = new System.Drawing.Size(72, 23);
			this.mySqlDbPasswordLabel.TabIndex = 11;
			this.mySqlDbPasswordLabel.Text = "Password";
			this.mySqlDbPasswordLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//  
			// mySqlDbUserTextBox
			//  
			this.mySqlDbUserTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The user text box starts at x 72, the same as the server and name text boxes, so the
			// three fields line up in one column.
			this.mySqlDbUserTextBox.Location = new System.Drawing.Point(72, 248);
			this.mySqlDbUserTextBox.Name = "mySqlDbUserTextBox";
			this.mySqlDbUserTextBox.Size = new System.Drawing.Size(104, 22);
			this.mySqlDbUserTextBox.TabIndex = 10;
			this.mySqlDbUserTextBox.Text = "";
			//  
			// mySqlDbUserLabel
			//  
			this.mySqlDbUserLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mySqlDbUserLabel.Location = new System.Drawing.Point(16, 248);
			this.mySqlDbUserLabel.Name = "mySqlDbUserLabel";
			this.mySqlDbUserLabel.Size = new System.Drawing.Size(40, 23);
			this.mySqlDbUserLabel.TabIndex = 9;
			this.mySqlDbUserLabel.Text = "User";
			this.mySqlDbUserLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//  
			// mySqlDbPortTextBox
			//  
			this.mySqlDbPortTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The port text box runs from x 304 to 384, to the right of the server text box, which
			// runs from 72 to 240. The two share the y 176 row.
			this.mySqlDbPortTextBox.Location = new System.Drawing.Point(304, 176);
			this.mySqlDbPortTextBox.Name = "mySqlDbPortTextBox";
			this.mySqlDbPortTextBox.Size = new System.Drawing.Size(80, 22);
			this.mySqlDbPortTextBox.TabIndex = 7;
			this.mySqlDbPortTextBox.Text = "";
			// The port text box has two handlers. mySqlDbPortTextBox_TextChanged runs on each
			// edit, and mySqlDbPortTextBox_Leave runs when focus moves out of the box. Leave
			// therefore sees the finished value, while TextChanged sees each intermediate value.
			this.mySqlDbPortTextBox.TextChanged += new System.EventHandler(this.mySqlDbPortTextBox_TextChanged);
			// Leave does not run if the form closes while the port box still has focus and focus
			// never moves to another control.
			this.mySqlDbPortTextBox.Leave += new System.EventHandler(this.mySqlDbPortTextBox_Leave);
			//  
			// mySqlDbPortLabel
			//  
			this.mySqlDbPortLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mySqlDbPortLabel.Location = new System.Drawing.Point(264, 176);
			this.mySqlDbPortLabel.Name = "mySqlDbPortLabel";
			this.mySqlDbPortLabel.Size = new System.Drawing.Size(40, 23);
			this.mySqlDbPortLabel.TabIndex = 6;
			this.mySqlDbPortLabel.Text = "Port";
			this.mySqlDbPortLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//  
			// mySqlDbServerTextBox
			//  
			this.mySqlDbServerTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The server text box starts empty. Nothing here links it to the port text box; any
			// rule tying the two together lives in handlers or in code that reads both.
			this.mySqlDbServerTextBox.Location = new System.Drawing.Point(72, 176);
			this.mySqlDbServerTextBox.Name = "mySqlDbServerTextBox";
			this.mySqlDbServerTextBox.Size = new System.Drawing.Size(168, 22);
			this.mySqlDbServerTextBox.TabIndex = 5;
			this.mySqlDbServerTextBox.Text = "";
			//  
			// label8
			//  
			this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label8.Location = new System.Drawing.Point(16, 176);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(56, 23);
			this.label8.TabIndex = 4;
			this.label8.Text = "Server";
			this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//  
			// mySqlDbNameTextBox
			//  
			this.mySqlDbNameTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mySqlDbNameTextBox.Location = new System.Drawing.Point(72, 112);
			this.mySqlDbNameTextBox.Name = "mySqlDbNameTextBox";
			this.mySqlDbNameTextBox.Size = new System.Drawing.Size(312, 22);
			this.mySqlDbNameTextBox.TabIndex = 3;
			this.mySqlDbNameTextBox.Text = "";
			//  
			// mySqlDbNameLabel
			//  
			this.mySqlDbNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mySqlDbNameLabel.Location = new System.Drawing.Point(8, 112);
			this.mySqlDbNameLabel.Name = "mySqlDbNameLabel";
			this.mySqlDbNameLabel.Size = new System.Drawing.Size(48, 23);
			this.mySqlDbNameLabel.TabIndex = 2;
			this.mySqlDbNameLabel.Text = "Name";
			this.mySqlDbNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//  
			// label7
			//  
			this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label7.Location = new System.Drawing.Point(8, 40);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(392, 56);
			this.label7.TabIndex = 1;
			// The text says optional groups are shown in italic. On this page the italic comes
			// only from the captions of groupBox1 and groupBox2. The fields are siblings of the
			// boxes, not children, so they keep their own Regular font and do not inherit the
			// italic.
			this.label7.Text = "Enter the database connection information required for your MySQL database. Ital" + "ic field groups are optional, but if one field in a group is provided, all fiel" + "ds in that group must be provided.";
			//  
			// mySqlDbTitleLabel
			//  
			this.mySqlDbTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mySqlDbTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.mySqlDbTitleLabel.Name = "mySqlDbTitleLabel";
			this.mySqlDbTitleLabel.Size = new System.Drawing.Size(392, 32);
			this.mySqlDbTitleLabel.TabIndex = 0;
			this.mySqlDbTitleLabel.Text = "MySQL Database";
			this.mySqlDbTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//  
			// groupBox1
			//  
			this.groupBox1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// groupBox1 uses a different family (Microsoft Sans Serif) from the Arial used on
			// groupBox2 and the rest of the page, so the two group captions can render slightly
			// differently.
			this.groupBox1.Location = new System.Drawing.Point(8, 152);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(392, 56);
			this.groupBox1.TabIndex = 8;
			// TabStop false on both frames keeps Tab key focus moving between the fields and away
			// from the empty boxes.
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Database Location";
			//  
			// groupBox2
			//  
			this.groupBox2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// groupBox2's TabIndex 13 sits between the password field (12) and the Back button
			// (14), but the box cannot take focus, so Tab moves from password straight to Back.
			this.groupBox2.Location = new System.Drawing.Point(8, 224);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(392, 56);
			this.groupBox2.TabIndex = 13;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Database Login";
			//  
			// dsnTab
			//  
			this.dsnTab.Controls.Add(this.windowsDsnHelpButton);
			// The DSN login group box is added last here, the same as on the MySQL page, so the
			// user and password fields, added earlier, are drawn above it.
			this.dsnTab.Controls.Add(this.backBeforeDsnButton);
			this.dsnTab.Controls.Add(this.nextAfterDsnButton);
			this.dsnTab.Controls.Add(this.dsnNameTextBox);
			this.dsnTab.Controls.Add(this.dsnPasswordTextBox);
			this.dsnTab.Controls.Add(this.dsnUserTextBox);
			this.dsnTab.Controls.Add(this.dsnPasswordLabel);
			this.dsnTab.Controls.Add(this.dsnUserLabel);
			this.dsnTab.Controls.Add(this.dsnNameLabel);
			this.dsnTab.Controls.Add(this.dsnDescriptionLabel);
			this.dsnTab.Controls.Add(this.dsnTitleLabel);
			// dsnLoginGroupBox spans y 176 to 272 and frames the user row at y 200 and the
			// password row at y 232. It is a sibling of those fields, not their parent.
			this.dsnTab.Controls.Add(this.dsnLoginGroupBox);
			this.dsnTab.Location = new System.Drawing.Point(4, 25);
			this.dsnTab.Name = "dsnTab";
			this.dsnTab.Size = new System.Drawing.Size(408, 323);
			this.dsnTab.TabIndex = 14;
			this.dsnTab.Text = "DSN";
			//  
			// windowsDsnHelpButton
			//  
			this.windowsDsnHelpButton.Location = new System.Drawing.Point(168, 296);
			this.windowsDsnHelpButton.Name = "windowsDsnHelpButton";
			this.windowsDsnHelpButton.TabIndex = 11;
			this.windowsDsnHelpButton.Text = "Help";
			// The DSN Help button runs windowsDsnHelpButton_Click. Back is added to the page
			// before Next here, the reverse of the MySQL page; this only changes z-order, and the
			// two buttons do not overlap.
			this.windowsDsnHelpButton.Click += new System.EventHandler(this.windowsDsnHelpButton_Click);
			//  
			// backBeforeDsnButton
			//  
			this.backBeforeDsnButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeDsnButton.Image")));
			this.backBeforeDsnButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeDsnButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeDsnButton.Name = "backBeforeDsnButton";
			this.backBeforeDsnButton.TabIndex = 10;
			this.backBeforeDsnButton.Text = "Back";
			this.backBeforeDsnButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeDsnButton.Click += new System.EventHandler(this.backBeforeDsnButton_Click);
			//  
			// nextAfterDsnButton
			//  
			this.nextAfterDsnButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterDsnButton.Image")));
			this.nextAfterDsnButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterDsnButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterDsnButton.Name = "nextAfterDsnButton";
			// This Next button has an explicit 72 by 24 size instead of the default 75 by 23. It
			// runs from x 328 to 400 and from y 296 to 320.
			this.nextAfterDsnButton.Size = new System.Drawing.Size(72, 24);
			this.nextAfterDsnButton.TabIndex = 9;
			this.nextAfterDsnButton.Text = "Next";
			this.nextAfterDsnButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// nextAfterDsnButton_Click runs when the DSN Next button is pressed.
			this.nextAfterDsnButton.Click += new System.EventHandler(this.nextAfterDsnButton_Click);
			//  
			// dsnNameTextBox
			//  
			this.dsnNameTextBox.Location = new System.Drawing.Point(128, 136);
			// The DSN text boxes set no Font, so they take the page's font. None is assigned to
			// this page here, so the size can differ from the 9.75-point Arial used for the MySQL
			// fields.
			this.dsnNameTextBox.Name = "dsnNameTextBox";
			this.dsnNameTextBox.Size = new System.Drawing.Size(256, 22);
			this.dsnNameTextBox.TabIndex = 8;
			this.dsnNameTextBox.Text = "";
			// dsnNameTextBox_TextChanged runs on each edit of the DSN name. The user and password
			// boxes below have no change handlers.
			this.dsnNameTextBox.TextChanged += new System.EventHandler(this.dsnNameTextBox_TextChanged);
			//  
			// dsnPasswordTextBox
			//  
			this.dsnPasswordTextBox.Location = new System.Drawing.Point(128, 232);
			this.dsnPasswordTextBox.Name = "dsnPasswordTextBox";
			this.dsnPasswordTextBox.Size = new System.Drawing.Size(256, 22);
			this.dsnPasswordTextBox.TabIndex = 6;
			this.dsnPasswordTextBox.Text = "";
			//  
			// dsnUserTextBox
			//  
			this.dsnUserTextBox.Location = new System.Drawing.Point(128, 200);
			this.dsnUserTextBox.Name = "dsnUserTextBox";
			this.dsnUserTextBox.Size = new System.Drawing.Size(256, 22);
			this.dsnUserTextBox.TabIndex = 5;
			this.dsnUserTextBox.Text = "";
			//  
			// dsnPasswordLabel
			//  
			this.dsnPasswordLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dsnPasswordLabel.Location = new System.Drawing.Point(16, 232);
			this.dsnPasswordLabel.Name = "dsnPasswordLabel";
			// The password and user labels set no Size, so they keep the default Label size of 100
			// by 23. From x 16 they end at 116, short of the text boxes at x 128.
			this.dsnPasswordLabel.TabIndex = 4;
			this.dsnPasswordLabel.Text = "Password";
			//  
			// dsnUserLabel
			//  
			this.dsnUserLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dsnUserLabel.Location = new System.Drawing.Point(16, 200);
			this.dsnUserLabel.Name = "dsnUserLabel";
			// The user label sits at y 200, the same row as dsnUserTextBox.
			this.dsnUserLabel.TabIndex = 3;
			this.dsnUserLabel.Text = "User";
			//  
			// dsnNameLabel
			//  
			this.dsnNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dsnNameLabel.Location = new System.Drawing.Point(16, 136);
			this.dsnNameLabel.Name = "dsnNameLabel";
			this.dsnNameLabel.Size = new System.Drawing.Size(88, 23);
			this.dsnNameLabel.TabIndex = 2;
			this.dsnNameLabel.Text = "DSN Name";
			//  
			// dsnDescriptionLabel
			//  
			this.dsnDescriptionLabel.Location = new System.Drawing.Point(8, 48);
			this.dsnDescriptionLabel.Name = "dsnDescriptionLabel";
			this.dsnDescriptionLabel.Size = new System.Drawing.Size(392, 64);
			this.dsnDescriptionLabel.TabIndex = 1;
			// As on the MySQL page, the italic mentioned here comes only from the DSN Login group
			// box caption, not from the fields.
			this.dsnDescriptionLabel.Text = "Enter the database connection information required for your Windows Data Source" + " Name (DSN). Italic field groups are optional, but if one field in a group is p" + "rovided, all fields in that group must be provided.";
			//  
			// dsnTitleLabel
			//  
			this.dsnTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// Same title band and font as the other pages.
			this.dsnTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.dsnTitleLabel.Name = "dsnTitleLabel";
			this.dsnTitleLabel.Size = new System.Drawing.Size(392, 32);
			this.dsnTitleLabel.TabIndex = 0;
			this.dsnTitleLabel.Text = "Windows DSN";
			this.dsnTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//  
			// dsnLoginGroupBox
			//  
			this.dsnLoginGroupBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.dsnLoginGroupBox.Location = new System.Drawing.Point(8, 176);
			this.dsnLoginGroupBox.Name = "dsnLoginGroupBox";
			this.dsnLoginGroupBox.Size = new System.Drawing.Size(392, 96);
			this.dsnLoginGroupBox.TabIndex = 7;
			this.dsnLoginGroupBox.TabStop = false;
			this.dsnLoginGroupBox.Text = "DSN Login";
			//  
			// dsnLessTab
			//  
			this.dsnLessTab.Controls.Add(this.dnsLessConnectionStringLinkLabel);
			// The DSN-less page holds eight controls. The link label is added first, so it is
			// drawn above anything it overlaps.
			this.dsnLessTab.Controls.Add(this.helpAboutDsnLessButton);
			this.dsnLessTab.Controls.Add(this.backBeforeDsnLessButton);
			this.dsnLessTab.Controls.Add(this.nextAfterDsnLessButton);
			this.dsnLessTab.Controls.Add(this.dsnLessConnectionStringTextBox);
			this.dsnLessTab.Controls.Add(this.label42);
			this.dsnLessTab.Controls.Add(this.label43);
			this.dsnLessTab.Controls.Add(this.label44);
			this.dsnLessTab.Location = new System.Drawing.Point(4, 25);
			this.dsnLessTab.Name = "dsnLessTab";
			this.dsnLessTab.Size = new System.Drawing.Size(408, 323);
			this.dsnLessTab.TabIndex = 19;
			this.dsnLessTab.Text = "DSN Less";
			//  
			// dnsLessConnectionStringLinkLabel
			//  
			this.dnsLessConnectionStringLinkLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The link label runs from x 32 to 256 and from y 128 to 168. The 40-pixel height
			// leaves room for its text to wrap onto a second line at this width.
			this.dnsLessConnectionStringLinkLabel.Location = new System.Drawing.Point(32, 128);
			this.dnsLessConnectionStringLinkLabel.Name = "dnsLessConnectionStringLinkLabel";
			this.dnsLessConnectionStringLinkLabel.Size = new System.Drawing.Size(224, 40);
			this.dnsLessConnectionStringLinkLabel.TabIndex = 37;
			// TabStop true lets the Tab key reach the link, so it can be activated from the
			// keyboard.
			this.dnsLessConnectionStringLinkLabel.TabStop = true;
			this.dnsLessConnectionStringLinkLabel.Text = "Click here for more info on ODBC DSN Less connection strings";
			// The LinkClicked handler dnsLessConnectionStringLinkLabel_LinkClicked runs on a
			// click. The link label takes no target from this method, so what it opens is decided
			// only in that handler.
			this.dnsLessConnectionStringLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.dnsLessConnectionStringLinkLabel_LinkClicked);
			//  
			// helpAboutDsnLessButton
			//  
			this.helpAboutDsnLessButton.Location = new System.Drawing.Point(168, 293);
			this.helpAboutDsnLessButton.Name = "helpAboutDsnLessButton";
			this.helpAboutDsnLessButton.TabIndex = 18;
			this.helpAboutDsnLessButton.Text = "Help";
			this.helpAboutDsnLessButton.Click += new System.EventHandler(this.helpAboutDsnLessButton_Click);
			//  
			// backBeforeDsnLessButton
			//  
			this.backBeforeDsnLessButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeDsnLessButton.Image")));
			this.backBeforeDsnLessButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeDsnLessButton.Location = new System.Drawing.Point(8, 293);
			this.backBeforeDsnLessButton.Name = "backBeforeDsnLessButton";
			// Back has TabIndex 17, above Next at 16, so the Tab key reaches Next before Back on
			// this page.
			this.backBeforeDsnLessButton.TabIndex = 17;
			this.backBeforeDsnLessButton.Text = "Back";
			this.backBeforeDsnLessButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeDsnLessButton.Click += new System.EventHandler(this.backBeforeDsnLessButton_Click);
			//  
			// nextAfterDsnLessButton
			//  
			this.nextAfterDsnLessButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterDsnLessButton.Image")));
			this.nextAfterDsnLessButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterDsnLessButton.Location = new System.Drawing.Point(328, 293);
			this.nextAfterDsnLessButton.Name = "nextAfterDsnLessButton";
			this.nextAfterDsnLessButton.Size = new System.Drawing.Size(72, 24);
			this.nextAfterDsnLessButton.TabIndex = 16;
			this.nextAfterDsnLessButton.Text = "Next";
			this.nextAfterDsnLessButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextAfterDsnLessButton.Click += new System.EventHandler(this.nextAfterDsnLessButton_Click);
			//  
			// dsnLessConnectionStringTextBox
			//  
			this.dsnLessConnectionStringTextBox.Location = new System.Drawing.Point(136, 184);
			this.dsnLessConnectionStringTextBox.Name = "dsnLessConnectionStringTextBox";
			this.dsnLessConnectionStringTextBox.Size = new System.Drawing.Size(264, 22);
			this.dsnLessConnectionStringTextBox.TabIndex = 15;
			this.dsnLessConnectionStringTextBox.Text = "";
			//  
			// label42
			//  
			this.label42.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The caption is 128 wide and ends exactly where the text box starts.
			this.label42.Location = new System.Drawing.Point(8, 184);
			this.label42.Name = "label42";
			this.label42.Size = new System.Drawing.Size(128, 24);
			this.label42.TabIndex = 14;
			this.label42.Text = "Connection String";
			//  
			// label43
			//  
			this.label43.Location = new System.Drawing.Point(8, 45);
			this.label43.Name = "label43";
			this.label43.Size = new System.Drawing.Size(392, 64);
			this.label43.TabIndex = 13;
			// Three constant pieces are joined at compile time. The description is 64 tall,
			// running from y 45 to 109, above the link label at y 128.
			this.label43.Text = "Enter the database connection string information required to access your databa" + "se. Please consult the reference below and help files for options and guidance " + "in setting up your DSN Less connection string.";
			//  
			// label44
			//  
			this.label44.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label44.Location = new System.Drawing.Point(8, 5);
			this.label44.Name = "label44";
			this.label44.Size = new System.Drawing.Size(392, 32);
			this.label44.TabIndex = 12;
			this.label44.Text = "Windows DSN Less DB";
			this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//  
			// emailServerTab
			//  
			this.emailServerTab.Controls.Add(this.emailHelpButton);
			// The email page holds nine controls. TabIndex 7 places it right after the database
			// page's 6 in Tab key order, but its place among the tabs depends on the TabPages
			// order.
			this.emailServerTab.Controls.Add(this.emailSmtpAppLabel);
			this.emailServerTab.Controls.Add(this.emailSmtpAppComboBox);
			this.emailServerTab.Controls.Add(this.nextAfterEmailServerButton);
			this.emailServerTab.Controls.Add(this.backBeforeEmailServerButton);
			this.emailServerTab.Controls.Add(this.emailServerNameTextBox);
			this.emailServerTab.Controls.Add(this.emailServerNameLabel);
			this.emailServerTab.Controls.Add(this.emailServerDescriptionLabel);
			this.emailServerTab.Controls.Add(this.emailServerTitleLabel);
			this.emailServerTab.Location = new System.Drawing.Point(4, 25);
			this.emailServerTab.Name = "emailServerTab";
			this.emailServerTab.Size = new System.Drawing.Size(408, 323);
			// Same location and size as the other pages.
			this.emailServerTab.TabIndex = 7;
			this.emailServerTab.Text = "Email";
			//  
			// emailHelpButton
			//  
			this.emailHelpButton.Location = new System.Drawing.Point(168, 296);
			this.emailHelpButton.Name = "emailHelpButton";
			this.emailHelpButton.TabIndex = 8;
			this.emailHelpButton.Text = "Help";
			this.emailHelpButton.Click += new System.EventHandler(this.emailHelpButton_Click);
			//  
			// emailSmtpAppLabel
			//  
			this.emailSmtpAppLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailSmtpAppLabel.Location = new System.Drawing.Point(8, 144);
			this.emailSmtpAppLabel.Name = "emailSmtpAppLabel";
			this.emailSmtpAppLabel.Size = new System.Drawing.Size(120, 16);
			this.emailSmtpAppLabel.TabIndex = 7;
			this.emailSmtpAppLabel.Text = "SMTP Application";
			//  
			// emailSmtpAppComboBox
			//  
			this.emailSmtpAppComboBox.Items.AddRange(new object[] {
																	  "Windows CDO 2000",
																	  "Windows CDONTS",
																	  "Dundas Mailer",
																	  "ServerObjects AspMail",
																	  "Persits AspEmail",
																	  "Dimac W3 JMail"});
			// The SMTP combo box gets six entries in a fixed order at indexes 0 to 5, and like the
			// database-type box it starts with SelectedIndex -1. Any code that maps an index to a
			// mail component relies on this order.
			this.emailSmtpAppComboBox.Location = new System.Drawing.Point(128, 144);
			this.emailSmtpAppComboBox.Name = "emailSmtpAppComboBox";
			this.emailSmtpAppComboBox.Size = new System.Drawing.Size(272, 24);
			this.emailSmtpAppComboBox.TabIndex = 6;
			// emailSmtpAppComboBox_SelectedIndexChanged runs when the chosen entry changes. It
			// does not run during setup, because no index is set here.
			this.emailSmtpAppComboBox.SelectedIndexChanged += new System.EventHandler(this.emailSmtpAppComboBox_SelectedIndexChanged);
			//  
			// nextAfterEmailServerButton
			//  
			this.nextAfterEmailServerButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterEmailServerButton.Image")));
			this.nextAfterEmailServerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.nextAfterEmailServerButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterEmailServerButton.Name = "nextAfterEmailServerButton";
			this.nextAfterEmailServerButton.TabIndex = 5;
			this.nextAfterEmailServerButton.Text = "Next";
			this.nextAfterEmailServerButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.nextAfterEmailServerButton.Click += new System.EventHandler(this.nextAfterEmailServerButton_Click);
			//  
			// backBeforeEmailServerButton
			//  
			this.backBeforeEmailServerButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeEmailServerButton.Image")));
			this.backBeforeEmailServerButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeEmailServerButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeEmailServerButton.Name = "backBeforeEmailServerButton";
			this.backBeforeEmailServerButton.TabIndex = 4;
			this.backBeforeEmailServerButton.Text = "Back";
			this.backBeforeEmailServerButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeEmailServerButton.Click += new System.EventHandler(this.backBeforeEmailServerButton_Click);
			//  
			// emailServerNameTextBox
			//  
			this.emailServerNameTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The server name field at y 216 runs from x 128 to 400 and lines up with the SMTP
			// combo box above it, which also starts at x 128 and runs to 400.
			this.emailServerNameTextBox.Location = new System.Drawing.Point(128, 216);
			this.emailServerNameTextBox.Name = "emailServerNameTextBox";
			this.emailServerNameTextBox.Size = new System.Drawing.Size(272, 22);
			this.emailServerNameTextBox.TabIndex = 3;
			this.emailServerNameTextBox.Text = "";
			// emailServerNameTextBox_TextChanged runs on each keystroke in the server name, not
			// only when the field loses focus.
			this.emailServerNameTextBox.TextChanged += new System.EventHandler(this.emailServerNameTextBox_TextChanged);
			//  
			// emailServerNameLabel
			//  
			this.emailServerNameLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailServerNameLabel.Location = new System.Drawing.Point(8, 216);
			this.emailServerNameLabel.Name = "emailServerNameLabel";
			this.emailServerNameLabel.Size = new System.Drawing.Size(112, 23);
			this.emailServerNameLabel.TabIndex = 2;
			this.emailServerNameLabel.Text = "Server Name";
			this.emailServerNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//  
			// emailServerDescriptionLabel
			//  
			this.emailServerDescriptionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailServerDescriptionLabel.Location = new System.Drawing.Point(8, 40);
			this.emailServerDescriptionLabel.Name = "emailServerDescriptionLabel";
			this.emailServerDescriptionLabel.Size = new System.Drawing.Size(392, 56);
			this.emailServerDescriptionLabel.TabIndex = 1;
			// Two constant pieces are joined at compile time, the same as the other descriptions.
			this.emailServerDescriptionLabel.Text = "Enter the outgoing email server settings PriviTec® should use when you send an e" + "mail from within the application.";
			//  
			// emailServerTitleLabel
			//  
			this.emailServerTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emailServerTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.emailServerTitleLabel.Name = "emailServerTitleLabel";
			this.emailServerTitleLabel.Size = new System.Drawing.Size(392, 32);
			this.emailServerTitleLabel.TabIndex = 0;
			this.emailServerTitleLabel.Text = "Email";
			this.emailServerTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//  
			// customizeTab
			//  
			this.customizeTab.Controls.Add(this.customizeHelpButton);
			// The customize page gets nine children in this method. None of the page's own
			// properties, or those of its children, are assigned here, so their layout and
			// handlers come from elsewhere.
			this.customizeTab.Controls.Add(this.nextAfterCustomizeButton);
			this.customizeTab.Controls.Add(this.backBeforeCustomizeButton);
			this.customizeTab.Controls.Add(this.previewButton);
			this.customizeTab.Controls.Add(this.label17);
			this.customizeTab.Controls.Add(this.colorSchemeComboBox);
			this.customizeTab.Controls.Add(this.label15);
			this.customizeTab.Controls.Add(this.label16);
			// groupBox4 is added last, which puts it lowest in the customize page's z-order, the
			// same as the frames on the MySQL and DSN pages. Any of the eight controls added
			// before it that overlap it are drawn on top.
			this.customizeTab.Controls.Add(this.groupBox4);
		}
	}
}
