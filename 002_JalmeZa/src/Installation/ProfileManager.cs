/*
 * Saves a Profile to an XML file and loads one back through XmlSerializer, keeping no state
 * between calls.
 */
using System;
using System.IO;



namespace JalmeZa.Installation {
    using System.Xml.Serialization;
    
    public class ProfileManager {
		public ProfileManager() {

		}

        public static void save(Profile profile, string filePath) {
            FileInfo f = new FileInfo(filePath);
            DirectoryInfo dir = f.Directory;
            // If the target folder is missing, save does nothing; write errors are only printed to
            // the console, and save returns normally in both cases.
            if (dir.Exists) {
                try {
                    XmlSerializer s = new XmlSerializer(typeof(Profile));
                    // StreamWriter creates or overwrites the file and writes UTF-8 by default.
                    TextWriter w = new StreamWriter(filePath);
                    try {
                        s.Serialize(w, profile);
                    }
                    finally {
                        w.Close();
                    }
                }
                catch (Exception e) {
                    Console.WriteLine("Exception occurred during saving of profile. " + e.Message);
                }
            }
        }

        public static Profile load(string file) {
            XmlSerializer s = new XmlSerializer(typeof(Profile));
            // Load lets exceptions reach the caller, for example on a missing file or malformed
            // XML; the finally block closes the stream either way.
            FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read);
            try {
                return (Profile) s.Deserialize(fs);
            }
            finally {
                fs.Close();
            }
        }
	} // end of class
} // end of package
