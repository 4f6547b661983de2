/*
 * Holds one license key: its raw Base64 text, the values read from it (version, expiry date parts,
 * account limit, product id, licensed URL) and a validity flag. Every field starts at -1, an empty
 * string or false until a property setter fills it. ToString joins the fields into one
 * comma-separated line, and Expired compares the stored date with the local clock.
 */
using System;
using System.Text;

public class Key
{
    string base64EncodedPackedRaw = "";
    int majorVersion = -1;
    int expYear = -1;
    int expMonth = -1;
    int expDay = -1;
    int maxAccounts = -1;
    int productId = -1;
    string licensedUrl = "";
    /// <summary>
    /// Only set from outside; nothing in this class computes it.
    /// </summary>
    bool valid = false;

    public Key()
    {
    }
    public Key(string license) {
        // The text is only stored, not decoded, so the other fields keep their defaults.
        Base64EncodedPackedRaw = license;
    }

    public string Base64EncodedPackedRaw
    {
        get { return base64EncodedPackedRaw; }
        set { base64EncodedPackedRaw = value; }
    }
    public int MajorVersion
    {
        get { return majorVersion; }
        set { majorVersion = value; }
    }
    public int ExpYear
    {
        get { return expYear; }
        set { expYear = value; }
    }
    public int ExpMonth
    {
        get { return expMonth; }
        set { expMonth = value; }
    }
    public int ExpDay
    {
        get { return expDay; }
        set { expDay = value; }
    }
    public int MaxAccounts
    {
        get { return maxAccounts; }
        set { maxAccounts = value; }
    }
    public int ProductId
    {
        get { return productId; }
        set { productId = value; }
    }
    public string LicensedUrl
    {
        get { return licensedUrl; }
        set { licensedUrl = value; }
    }
    public bool Valid
    {
        get { return valid; }
        set { valid = value; }
    }

    public override string ToString() {
        StringBuilder sb = new StringBuilder();

        sb.Append("Valid:"); sb.Append(Valid); sb.Append(',');
        sb.Append("Product Id:"); sb.Append(ProductId); sb.Append(',');
        sb.Append("Major Version:"); sb.Append(MajorVersion); sb.Append(',');
        sb.Append("Expiry Year:"); sb.Append(ExpYear); sb.Append(',');
        sb.Append("Expiry Month:"); sb.Append(ExpMonth); sb.Append(',');
        sb.Append("Expiry Day:"); sb.Append(ExpDay); sb.Append(',');
        sb.Append("Max Accounts:"); sb.Append(MaxAccounts); sb.Append(',');
        sb.Append("Licensed URL:"); sb.Append(LicensedUrl); sb.Append(',');
        return sb.ToString();
    }

    public bool Expired
        {
            get {
                DateTime now = DateTime.Now;
                // The year is an offset from 2000 and the month is zero-based, so 25, 0, 15 gives
                // 15 January 2025; the -1 defaults make the DateTime constructor throw.
                DateTime expDate = new DateTime(ExpYear+2000, ExpMonth+1, ExpDay);
                // Expiry is midnight at the start of the expiry day, so the key counts as expired
                // for that whole day.
                return (expDate.CompareTo(now) < 0);
            }

        }

}
