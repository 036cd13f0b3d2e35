/*
 * Implements a menu item that opens Windows Explorer with a file selected. It is enabled only once
 * Path has been set to an existing file.
 */
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;

namespace BveTool {
    /// <summary>
    /// Explorerで表示するメニューを配置する．
    /// </summary>
    public class ToolStripMenuItemRevealInExplorer : ToolStripMenuItem {
        private string path;

        public ToolStripMenuItemRevealInExplorer() {
            this.Enabled = false;
            this.Click += (s, e) => {
                if (path != null && File.Exists(path)) {
                    // The file is checked again at click time, since it may have been removed
                    // after Path was set.
                    Process.Start("EXPLORER.EXE", string.Format("/select,\"{0}\"", path));
                }
            };
        }

        public string Path
        {
            get { return path; }
            set {
                // A missing or null path only disables the item; the previous path and its text
                // are kept.
                if (value != null && File.Exists(value)) {
                    path = value;
                    this.Text = System.IO.Path.GetFileName(value);
                    this.Enabled = true;
                } else {
                    this.Enabled = false;
                }
            }
        }
    }
}
