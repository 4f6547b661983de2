using System;

namespace PriviTec
{
	/// <summary>
	/// Values shown on the About form. MajorVersion 5 and MinorVersion 0 display as "5_0".
	/// </summary>
	public class Build
	{						
		//set both Version and DateTime when building...
		public const int  MajorVersion = 5;	
		public const int MinorVersion = 0;
		public const String DateTime = "09/29/2004 8:44 pm EST";
		public const String ProductName = "pocketPc";
		public const bool DEBUG = false;
		public const int DEBUG_TIMEOUT = 30000;
	}
}
