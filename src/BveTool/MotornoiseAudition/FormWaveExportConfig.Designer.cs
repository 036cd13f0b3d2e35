namespace BveTool.MotornoiseAudition {
    partial class FormWaveExportConfig {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormWaveExportConfig));
            this.exportButton = new System.Windows.Forms.Button();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.panel = new System.Windows.Forms.Panel();
            this.overlapLabel = new System.Windows.Forms.Label();
            this.overlapNud = new System.Windows.Forms.NumericUpDown();
            this.speedRangeLabel = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.endSpeedNud = new System.Windows.Forms.NumericUpDown();
            this.beginSpeedNud = new System.Windows.Forms.NumericUpDown();
            this.exportTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.decAccRadioButton = new System.Windows.Forms.RadioButton();
            this.accDecRadioButton = new System.Windows.Forms.RadioButton();
            this.decRadioButton = new System.Windows.Forms.RadioButton();
            this.accRadioButton = new System.Windows.Forms.RadioButton();
            this.samplesLabel = new System.Windows.Forms.Label();
            this.comboBox = new System.Windows.Forms.ComboBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.checkBoxIgnoreMutedTracks = new System.Windows.Forms.CheckBox();
            this.panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overlapNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.endSpeedNud)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginSpeedNud)).BeginInit();
            this.exportTypeGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // exportButton
            // 
            resources.ApplyResources(this.exportButton, "exportButton");
            this.exportButton.Name = "exportButton";
            this.exportButton.UseVisualStyleBackColor = true;
            this.exportButton.Click += new System.EventHandler(this.exportButton_Click);
            // 
            // progressBar
            // 
            resources.ApplyResources(this.progressBar, "progressBar");
            this.progressBar.Name = "progressBar";
            // 
            // panel
            // 
            this.panel.Controls.Add(this.overlapLabel);
            this.panel.Controls.Add(this.overlapNud);
            this.panel.Controls.Add(this.speedRangeLabel);
            this.panel.Controls.Add(this.label1);
            this.panel.Controls.Add(this.endSpeedNud);
            this.panel.Controls.Add(this.beginSpeedNud);
            this.panel.Controls.Add(this.exportTypeGroupBox);
            this.panel.Controls.Add(this.samplesLabel);
            this.panel.Controls.Add(this.comboBox);
            resources.ApplyResources(this.panel, "panel");
            this.panel.Name = "panel";
            this.panel.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // overlapLabel
            // 
            resources.ApplyResources(this.overlapLabel, "overlapLabel");
            this.overlapLabel.Name = "overlapLabel";
            // 
            // overlapNud
            // 
            this.overlapNud.DecimalPlaces = 2;
            this.overlapNud.Increment = new decimal(new int[] { 1, 0, 0, 131072 });
            resources.ApplyResources(this.overlapNud, "overlapNud");
            this.overlapNud.Maximum = new decimal(new int[] { 1, 0, 0, 0 });
            this.overlapNud.Name = "overlapNud";
            this.toolTip.SetToolTip(this.overlapNud, resources.GetString("overlapNud.ToolTip"));
            this.overlapNud.Value = new decimal(new int[] { 1, 0, 0, 131072 });
            // 
            // speedRangeLabel
            // 
            resources.ApplyResources(this.speedRangeLabel, "speedRangeLabel");
            this.speedRangeLabel.Name = "speedRangeLabel";
            // 
            // label1
            // 
            resources.ApplyResources(this.label1, "label1");
            this.label1.Name = "label1";
            // 
            // endSpeedNud
            // 
            resources.ApplyResources(this.endSpeedNud, "endSpeedNud");
            this.endSpeedNud.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.endSpeedNud.Name = "endSpeedNud";
            this.endSpeedNud.Value = new decimal(new int[] { 90, 0, 0, 0 });
            // 
            // beginSpeedNud
            // 
            resources.ApplyResources(this.beginSpeedNud, "beginSpeedNud");
            this.beginSpeedNud.Maximum = new decimal(new int[] { 999, 0, 0, 0 });
            this.beginSpeedNud.Name = "beginSpeedNud";
            // 
            // exportTypeGroupBox
            // 
            this.exportTypeGroupBox.Controls.Add(this.decAccRadioButton);
            this.exportTypeGroupBox.Controls.Add(this.accDecRadioButton);
            this.exportTypeGroupBox.Controls.Add(this.decRadioButton);
            this.exportTypeGroupBox.Controls.Add(this.accRadioButton);
            resources.ApplyResources(this.exportTypeGroupBox, "exportTypeGroupBox");
            this.exportTypeGroupBox.Name = "exportTypeGroupBox";
            this.exportTypeGroupBox.TabStop = false;
            // 
            // decAccRadioButton
            // 
            resources.ApplyResources(this.decAccRadioButton, "decAccRadioButton");
            this.decAccRadioButton.Name = "decAccRadioButton";
            this.decAccRadioButton.UseVisualStyleBackColor = true;
            // 
            // accDecRadioButton
            // 
            resources.ApplyResources(this.accDecRadioButton, "accDecRadioButton");
            this.accDecRadioButton.Name = "accDecRadioButton";
            this.accDecRadioButton.UseVisualStyleBackColor = true;
            // 
            // decRadioButton
            // 
            resources.ApplyResources(this.decRadioButton, "decRadioButton");
            this.decRadioButton.Name = "decRadioButton";
            this.decRadioButton.UseVisualStyleBackColor = true;
            // 
            // accRadioButton
            // 
            resources.ApplyResources(this.accRadioButton, "accRadioButton");
            this.accRadioButton.Checked = true;
            this.accRadioButton.Name = "accRadioButton";
            this.accRadioButton.TabStop = true;
            this.accRadioButton.UseVisualStyleBackColor = true;
            // 
            // samplesLabel
            // 
            resources.ApplyResources(this.samplesLabel, "samplesLabel");
            this.samplesLabel.Name = "samplesLabel";
            // 
            // comboBox
            // 
            this.comboBox.FormattingEnabled = true;
            this.comboBox.Items.AddRange(new object[] {
            resources.GetString("comboBox.Items"),
            resources.GetString("comboBox.Items1"),
            resources.GetString("comboBox.Items2"),
            resources.GetString("comboBox.Items3"),
            resources.GetString("comboBox.Items4"),
            resources.GetString("comboBox.Items5"),
            resources.GetString("comboBox.Items6"),
            resources.GetString("comboBox.Items7")});
            resources.ApplyResources(this.comboBox, "comboBox");
            this.comboBox.Name = "comboBox";
            // 
            // checkBoxIgnoreMutedTracks
            // 
            resources.ApplyResources(this.checkBoxIgnoreMutedTracks, "checkBoxIgnoreMutedTracks");
            this.checkBoxIgnoreMutedTracks.Name = "checkBoxIgnoreMutedTracks";
            this.checkBoxIgnoreMutedTracks.UseVisualStyleBackColor = true;
            // 
            // FormWaveExportConfig
            // 
            this.AcceptButton = this.exportButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.checkBoxIgnoreMutedTracks);
            this.Controls.Add(this.panel);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.exportButton);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "FormWaveExportConfig";
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.WavFileExportForm_FormClosing);
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.overlapNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.endSpeedNud)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.beginSpeedNud)).EndInit();
            this.exportTypeGroupBox.ResumeLayout(false);
            this.exportTypeGroupBox.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button exportButton;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.Panel panel;
        private System.Windows.Forms.Label overlapLabel;
        private System.Windows.Forms.NumericUpDown overlapNud;
        private System.Windows.Forms.Label speedRangeLabel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.NumericUpDown endSpeedNud;
        private System.Windows.Forms.NumericUpDown beginSpeedNud;
        private System.Windows.Forms.GroupBox exportTypeGroupBox;
        private System.Windows.Forms.RadioButton decAccRadioButton;
        private System.Windows.Forms.RadioButton accDecRadioButton;
        private System.Windows.Forms.RadioButton decRadioButton;
        private System.Windows.Forms.RadioButton accRadioButton;
        private System.Windows.Forms.Label samplesLabel;
        private System.Windows.Forms.ComboBox comboBox;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.CheckBox checkBoxIgnoreMutedTracks;
    }
}
