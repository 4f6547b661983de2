using System;
using System.Text;

namespace PriviTec
{
	/// <summary>
	/// Reads a licence key and says whether it licenses this product and version on this device
	/// today. The key text is Base64 of the packed fields, in Key's order:
	/// byte 0 product id, byte 1 major version, byte 2 expiry year less 2000, byte 3 expiry month
	/// (0 for January), byte 4 expiry day, bytes 5-6 maximum accounts (high byte first), then the
	/// licensed device id (or URL) in ASCII to the end.
	/// </summary>
	public class KeyValidator
	{
		/// <summary>
		/// The product id of Build.ProductName ("pocketPc") among the vendor's products.
		/// </summary>
		public const int POCKET_PC_PRODUCT_ID = 1;

		private const int HEADER_BYTES = 7;

		/// <summary>
		/// Fills the key's fields from its text, when it has one, and sets and returns Valid. A key
		/// whose text does not unpack is not valid.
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
			byte[] packed = Convert.FromBase64String(key.Base64EncodedPackedRaw);
			if (packed.Length <= HEADER_BYTES)
			{
				throw new FormatException("The license key is too short.");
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
