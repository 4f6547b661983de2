/*
 * Lays out four wizard pages of the main form (Customize, License, Pocket PC install and Install)
 * and then attaches the children of the Start page. For each control it sets position, size, font,
 * text and tab order, and it wires Click and TextChanged events to handler methods of this form.
 * The Back and Next arrow images come from the form's embedded resources, through one
 * ResourceManager created at the top. The method only assigns properties to controls that must
 * already exist. It should run once per form instance, because every += adds another subscription.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using System.Web;

namespace JalmeZa {      
    public partial class MainForm : System.Windows.Forms.Form {
        #region Form Initialization
        /// <summary>
        /// Every field used here must already hold a constructed control: the method never creates
        /// them, so a null field throws NullReferenceException at its first property access. Event
        /// wiring uses +=, which appends a delegate each time it runs. Calling this method a second
        /// time on the same form would make every handler run twice per click or per text change.
        /// </summary>
        private void InitializeCustomizeToInstallTabs(){
            // The manager reads the resource set embedded for MainForm. It is used only for the
            // seven Back and Next button images below. Each image is looked up by a key made from
            // the control name plus ".Image". GetObject returns null for a key that is absent, and
            // the cast then leaves that button without an image instead of throwing.
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MainForm));
            // The customize, license, PPC and install pages all use Location (4, 25) and Size 408
            // x 323, so they cover the same rectangle. Every child coordinate below is measured
            // from the top-left corner of its own page. If the page area changes, change all four
            // together, or children laid out for a 408-pixel width will be clipped or leave a gap.
            this.customizeTab.Location = new System.Drawing.Point(4, 25);
            this.customizeTab.Name = "customizeTab";
            this.customizeTab.Size = new System.Drawing.Size(408, 323);
            // TabIndex on a page only orders it for keyboard focus among its siblings. The order
            // in which pages appear is decided by the collection they are added to, not by this
            // number.
            this.customizeTab.TabIndex = 15;
            // Text on a tab page is the caption shown on its tab. The large heading inside the
            // page is a separate label set further down.
            this.customizeTab.Text = "Customize";
            // 
            // customizeHelpButton
            // 
            this.customizeHelpButton.Location = new System.Drawing.Point(160, 296);
            this.customizeHelpButton.Name = "customizeHelpButton";
            this.customizeHelpButton.TabIndex = 20;
            this.customizeHelpButton.Text = "Help";
            // Each += appends a delegate to the button's Click event. The handler is an instance
            // method of this form and receives the button as sender.
            this.customizeHelpButton.Click += new System.EventHandler(this.customizeHelpButton_Click);
            // 
            // nextAfterCustomizeButton
            // 
            this.nextAfterCustomizeButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterCustomizeButton.Image")));
            // Putting the image on the right and the text on the left keeps the arrow and the word
            // Next apart inside a 75-pixel button. The Back buttons mirror this, with the image on
            // the left and the text on the right.
            this.nextAfterCustomizeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nextAfterCustomizeButton.Location = new System.Drawing.Point(328, 296);
            this.nextAfterCustomizeButton.Name = "nextAfterCustomizeButton";
            // Keyboard order on this page runs through the colour combo box (4), Preview (17),
            // Back (18), Next (19) and Help (20). Labels carry TabIndex values too, but they do
            // not take focus themselves.
            this.nextAfterCustomizeButton.TabIndex = 19;
            this.nextAfterCustomizeButton.Text = "Next";
            this.nextAfterCustomizeButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nextAfterCustomizeButton.Click += new System.EventHandler(this.nextAfterCustomizeButton_Click);
            // 
            // backBeforeCustomizeButton
            // 
            this.backBeforeCustomizeButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeCustomizeButton.Image")));
            this.backBeforeCustomizeButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.backBeforeCustomizeButton.Location = new System.Drawing.Point(8, 296);
            this.backBeforeCustomizeButton.Name = "backBeforeCustomizeButton";
            this.backBeforeCustomizeButton.TabIndex = 18;
            this.backBeforeCustomizeButton.Text = "Back";
            this.backBeforeCustomizeButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.backBeforeCustomizeButton.Click += new System.EventHandler(this.backBeforeCustomizeButton_Click);
            // 
            // previewButton
            // 
            this.previewButton.Location = new System.Drawing.Point(328, 256);
            this.previewButton.Name = "previewButton";
            this.previewButton.TabIndex = 17;
            this.previewButton.Text = "Preview";
            this.previewButton.Click += new System.EventHandler(this.previewButton_Click);
            // 
            // label17
            // 
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // This caption is 16 pixels high at y = 144, so it falls inside the combo box's band
            // from 140 to 164. Its text therefore lines up with the box to its right.
            this.label17.Location = new System.Drawing.Point(8, 144);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(96, 16);
            this.label17.TabIndex = 8;
            this.label17.Text = "Color Scheme";
            // 
            // colorSchemeComboBox
            // 
            this.colorSchemeComboBox.Location = new System.Drawing.Point(112, 140);
            this.colorSchemeComboBox.Name = "colorSchemeComboBox";
            this.colorSchemeComboBox.Size = new System.Drawing.Size(288, 24);
            this.colorSchemeComboBox.TabIndex = 4;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // The description covers x 8 to 400 and y 40 to 104, directly under the 32-pixel title
            // that ends at y = 40.
            this.label15.Location = new System.Drawing.Point(8, 40);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(392, 64);
            this.label15.TabIndex = 3;
            // The literals joined with + form one string, and where they are split has no effect
            // on display. The label wraps the text to its own 392-pixel width.
            this.label15.Text = "Customize the look of PriviTec to match your preferences and website. After select" +
                "ing a color scheme, customize individual colors by clicking on the associated co" +
                "lor button. Optionally add your logo icon with an URL.";
            // 
            // label16
            // 
            this.label16.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label16.Location = new System.Drawing.Point(8, 8);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(392, 32);
            this.label16.TabIndex = 2;
            this.label16.Text = "Customize";
            // MiddleCenter centres the heading inside its 392-pixel box. With 8 pixels on each
            // side, the heading is also centred on the 408-pixel page.
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.logoImageURLTextBox);
            this.groupBox4.Controls.Add(this.label46);
            this.groupBox4.Controls.Add(this.logoImageButton);
            this.groupBox4.Controls.Add(this.logoImageTextBox);
            this.groupBox4.Controls.Add(this.label45);
            // A child control inherits its parent's Font unless it is given one. For that reason
            // each child below sets its own regular or bold font; without it, everything in the
            // box would render in this italic caption font.
            this.groupBox4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox4.Location = new System.Drawing.Point(8, 184);
            this.groupBox4.Name = "groupBox4";
            // On the page, the box spans y 184 to 240. Its 56-pixel height fits a single row of
            // children placed at y = 24 inside it.
            this.groupBox4.Size = new System.Drawing.Size(392, 56);
            this.groupBox4.TabIndex = 36;
            // With TabStop false, the Tab key passes over the group box itself and moves straight
            // to its children.
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Linked Logo Image (Optional)";
            // 
            // logoImageURLTextBox
            // 
            this.logoImageURLTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // The row inside the box runs: caption "Image" at 8 to 56, path box at 56 to 176,
            // "..." button at 176 to 200, caption "URL" at 216 to 248, URL box at 248 to 384. That
            // leaves 8 pixels before the box's 392-pixel right edge.
            this.logoImageURLTextBox.Location = new System.Drawing.Point(248, 24);
            this.logoImageURLTextBox.Name = "logoImageURLTextBox";
            this.logoImageURLTextBox.Size = new System.Drawing.Size(136, 22);
            this.logoImageURLTextBox.TabIndex = 41;
            // Text is cleared before the TextChanged handler is attached on the next line, so this
            // assignment does not call the handler. Swapping the two lines would run the handler
            // during setup.
            this.logoImageURLTextBox.Text = "";
            // TextChanged fires on every change to Text, whether typed or assigned in code. The
            // handler therefore runs once per keystroke, not once when editing ends.
            this.logoImageURLTextBox.TextChanged += new System.EventHandler(this.logoImageURLTextBox_TextChanged);
            // 
            // label46
            // 
            this.label46.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label46.Location = new System.Drawing.Point(216, 27);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(32, 16);
            this.label46.TabIndex = 40;
            this.label46.Text = "URL";
            // 
            // logoImageButton
            // 
            this.logoImageButton.Font = new System.Drawing.Font("Arial", 9.75F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.logoImageButton.Location = new System.Drawing.Point(176, 24);
            this.logoImageButton.Name = "logoImageButton";
            this.logoImageButton.Size = new System.Drawing.Size(24, 23);
            this.logoImageButton.TabIndex = 39;
            this.logoImageButton.Text = "...";
            this.logoImageButton.Click += new System.EventHandler(this.logoImageButton_Click);
            // 
            // logoImageTextBox
            // 
            this.logoImageTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // No event handler is attached to this path box, so typing into it triggers nothing by
            // itself; the only handler in this row is on the "..." button next to it.
            this.logoImageTextBox.Location = new System.Drawing.Point(56, 24);
            this.logoImageTextBox.Name = "logoImageTextBox";
            this.logoImageTextBox.Size = new System.Drawing.Size(120, 22);
            this.logoImageTextBox.TabIndex = 38;
            this.logoImageTextBox.Text = "";
            // 
            // label45
            // 
            this.label45.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label45.Location = new System.Drawing.Point(8, 24);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(48, 16);
            this.label45.TabIndex = 37;
            this.label45.Text = "Image";
            // 
            // licenseTab
            // 
            this.licenseTab.Controls.Add(this.licenseHelpButton);
            // Both radio buttons have the license page as their parent, so with the default
            // AutoCheck behaviour, checking one unchecks the other. Neither sets Checked here, so
            // the page opens with neither option chosen.
            this.licenseTab.Controls.Add(this.iDeclineLicenseRadioButton);
            this.licenseTab.Controls.Add(this.iAcceptLicenseRadioButton);
            this.licenseTab.Controls.Add(this.nextAfterLicenseButton);
            this.licenseTab.Controls.Add(this.backBeforeLicenseButton);
            this.licenseTab.Controls.Add(this.licenseTextBox);
            this.licenseTab.Controls.Add(this.label9);
            this.licenseTab.Controls.Add(this.licenseTitleLabel);
            this.licenseTab.Location = new System.Drawing.Point(4, 25);
            this.licenseTab.Name = "licenseTab";
            this.licenseTab.Size = new System.Drawing.Size(408, 323);
            this.licenseTab.TabIndex = 13;
            this.licenseTab.Text = "License";
            // 
            // licenseHelpButton
            // 
            this.licenseHelpButton.Location = new System.Drawing.Point(168, 296);
            this.licenseHelpButton.Name = "licenseHelpButton";
            this.licenseHelpButton.TabIndex = 7;
            this.licenseHelpButton.Text = "Help";
            this.licenseHelpButton.Click += new System.EventHandler(this.licenseHelpButton_Click);
            // 
            // iDeclineLicenseRadioButton
            // 
            this.iDeclineLicenseRadioButton.Location = new System.Drawing.Point(240, 272);
            this.iDeclineLicenseRadioButton.Name = "iDeclineLicenseRadioButton";
            this.iDeclineLicenseRadioButton.Size = new System.Drawing.Size(80, 24);
            this.iDeclineLicenseRadioButton.TabIndex = 6;
            this.iDeclineLicenseRadioButton.Text = "I decline";
            // 
            // iAcceptLicenseRadioButton
            // 
            this.iAcceptLicenseRadioButton.Location = new System.Drawing.Point(104, 272);
            this.iAcceptLicenseRadioButton.Name = "iAcceptLicenseRadioButton";
            this.iAcceptLicenseRadioButton.Size = new System.Drawing.Size(72, 24);
            this.iAcceptLicenseRadioButton.TabIndex = 5;
            this.iAcceptLicenseRadioButton.Text = "I accept";
            // 
            // nextAfterLicenseButton
            // 
            this.nextAfterLicenseButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterLicenseButton.Image")));
            this.nextAfterLicenseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nextAfterLicenseButton.Location = new System.Drawing.Point(328, 296);
            this.nextAfterLicenseButton.Name = "nextAfterLicenseButton";
            this.nextAfterLicenseButton.TabIndex = 4;
            this.nextAfterLicenseButton.Text = "Next";
            this.nextAfterLicenseButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nextAfterLicenseButton.Click += new System.EventHandler(this.nextAfterLicenseButton_Click);
            // 
            // backBeforeLicenseButton
            // 
            this.backBeforeLicenseButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeLicenseButton.Image")));
            this.backBeforeLicenseButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.backBeforeLicenseButton.Location = new System.Drawing.Point(8, 296);
            this.backBeforeLicenseButton.Name = "backBeforeLicenseButton";
            this.backBeforeLicenseButton.TabIndex = 3;
            this.backBeforeLicenseButton.Text = "Back";
            this.backBeforeLicenseButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.backBeforeLicenseButton.Click += new System.EventHandler(this.backBeforeLicenseButton_Click);
            // 
            // licenseTextBox
            // 
            this.licenseTextBox.AutoSize = false;
            this.licenseTextBox.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.licenseTextBox.Location = new System.Drawing.Point(8, 80);
            // Multiline together with ReadOnly lets the user scroll through and select the
            // agreement but not edit it. Scroll bars are enabled because the text is far longer
            // than the 392 x 184 box can show.
            this.licenseTextBox.Multiline = true;
            this.licenseTextBox.Name = "licenseTextBox";
            this.licenseTextBox.ReadOnly = true;
            this.licenseTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.licenseTextBox.Size = new System.Drawing.Size(392, 184);
            // Focus order on this page is: title (0), instruction (1), this text box (2), Back
            // (3), Next (4), Accept (5), Decline (6) and Help (7).
            this.licenseTextBox.TabIndex = 2;
            // The text is a verbatim string, so its line breaks appear in the box exactly as
            // written in the source. Each doubled quote mark inside it is a single quote character
            // in the displayed text.
            this.licenseTextBox.Text = @"Brightfield Software, Inc.
Software License Agreement

READ THE TERMS OF THIS AGREEMENT AND ANY PROVIDED 
SUPPLEMENTAL LICENSE TERMS (COLLECTIVELY ""AGREEMENT"") 
CAREFULLY BEFORE USING THE SOFTWARE MEDIA PACKAGE. IF YOU 
DO NOT AGREE TO ALL THESE TERMS REMOVE THE ASSOCIATED 
SOFTWARE MEDIA PACKAGE FROM YOUR COMPUTER.

1.  LICENSE TO USE.  Brightfield Software grants you a 
non-exclusive and non-transferable license to use the 
accompanying software and documentation and any error 
corrections provided by Brightfield Software (collectively 
""Software"").

2.  RESTRICTIONS.  Software is confidential and copyrighted. 
Title to Software and all associated intellectual property 
rights is retained by Brightfield Software.  Except as 
specifically authorized in any Supplemental License Terms, 
you may not make copies of Software, other than a single 
copy of Software for archival purposes.  Unless enforcement 
is prohibited by applicable law, you may not modify, 
decompile, or reverse engineer Software.  You acknowledge 
that Software is not designed, licensed or intended for use 
in the design, construction, operation or maintenance of any
nuclear facility. Brightfield Software disclaims any express 
or implied warranty of fitness for such uses.  No right, 
title or interest in or to any trademark, service mark, logo 
or trade name of Brightfield Software or its licensors is 
granted under this Agreement. You may not rent, lease, or 
sell Software on a subscription basis. You may not resell 
Software.

3. LIMITED WARRANTY.  Brightfield Software warrants to you 
that for a period of thirty (30) days from the date of 
purchase, as evidenced by a copy of the receipt, the media 
on which Software is furnished (if any) will be free of 
defects in materials and workmanship under normal use.  
Except for the foregoing, Software is provided ""AS IS"".  
Your exclusive remedy and Brightfield Software entire 
liability under this limited warranty will be at Brightfield 
Software option to replace Software media or refund the fee 
paid for Software.

4.  DISCLAIMER OF WARRANTY.  UNLESS SPECIFIED IN THIS 
AGREEMENT, ALL EXPRESS OR IMPLIED CONDITIONS, 
REPRESENTATIONS AND WARRANTIES, INCLUDING ANY IMPLIED 
WARRANTY OF MERCHANTABILITY, FITNESS FOR A PARTICULAR 
PURPOSE OR NON-INFRINGEMENT ARE DISCLAIMED, EXCEPT TO THE 
EXTENT THAT THESE DISCLAIMERS ARE HELD TO BE LEGALLY 
INVALID.

5.  LIMITATION OF LIABILITY.  TO THE EXTENT NOT PROHIBITED 
BY LAW, IN NO EVENT WILL BRIGHTFIELD SOFTWARE OR ITS 
LICENSORS BE LIABLE FOR ANY LOST REVENUE, PROFIT OR DATA, 
OR FOR SPECIAL, INDIRECT, CONSEQUENTIAL, INCIDENTAL OR 
PUNITIVE DAMAGES, HOWEVER CAUSED REGARDLESS OF THE THEORY OF 
LIABILITY, ARISING OUT OF OR RELATED TO THE USE OF OR 
INABILITY TO USE SOFTWARE, EVEN IF BRIGHTFIELD SOFTWARE HAS 
BEEN ADVISED OF THE POSSIBILITY OF SUCH DAMAGES.  In no 
event will Brightfield Software liability to you, whether in 
contract, tort (including negligence), or otherwise, exceed 
the amount paid by you for Software under this Agreement.
The foregoing limitations will apply even if the above 
stated warranty fails of its essential purpose.

6.  Termination.  This Agreement is effective until 
terminated. You may terminate this Agreement at any time by 
destroying all copies of Software. This Agreement will 
terminate immediately without notice from Brightfield 
Software if you fail to comply with any provision of this 
Agreement.  Upon Termination, you must destroy all copies 
of Software.

7.  Governing Law.  Any action related to this Agreement 
will be governed by Florida law and controlling U.S. federal 
law.  No choice of law rules of any jurisdiction will apply.

8.  Severability. If any provision of this Agreement is held 
to be unenforceable, this Agreement will remain in effect 
with the provision omitted, unless omission would frustrate 
the intent of the parties, in which case this Agreement will 
immediately terminate.

9.  Integration.  This Agreement is the entire agreement 
between you and Brightfield Software relating to its subject 
matter. It supersedes all prior or contemporaneous oral or 
written communications, proposals, representations and 
warranties and prevails over any conflicting or additional 
terms of any quote, order, acknowledgment, or other 
communication between the parties relating to its subject 
matter during the term of this Agreement.  No modification 
of this Agreement will be binding, unless in writing and 
signed by an authorized representative of each party.

10. Trademarks and Logos. You acknowledge and agree as 
between you and Brightfield Software that Brightfield Software, Inc.
owns the Brightfield Software, PriviTec and all related trademarks, 
service marks, logos and other brand designations, and any 
use of these trademarks, service marks and other brand 
designations is strictly prohibited.

11. Termination for Infringement. Either party may terminate 
this Agreement immediately should any Software become, or in 
either party's opinion be likely to become, the subject of a 
claim of infringement of any intellectual property right.

For inquiries please contact: Brightfield Software, Inc.
support@brightfield.example
http://www.brightfield.example";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(8, 40);
            // The instruction covers y 40 to 80, so it ends exactly where the license text box
            // begins.
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(392, 40);
            this.label9.TabIndex = 1;
            this.label9.Text = "Review the terms of the license agreement below before proceeding with the instal" +
                "lation.";
            // 
            // licenseTitleLabel
            // 
            this.licenseTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.licenseTitleLabel.Location = new System.Drawing.Point(8, 8);
            this.licenseTitleLabel.Name = "licenseTitleLabel";
            this.licenseTitleLabel.Size = new System.Drawing.Size(392, 32);
            this.licenseTitleLabel.TabIndex = 0;
            this.licenseTitleLabel.Text = "License";
            this.licenseTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ppcTabPage
            // 
            this.ppcTabPage.Controls.Add(this.label40);
            this.ppcTabPage.Controls.Add(this.label39);
            this.ppcTabPage.Controls.Add(this.label38);
            this.ppcTabPage.Controls.Add(this.label37);
            this.ppcTabPage.Controls.Add(this.label36);
            this.ppcTabPage.Controls.Add(this.label35);
            this.ppcTabPage.Controls.Add(this.label34);
            this.ppcTabPage.Controls.Add(this.label33);
            this.ppcTabPage.Controls.Add(this.finishAfterPPCButton);
            this.ppcTabPage.Controls.Add(this.label32);
            this.ppcTabPage.Controls.Add(this.label31);
            this.ppcTabPage.Controls.Add(this.label30);
            this.ppcTabPage.Controls.Add(this.label29);
            this.ppcTabPage.Controls.Add(this.ppcCopyCABFilesButton);
            this.ppcTabPage.Controls.Add(this.label28);
            this.ppcTabPage.Controls.Add(this.ppcNETCFInstalledCheckBox);
            this.ppcTabPage.Controls.Add(this.label27);
            this.ppcTabPage.Controls.Add(this.ppcFindMyDocumentsDirectoryButton);
            this.ppcTabPage.Controls.Add(this.ppcMyDocumentsTextBox);
            this.ppcTabPage.Controls.Add(this.label26);
            this.ppcTabPage.Controls.Add(this.ppcProcessorTypeComboBox);
            this.ppcTabPage.Controls.Add(this.label25);
            this.ppcTabPage.Controls.Add(this.ppcHelpButton);
            this.ppcTabPage.Controls.Add(this.backBeforePpcButton);
            this.ppcTabPage.Controls.Add(this.label20);
            this.ppcTabPage.Controls.Add(this.label24);
            this.ppcTabPage.Location = new System.Drawing.Point(4, 25);
            this.ppcTabPage.Name = "ppcTabPage";
            this.ppcTabPage.Size = new System.Drawing.Size(408, 323);
            this.ppcTabPage.TabIndex = 16;
            this.ppcTabPage.Text = "PPC";
            // 
            // label40
            // 
            this.label40.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // Step rows are about 24 pixels apart, from y = 80 for step 1 to y = 248 for step 8
            // (80, 104, 128, 152, 176, 200, 225, 248). The text for step 8 is 40 pixels tall so it
            // can wrap to two lines, ending at 288, above the buttons at y = 294.
            this.label40.Location = new System.Drawing.Point(8, 248);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(16, 23);
            this.label40.TabIndex = 42;
            this.label40.Text = "8.";
            // 
            // label39
            // 
            this.label39.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label39.Location = new System.Drawing.Point(8, 225);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(16, 23);
            this.label39.TabIndex = 41;
            this.label39.Text = "7.";
            // 
            // label38
            // 
            this.label38.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label38.Location = new System.Drawing.Point(8, 200);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(16, 23);
            this.label38.TabIndex = 40;
            this.label38.Text = "6.";
            // 
            // label37
            // 
            this.label37.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label37.Location = new System.Drawing.Point(8, 176);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(16, 23);
            this.label37.TabIndex = 39;
            this.label37.Text = "5.";
            // 
            // label36
            // 
            this.label36.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label36.Location = new System.Drawing.Point(8, 152);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(16, 23);
            this.label36.TabIndex = 38;
            this.label36.Text = "4.";
            // 
            // label35
            // 
            this.label35.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label35.Location = new System.Drawing.Point(8, 128);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(16, 23);
            this.label35.TabIndex = 37;
            this.label35.Text = "3.";
            // 
            // label34
            // 
            this.label34.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label34.Location = new System.Drawing.Point(8, 104);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(16, 23);
            this.label34.TabIndex = 36;
            this.label34.Text = "2.";
            // 
            // label33
            // 
            this.label33.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label33.Location = new System.Drawing.Point(8, 80);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(16, 23);
            this.label33.TabIndex = 35;
            this.label33.Text = "1.";
            // 
            // finishAfterPPCButton
            // 
            this.finishAfterPPCButton.Location = new System.Drawing.Point(320, 294);
            this.finishAfterPPCButton.Name = "finishAfterPPCButton";
            this.finishAfterPPCButton.TabIndex = 34;
            this.finishAfterPPCButton.Text = "Finish";
            this.finishAfterPPCButton.Click += new System.EventHandler(this.finishAfterPPCButton_Click);
            // 
            // label32
            // 
            this.label32.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label32.Location = new System.Drawing.Point(24, 248);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(376, 40);
            this.label32.TabIndex = 33;
            // The step text is split into two literals only to fit the source line. The label
            // wraps it inside its 376 x 40 area.
            this.label32.Text = "Start PriviTec on Device using Start > Programs > PriviTec icon, enter email addr" +
                "ess and Activate.";
            // A click on this step label runs label32_Click. Labels raise Click like other
            // controls even though they do not take keyboard focus.
            this.label32.Click += new System.EventHandler(this.label32_Click);
            // 
            // label31
            // 
            this.label31.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label31.Location = new System.Drawing.Point(24, 224);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(376, 24);
            this.label31.TabIndex = 32;
            this.label31.Text = "Click PriviTec CAB File in My Documents Dir on Device";
            // 
            // label30
            // 
            this.label30.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label30.Location = new System.Drawing.Point(24, 200);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(376, 23);
            this.label30.TabIndex = 31;
            this.label30.Text = "Click .NET CF CAB File in My Documents Dir on Device";
            // 
            // label29
            // 
            this.label29.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label29.Location = new System.Drawing.Point(24, 176);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(320, 23);
            this.label29.TabIndex = 30;
            this.label29.Text = "Use ActiveSync to sync Device with this PC";
            // 
            // ppcCopyCABFilesButton
            // 
            this.ppcCopyCABFilesButton.Location = new System.Drawing.Point(352, 152);
            this.ppcCopyCABFilesButton.Name = "ppcCopyCABFilesButton";
            this.ppcCopyCABFilesButton.Size = new System.Drawing.Size(48, 23);
            this.ppcCopyCABFilesButton.TabIndex = 29;
            this.ppcCopyCABFilesButton.Text = "Copy";
            this.ppcCopyCABFilesButton.Click += new System.EventHandler(this.ppcCopyCABFilesButton_Click);
            // 
            // label28
            // 
            this.label28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label28.Location = new System.Drawing.Point(24, 152);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(328, 23);
            this.label28.TabIndex = 28;
            this.label28.Text = "Copy CAB Files to My Documents Directory on PC";
            // 
            // ppcNETCFInstalledCheckBox
            // 
            this.ppcNETCFInstalledCheckBox.Location = new System.Drawing.Point(384, 128);
            this.ppcNETCFInstalledCheckBox.Name = "ppcNETCFInstalledCheckBox";
            this.ppcNETCFInstalledCheckBox.Size = new System.Drawing.Size(16, 24);
            this.ppcNETCFInstalledCheckBox.TabIndex = 27;
            // 
            // label27
            // 
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label27.Location = new System.Drawing.Point(24, 128);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(336, 23);
            this.label27.TabIndex = 26;
            this.label27.Text = "Install .NET Compact Framework 1.0 SP2 on Device";
            // 
            // ppcFindMyDocumentsDirectoryButton
            // 
            this.ppcFindMyDocumentsDirectoryButton.Location = new System.Drawing.Point(376, 104);
            this.ppcFindMyDocumentsDirectoryButton.Name = "ppcFindMyDocumentsDirectoryButton";
            this.ppcFindMyDocumentsDirectoryButton.Size = new System.Drawing.Size(24, 23);
            this.ppcFindMyDocumentsDirectoryButton.TabIndex = 25;
            this.ppcFindMyDocumentsDirectoryButton.Text = "...";
            this.ppcFindMyDocumentsDirectoryButton.Click += new System.EventHandler(this.ppcFindMyDocumentsDirectoryButton_Click);
            // 
            // ppcMyDocumentsTextBox
            // 
            this.ppcMyDocumentsTextBox.Location = new System.Drawing.Point(248, 104);
            // The path box starts empty and has no handler attached, so nothing reacts when its
            // text is typed or changed.
            this.ppcMyDocumentsTextBox.Name = "ppcMyDocumentsTextBox";
            this.ppcMyDocumentsTextBox.Size = new System.Drawing.Size(120, 22);
            this.ppcMyDocumentsTextBox.TabIndex = 24;
            this.ppcMyDocumentsTextBox.Text = "";
            // 
            // label26
            // 
            this.label26.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            // This caption spans x 24 to 248 (24 + 224), ending exactly where the path text box
            // begins.
            this.label26.Location = new System.Drawing.Point(24, 104);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(224, 23);
            this.label26.TabIndex = 23;
            this.label26.Text = "Pocket PC My Documents Dir on PC";
            // 
            // ppcProcessorTypeComboBox
            // 
            this.ppcProcessorTypeComboBox.Items.AddRange(new object[] {
                                                                          "ARM",
                                                                          "ARMV4",
                                                                          "MIPS",
                                                                          "SH3",
                                                                          "WCE420X86",
                                                                          "X86"});
            // Six processor names are preloaded as plain strings, but no SelectedIndex is set, so
            // the selection starts at -1 with empty text. With the default DropDown style, the
            // user can also type a value that is not in the list. Code reading Text cannot assume
            // it is one of these six.
            this.ppcProcessorTypeComboBox.Location = new System.Drawing.Point(248, 79);
            this.ppcProcessorTypeComboBox.Name = "ppcProcessorTypeComboBox";
            this.ppcProcessorTypeComboBox.Size = new System.Drawing.Size(152, 24);
            this.ppcProcessorTypeComboBox.TabIndex = 22;
            // 
            // label25
            // 
            this.label25.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label25.Location = new System.Drawing.Point(24, 80);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(144, 23);
            this.label25.TabIndex = 21;
            this.label25.Text = "Processor Type";
            // 
            // ppcHelpButton
            // 
            this.ppcHelpButton.Location = new System.Drawing.Point(160, 294);
            this.ppcHelpButton.Name = "ppcHelpButton";
            this.ppcHelpButton.TabIndex = 20;
            this.ppcHelpButton.Text = "Help";
            this.ppcHelpButton.Click += new System.EventHandler(this.ppcHelpButton_Click);
            // 
            // backBeforePpcButton
            // 
            this.backBeforePpcButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforePpcButton.Image")));
            this.backBeforePpcButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.backBeforePpcButton.Location = new System.Drawing.Point(8, 294);
            this.backBeforePpcButton.Name = "backBeforePpcButton";
            this.backBeforePpcButton.TabIndex = 18;
            this.backBeforePpcButton.Text = "Back";
            this.backBeforePpcButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.backBeforePpcButton.Click += new System.EventHandler(this.backBeforePpcButton_Click);
            // 
            // label20
            // 
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label20.Location = new System.Drawing.Point(8, 38);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(392, 34);
            this.label20.TabIndex = 17;
            // This @ string contains no line breaks and no doubled quotes, so it reads the same as
            // an ordinary literal. The label wraps it within 392 x 34, just under the title that
            // ends at y = 38.
            this.label20.Text = @"Complete the steps below in the order given to install your PriviTec® Pocket PC product on your Pocket PC device.";
            // 
            // label24
            // 
            this.label24.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label24.Location = new System.Drawing.Point(8, 6);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(392, 32);
            this.label24.TabIndex = 16;
            this.label24.Text = "Pocket PC Install";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // installTab
            // 
            this.installTab.Controls.Add(this.installHelpButton);
            this.installTab.Controls.Add(this.totalSizeValueLabel);
            this.installTab.Controls.Add(this.totalSizeLabel);
            this.installTab.Controls.Add(this.databaseLoadProgressBar);
            this.installTab.Controls.Add(this.databaseLoadLabel);
            this.installTab.Controls.Add(this.nextAfterInstallButton);
            this.installTab.Controls.Add(this.installConfigureProgressBar);
            this.installTab.Controls.Add(this.installConfigureLabel);
            this.installTab.Controls.Add(this.backBeforeInstallButton);
            this.installTab.Controls.Add(this.installScriptsProgressBar);
            this.installTab.Controls.Add(this.installContentProgressBar);
            this.installTab.Controls.Add(this.installScriptsLabel);
            this.installTab.Controls.Add(this.installContentLabel);
            this.installTab.Controls.Add(this.installButton);
            this.installTab.Controls.Add(this.installTabDescriptionLabel);
            this.installTab.Controls.Add(this.installTitleLabel);
            this.installTab.Location = new System.Drawing.Point(4, 25);
            this.installTab.Name = "installTab";
            this.installTab.Size = new System.Drawing.Size(408, 323);
            this.installTab.TabIndex = 9;
            this.installTab.Text = "Install";
            // 
            // installHelpButton
            // 
            this.installHelpButton.Location = new System.Drawing.Point(160, 296);
            this.installHelpButton.Name = "installHelpButton";
            this.installHelpButton.TabIndex = 15;
            this.installHelpButton.Text = "Help";
            this.installHelpButton.Click += new System.EventHandler(this.installHelpButton_Click);
            // 
            // totalSizeValueLabel
            // 
            this.totalSizeValueLabel.Location = new System.Drawing.Point(128, 136);
            this.totalSizeValueLabel.Name = "totalSizeValueLabel";
            this.totalSizeValueLabel.Size = new System.Drawing.Size(176, 23);
            this.totalSizeValueLabel.TabIndex = 14;
            // 
            // totalSizeLabel
            // 
            this.totalSizeLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.totalSizeLabel.Location = new System.Drawing.Point(16, 136);
            this.totalSizeLabel.Name = "totalSizeLabel";
            this.totalSizeLabel.Size = new System.Drawing.Size(96, 23);
            this.totalSizeLabel.TabIndex = 13;
            this.totalSizeLabel.Text = "Total Size";
            this.totalSizeLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // Clicking the "Total Size" caption runs totalSizeLabel_Click, so this label reacts to
            // the mouse like a button would.
            this.totalSizeLabel.Click += new System.EventHandler(this.totalSizeLabel_Click);
            // 
            // databaseLoadProgressBar
            // 
            this.databaseLoadProgressBar.Location = new System.Drawing.Point(120, 264);
            this.databaseLoadProgressBar.Name = "databaseLoadProgressBar";
            this.databaseLoadProgressBar.Size = new System.Drawing.Size(280, 23);
            this.databaseLoadProgressBar.TabIndex = 12;
            // 
            // databaseLoadLabel
            // 
            this.databaseLoadLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.databaseLoadLabel.Location = new System.Drawing.Point(16, 264);
            this.databaseLoadLabel.Name = "databaseLoadLabel";
            // No Size is given, so this label keeps the Label default of 100 x 23. It spans x 16
            // to 116, ending 4 pixels before its progress bar; the Configure label is laid out the
            // same way.
            this.databaseLoadLabel.TabIndex = 11;
            this.databaseLoadLabel.Text = "Database";
            this.databaseLoadLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // nextAfterInstallButton
            // 
            this.nextAfterInstallButton.Image = ((System.Drawing.Image)(resources.GetObject("nextAfterInstallButton.Image")));
            this.nextAfterInstallButton.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.nextAfterInstallButton.Location = new System.Drawing.Point(320, 296);
            this.nextAfterInstallButton.Name = "nextAfterInstallButton";
            this.nextAfterInstallButton.TabIndex = 10;
            this.nextAfterInstallButton.Text = "Next";
            this.nextAfterInstallButton.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.nextAfterInstallButton.Click += new System.EventHandler(this.nextAfterInstallButton_Click);
            // 
            // installConfigureProgressBar
            // 
            this.installConfigureProgressBar.Location = new System.Drawing.Point(120, 168);
            this.installConfigureProgressBar.Name = "installConfigureProgressBar";
            this.installConfigureProgressBar.Size = new System.Drawing.Size(280, 23);
            this.installConfigureProgressBar.TabIndex = 9;
            // 
            // installConfigureLabel
            // 
            this.installConfigureLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.installConfigureLabel.Location = new System.Drawing.Point(16, 168);
            this.installConfigureLabel.Name = "installConfigureLabel";
            this.installConfigureLabel.TabIndex = 8;
            this.installConfigureLabel.Text = "Configure";
            this.installConfigureLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // backBeforeInstallButton
            // 
            this.backBeforeInstallButton.Image = ((System.Drawing.Image)(resources.GetObject("backBeforeInstallButton.Image")));
            this.backBeforeInstallButton.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.backBeforeInstallButton.Location = new System.Drawing.Point(8, 296);
            this.backBeforeInstallButton.Name = "backBeforeInstallButton";
            this.backBeforeInstallButton.TabIndex = 7;
            this.backBeforeInstallButton.Text = "Back";
            this.backBeforeInstallButton.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.backBeforeInstallButton.Click += new System.EventHandler(this.backBeforeInstallButton_Click);
            // 
            // installScriptsProgressBar
            // 
            this.installScriptsProgressBar.Location = new System.Drawing.Point(120, 200);
            this.installScriptsProgressBar.Name = "installScriptsProgressBar";
            // The scripts bar is 24 pixels tall while the other bars are 23. Its bottom edge is
            // therefore at 224, one pixel lower than the others in the pattern.
            this.installScriptsProgressBar.Size = new System.Drawing.Size(280, 24);
            this.installScriptsProgressBar.TabIndex = 6;
            // 
            // installContentProgressBar
            // 
            this.installContentProgressBar.Location = new System.Drawing.Point(120, 232);
            this.installContentProgressBar.Name = "installContentProgressBar";
            this.installContentProgressBar.Size = new System.Drawing.Size(280, 23);
            this.installContentProgressBar.TabIndex = 5;
            // 
            // installScriptsLabel
            // 
            this.installScriptsLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.installScriptsLabel.Location = new System.Drawing.Point(16, 200);
            this.installScriptsLabel.Name = "installScriptsLabel";
            this.installScriptsLabel.Size = new System.Drawing.Size(96, 23);
            this.installScriptsLabel.TabIndex = 4;
            this.installScriptsLabel.Text = "Scripts";
            this.installScriptsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // installContentLabel
            // 
            this.installContentLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.installContentLabel.Location = new System.Drawing.Point(16, 232);
            this.installContentLabel.Name = "installContentLabel";
            this.installContentLabel.Size = new System.Drawing.Size(104, 23);
            this.installContentLabel.TabIndex = 3;
            this.installContentLabel.Text = "Content";
            this.installContentLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // installButton
            // 
            this.installButton.Location = new System.Drawing.Point(320, 136);
            this.installButton.Name = "installButton";
            this.installButton.TabIndex = 2;
            this.installButton.Text = "Install";
            this.installButton.Click += new System.EventHandler(this.installButton_Click);
            // 
            // installTabDescriptionLabel
            // 
            this.installTabDescriptionLabel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.installTabDescriptionLabel.Location = new System.Drawing.Point(8, 40);
            this.installTabDescriptionLabel.Name = "installTabDescriptionLabel";
            this.installTabDescriptionLabel.Size = new System.Drawing.Size(392, 96);
            this.installTabDescriptionLabel.TabIndex = 1;
            // The pieces join into one string. The label wraps it within 392 x 96, which covers y
            // 40 to 136 and ends where the Total Size row begins.
            this.installTabDescriptionLabel.Text = "In this step your PriviTec® product will be configured and installed. If you are " +
                "installing to a remote server ensure you have FTP network connectivity with the " +
                "remote server. If you are loading a database please ensure the database has bee" +
                "n created and is not already populated with PriviTec® tables. Click the install" +
                " button to begin the installation.";
            // 
            // installTitleLabel
            // 
            this.installTitleLabel.Font = new System.Drawing.Font("Arial", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.installTitleLabel.Location = new System.Drawing.Point(8, 8);
            this.installTitleLabel.Name = "installTitleLabel";
            this.installTitleLabel.Size = new System.Drawing.Size(392, 32);
            this.installTitleLabel.TabIndex = 0;
            // The heading reads "Web Install" while the tab caption set above reads "Install". The
            // two are separate properties and can differ.
            this.installTitleLabel.Text = "Web Install";
            this.installTitleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // startTab
            // 
            this.startTab.Controls.Add(this.startHelpButton);
            this.startTab.Controls.Add(this.nextAfterStartButton);
            this.startTab.Controls.Add(this.createDesktopShortcutCheckBox);
            this.startTab.Controls.Add(this.createDesktopShortcutLabel);
            this.startTab.Controls.Add(this.createFavoritesShortcutCheckBox);
            this.startTab.Controls.Add(this.createFavoritesShortcutLabel);
            this.startTab.Controls.Add(this.startUrlLabel);
            this.startTab.Controls.Add(this.privitecStartLinkLabel);
            this.startTab.Controls.Add(this.backBeforeStartButton);
            this.startTab.Controls.Add(this.startDescriptionLabel);
            this.startTab.Controls.Add(this.startTitleLabel);
            // The shortcuts group box is added last, so it is lowest in z-order, and every control
            // added before it draws over it where they overlap. Added first, it would sit on top
            // and hide any control beneath it.
            this.startTab.Controls.Add(this.createShortcutsGroupBox);
        }
        #endregion
    }
}
