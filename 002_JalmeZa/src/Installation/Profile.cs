/*
 * Defines the XML layout of an installation profile for XmlSerializer: a Profile root element with
 * one child element per settings group, each group keeping its values as attributes.
 * ProfileManager writes and reads this whole tree at once, so renaming a field changes the element
 * or attribute name in saved files. Older files then load that value as null, because unknown
 * names are skipped. Null fields are left out on save, and an absent element or attribute loads as
 * null.
 */
namespace JalmeZa.Installation
{
    using System.Xml.Serialization;

    /// <summary>
    /// These root settings apply only to Profile as the document root; the nested classes' XmlRoot
    /// attributes take no effect when they are written as child elements.
    /// </summary>
    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Profile
    {
        /// <summary>
        /// Each field becomes a child element named after the field, not the class, so renaming a
        /// class alone leaves the XML unchanged.
        /// </summary>
        public Product Product;
        public Server Server;
        public Key Key;
        public FileSystem FileSystem;
        public URL URL;
        public FTP FTP;
        public Database Database;
        public CSV CSV;
        public MySQL MySQL;
        public DSN DSN;
        public DSNLess DSNLess;
        public Email Email;
        public Customize Customize;
        public PPC PPC;
        public Finish Finish;

    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Product {
        /// <summary>
        /// Values are kept as strings, so any numeric meaning is parsed and checked by the code
        /// reading the profile, not here.
        /// </summary>
        [XmlAttributeAttribute]
        public string nameIndex;
        [XmlAttributeAttribute]
        public string typeIndex;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Finish {
        [XmlAttributeAttribute]
        public string favorites;
        [XmlAttributeAttribute]
        public string desktop;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class PPC {
        [XmlAttributeAttribute]
        public string processorTypeIndex;
        [XmlAttributeAttribute]
        public string myDocsDir;
        [XmlAttributeAttribute]
        public string installNETCF;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Customize {
        [XmlAttributeAttribute]
        public string colorSchemeIndex;
        /// <summary>
        /// Each colour is split into separate red, green and blue string attributes, so converting
        /// them and checking their range falls to the reader.
        /// </summary>
        [XmlAttributeAttribute]
        public string buttonTextColorRed;
        [XmlAttributeAttribute]
        public string buttonTextColorGreen;
        [XmlAttributeAttribute]
        public string buttonTextColorBlue;
        [XmlAttributeAttribute]
        public string buttonBackColorRed;
        [XmlAttributeAttribute]
        public string buttonBackColorGreen;
        [XmlAttributeAttribute]
        public string buttonBackColorBlue;
        [XmlAttributeAttribute]
        public string mainBodyColorRed;
        [XmlAttributeAttribute]
        public string mainBodyColorGreen;
        [XmlAttributeAttribute]
        public string mainBodyColorBlue;
        [XmlAttributeAttribute]
        public string subBodyColorRed;
        [XmlAttributeAttribute]
        public string subBodyColorGreen;
        [XmlAttributeAttribute]
        public string subBodyColorBlue;
        [XmlAttributeAttribute]
        public string tableEvenRowColorRed;
        [XmlAttributeAttribute]
        public string tableEvenRowColorGreen;
        [XmlAttributeAttribute]
        public string tableEvenRowColorBlue;
        [XmlAttributeAttribute]
        public string tableOddRowColorRed;
        [XmlAttributeAttribute]
        public string tableOddRowColorGreen;
        [XmlAttributeAttribute]
        public string tableOddRowColorBlue;
        [XmlAttributeAttribute]
        public string linkedLogoImageFile;
        [XmlAttributeAttribute]
        public string linkedLogoImageURL;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Email {
        [XmlAttributeAttribute]
        public string smtpApplicationIndex;
        [XmlAttributeAttribute]
        public string serverName;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DSNLess {
        [XmlAttributeAttribute]
        public string connectionString;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class DSN {
        [XmlAttributeAttribute]
        public string name;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class MySQL {
        [XmlAttributeAttribute]
        public string databaseName;
        [XmlAttributeAttribute]
        public string databaseServer;
        /// <summary>
        /// The port is a string as well, so an empty or non-numeric value survives a save and load
        /// unchanged.
        /// </summary>
        [XmlAttributeAttribute]
        public string databasePort;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class CSV {
        [XmlAttributeAttribute]
        public string dir;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Database {
        [XmlAttributeAttribute]
        public string typeIndex;
        [XmlAttributeAttribute]
        public string loadNew;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class FTP {
        [XmlAttributeAttribute]
        public string server;
        [XmlAttributeAttribute]
        public string port;
        [XmlAttributeAttribute]
        public string user;
        /// <summary>
        /// Written as a plain attribute like every other field, so the saved file holds the
        /// password exactly as set.
        /// </summary>
        [XmlAttributeAttribute]
        public string password;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class URL {
        [XmlAttributeAttribute]
        public string webContentRelURL;
        [XmlAttributeAttribute]
        public string cgiBinBaseURL;
        [XmlAttributeAttribute]
        public string cgiBinRelURL;
        [XmlAttributeAttribute]
        public string webServerTypeIndex;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class FileSystem {
        [XmlAttributeAttribute]
        public string hostTypeIndex;
        [XmlAttributeAttribute]
        public string perlBinDir;
        [XmlAttributeAttribute]
        public string webRootDir;
        [XmlAttributeAttribute]
        public string cgiBinDir;    
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Key {
        [XmlAttributeAttribute]
        public string license;
        [XmlAttributeAttribute]
        public string email;
        /// <summary>
        /// Unlike the string fields, this bool is written only when its companion field ending in
        /// Specified is true, following XmlSerializer's Specified convention. On load, that flag
        /// becomes true when the attribute is present.
        /// </summary>
        [XmlAttributeAttribute]
        public bool notifyMeAboutPriviTecUpdates;
        /// <summary>
        /// XmlIgnore keeps the flag itself out of the XML; if it is left false on save, the bool
        /// attribute is dropped and later loads as false.
        /// </summary>
        [XmlIgnoreAttribute]
        public bool notifyMeAboutPriviTecUpdatesSpecified;
    }

    [XmlRootAttribute(Namespace = "", IsNullable = false)]
    public class Server
    {
        [XmlAttributeAttribute]
        public string url;
    }

}
