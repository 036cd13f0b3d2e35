/*
 * Converts between a speed and a position in millimetres by linear interpolation over power and
 * brake point lists, and hosts a form whose controls write export settings into a
 * WaveExportParams. PositionSpeedConverter chooses the power list for non-negative speeds and the
 * brake list for negative ones. By position, it chooses a list through two LocationRange bounds.
 * The form's combo-box and numeric-box handlers copy each new value into the shared
 * waveExportParams. The begin-speed and end-speed handlers then raise events carrying the decimal
 * value. The Update button hands those parameters and the current dataset to
 * MotornoiseWaveGenerator for export.
 */
using System;
using System.Linq;
using System.Drawing;
using System.Windows.Forms;

namespace BveTool.MotornoiseAudition
{
	/// <summary>
	/// 速度と位置(mm)を相互に変換するクラスです
	/// </summary>
	class PositionSpeedConverter
	{
        /// <summary>
        /// Each point holds a position in mm as X and a speed as Y. The range check reads the first
        /// and last Y as the lower and upper speed bounds, so power speeds are expected to rise
        /// along the list.
        /// </summary>
        public System.Collections.Generic.List<System.Drawing.PointF> PowerPoints { get; set;}
        /// <summary>
        /// Brake speeds are negative. The range check treats the first Y as the bound nearest zero
        /// and the last Y as the lowest speed.
        /// </summary>
        public System.Collections.Generic.List<System.Drawing.PointF> BrakePoints { get; set; }
        /// <summary>
        /// Position bounds that GetSpeed uses to pick a list. Power is tested first, so a position
        /// inside both ranges resolves to the power list.
        /// </summary>
        public LocationRange PowerLocationRange { get; set; }
        public LocationRange BrakeLocationRange { get; set; }

		/// <summary>
		/// 速度から位置(mm)を求めます
		/// その速度が牽引によるものか制動によるものかは自動判別します
		/// </summary>
		/// <param name="speed">速度 負なら制動</param>
		/// <returns>速度に対応する位置(mm)</returns>
		public float GetX(float speed)
		{
			// A speed of zero or above can only pass the power check and a negative speed only the
			// brake check, so the sign alone decides which branch can apply.
			if (IsSpeedInPowerRange(speed))
				return CalcX(speed, PowerPoints);
			else if (IsSpeedInBrakeRange(speed))
				return CalcX(speed, BrakePoints);

			// Returned when the speed lies outside both lists' speed ranges.
			return -1;
		}

		/// <summary>
		/// 位置(mm)から速度を求めます
		/// その速度が牽引によるものか制動によるものかは自動判別します
		/// </summary>
		/// <param name="x">位置(mm)</param>
		/// <returns>位置に対応する速度</returns>
		public float GetSpeed(float x)
		{
			if (IsLocationInPowerRange(x))
				return CalcSpeed(x, PowerPoints);
			else if (IsLocationInBrakeRange(x))
				return CalcSpeed(x, BrakePoints);

			// Positions outside both ranges give speed 0.
			return 0;
		}

        /// <summary>
        /// 案分で速度を算出します
        /// </summary>
        static private float CalcSpeed(float x, System.Collections.Generic.List<System.Drawing.PointF> points)
        {
            // Scans adjacent pairs for the segment whose X interval holds x, with the lower end
            // inclusive. With points (0,0) and (100,50), x=40 gives 0 + 50/100*40 = 20.
            for (int i = 0; i < points.Count - 1; i++)
            {
                float x0 = points[i].X;
                float x1 = points[i + 1].X;

                float s0 = points[i].Y;
                float s1 = points[i + 1].Y;

                if (x0 <= x && x < x1)
                {
                    return s0 + (s1 - s0) / (x1 - x0) * (x - x0);
                }
            }
            // Reached with fewer than two points, or when x lies before the first X or at or after
            // the last X.
            return 0f;
        }
                
