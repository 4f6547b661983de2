/*
 * Sets up the wizard's last tab page, whose caption is "Finish", along with the chrome of the form
 * that stays around the tab control: the logo, the banner, the status line, the Exit button and
 * the footer links. Each control's look and position is set first, then its event handler is
 * attached, and images are read by key from the form's resource file. After that the form gets its
 * size, border and load handler, and the top-level controls are added. Last, layout is resumed on
 * every tab page and group box, and then on the form. Every control field read here must already
 * hold an instance, or the first member access throws NullReferenceException.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Web;
using System.Xml.Serialization;
using ICSharpCode.SharpZipLib.Zip;

namespace JalmeZa
{
	public partial class MainForm : System.Windows.Forms.Form
	{
		private void InitializeFinishTabAndForm()
		{
			// Reads the resource set named after the MainForm type. GetObject returns null for a
			// key that is not in that set, and the cast then leaves the control with no image.
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
			// 
			// startTab
			// 
			this.startTab.Location = new System.Drawing.Point(4, 25);
			// Location (4, 25) is relative to the tab control, below its row of tab headers. The
			// page is 408 by 323.
			this.startTab.Name = "startTab";
			this.startTab.Size = new System.Drawing.Size(408, 323);
			this.startTab.TabIndex = 12;
			this.startTab.Text = "Finish";
			// 
			// startHelpButton
			// 
			this.startHelpButton.Location = new System.Drawing.Point(168, 296);
			this.startHelpButton.Name = "startHelpButton";
			// No Size is set, so the button keeps the default Button size of 75 by 23. The three
			// buttons share y 296: Back at x 8, Help at x 168 and Finish at x 328. The Finish
			// button ends at 328 + 75 = 403, which is inside the page width of 408.
			this.startHelpButton.TabIndex = 11;
			this.startHelpButton.Text = "Help";
			this.startHelpButton.Click += new System.EventHandler(this.startHelpButton_Click);
			// 
			// nextAfterStartButton
			// 
			this.nextAfterStartButton.Location = new System.Drawing.Point(328, 296);
			this.nextAfterStartButton.Name = "nextAfterStartButton";
			this.nextAfterStartButton.TabIndex = 10;
			this.nextAfterStartButton.Text = "Finish";
			// Clicking this button, captioned "Finish", runs nextAfterStartButton_Click.
			this.nextAfterStartButton.Click += new System.EventHandler(this.nextAfterStartButton_Click);
			// 
			// createDesktopShortcutCheckBox
			// 
			this.createDesktopShortcutCheckBox.Checked = true;
			// Checked and CheckState are set to agree. For a two-state check box, setting either
			// one updates the other, so both boxes start ticked.
			this.createDesktopShortcutCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.createDesktopShortcutCheckBox.Location = new System.Drawing.Point(312, 216);
			this.createDesktopShortcutCheckBox.Name = "createDesktopShortcutCheckBox";
			// At 24 by 24 the box is only the glyph with no caption of its own. The label at x 232
			// to 296 names it.
			this.createDesktopShortcutCheckBox.Size = new System.Drawing.Size(24, 24);
			this.createDesktopShortcutCheckBox.TabIndex = 8;
			// 
			// createDesktopShortcutLabel
			// 
			this.createDesktopShortcutLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.createDesktopShortcutLabel.Location = new System.Drawing.Point(232, 216);
			this.createDesktopShortcutLabel.Name = "createDesktopShortcutLabel";
			this.createDesktopShortcutLabel.Size = new System.Drawing.Size(64, 23);
			this.createDesktopShortcutLabel.TabIndex = 7;
			this.createDesktopShortcutLabel.Text = "Desktop";
			// 
			// createFavoritesShortcutCheckBox
			// 
			this.createFavoritesShortcutCheckBox.Checked = true;
			this.createFavoritesShortcutCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			// The Favorites box at x 120 and the Desktop box at x 312 each sit to the right of
			// their labels, which start at x 48 and x 232. All four controls share y 216.
			this.createFavoritesShortcutCheckBox.Location = new System.Drawing.Point(120, 216);
			this.createFavoritesShortcutCheckBox.Name = "createFavoritesShortcutCheckBox";
			this.createFavoritesShortcutCheckBox.Size = new System.Drawing.Size(24, 24);
			this.createFavoritesShortcutCheckBox.TabIndex = 6;
			// 
			// createFavoritesShortcutLabel
			// 
			this.createFavoritesShortcutLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.createFavoritesShortcutLabel.Location = new System.Drawing.Point(48, 216);
			this.createFavoritesShortcutLabel.Name = "createFavoritesShortcutLabel";
			this.createFavoritesShortcutLabel.Size = new System.Drawing.Size(64, 23);
			this.createFavoritesShortcutLabel.TabIndex = 5;
			this.createFavoritesShortcutLabel.Text = "Favorites";
			// 
			// startUrlLabel
			// 
			this.startUrlLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.startUrlLabel.Location = new System.Drawing.Point(48, 128);
			this.startUrlLabel.Name = "startUrlLabel";
			this.startUrlLabel.Size = new System.Drawing.Size(72, 23);
			this.startUrlLabel.TabIndex = 4;
			this.startUrlLabel.Text = "Start URL";
			this.startUrlLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// privitecStartLinkLabel
			// 
			this.privitecStartLinkLabel.Location = new System.Drawing.Point(128, 128);
			this.privitecStartLinkLabel.Name = "privitecStartLinkLabel";
			// 272 wide from x 128 reaches x 400, the right margin used by the title and group box.
			// The height of 56 leaves room for a long URL to wrap, and MiddleCenter centres the
			// wrapped lines.
			this.privitecStartLinkLabel.Size = new System.Drawing.Size(272, 56);
			this.privitecStartLinkLabel.TabIndex = 3;
			this.privitecStartLinkLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// This method sets layout and the click handler only, not the link label's caption.
			this.privitecStartLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.privitecStartLinkLabel_LinkClicked);
			// 
			// backBeforeStartButton
			// 
			this.backBeforeStartButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeStartButton.Image")));
			// Putting the image at MiddleLeft and the text at MiddleRight keeps the image and the
			// word "Back" at opposite ends of the button, so they do not overlap.
			this.backBeforeStartButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.backBeforeStartButton.Location = new System.Drawing.Point(8, 296);
			this.backBeforeStartButton.Name = "backBeforeStartButton";
			this.backBeforeStartButton.TabIndex = 2;
			this.backBeforeStartButton.Text = "Back";
			this.backBeforeStartButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.backBeforeStartButton.Click += new System.EventHandler(this.backBeforeStartButton_Click);
			// 
			// startDescriptionLabel
			// 
			this.startDescriptionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.startDescriptionLabel.Location = new System.Drawing.Point(16, 64);
			this.startDescriptionLabel.Name = "startDescriptionLabel";
			// This method does not assign a caption. The 384 by 32 box holds about two lines at
			// 9.75 points.
			this.startDescriptionLabel.Size = new System.Drawing.Size(384, 32);
			this.startDescriptionLabel.TabIndex = 1;
			// 
			// startTitleLabel
			// 
			this.startTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.startTitleLabel.Location = new System.Drawing.Point(8, 8);
			this.startTitleLabel.Name = "startTitleLabel";
			this.startTitleLabel.Size = new System.Drawing.Size(392, 40);
			this.startTitleLabel.TabIndex = 0;
			this.startTitleLabel.Text = "Start PriviTec";
			this.startTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// createShortcutsGroupBox
			// 
			this.createShortcutsGroupBox.Location = new System.Drawing.Point(8, 192);
			this.createShortcutsGroupBox.Name = "createShortcutsGroupBox";
			this.createShortcutsGroupBox.Size = new System.Drawing.Size(392, 56);
			this.createShortcutsGroupBox.TabIndex = 9;
			// Setting TabStop to false keeps the frame itself out of keyboard focus, so Tab moves
			// between the check boxes.
			this.createShortcutsGroupBox.TabStop = false;
			this.createShortcutsGroupBox.Text = "Create Shortcuts";
			// 
			// statusLabel
			// 
			this.statusLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.statusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			// These coordinates are on the form, not the tab page. The label runs from x 144 to
			// 504, which leaves a gap before the Exit button at x 512.
			this.statusLabel.Location = new System.Drawing.Point(144, 432);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(360, 23);
			this.statusLabel.TabIndex = 1;
			// 
			// velreZaLogoPicture
			// 
			this.velreZaLogoPicture.Image = ((System.Drawing.Image)(resources.GetObject("velreZaLogoPicture.Image")));
			// The 120-wide image spans x 432 to 552, which puts it 8 pixels from the form's right
			// edge at 560.
			this.velreZaLogoPicture.Location = new System.Drawing.Point(432, 16);
			this.velreZaLogoPicture.Name = "velreZaLogoPicture";
			this.velreZaLogoPicture.Size = new System.Drawing.Size(120, 29);
			this.velreZaLogoPicture.TabIndex = 2;
			this.velreZaLogoPicture.TabStop = false;
			// The logo is clickable through logoBox_Click. It has TabStop off, so it takes no
			// keyboard focus.
			this.velreZaLogoPicture.Click += new System.EventHandler(this.logoBox_Click);
			// 
			// bannerPicture
			// 
			this.bannerPicture.Image = ((System.Drawing.Image)(resources.GetObject("bannerPicture.Image")));
			this.bannerPicture.Location = new System.Drawing.Point(8, 104);
			this.bannerPicture.Name = "bannerPicture";
			// The banner covers y 104 to 416, which stops above the footer row that starts at y
			// 432.
			this.bannerPicture.Size = new System.Drawing.Size(120, 312);
			this.bannerPicture.TabIndex = 4;
			this.bannerPicture.TabStop = false;
			// 
			// exitButton
			// 
			this.exitButton.BackColor = System.Drawing.SystemColors.Control;
			this.exitButton.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// The button spans x 512 to 552 and y 432 to 455, which fits inside the 560 by 462
			// client area.
			this.exitButton.Location = new System.Drawing.Point(512, 432);
			this.exitButton.Name = "exitButton";
			this.exitButton.Size = new System.Drawing.Size(40, 23);
			this.exitButton.TabIndex = 5;
			this.exitButton.Text = "Exit";
			this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Silver;
			this.pictureBox2.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox2.Image")));
			this.pictureBox2.Location = new System.Drawing.Point(8, 8);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(280, 56);
			this.pictureBox2.TabIndex = 6;
			this.pictureBox2.TabStop = false;
			// 
			// privacyPolicyLinkLabel
			// 
			this.privacyPolicyLinkLabel.Location = new System.Drawing.Point(8, 440);
			this.privacyPolicyLinkLabel.Name = "privacyPolicyLinkLabel";
			// The footer links sit side by side: Privacy Policy spans x 8 to 88, Support spans x
			// 88 to 136, and the status label starts at x 144.
			this.privacyPolicyLinkLabel.Size = new System.Drawing.Size(80, 16);
			this.privacyPolicyLinkLabel.TabIndex = 7;
			// TabStop is turned on so these links can be reached with the keyboard. The picture
			// boxes above have TabStop turned off.
			this.privacyPolicyLinkLabel.TabStop = true;
			this.privacyPolicyLinkLabel.Text = "Privacy Policy";
			this.privacyPolicyLinkLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.privacyPolicyLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.privacyPolicyLinkLabel_LinkClicked);
			// 
			// supportLinkLabel
			// 
			this.supportLinkLabel.Location = new System.Drawing.Point(88, 440);
			this.supportLinkLabel.Name = "supportLinkLabel";
			this.supportLinkLabel.Size = new System.Drawing.Size(48, 16);
			this.supportLinkLabel.TabIndex = 8;
			this.supportLinkLabel.TabStop = true;
			this.supportLinkLabel.Text = "Support";
			this.supportLinkLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			this.supportLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.supportLinkLabel_LinkClicked);
			// 
			// MainForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Silver;
			// All the absolute positions above assume this client area of 560 by 462.
			this.ClientSize = new System.Drawing.Size(560, 462);
			// WinForms puts each added control at the end of the Controls collection, and earlier
			// entries draw in front. So the footer links come first and the tab control is at the
			// back, and anything that overlaps it draws on top.
			this.Controls.Add(this.supportLinkLabel);
			this.Controls.Add(this.privacyPolicyLinkLabel);
			this.Controls.Add(this.pictureBox2);
			this.Controls.Add(this.exitButton);
			this.Controls.Add(this.bannerPicture);
			this.Controls.Add(this.velreZaLogoPicture);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.tabControl);
			// With FixedSingle the user cannot resize the form by dragging its border, so the
			// fixed coordinates stay valid.
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Name = "MainForm";
			this.Text = "PriviTec® Manager";
			// MainForm_Load runs once the form is about to be shown for the first time, after this
			// layout is in place.
			this.Load += new System.EventHandler(this.MainForm_Load);
			// ResumeLayout(false) lifts a layout suspension without running an immediate layout
			// pass. Containers are resumed from the inside out, so that nested group boxes and tab
			// pages are live before the form itself.
			this.tabControl.ResumeLayout(false);
			this.overviewTab.ResumeLayout(false);
			this.processTab.ResumeLayout(false);
			this.productTab.ResumeLayout(false);
			this.serverTab.ResumeLayout(false);
			this.keyTabPage.ResumeLayout(false);
			this.serverFileSystemTab.ResumeLayout(false);
			this.webServerTab.ResumeLayout(false);
			this.cgiBinRelPathUrlGroupBox.ResumeLayout(false);
			this.webRelativePathGroupBox.ResumeLayout(false);
			this.ftpTab.ResumeLayout(false);
			this.testServerTab.ResumeLayout(false);
			this.databaseTab.ResumeLayout(false);
			this.priviTecAdminLoginGroupBox.ResumeLayout(false);
			this.csvDbTab.ResumeLayout(false);
			this.mysqlDbTab.ResumeLayout(false);
			this.dsnTab.ResumeLayout(false);
			this.dsnLessTab.ResumeLayout(false);
			this.emailServerTab.ResumeLayout(false);
			this.customizeTab.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.licenseTab.ResumeLayout(false);
			this.ppcTabPage.ResumeLayout(false);
			this.installTab.ResumeLayout(false);
			this.startTab.ResumeLayout(false);
			// The form is resumed last and again without forcing layout. The first pass then
			// happens when the form is shown, when every child already has its final bounds.
			this.ResumeLayout(false);
		}
	}
}
