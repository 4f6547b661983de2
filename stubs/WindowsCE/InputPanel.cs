// Stand-in for the Windows CE soft input panel (Microsoft.WindowsCE.Forms.InputPanel): the device
// has one on-screen keyboard, so every InputPanel shares its Enabled (shown) state. A desktop has
// a real keyboard, so nothing is drawn.
namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		private static bool enabled = false;

		public bool Enabled
		{
			get { return enabled; }
			set { enabled = value; }
		}
	}
}
