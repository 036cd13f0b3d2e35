/*
 * Opens Windows Explorer with the given file selected, and does nothing when the path is null or
 * no file exists there.
 */
using System.IO;
using System.Windows.Forms;

namespace Garveria
{
    static class File
    {
        public static void RevealInExplorer(string path)
        {
            if (path != null && System.IO.File.Exists(path))
            {
                // Exploreで対象ファイルを開く
                System.Diagnostics.Process.Start("EXPLORER.EXE", $"/select,\"{path }\"");
            }
        }
    }
}
