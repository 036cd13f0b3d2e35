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
        public void FormFindsItsResourcesInBothCultures(string typeName, string ja, string en)
        {
            var saved = Thread.CurrentThread.CurrentUICulture;
            try
            {
                foreach (var (culture, title) in new[] { ("ja-JP", ja), ("en", en) })
                {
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

        static Form Create(string typeName)
        {
            var type = typeof(SettingForm).Assembly.GetType(typeName);
            if (type == typeof(SettingForm)) return new SettingForm(new Preferences());
            if (type == typeof(StatusForm))
                return new StatusForm((MotornoiseAuditionMain)FormatterServices.GetUninitializedObject(typeof(MotornoiseAuditionMain)));
            return (Form)Activator.CreateInstance(type, true);
        }
    }
}
