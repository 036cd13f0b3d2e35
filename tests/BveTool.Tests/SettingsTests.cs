/*
 * Checks that persisted settings round-trip, that AccelerationCurveForm redraws for new
 * parameters, and that StatusForm mutes the track a row stands for rather than the row's position
 * after sorting.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BveTool.MotornoiseAudition;
using BveTool.Properties;
using Xunit;

namespace BveTool.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SavedSettingsAreReadBackByAFreshInstance()
        {
            var s = MotornoiseAuditionSettings.Default;
            // Upgrade runs before the values are set, and Save writes them. The fresh instance
            // built next must read them from storage, not from Default's memory.
            s.Upgrade();
            s.Width = 777;
            s.Cps = 33.5m;
            s.MuteRunningnoise = true;
            s.OpenRecent = "<recent/>";
            s.SizeFormStatus = new Size(210, 330);
            s.Save();

            var t = new MotornoiseAuditionSettings();
            Assert.Equal(777, t.Width);
            Assert.Equal(33.5m, t.Cps);
            Assert.True(t.MuteRunningnoise);
            Assert.Equal("<recent/>", t.OpenRecent);
            Assert.Equal(new Size(210, 330), t.SizeFormStatus);
        }

        [Fact]
        public void SetCurvePointsRedrawsForNewParameters()
        {
            using (var form = new AccelerationCurveForm())
            {
                // The first control is taken to be the picture box. The cast fails the test
                // otherwise.
                var picture = (PictureBox)form.Controls[0];
                form.SetCurvePoints(new AccelerationParameter(2.5, 2.5, 40, 65, 2), 2);
                var before = Pixels((Bitmap)picture.Image);
                // Only the third parameter changes, from 40 to 20. A difference in any one pixel
                // is enough.
                form.SetCurvePoints(new AccelerationParameter(2.5, 2.5, 20, 65, 2), 2);
                Assert.False(before.SequenceEqual(Pixels((Bitmap)picture.Image)));
            }
        }

        [Fact]
        public void UncheckingARowOfASortedStatusListMutesThatRowsTrack()
        {
            var main = new MotornoiseAuditionMain(new Bitmap(800, 800), () => { }, new Control());
            main.LoadVehicle(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../data/bve5/Vehicle.txt"));
            using (var form = new StatusForm(main))
            {
                form.Show();
                form.ReplaceListViewItems(main);
                var list = form.Controls.OfType<ListView>().Single();
                // The sorter orders rows by text, descending, so row "1" ends up first.
                list.ListViewItemSorter = Comparer<object>.Create((a, b) => string.Compare(((ListViewItem)b).Text, ((ListViewItem)a).Text));
                list.Items[0].Checked = false;
                Assert.Equal("1", list.Items[0].Text);
                // Unchecking the first row mutes track 1, the track named in the row, not track 0
                // at index 0.
                Assert.Equal(new[] { 1 }, main.MutedMotornoiseIndexes);
                main.Tick();
                // After Tick, the unmuted row for track 0 still shows a value formatted to two
                // decimals.
                Assert.Equal("0.50", list.Items[1].SubItems[2].Text);
            }
        }

        static int[] Pixels(Bitmap b)
        {
            // Pixels are flattened row by row: i % Width is the column and i / Width is the row.
            return Enumerable.Range(0, b.Width * b.Height).Select(i => b.GetPixel(i % b.Width, i / b.Width).ToArgb()).ToArray();
        }
    }
}
