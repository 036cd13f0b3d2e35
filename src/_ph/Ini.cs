// PLACEHOLDER (issue 3): replace with the real Ralletro.Ini.IniFile, then delete this file.
using System.Text;
namespace Ralletro.Ini {
    public class IniFile {
        public IniFile(string path) { }
        public IniFile(string path, Encoding enc) { }
        public string ReadString(string section, string key, string defaultValue) { throw new System.NotImplementedException(); }
        public IniSection ReadSection(string section) { throw new System.NotImplementedException(); }
    }
}
