using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Bvets5
{
    /// <summary>
    /// Reads a Train.dat into its sections: name (upper case, without '#') -> data lines, each
    /// split at commas. ';' starts a comment; blank lines are skipped.
    /// </summary>
    static class TrainDat
    {
        public static Dictionary<string, List<string[]>> Read(string path)
        {
            var sections = new Dictionary<string, List<string[]>>();
            List<string[]> rows = null;
            foreach (string raw in File.ReadAllLines(path, Encoding.GetEncoding("Shift_JIS")))
            {
                string line = raw;
                int comment = line.IndexOf(';');
                if (comment >= 0) line = line.Remove(comment);
                line = line.Trim();
                if (line.StartsWith("#"))
                    sections[line.Substring(1).Trim().ToUpperInvariant()] = rows = new List<string[]>();
                else if (line != "" && rows != null)
                    rows.Add(line.Split(','));
            }
            return sections;
        }

        public static List<string[]> Rows(Dictionary<string, List<string[]>> sections, string name)
        {
            List<string[]> rows;
            return sections.TryGetValue(name, out rows) ? rows : new List<string[]>();
        }

        /// <summary>
        /// The number in cell i of a row, or defaultValue when it is missing or not a number.
        /// </summary>
        public static double Number(string[] row, int i, double defaultValue)
        {
            double value;
            if (i < row.Length && double.TryParse(row[i].Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
                return value;
            return defaultValue;
        }
    }
}
