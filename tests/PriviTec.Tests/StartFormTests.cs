using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace PriviTec.Tests
{
	public class StartFormTests : PriviTecFolderTest
	{
		/// <summary>
		/// A licence server that refuses every request, reached as the program's HTTP proxy.
		/// </summary>
		private sealed class RefusingLicenceServer : IDisposable
		{
			private HttpListener listener = new HttpListener();
			private IWebProxy oldProxy = WebRequest.DefaultWebProxy;
			public string RequestUrl;

			public RefusingLicenceServer()
			{
				int port = 18000 + new Random().Next(2000);
				listener.Prefixes.Add("http://*:" + port + "/");
				listener.Start();
				listener.BeginGetContext(answer, null);
				WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + port + "/");
			}

			private void answer(IAsyncResult result)
			{
				HttpListenerContext context = listener.EndGetContext(result);
				RequestUrl = context.Request.RawUrl;
				byte[] body = Encoding.ASCII.GetBytes("<response status=\"failure\" message=\"No key for you.\"/>");
				context.Response.ContentType = "text/xml";
				context.Response.OutputStream.Write(body, 0, body.Length);
				context.Response.Close();
			}

			public void Dispose()
			{
				WebRequest.DefaultWebProxy = oldProxy;
				listener.Close();
			}
		}

		[Fact]
		public void WithoutAKeyItAsksForAnEmailRequestsAKeyAndStaysShutWhenRefused()
		{
			using (RefusingLicenceServer server = new RefusingLicenceServer())
			{
				StartForm start = new StartForm();
				start.Show();
				Assert.False(start.checkLicenseFile());
				Assert.True(Directory.Exists(@"\PriviTec"));
				Assert.True(Forms.field<TextBox>(start, "emailTextBox").Visible);

				Forms.field<TextBox>(start, "emailTextBox").Text = "pat@example.org";
				Forms.click(start, "requestButton_Click");

				Assert.Null(StartForm.Key);
				Assert.Empty(Forms.open<LoginForm>());
				Assert.Contains("No key for you.", Forms.field<Label>(start, "statusLabel").Text);
				Assert.Contains("/cgi-bin/PriviTecAdmin/ReqEvalKey.pl?email=pat%40example.org&productName=pocketPc&majorVersion=5&urlToLicense=" + GetDeviceID.DeviceID, server.RequestUrl);
				Assert.Equal("pat@example.org", File.ReadAllText(Constants.EMAIL_FILE));
				Assert.False(File.Exists(Constants.LICENSE_FILE));
			}
		}

		[Fact]
		public void AKeyFileThatDoesNotLicenseThisDeviceKeepsTheGateShut()
		{
			Directory.CreateDirectory(@"\PriviTec");
			byte[] otherDevice = new byte[] { 1, 5, 99, 0, 1, 0, 3, (byte)'x', (byte)'-', (byte)'y' };
			File.WriteAllText(Constants.LICENSE_FILE, Convert.ToBase64String(otherDevice));
			StartForm start = new StartForm();
			Assert.False(start.checkLicenseFile());
			Assert.Null(StartForm.Key);
			Assert.Contains("not valid", Forms.field<Label>(start, "statusLabel").Text);
		}

		[Fact]
		public void TheValidatorUnpacksTheKeyAndChecksProductVersionDeviceAndDate()
		{
			string device = GetDeviceID.DeviceID;
			Key other = new Key(pack(KeyValidator.POCKET_PC_PRODUCT_ID, Build.MajorVersion, 99, 11, 31, 300, "another-device"));
			Assert.False(KeyValidator.validateLicenseKey(other));
			Assert.False(other.Valid);
			Assert.Equal(KeyValidator.POCKET_PC_PRODUCT_ID, other.ProductId);
			Assert.Equal(Build.MajorVersion, other.MajorVersion);
			Assert.Equal(99, other.ExpYear);
			Assert.Equal(11, other.ExpMonth);
			Assert.Equal(31, other.ExpDay);
			Assert.Equal(300, other.MaxAccounts);
			Assert.Equal("another-device", other.LicensedUrl);

			Assert.False(KeyValidator.validateLicenseKey(new Key(pack(5, Build.MajorVersion, 99, 0, 1, 3, device))));
			Assert.False(KeyValidator.validateLicenseKey(new Key(pack(KeyValidator.POCKET_PC_PRODUCT_ID, Build.MajorVersion - 1, 99, 0, 1, 3, device))));
			Assert.False(KeyValidator.validateLicenseKey(new Key(pack(KeyValidator.POCKET_PC_PRODUCT_ID, Build.MajorVersion, 1, 0, 1, 3, device))));
			Assert.False(KeyValidator.validateLicenseKey(new Key("not a key")));
			Assert.False(KeyValidator.validateLicenseKey(new Key("")));

			// A key object filled in by hand is judged by the same rules.
			behindTheGate(3);
			Assert.True(KeyValidator.validateLicenseKey(StartForm.Key));
			StartForm.Key.ExpYear = DateTime.Now.Year - 2000 - 1;
			Assert.False(KeyValidator.validateLicenseKey(StartForm.Key));
		}

		private static string pack(int productId, int majorVersion, int expYear, int expMonth, int expDay, int maxAccounts, string licensed)
		{
			byte[] text = Encoding.ASCII.GetBytes(licensed);
			byte[] packed = new byte[7 + text.Length];
			packed[0] = (byte)productId;
			packed[1] = (byte)majorVersion;
			packed[2] = (byte)expYear;
			packed[3] = (byte)expMonth;
			packed[4] = (byte)expDay;
			packed[5] = (byte)(maxAccounts >> 8);
			packed[6] = (byte)maxAccounts;
			text.CopyTo(packed, 7);
			return Convert.ToBase64String(packed);
		}
	}
}
