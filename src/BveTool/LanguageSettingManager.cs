/*
 * Keeps the user's UI language choice in a text file under the per-user application data folder
 * and applies it by setting the current thread's UI culture to "ja" or "en". Load runs once at
 * start-up; Save stores a new choice and applies it at once. The menu setup wires two menu items
 * that save the choice, ask whether to restart, and, on Yes, set Relaunch and close the owner
 * form. The Main loop then reruns the form in the new culture.
 */
using System;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using System.Globalization;

namespace BveTool {
    static class LanguageSettingManager {
        private static string language = String.Empty;
        /// <summary>
        /// Resolved once, when the class is first used, from the per-user application data folder.
        /// </summary>
        private static readonly string path = Path.Combine(Application.UserAppDataPath, "Language.txt");
        private static bool languageChanged = false;

        public static bool Relaunch
        {
            get { return languageChanged; }
            set { languageChanged = value; }
        }
        public static bool IsJapanese
        {
            get { return Thread.CurrentThread.CurrentUICulture.Name.StartsWith("ja"); }
        }

        public static void Load() {
            try {
                // Any read failure, such as the file not existing on first run, falls back to the
                // operating system's UI culture.
                language = File.ReadAllText(path);
            } catch {
                language = Thread.CurrentThread.CurrentUICulture.Name;
            }

            // Any value not starting with "ja" maps to English: "ja-JP" gives "ja", while "de-DE"
            // or an empty file gives "en".
            if (language.StartsWith("ja")) {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
            } else {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
        }
        public static void Save(string language) {
            try {
                File.WriteAllText(path, language);
            } catch {
            }

            if (language.StartsWith("ja")) {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("ja");
            } else {
                Thread.CurrentThread.CurrentUICulture = new CultureInfo("en");
            }
        }

        public static void SetUpLanguageSettingToolStripMenuItems(
            Form owner, ToolStripMenuItem ja, ToolStripMenuItem en) {
            SetUpLanguageSettingToolStripMenuItems(owner, ja, en, null, null);
        }

        public static void SetUpLanguageSettingToolStripMenuItems(
            Form owner, ToolStripMenuItem ja, ToolStripMenuItem en,
            Action actionJa, Action actionEn) {
            // When the culture is not Japanese, both check marks are left as the designer set
            // them.
            if (IsJapanese) {
                ja.Checked = true;
                en.Checked = false;
            }

            ja.Click += (s, e) => {
                // Clicking the item that is already checked saves nothing and asks nothing; it
                // only reasserts the check marks.
                if (!ja.Checked) {
                    Save("ja");
                    if (MessageBox.Show(Resources.MessegeReLaunchApp,
                        Resources.TextConfirm, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        Relaunch = true;
                        if (actionJa != null) {
                            actionJa.Invoke();
                        }
                        // Closing the owner ends Application.Run; with Relaunch now true, Main
                        // starts a new form. If the user answers No, the choice is still saved and
                        // takes effect on the next launch.
                        owner.Close();
                    }
                }
                ja.Checked = true;
                en.Checked = false;
            };

            en.Click += (s, e) => {
                if (!en.Checked) {
                    Save("en");
                    if (MessageBox.Show(Resources.MessegeReLaunchApp,
                        Resources.TextConfirm, MessageBoxButtons.YesNo) == DialogResult.Yes) {
                        Relaunch = true;
                        if (actionEn != null) {
                            actionEn.Invoke();
                        }
                        owner.Close();
                    }
                }
                ja.Checked = false;
                en.Checked = true;
            };
        }
    }
}
