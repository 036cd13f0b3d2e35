using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using Xunit;

namespace BveTool.Tests
{
    public class ResourceTests
    {
        [Fact]
        public void MainWindowAndStringsAreFoundInJapaneseAndEnglish()
        {
            CultureInfo ja = new CultureInfo("ja"), en = new CultureInfo("en");
            var form = new ComponentResourceManager(typeof(MotornoiseAudition.MotornoiseAudition));
            // GetRealValuePoint and the graph bitmap assume an 800 x 800 picture box.
            Assert.Equal(new Size(800, 800), form.GetObject("pictureBox.Size", en));
            Assert.Equal("モーター音試聴", form.GetString("$this.Text", ja));
            Assert.Equal("Motor Noise Audition", form.GetString("$this.Text", en));
            // The section caption's first word is kept when the direction is appended.
            Assert.DoesNotContain(" ", form.GetString("groupBoxSection.Text", en));
            Assert.Equal("確認", Resources.ResourceManager.GetString("TextConfirm", ja));
            Assert.Equal("Confirm", Resources.ResourceManager.GetString("TextConfirm", en));
        }
    }
}
