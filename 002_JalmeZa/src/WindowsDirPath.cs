/*
 * Splits a backslash-separated Windows path into elements. For an absolute path, the part up to
 * and including the first backslash is kept as the first element.
 */
using System;
using System.Collections;

namespace JalmeZa
{
	public class WindowsDirPath : DirPath
	{
		public WindowsDirPath(string path)
			: base(path)
		{
			ArrayList elements = new ArrayList();
			
			// Absolute path? like C: or C:\ or \
			if (path.IndexOf(":") != -1 || path.StartsWith("\\")) {
				setIsAbsolute(true);
				// For C:\temp\x the first backslash is at index 2. That keeps "C:\" as the first
				// element and leaves "temp" and "x" to follow.
				int endIndex = path.IndexOf("\\");
				int length = endIndex + 1;
				string drive = path.Substring(0, length);
				elements.Add(drive);
				path = path.Substring(endIndex+1, path.Length-length);
			}
			string[] arr = path.Split('\\');
			for (int i = 0; i < arr.Length; i++) elements.Add(arr[i]);
			setPathElements(elements);			
		}
	}
}
