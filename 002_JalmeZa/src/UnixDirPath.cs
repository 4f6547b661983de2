/*
 * Splits a slash-separated path into elements. A leading slash marks the path absolute and becomes
 * its own first element, so "/usr/lib" yields "/", "usr", "lib".
 */
using System;
using System.Collections;

namespace JalmeZa
{
	public class UnixDirPath : DirPath
	{
		public UnixDirPath(string path)
			: base(path)
		{
			ArrayList elements = new ArrayList();
			
			// absolute path?
			if (path.StartsWith("/")) {
				setIsAbsolute(true);
				elements.Add("/");
				path = path.Substring(1, path.Length-1);
			}

			string[] arr = path.Split('/');
			for (int i = 0; i < arr.Length; i++) elements.Add(arr[i]);
			setPathElements(elements);			
		}
	}
}
