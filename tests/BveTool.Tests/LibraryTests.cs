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
        public void PitchFlattenerRunsOnTheGivenChannels()
        {
            var left = Enumerable.Range(0, 300).Select(i => (float)i).ToArray();
            var right = left.Select(x => -x).ToArray();
            var f = new Spectrogram.PitchFlattener();
            RunWorkerCompletedEventArgs done = null;
            f.RunWorkerCompleted += (s, e) => done = e;
            f.RunWorkerAsync(new[] { left, right });
            for (int i = 0; i < 500 && done == null; i++)
            {
                Thread.Sleep(10);
                Application.DoEvents();
            }
            Assert.Null(done.Error);
            // Both rates are equal, so every step is one sample, up to the last one.
            var result = (float[][])done.Result;
            Assert.Equal(left.Take(299), result[0]);
            Assert.Equal(right.Take(299), result[1]);
        }
    }
}
