/*
 * Program entry point: it applies the saved UI language, then reruns the main form for as long as
 * the language menu requests a relaunch.
 */
using System;
using System.Windows.Forms;

namespace BveTool {
    static class Program {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        [STAThread]
        static void Main(string[] args) {
            LanguageSettingManager.Load();
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            do {
                // Reset before each run, so the loop repeats only if the form that just closed
                // asked for a relaunch.
                LanguageSettingManager.Relaunch = false;
                Application.Run(new MotornoiseAudition.MotornoiseAudition(args));
            } while (LanguageSettingManager.Relaunch);
        }
    }
}
