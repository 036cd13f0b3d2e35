/*
 * Base class for readers of INI-style parameter files. The path constructor records whether the
 * file can be opened, takes the encoding from the file header, opens the file as an IniFile and
 * then calls the subclass's init with the path and its directory, so init runs before the subclass
 * constructor body. Subclasses read their values inside init through readIniString and
 * readIniSection, and make file-relative paths absolute with resolvePath.
 */
using System.Collections.Generic;
using System.IO;
using System.Text;


namespace Bvets5.Parameter
{
    abstract public class ParameterBase
    {
        public bool LoadSuccess { get; private set; }
        private string path = "";
        private Ralletro.Ini.IniFile ini;
        protected Encoding enc = Encoding.UTF8;

        public ParameterBase()
        {
            ini = new Ralletro.Ini.IniFile(path);
            init(path, "");
        }
        public ParameterBase(string path)
        {
            this.path = path;
            // The File.Exists result is overwritten at once: LoadSuccess ends true only if a
            // StreamReader can open the path, and false on any exception such as a missing file,
            // an empty path or denied access.
            this.LoadSuccess = File.Exists(path);
            try
            {
                using (StreamReader sr = new StreamReader(path)) { }
                LoadSuccess = true;
            }
            catch
            {
                LoadSuccess = false;
            }

            string directory = "";
            // The directory keeps a trailing separator and is empty when the file does not exist,
            // so resolvePath then combines against an empty directory.
            if (File.Exists(path)) directory = Path.GetDirectoryName(path) + Path.DirectorySeparatorChar;
            enc = MyFileIO.HeaderManager.GetEncoding(path);
            ini = new Ralletro.Ini.IniFile(path, enc);
            // 読み取り処理
            init(path, directory);
        }


        protected string readIniString(string section, string key, string defaultValue)
        {
            return ini.ReadString(section, key, defaultValue);
        }
        protected Dictionary<string, string> readIniSection(string section)
        {
            Dictionary<string, string> sectionDic = new Dictionary<string, string>();
            var section_ = ini.ReadSection(section);
            for (int i = 0; i < section_.Count; i++)
            {
                sectionDic[section_[i].Key] = section_[i].Value;
            }
            return sectionDic;
        }

        protected string getValueFromSectionDictionary(Dictionary<string, string> sectionDic, string key, string defaultValue)
        {
            string value = defaultValue;
            if (!sectionDic.TryGetValue(key, out value))
            {
                value = defaultValue;
            }
            return value;
        }
        /// <summary>
        /// Makes a path written in a file absolute against directory, backslashes taken as
        /// separators; an empty path stays "".
        /// </summary>
        internal static string resolvePath(string directory, string file)
        {
            if (string.IsNullOrEmpty(file)) return "";
            return new MyFileIO.FilePathManager().CombinePath(directory, file.Replace('\\', Path.DirectorySeparatorChar));
        }
        protected abstract void init(string path, string directory);
    }

}
