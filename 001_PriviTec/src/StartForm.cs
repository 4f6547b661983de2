using System;
using System.Drawing;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml;

namespace PriviTec
{
	/// <summary>
	/// The start of PriviTec and its licence gate. The program goes on to the accounts only with a
	/// key that KeyValidator accepts for this device: the key in LICENSE_FILE, or an evaluation key
	/// requested from REQ_KEY_SCRIPT for the email entered here.
	/// </summary>
	public class StartForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The licence in force; set only from a key that passed KeyValidator.
		/// </summary>
		public static Key Key = null;

		private System.Windows.Forms.Label titleLabel;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.Label emailLabel;
		private System.Windows.Forms.TextBox emailTextBox;
		private System.Windows.Forms.Button requestButton;
		private System.Windows.Forms.Button exitButton;
		private System.Windows.Forms.Label statusLabel;

		public StartForm()
		{
			InitializeComponent();
			// Every file of the program lives under \PriviTec, so it is there before anything is read.
			Directory.CreateDirectory(@"\PriviTec");
			this.emailTextBox.Text = readFile(Constants.EMAIL_FILE);
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.titleLabel = new System.Windows.Forms.Label();
			this.messageLabel = new System.Windows.Forms.Label();
			this.emailLabel = new System.Windows.Forms.Label();
			this.emailTextBox = new System.Windows.Forms.TextBox();
			this.requestButton = new System.Windows.Forms.Button();
			this.exitButton = new System.Windows.Forms.Button();
			this.statusLabel = new System.Windows.Forms.Label();
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.titleLabel.Location = new System.Drawing.Point(8, 8);
			this.titleLabel.Size = new System.Drawing.Size(224, 20);
			this.titleLabel.Text = "PriviTec License";
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(8, 36);
			this.messageLabel.Size = new System.Drawing.Size(224, 64);
			this.messageLabel.Text = "This device has no valid license key. Enter your email address to request an evaluation key for it.";
			// 
			// emailLabel
			// 
			this.emailLabel.Location = new System.Drawing.Point(8, 108);
			this.emailLabel.Size = new System.Drawing.Size(40, 20);
			this.emailLabel.Text = "email";
			// 
			// emailTextBox
			// 
			this.emailTextBox.Location = new System.Drawing.Point(52, 106);
			this.emailTextBox.Size = new System.Drawing.Size(180, 22);
			this.emailTextBox.Text = "";
			// 
			// requestButton
			// 
			this.requestButton.Location = new System.Drawing.Point(52, 136);
			this.requestButton.Size = new System.Drawing.Size(100, 24);
			this.requestButton.Text = "Request Key";
			this.requestButton.Click += new System.EventHandler(this.requestButton_Click);
			// 
			// exitButton
			// 
			this.exitButton.Location = new System.Drawing.Point(176, 240);
			this.exitButton.Size = new System.Drawing.Size(56, 24);
			this.exitButton.Text = "Exit";
			this.exitButton.Click += new System.EventHandler(this.exitButton_Click);
			// 
			// statusLabel
			// 
			this.statusLabel.ForeColor = System.Drawing.Color.Red;
			this.statusLabel.Location = new System.Drawing.Point(8, 168);
			this.statusLabel.Size = new System.Drawing.Size(224, 72);
			this.statusLabel.Text = "";
			// 
			// StartForm
			// 
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.exitButton);
			this.Controls.Add(this.requestButton);
			this.Controls.Add(this.emailTextBox);
			this.Controls.Add(this.emailLabel);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.titleLabel);
			this.Text = "PriviTec";
		}
		#endregion

		[STAThread]
		static void Main()
		{
			StartForm startForm = new StartForm();
			if (startForm.checkLicenseFile())
			{
				Application.Run(startForm.createLoginForm());
			}
			else
			{
				Application.Run(startForm);
			}
		}

		/// <summary>
		/// Takes the key kept in LICENSE_FILE when it is valid; otherwise says why it is not.
		/// </summary>
		public bool checkLicenseFile()
		{
			string keyText = readFile(Constants.LICENSE_FILE);
			if (this.acceptKey(keyText))
			{
				return true;
			}
			if (keyText.Length > 0)
			{
				this.statusLabel.Text = "The license key on this device is not valid for this product, version or device, or it has expired.";
			}
			return false;
		}

		private bool acceptKey(string keyText)
		{
			Key key = new Key(keyText);
			if (KeyValidator.validateLicenseKey(key))
			{
				Key = key;
				return true;
			}
			return false;
		}

		public LoginForm createLoginForm()
		{
			LoginForm loginForm = new LoginForm();
			loginForm.loadInstallationsAndAccounts();
			return loginForm;
		}

		private void requestButton_Click(object sender, System.EventArgs e)
		{
			string email = this.emailTextBox.Text.Trim();
			if (email.Length == 0)
			{
				this.statusLabel.Text = "Enter your email address and try again.";
				return;
			}
			Cursor oldCursor = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			this.statusLabel.Text = "requesting license key ...";
			this.Update();
			try
			{
				writeFile(Constants.EMAIL_FILE, email);
				string keyText = requestEvalKey(email);
				writeFile(Constants.LICENSE_FILE, keyText);
				if (this.acceptKey(keyText))
				{
					LoginForm loginForm = this.createLoginForm();
					loginForm.Closed += new EventHandler(this.loginForm_Closed);
					loginForm.Show();
					this.Hide();
				}
				else
				{
					this.statusLabel.Text = "The license key received is not valid for this device.";
				}
			}
			catch (Exception ex)
			{
				this.statusLabel.Text = "Failed to get a license key. " + ex.Message;
			}
			Cursor.Current = oldCursor;
		}

		/// <summary>
		/// Asks the licence server for an evaluation key of this product and version for this
		/// device. Its reply is &lt;response status="..." message="..."/&gt;: on success the message
		/// is the key, otherwise the reason.
		/// </summary>
		private static string requestEvalKey(string email)
		{
			string url = Constants.REQ_KEY_SCRIPT + "?email=" + Uri.EscapeDataString(email) + "&productName=" + Build.ProductName + "&majorVersion=" + Build.MajorVersion + "&urlToLicense=" + GetDeviceID.DeviceID;
			HttpWebResponse response = (HttpWebResponse)WebRequest.Create(url).GetResponse();
			XmlDocument xml = new XmlDocument();
			xml.Load(response.GetResponseStream());
			response.Close();
			XmlElement r = (XmlElement)xml.GetElementsByTagName("response").Item(0);
			if (!r.GetAttribute("status").Equals("success"))
			{
				throw new Exception(r.GetAttribute("message"));
			}
			return r.GetAttribute("message").Trim();
		}

		private static string readFile(string path)
		{
			return File.Exists(path) ? File.ReadAllText(path).Trim() : "";
		}

		private static void writeFile(string path, string text)
		{
			StreamWriter writer = new StreamWriter(path, false);
			writer.Write(text);
			writer.Close();
		}

		private void exitButton_Click(object sender, System.EventArgs e)
		{
			Application.Exit();
		}

		private void loginForm_Closed(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
