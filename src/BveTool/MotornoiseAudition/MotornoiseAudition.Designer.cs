namespace BveTool.MotornoiseAudition
{
    partial class MotornoiseAudition
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private ScrollPanel scrollPanel;

        private System.Windows.Forms.PictureBox pictureBox;
        private System.Windows.Forms.GroupBox motornoiseTypeGroupBox;
        private ExtendedControls.NumericUpDownSafe regenerationLimitNumericUpDown;
        private System.Windows.Forms.Label regenerationLimitLabel;
        private System.Windows.Forms.RadioButton brakeRadioButton;
        private System.Windows.Forms.RadioButton powerRadioButton;
        private System.Windows.Forms.MenuStrip menuStrip;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem reloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.GroupBox accelerationParameterGroupBox;
        private ExtendedControls.NumericUpDownSafe ccdNumericUpDown;
        private ExtendedControls.NumericUpDownSafe cpeNumericUpDown;
        private ExtendedControls.NumericUpDownSafe cpsNumericUpDown;
        private ExtendedControls.NumericUpDownSafe caeNumericUpDown;
        private ExtendedControls.NumericUpDownSafe casNumericUpDown;
        private System.Windows.Forms.Label labelA0;
        private System.Windows.Forms.Label labelE;
        private System.Windows.Forms.Label labelV2;
        private System.Windows.Forms.Label labelV1;
        private System.Windows.Forms.Label labelA1;
        private ExtendedControls.NumericUpDownSafe decelerationNumericUpDown;
        private System.Windows.Forms.Label decelerationLabel;
        private System.Windows.Forms.GroupBox muteGroupBox;
        private System.Windows.Forms.CheckBox checkBoxMuteRunningnoise;
        private System.Windows.Forms.CheckBox checkBoxMuteMotornoise;
        private System.Windows.Forms.Timer timer;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.ToolStripMenuItem fullReloadToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem helpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showHelpToolStripMenuItem;
        private OpenRecentToolStripMenuItemOld openRecentToolStripMenuItem;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ToolStripMenuItem viewToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showAccCurveToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showStatusToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem showPreferencesToolStripMenuItem;
        private System.Windows.Forms.GroupBox groupBoxSection;
        private ExtendedControls.NumericUpDownSafe sectionEndSpeedNumericUpDown;
        private ExtendedControls.NumericUpDownSafe sectionBeginSpeedNumericUpDown;
        private System.Windows.Forms.StatusStrip statusStrip;
        private System.Windows.Forms.ToolStripStatusLabel tsslStatus;
        private System.Windows.Forms.ToolStripStatusLabel tsslPosition;
        private System.Windows.Forms.Button buttonAbPlay;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.ToolStripMenuItem tsmiRevealInExplorer;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip;
        private System.Windows.Forms.ToolStripMenuItem openDirectoryToolStripMenuItem;
        private System.ComponentModel.BackgroundWorker backgroundWorker1;
        private ToolStripMenuItemRevealInExplorer tsmiRevealInExplorerVehicle;
        private ToolStripMenuItemRevealInExplorer tsmiRevealInExplorerSound;
        private ToolStripMenuItemRevealInExplorer tsmiRevealInExplorerMotorNoise;
        private System.Windows.Forms.Button buttonSwapSpeed;
        private System.Windows.Forms.ToolStripMenuItem exportImageToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.SaveFileDialog saveFileDialogAudio;
        private System.Windows.Forms.ToolStripStatusLabel tssiFileFormat;
        private System.Windows.Forms.Timer timerLoad;
        private System.Windows.Forms.ToolStripMenuItem tsmiTool;
        private System.Windows.Forms.ToolStripMenuItem tsmiSendImageClipboard;
        private System.Windows.Forms.ToolStripMenuItem exportAudioToolStripMenuItem;
        private System.Windows.Forms.SaveFileDialog saveFileDialogImage;
        private System.Windows.Forms.ToolStripMenuItem tsmiLanguage;
        private System.Windows.Forms.ToolStripMenuItem tsmiJapanese;
        private System.Windows.Forms.ToolStripMenuItem tsmiEnglish;
        private System.Windows.Forms.ToolStripMenuItem spectrogramToolStripMenuItem;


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

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MotornoiseAudition));
            this.motornoiseTypeGroupBox = new System.Windows.Forms.GroupBox();
            this.brakeRadioButton = new System.Windows.Forms.RadioButton();
            this.powerRadioButton = new System.Windows.Forms.RadioButton();
            this.regenerationLimitLabel = new System.Windows.Forms.Label();
            this.menuStrip = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openRecentToolStripMenuItem = new BveTool.OpenRecentToolStripMenuItemOld();
            this.reloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.fullReloadToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exportAudioToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.exportImageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.viewToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showAccCurveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showStatusToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.spectrogramToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRevealInExplorer = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiRevealInExplorerVehicle = new BveTool.ToolStripMenuItemRevealInExplorer();
            this.tsmiRevealInExplorerSound = new BveTool.ToolStripMenuItemRevealInExplorer();
            this.tsmiRevealInExplorerMotorNoise = new BveTool.ToolStripMenuItemRevealInExplorer();
            this.showPreferencesToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiTool = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiSendImageClipboard = new System.Windows.Forms.ToolStripMenuItem();
            this.helpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.showHelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLanguage = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiJapanese = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiEnglish = new System.Windows.Forms.ToolStripMenuItem();
            this.accelerationParameterGroupBox = new System.Windows.Forms.GroupBox();
            this.ccdNumericUpDown = new ExtendedControls.NumericUpDownSafe();
            this.cpeNumericUpDown = new ExtendedControls.NumericUpDownSafe();
            this.cpsNumericUpDown = new ExtendedControls.NumericUpDownSafe();
            this.caeNumericUpDown = new ExtendedControls.NumericUpDownSafe();
            this.casNumericUpDown = new ExtendedControls.NumericUpDownSafe();
            this.labelA0 = new System.Windows.Forms.Label();
            this.labelE = new System.Windows.Forms.Label();
            this.labelV2 = new System.Windows.Forms.Label();
            this.labelV1 = new System.Windows.Forms.Label();
            this.labelA1 = new System.Windows.Forms.Label();
            this.decelerationLabel = new System.Windows.Forms.Label();
            this.muteGroupBox = new System.Windows.Forms.GroupBox();
            this.checkBoxMuteRunningnoise = new System.Windows.Forms.CheckBox();
            this.checkBoxMuteMotornoise = new System.Windows.Forms.CheckBox();
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.buttonAbPlay = new System.Windows.Forms.Button();
            this.buttonSwapSpeed = new System.Windows.Forms.Button();
            this.sectionEndSpeedNumericUpDown = new ExtendedControls.NumericUpDownSafe();
            this.sectionBeginSpeedNumericUpDown = new ExtendedControls.NumericUpDownSafe();
            this.decelerationNumericUpDown = new ExtendedControls.NumericUpDownSafe();
            this.regenerationLimitNumericUpDown = new ExtendedControls.NumericUpDownSafe();
            this.groupBoxSection = new System.Windows.Forms.GroupBox();
            this.labelTo = new System.Windows.Forms.Label();
            this.statusStrip = new System.Windows.Forms.StatusStrip();
            this.tsslStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslPosition = new System.Windows.Forms.ToolStripStatusLabel();
            this.tssiFileFormat = new System.Windows.Forms.ToolStripStatusLabel();
            this.contextMenuStrip = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openDirectoryToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.scrollPanel = new ScrollPanel();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.saveFileDialogAudio = new System.Windows.Forms.SaveFileDialog();
            this.timerLoad = new System.Windows.Forms.Timer(this.components);
            this.saveFileDialogImage = new System.Windows.Forms.SaveFileDialog();
            this.motornoiseTypeGroupBox.SuspendLayout();
            this.menuStrip.SuspendLayout();
            this.accelerationParameterGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccdNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpsNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.caeNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.casNumericUpDown)).BeginInit();
            this.muteGroupBox.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sectionEndSpeedNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sectionBeginSpeedNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.decelerationNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.regenerationLimitNumericUpDown)).BeginInit();
            this.groupBoxSection.SuspendLayout();
            this.statusStrip.SuspendLayout();
            this.contextMenuStrip.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // motornoiseTypeGroupBox
            // 
            this.motornoiseTypeGroupBox.Controls.Add(this.brakeRadioButton);
            this.motornoiseTypeGroupBox.Controls.Add(this.powerRadioButton);
            resources.ApplyResources(this.motornoiseTypeGroupBox, "motornoiseTypeGroupBox");
            this.motornoiseTypeGroupBox.Name = "motornoiseTypeGroupBox";
            this.motornoiseTypeGroupBox.TabStop = false;
            // 
            // brakeRadioButton
            // 
            resources.ApplyResources(this.brakeRadioButton, "brakeRadioButton");
            this.brakeRadioButton.Name = "brakeRadioButton";
            this.brakeRadioButton.UseVisualStyleBackColor = true;
            this.brakeRadioButton.CheckedChanged += new System.EventHandler(this.brakeRadioButton_CheckedChanged);
            // 
            // powerRadioButton
            // 
            resources.ApplyResources(this.powerRadioButton, "powerRadioButton");
            this.powerRadioButton.Checked = true;
            this.powerRadioButton.Name = "powerRadioButton";
            this.powerRadioButton.TabStop = true;
            this.powerRadioButton.UseVisualStyleBackColor = true;
            this.powerRadioButton.CheckedChanged += new System.EventHandler(this.powerRadioButton_CheckedChanged);
            // 
            // regenerationLimitLabel
            // 
            resources.ApplyResources(this.regenerationLimitLabel, "regenerationLimitLabel");
            this.regenerationLimitLabel.Name = "regenerationLimitLabel";
            // 
            // menuStrip
            // 
            this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.viewToolStripMenuItem,
            this.tsmiTool,
            this.helpToolStripMenuItem,
            this.tsmiLanguage});
            resources.ApplyResources(this.menuStrip, "menuStrip");
            this.menuStrip.Name = "menuStrip";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.openRecentToolStripMenuItem,
            this.reloadToolStripMenuItem,
            this.fullReloadToolStripMenuItem,
            this.toolStripSeparator1,
            this.exportAudioToolStripMenuItem,
            this.exportImageToolStripMenuItem,
            this.toolStripSeparator2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            resources.ApplyResources(this.fileToolStripMenuItem, "fileToolStripMenuItem");
            this.fileToolStripMenuItem.Click += new System.EventHandler(this.fileToolStripMenuItem_Click);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            resources.ApplyResources(this.openToolStripMenuItem, "openToolStripMenuItem");
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // openRecentToolStripMenuItem
            // 
            this.openRecentToolStripMenuItem.Name = "openRecentToolStripMenuItem";
            resources.ApplyResources(this.openRecentToolStripMenuItem, "openRecentToolStripMenuItem");
            // 
            // reloadToolStripMenuItem
            // 
            this.reloadToolStripMenuItem.Name = "reloadToolStripMenuItem";
            resources.ApplyResources(this.reloadToolStripMenuItem, "reloadToolStripMenuItem");
            this.reloadToolStripMenuItem.Click += new System.EventHandler(this.reloadToolStripMenuItem_Click);
            // 
            // fullReloadToolStripMenuItem
            // 
            this.fullReloadToolStripMenuItem.Name = "fullReloadToolStripMenuItem";
            resources.ApplyResources(this.fullReloadToolStripMenuItem, "fullReloadToolStripMenuItem");
            this.fullReloadToolStripMenuItem.Click += new System.EventHandler(this.fullReloadToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // exportAudioToolStripMenuItem
            // 
            this.exportAudioToolStripMenuItem.Name = "exportAudioToolStripMenuItem";
            resources.ApplyResources(this.exportAudioToolStripMenuItem, "exportAudioToolStripMenuItem");
            this.exportAudioToolStripMenuItem.Click += new System.EventHandler(this.exportAudioToolStripMenuItem_Click);
            // 
            // exportImageToolStripMenuItem
            // 
            this.exportImageToolStripMenuItem.Name = "exportImageToolStripMenuItem";
            resources.ApplyResources(this.exportImageToolStripMenuItem, "exportImageToolStripMenuItem");
            this.exportImageToolStripMenuItem.Click += new System.EventHandler(this.exportImageToolStripMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            resources.ApplyResources(this.exitToolStripMenuItem, "exitToolStripMenuItem");
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.closeToolStripMenuItem_Click);
            // 
            // viewToolStripMenuItem
            // 
            this.viewToolStripMenuItem.CheckOnClick = true;
            this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showAccCurveToolStripMenuItem,
            this.showStatusToolStripMenuItem,
            this.spectrogramToolStripMenuItem,
            this.tsmiRevealInExplorer,
            this.showPreferencesToolStripMenuItem});
            this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
            resources.ApplyResources(this.viewToolStripMenuItem, "viewToolStripMenuItem");
            // 
            // showAccCurveToolStripMenuItem
            // 
            this.showAccCurveToolStripMenuItem.CheckOnClick = true;
            this.showAccCurveToolStripMenuItem.Name = "showAccCurveToolStripMenuItem";
            resources.ApplyResources(this.showAccCurveToolStripMenuItem, "showAccCurveToolStripMenuItem");
            this.showAccCurveToolStripMenuItem.Click += new System.EventHandler(this.showAccCurveToolStripMenuItem_Click);
            // 
            // showStatusToolStripMenuItem
            // 
            this.showStatusToolStripMenuItem.CheckOnClick = true;
            this.showStatusToolStripMenuItem.Name = "showStatusToolStripMenuItem";
            resources.ApplyResources(this.showStatusToolStripMenuItem, "showStatusToolStripMenuItem");
            this.showStatusToolStripMenuItem.CheckedChanged += new System.EventHandler(this.showStatusToolStripMenuItem_CheckedChanged);
            this.showStatusToolStripMenuItem.Click += new System.EventHandler(this.showStatusToolStripMenuItem_Click);
            // 
            // spectrogramToolStripMenuItem
            // 
            this.spectrogramToolStripMenuItem.Name = "spectrogramToolStripMenuItem";
            resources.ApplyResources(this.spectrogramToolStripMenuItem, "spectrogramToolStripMenuItem");
            // 
            // tsmiRevealInExplorer
            // 
            this.tsmiRevealInExplorer.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiRevealInExplorerVehicle,
            this.tsmiRevealInExplorerSound,
            this.tsmiRevealInExplorerMotorNoise});
            this.tsmiRevealInExplorer.Name = "tsmiRevealInExplorer";
            resources.ApplyResources(this.tsmiRevealInExplorer, "tsmiRevealInExplorer");
            // 
            // tsmiRevealInExplorerVehicle
            // 
            resources.ApplyResources(this.tsmiRevealInExplorerVehicle, "tsmiRevealInExplorerVehicle");
            this.tsmiRevealInExplorerVehicle.Name = "tsmiRevealInExplorerVehicle";
            this.tsmiRevealInExplorerVehicle.Path = null;
            // 
            // tsmiRevealInExplorerSound
            // 
            resources.ApplyResources(this.tsmiRevealInExplorerSound, "tsmiRevealInExplorerSound");
            this.tsmiRevealInExplorerSound.Name = "tsmiRevealInExplorerSound";
            this.tsmiRevealInExplorerSound.Path = null;
            // 
            // tsmiRevealInExplorerMotorNoise
            // 
            resources.ApplyResources(this.tsmiRevealInExplorerMotorNoise, "tsmiRevealInExplorerMotorNoise");
            this.tsmiRevealInExplorerMotorNoise.Name = "tsmiRevealInExplorerMotorNoise";
            this.tsmiRevealInExplorerMotorNoise.Path = null;
            // 
            // showPreferencesToolStripMenuItem
            // 
            this.showPreferencesToolStripMenuItem.Name = "showPreferencesToolStripMenuItem";
            resources.ApplyResources(this.showPreferencesToolStripMenuItem, "showPreferencesToolStripMenuItem");
            this.showPreferencesToolStripMenuItem.Click += new System.EventHandler(this.showPreferencesToolStripMenuItem_Click);
            // 
            // tsmiTool
            // 
            this.tsmiTool.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSendImageClipboard});
            this.tsmiTool.Name = "tsmiTool";
            resources.ApplyResources(this.tsmiTool, "tsmiTool");
            // 
            // tsmiSendImageClipboard
            // 
            this.tsmiSendImageClipboard.Name = "tsmiSendImageClipboard";
            resources.ApplyResources(this.tsmiSendImageClipboard, "tsmiSendImageClipboard");
            // 
            // helpToolStripMenuItem
            // 
            this.helpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.showHelpToolStripMenuItem,
            this.aboutToolStripMenuItem});
            this.helpToolStripMenuItem.Name = "helpToolStripMenuItem";
            resources.ApplyResources(this.helpToolStripMenuItem, "helpToolStripMenuItem");
            this.helpToolStripMenuItem.Click += new System.EventHandler(this.helpToolStripMenuItem_Click);
            // 
            // showHelpToolStripMenuItem
            // 
            this.showHelpToolStripMenuItem.Name = "showHelpToolStripMenuItem";
            resources.ApplyResources(this.showHelpToolStripMenuItem, "showHelpToolStripMenuItem");
            this.showHelpToolStripMenuItem.Click += new System.EventHandler(this.showHelpToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            resources.ApplyResources(this.aboutToolStripMenuItem, "aboutToolStripMenuItem");
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // tsmiLanguage
            // 
            this.tsmiLanguage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiJapanese,
            this.tsmiEnglish});
            this.tsmiLanguage.Name = "tsmiLanguage";
            resources.ApplyResources(this.tsmiLanguage, "tsmiLanguage");
            // 
            // tsmiJapanese
            // 
            this.tsmiJapanese.Name = "tsmiJapanese";
            resources.ApplyResources(this.tsmiJapanese, "tsmiJapanese");
            // 
            // tsmiEnglish
            // 
            this.tsmiEnglish.Checked = true;
            this.tsmiEnglish.CheckState = System.Windows.Forms.CheckState.Checked;
            this.tsmiEnglish.Name = "tsmiEnglish";
            resources.ApplyResources(this.tsmiEnglish, "tsmiEnglish");
            // 
            // accelerationParameterGroupBox
            // 
            this.accelerationParameterGroupBox.Controls.Add(this.ccdNumericUpDown);
            this.accelerationParameterGroupBox.Controls.Add(this.cpeNumericUpDown);
            this.accelerationParameterGroupBox.Controls.Add(this.cpsNumericUpDown);
            this.accelerationParameterGroupBox.Controls.Add(this.caeNumericUpDown);
            this.accelerationParameterGroupBox.Controls.Add(this.casNumericUpDown);
            this.accelerationParameterGroupBox.Controls.Add(this.labelA0);
            this.accelerationParameterGroupBox.Controls.Add(this.labelE);
            this.accelerationParameterGroupBox.Controls.Add(this.labelV2);
            this.accelerationParameterGroupBox.Controls.Add(this.labelV1);
            this.accelerationParameterGroupBox.Controls.Add(this.labelA1);
            resources.ApplyResources(this.accelerationParameterGroupBox, "accelerationParameterGroupBox");
            this.accelerationParameterGroupBox.Name = "accelerationParameterGroupBox";
            this.accelerationParameterGroupBox.TabStop = false;
            // 
            // ccdNumericUpDown
            // 
            this.ccdNumericUpDown.DecimalPlaces = 1;
            this.ccdNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.ccdNumericUpDown, "ccdNumericUpDown");
            this.ccdNumericUpDown.Maximum = new decimal(new int[] {
            4,
            0,
            0,
            0});
            this.ccdNumericUpDown.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.ccdNumericUpDown.Name = "ccdNumericUpDown";
            this.toolTip.SetToolTip(this.ccdNumericUpDown, resources.GetString("ccdNumericUpDown.ToolTip"));
            this.ccdNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.ccdNumericUpDown.ValueChanged += new System.EventHandler(this.apNumericUpDown_ValueChanged);
            // 
            // cpeNumericUpDown
            // 
            this.cpeNumericUpDown.DecimalPlaces = 1;
            resources.ApplyResources(this.cpeNumericUpDown, "cpeNumericUpDown");
            this.cpeNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.cpeNumericUpDown.Name = "cpeNumericUpDown";
            this.toolTip.SetToolTip(this.cpeNumericUpDown, resources.GetString("cpeNumericUpDown.ToolTip"));
            this.cpeNumericUpDown.Value = new decimal(new int[] {
            65,
            0,
            0,
            0});
            this.cpeNumericUpDown.ValueChanged += new System.EventHandler(this.apNumericUpDown_ValueChanged);
            // 
            // cpsNumericUpDown
            // 
            this.cpsNumericUpDown.DecimalPlaces = 1;
            resources.ApplyResources(this.cpsNumericUpDown, "cpsNumericUpDown");
            this.cpsNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.cpsNumericUpDown.Name = "cpsNumericUpDown";
            this.toolTip.SetToolTip(this.cpsNumericUpDown, resources.GetString("cpsNumericUpDown.ToolTip"));
            this.cpsNumericUpDown.Value = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.cpsNumericUpDown.ValueChanged += new System.EventHandler(this.apNumericUpDown_ValueChanged);
            // 
            // caeNumericUpDown
            // 
            this.caeNumericUpDown.DecimalPlaces = 1;
            this.caeNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.caeNumericUpDown, "caeNumericUpDown");
            this.caeNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            65536});
            this.caeNumericUpDown.Name = "caeNumericUpDown";
            this.toolTip.SetToolTip(this.caeNumericUpDown, resources.GetString("caeNumericUpDown.ToolTip"));
            this.caeNumericUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.caeNumericUpDown.ValueChanged += new System.EventHandler(this.apNumericUpDown_ValueChanged);
            // 
            // casNumericUpDown
            // 
            this.casNumericUpDown.DecimalPlaces = 1;
            this.casNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.casNumericUpDown, "casNumericUpDown");
            this.casNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            65536});
            this.casNumericUpDown.Name = "casNumericUpDown";
            this.toolTip.SetToolTip(this.casNumericUpDown, resources.GetString("casNumericUpDown.ToolTip"));
            this.casNumericUpDown.Value = new decimal(new int[] {
            25,
            0,
            0,
            65536});
            this.casNumericUpDown.ValueChanged += new System.EventHandler(this.apNumericUpDown_ValueChanged);
            // 
            // labelA0
            // 
            resources.ApplyResources(this.labelA0, "labelA0");
            this.labelA0.Name = "labelA0";
            // 
            // labelE
            // 
            resources.ApplyResources(this.labelE, "labelE");
            this.labelE.Name = "labelE";
            // 
            // labelV2
            // 
            resources.ApplyResources(this.labelV2, "labelV2");
            this.labelV2.Name = "labelV2";
            // 
            // labelV1
            // 
            resources.ApplyResources(this.labelV1, "labelV1");
            this.labelV1.Name = "labelV1";
            // 
            // labelA1
            // 
            resources.ApplyResources(this.labelA1, "labelA1");
            this.labelA1.Name = "labelA1";
            // 
            // decelerationLabel
            // 
            resources.ApplyResources(this.decelerationLabel, "decelerationLabel");
            this.decelerationLabel.Name = "decelerationLabel";
            // 
            // muteGroupBox
            // 
            this.muteGroupBox.Controls.Add(this.checkBoxMuteRunningnoise);
            this.muteGroupBox.Controls.Add(this.checkBoxMuteMotornoise);
            resources.ApplyResources(this.muteGroupBox, "muteGroupBox");
            this.muteGroupBox.Name = "muteGroupBox";
            this.muteGroupBox.TabStop = false;
            // 
            // checkBoxMuteRunningnoise
            // 
            resources.ApplyResources(this.checkBoxMuteRunningnoise, "checkBoxMuteRunningnoise");
            this.checkBoxMuteRunningnoise.Name = "checkBoxMuteRunningnoise";
            this.toolTip.SetToolTip(this.checkBoxMuteRunningnoise, resources.GetString("checkBoxMuteRunningnoise.ToolTip"));
            this.checkBoxMuteRunningnoise.UseVisualStyleBackColor = true;
            this.checkBoxMuteRunningnoise.CheckedChanged += new System.EventHandler(this.playRunningnoiseCheckBox_CheckedChanged);
            // 
            // checkBoxMuteMotornoise
            // 
            resources.ApplyResources(this.checkBoxMuteMotornoise, "checkBoxMuteMotornoise");
            this.checkBoxMuteMotornoise.Name = "checkBoxMuteMotornoise";
            this.toolTip.SetToolTip(this.checkBoxMuteMotornoise, resources.GetString("checkBoxMuteMotornoise.ToolTip"));
            this.checkBoxMuteMotornoise.UseVisualStyleBackColor = true;
            this.checkBoxMuteMotornoise.CheckedChanged += new System.EventHandler(this.playMotornoiseCheckBox_CheckedChanged);
            // 
            // timer
            // 
            this.timer.Enabled = true;
            this.timer.Interval = 20;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "txt";
            this.openFileDialog.FileName = "Vehicle";
            resources.ApplyResources(this.openFileDialog, "openFileDialog");
            this.openFileDialog.RestoreDirectory = true;
            // 
            // buttonAbPlay
            // 
            resources.ApplyResources(this.buttonAbPlay, "buttonAbPlay");
            this.buttonAbPlay.Name = "buttonAbPlay";
            this.toolTip.SetToolTip(this.buttonAbPlay, resources.GetString("buttonAbPlay.ToolTip"));
            this.buttonAbPlay.UseVisualStyleBackColor = true;
            this.buttonAbPlay.Click += new System.EventHandler(this.buttonAbPlay_Click);
            // 
            // buttonSwapSpeed
            // 
            resources.ApplyResources(this.buttonSwapSpeed, "buttonSwapSpeed");
            this.buttonSwapSpeed.Name = "buttonSwapSpeed";
            this.toolTip.SetToolTip(this.buttonSwapSpeed, resources.GetString("buttonSwapSpeed.ToolTip"));
            this.buttonSwapSpeed.UseVisualStyleBackColor = true;
            this.buttonSwapSpeed.Click += new System.EventHandler(this.buttonSwapSpeed_Click);
            // 
            // sectionEndSpeedNumericUpDown
            // 
            this.sectionEndSpeedNumericUpDown.DecimalPlaces = 1;
            resources.ApplyResources(this.sectionEndSpeedNumericUpDown, "sectionEndSpeedNumericUpDown");
            this.sectionEndSpeedNumericUpDown.Maximum = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.sectionEndSpeedNumericUpDown.Name = "sectionEndSpeedNumericUpDown";
            this.toolTip.SetToolTip(this.sectionEndSpeedNumericUpDown, resources.GetString("sectionEndSpeedNumericUpDown.ToolTip"));
            this.sectionEndSpeedNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sectionEndSpeedNumericUpDown.ValueChanged += new System.EventHandler(this.speedNumericUpDown_ValueChanged);
            // 
            // sectionBeginSpeedNumericUpDown
            // 
            this.sectionBeginSpeedNumericUpDown.DecimalPlaces = 1;
            resources.ApplyResources(this.sectionBeginSpeedNumericUpDown, "sectionBeginSpeedNumericUpDown");
            this.sectionBeginSpeedNumericUpDown.Maximum = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.sectionBeginSpeedNumericUpDown.Name = "sectionBeginSpeedNumericUpDown";
            this.toolTip.SetToolTip(this.sectionBeginSpeedNumericUpDown, resources.GetString("sectionBeginSpeedNumericUpDown.ToolTip"));
            this.sectionBeginSpeedNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.sectionBeginSpeedNumericUpDown.ValueChanged += new System.EventHandler(this.speedNumericUpDown_ValueChanged);
            // 
            // decelerationNumericUpDown
            // 
            this.decelerationNumericUpDown.DecimalPlaces = 1;
            this.decelerationNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.decelerationNumericUpDown, "decelerationNumericUpDown");
            this.decelerationNumericUpDown.Maximum = new decimal(new int[] {
            99,
            0,
            0,
            65536});
            this.decelerationNumericUpDown.Name = "decelerationNumericUpDown";
            this.toolTip.SetToolTip(this.decelerationNumericUpDown, resources.GetString("decelerationNumericUpDown.ToolTip"));
            this.decelerationNumericUpDown.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.decelerationNumericUpDown.ValueChanged += new System.EventHandler(this.apNumericUpDown_ValueChanged);
            // 
            // regenerationLimitNumericUpDown
            // 
            this.regenerationLimitNumericUpDown.DecimalPlaces = 1;
            this.regenerationLimitNumericUpDown.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            resources.ApplyResources(this.regenerationLimitNumericUpDown, "regenerationLimitNumericUpDown");
            this.regenerationLimitNumericUpDown.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            65536});
            this.regenerationLimitNumericUpDown.Name = "regenerationLimitNumericUpDown";
            this.toolTip.SetToolTip(this.regenerationLimitNumericUpDown, resources.GetString("regenerationLimitNumericUpDown.ToolTip"));
            this.regenerationLimitNumericUpDown.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.regenerationLimitNumericUpDown.ValueChanged += new System.EventHandler(this.regenerationLimitNumericUpDown_ValueChanged);
            // 
            // groupBoxSection
            // 
            this.groupBoxSection.Controls.Add(this.buttonSwapSpeed);
            this.groupBoxSection.Controls.Add(this.buttonAbPlay);
            this.groupBoxSection.Controls.Add(this.labelTo);
            this.groupBoxSection.Controls.Add(this.sectionEndSpeedNumericUpDown);
            this.groupBoxSection.Controls.Add(this.sectionBeginSpeedNumericUpDown);
            resources.ApplyResources(this.groupBoxSection, "groupBoxSection");
            this.groupBoxSection.Name = "groupBoxSection";
            this.groupBoxSection.TabStop = false;
            // 
            // labelTo
            // 
            resources.ApplyResources(this.labelTo, "labelTo");
            this.labelTo.Name = "labelTo";
            // 
            // statusStrip
            // 
            this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslStatus,
            this.tsslPosition,
            this.tssiFileFormat});
            resources.ApplyResources(this.statusStrip, "statusStrip");
            this.statusStrip.Name = "statusStrip";
            // 
            // tsslStatus
            // 
            this.tsslStatus.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslStatus.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            resources.ApplyResources(this.tsslStatus, "tsslStatus");
            this.tsslStatus.Name = "tsslStatus";
            // 
            // tsslPosition
            // 
            this.tsslPosition.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
            this.tsslPosition.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            resources.ApplyResources(this.tsslPosition, "tsslPosition");
            this.tsslPosition.Name = "tsslPosition";
            // 
            // tssiFileFormat
            // 
            resources.ApplyResources(this.tssiFileFormat, "tssiFileFormat");
            this.tssiFileFormat.Name = "tssiFileFormat";
            // 
            // contextMenuStrip
            // 
            this.contextMenuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openDirectoryToolStripMenuItem});
            this.contextMenuStrip.Name = "contextMenuStrip";
            resources.ApplyResources(this.contextMenuStrip, "contextMenuStrip");
            // 
            // openDirectoryToolStripMenuItem
            // 
            this.openDirectoryToolStripMenuItem.Name = "openDirectoryToolStripMenuItem";
            resources.ApplyResources(this.openDirectoryToolStripMenuItem, "openDirectoryToolStripMenuItem");
            // 
            // scrollPanel
            // 
            resources.ApplyResources(this.scrollPanel, "scrollPanel");
            this.scrollPanel.AutoScrollControlIntoView = false;
            this.scrollPanel.BackColor = System.Drawing.Color.Gray;
            this.scrollPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.scrollPanel.Controls.Add(this.pictureBox);
            this.scrollPanel.Increment = 10;
            this.scrollPanel.Name = "scrollPanel";
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Black;
            this.pictureBox.Cursor = System.Windows.Forms.Cursors.Cross;
            resources.ApplyResources(this.pictureBox, "pictureBox");
            this.pictureBox.Name = "pictureBox";
            this.pictureBox.TabStop = false;
            this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
            this.pictureBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseDown);
            this.pictureBox.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseMove);
            this.pictureBox.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox_MouseUp);
            // 
            // saveFileDialogAudio
            // 
            this.saveFileDialogAudio.DefaultExt = "wav";
            resources.ApplyResources(this.saveFileDialogAudio, "saveFileDialogAudio");
            // 
            // timerLoad
            // 
            this.timerLoad.Interval = 20;
            // 
            // saveFileDialogImage
            // 
            this.saveFileDialogImage.DefaultExt = "png";
            resources.ApplyResources(this.saveFileDialogImage, "saveFileDialogImage");
            // 
            // MotornoiseAudition
            // 
            this.AllowDrop = true;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.statusStrip);
            this.Controls.Add(this.groupBoxSection);
            this.Controls.Add(this.muteGroupBox);
            this.Controls.Add(this.decelerationLabel);
            this.Controls.Add(this.decelerationNumericUpDown);
            this.Controls.Add(this.accelerationParameterGroupBox);
            this.Controls.Add(this.menuStrip);
            this.Controls.Add(this.regenerationLimitLabel);
            this.Controls.Add(this.regenerationLimitNumericUpDown);
            this.Controls.Add(this.motornoiseTypeGroupBox);
            this.Controls.Add(this.scrollPanel);
            this.KeyPreview = true;
            this.Name = "MotornoiseAudition";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MotornoiseAudition_FormClosing);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.MotornoiseAudition_FormClosed);
            this.Load += new System.EventHandler(this.MotornoiseAudition_Load);
            this.Shown += new System.EventHandler(this.MotornoiseAudition_Shown);
            this.DragDrop += new System.Windows.Forms.DragEventHandler(this.MotornoiseAudition_DragDrop);
            this.DragEnter += new System.Windows.Forms.DragEventHandler(this.MotornoiseAudition_DragEnter);
            this.Enter += new System.EventHandler(this.MotornoiseAudition_Enter);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MotornoiseAudition_KeyDown);
            this.motornoiseTypeGroupBox.ResumeLayout(false);
            this.motornoiseTypeGroupBox.PerformLayout();
            this.menuStrip.ResumeLayout(false);
            this.menuStrip.PerformLayout();
            this.accelerationParameterGroupBox.ResumeLayout(false);
            this.accelerationParameterGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ccdNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cpsNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.caeNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.casNumericUpDown)).EndInit();
            this.muteGroupBox.ResumeLayout(false);
            this.muteGroupBox.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.sectionEndSpeedNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sectionBeginSpeedNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.decelerationNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.regenerationLimitNumericUpDown)).EndInit();
            this.groupBoxSection.ResumeLayout(false);
            this.groupBoxSection.PerformLayout();
            this.statusStrip.ResumeLayout(false);
            this.statusStrip.PerformLayout();
            this.contextMenuStrip.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
