/*
 * Exercises small library pieces with tiny inputs: DrawGraph resizing, XorVerticalLine drawing,
 * the PitchFlattener background worker, and FileDialogHelper's splitting of a selected path. Each
 * test asserts on pixels, worker results or dialog properties.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using MyGraphics;
using Xunit;

namespace BveTool.Tests
{
    public class LibraryTests
    {
        [Fact]
        public void GraphChangeSizeKeepsTheFlipAndTakesTheNewRates()
        {
            // A resized graph draws the value 1 on the row a graph made at the new size uses (about 20
            // rows above the bottom), not near the top (no flip) or 10 rows higher (old rates).
            Func<DrawGraph, int> row = g =>
            {
                // The curve is a flat line at 1 from x 10 to 150, so column 100 crosses it.
                g.AddCurve(Color.Red, new double[] { 10, 150 }, new double[] { 1, 1 });
                g.Draw();
                // Single fails if no row in 0–79 at column 100 is red, or if more than one is. The
                // line must be drawn exactly one pixel thick.
                return Enumerable.Range(0, 80).Single(y => g.Bitmap.GetPixel(100, y).ToArgb() == Color.Red.ToArgb());
            };
            var resized = new DrawGraph(new Bitmap(160, 40)) { EnableGrid = false, EnableNums = false };
            // The resize target matches the size of the reference graph, so both graphs should map
            // the value 1 to the same row.
            resized.ChangeSize(320, 80);
            Assert.Equal(row(new DrawGraph(new Bitmap(320, 80))), row(resized));
        }

        [Fact]
        public void XorLineDrawsItsFirstPositionAndErasesNothing()
        {
            var bmp = new Bitmap(4, 2);
            using (var gr = Graphics.FromImage(bmp)) gr.Clear(Color.Black);
            // On the black bitmap, XOR-ing white into a pixel turns it white, so pixel (0,1) shows
            // the first drawn position.
            new XorVerticalLine().DrawXorLine(bmp, 1);
            Assert.Equal(Color.White.ToArgb(), bmp.GetPixel(0, 1).ToArgb());
            // This second instance has no earlier position. Drawing at column 2 must leave column
            // 0 white, proving it erased nothing.
            new XorVerticalLine { Value = 2 }.DrawXorLine(bmp, 1);
            Assert.Equal(new[] { Color.White.ToArgb(), Color.White.ToArgb() }, new[] { bmp.GetPixel(0, 1).ToArgb(), bmp.GetPixel(2, 1).ToArgb() });
        }

        [Fact]
        public void PitchFlattenerRunsOnTheGivenChannels()
        {
            var left = Enumerable.Range(0, 300).Select(i => (float)i).ToArray();
            var right = left.Select(x => -x).ToArray();
            var f = new Spectrogram.PitchFlattener();
            RunWorkerCompletedEventArgs done = null;
            f.RunWorkerCompleted += (s, e) => done = e;
            // The two channels go in as one jagged array: index 0 is left, index 1 is right.
            f.RunWorkerAsync(new[] { left, right });
            // The loop polls for up to about 5 s. DoEvents pumps messages so the completion event
            // can reach this thread.
            for (int i = 0; i < 500 && done == null; i++)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            Assert.Null(done.Error);
            // Both rates are equal, so every step is one sample, up to the last one.
            var result = (float[][])done.Result;
            // With 300 input samples, 299 come back unchanged. The final sample is dropped.
            Assert.Equal(left.Take(299), result[0]);
            Assert.Equal(right.Take(299), result[1]);
        }

        [Fact]
        public void FileDialogPathKeepsTheFolderOfTheLastSelection()
        {
            string dir = Path.Combine(Path.GetTempPath(), "vehicles");
            var d = new OpenFileDialog { InitialDirectory = dir, FileName = Path.Combine(dir, "Vehicle.txt") };
            // The helper is called twice to show that a second call on an already split path
            // changes nothing. The folder stays in InitialDirectory and only the bare name stays
            // in FileName.
            Garveria.FileDialogHelper.UpdateFileDialogPath(d);
            Garveria.FileDialogHelper.UpdateFileDialogPath(d);
            Assert.Equal(new[] { dir, "Vehicle.txt" }, new[] { d.InitialDirectory, d.FileName });
            // With an empty FileName the helper must keep the folder it already has.
            d.FileName = "";
            Garveria.FileDialogHelper.UpdateFileDialogPath(d);
            Assert.Equal(dir, d.InitialDirectory);
        }
    }
}
