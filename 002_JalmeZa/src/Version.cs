/*
 * Holds a major and a minor version number; ToString joins them with an underscore, so 2 and 5
 * give "2_5".
 */
using System;

namespace JalmeZa
{
	public class Version
	{
		private int major;
		private int minor;

		public Version(int major, int minor) 
		{
			this.major = major;
			this.minor = minor;
		}

		public int getMajor() { return major; }
		public int getMinor() { return minor; }
		
		public override string ToString() { return major + "_" + minor; }
		
	}
}
