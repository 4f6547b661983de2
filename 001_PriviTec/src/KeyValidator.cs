using System;
using System.Security.Cryptography;
using System.Text;

namespace PriviTec
{
	/// <summary>
	/// Reads a licence key and says whether it licenses this product and version on this device
	/// today. The key text is Base64 of the packed fields followed by the vendor's signature over
	/// them; only a key that the vendor's public key verifies is unpacked, then its product, version,
	/// device and expiry date are checked.
	/// </summary>
	public class KeyValidator
	{
		/// <summary>
		/// The product id of Build.ProductName ("pocketPc") among the vendor's products.
		/// </summary>
		public const int POCKET_PC_PRODUCT_ID = 1;

		private const int HEADER_BYTES = 7;

		/// <summary>
		/// The public half of the vendor's key that signs licence keys (RSA, SHA-1).
		/// </summary>
		private const string VENDOR_PUBLIC_KEY = "<RSAKeyValue><Modulus>p0MZokL60/I8CoK04MshE3T1nEeYtUp5mia5wO0OBAYrKFdxC9do9wAke4gyaG9li0KXaSXNKidERTRIa/UhvQinqWLQ1Q/e3zW93SaxlT01QFdsLtjuzxCkI8Nmx8AwQLgnKIt8oJpZhNlnQteH+a02I4SCYs+sfKI2z8E7dl1erJYHxrdUZ+F/KiKD257rzxp6bdixWAKt3lFybcbcTO22o0772O8bzhNvT6E2xv3jR1XHpFVZGn9rhqy5QivTuKaINHad9GmLfK4ir0fL7R+vDPJe2KlbNgIavrkQ5Mf5UZu+qJy2c2DpvBKCyq26snaRQTgqmOCYnUT+48pzTw==</Modulus><Exponent>AQAB</Exponent></RSAKeyValue>";

		/// <summary>
		/// Fills the key's fields from its text, when it has one, and sets and returns Valid. A key
		/// whose text the vendor did not sign, or that does not unpack, is not valid.
		/// </summary>
		public static bool validateLicenseKey(Key key)
		{
			bool valid = false;
			try
			{
				if (key.Base64EncodedPackedRaw.Length > 0)
				{
					unpack(key);
				}
				valid = key.ProductId == POCKET_PC_PRODUCT_ID
					&& key.MajorVersion == Build.MajorVersion
					&& key.LicensedUrl.Equals(GetDeviceID.DeviceID)
					&& !key.Expired;
			}
			catch (Exception)
			{
				valid = false;
			}
			key.Valid = valid;
			return valid;
		}

		private static void unpack(Key key)
		{
			byte[] signed = Convert.FromBase64String(key.Base64EncodedPackedRaw);
			RSACryptoServiceProvider rsa = new RSACryptoServiceProvider();
			rsa.FromXmlString(VENDOR_PUBLIC_KEY);
			int signatureBytes = rsa.KeySize / 8;
			if (signed.Length <= HEADER_BYTES + signatureBytes)
			{
				throw new FormatException("The license key is too short.");
			}
			byte[] packed = new byte[signed.Length - signatureBytes];
			byte[] signature = new byte[signatureBytes];
			Array.Copy(signed, packed, packed.Length);
			Array.Copy(signed, packed.Length, signature, 0, signatureBytes);
			if (!rsa.VerifyData(packed, new SHA1CryptoServiceProvider(), signature))
			{
				throw new CryptographicException("The license key is not signed by the vendor.");
			}
			key.ProductId = packed[0];
			key.MajorVersion = packed[1];
			key.ExpYear = packed[2];
			key.ExpMonth = packed[3];
			key.ExpDay = packed[4];
			key.MaxAccounts = packed[5] << 8 | packed[6];
			key.LicensedUrl = Encoding.ASCII.GetString(packed, HEADER_BYTES, packed.Length - HEADER_BYTES);
		}
	}
}
