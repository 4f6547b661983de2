using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Net;
using System.IO;

namespace JalmeZa
{
	public class DownloadForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.ProgressBar installProgressBar;
		private string fileName;
		private string url;
		private string dirPath;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public DownloadForm(string dirPath, string fileName, string url)
		{
			this.fileName = fileName;
			this.dirPath	=	dirPath;
			this.url	=	url;

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		//
		// executes the download
		//
		public void execute()
		{
			// show state
			setStatus("Downloading .NET Compact Framework (approx 2.5MB) ...");

			// make sure we have a download directory
			DirectoryInfo di = new DirectoryInfo(dirPath);
			// Create also makes any missing parent directories.
			if (!di.Exists)
			{
				di.Create();
			}

			HttpWebRequest httpWReq = (HttpWebRequest) HttpWebRequest.Create(url);
			Stream	stream = httpWReq.GetResponse().GetResponseStream();

			byte[] readBuff = new Byte[10240];
			// File.Create overwrites an existing file of the same name.
			FileStream fos = File.Create(dirPath + "\\" + fileName);

			// update state of progress meter
			installProgressBar.Value = 0;
			installProgressBar.Minimum = 0;
			// The maximum is fixed to match the approximate 2.5MB in the status text; the real
			// length is never read from the response.
			installProgressBar.Maximum = 2500000;
			int numBytesRead = -1;
			int numBytes = 0;
			while ((numBytesRead = stream.Read(readBuff, 0, readBuff.Length)) > 0)
			{
				fos.Write(readBuff, 0, numBytesRead);
				numBytes += numBytesRead;

				// dont exceed file size, can cause error
				if (numBytes < installProgressBar.Maximum)
				{
					installProgressBar.Value = numBytes;
				}
				else
				{
					installProgressBar.Value = installProgressBar.Maximum;
				}
				// The loop runs on the UI thread, so Update forces a repaint of the progress
				// between reads.
				Update();
			}
			fos.Flush();
			fos.Close();

			stream.Close();
		}

		// wrapper
		private void setStatus(string message)
		{
			statusLabel.Text = message;
			Update();
		}


		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.statusLabel = new System.Windows.Forms.Label();
			this.installProgressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			// 
			// statusLabel
			// 
			this.statusLabel.Location = new System.Drawing.Point(8, 8);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(432, 23);
			this.statusLabel.TabIndex = 0;
			// 
			// installProgressBar
			// 
			this.installProgressBar.Location = new System.Drawing.Point(8, 40);
			this.installProgressBar.Name = "installProgressBar";
			this.installProgressBar.Size = new System.Drawing.Size(432, 23);
			this.installProgressBar.TabIndex = 1;
			// 
			// DownloadForm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(448, 69);
			this.Controls.Add(this.installProgressBar);
			this.Controls.Add(this.statusLabel);
			this.Name = "DownloadForm";
			this.Text = "PriviTec Download";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