		/// <summary>
		/// 案分で座標を算出します
		/// </summary>
        static private float CalcX(float speed, System.Collections.Generic.List<System.Drawing.PointF> points)
        {
            for (int i = 0; i < points.Count - 1; i++)
            {
                float s0 = points[i].Y;
                float s1 = points[i + 1].Y;

                float x0 = points[i].X;
                float x1 = points[i + 1].X;

                // The two tests accept a segment whether speed rises or falls along it. This lets
                // the same method serve brake speeds listed from near zero downward.
                if ((s0 <= speed && speed < s1) || (s1 <= speed && speed < s0))
                {
                    // This is the inverse of CalcSpeed. With points (0,0) and (100,50), speed 20
                    // gives 0 + 100/50*20 = 40.
                    return x0 + (x1 - x0) / (s1 - s0) * (speed - s0);
                }
            }
            // Also reached for a single-point list, so an exact match of that point's speed yields
            // position 0.
            return 0f;
        }

		private bool IsLocationInPowerRange(float location)
		{
			return PowerLocationRange.Begin <= location && location < PowerLocationRange.End;
		}

		private bool IsLocationInBrakeRange(float location)
		{
			return BrakeLocationRange.Begin <= location && location < BrakeLocationRange.End;
		}

		private bool IsSpeedInPowerRange(float speed)
		{
			if (speed < 0 || PowerPoints.Count == 0)
				return false;

			// With one point there is no interval, so only that exact speed counts as in range.
			if (PowerPoints.Count == 1)
				return PowerPoints[0].Y == speed;

			// The upper bound is exclusive. With speeds running 0 to 100, speed 100 fails here and
			// also fails the brake check, so GetX returns -1.
			return PowerPoints.First().Y <= speed && PowerPoints.Last().Y > speed;
		}

		private bool IsSpeedInBrakeRange(float speed)
		{
			if (speed >= 0 || BrakePoints.Count == 0)
				return false;

			if (BrakePoints.Count == 1)
				return BrakePoints[0].Y == speed;

			// With first Y -5 and last Y -80, speeds from -80 up to but not including -5 are
			// accepted.
			return BrakePoints.First().Y > speed && BrakePoints.Last().Y <= speed;
		}
		
	}

    /// <summary>
    /// A half-open position interval: the range checks include Begin and exclude End.
    /// </summary>
    internal struct LocationRange
    {
        public float Begin { set; get; }
        public float End { set; get; }
    }

    public class SpectrogramForm : Form
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Button buttonUpdate;
        private System.Windows.Forms.Label labelSampleRate;
        private System.Windows.Forms.ComboBox comboBoxSampleRate;
        private System.Windows.Forms.Label labelBeginSpeed;
        private ExtendedControls.NumericUpDownSafe nudSectionEnd;
        private ExtendedControls.NumericUpDownSafe nudSectionBegin;
        private System.Windows.Forms.Label labelEndSpeed;
        private System.Windows.Forms.ComboBox comboBoxDirection;
        private System.Windows.Forms.Label labelDirection;
        private System.Windows.Forms.Button initButton;
        private System.Windows.Forms.GroupBox groupBoxSpectrogramViewOptions;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.NumericUpDown nudBrightness;
        private System.Windows.Forms.NumericUpDown nudDynamicRange;
        private System.Windows.Forms.NumericUpDown nudGamma;
        private System.Windows.Forms.GroupBox groupBoxZoom;
        private System.Windows.Forms.Label labelVertical;
        private System.Windows.Forms.Label labelHorizontal;
        private System.Windows.Forms.ComboBox verticalScaleComboBox;
        private System.Windows.Forms.ComboBox horizontalScaleComboBox;
        private System.Windows.Forms.Button colorSettingButton;
        private System.Windows.Forms.GroupBox groupBoxChannel;
        private System.Windows.Forms.RadioButton lChannelRadioButton;
        private System.Windows.Forms.RadioButton rChannelRadioButton;
        private System.Windows.Forms.Button fftSettingButton;
        /// <summary>
        /// Filled in by the control handlers and passed to the generator when Update is clicked.
        /// </summary>
        private WaveExportParams waveExportParams = new WaveExportParams();
        /// <summary>
        /// The editing state handed to the generator. RegenerationLimit writes into whichever
        /// instance is held here at that moment.
        /// </summary>
        private BveTool.MotornoiseAudition.MotornoiseDataSet dataset = new MotornoiseDataSet();
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tsslTime;
        private System.Windows.Forms.ToolStripStatusLabel tsslFrequency;
        private System.Windows.Forms.ToolStripStatusLabel tsslNoteName;
        private System.Windows.Forms.ToolStripStatusLabel tsslFftOptions;
        private System.Windows.Forms.StatusStrip statusStrip2;
        private System.Windows.Forms.ToolStripStatusLabel tipsToolStripStatusLabel;

