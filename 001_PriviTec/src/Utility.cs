using System.Xml;

namespace PriviTec
{
	/// <summary>
	/// Helpers shared by the change log readers.
	/// </summary>
	public class Utility
	{
		/// <summary>
		/// Reads on to the next element of the given name; false when the reader reaches the end
		/// first.
		/// </summary>
		public static bool advanceToElement(XmlTextReader xr, string name)
		{
			while (xr.Read())
			{
				if (xr.NodeType == XmlNodeType.Element && xr.Name.Equals(name))
				{
					return true;
				}
			}
			return false;
		}
	}
}
