using System;
using System.IO;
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
			// a key of this product and version for another device
			File.WriteAllText(Constants.LICENSE_FILE, "AQVjCx8BLGFub3RoZXItZGV2aWNl");
			StartForm start = new StartForm();
			Assert.False(start.checkLicenseFile());
			Assert.Null(StartForm.Key);
			Assert.Contains("not valid", Forms.field<Label>(start, "statusLabel").Text);
		}

		[Fact]
		public void TheValidatorUnpacksTheKeyAndChecksProductVersionDeviceAndDate()
		{
			// a key of this product and version, licensed to another device until 31 December 2099
			Key other = new Key("AQVjCx8BLGFub3RoZXItZGV2aWNl");
			Assert.False(KeyValidator.validateLicenseKey(other));
			Assert.False(other.Valid);
			Assert.Equal(KeyValidator.POCKET_PC_PRODUCT_ID, other.ProductId);
			Assert.Equal(Build.MajorVersion, other.MajorVersion);
			Assert.Equal(99, other.ExpYear);
			Assert.Equal(11, other.ExpMonth);
			Assert.Equal(31, other.ExpDay);
			Assert.Equal(300, other.MaxAccounts);
			Assert.Equal("another-device", other.LicensedUrl);
			Assert.False(KeyValidator.validateLicenseKey(new Key("not a key")));
			Assert.False(KeyValidator.validateLicenseKey(new Key("")));

			// A key object filled in by hand is judged by the same rules.
			behindTheGate(3);
			Assert.True(KeyValidator.validateLicenseKey(StartForm.Key));
			StartForm.Key.ProductId = 5;
			Assert.False(KeyValidator.validateLicenseKey(StartForm.Key));
			behindTheGate(3);
			StartForm.Key.MajorVersion = Build.MajorVersion - 1;
			Assert.False(KeyValidator.validateLicenseKey(StartForm.Key));
			behindTheGate(3);
			StartForm.Key.ExpYear = DateTime.Now.Year - 2000 - 1;
			Assert.False(KeyValidator.validateLicenseKey(StartForm.Key));
		}
	}
}
