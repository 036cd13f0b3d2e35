/*
 * Loads a Preferences object into the dialog's controls and writes them back only when the dialog
 * closes with OK. The constructor fills each control, swallowing values a control rejects so its
 * designer default stays. It also registers a FormClosing handler that copies the controls back
 * into the same Preferences instance. The OK and Cancel buttons set DialogResult before closing,
 * and that value decides whether the copy happens.
 */
using System;
using System.Windows.Forms;
using BveTool.MotornoiseAudition;

namespace BveTool {
    public partial class SettingForm : Form {

        /// <summary>
        /// 設定ウィンドウを生成します。
        /// </summary>
        /// <param name="preferences">設定値本体</param>
        public SettingForm(Preferences preferences) {

            InitializeComponent();

            // The box accepts 10 to 1000; an interval outside that range throws and leaves the
            // default of 20.
            try { intervalNud.Value = preferences.Interval; } catch {}

            // Volume is stored as a fraction and shown as a percent, so 0.75 becomes 75. Values
            // outside 10 to 100 keep 100, and the finally block refreshes the label either way.
            try { trackBarMasterVolume.Value = (int)Math.Round(preferences.MasterVolume * 100); } catch {} finally { trackBarMasterVolume_Scroll(trackBarMasterVolume, EventArgs.Empty); }

            switch (preferences.AudioApi) {
            case AudioApi.DirectSound:
            // Xaudio2 has no button of its own, so it is shown as DirectSound.
            case AudioApi.Xaudio2:
                directSoundRadioButton.Checked = true;
                break;
            case AudioApi.OpenAL:
                openALRadioButton.Checked = true;
                break;
            }

            // False leaves the Normal button checked, as the designer sets it.
            radioButtonCpuLoadLightweight.Checked = preferences.IsReducingCpuLoad;

            // Accepts 0 to 1 in steps of 0.1; other values keep 0.5.
            try { nudBrightness.Value = (decimal)preferences.InactiveTrackBrightness; } catch {}

            checkBoxAutoplay.Checked = preferences.IsAutoplayOnUpdate;

            checkBoxClampVolumeValue.Checked = preferences.ClampVolumeValue;

            comboBoxMutedTrackVisibility.SelectedIndex = preferences.MutedTrackVisibility;

            this.FormClosing += (s, e) => {
                if (DialogResult == DialogResult.OK) {
                    preferences.Interval = (int)intervalNud.Value;
                    // Inverse of the constructor's scaling: 75 becomes 0.75.
                    preferences.MasterVolume = trackBarMasterVolume.Value / 100.0;
                    if (directSoundRadioButton.Checked) {
                        preferences.AudioApi = AudioApi.DirectSound;
                    } else if (openALRadioButton.Checked) {
                        preferences.AudioApi = AudioApi.OpenAL;
                    } else {
                        preferences.AudioApi = AudioApi.Xaudio2;
                    }

                    preferences.IsReducingCpuLoad = radioButtonCpuLoadLightweight.Checked;

                    preferences.InactiveTrackBrightness = (double)nudBrightness.Value;

                    preferences.IsAutoplayOnUpdate = checkBoxAutoplay.Checked;

                    preferences.ClampVolumeValue = checkBoxClampVolumeValue.Checked;

                    preferences.MutedTrackVisibility = comboBoxMutedTrackVisibility.SelectedIndex;
                }
            };
        }

        /// <summary>
        /// OKボタンが押されたときの処理
        /// </summary>
        private void okButton_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.OK;
            Close();
        }

        /// <summary>
        /// Cancelボタンが押されたときの処理
        /// </summary>
        private void cancelButton_Click(object sender, EventArgs e) {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// 更新間隔が変更されたときの処理
        /// </summary>
        private void intervalNud_ValueChanged(object sender, EventArgs e) {
            // Uses decimal division, so 20 ms gives "(50fps)" and 30 ms rounds to "(33fps)". The
            // minimum of 10 rules out dividing by zero.
            fpsLabel.Text = (1000 / intervalNud.Value).ToString("(0fps)");
        }

        /// <summary>
        /// マスタボリュームのトラックバースクロール時処理
        /// </summary>
        private void trackBarMasterVolume_Scroll(object sender, EventArgs e) {
            labelMasterVolumeValue.Text = trackBarMasterVolume.Value.ToString();
        }
    }
}
