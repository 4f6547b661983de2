/*
 * Holds one named set of colour and icon-path strings, fixed by the constructor and read through
 * getter-only properties; the fields are public, so they can still be assigned directly.
 */
using System;
using System.Xml.Serialization;

namespace JalmeZa
{
	public class ColorScheme
	{
		public string buttonBack;
		public string subBody;
		public string tableEvenRow;
		public string tableOddRow;
		public string iconsPath;
		public string name;
		public ColorScheme(string buttonBack, string subBody, string tableEvenRow, string tableOddRow, string iconsPath, string name) 
		{
			this.buttonBack 			=	buttonBack;
			this.subBody				=	subBody;
			this.tableEvenRow			=	tableEvenRow;
			this.tableOddRow			=	tableOddRow;
			this.iconsPath				=	iconsPath;
			this.name					=	name;
		}
		public string ButtonBackString 
		{
			get 
			{
				return (buttonBack);
			}
		}
		public string SubBodyString 
		{
			get 
			{
				return (subBody);
			}
		}
		public string TableEvenRowString 
		{
			get 
			{
				return (tableEvenRow);
			}
		}
		public string TableOddRowString 
		{
			get 
			{
				return (tableOddRow);
			}
		}
		public string IconsPathString 
		{
			get 
			{
				return (iconsPath);
			}
		}
		/// <summary>
		/// Returns the name, so any code that turns a scheme into text, such as string formatting,
		/// shows its name rather than the type name.
		/// </summary>
		public override String ToString()
		{
			return name;
		}
	}
}
