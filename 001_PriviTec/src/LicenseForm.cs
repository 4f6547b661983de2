/*
 * Builds a plain-text summary of the licence key accepted at startup (StartForm.Key) plus the
 * saved email, and hands it to TextViewForm to show read-only. The text is computed once, when the
 * form is constructed, so it does not follow later changes to the key or the email file.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace PriviTec
{
	/// <summary>
	/// The licence key in force and the email it was requested for.
	/// </summary>
	public class LicenseForm : TextViewForm
	{
		public LicenseForm(LoginForm loginForm)
			: base(loginForm, "License Key", keyText())
		{
		}

		private static string keyText()
		{
			Key key = StartForm.Key;
			StringBuilder text = new StringBuilder();
			text.Append("Product: ").Append(Build.ProductName).Append(" (id ").Append(key.ProductId).Append(")\r\n");
			text.Append("Version: ").Append(key.MajorVersion).Append("\r\n");
			// The stored month is shown one higher and the year plus 2000, so ExpMonth 11, ExpDay
			// 31, ExpYear 25 prints 12/31/2025.
			text.Append("Expires: ").Append(key.ExpMonth + 1).Append('/').Append(key.ExpDay).Append('/').Append(key.ExpYear + 2000).Append("\r\n");
			text.Append("Max accounts: ").Append(key.MaxAccounts).Append("\r\n");
			text.Append("Licensed to: ").Append(key.LicensedUrl).Append("\r\n");
			// A missing email file gives an empty Email line instead of an error; an existing file
			// is read whole and trimmed.
			text.Append("Email: ").Append(File.Exists(Constants.EMAIL_FILE) ? File.ReadAllText(Constants.EMAIL_FILE).Trim() : "").Append("\r\n");
			text.Append("\r\nKey:\r\n").Append(key.Base64EncodedPackedRaw);
			return text.ToString();
		}
	}
}
