/*
 * Shared constants: two file paths under a PriviTec folder and a script address for requesting an
 * evaluation key.
 */
namespace PriviTec
{
    public class Constants
    {
        public const string LICENSE_FILE = "\\PriviTec\\license.txt";
        public const string EMAIL_FILE = "\\PriviTec\\email.txt";

        public const string REQ_KEY_SCRIPT = "http://www.checklist-vendor.example/cgi-bin/PriviTecAdmin/ReqEvalKey.pl";
    }
}
