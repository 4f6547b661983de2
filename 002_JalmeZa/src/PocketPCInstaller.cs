/*
 * Defines a Pocket PC installer type that adds nothing to the PDA installer base; its constructor
 * is empty.
 */
#define NEWFTP
#define NETFTP
using System.Windows.Forms;
using System.Timers;
using System.Data.SqlClient;
using System.Web;
using ICSharpCode.SharpZipLib.Zip;
using Microsoft.Win32;
using PrimeSense.NITE.Net.FTP;

namespace JalmeZa
{
	public class PocketPCInstaller: PDAInstaller
	{
		public PocketPCInstaller ()
		{
		}		
	}
}