        public SpectrogramForm()
        {
            
            this.InitializeComponent();
        }

        public event System.EventHandler OnTogglePlayState;
        public event System.EventHandler<EventArgs<float>> OnTrainSpeedChange;
        /// <summary>
        /// The begin and end events carry the numeric box's decimal value, while waveExportParams
        /// stores the same value as a double.
        /// </summary>
        public event System.EventHandler<EventArgs<decimal>> OnBeginSpeedChange;
        public event System.EventHandler<EventArgs<decimal>> OnEndSpeedChange;

        #region Properties
		
        internal WaveExportParams WaveExportParams
        {
            set { waveExportParams = value; }
            get { return waveExportParams; }
        }

        internal MotornoiseDataSet Dataset
        {
            set { dataset = value; }
            get { return dataset; }
        }

        /// <summary>
        /// Write-only. It sets the field on the current dataset, so assigning Dataset afterwards
        /// replaces the object that held the value.
        /// </summary>
        public double RegenerationLimit
        {
            set { dataset.RegenerationLimit = value; }
        }
        #endregion

        #region public methods

        public void SetSpeed(float speed)
        {
        }

        #endregion

        #region private events
        private void buttonUpdate_Click(object sender, EventArgs e)
        {
            // A new generator is built on each click. The empty lambda ignores whatever the export
            // passes to its callback, and the dataset is passed as it stands.
            var generator = new MotornoiseWaveGenerator();
            generator.ExportAsFloatBuffer(this.waveExportParams, (x) => { }, dataset);
        }
	
