/*
 * Parses rows of strings into numeric (x, y) points and keeps them twice: as a float PointF list
 * in Buffer and as parallel double lists in X and Y. GetArray later copies the points back out as
 * double arrays. A row is kept only when its first two cells both parse as numbers; any other row
 * is skipped without an error.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BveTool;
using BveTool.ParamLists;

namespace BveTool {
    class GraphcelDataHolder {
        private List<PointF> buffer;
        private List<double> x;
        private List<double> y;
        private int maxRow;
        private int maxColumn;
        private int maxIndex;

        private List<TableValue> nullRow;
        public List<double> X {
            get { return x; }
        }
        public List<double> Y {
            get { return y; }
        }
        public List<PointF> Buffer { get { return buffer; } set { buffer = value; } }

        public GraphcelDataHolder(List<List<string>> stringList) {
            // A null table leaves buffer, x and y all null, so X and Y return null and GetArray
            // returns false.
            if (stringList == null) {
                buffer = null;
                maxRow = 0;
                maxColumn = 0;
                return;
            }
            buffer = new List<PointF>();
            x = new List<double>();
            y = new List<double>();

            for (int i = 0; i < stringList.Count; i++) {
                try {
                    double xa, ya;
                    // A row with fewer than two cells, or a null row, throws here; the catch below
                    // skips that row and the loop goes on.
                    if (double.TryParse(stringList[i][0], out xa) && double.TryParse(stringList[i][1], out ya)) {
                        buffer.Add(new PointF((float)(xa), (float)ya));
                        x.Add(xa);
                        y.Add(ya);
                    }
                } catch {
                    continue;
                }
            }
        }

        public bool GetArray(ref double[] x, ref double[] y) {
            if (buffer == null) {
                return false;
            }
            x = new double[buffer.Count];
            y = new double[buffer.Count];
            for (int i = 0; i < buffer.Count; i++) {
                // Values are read from the float PointF, so the result has float precision rather
                // than the parsed double (0.1 comes back as 0.100000001490116).
                x[i] = buffer[i].X;
                y[i] = buffer[i].Y;
            }
            return true;
        }
    }
}
