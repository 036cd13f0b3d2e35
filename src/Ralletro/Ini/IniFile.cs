using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Ralletro.Ini
{
    /// <summary>
    /// Reads an INI-like file: [Section] lines, key = value lines, comments from # or ; to the
    /// end of a line. Names compare without case; lines before the first section belong to "".
    /// </summary>
    public class IniFile
    {
        private Dictionary<String, IniSection> sections = new Dictionary<String, IniSection>(StringComparer.OrdinalIgnoreCase);

        public IniFile(String path) : this(path, Encoding.UTF8)
        {
        }

        public IniFile(String path, Encoding enc)
        {
            IniSection section = getSection("");
            if (!File.Exists(path)) return;
            foreach (String raw in File.ReadAllLines(path, enc))
            {
                String line = raw;
                int comment = line.IndexOfAny(new char[] { '#', ';' });
                if (comment >= 0) line = line.Remove(comment);
                line = line.Trim();
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    section = getSection(line.Substring(1, line.Length - 2).Trim());
                    continue;
                }
                int eq = line.IndexOf('=');
                if (eq > 0) section.Add(new IniItem(line.Substring(0, eq).Trim(), line.Substring(eq + 1).Trim()));
            }
        }

        private IniSection getSection(String name)
        {
            IniSection section;
            if (!sections.TryGetValue(name, out section)) sections[name] = section = new IniSection();
            return section;
        }

        public String ReadString(String section, String key, String defaultValue)
        {
            String value = defaultValue;
            foreach (IniItem item in ReadSection(section))
                if (String.Equals(item.Key, key, StringComparison.OrdinalIgnoreCase)) value = item.Value;
            return value;
        }

        public IniSection ReadSection(String section)
        {
            IniSection result;
            return sections.TryGetValue(section, out result) ? result : new IniSection();
        }
    }
}
