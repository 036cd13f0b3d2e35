/*
 * Reads and writes one INI file through the Win32 private profile functions, addressing each value
 * by section and key.
 */
using System.Runtime.InteropServices;
using System.Text;

namespace MyFileIO
{
    public class IniFile
    {
        private string filePath;

        [DllImport("kernel32.dll")]
        private static extern int GetPrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpDefault,
            StringBuilder lpReturnedstring,
            int nSize,
            string lpFileName
        );

        [DllImport("kernel32.dll")]
        private static extern int WritePrivateProfileString(
            string lpApplicationName,
            string lpKeyName,
            string lpstring,
            string lpFileName
        );

        public IniFile(string filePath)
        {
            this.filePath = filePath;
        }

        public string this[string section, string key]
        {
            get
            {
                // The 256-character buffer includes the terminating null, so values longer than
                // 255 characters come back cut off. A missing key reads as an empty string.
                var sb = new StringBuilder(256);
                GetPrivateProfileString(section, key, string.Empty, sb, sb.Capacity, filePath);
                return sb.ToString();
            }

            set
            {
                // Passing null as value makes the Win32 call delete the key instead of writing it.
                WritePrivateProfileString(section, key, value, filePath);
            }
        }

        public string GetValue(string section, string key, string defaultvalue)
        {
            var sb = new StringBuilder(256);
            // Performs the same read as the indexer getter, but returns defaultvalue when the key
            // or section is absent.
            GetPrivateProfileString(section, key, defaultvalue, sb, sb.Capacity, filePath);
            return sb.ToString();
        }
    }
}
