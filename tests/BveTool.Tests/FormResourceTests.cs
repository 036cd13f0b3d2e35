/*
 * Checks that the WinForms dialogs load their localized resources, that the export dialog reflects
 * and uses its kept parameters, and that a failing export is reported. Tests that need a culture
 * set CurrentUICulture on the test thread and restore it in a finally block, so later tests on the
 * same thread keep their culture. Create builds a form from a type name in the assembly of
 * SettingForm. It passes SettingForm and StatusForm the constructor arguments they need and calls
 * a parameterless constructor for the rest.
 */
using System;
using System.Globalization;
using System.Runtime.Serialization;
using System.Threading;
using System.Windows.Forms;
using BveTool.MotornoiseAudition;
using Xunit;

namespace BveTool.Tests
{
    public class FormResourceTests
    {
        // Each form builds from its .resx (neutral Japanese) and from the "en" satellite.
        [Theory]
        [InlineData("BveTool.SettingForm", "設定", "Preferences")]
        [InlineData("BveTool.MotornoiseAudition.FormWaveExportConfig", "音声の書き出し", "Export audio")]
        [InlineData("BveTool.MotornoiseAudition.FormExportImageConfig", "画像の書き出し", "Export image")]
        [InlineData("BveTool.StatusForm", "状態", "Status")]
        [InlineData("BveTool.MotornoiseAudition.AccelerationCurveForm", "加速度曲線", "Acceleration curve")]
        public void FormFindsItsResourcesInBothCultures(string typeName, string ja, string en)
        {
            var saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                // ja-JP runs first and must resolve to the neutral resources. "en" must come from
                // the English satellite assembly.
                foreach (var (culture, title) in new[] { ("ja-JP", ja), ("en", en) })
                {
                    // The culture is set before the form is constructed, because the designer code
                    // reads resources for CurrentUICulture while the constructor runs.
                    Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
                    using (var form = Create(typeName))
                    {
                        Assert.Equal(title, form.Text);
                        Assert.True(form.ClientSize.Width > 200);
                    }
                }
            }
            finally { Thread.CurrentThread.CurrentUICulture = saved; }
        }

        // The English export dialogs mark their ranges with the ASCII "~", not the full-width one.
        [Fact]
        public void EnglishExportDialogsUseAsciiRangeMark()
        {
            var saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
                // Each pair lists a dialog and the labels that hold a range mark. Controls.Find
                // with true searches nested containers, and indexing [0] fails the test if the
                // label is missing.
                foreach (var (typeName, names) in new[] {
                    ("BveTool.MotornoiseAudition.FormWaveExportConfig", new[] { "label1" }),
                    ("BveTool.MotornoiseAudition.FormExportImageConfig", new[] { "label1", "label3" }) })
                    using (var form = Create(typeName))
                        foreach (var name in names)
                            Assert.Equal("~", form.Controls.Find(name, true)[0].Text);
            }
            finally { Thread.CurrentThread.CurrentUICulture = saved; }
        }

        // The export dialog shows the kept "leave out muted tracks" value that the export uses.
        [Fact]
        public void ExportDialogShowsKeptIgnoreMutedTracks()
        {
            var kept = new WaveExportParams { IgnoreMutedTracks = true };
            using (var form = new FormWaveExportConfig())
            {
                // The setter must push the kept flag into the checkbox. The next assertion checks
                // that it leaves the object's own flag unchanged.
                form.WaveExportParams = kept;
                Assert.True(((CheckBox)form.Controls.Find("checkBoxIgnoreMutedTracks", true)[0]).Checked);
                Assert.True(kept.IgnoreMutedTracks);
            }
        }

        // An export that throws is reported with an error box before the dialog closes.
        [Fact]
        public void FailedExportIsReported()
        {
            string shown = null;
            using (var form = new FormWaveExportConfig { WaveExportParams = new WaveExportParams { ExportPath = "/tmp/x.wav" } })
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                // The handler throws, which stands for any export that fails with an I/O error.
                form.ExportProcess += (s, e) => throw new System.IO.IOException();
                // The timer fires from the message loop that is running at the time. It records
                // the caption of the first open form other than the dialog, then closes it so the
                // test can go on.
                timer.Tick += (s, e) =>
                {
                    foreach (Form f in Application.OpenForms)
                        if (f != form) { shown = f.Text; f.Close(); return; }
                };
                // The timer starts before the click, because PerformClick does not return while
                // the error window is open.
                form.Shown += (s, e) => { timer.Start(); ((Button)form.Controls.Find("exportButton", true)[0]).PerformClick(); };
                // ShowDialog runs its own message loop and returns only after the dialog closes.
                form.ShowDialog();
            }
            Assert.Equal("エラー", shown);
        }

        static Form Create(string typeName)
        {
            // GetType returns null for an unknown name. CreateInstance would then throw, so a
            // misspelled type name fails the test.
            var type = typeof(SettingForm).Assembly.GetType(typeName);
            if (type == typeof(SettingForm)) return new SettingForm(new Preferences());
            if (type == typeof(StatusForm))
                return new StatusForm((MotornoiseAuditionMain)FormatterServices.GetUninitializedObject(typeof(MotornoiseAuditionMain)));
            // Passing true lets a non-public parameterless constructor be used.
            return (Form)Activator.CreateInstance(type, true);
        }
    }
}
