/*
 * Turns a string table, whose first cell in each row is a speed and whose later cells are values,
 * into one list of (speed, value) pairs per value column. The constructor builds the lists through
 * RefleshBuffer, which can be called again to replace them. The indexer, GetSpeedArray and
 * GetValueArray read one column's list, and HasValues tells a real column from the (0, 0)
 * placeholder. List index 0 holds the table's second column.
 */
using System.Collections.Generic;
using BveTool;
using BveTool.ParamLists;

namespace BveTool {
    class TableValueHolder {
        private List<List<TableValue>> buffer;
        private int maxRow;
        private int maxColumn;
        private int maxIndex;

        private List<TableValue> nullRow;
        public TableValueHolder(List<List<string>> stringList) {
            nullRow = new List<TableValue>();
            // One shared single-point (0, 0) list stands in for every column that yields no
            // numbers.
            nullRow.Add(new TableValue(0, 0));

            RefleshBuffer(stringList);
        }

        public bool RefleshBuffer(List<List<string>> stringList) {
            if (stringList == null) {
                buffer = null;
                maxRow = 0;
                maxColumn = 0;
                maxIndex = 0;
                return false;
            }
            buffer = new List<List<TableValue>>();
            //最大列数
            maxColumn = 0;
            foreach (List<string> r in stringList) {
                if (maxColumn < r.Count) { maxColumn = r.Count; }
            }
            // One list per value column: if the widest row has 4 cells, lists 0 to 2 are built
            // from cells 1 to 3.
            for (int c = 0; c < maxColumn - 1; c++){
                List<TableValue> rDoubleList = new List<TableValue>();
                foreach (List<string> r in stringList) {
                    // Rows too short for this column, and rows whose first cell is exactly "#",
                    // are skipped. A row whose speed or value fails to parse is dropped for this
                    // column only.
                    if (r.Count <= c + 1 || r[0] == "#") {
                        continue;
                    }
                    double s;
                    double v;
                    if (double.TryParse(r[0], out s) && double.TryParse(r[c + 1], out v)) {
                        rDoubleList.Add(new TableValue(s, v));
                    }
                }
                // Adding the placeholder keeps each list index matched to its column even when a
                // column is empty.
                if (rDoubleList.Count == 0) {
                    buffer.Add(nullRow);
                } else {
                    buffer.Add(rDoubleList);
                }
            }
            maxIndex = buffer.Count;
            return true;
        }

        /// <summary>
        /// 速度の配列を取得する．パラメータ関数プロットで使う．
        /// </summary>
        public double[] GetSpeedArray(int index) {
            // An index out of range, or no table, returns null instead of throwing.
            if (buffer == null || index < 0 || index >= buffer.Count) {
                return null;
            }
            double[] a = new double[buffer[index].Count];
            for (int i = 0; i < buffer[index].Count; i++) {
                a[i] = buffer[index][i].Speed;
            }
            return a;
        }

        /// <summary>
        /// 指定されたインデックスの値の配列を取得する．パラメータ関数プロットで使う．
        /// </summary>
        public double[] GetValueArray(int index) {
            // Same guard as GetSpeedArray: no table or a bad index returns null.
            if (buffer == null || index < 0 || index >= buffer.Count) {
                return null;
            }
            double[] value = new double[buffer[index].Count];
            for (int i = 0; i < buffer[index].Count; i++) {
                value[i] = buffer[index][i].Value;
            }
            return value;
        }



        /// <summary>
        /// Returns false for null, for fewer than two points, or when the first point is (0, 0).
        /// The placeholder therefore reports no values, and so does a one-point table.
        /// </summary>
        public static bool HasValues(List<TableValue> tv) {
            if (tv == null) {
                return false;
            }

            if (tv.Count < 2) {
                return false;
            }
            if (tv[0].Speed == 0 && tv[0].Value == 0) {
                return false;
            }

            return true;
        }

        public List<TableValue> this[int index] {
            get {
                // A bad index gets a new single (0, 0) list, not the shared placeholder. A null
                // table has maxIndex 0, so it takes this branch too.
                if (0 <= index && index < maxIndex && buffer.Count != 0) {
                    return buffer[index];
                } else {
                    return new List<TableValue> { new TableValue(0, 0) };
                }
            }
        }

        /// <summary>
        /// テーブルバッファを取得する．
        /// </summary>
        public List<List<TableValue>> Buffer {
            // Null after RefleshBuffer is given a null table.
            get { return buffer; }
        }
        /// <summary>
        /// テーブルバッファの要素数を取得する．
        /// </summary>
        public int MaxIndex {
            get { return maxIndex; }
        }
    }
}
