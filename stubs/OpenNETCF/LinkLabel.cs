// Stand-in for OpenNETCF's LinkLabel of the Smart Device Framework (the Compact Framework had
// none): a label drawn as a link that raises Click when tapped.
using System.Drawing;

namespace OpenNETCF.Windows.Forms
{
	public class LinkLabel : System.Windows.Forms.Label
	{
		public LinkLabel()
		{
			this.ForeColor = Color.Blue;
			this.Cursor = System.Windows.Forms.Cursors.Hand;
			this.Font = base.Font;
		}

		/// <summary>
		/// A link is always underlined, whatever font it is given.
		/// </summary>
		public override Font Font
		{
			get { return base.Font; }
			set { base.Font = new Font(value, value.Style | FontStyle.Underline); }
		}
	}
}
