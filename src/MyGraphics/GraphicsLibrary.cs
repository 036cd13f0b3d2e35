/*
 * Pixel-level helpers for System.Drawing bitmaps. ProcessBitmap holds one bitmap together with its
 * lock state: Lock stores the BitmapData, scan pointer and byte count, which CopyToArray, CopyBack
 * and UnLock then use, so Lock must come first and UnLock last. JpegQuality saves an image with a
 * chosen JPEG quality. XorVerticalLine shows a one-pixel vertical cursor by inverting a column's
 * colour bytes. It erases the cursor by inverting the previously remembered column again, so each
 * call must receive the same bitmap.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace MyGraphics
{
    //ピクセル状態を書き換えるクラス
    public class ProcessBitmap
    {
        private Bitmap bitmap;
        /// <summary>
        /// Set by Lock and cleared by BitmapDispose; CopyToArray returns null while it is null.
        /// </summary>
        System.Drawing.Imaging.BitmapData bmpData;
        System.IntPtr ptr;
        /// <summary>
        /// Size of the locked buffer as |Stride| × height, row padding included: 32bpp, 100 px
        /// wide, 50 rows gives 400 × 50 = 20000.
        /// </summary>
        private int bytes;
        private byte[] colorValueArray;
        
        //コンストラクタ
        public ProcessBitmap(Bitmap bitmap)
        {
            this.bitmap = bitmap;
        }

        //ロック（初期化）
        public void Lock()
        {
            //ビットマップ全体をロック
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            // Forces 32bpp ARGB whatever the stored format, so the array holds 4 bytes per pixel
            // in blue, green, red, alpha order. A locked bitmap cannot be locked again until
            // UnLock.
            bmpData = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, System.Drawing.Imaging.PixelFormat.Format32bppArgb);

            //先頭アドレス
            ptr = bmpData.Scan0;
            //画素数
            bytes = Math.Abs(bmpData.Stride) * bitmap.Height;
        }

        /// <summary>
        /// Here the buffer layout follows the given format, so the bytes per pixel in the copied
        /// array depend on it.
        /// </summary>
        public void Lock(System.Drawing.Imaging.PixelFormat format)
        {
            //ビットマップ全体をロック
            Rectangle rect = new Rectangle(0, 0, bitmap.Width, bitmap.Height);
            bmpData = bitmap.LockBits(rect, System.Drawing.Imaging.ImageLockMode.ReadWrite, format);

            //先頭アドレス
            ptr = bmpData.Scan0;
            //画素数
            bytes = Math.Abs(bmpData.Stride) * bitmap.Height;
        }

        //配列にカラー要素をコピー
        public byte[] CopyToArray()
        {
            if (bmpData != null)
            {
                //色情報配列を作成
                colorValueArray = new byte[bytes];
                //先頭からピクセル配列にコピー
                System.Runtime.InteropServices.Marshal.Copy(ptr, colorValueArray, 0, bytes);
                return colorValueArray;
            }
            else
            {
                return null;
            }
        }

        //配列のコピーから画像へ戻す
        public bool CopyBack(byte[] rgbValues)
        {
            if (bitmap != null)
            {
                //先頭からピクセル配列にコピー
                System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, ptr, bytes);
                return true;
            }
            else
            {
                return false;
            }

        }

        //アンロック
        public bool UnLock()
        {
            if (bitmap != null)
            {
                // Commits the locked buffer to the bitmap; changes made through the pointer appear
                // only after this.
                bitmap.UnlockBits(bmpData);
                return true;
            }
            else
            {
                return false;
            }
        }

        //指定したピクセルを指定したピクセルに設定
        public bool SetPixel(Point point, Color color)
        {
            return true;
        }

        public bool SetPixel(List<Point> point, List<Color> color)
        {
            return true;
        }

        //指定したピクセルの色を取得
        public Color GetPixel(Point point)
        {
            return Color.Black;
        }

        //指定したピクセルの反転色を設定
        public bool InvertPixel(Point point)
        {
            return true;
        }

        public bool InvertPixel(List<Point> point)
        {
            return true;
        }

        public void BitmapDispose()
        {
            // Disposes the caller's bitmap itself, so Width and Height no longer work afterwards.
            this.bitmap.Dispose();
            this.bmpData = null;
        }


        public int Width
        {
            get{
                return bitmap.Width;
            }
        }

        public int Height
        {
            get
            {
                return bitmap.Height;
            }
        }
    }

    static class JpegQuality
    {
        /// <summary>
        /// 画像を品質を指定してJPEG形式で保存します。
        /// </summary>
        /// <param name="saveImg">保存したい画像</param>
        /// <param name="path">保存先のパス</param>
        /// <param name="q">画質（1-100）</param>
        /// <returns>成功したか</returns>
        public static bool SaveAsJpeg(
            System.Drawing.Image saveImg, string path, int q)
        {
            try
            {
                //long型に変換
                long quality = q;

                //Jpeg画像用のコーデックを探す
                System.Drawing.Imaging.ImageCodecInfo ici = null;
                // Takes the first installed encoder whose format GUID is JPEG.
                foreach (System.Drawing.Imaging.ImageCodecInfo icf in
                    System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders())
                {
                    if (icf.FormatID == System.Drawing.Imaging.ImageFormat.Jpeg.Guid)
                    {
                        ici = icf;
                        break;
                    }
                }

                //エンコーダの作成
                System.Drawing.Imaging.Encoder enc =
                    System.Drawing.Imaging.Encoder.Quality;
                //エンコーダのパラメータの作成
                System.Drawing.Imaging.EncoderParameter ep =
                    new System.Drawing.Imaging.EncoderParameter(enc, quality);
                //エンコーダパラメータを配列にする
                System.Drawing.Imaging.EncoderParameters eps =
                    new System.Drawing.Imaging.EncoderParameters(1);
                eps.Param[0] = ep;

                //Jpegで保存
                saveImg.Save(path, ici, eps);
                eps.Dispose();
                return true;
            }
            catch
            {
                // Any failure, such as a bad path or an unwritable file, gives false instead of an
                // exception.
                return false;
            }
        }
    }

    public class XorVerticalLine : IXorLine
    {
        /// <summary>
        /// Cursor position in the caller's units; DrawXorLine multiplies it by rate to get a pixel
        /// column.
        /// </summary>
        private double value;
        private int prevCursorLinePos;
        private int currentCursorLinePos;

        /// <summary>
        /// Starts with an empty handler, so Update can be raised without a null check.
        /// </summary>
        public event EventHandler Update = new EventHandler((a, b) => { return; });
        
        public XorVerticalLine()
        {
            // No column has been inverted yet, so the first draw erases nothing.
            prevCursorLinePos = int.MinValue;
        }

        public double Value
        {
            get { return value; }
            set
            {
                // Raised on every set, even with an unchanged value; setting Value never draws by
                // itself.
                this.value = value;
                this.Update(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Setting a value outside the bitmap, such as int.MinValue, makes the next draw skip the
        /// erase step, for example after the bitmap has been repainted.
        /// </summary>
        public int PrevCursorLinePos
        {
            get { return prevCursorLinePos; }
            set { prevCursorLinePos = value; }
        }

        /// <summary>
        /// Chooses which rows of the column get inverted. The default gives a solid line, j % 2 ==
        /// 0 gives a dotted one, and assigning null restores solid.
        /// </summary>
        private Func<int, bool> lineStyle = new Func<int, bool>(x => { return true; });
        public Func<int, bool> LineStyle
        {
            get { return lineStyle; }
            set
            {
                if (value == null)
                    lineStyle = new Func<int, bool>(x => { return true; });
                else
                    lineStyle = value;
            }
        }
        

        public void DrawXorLine(Bitmap bitmap, double rate)
        {
            int maxWidthLength = bitmap.Width;
            // Truncates toward zero: value 12.5 at rate 4 gives column 50, and -0.5 at rate 1
            // gives 0.
            int pos = (int)(value * rate);

            // An unchanged column draws nothing, so the cursor stays. Since inverting twice
            // restores a pixel, drawing the new column and re-inverting the old one moves the
            // line.
            if (pos != prevCursorLinePos)
            {
                //メイン描画ビットマップを更新
                if (pos >= 0 && pos < maxWidthLength)
                    DrawVerticalXorLine(pos, bitmap);

                //前のXORした位置を元に戻す
                if (prevCursorLinePos >= 0 && prevCursorLinePos < maxWidthLength)
                    DrawVerticalXorLine(prevCursorLinePos, bitmap);
            }

            prevCursorLinePos = pos;
        }

        private void DrawVerticalXorLine(int pos, Bitmap bitmap)
        {

            // Works on a 1-pixel-wide copy of the column; Clone throws for a column outside the
            // bitmap, which the caller's range checks prevent.
            using (Bitmap subBitmap = bitmap.Clone(new Rectangle(pos, 0, 1, bitmap.Height), bitmap.PixelFormat))
            {
                //ビットマップフォーマットをRGBに変更
                System.Drawing.Imaging.BitmapData BmpData = subBitmap.LockBits(new Rectangle(0, 0,
        subBitmap.Width, subBitmap.Height), System.Drawing.Imaging.ImageLockMode.ReadWrite,
        System.Drawing.Imaging.PixelFormat.Format32bppArgb);
                IntPtr BmpPtr = BmpData.Scan0;
                // At one pixel wide and 4 bytes per pixel the stride is 4, so row j's pixel starts
                // at byte 4*j.
                byte[] ByteData = new byte[BmpData.Stride * subBitmap.Height];
                System.Runtime.InteropServices.Marshal.Copy(BmpPtr, ByteData, 0, ByteData.Length);

                //色を反転
                for (int j = 0; j < BmpData.Height; j++)
                {
                    if (lineStyle(j))
                    {
                        // Bytes 0 to 2 are blue, green and red; alpha at +3 is untouched. Each
                        // byte flips, as 0x20 becomes 0xDF and back to 0x20.
                        ByteData[4 * j] = (byte)(~ByteData[4 * j]);
                        ByteData[4 * j + 1] = (byte)(~ByteData[4 * j + 1]);
                        ByteData[4 * j + 2] = (byte)(~ByteData[4 * j + 2]);
                    }
                }

                //データを書き換え
                System.Runtime.InteropServices.Marshal.Copy(ByteData, 0, BmpPtr, ByteData.Length);
                //新しいビットマップイメージをアンロック
                subBitmap.UnlockBits(BmpData);

                using (var g = Graphics.FromImage(bitmap))
                {
                    // Puts the inverted column back onto the original bitmap at x = pos.
                    g.DrawImage(subBitmap, pos, 0, 1, subBitmap.Height);
                }
            }
        }


    }
}
