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
