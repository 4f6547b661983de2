/*
 * Checks the licence gate. A key file that fails the vendor's signature check makes
 * StartForm.checkLicenseFile return false, leaves no key held and shows "not valid" in the status
 * label. KeyValidator.validateLicenseKey then rejects a valid key as soon as any one of its
 * product, major version, licensed device or expiry year is changed.
 */
using System;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace PriviTec.Tests
{
	public class StartFormTests : PriviTecFolderTest
	{
		[Fact]
		public void AKeyFileTheVendorDidNotSignKeepsTheGateShut()
		{
			Directory.CreateDirectory(@"\PriviTec");
			// room for the packed fields and a signature, but no key of the vendor's
			string notAKey = Convert.ToBase64String(new byte[300]);
			File.WriteAllText(Constants.LICENSE_FILE, notAKey);
			StartForm start = new StartForm();
			Assert.False(start.checkLicenseFile());
			Assert.Null(StartForm.Key);
			Assert.Contains("not valid", Forms.field<Label>(start, "statusLabel").Text);

			Key key = new Key(notAKey);
			Assert.False(KeyValidator.validateLicenseKey(key));
			Assert.Equal(-1, key.ProductId);
			Assert.False(KeyValidator.validateLicenseKey(new Key("not a key")));
		}

		[Fact]
		public void TheValidatorChecksProductVersionDeviceAndDate()
		{
			// behindTheGate(3) leaves a StartForm.Key that validates, and it is called again
			// before each case, so only one field ever differs from a good key.
			behindTheGate(3);
			Assert.True(KeyValidator.validateLicenseKey(StartForm.Key));
			StartForm.Key.ProductId = 5;
			Assert.False(KeyValidator.validateLicenseKey(StartForm.Key));
			behindTheGate(3);
			StartForm.Key.MajorVersion = Build.MajorVersion - 1;
			Assert.False(KeyValidator.validateLicenseKey(StartForm.Key));
			behindTheGate(3);
			StartForm.Key.LicensedUrl = "another-device";
			Assert.False(KeyValidator.validateLicenseKey(StartForm.Key));
			behindTheGate(3);
			// One less than the current year's offset from 2000 (an offset of 30 gives 29), so the
			// key has already expired.
			StartForm.Key.ExpYear = DateTime.Now.Year - 2000 - 1;
			Assert.False(KeyValidator.validateLicenseKey(StartForm.Key));
		}
	}
}
