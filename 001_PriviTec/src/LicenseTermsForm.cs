/*
 * Shows the fixed software licence agreement in the shared read-only text view, with its line
 * breaks made uniform first. The only state is the constant text; nothing is read from disk or the
 * network.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace PriviTec
{
	/// <summary>
	/// The licence terms of PriviTec (the vendor's software licence agreement).
	/// </summary>
	public class LicenseTermsForm : TextViewForm
	{
		/// <summary>
		/// In a verbatim literal the doubled quotes become single quotes. The line breaks are
		/// whatever the source file holds, which may be LF or CRLF, so the constructor normalises
		/// them before display.
		/// </summary>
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

		/// <summary>
		/// The two replaces make every break CRLF, which the multi-line text box needs to start new
		/// lines. Converting CRLF to LF first keeps the second replace from turning an existing
		/// CRLF into CR CR LF. For example, "a\r\nb" becomes "a\nb" and then "a\r\nb", and "a\nb"
		/// becomes "a\r\nb" directly.
		/// </summary>
		public LicenseTermsForm(LoginForm loginForm)
			: base(loginForm, "License Terms", TERMS.Replace("\r\n", "\n").Replace("\n", "\r\n"))
		{
		}
	}
}
