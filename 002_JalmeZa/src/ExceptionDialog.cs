/*
 * Builds a plain-text error report inside a dialog and can post that report to a support web
 * service. The constructor fills in the report text box. It first adds one section for each tab
 * flag of `mainForm` that is set, then the exception's type, message and stack trace, using
 * `addToReport` for name/value lines and `addLineToReport` for blank separator lines. The `email`
 * field is shared state: the constructor and the text box's TextChanged handler write it, and the
 * submit handler reads it. Submit needs a non-blank email, sends email and report as a
 * form-encoded POST, and accepts only an XML reply whose status is "success". Both Close and a
 * successful submit hide the dialog and dispose it.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Xml;
using JalmeZa;

namespace JalmeZa
{
	/// <summary>
	/// Shows one exception together with the state of the main form's enabled tabs, so the user can
	/// read the report or send it on.
	/// </summary>
	public class ExceptionDialog : System.Windows.Forms.Form
	{
		/// <summary>
		/// Designer component container; it stays null unless the designer adds components, and
		/// Dispose only disposes it when it is non-null.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Address sent with the report. The submit handler reads this field, not the text box, so
		/// it must match what the user typed; yourEmailTextBox_TextChanged keeps it in step.
		/// </summary>
		private string email;
		private System.Windows.Forms.TextBox reportValueTextBox;
		private System.Windows.Forms.Label messageNameLabel;
		private System.Windows.Forms.Label messageValueLabel;
		private System.Windows.Forms.Label reportNameLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Button submitButton;
		private System.Windows.Forms.Label suggestedActionValueLabel;
		private System.Windows.Forms.Label suggestedActionNameLabel;
		private System.Windows.Forms.Label yourEmailLabel;
		private System.Windows.Forms.TextBox yourEmailTextBox;
		private System.Windows.Forms.Label descriptionLabel;

		/// <summary>
		/// InitializeComponent has to run before any addToReport call, because it creates the text
		/// box the report is written into.
		/// </summary>
		public ExceptionDialog(Exception exMain, string suggestedAction, MainForm mainForm)
		{
			// Required for Windows Form Designer support
			InitializeComponent();

			// initialize all the text feilds	
			yourEmailTextBox.Text = mainForm.OCEmail;

			// Report lines are name/value pairs followed by CRLF, with an empty line after each
			// section, e.g. "Product Tab\r\n  product name: X\r\n  product type: Y\r\n\r\n".
			addToReport("PriviTec Manager Exception Report", null);
			addLineToReport();

			// Sections are written in a fixed order, and each one only when its tab flag is true.
			// Each try block wraps just the property reads, so the heading and trailing blank line
			// are always written. If a read throws, the lines before it stay and an "EXCEPTION
			// OCCURRED" line replaces the rest of that section.
			if(mainForm != null)
			{
				// mainForm.OCProductTabEnabled? ---------------------------------------
				if(mainForm.OCProductTabEnabled)
				{
					addToReport("Product Tab", null);
					try
					{
						addToReport("  product name", mainForm.OCProductName);
						addToReport("  product type", mainForm.OCProductType);
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCServerUrlTabEnabled? ---------------------------------------
				if(mainForm.OCServerUrlTabEnabled)
				{
					addToReport("Server URL Tab", null);
					try
					{
						addToReport("  server URL", mainForm.OCServerUrl);
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}									

				// mainForm.OCKeyTabEnabled? ---------------------------------------
				if(mainForm.OCKeyTabEnabled)
				{
					addToReport("Key Tab", null);
					try
					{
						addToReport("  key", mainForm.OCKey);
						addToReport("  email", mainForm.OCEmail);
						// Overwrites the address set through the text box with the key tab's
						// email, which is the same property that was read in the constructor
						// above.
						this.email = mainForm.OCEmail;
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}									

				// mainForm.OCServerFileSystemTabEnabled? ---------------------------------------
				if(mainForm.OCServerFileSystemTabEnabled)
				{
					addToReport("Server File System Tab", null);
					try
					{
						addToReport("  host type", mainForm.OCHostType);
						addToReport("  perl bin dir", mainForm.OCPerlBinDir);
						addToReport("  web root dir", mainForm.OCWebRootDir);
						addToReport("  cgi-bin dir", mainForm.OCCgiBinDir);
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}									

				// mainForm.OCWebServerTabEnabled? ---------------------------------------
				if(mainForm.OCWebServerTabEnabled)
				{
					addToReport("Web Server Tab", null);
					try
					{
						addToReport("  web content URL relative", mainForm.OCWebContentUrlRelative);
						addToReport("  web content URL", mainForm.OCWebContentUrl);
						addToReport("  cgi-bin URL base", mainForm.OCCgiBinUrlBase);
						addToReport("  cgi-bin URL relative", mainForm.OCCgiBinUrlRelative);
						addToReport("  cgi-bin URL", mainForm.OCCgiBinUrl);
						addToReport("  web server type", mainForm.OCWebServerType);
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCFtpTabEnabled? ---------------------------------------
				if(mainForm.OCFtpTabEnabled)
				{
					addToReport("FTP Server Tab", null);
					try
					{
						addToReport("  server", mainForm.OCFtpServer);
						addToReport("  port", mainForm.OCFtpPort);
						// Booleans come out through ToString as "True" or "False". For the FTP
						// login the report records only whether a user and password are set, never
						// their values.
						addToReport("  user set", mainForm.OCFtpUserSet.ToString());
						addToReport("  password set", mainForm.OCFtpPasswordSet.ToString());
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCTestServerTabEnabled? ---------------------------------------
				if(mainForm.OCTestServerTabEnabled)
				{
					addToReport("Test Server Tab", null);
					try
					{
						addToReport("  tests completed ok", mainForm.OCTestsCompletedOk.ToString());
						addToReport("    web test deployed ok", mainForm.OCTestContentDeployedOk.ToString());
						addToReport("    web test executed ok", mainForm.OCTestContentExecutedOk.ToString());
						addToReport("    web test undeployed ok", mainForm.OCTestContentUndeployedOk.ToString());
						addToReport("    script test deployed ok", mainForm.OCTestScriptDeployedOk.ToString());
						addToReport("    script test executed ok", mainForm.OCTestScriptExecutedOk.ToString());
						addToReport("    script test undeployed ok", mainForm.OCTestScriptUndeployedOk.ToString());
						// The cast to PerlInstaller happens only after isPerl returns true. Any
						// exception from the driver checks is caught below like any other read in
						// this section.
						if(mainForm.Installer.isPerl())
						{
							addToReport("  csvdb available", ((PerlInstaller)mainForm.Installer).csvDbDriverModuleAvailable().ToString());
							addToReport("  mysql available", ((PerlInstaller)mainForm.Installer).mySqlDbDriverModuleAvailable().ToString());
						}
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCDatabaseTabEnabled? ---------------------------------------
				if(mainForm.OCDatabaseTabEnabled)
				{
					addToReport("Database Tab", null);
					try
					{
						addToReport("  db type", mainForm.OCDatabaseType);
						addToReport("  load new db", mainForm.OCDatabaseLoadNew);
						// A null value writes the name alone, without a colon, so that line acts
						// as a sub-heading for the indented lines after it.
						addToReport("  PriviTec administrator login", null);
						addToReport("    user set", mainForm.OCDatabaseAdminLoginUserSet.ToString());
						addToReport("    password set", mainForm.OCDatabaseAdminLoginPasswordSet.ToString());
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCCsvDatabaseTabEnabled? ---------------------------------------
				if(mainForm.OCCsvDatabaseTabEnabled)
				{
					addToReport("CSV Database Tab", null);
					try
					{
						addToReport("  db directory", mainForm.OCCsvDatabaseDirectory);
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCMySqlDatabaseTabEnabled? ---------------------------------------
				if(mainForm.OCMySqlDatabaseTabEnabled )
				{
					addToReport("MySQL Database Tab", null);
					try
					{
						addToReport("  db name", mainForm.OCMySqlDatabaseName);
						addToReport("  db location", null);
						addToReport("    server", mainForm.OCMySqlDatabaseServer);
						addToReport("    port", mainForm.OCMySqlDatabasePort);
						addToReport("  db login", null);
						addToReport("    user set", mainForm.OCMySqlDatabaseLoginUserSet.ToString());
						addToReport("    password set", mainForm.OCMySqlDatabaseLoginPasswordSet.ToString());
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCWindowsDsnTabEnabled? ---------------------------------------
				if(mainForm.OCWindowsDsnTabEnabled)
				{
					addToReport("Windows DSN Tab", null);
					try
					{
						addToReport("  DSN name", mainForm.OCWindowsDsnName);
						addToReport("  DSN login", null);
						addToReport("    user set", mainForm.OCWindowsDsnLoginUserSet.ToString());
						addToReport("    password set", mainForm.OCWindowsDsnLoginPasswordSet.ToString());
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCWindowsDsnLessTabEnabled? ---------------------------------------
				if(mainForm.OCWindowsDsnLessTabEnabled)
				{
					addToReport("Windows DSN Less Tab", null);
					try
					{
						addToReport("  Connection String", mainForm.OCWindowsDsnLessConnectionString);
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCCustomizeTabEnabled? ---------------------------------------
				if(mainForm.OCCustomizeTabEnabled)
				{
					addToReport("Customize Tab", null);
					try
					{
						addToReport("  button back", mainForm.StyleColorScheme.ButtonBackString);
						addToReport("  sub body", mainForm.StyleColorScheme.SubBodyString);
						addToReport("  table even row", mainForm.StyleColorScheme.TableEvenRowString);
						addToReport("  table odd row", mainForm.StyleColorScheme.TableOddRowString);
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCEmailTabEnabled? ---------------------------------------
				if(mainForm.OCEmailTabEnabled)
				{
					addToReport("Email Tab", null);
					try
					{
						// The SMTP application line is only written for installers where isAsp is
						// true; the server name is written in every case.
						if(mainForm.Installer.isAsp())
						{
							addToReport("  SMTP application", mainForm.OCEmailSmtpApplication);
						}
						addToReport("  server name", mainForm.OCEmailServerName);
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}		
				
				// mainForm.OCLicenseTabEnabled? ---------------------------------------
				if(mainForm.OCLicenseTabEnabled)
				{
					addToReport("License Tab", null);
					try
					{
						addToReport("  accepted license", mainForm.OCLicenseAccepted.ToString());
						addToReport("  declined license", mainForm.OCLicenseDeclined.ToString());
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCInstallTabEnabled? ---------------------------------------
				if(mainForm.OCInstallTabEnabled)
				{
					addToReport("Install Tab", null);
					try
					{
						addToReport("  installed ok", mainForm.OCInstalledOk.ToString());
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}

				// mainForm.OCFinishTabEnabled? ---------------------------------------
				if(mainForm.OCFinishTabEnabled)
				{
					addToReport("Finish Tab", null);
					try
					{
						addToReport("  create favorites shortcut", mainForm.OCCreateFavoritesShortcut.ToString());
						addToReport("  create desktop shortcut", mainForm.OCCreateDesktopShortcut.ToString());
					}
					catch(Exception ex)
					{
						addToReport("  EXCEPTION OCCURRED: ", ex.Message);
					}
					addLineToReport();
				}
			}

			// write the exception that was thrown to the report -----------------
			if(exMain != null)
			{
				// write the exception type
				addToReport("Exception Type", exMain.GetType().ToString());
				addLineToReport();

				// write the exception message
				messageValueLabel.Text = exMain.Message;
				// The message goes both to the dialog label and to the report. When exMain is
				// null, the label keeps its designer text "(none)". An exception that was never
				// thrown has a null StackTrace, and addToReport then writes only the "Exception
				// Stack Trace" heading.
				addToReport("Exception Message", exMain.Message);
				addLineToReport();

				// write the exception stack trace
				addToReport("Exception Stack Trace", exMain.StackTrace);
				addLineToReport();
			}

			// write the suggested action if it was provided -----------------
			if(suggestedAction != null)
			{
				// With a null suggestion, the label keeps its designer text "(none)".
				suggestedActionValueLabel.Text = suggestedAction;
			}

			// put cursor in starting position and set focus on email
			reportValueTextBox.Select(0,0);
			// Select(0,0) puts the caret at the start of the report with nothing selected. Focus
			// then moves to the email box so the user can type an address straight away.
			yourEmailTextBox.Focus();
		}

		// Utility functions ----------------------------------------------

		private void addLineToReport()
		{
			// addToReport already ends every line with CRLF, so this extra CRLF leaves an empty
			// line that separates sections.
			reportValueTextBox.Text += "\r\n";
		}

		/// <summary>
		/// Writes "name: value\r\n", or "name\r\n" when the value is null. For example ("  port",
		/// "21") gives "  port: 21\r\n", and an empty string gives "  port: \r\n".
		/// </summary>
		private void addToReport(string fieldName, string fieldValue)
		{
			reportValueTextBox.Text += fieldName;

			if(fieldValue != null)
			{
				reportValueTextBox.Text += ": " + fieldValue;
			}

			reportValueTextBox.Text += "\r\n";
		}
	
		// initialization----------------------------------------------
		protected override void Dispose( bool disposing )
		{
			// Managed components are released only when disposing is true, that is, on an explicit
			// Dispose call rather than from the finalizer.
			if( disposing )
			{
				if(components != null)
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
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.reportValueTextBox = new System.Windows.Forms.TextBox();
			this.messageNameLabel = new System.Windows.Forms.Label();
			this.messageValueLabel = new System.Windows.Forms.Label();
			this.reportNameLabel = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Button();
			this.submitButton = new System.Windows.Forms.Button();
			this.suggestedActionValueLabel = new System.Windows.Forms.Label();
			this.suggestedActionNameLabel = new System.Windows.Forms.Label();
			this.yourEmailLabel = new System.Windows.Forms.Label();
			this.yourEmailTextBox = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			//
			// descriptionLabel
			//
			this.descriptionLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.descriptionLabel.Location = new System.Drawing.Point(8, 40);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.Size = new System.Drawing.Size(544, 48);
			this.descriptionLabel.TabIndex = 0;
			this.descriptionLabel.Text = "The following error has occurred. Please review details and close to try again. " +
				"If you need support please submit this report to PriviTec Support using the subm" +
				"it button below.";
			//
			// reportValueTextBox
			//
			this.reportValueTextBox.Location = new System.Drawing.Point(8, 264);
			this.reportValueTextBox.Multiline = true;
			this.reportValueTextBox.Name = "reportValueTextBox";
			this.reportValueTextBox.ReadOnly = true;
			this.reportValueTextBox.Size = new System.Drawing.Size(544, 96);
			this.reportValueTextBox.TabIndex = 1;
			this.reportValueTextBox.Text = "";
			//
			// messageNameLabel
			//
			this.messageNameLabel.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.messageNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.messageNameLabel.Location = new System.Drawing.Point(8, 104);
			this.messageNameLabel.Name = "messageNameLabel";
			this.messageNameLabel.Size = new System.Drawing.Size(64, 23);
			this.messageNameLabel.TabIndex = 3;
			this.messageNameLabel.Text = "Message";
			//
			// messageValueLabel
			//
			this.messageValueLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.messageValueLabel.Location = new System.Drawing.Point(80, 104);
			this.messageValueLabel.Name = "messageValueLabel";
			this.messageValueLabel.Size = new System.Drawing.Size(472, 72);
			this.messageValueLabel.TabIndex = 5;
			this.messageValueLabel.Text = "(none)";
			//
			// reportNameLabel
			//
			this.reportNameLabel.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.reportNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.reportNameLabel.Location = new System.Drawing.Point(8, 240);
			this.reportNameLabel.Name = "reportNameLabel";
			this.reportNameLabel.Size = new System.Drawing.Size(64, 23);
			this.reportNameLabel.TabIndex = 6;
			this.reportNameLabel.Text = "Report";
			this.reportNameLabel.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			//
			// label2
			//
			this.label2.Font = new System.Drawing.Font("Arial", 12F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(544, 23);
			this.label2.TabIndex = 7;
			this.label2.Text = "PriviTec® Manager Error Report";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			//
			// closeButton
			//
			this.closeButton.BackColor = System.Drawing.SystemColors.Control;
			this.closeButton.Location = new System.Drawing.Point(240, 400);
			this.closeButton.Name = "closeButton";
			this.closeButton.TabIndex = 8;
			this.closeButton.Text = "Close";
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			//
			// submitButton
			//
			this.submitButton.BackColor = System.Drawing.SystemColors.Control;
			this.submitButton.Location = new System.Drawing.Point(384, 368);
			this.submitButton.Name = "submitButton";
			this.submitButton.Size = new System.Drawing.Size(168, 23);
			this.submitButton.TabIndex = 9;
			this.submitButton.Text = "Submit Report to Support";
			this.submitButton.Click += new System.EventHandler(this.submitButton_Click);
			//
			// suggestedActionValueLabel
			//
			this.suggestedActionValueLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.suggestedActionValueLabel.Location = new System.Drawing.Point(80, 184);
			this.suggestedActionValueLabel.Name = "suggestedActionValueLabel";
			this.suggestedActionValueLabel.Size = new System.Drawing.Size(472, 80);
			this.suggestedActionValueLabel.TabIndex = 11;
			this.suggestedActionValueLabel.Text = "(none)";
			//
			// suggestedActionNameLabel
			//
			this.suggestedActionNameLabel.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.suggestedActionNameLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.suggestedActionNameLabel.Location = new System.Drawing.Point(8, 184);
			this.suggestedActionNameLabel.Name = "suggestedActionNameLabel";
			this.suggestedActionNameLabel.Size = new System.Drawing.Size(64, 32);
			this.suggestedActionNameLabel.TabIndex = 10;
			this.suggestedActionNameLabel.Text = "Suggested Action";
			//
			// yourEmailLabel
			//
			this.yourEmailLabel.Font = new System.Drawing.Font("Arial", 8.25F, ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.yourEmailLabel.ForeColor = System.Drawing.SystemColors.ControlText;
			this.yourEmailLabel.Location = new System.Drawing.Point(8, 368);
			this.yourEmailLabel.Name = "yourEmailLabel";
			this.yourEmailLabel.Size = new System.Drawing.Size(72, 23);
			this.yourEmailLabel.TabIndex = 12;
			this.yourEmailLabel.Text = "Your Email";
			this.yourEmailLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// yourEmailTextBox
			//
			this.yourEmailTextBox.Location = new System.Drawing.Point(80, 369);
			this.yourEmailTextBox.Name = "yourEmailTextBox";
			this.yourEmailTextBox.Size = new System.Drawing.Size(296, 20);
			this.yourEmailTextBox.TabIndex = 13;
			this.yourEmailTextBox.Text = "";
			this.yourEmailTextBox.TextChanged += new System.EventHandler(this.yourEmailTextBox_TextChanged);
			//
			// ExceptionDialog
			//
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Silver;
			this.ClientSize = new System.Drawing.Size(560, 429);
			this.Controls.Add(this.yourEmailTextBox);
			this.Controls.Add(this.yourEmailLabel);
			this.Controls.Add(this.suggestedActionValueLabel);
			this.Controls.Add(this.suggestedActionNameLabel);
			this.Controls.Add(this.submitButton);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.reportNameLabel);
			this.Controls.Add(this.messageValueLabel);
			this.Controls.Add(this.messageNameLabel);
			this.Controls.Add(this.reportValueTextBox);
			this.Controls.Add(this.descriptionLabel);
			this.Name = "ExceptionDialog";
			this.Text = "PriviTec® Manager Error Report";
			this.ResumeLayout(false);
		}
		#endregion

		// event handlers --------------------------------------------------
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			// Hides the window and then releases it; once disposed, this dialog instance cannot be
			// shown again.
			this.Hide();
			this.Dispose();
		}

		/// <summary>
		/// Checks the email, posts the report and shows the result. The dialog stays open on
		/// failure so the user can copy the report text.
		/// </summary>
		private void submitButton_Click(object sender, System.EventArgs e)
		{
			// handle cases---------------------------
			if(yourEmailTextBox.Text.Trim().Length == 0)
			{
				// An empty or whitespace-only address stops the submit here, and no request is
				// sent.
				MessageForm messageForm = new MessageForm("Please provide your email address for support.");
				messageForm.ShowDialog(this);
				return;
			}

			// send support ---------------------------
			Cursor oldCursor = Cursor.Current;
			// The web request below blocks the UI thread, so a wait cursor is shown until the old
			// cursor is restored at the end.
			Cursor.Current = Cursors.WaitCursor;
				
			System.Text.StringBuilder request = new System.Text.StringBuilder();
			request.Append("email=");
			// Encodes `email`, which TextChanged keeps equal to the text box contents.
			request.Append(System.Web.HttpUtility.UrlEncode(this.email));
			request.Append("&");
			request.Append("report=");
			// The report is trimmed and then URL-encoded, e.g. "a b&c" becomes "a+b%26c", so it
			// cannot break the field separators.
			request.Append(System.Web.HttpUtility.UrlEncode(reportValueTextBox.Text.Trim()));

			// Offline, an error status or a reply that is not the expected XML is a failed submit.
			string responseStatus;
			try
			{
				string url = "http://www.support-vendor.example/cgi-bin/PriviTecAdmin/ReqSupport.pl";
				System.Net.HttpWebRequest httpRequest = (System.Net.HttpWebRequest)System.Net.WebRequest.Create(url);
				httpRequest.ContentType = "application/x-www-form-urlencoded";
				httpRequest.Method = "POST";

				// The URL-encoded body holds only ASCII characters, so ASCII encoding keeps every
				// byte. ContentLength is set before GetRequestStream opens the body stream.
				byte[] data = System.Text.Encoding.ASCII.GetBytes(request.ToString());
				httpRequest.ContentLength = data.Length;
				System.IO.Stream stream = httpRequest.GetRequestStream();
				stream.Write(data, 0, data.Length);
				stream.Close();

				// For error HTTP status codes GetResponse throws a WebException, which the catch
				// below turns into a failed submit.
				System.Net.HttpWebResponse httpResponse = (System.Net.HttpWebResponse)httpRequest.GetResponse();
			
				XmlDocument responseXml = new XmlDocument();
				// With no resolver, loading the reply does not fetch any external DTD or entity.
				responseXml.XmlResolver = null;
				responseXml.Load(httpResponse.GetResponseStream());
				httpResponse.Close();

				// The reply must have a "response" element with "status" and "message" attributes; a
				// missing element makes Item(0) null, and reading its status throws. Only the first
				// such element is read.
				XmlElement responseElement = (XmlElement)responseXml.GetElementsByTagName("response").Item(0);
				responseStatus = responseElement.GetAttribute("status");
				string responseMessage = responseElement.GetAttribute("message");
			}
			catch (Exception)
			{
				// Any failure while sending, reading or parsing leaves the status empty, which
				// leads to the failure message below.
				responseStatus = "";
			}

			// The comparison is exact and case-sensitive, so "Success" or " success" count as
			// failures.
			if( ! responseStatus.Equals("success") )
			{
				MessageForm messageForm = new MessageForm("Failed to submit report for Support. Please copy the content of the report and email to support@support-vendor.example");
				messageForm.ShowDialog(this);
			}
			else
			{
				// The confirmation uses the address that was actually sent. After the user closes
				// it, the dialog hides and disposes itself, as Close does.
				MessageForm messageForm = new MessageForm("Successfully sent request for Support. You will receive a copy of the request at " + this.email + ".");
				messageForm.ShowDialog(this);	
				this.Hide();
				this.Dispose();
			}
			
			// The cursor is restored whether or not the submit succeeded.
			Cursor.Current = oldCursor;
		}

		private void yourEmailTextBox_TextChanged(object sender, System.EventArgs e)
		{
			// Runs on every edit and also on the constructor's assignment, so `email` always
			// follows the text box contents unless the key tab section overwrites it.
			this.email = yourEmailTextBox.Text;
		}
	}
}