        private void comboBoxSampleRate_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Items are numeric strings, so the selected item is cast to string and parsed into
            // samples per second, e.g. "48000" becomes 48000.
            waveExportParams.SamplesPerSecond = int.Parse((string)(sender as ComboBox).SelectedItem);
        }

        private void nudSectionBegin_ValueChanged(object sender, EventArgs e)
        {
            // The export parameter is updated before listeners are notified, so an
            // OnBeginSpeedChange handler already sees the new BeginSpeed in WaveExportParams.
            waveExportParams.BeginSpeed = (double)(sender as NumericUpDown).Value;
            if (OnBeginSpeedChange != null)
                OnBeginSpeedChange(this, new EventArgs<decimal>((sender as NumericUpDown).Value));
        }

        private void nudSectionEnd_ValueChanged(object sender, EventArgs e)
        {
            // Mirrors the begin handler for the end speed. The box allows 0 to 160 with one
            // decimal place.
            waveExportParams.EndSpeed = (double)(sender as NumericUpDown).Value;
            if (OnEndSpeedChange != null)
                OnEndSpeedChange(this, new EventArgs<decimal>((sender as NumericUpDown).Value));
        }

        private void comboBoxDirection_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The selected index is cast straight to MotornoiseExportType. The item order
            // Acceleration, Deceleration, Acc. > Dec., Dec. > Acc. must therefore stay in step
            // with the enum's numeric values.
            waveExportParams.ExportType = (MotornoiseExportType)(sender as ComboBox).SelectedIndex;
        }
       
        #endregion

        #region Windows フォーム デザイナで生成されたコード

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            // The component container is disposed only on an explicit Dispose, not from a
            // finalizer. The base form then releases its own resources.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナのサポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.buttonUpdate = new System.Windows.Forms.Button();
            this.labelSampleRate = new System.Windows.Forms.Label();
            this.comboBoxSampleRate = new System.Windows.Forms.ComboBox();
            this.labelBeginSpeed = new System.Windows.Forms.Label();
            this.labelEndSpeed = new System.Windows.Forms.Label();
            this.comboBoxDirection = new System.Windows.Forms.ComboBox();
            this.labelDirection = new System.Windows.Forms.Label();
            this.nudSectionEnd = new ExtendedControls.NumericUpDownSafe();
            this.nudSectionBegin = new ExtendedControls.NumericUpDownSafe();
            this.initButton = new System.Windows.Forms.Button();
            this.groupBoxSpectrogramViewOptions = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.nudBrightness = new System.Windows.Forms.NumericUpDown();
            this.nudDynamicRange = new System.Windows.Forms.NumericUpDown();
            this.nudGamma = new System.Windows.Forms.NumericUpDown();
            this.groupBoxZoom = new System.Windows.Forms.GroupBox();
            this.labelVertical = new System.Windows.Forms.Label();
            this.labelHorizontal = new System.Windows.Forms.Label();
            this.verticalScaleComboBox = new System.Windows.Forms.ComboBox();
            this.horizontalScaleComboBox = new System.Windows.Forms.ComboBox();
            this.colorSettingButton = new System.Windows.Forms.Button();
            this.groupBoxChannel = new System.Windows.Forms.GroupBox();
            this.lChannelRadioButton = new System.Windows.Forms.RadioButton();
            this.rChannelRadioButton = new System.Windows.Forms.RadioButton();
            this.fftSettingButton = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tsslTime = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslFrequency = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslNoteName = new System.Windows.Forms.ToolStripStatusLabel();
            this.tsslFftOptions = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip2 = new System.Windows.Forms.StatusStrip();
            this.tipsToolStripStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            ((System.ComponentModel.ISupportInitialize)(this.nudSectionEnd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSectionBegin)).BeginInit();
            this.groupBoxSpectrogramViewOptions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightness)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDynamicRange)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGamma)).BeginInit();
            this.groupBoxZoom.SuspendLayout();
            this.groupBoxChannel.SuspendLayout();
            this.statusStrip1.SuspendLayout();
            this.statusStrip2.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonUpdate
            // 
            this.buttonUpdate.Location = new System.Drawing.Point(12, 12);
            this.buttonUpdate.Name = "buttonUpdate";
            this.buttonUpdate.Size = new System.Drawing.Size(75, 23);
            this.buttonUpdate.TabIndex = 0;
            this.buttonUpdate.Text = "Update";
            this.buttonUpdate.UseVisualStyleBackColor = true;
            this.buttonUpdate.Click += new System.EventHandler(this.buttonUpdate_Click);
            // 
            // labelSampleRate
            // 
            this.labelSampleRate.AutoSize = true;
            this.labelSampleRate.Location = new System.Drawing.Point(93, 17);
            this.labelSampleRate.Name = "labelSampleRate";
            this.labelSampleRate.Size = new System.Drawing.Size(66, 12);
            this.labelSampleRate.TabIndex = 1;
            this.labelSampleRate.Text = "Sample rate";
            // 
            // comboBoxSampleRate
            // 
            this.comboBoxSampleRate.FormattingEnabled = true;
            this.comboBoxSampleRate.Items.AddRange(new object[] {
            "2000",
            "4000",
            "8000",
            "16000",
            "24000",
            "48000"});
            this.comboBoxSampleRate.Location = new System.Drawing.Point(169, 14);
            this.comboBoxSampleRate.Name = "comboBoxSampleRate";
            this.comboBoxSampleRate.Size = new System.Drawing.Size(70, 20);
            this.comboBoxSampleRate.TabIndex = 2;
            this.comboBoxSampleRate.SelectedIndexChanged += new System.EventHandler(this.comboBoxSampleRate_SelectedIndexChanged);
            // 
            // labelBeginSpeed
            // 
            this.labelBeginSpeed.AutoSize = true;
            this.labelBeginSpeed.Location = new System.Drawing.Point(245, 17);
            this.labelBeginSpeed.Name = "labelBeginSpeed";
            this.labelBeginSpeed.Size = new System.Drawing.Size(34, 12);
            this.labelBeginSpeed.TabIndex = 3;
            this.labelBeginSpeed.Text = "Begin";
            // 
            // labelEndSpeed
            // 
            this.labelEndSpeed.AutoSize = true;
            this.labelEndSpeed.Location = new System.Drawing.Point(340, 17);
            this.labelEndSpeed.Name = "labelEndSpeed";
            this.labelEndSpeed.Size = new System.Drawing.Size(24, 12);
            this.labelEndSpeed.TabIndex = 6;
            this.labelEndSpeed.Text = "End";
            // 
            // comboBoxDirection
            // 
            this.comboBoxDirection.FormattingEnabled = true;
            this.comboBoxDirection.Items.AddRange(new object[] {
            "Acceleration",
            "Deceleration",
            "Acc. > Dec.",
            "Dec. > Acc."});
            this.comboBoxDirection.Location = new System.Drawing.Point(487, 14);
            this.comboBoxDirection.Name = "comboBoxDirection";
            this.comboBoxDirection.Size = new System.Drawing.Size(90, 20);
            this.comboBoxDirection.TabIndex = 7;
            this.comboBoxDirection.SelectedIndexChanged += new System.EventHandler(this.comboBoxDirection_SelectedIndexChanged);
            // 
            // labelDirection
            // 
            this.labelDirection.AutoSize = true;
            this.labelDirection.Location = new System.Drawing.Point(430, 18);
            this.labelDirection.Name = "labelDirection";
            this.labelDirection.Size = new System.Drawing.Size(51, 12);
            this.labelDirection.TabIndex = 8;
            this.labelDirection.Text = "Direction";
            // 
            // nudSectionEnd
            // 
            this.nudSectionEnd.DecimalPlaces = 1;
            this.nudSectionEnd.Location = new System.Drawing.Point(375, 15);
            this.nudSectionEnd.Maximum = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.nudSectionEnd.Name = "nudSectionEnd";
            this.nudSectionEnd.Size = new System.Drawing.Size(49, 19);
            this.nudSectionEnd.TabIndex = 5;
            this.nudSectionEnd.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSectionEnd.ValueChanged += new System.EventHandler(this.nudSectionEnd_ValueChanged);
            // 
            // nudSectionBegin
            // 
            this.nudSectionBegin.DecimalPlaces = 1;
            this.nudSectionBegin.Location = new System.Drawing.Point(285, 15);
            this.nudSectionBegin.Maximum = new decimal(new int[] {
            160,
            0,
            0,
            0});
            this.nudSectionBegin.Name = "nudSectionBegin";
            this.nudSectionBegin.Size = new System.Drawing.Size(49, 19);
            this.nudSectionBegin.TabIndex = 4;
            this.nudSectionBegin.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.nudSectionBegin.ValueChanged += new System.EventHandler(this.nudSectionBegin_ValueChanged);
            // 
            // initButton
            // 
            this.initButton.Location = new System.Drawing.Point(12, 69);
            this.initButton.Name = "initButton";
            this.initButton.Size = new System.Drawing.Size(75, 23);
            this.initButton.TabIndex = 17;
            this.initButton.Text = "Initialize";
            this.initButton.UseVisualStyleBackColor = true;
            // 
            // groupBoxSpectrogramViewOptions
            // 
            this.groupBoxSpectrogramViewOptions.Controls.Add(this.label5);
            this.groupBoxSpectrogramViewOptions.Controls.Add(this.label3);
            this.groupBoxSpectrogramViewOptions.Controls.Add(this.label4);
            this.groupBoxSpectrogramViewOptions.Controls.Add(this.nudBrightness);
            this.groupBoxSpectrogramViewOptions.Controls.Add(this.nudDynamicRange);
            this.groupBoxSpectrogramViewOptions.Controls.Add(this.nudGamma);
            this.groupBoxSpectrogramViewOptions.Location = new System.Drawing.Point(183, 40);
            this.groupBoxSpectrogramViewOptions.Name = "groupBoxSpectrogramViewOptions";
            this.groupBoxSpectrogramViewOptions.Size = new System.Drawing.Size(260, 52);
            this.groupBoxSpectrogramViewOptions.TabIndex = 19;
            this.groupBoxSpectrogramViewOptions.TabStop = false;
            this.groupBoxSpectrogramViewOptions.Text = "Spectrogram view options";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(174, 24);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(37, 12);
            this.label5.TabIndex = 4;
            this.label5.Text = "Gamm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "Brght";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(88, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(37, 12);
            this.label4.TabIndex = 2;
            this.label4.Text = "Range";
            // 
            // nudBrightness
            // 
            this.nudBrightness.Location = new System.Drawing.Point(41, 22);
            this.nudBrightness.Name = "nudBrightness";
            this.nudBrightness.Size = new System.Drawing.Size(41, 19);
            this.nudBrightness.TabIndex = 1;
            // 
            // nudDynamicRange
            // 
            this.nudDynamicRange.Location = new System.Drawing.Point(127, 22);
            this.nudDynamicRange.Name = "nudDynamicRange";
            this.nudDynamicRange.Size = new System.Drawing.Size(41, 19);
            this.nudDynamicRange.TabIndex = 3;
            // 
            // nudGamma
            // 
            this.nudGamma.DecimalPlaces = 1;
            this.nudGamma.Increment = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudGamma.Location = new System.Drawing.Point(213, 22);
            this.nudGamma.Maximum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudGamma.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            65536});
            this.nudGamma.Name = "nudGamma";
            this.nudGamma.Size = new System.Drawing.Size(41, 19);
            this.nudGamma.TabIndex = 5;
            this.nudGamma.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // groupBoxZoom
            // 
            this.groupBoxZoom.Controls.Add(this.labelVertical);
            this.groupBoxZoom.Controls.Add(this.labelHorizontal);
            this.groupBoxZoom.Controls.Add(this.verticalScaleComboBox);
            this.groupBoxZoom.Controls.Add(this.horizontalScaleComboBox);
            this.groupBoxZoom.Location = new System.Drawing.Point(449, 40);
            this.groupBoxZoom.Name = "groupBoxZoom";
            this.groupBoxZoom.Size = new System.Drawing.Size(163, 52);
            this.groupBoxZoom.TabIndex = 20;
            this.groupBoxZoom.TabStop = false;
            this.groupBoxZoom.Text = "Zoom";
            // 
            // labelVertical
            // 
            this.labelVertical.AutoSize = true;
            this.labelVertical.Location = new System.Drawing.Point(83, 24);
            this.labelVertical.Name = "labelVertical";
            this.labelVertical.Size = new System.Drawing.Size(13, 12);
            this.labelVertical.TabIndex = 2;
            this.labelVertical.Text = "V";
            // 
            // labelHorizontal
            // 
            this.labelHorizontal.AutoSize = true;
            this.labelHorizontal.Location = new System.Drawing.Point(6, 24);
            this.labelHorizontal.Name = "labelHorizontal";
            this.labelHorizontal.Size = new System.Drawing.Size(13, 12);
            this.labelHorizontal.TabIndex = 0;
            this.labelHorizontal.Text = "H";
            // 
            // verticalScaleComboBox
            // 
            this.verticalScaleComboBox.FormattingEnabled = true;
            this.verticalScaleComboBox.Items.AddRange(new object[] {
            "25%",
            "50%",
            "100%",
            "200%",
            "400%"});
            this.verticalScaleComboBox.Location = new System.Drawing.Point(106, 21);
            this.verticalScaleComboBox.Name = "verticalScaleComboBox";
            this.verticalScaleComboBox.Size = new System.Drawing.Size(48, 20);
            this.verticalScaleComboBox.TabIndex = 3;
            // 
            // horizontalScaleComboBox
            // 
            this.horizontalScaleComboBox.FormattingEnabled = true;
            this.horizontalScaleComboBox.Items.AddRange(new object[] {
            "25%",
            "50%",
            "100%",
            "200%",
            "400%"});
            this.horizontalScaleComboBox.Location = new System.Drawing.Point(29, 21);
            this.horizontalScaleComboBox.Name = "horizontalScaleComboBox";
            this.horizontalScaleComboBox.Size = new System.Drawing.Size(48, 20);
            this.horizontalScaleComboBox.TabIndex = 1;
            // 
            // colorSettingButton
            // 
            this.colorSettingButton.Location = new System.Drawing.Point(53, 41);
            this.colorSettingButton.Name = "colorSettingButton";
            this.colorSettingButton.Size = new System.Drawing.Size(34, 23);
            this.colorSettingButton.TabIndex = 16;
            this.colorSettingButton.Text = "Col.";
            this.colorSettingButton.UseVisualStyleBackColor = true;
            // 
            // groupBoxChannel
            // 
            this.groupBoxChannel.Controls.Add(this.lChannelRadioButton);
            this.groupBoxChannel.Controls.Add(this.rChannelRadioButton);
            this.groupBoxChannel.Location = new System.Drawing.Point(93, 40);
            this.groupBoxChannel.Name = "groupBoxChannel";
            this.groupBoxChannel.Size = new System.Drawing.Size(84, 52);
            this.groupBoxChannel.TabIndex = 18;
            this.groupBoxChannel.TabStop = false;
            this.groupBoxChannel.Text = "Channel";
            // 
            // lChannelRadioButton
            // 
            this.lChannelRadioButton.AutoSize = true;
            this.lChannelRadioButton.Checked = true;
            this.lChannelRadioButton.Location = new System.Drawing.Point(12, 22);
            this.lChannelRadioButton.Name = "lChannelRadioButton";
            this.lChannelRadioButton.Size = new System.Drawing.Size(29, 16);
            this.lChannelRadioButton.TabIndex = 1;
            this.lChannelRadioButton.TabStop = true;
            this.lChannelRadioButton.Text = "L";
            this.lChannelRadioButton.UseVisualStyleBackColor = true;
            // 
            // rChannelRadioButton
            // 
            this.rChannelRadioButton.AutoSize = true;
            this.rChannelRadioButton.Location = new System.Drawing.Point(47, 22);
            this.rChannelRadioButton.Name = "rChannelRadioButton";
            this.rChannelRadioButton.Size = new System.Drawing.Size(31, 16);
            this.rChannelRadioButton.TabIndex = 2;
            this.rChannelRadioButton.Text = "R";
            this.rChannelRadioButton.UseVisualStyleBackColor = true;
            // 
            // fftSettingButton
            // 
            this.fftSettingButton.Location = new System.Drawing.Point(12, 41);
            this.fftSettingButton.Name = "fftSettingButton";
            this.fftSettingButton.Size = new System.Drawing.Size(35, 23);
            this.fftSettingButton.TabIndex = 15;
            this.fftSettingButton.Text = "FFT";
            this.fftSettingButton.UseVisualStyleBackColor = true;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsslTime,
            this.tsslFrequency,
            this.tsslNoteName,
            this.tsslFftOptions});
            this.statusStrip1.Location = new System.Drawing.Point(0, 396);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(624, 23);
            this.statusStrip1.SizingGrip = false;
            this.statusStrip1.TabIndex = 22;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tsslTime
            // 
            this.tsslTime.AutoSize = false;
            this.tsslTime.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tsslTime.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslTime.Name = "tsslTime";
            this.tsslTime.Size = new System.Drawing.Size(120, 18);
            this.tsslTime.Text = "Time:";
            this.tsslTime.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslFrequency
            // 
            this.tsslFrequency.AutoSize = false;
            this.tsslFrequency.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tsslFrequency.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslFrequency.Name = "tsslFrequency";
            this.tsslFrequency.Size = new System.Drawing.Size(120, 18);
            this.tsslFrequency.Text = "Freq.:";
            this.tsslFrequency.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslNoteName
            // 
            this.tsslNoteName.AutoSize = false;
            this.tsslNoteName.BorderSides = ((System.Windows.Forms.ToolStripStatusLabelBorderSides)((System.Windows.Forms.ToolStripStatusLabelBorderSides.Right)));
            this.tsslNoteName.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tsslNoteName.Name = "tsslNoteName";
            this.tsslNoteName.Size = new System.Drawing.Size(120, 18);
            this.tsslNoteName.Text = "Note name:";
            this.tsslNoteName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tsslFftOptions
            // 
            this.tsslFftOptions.Name = "tsslFftOptions";
            this.tsslFftOptions.Size = new System.Drawing.Size(74, 18);
            this.tsslFftOptions.Text = "FFT options: ";
            // 
            // statusStrip2
            // 
            this.statusStrip2.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tipsToolStripStatusLabel});
            this.statusStrip2.Location = new System.Drawing.Point(0, 419);
            this.statusStrip2.Name = "statusStrip2";
            this.statusStrip2.Size = new System.Drawing.Size(624, 22);
            this.statusStrip2.TabIndex = 21;
            this.statusStrip2.Text = "statusStrip2";
            // 
            // tipsToolStripStatusLabel
            // 
            this.tipsToolStripStatusLabel.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
            this.tipsToolStripStatusLabel.Name = "tipsToolStripStatusLabel";
            this.tipsToolStripStatusLabel.Size = new System.Drawing.Size(365, 17);
            this.tipsToolStripStatusLabel.Text = "スペクトログラム上での右ドラッグで、オクターブ差の直感的な設定ができます。";
            this.tipsToolStripStatusLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpectrogramForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(624, 441);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.statusStrip2);
            this.Controls.Add(this.initButton);
            this.Controls.Add(this.groupBoxSpectrogramViewOptions);
            this.Controls.Add(this.groupBoxZoom);
            this.Controls.Add(this.colorSettingButton);
            this.Controls.Add(this.groupBoxChannel);
            this.Controls.Add(this.fftSettingButton);
            this.Controls.Add(this.labelDirection);
            this.Controls.Add(this.comboBoxDirection);
            this.Controls.Add(this.labelEndSpeed);
            this.Controls.Add(this.nudSectionEnd);
            this.Controls.Add(this.nudSectionBegin);
            this.Controls.Add(this.labelBeginSpeed);
            this.Controls.Add(this.comboBoxSampleRate);
            this.Controls.Add(this.labelSampleRate);
            this.Controls.Add(this.buttonUpdate);
            this.Name = "SpectrogramForm";
            this.Text = "SpectrogramForm";
            ((System.ComponentModel.ISupportInitialize)(this.nudSectionEnd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSectionBegin)).EndInit();
            this.groupBoxSpectrogramViewOptions.ResumeLayout(false);
            this.groupBoxSpectrogramViewOptions.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudBrightness)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudDynamicRange)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudGamma)).EndInit();
            this.groupBoxZoom.ResumeLayout(false);
            this.groupBoxZoom.PerformLayout();
            this.groupBoxChannel.ResumeLayout(false);
            this.groupBoxChannel.PerformLayout();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.statusStrip2.ResumeLayout(false);
            this.statusStrip2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion


    }

    internal class SpectrogramFormModel
    {
        public SpectrogramFormModel()
        {


        }
    }
}
