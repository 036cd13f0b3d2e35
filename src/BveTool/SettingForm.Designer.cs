namespace BveTool {
    partial class SettingForm {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingForm));
            this.labelUpdateInterval = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.intervalNud = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.okButton = new System.Windows.Forms.Button();
            this.fpsLabel = new System.Windows.Forms.Label();
            this.labelAudioApi = new System.Windows.Forms.Label();
            this.directSoundRadioButton = new System.Windows.Forms.RadioButton();
            this.openALRadioButton = new System.Windows.Forms.RadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.labelCpuLoad = new System.Windows.Forms.Label();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioButtonCpuLoadNormal = new System.Windows.Forms.RadioButton();
            this.radioButtonCpuLoadLightweight = new System.Windows.Forms.RadioButton();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.nudBrightness = new System.Windows.Forms.NumericUpDown();
            this.labelGraphBrightness = new System.Windows.Forms.Label();
            this.checkBoxAutoplay = new System.Windows.Forms.CheckBox();
            this.comboBoxMutedTrackVisibility = new System.Windows.Forms.ComboBox();
            this.labelMutedTrackVisibility = new System.Windows.Forms.Label();
            this.checkBoxClampVolumeValue = new System.Windows.Forms.CheckBox();
            this.trackBarMasterVolume = new System.Windows.Forms.TrackBar();
            this.labelMasterVolume = new System.Windows.Forms.Label();
            this.labelMasterVolumeValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.intervalNud)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMasterVolume)).BeginInit();
            this.SuspendLayout();
            // 
            // labelUpdateInterval
            // 
            resources.ApplyResources(this.labelUpdateInterval, "labelUpdateInterval");
            this.labelUpdateInterval.Name = "labelUpdateInterval";
            // 
            // cancelButton
            // 
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.UseVisualStyleBackColor = true;
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // intervalNud
            // 
            this.intervalNud.Increment = new decimal(new int[] {
            10,
            0,
            0,
            0});
            resources.ApplyResources(this.intervalNud, "intervalNud");
            this.intervalNud.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.intervalNud.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.intervalNud.Name = "intervalNud";
            this.intervalNud.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.intervalNud.ValueChanged += new System.EventHandler(this.intervalNud_ValueChanged);
            // 
            // label3
            // 
            resources.ApplyResources(this.label3, "label3");
            this.label3.Name = "label3";
            // 
            // okButton
            // 
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.UseVisualStyleBackColor = true;
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // fpsLabel
            // 
            resources.ApplyResources(this.fpsLabel, "fpsLabel");
            this.fpsLabel.Name = "fpsLabel";
            // 
            // labelAudioApi
            // 
            resources.ApplyResources(this.labelAudioApi, "labelAudioApi");
            this.labelAudioApi.Name = "labelAudioApi";
            // 
            // directSoundRadioButton
            // 
            resources.ApplyResources(this.directSoundRadioButton, "directSoundRadioButton");
            this.directSoundRadioButton.Checked = true;
            this.directSoundRadioButton.Name = "directSoundRadioButton";
            this.directSoundRadioButton.TabStop = true;
            this.directSoundRadioButton.UseVisualStyleBackColor = true;
            // 
            // openALRadioButton
            // 
            resources.ApplyResources(this.openALRadioButton, "openALRadioButton");
            this.openALRadioButton.Name = "openALRadioButton";
            this.openALRadioButton.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.directSoundRadioButton);
            this.panel1.Controls.Add(this.openALRadioButton);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // labelCpuLoad
            // 
            resources.ApplyResources(this.labelCpuLoad, "labelCpuLoad");
            this.labelCpuLoad.Name = "labelCpuLoad";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioButtonCpuLoadNormal);
            this.panel2.Controls.Add(this.radioButtonCpuLoadLightweight);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // radioButtonCpuLoadNormal
            // 
            resources.ApplyResources(this.radioButtonCpuLoadNormal, "radioButtonCpuLoadNormal");
            this.radioButtonCpuLoadNormal.Checked = true;
            this.radioButtonCpuLoadNormal.Name = "radioButtonCpuLoadNormal";
            this.radioButtonCpuLoadNormal.TabStop = true;
            this.radioButtonCpuLoadNormal.UseVisualStyleBackColor = true;
            // 
            // radioButtonCpuLoadLightweight
            // 
            resources.ApplyResources(this.radioButtonCpuLoadLightweight, "radioButtonCpuLoadLightweight");
            this.radioButtonCpuLoadLightweight.Name = "radioButtonCpuLoadLightweight";
            this.radioButtonCpuLoadLightweight.UseVisualStyleBackColor = true;
            // 
            // nudBrightness
            // 
            this.nudBrightness.DecimalPlaces = 1;
            this.nudBrightness.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.nudBrightness, "nudBrightness");
            this.nudBrightness.Maximum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudBrightness.Name = "nudBrightness";
            this.nudBrightness.Value = new decimal(new int[] {
            5,
            0,
            0,
            65536});
            // 
            // labelGraphBrightness
            // 
            resources.ApplyResources(this.labelGraphBrightness, "labelGraphBrightness");
            this.labelGraphBrightness.Name = "labelGraphBrightness";
            // 
            // checkBoxAutoplay
            // 
            resources.ApplyResources(this.checkBoxAutoplay, "checkBoxAutoplay");
            this.checkBoxAutoplay.Checked = true;
            this.checkBoxAutoplay.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoplay.Name = "checkBoxAutoplay";
            this.checkBoxAutoplay.UseVisualStyleBackColor = true;
            // 
            // comboBoxMutedTrackVisibility
            // 
            this.comboBoxMutedTrackVisibility.FormattingEnabled = true;
            this.comboBoxMutedTrackVisibility.Items.AddRange(new object[] {
            resources.GetString("comboBoxMutedTrackVisibility.Items"),
            resources.GetString("comboBoxMutedTrackVisibility.Items1"),
            resources.GetString("comboBoxMutedTrackVisibility.Items2")});
            resources.ApplyResources(this.comboBoxMutedTrackVisibility, "comboBoxMutedTrackVisibility");
            this.comboBoxMutedTrackVisibility.Name = "comboBoxMutedTrackVisibility";
            // 
            // labelMutedTrackVisibility
            // 
            resources.ApplyResources(this.labelMutedTrackVisibility, "labelMutedTrackVisibility");
            this.labelMutedTrackVisibility.Name = "labelMutedTrackVisibility";
            // 
            // checkBoxClampVolumeValue
            // 
            resources.ApplyResources(this.checkBoxClampVolumeValue, "checkBoxClampVolumeValue");
            this.checkBoxClampVolumeValue.Checked = true;
            this.checkBoxClampVolumeValue.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxClampVolumeValue.Name = "checkBoxClampVolumeValue";
            this.checkBoxClampVolumeValue.UseVisualStyleBackColor = true;
            // 
            // trackBarMasterVolume
            // 
            this.trackBarMasterVolume.LargeChange = 10;
            resources.ApplyResources(this.trackBarMasterVolume, "trackBarMasterVolume");
            this.trackBarMasterVolume.Maximum = 100;
            this.trackBarMasterVolume.Minimum = 10;
            this.trackBarMasterVolume.Name = "trackBarMasterVolume";
            this.trackBarMasterVolume.TickFrequency = 10;
            this.trackBarMasterVolume.Value = 100;
            this.trackBarMasterVolume.Scroll += new System.EventHandler(this.trackBarMasterVolume_Scroll);
            // 
            // labelMasterVolume
            // 
            resources.ApplyResources(this.labelMasterVolume, "labelMasterVolume");
            this.labelMasterVolume.Name = "labelMasterVolume";
            // 
            // labelMasterVolumeValue
            // 
            resources.ApplyResources(this.labelMasterVolumeValue, "labelMasterVolumeValue");
            this.labelMasterVolumeValue.Name = "labelMasterVolumeValue";
            // 
            // SettingForm
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.labelMasterVolumeValue);
            this.Controls.Add(this.labelMasterVolume);
            this.Controls.Add(this.trackBarMasterVolume);
            this.Controls.Add(this.checkBoxClampVolumeValue);
            this.Controls.Add(this.labelMutedTrackVisibility);
            this.Controls.Add(this.comboBoxMutedTrackVisibility);
            this.Controls.Add(this.checkBoxAutoplay);
            this.Controls.Add(this.nudBrightness);
            this.Controls.Add(this.labelGraphBrightness);
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.labelCpuLoad);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.labelAudioApi);
            this.Controls.Add(this.fpsLabel);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.intervalNud);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.labelUpdateInterval);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "SettingForm";
            this.ShowInTaskbar = false;
            ((System.ComponentModel.ISupportInitialize)(this.intervalNud)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarMasterVolume)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label labelUpdateInterval;
        private System.Windows.Forms.Button cancelButton;
        private System.Windows.Forms.NumericUpDown intervalNud;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button okButton;
        private System.Windows.Forms.Label fpsLabel;
        private System.Windows.Forms.Label labelAudioApi;
        private System.Windows.Forms.RadioButton directSoundRadioButton;
        private System.Windows.Forms.RadioButton openALRadioButton;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label labelCpuLoad;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.RadioButton radioButtonCpuLoadNormal;
        private System.Windows.Forms.RadioButton radioButtonCpuLoadLightweight;

        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.NumericUpDown nudBrightness;
        private System.Windows.Forms.Label labelGraphBrightness;
        private System.Windows.Forms.CheckBox checkBoxAutoplay;
        private System.Windows.Forms.ComboBox comboBoxMutedTrackVisibility;
        private System.Windows.Forms.Label labelMutedTrackVisibility;
        private System.Windows.Forms.CheckBox checkBoxClampVolumeValue;
        private System.Windows.Forms.TrackBar trackBarMasterVolume;
        private System.Windows.Forms.Label labelMasterVolume;
        private System.Windows.Forms.Label labelMasterVolumeValue;
    }
}
