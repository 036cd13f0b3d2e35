/*
 * Loads a delimited text file into an in-memory grid of strings, then answers typed reads by row
 * and column, or by a case-insensitive label in the first column. The constructor does the whole
 * load once, and every later read goes against the stored table. Rows are padded to equal length
 * so that index access stays in range. A separate static parser turns comma-separated data into
 * per-column arrays of (x, y) pairs. Most failures show a warning message box and come back as an
 * empty table, a default value or null.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using Microsoft.VisualBasic.FileIO;

namespace MyFileIO
{
    public class CsvManager
    {
        /// <summary>
        /// Holds one list of cells per input line; after a full load every row has as many cells as
        /// the widest line.
        /// </summary>
        List<List<String>> stringTable;
        /// <summary>
        /// Maps each row's lower-cased first cell to that row's index; it is filled once during
        /// loading.
        /// </summary>
        Dictionary<string, int> labelDictionary;

        public List<List<string>> StringList { get { return stringTable; } }
        /// <summary>
        /// Counts columns up to the rightmost non-empty cell in any row, so it can be smaller than
        /// the padded row length; the label and series methods take their bounds from it.
        /// </summary>
        public int MaxColumn { get { return maxColumn; } }
        public int MaxRow { get { return maxRow; } }

        int maxColumn, maxRow;

        // constructor
        public CsvManager(string filepath)
        {
            // The encoding name is passed to Encoding.GetEncoding.
            loadCsv(filepath, "UTF-8");
        }

        public CsvManager(string filepath, string encoding)
        {
            loadCsv(filepath, encoding);
        }

        // CSVのロード
        // この関数は例外を投げない
        //
        // in
        //   filepath : ロードするファイルのパス
        //
        // out
        //   なし。作成したstringTableをthisにセットするだけ。
        //
        // 例外
        //   try catch節で必ずキャッチし，
        //   重大なものは警告ダイアログを通知して終了する．
        private void loadCsv(string filepath, string encoding)
        {
            // Resetting first means no early return below leaves these fields null.
            stringTable = new List<List<string>>();
            labelDictionary = new Dictionary<string, int>();
            maxColumn = 0;
            maxRow = 0;

            // An empty path gives an empty table and shows no dialog.
            if (filepath == "") return;        // 空文字列はオープンしない

            try
            {
                //check existance
                if (!File.Exists(filepath))
                {
                    notExistDialog(filepath);
                    return;
                }

                //check emptiness
                FileInfo fi = new FileInfo(filepath);
                if (fi.Length == 0)
                {
                    emptyOpenedDialog();
                    return;
                }
                // FileShare.ReadWrite lets the file be read while another process holds it open
                // for writing.
                using (var fs = new System.IO.FileStream(filepath, System.IO.FileMode.Open,
                    System.IO.FileAccess.Read, System.IO.FileShare.ReadWrite))
                using (var sr = new System.IO.StreamReader(fs, System.Text.Encoding.GetEncoding(encoding)))
                {
                    // The delimiter follows the extension: ".csv" splits on commas, and anything
                    // else, including ".txt", splits on tabs.
                    char lsep = '\t';	// default delim
                    if (Path.GetExtension(filepath) == ".csv") lsep = ',';
                    if (Path.GetExtension(filepath) == ".txt") lsep = '\t';
                    while (sr.EndOfStream == false)
                    {
                        string part = sr.ReadLine();
                        // Everything from the first "#" onward is dropped, so a line starting with
                        // "#" becomes a single empty cell, and a "#" inside a value is cut the
                        // same way.
                        int indexOfCommentOuts = part.IndexOf("#");

                        if (indexOfCommentOuts >= 0)
                            part = part.Remove(indexOfCommentOuts);
                        // This is a plain split with no quote handling: a,"b,c" gives three cells.
                        string[] cells = part.Split(new char[] { lsep });
                        stringTable.Add(new List<string>(cells));

                        maxColumn = Math.Max(maxColumn, cells.Length);
                    }
                    maxRow = stringTable.Count;
                }
            }
            catch
            {
                // A read or decode error ends the load here, before padding and label indexing.
                readFailedDialog(filepath);
                return;
            }

            // Padding guarantees that stringTable[r][c] exists for every c below the widest width,
            // which the later index accesses depend on.
            foreach (List<string> s in stringTable)
            {
                for (int i = s.Count; i < maxColumn; i++)
                {
                    s.Add("");
                }
            }

            // When two rows share a first cell ignoring case, the later row's index is kept.
            for (int i = 0; i < stringTable.Count; i++)
            {
                try { labelDictionary[stringTable[i][0].ToLower()] = i; }
                catch { ; }
            }

            // Example: rows "a,1,," and "b,2" are padded to four cells, the rightmost non-empty
            // index is 1, and maxColumn becomes 2. If every cell is empty, this stays -1 and
            // maxColumn becomes 0.
            int maxnnzCol = -1;

            foreach (List<string> s in stringTable)
            {
                for (int x = s.Count - 1; x >= 0; x--)
                {
                    if (s[x] != "")
                    {
                        maxnnzCol = Math.Max(maxnnzCol, x);
                        break;
                    }
                }
            }
            maxColumn = maxnnzCol + 1;
        }

        // 文字列を読むメソッド。
        public string ReadString(int row, int col)
        {
            // A negative or too-large index throws inside the try and comes back as "".
            try { return stringTable[row][col]; }
            catch { return ""; }
        }

        // 整数値を読むメソッド。読めない場合は0を返す
        public int ReadInt(int row, int col)
        {
            int value;
            // TryParse leaves value at 0 on failure, so text and empty cells read as 0, and an
            // out-of-range index is caught and also gives 0; parsing follows the current culture.
            try { int.TryParse(stringTable[row][col], out value); }
            catch { return 0; }
            return value;
        }

        // 実数値を読むメソッド。読めない場合は0を返す
        public double ReadDouble(int row, int col)
        {
            double value;
            try { double.TryParse(stringTable[row][col], out value); }
            catch { return 0; }
            return value;
        }

        // 指定ラベルの文字列を読むメソッド。見つからなかったらデフォルトを返す。
        // indexが負だったり、大きすぎるときもデフォルトを返す
        public string GetStringByLabel(string label, int index, string defaultValue)
        {
            // index counts the value cells after the label cell, so index 0 reads column 1; with
            // maxColumn 3, only indices 0 and 1 pass.
            if (index < 0 || index >= maxColumn - 1) return defaultValue;   // オーバーランを防止

            try
            {
                int targetRow;
                // The lookup ignores case because the keys were stored lower-cased; a null label
                // throws here, and the catch returns the default.
                if (labelDictionary.TryGetValue(label.ToLower(), out targetRow))
                {
                    // An empty cell is treated as missing.
                    if (stringTable[targetRow][index + 1] != "")
                        return stringTable[targetRow][index + 1];
                    else
                        return defaultValue;
                }
                else
                    return defaultValue;
            }
            catch { return defaultValue; }
        }


        // 指定ラベルの整数値を読むメソッド。見つからなかったらデフォルトを返す。
        // indexが負だったり、大きすぎるときもデフォルトを返す
        public int GetIntByLabel(string label, int index, int defaultValue)
        {
            if (index < 0 || index >= maxColumn - 1) return defaultValue;   // オーバーランを防止

            try
            {
                int targetRow;
                if (labelDictionary.TryGetValue(label.ToLower(), out targetRow))
                {
                    int value;
                    // Unlike ReadInt, an unparseable cell gives defaultValue rather than 0.
                    if (int.TryParse(stringTable[targetRow][index + 1], out value))
                        return value;
                    else
                        return defaultValue;
                }
                else
                    return defaultValue;
            }
            catch { return defaultValue; }
        }

        // 指定ラベルの実数値を読むメソッド。見つからなかったらデフォルトを返す。
        // indexが負だったり、大きすぎるときもデフォルトを返す
        public double GetDoubleByLabel(string label, int index, double defaultValue)
        {
            if (index < 0 || index >= maxColumn - 1) return defaultValue;   // オーバーランを防止

            try
            {
                int targetRow;
                if (labelDictionary.TryGetValue(label.ToLower(), out targetRow))
                {
                    double value;
                    if (double.TryParse(stringTable[targetRow][index + 1], out value))
                        return value;
                    else
                        return defaultValue;
                }
                else
                    return defaultValue;
            }
            catch { return defaultValue; }
        }


        /// <summary>
        /// Builds one sorted x-to-y map per value column, with column 0 as x. The result holds
        /// maxColumn - 1 maps, and none when maxColumn is 0 or 1.
        /// </summary>
        public List<SortedList<double, double>> GetSortedLists()
        {
            List<SortedList<double, double>> result = new List<SortedList<double, double>>();
            for (int i = 0; i < maxColumn - 1; i++)
            {
                SortedList<double, double> sortedList = new SortedList<double, double>();
                for (int j = 0; j < maxRow; j++)
                {
                    double k, v;
                    // A row is skipped when either its key or its value does not parse, so header
                    // and blank rows drop out.
                    if (double.TryParse(stringTable[j][0], out k) && double.TryParse(stringTable[j][i + 1], out v))
                    {
                        // The indexer replaces an existing key, so when an x value repeats, the
                        // later row's y is kept.
                        try { sortedList[k] = v; }
                        catch { ; }
                    }
                }
                result.Add(sortedList);
            }

            return result;
        }


        /// <summary>
        /// Removes rows whose cells are all empty or whose first cell is exactly "#", then updates
        /// MaxRow and returns true. maxColumn and the row indices stored in the label map are left
        /// unchanged.
        /// </summary>
        public bool DeleteCommentRows()
        {
            stringTable.RemoveAll(new Predicate<List<string>>(checkLine));
            maxRow = stringTable.Count;

            return true;
        }

        private static bool checkLine(List<string> s)
        {
            // The loader cuts a line at "#", so a comment line is left as a row of empty cells.
            if (s.TrueForAll(c => c == "")) return true;
            if (s[0] == "#") return true;
            return false;
        }

        // ALGLIB仕様 (doubleを2次元配列データにしてCSVを取得)
        //
        // in
        //   filepath : ロードするファイルのパス
        //
        // out
        //   out : double型2次元配列データの[横列配列]
        //
        // 例外
        //   try catch節で必ずキャッチし，
        //   重大なものは警告ダイアログを通知しつつ，Table型の結果をnullで返す．
        public static double[][,] CsvFileParser(string filepath)
        {
            // Each non-comment line is read as fields, and each value column is then paired with
            // column 0 into its own two-column array.
            List<string[]> allData = new List<string[]>();
            double[][,] result;
            int maxCol = 0;
            try
            {
                FileInfo fi = new FileInfo(filepath);
                // A missing file makes this Length access throw, and the outer catch turns that
                // into a dialog and null.
                if (fi.Length == 0)
                {
                    emptyOpenedDialog();
                    return null;
                }

                /* === CSVデータの読み込み === */
                using (TextFieldParser parser = new TextFieldParser(filepath))
                {
                    // Unlike loadCsv, TextFieldParser honours quoted fields, so a comma inside
                    // quotes stays in one field.
                    parser.TextFieldType = FieldType.Delimited;
                    parser.SetDelimiters(",");
                    while (parser.EndOfData == false)
                    {
                        string[] fields = parser.ReadFields();
                        // Only lines whose first field starts with "#" are skipped; a "#" later in
                        // a line is kept as data.
                        if (!fields[0].StartsWith("#"))
                        {
                            if (maxCol < fields.Length) { maxCol = fields.Length; }
                            allData.Add(fields);
                        }
                    }
                }

                // One array is made per value column, shaped [rows, 2] with x in slot 0 and that
                // column's value in slot 1. If no data rows remain, maxCol is 0, the negative size
                // throws, and the call returns null.
                result = new double[maxCol - 1][,];
                for (int eachcol = 0; eachcol < maxCol - 1; eachcol++)
                {
                    result[eachcol] = new double[allData.Count, 2];
                    for (int row = 0; row < allData.Count; row++)
                    {
                        double value;
                        // An unparseable cell becomes 0 rather than being skipped, so every row
                        // keeps its position.
                        double.TryParse(allData[row][0], out value);
                        result[eachcol][row, 0] = value;

                        try
                        {
                            double value2;
                            // A row shorter than the widest one throws here. For example, "0,1,2"
                            // followed by "1,3" fails on the second row's third field, and the
                            // whole call returns null.
                            double.TryParse(allData[row][eachcol + 1], out value2);
                            result[eachcol][row, 1] = value2;
                        }
                        catch
                        {
                            readFailedDialog();
                            return null;
                        }
                    }
                }
            }
            catch
            {
                readFailedDialog();
                return null;
            }

            return result;
        }

        private static void emptyOpenedDialog()
        {
        }

        private static void notExistDialog(string path)
        {
            // Shows a warning that names the full path.
            MessageBox.Show(path + "が見つかりません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void readFailedDialog()
        {
            MessageBox.Show("ファイルの読み込みに失敗しました。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void readFailedDialog(string path)
        {
            // Shows only the file name, without its directory.
            MessageBox.Show(Path.GetFileName(path) + "の読み込みに失敗しました。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        private static void invalidFiletypeDialog(string filepath, string filetype)
        {
            MessageBox.Show(filepath + "は有効な" + filetype + "ではありません。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }
    }
}
