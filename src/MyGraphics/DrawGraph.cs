/*
 * Renders a graph onto a Bitmap through one Graphics whose transform puts the origin at the lower
 * left: background, grid, axis numbers, curves, X-shaped cursor marks and vertical lines drawn by
 * inverting pixel colours. Values become pixels by multiplying with rateX and rateY, which are
 * width / MaxX and height / MaxY. There are two parallel pipelines. AddCurve and AddPoints convert
 * data to pixel arrays when they are added, and Draw paints those arrays. NewDraw instead converts
 * the value lists CurveSetPointsX/Y and CursorPointsX/Y with the current rates on every call.
 * ChangeSize replaces the bitmap and Graphics, rescales the stored pixel arrays and redraws, and
 * every finished paint or XOR line update raises ImageUpdate so a host can show the bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Drawing.Design;
using System.Drawing.Drawing2D;

namespace MyGraphics
{
    /// <summary>
    /// 2次元カーブ、カーソルを描く。座標軸は左下が原点。
    /// </summary>
    internal class DrawGraph
    {
        /// <summary>
        /// The Graphics on the current bitmap carries the lower-left flip at all times except
        /// briefly inside drawNumber; ChangeSize disposes it and replaces it together with the
        /// bitmap.
        /// </summary>
        private Graphics g;
        private Bitmap bitmap;
        private int width;
        private int height;
        /// <summary>
        /// Half-length in pixels of each diagonal of a cursor mark, so with 3 a mark spans from x-3
        /// to x+3, seven pixels each way.
        /// </summary>
        private int cursorSize;
        private double minX;
        private double maxX;
        private double minY;
        private double maxY;
        /// <summary>
        /// Value step between grid lines and axis labels; with MaxX 160 and IntervalX 10 the loops
        /// run i = 0..16 and draw 17 vertical lines.
        /// </summary>
        private double intervalX;
        private double intervalY;
        /// <summary>
        /// Pixels per value unit; ToPointF, newDrawCursors and DrawVerticalXorLine multiply data
        /// values by these.
        /// </summary>
        private double rateX;
        private double rateY;
        private Color bgColor;
        private Color gridColor;
        private Color fontColor;
        private Color cursorColor;
        /// <summary>
        /// Pixel-space point arrays for Draw, paired by index with curvePens; AddCurve always
        /// appends to both lists together.
        /// </summary>
        private List<PointF[]> points;
        private List<Pen> curvePens;
        private List<List<Pen>> multiCurvePens;
        /// <summary>
        /// Pixel-space cursor arrays for Draw, paired by index with cursorPens and filled by
        /// AddPoints.
        /// </summary>
        private List<PointF[]> cursors;
        private List<Pen> cursorPens;
        /// <summary>
        /// Value-space data for NewDraw: curve i uses CurveSetPointsX[i] and CurveSetPointsY[i]
        /// with curvePens[i], converted with the rates at draw time.
        /// </summary>
        private List<List<double>> curveSetPointsX;
        private List<List<double>> curveSetPointsY;
        private List<double> cursorPointsX;
        private List<double> cursorPointsY;
        private bool enableGrid;
        private bool enableNums;
        private bool enableCurves;
        private bool enableCursors;
        private bool antiAliasing;
        /// <summary>
        /// Pixel column of the vertical XOR line last drawn by DrawVerticalXorLine, or int.MinValue
        /// when there is nothing to erase.
        /// </summary>
        private int prevCursorLinePos;

        public Bitmap Bitmap
        {
            get { return bitmap; }
            set { bitmap = value; }
        }
        /// <summary>
        /// Width and Height only store the number; the bitmap and Graphics keep their size, while
        /// XValuePerPixel, YValuePerPixel and GetCoordinateString read these fields directly and
        /// follow the new value.
        /// </summary>
        public int Width
        {
            get { return width; }
            set { width = value; }
        }
        public int Height
        {
            get { return height; }
            set { height = value; }
        }
        public double RateX
        {
            get { return rateX; }
        }
        public double RateY
        {
            get { return rateY; }
        }
        public List<Pen> CurvePens
        {
            get { return curvePens; }
            set { curvePens = value; }
        }
        public List<List<double>> CurveSetPointsX
        {
            get { return curveSetPointsX; }
            set { curveSetPointsX = value; }
        }
        public List<List<double>> CurveSetPointsY
        {
            get { return curveSetPointsY; }
            set { curveSetPointsY = value; }
        }
        public List<double> CursorPointsX
        {
            get { return cursorPointsX; }
            set { cursorPointsX = value; }
        }
        public List<double> CursorPointsY
        {
            get { return cursorPointsY; }
            set { cursorPointsY = value; }
        }
        /// <summary>
        /// The smoothing mode lives on the current Graphics; ChangeSize creates a new Graphics with
        /// the default mode while antiAliasing keeps its value, so the property has to be set again
        /// after a resize to take effect.
        /// </summary>
        public bool AntiAliasing
        {
            get { return antiAliasing; }
            set
            {
                antiAliasing = value;
                if (antiAliasing)
                    g.SmoothingMode = SmoothingMode.AntiAlias;
                else
                    g.SmoothingMode = SmoothingMode.Default;
            }
        }
        /// <summary>
        /// 引数としてBitmapを指定する。
        /// </summary>
        /// <param name="bmp"></param>
        public DrawGraph(Bitmap bmp)
        {
            // All lists start empty so the Add methods and draw loops work on a fresh instance
            // without null checks failing.
            this.points = new List<PointF[]>();
            this.cursors = new List<PointF[]>();
            this.curvePens = new List<Pen>();
            this.cursorPens = new List<Pen>();
            this.multiCurvePens = new List<List<Pen>>();
            this.curveSetPointsX = new List<List<double>>();
            this.curveSetPointsY = new List<List<double>>();
            this.cursorPointsX = new List<double>();
            this.cursorPointsY = new List<double>();

            this.bitmap = bmp;
            // Drawing goes straight into the caller's bitmap, which the Bitmap property returns
            // until ChangeSize swaps it.
            this.g = Graphics.FromImage(this.bitmap);

            this.width = this.bitmap.Width;
            this.height = this.bitmap.Height;

            // Default scale: for a 320x200 bitmap rateX is 320 / 160 = 2 and rateY is 200 / 4 = 50
            // pixels per unit.
            this.maxX = 160;
            this.maxY = 4;
            this.intervalX = 10;
            this.intervalY = 1;
            this.rateX = this.width / maxX;
            this.rateY = this.height / maxY;
            this.cursorSize = 3;

            this.bgColor = Color.Black;
            this.gridColor = Color.FromArgb(64, 64, 64);
            this.fontColor = Color.FromArgb(96, 96, 96);
            this.cursorColor = Color.White;
            this.enableGrid = true;
            this.enableNums = true;
            this.enableCurves = true;
            this.enableCursors = true;

            // The no-op handler keeps ImageUpdate non-null, so the direct invocations in Draw,
            // NewDraw and DrawVerticalXorLine do not throw when no host has subscribed.
            this.ImageUpdate += new EventHandler((a, b) => { });

            // The flip is applied last because it needs this.height and must start from the
            // identity transform of a new Graphics.
            this.graphicsTransform();
        }
        /// <summary>
        /// 図の幅高さを変更。Graphicsとして用いるBitmapもやり直し。
        /// </summary>
        /// <param name="w"></param>
        /// <param name="h"></param>
        public void ChangeSize(int w, int h)
        {
            // A new Bitmap object replaces the old one rather than resizing it, so a host has to
            // read Bitmap again after this call.
            this.bitmap = new Bitmap(w, h);
            this.g.Dispose();
            this.g = Graphics.FromImage(this.bitmap);

            #region 伸縮後の幅に合わせてカーソルおよびカーブの座標補正
            // Pixel coordinates are scaled by new size over old size while this.width and
            // this.height still hold the old values, which is why those fields are updated only
            // afterwards; 320 to 640 doubles every X. The arrays are rewritten in place, so arrays
            // that were passed to AddCurve or AddPoints change as well.
            List<PointF[]> pointsNew = new List<PointF[]>();
            foreach (PointF[] ps in this.points)
            {
                PointF[] psNew = new PointF[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                    ps[i] = new PointF(ps[i].X * w / this.width, ps[i].Y * h / this.height);
                pointsNew.Add(ps);
            }
            this.points = pointsNew;

            List<PointF[]> cursorsNew = new List<PointF[]>();
            foreach (PointF[] ps in this.cursors)
            {
                PointF[] psNew = new PointF[ps.Length];
                for (int i = 0; i < ps.Length; i++)
                    ps[i] = new PointF(ps[i].X * w / this.width, ps[i].Y * h / this.height);
                cursorsNew.Add(ps);
            }
            this.cursors = cursorsNew;
            #endregion

            this.width = w;
            this.height = h;
            // Value-based curves and the cursor line take the rates of the new size, and the new
            // Graphics gets the lower-left flip.
            this.rateX = this.width / maxX;
            this.rateY = this.height / maxY;
            this.graphicsTransform();

            // The redraw uses the Draw pipeline, not NewDraw.
            this.Draw();
        }
        /// <summary>
        /// 座標を、左下が原点となるように変更する。
        /// </summary>
        /// 
        private void graphicsTransform()
        {
            // Together the two calls map world y to device row height-1-y, so y = 0 is the bottom
            // row; they must be applied to an identity transform or the flips stack up.
            this.g.ScaleTransform(1f, -1f);
            this.g.TranslateTransform(0, -this.height + 1);
        }
        /// <summary>
        /// 条件に従って、新しい画像をBitmapに書き込む。
        /// </summary>
        public void Draw()
        {
            // New GDI objects are made for each call and disposed at the end.
            Pen gridPen = new Pen(this.gridColor);
            Brush fontBrush = new SolidBrush(this.fontColor);
            Font numFont = new Font("MS UI Gothic", 9);
            Brush bgBrush = new SolidBrush(this.bgColor);

            this.g.FillRectangle(bgBrush, this.g.VisibleClipBounds);

            // Each layer paints over the previous one, so curves lie over the grid and cursors
            // over the curves.
            if (this.enableGrid)
                this.drawGrid(gridPen);
            if (this.enableNums)
                this.drawNumber(numFont, fontBrush);
            if (this.enableCurves)
                this.drawCurves();
            if (this.enableCursors)
                this.drawCursors();

            // XOR lines come last because they invert whatever pixels are already there.
            this.drawXorLines();                                // リソースをいっぱい食っている
            gridPen.Dispose(); fontBrush.Dispose(); numFont.Dispose(); bgBrush.Dispose();

            this.ImageUpdate(this, EventArgs.Empty);
            // The full repaint wiped any line drawn by DrawVerticalXorLine, so the sentinel stops
            // its next call from inverting that old column back.
            this.prevCursorLinePos = int.MinValue;
        }

        /// <summary>
        /// 登録された XOR 線のリスト
        /// </summary>
        List<XorVerticalLine> xorVerticalLines = new List<XorVerticalLine>();

        /// <summary>
        /// 追加され自分の Update イベントに登録された XOR 線を 
        /// Bitmap に描く。リソースを食っている。
        /// </summary>
        private void drawXorLines()
        {
            // 1 / XValuePerPixel equals width / maxX, the pixels per X value; the check skips the
            // division when maxX is 0.
            if (this.XValuePerPixel != 0.0)
            {
                foreach (var line in this.xorVerticalLines)
                {
                    // ※描いて消している。結局、前の線があれば消している。
                    line.PrevCursorLinePos = int.MinValue;          // initとおなじ
                    line.DrawXorLine(this.bitmap, 1.0 / this.XValuePerPixel);
                }
            }
        }

        /// <summary>
        /// Same layering as Draw, but curves and cursors are built from the value lists with the
        /// current rates, and no XOR lines are painted.
        /// </summary>
        public void NewDraw()
        {
            Pen gridPen = new Pen(this.gridColor);
            Brush fontBrush = new SolidBrush(this.fontColor);
            Font numFont = new Font("MS UI Gothic", 9);
            Brush bgBrush = new SolidBrush(this.bgColor);

            this.g.FillRectangle(bgBrush, this.g.VisibleClipBounds);

            if (this.enableGrid)    this.drawGrid(gridPen);
            if (this.enableNums)    this.drawNumber(numFont, fontBrush);
            if (this.enableCurves)  this.newDrawCurves();

            if (this.enableCursors) this.newDrawCursors();
            gridPen.Dispose(); fontBrush.Dispose(); numFont.Dispose(); bgBrush.Dispose();

            this.ImageUpdate(this, EventArgs.Empty);
            this.prevCursorLinePos = int.MinValue;
        }
        /// <summary>
        /// bitmap に Grid を描く。
        /// </summary>
        /// <param name="pen"></param>
        private void drawGrid(Pen pen)
        {
            // Example: width 320, MaxX 160, IntervalX 10 gives a spacing of 20 pixels; height 200,
            // MaxY 4, IntervalY 1 gives horizontal lines every 50 pixels.
            for (int i = 0; i <= this.MaxX / this.IntervalX; i++)
            {
                this.g.DrawLine(pen, i * (float)(this.width / this.MaxX * this.IntervalX), 0, i * (float)(this.width / this.MaxX * this.IntervalX), (float)this.height - 1);
            }
            for (int i = 0; i <= this.MaxY / this.IntervalY; i++)
            {
                this.g.DrawLine(pen, 0, i * (float)(this.height / this.MaxY * this.IntervalY), (float)this.width - 1, i * (float)(this.height / this.MaxY * this.IntervalY));
            }
        }
        /// <summary>
        /// bitmap に座標の数字を描く。
        /// </summary>
        /// <param name="font"></param>
        /// <param name="brush"></param>
        private void drawNumber(Font font, Brush brush)
        {
            for (int i = 0; i <= this.MaxX / this.IntervalX; i++)
            {
                // The transform is reset so the text is not mirrored by the flip; coordinates in
                // these loops are device pixels from the top, and graphicsTransform restores the
                // flip afterwards.
                this.g.ResetTransform();
                // Labels of 100 and over are shifted 10 pixels left instead of 7 to centre the
                // wider text on its grid line; every X label sits 12 pixels above the bottom edge.
                if (i * this.IntervalX < 100)
                    this.g.DrawString(Convert.ToString(i * this.IntervalX), font, brush, i * (int)(this.width / this.MaxX * this.IntervalX) - 7, this.height - 12);
                else
                    this.g.DrawString(Convert.ToString(i * this.IntervalX), font, brush, i * (int)(this.width / this.MaxX * this.IntervalX) - 10, this.height - 12);
                this.graphicsTransform();
            }
            for (int i = 0; i <= this.MaxY / this.IntervalY; i++)
            {
                this.g.ResetTransform();
                // Y labels are placed at device y = height - i * spacing, so with height 200 and
                // spacing 50 the label "2" is drawn at y 100.
                this.g.DrawString(Convert.ToString(i * this.IntervalY), font, brush, -1, this.height - i * (int)(this.height / this.MaxY * this.IntervalY) + 0);
                this.graphicsTransform();
            }

        }
        /// <summary>
        /// Bitmap にデータの点を描く。
        /// </summary>
        private void drawCurves()
        {
            // Curves and pens are paired by index up to the shorter list, and a failing DrawLines
            // is swallowed so the later curves still paint.
            if (this.curvePens != null && this.points != null)
                for (int i = 0; i < Math.Min(this.curvePens.Count, this.points.Count); i++)
                {
                    try
                    {
                        this.g.DrawLines(this.curvePens[i], points[i]);
                    }
                    catch { }
                }
        }

        private void newDrawCurves()
        {
            if (this.curvePens != null && this.curveSetPointsX != null && this.curveSetPointsY != null)
            {
                // The outer try ends the whole pass on failures outside DrawLines, such as a null
                // inner list.
                try
                {
                    // Only indices present in the X, Y and pen lists are drawn, and each curve
                    // uses the shorter of its X and Y lists, so 5 X and 3 Y values give 3 points.
                    int drawCount = Math.Min(Math.Min(this.curveSetPointsX.Count, this.curveSetPointsY.Count), this.curvePens.Count);
                    for (int i = 0; i < drawCount; i++)
                    {
                        var points = new List<PointF>();
                        for (int j = 0; j < Math.Min(this.curveSetPointsX[i].Count, this.curveSetPointsY[i].Count); j++)
                        {
                            points.Add(this.ToPointF(this.CurveSetPointsX[i][j], this.curveSetPointsY[i][j]));
                        }

                        try
                        {
                            // DrawLines needs at least two points; a curve with fewer throws here
                            // and is skipped.
                            this.g.DrawLines(this.curvePens[i], points.ToArray());
                        }
                        catch (Exception)
                        { }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Bitmap にデータのカーソルを描く。
        /// </summary>
        private void drawCursors()
        {
            // Each cursor array is painted as X marks with the pen at the same index; AddPoints
            // adds pen and array together.
            if (this.cursorPens != null && this.cursors != null)
                for (int i = 0; i < Math.Min(this.cursorPens.Count, this.cursorPens.Count); i++)
                {
                    for (int j = 0; j < this.cursors[i].Length; j++)
                    {
                        try
                        {
                            // Two diagonals through the truncated point form the X; a point at
                            // (10.7, 20) with size 3 draws (7,17)-(13,23) and (7,23)-(13,17).
                            this.g.DrawLine(this.cursorPens[i], (int)this.cursors[i][j].X - this.cursorSize, (int)this.cursors[i][j].Y - this.cursorSize, (int)this.cursors[i][j].X + this.cursorSize, (int)this.cursors[i][j].Y + this.cursorSize);
                            this.g.DrawLine(this.cursorPens[i], (int)this.cursors[i][j].X - this.cursorSize, (int)this.cursors[i][j].Y + this.cursorSize, (int)this.cursors[i][j].X + this.cursorSize, (int)this.cursors[i][j].Y - this.cursorSize);
                        }
                        catch { }
                    }
                }
        }

        private void newDrawCursors()
        {
            if (this.CursorPointsX != null && this.CursorPointsY != null)
            {
                for (int i = 0; i < Math.Min(this.CursorPointsX.Count, this.CursorPointsY.Count); i++)
                {
                    try
                    {
                        // Values are converted at draw time and drawn with the stock white pen,
                        // not with cursorPens.
                        int x = (int)(this.cursorPointsX[i] * this.rateX);
                        int y = (int)(this.cursorPointsY[i] * this.rateY);
                        this.g.DrawLine(Pens.White, x - this.cursorSize, y - this.cursorSize, x + this.cursorSize, y + this.cursorSize);
                        this.g.DrawLine(Pens.White, x - this.cursorSize, y + this.cursorSize, x + this.cursorSize, y - this.cursorSize);
                    }
                    catch (Exception)
                    {
                        MessageBox.Show("");
                    }
                }
            }
        }
        /// <summary>
        /// 指定したペンを呼んで、指定した座標群を繋げた線をデータ線に追加する。
        /// 戻り値＝成功したか
        /// </summary>
        /// <param name="pen"></param>
        /// <param name="p"></param>
        public bool AddCurve(Pen pen, PointF[] p)
        {
            // Rejects a null pen, a null array and fewer than two points, the minimum DrawLines
            // accepts; the array itself is stored, so ChangeSize's in-place rescale reaches it.
            if (pen == null)
                return false;
            if (p == null)
                return false;
            if (p.Length < 2)
                return false;

            this.curvePens.Add(pen);
            this.points.Add(p);

            return true;
        }

        public bool AddCurve(Pen pen, double[] x, double[] y)
        {
            if (x == null)
                return false;
            if (y == null)
                return false;
            // Only the shorter length is used, and conversion happens now with the current rates,
            // so later MaxX or MaxY changes do not move this curve while ChangeSize does rescale
            // it.
            int number = Math.Min(x.Length, y.Length);
            if (number < 2)
                return false;
            if (pen == null)
                return false;
            PointF[] p = new PointF[number];
            for (int i = 0; i < number; i++)
            {
                p[i] = this.ToPointF(x[i], y[i]);
            }

            if (this.AddCurve(pen, p))
                return true;

            return false;
        }

        public bool AddCurve(Color color, PointF[] p)
        {
            // A new Pen is created on each call and kept in curvePens.
            if (AddCurve(new Pen(color), p))
                return true;

            return false;
        }

        public bool AddCurve(Color color, double[] x, double[] y)
        {
            if (AddCurve(new Pen(color), x, y))
                return true;

            return false;
        }

        public void ClearCurve()
        {
            // Only Draw-pipeline curve data is dropped; CurveSetPointsX/Y used by NewDraw stay as
            // they are.
            this.curvePens = new List<Pen>();
            this.multiCurvePens = new List<List<Pen>>();
            this.points = new List<PointF[]>();
        }

        /// <summary>
        /// 指定したペンを呼んで、指定した座標群に点を打つ。
        /// 戻り値＝成功したか
        /// </summary>
        /// <param name="pen"></param>
        /// <param name="x"></param>
        /// <param name="y"></param>
        public bool AddPoints(Pen pen, double[] x, double[] y)
        {
            if (x == null)
                return false;
            if (y == null)
                return false;
            int number = Math.Min(x.Length, y.Length);
            // Even sets of dots need at least two entries, the same rule as curves.
            if (number < 2)
                return false;
            if (pen == null)
                return false;
            PointF[] p = new PointF[number];
            for (int i = 0; i < number; i++)
            {
                p[i] = ToPointF(x[i], y[i]);
            }

            if (AddPoints(pen, p))
                return true;

            return false;
        }

        public bool AddPoints(Pen pen, PointF[] p)
        {
            if (pen == null)
                return false;
            if (p == null)
                return false;
            if (p.Length < 2)
                return false;

            // Stored in the cursor lists, so Draw paints each point as an X mark rather than
            // joining them with lines.
            this.cursorPens.Add(pen);
            this.cursors.Add(p);

            return true;
        }

        public void ClearPoints()
        {
            // Clears the cursor data of both pipelines.
            this.cursorPens = new List<Pen>();
            this.cursors = new List<PointF[]>();

            this.cursorPointsX = new List<double>();
            this.cursorPointsY = new List<double>();
        }

        public PointF ToPointF(double x, double y)
        {
            // With a 320x200 bitmap and default maxima, value (80, 2) becomes pixel (160, 100);
            // value 0 maps to pixel 0 and the Graphics flip puts it at the bottom.
            return new PointF((float)(x * this.rateX), (float)(y * this.rateY));
        }

        /// <summary>
        /// double型を指定して、垂直な線を引く。
        /// </summary>
        /// <param name="value"></param>
        public void DrawVerticalXorLine(double value)
        {
            // Truncation picks the column: rateX 2 and value 30.7 give column 61.
            int cursorLinePos = (int)(value * this.rateX);

            // Inverting a column twice restores it, so the old line is erased by drawing it once
            // more; an unchanged column is left alone, and columns outside 0..width-1, including
            // the int.MinValue sentinel, are skipped.
            if (cursorLinePos != prevCursorLinePos)
            {
                // 今の線を引く
                if (cursorLinePos >= 0 && cursorLinePos < this.width)
                    this.drawVerticalXorLine(cursorLinePos);
                // 前の線を消す
                if (prevCursorLinePos >= 0 && prevCursorLinePos < this.width)
                    this.drawVerticalXorLine(prevCursorLinePos);
            }

            prevCursorLinePos = cursorLinePos;

            // Raised even when the column did not change.
            this.ImageUpdate(this, EventArgs.Empty);
        }
        /// <summary>
        /// ピクセルを指定して、垂直な線を引く。
        /// </summary>
        /// <param name="pos"></param>
        private void drawVerticalXorLine(int pos)
        {
            // A one-pixel-wide copy of column pos, locked as 32bpp, so each row holds 4 bytes
            // (blue, green, red, alpha) and byte 4*i starts row i.
            Bitmap tmpBitmap = this.bitmap.Clone(new Rectangle(pos, 0, 1, this.bitmap.Height), this.bitmap.PixelFormat);
            BitmapData bits = tmpBitmap.LockBits(new Rectangle(0, 0, tmpBitmap.Width, tmpBitmap.Height), ImageLockMode.ReadWrite, PixelFormat.Format32bppArgb);
            IntPtr ptr = bits.Scan0;
            byte[] bitDatas = new byte[bits.Stride * tmpBitmap.Height];
            Marshal.Copy(ptr, bitDatas, 0, bitDatas.Length);

            for (int i = 0; i < bits.Height; i++)
            {
                // Bitwise NOT of blue, green and red inverts the colour and leaves alpha; applying
                // it twice gives back the original bytes.
                bitDatas[4 * i + 0] = (byte)(~bitDatas[4 * i + 0]);
                bitDatas[4 * i + 1] = (byte)(~bitDatas[4 * i + 1]);
                bitDatas[4 * i + 2] = (byte)(~bitDatas[4 * i + 2]);
            }

            Marshal.Copy(bitDatas, 0, ptr, bitDatas.Length);
            tmpBitmap.UnlockBits(bits);

            // The world transform flips y, and the negative destination height flips the image
            // again, so the column is painted upright over its original place.
            this.g.DrawImage(tmpBitmap, pos, tmpBitmap.Height - 1, 1, -tmpBitmap.Height);
            tmpBitmap.Dispose();
        }

        /// <summary>
        /// 外部に存在する slave を登録させ、update ハンドラーに線の描画を登録する。ここではバインドができない
        /// </summary>
        /// <param name="line"></param>
        public void AddVerticalXorLine(XorVerticalLine line)
        {
            // A null line is ignored; adding the same line twice subscribes twice and lists it
            // twice.
            if (line != null)
            {
                // 線の描画をアップデートイベントに登録
                line.Update += 
                    (s, e) =>
                    {
                        var l = s as XorVerticalLine;
                        if (l != null)
                        {
                            // Same guard and pixels-per-value argument as drawXorLines; the line
                            // draws directly into the bitmap, and ImageUpdate lets the host show
                            // the result.
                            if (this.XValuePerPixel != 0.0)
                            {
                                l.DrawXorLine(this.bitmap, 1.0 / this.XValuePerPixel);
                                this.ImageUpdate(this, EventArgs.Empty);
                            }
                        }
                    };
                // Listing the line lets Draw repaint it after each full redraw.
                this.xorVerticalLines.Add(line);
            }
        }

        #region イベント
        public event EventHandler ImageUpdate;
        #endregion
        #region プロパティ
        public bool EnableGrid
        { get { return this.enableGrid; } set { this.enableGrid = value; } }
        public bool EnableNums
        { get { return this.enableNums; } set { this.enableNums = value; } }
        public bool EnableCurves
        { get { return this.enableCurves; } set { this.enableCurves = value; } }
        public bool EnableCursors
        { get { return this.enableCursors; } set { this.enableCursors = value; } }

        public Color BgColor
        { get { return this.bgColor; } set { this.bgColor = value; } }
        public Color GridColor
        { get { return this.gridColor; } set { this.gridColor = value; } }
        public Color FontColor
        { get { return this.fontColor; } set { this.fontColor = value; } }

        public double MinX
        { get { return this.minX; } set { this.minX = value; } }
        public double MinY
        { get { return this.minY; } set { this.minY = value; } }
        public double MaxX
        {
            get { return this.maxX; }
            set
            {
                this.maxX = value;
                // Setting the Width property alone does not refresh rateX; it is recomputed only
                // here, in ChangeSize and in the constructor. A value of zero gives an infinite rate.
                this.rateX = this.width / value;
            }
        }
        public double MaxY
        {
            get { return this.maxY; }
            set
            {
                this.maxY = value;
                // Example: height 200 and MaxY 8 give rateY 25, so the value 4 sits 100 pixels
                // above the bottom.
                this.rateY = this.height / value;
            }
        }
        public double IntervalX
        { get { return this.intervalX; } set { this.intervalX = value; } }
        public double IntervalY { get { return this.intervalY; } set { this.intervalY = value; } }

        public double XValuePerPixel
        {
            get
            {
                // Example: 160 / 320 = 0.5 value per pixel; its reciprocal equals rateX.
                return this.maxX / this.width;
            }
        }
        public double YValuePerPixel
        {
            get
            {

                return this.maxY / this.height;

            }
        }
        #endregion
        #region メソッド
        /// <summary>
        /// MouseEventから取られた座標座標を文字列にして返す。
        /// </summary>
        /// <param name="e"></param>
        /// <returns></returns>
        public string GetCoordinateString(MouseEventArgs e)
        {
            // Converts a mouse pixel to values, flipping Y into the lower-left origin: with width
            // 320, height 200 and default maxima, e.X 100 gives 50 and e.Y 0 gives row 199, which
            // is 3.98.
            return (this.maxX / this.width * e.X).ToString() + ", " + (this.maxY / this.height * (this.height - e.Y - 1)).ToString();
        }
        /// <summary>
        /// MouseEventから取られた座標座標をフォーマットを指定して文字列にして返す。
        /// </summary>
        /// <param name="e"></param>
        /// <param name="formatX"></param>
        /// <param name="formatY"></param>
        /// <returns></returns>
        public string GetCoordinateString(MouseEventArgs e, string formatX, string formatY)
        {
            // Same conversion as the overload above, with numeric format strings applied to each
            // axis.
            return (this.maxX / this.width * e.X).ToString(formatX) + ", " + (this.maxY / this.height * (this.height - e.Y - 1)).ToString(formatY);
        }
        #endregion
    }
}
