using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Windows.Forms;

namespace BveTool {
    public class HelpComponent : Form {
        private System.ComponentModel.IContainer components;
        private Label versionLabel;
        private Label copyrightLabel;
        private Label titleLabel;
        private TextBox textBox;
        private Button button;

        public HelpComponent() {
            InitializeComponent();
        }

        public static void ShowOfflineHelp(Control owner, string url) {
            string path;
            // The help file takes the executable's name with a .chm extension, so Tool.exe in the
            // startup folder pairs with Tool.chm in that same folder.
            path = Application.StartupPath + Path.DirectorySeparatorChar +
                Path.GetFileNameWithoutExtension(Application.ExecutablePath) + ".chm";
            try {
                if (File.Exists(path)) {
                    Help.ShowHelp(owner, path, HelpNavigator.Topic);
                } else {
                    if (MessageBox.Show(
                        "ヘルプファイル（" + Path.GetFileName(path) + "）が見つかりません。ブラウザでヘルプを表示しますか？",
                        "確認", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        ShowOnlineHelp(url);
                    }
                }
            } catch {
                if (MessageBox.Show(
                        "ヘルプファイルを開けません。ブラウザでヘルプを表示しますか？",
                        "確認", MessageBoxButtons.YesNo) == DialogResult.Yes) {
                    ShowOnlineHelp(url);
                }
            }
        }

        public static void ShowOnlineHelp(string url) {
            // The URL is handed to the shell, which opens it with the system's default handler for
            // that kind of address.
            Process.Start(url);
        }

        public void ShowVersionInfo(Control owner) {
            // Every size and position below replaces the designer layout, so this method moves the
            // labels into three 26-pixel rows and the button just under them.
            this.Size = new System.Drawing.Size(320, 160);
            this.titleLabel.Size = new System.Drawing.Size(280, 23);
            this.versionLabel.Size = new System.Drawing.Size(280, 23);
            this.copyrightLabel.Size = new System.Drawing.Size(280, 23);
            this.titleLabel.Location = new System.Drawing.Point(12, 9);
            this.versionLabel.Location = new System.Drawing.Point(12, 35);
            this.copyrightLabel.Location = new System.Drawing.Point(12, 61);
            this.button.Location = new System.Drawing.Point(217, 87);
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.versionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.copyrightLabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // versionLabel is AutoSize in the designer, which kept its size above. Turning that off
            // and sizing it again lets centre alignment span the fixed 280-pixel width.
            this.versionLabel.AutoSize = false;
            this.versionLabel.Size = this.titleLabel.Size;
            // The text box would fall outside the smaller window, so it is hidden here rather than
            // moved.
            this.textBox.Visible = false;
            AssemblyTitleAttribute asmTitle =
                Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute)) as AssemblyTitleAttribute;
            AssemblyCopyrightAttribute asmCopyright =
                Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute)) as AssemblyCopyrightAttribute;
            // Both attributes must be present on the assembly, since the casts' results are
            // dereferenced with no null check.
            this.titleLabel.Text = asmTitle.Title;
            this.versionLabel.Text = string.Format("Version {0}", Application.ProductVersion);
            this.copyrightLabel.Text = asmCopyright.Copyright;
            this.ShowDialog(owner);
        }

        public void ShowVersionInfoWithLicense(Control owner) {
            AssemblyTitleAttribute asmTitle =
                Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyTitleAttribute)) as AssemblyTitleAttribute;
            AssemblyCopyrightAttribute asmCopyright =
                Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCopyrightAttribute)) as AssemblyCopyrightAttribute;
            // Title and version share one label here; versionLabel keeps its designer text and the
            // text box stays visible.
            this.titleLabel.Text = string.Format("{0}, Version {1}", asmTitle.Title, Application.ProductVersion);
            this.copyrightLabel.Text = asmCopyright.Copyright;
            this.ShowDialog(owner);
        }

        private void button_Click(object sender, EventArgs e) {
            // The button is also the form's AcceptButton, so Enter closes the dialog as well.
            this.Close();
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the full-size layout: three labels across the top, a read-only multiline text box
        /// and an OK button in a fixed tool window centred on its parent.
        /// </summary>
        private void InitializeComponent() {
            this.versionLabel = new System.Windows.Forms.Label();
            this.copyrightLabel = new System.Windows.Forms.Label();
            this.titleLabel = new System.Windows.Forms.Label();
            this.textBox = new System.Windows.Forms.TextBox();
            this.button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // versionLabel
            // 
            this.versionLabel.AutoSize = true;
            this.versionLabel.Location = new System.Drawing.Point(12, 72);
            this.versionLabel.Name = "versionLabel";
            this.versionLabel.Size = new System.Drawing.Size(74, 12);
            this.versionLabel.TabIndex = 9;
            this.versionLabel.Text = "ライセンス情報";
            // 
            // copyrightLabel
            // 
            this.copyrightLabel.Location = new System.Drawing.Point(12, 43);
            this.copyrightLabel.Name = "copyrightLabel";
            this.copyrightLabel.Size = new System.Drawing.Size(440, 12);
            this.copyrightLabel.TabIndex = 8;
            this.copyrightLabel.Text = "Copyright";
            this.copyrightLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // titleLabel
            // 
            this.titleLabel.Location = new System.Drawing.Point(12, 14);
            this.titleLabel.Name = "titleLabel";
            this.titleLabel.Size = new System.Drawing.Size(440, 12);
            this.titleLabel.TabIndex = 7;
            this.titleLabel.Text = "Title";
            this.titleLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            // 
            // textBox
            // 
            this.textBox.Location = new System.Drawing.Point(12, 87);
            this.textBox.Multiline = true;
            this.textBox.Name = "textBox";
            this.textBox.ReadOnly = true;
            this.textBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBox.Size = new System.Drawing.Size(440, 195);
            this.textBox.TabIndex = 6;
            // 
            // button
            // 
            this.button.Location = new System.Drawing.Point(377, 288);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(75, 23);
            this.button.TabIndex = 5;
            this.button.Text = "OK";
            this.button.UseVisualStyleBackColor = true;
            this.button.Click += new System.EventHandler(this.button_Click);
            // 
            // HelpComponent
            // 
            this.AcceptButton = this.button;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(464, 323);
            this.Controls.Add(this.versionLabel);
            this.Controls.Add(this.copyrightLabel);
            this.Controls.Add(this.titleLabel);
            this.Controls.Add(this.textBox);
            this.Controls.Add(this.button);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "HelpComponent";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "バージョン情報";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
