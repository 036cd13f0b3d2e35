/*
 * Reads the [Run] and [Motor] sections into lists indexed by each key's number, each holding the
 * key's value resolved against the file's directory.
 */
using System.Collections.Generic;
using Bvets5.Parameter;


namespace Bvets5
{
    public class Sound : ParameterBase
    {
        string path;
        List<string> run, motor;
        public string Path => path;
        public List<string> Motor => motor;
        public List<string> Run => run;



        /// <summary>
        /// Reads [Run] and [Motor] (index = path) into absolute wav paths, "" where none.
        /// </summary>
        public Sound(string path) : base(path)
        {
        }

        protected override void init(string path, string directory)
        {
            this.path = path;
            run = readList(readIniSection("Run"), directory);
            motor = readList(readIniSection("Motor"), directory);
        }

        private static List<string> readList(Dictionary<string, string> section, string directory)
        {
            List<string> list = new List<string>();
            foreach (var item in section)
            {
                int index;
                // Keys that are not integers, or are negative, are skipped; the list grows with
                // empty entries up to the index, so keys 0 and 3 give four entries with 1 and 2
                // empty, whatever order the keys come in.
                if (!int.TryParse(item.Key, out index) || index < 0) continue;
                while (list.Count <= index) list.Add("");
                list[index] = resolvePath(directory, item.Value);
            }
            return list;
        }
    }
}
