using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTec
{
	/// <summary>
	/// The licence terms of PriviTec (the vendor's software licence agreement).
	/// </summary>
	public class LicenseTermsForm : System.Windows.Forms.Form
	{
		private const string TERMS = @"Brightfield Software, Inc.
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

		private LoginForm loginForm;

		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem fileMenuItem;
		private System.Windows.Forms.MenuItem exitMenuItem;
		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.TextBox textBox;
		private System.Windows.Forms.Button closeButton;

		public LicenseTermsForm(LoginForm loginForm)
		{
			this.loginForm = loginForm;

			InitializeComponent();

			this.textBox.Text = TERMS.Replace("\r\n", "\n").Replace("\n", "\r\n");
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
			this.titleLabel.Text = "License Terms";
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
			// LicenseTermsForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.textBox);
			this.Controls.Add(this.titleLabel);
			this.Menu = this.mainMenu1;
			this.Text = "PriviTec - License Terms";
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
