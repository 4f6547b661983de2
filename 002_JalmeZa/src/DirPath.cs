/*
 * Abstract holder for a constructor-given path string, an absolute flag defaulting to false, and a
 * path element list.
 */
using System.Collections;

namespace JalmeZa
{
	public abstract class DirPath
	{
		private string path = "";
		private bool isAbsolute = false;
		/// <summary>
		/// Null until setPathElements runs; the getter returns that same list.
		/// </summary>
		private ArrayList pathElements;
		public bool getIsAbsolute()
		{
			return isAbsolute;
		}
		public void setIsAbsolute(bool isAbsolute)
		{
			this.isAbsolute = isAbsolute;
		}
		public void setPathElements(ArrayList pathElements)
		{
			this.pathElements = pathElements;
		}
		public ArrayList getPathElements()
		{
			return pathElements;
		}
		public DirPath(string path)
		{
			this.path = path;
		}

	}
}
