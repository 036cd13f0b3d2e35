/*
 * Shows modal OK boxes with a warning or error icon, titled 警告 or エラー. The text is a format string
 * whose {0} receives only the file name part of path.
 */
using System.IO;
using System.Windows.Forms;

namespace Garveria
{
    static class MessageBox
    {
        public static void ShowWarning(string text, string path)
        {
            string caption = "警告";
            string file = Path.GetFileName(path);
            System.Windows.Forms.MessageBox.Show(string.Format(text, file), caption, MessageBoxButtons.OK, MessageBoxIcon.Warning);
        }

        public static void ShowError(string text, string path)
        {
            string caption = "エラー";
            string file = Path.GetFileName(path);
            System.Windows.Forms.MessageBox.Show(string.Format(text, file), caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
