using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PriviTec
{
	/// <summary>
	/// The results of an account's last sync: each task the server could not complete, with the
	/// list and item of the change it came from when that change is known.
	/// </summary>
	public class SyncLogForm : TextViewForm
	{
		public SyncLogForm(OCAccount account, PriviTec.Xml.Sync sync, LoginForm loginForm)
			: base(loginForm, "Sync Log", logText(account, sync))
		{
		}

		private static string logText(OCAccount account, PriviTec.Xml.Sync sync)
		{
			StringBuilder log = new StringBuilder();
			log.Append("Account: ").Append(account).Append("\r\n");
			if (sync == null)
			{
				log.Append("No sync results.");
			}
			else
			{
				log.Append("Sync status: ").Append(sync.Results.Status).Append("\r\n");
				foreach (PriviTec.Xml.Task task in sync.Results.Tasks)
				{
					log.Append("\r\n").Append(task.Type).Append(' ').Append(task.Status).Append(": ").Append(task.Message).Append("\r\n");
					if (task.Change != null)
					{
						log.Append("  list: ").Append(task.Change.getGroupTitle()).Append("\r\n");
						log.Append("  item: ").Append(task.Change.getItemTitle()).Append("\r\n");
					}
				}
			}
			return log.ToString();
		}
	}
}
