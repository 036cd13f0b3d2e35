/*
 * Collects motor-noise export settings from the dialog's controls into a WaveExportParams and runs
 * the export on a BackgroundWorker. Each control's change handler writes straight into
 * wavExportInfo, and the WaveExportParams setter pushes an existing instance back into the
 * controls. Clicking export starts the worker, whose DoWork raises ExportProcess on the worker
 * thread; a subscriber does the actual work there and reports progress as a 0–1 fraction in
 * UserState. When the run ends the dialog shows any error, raises ExportProcessFinished and closes
 * itself.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace BveTool.MotornoiseAudition {
    public partial class FormWaveExportConfig : Form {
        /// <summary>
        /// Every change handler writes into whichever instance this field holds at that moment, so
        /// replacing it through WaveExportParams redirects all later edits to the new object.
        /// </summary>
        WaveExportParams wavExportInfo;
        /// <summary>
        /// Raised on the worker thread from DoWork, so subscribers run the export there and must
        /// not touch controls directly; an exception they throw arrives as Error in
        /// RunWorkerCompleted.
        /// </summary>
        public event EventHandler ExportProcess = delegate { };
        public event EventHandler ExportProcessFinished = delegate { };
        BackgroundWorker exportBackgroundWorker;

        /// <summary>
        /// Exposed so the ExportProcess subscriber can call ReportProgress with a double fraction
        /// from 0 to 1 as UserState and can check CancellationPending.
        /// </summary>
        public BackgroundWorker ExportBackgroundWorker { get { return exportBackgroundWorker; } }
        internal WaveExportParams WaveExportParams {
            get {
                return wavExportInfo;
            }
            set {
                wavExportInfo = value;
                // A null value is stored, but the controls keep their current state.
                if (value != null) {
                    //change to appropriate value

                    //samples per second
                    foreach (object obj in comboBox.Items) {
                        // Items are matched by their text, so a rate of 44100 selects the item
                        // whose text is "44100"; if none matches, the previous selection stays.
                        // Selecting an item fires SelectedIndexChanged, which writes the same rate
                        // back into the new params.
                        if (obj.ToString() == value.SamplesPerSecond.ToString()) {
                            comboBox.SelectedItem = obj;
                        }
                    }

                    //export type
                    switch (value.ExportType) {
                        case MotornoiseExportType.Accel:
                            // Checking a radio button fires RadioButtonCheckChangeHandler, which
                            // writes this same type back into the new params.
                            accRadioButton.Checked = true;
                            break;
                        case MotornoiseExportType.Decel:
                            decRadioButton.Checked = true;
                            break;
                        case MotornoiseExportType.AccelAndDecel:
                            accDecRadioButton.Checked = true;
                            break;
                        case MotornoiseExportType.DecelAndAccel:
                            decAccRadioButton.Checked = true;
                            break;
                    }

                    //speed range
                    beginSpeedNud.ValueChanged -= NumericUpDownValueChangeHandler;
                    endSpeedNud.ValueChanged -= NumericUpDownValueChangeHandler;
                    overlapNud.ValueChanged -= NumericUpDownValueChangeHandler;

                    // The handler stays detached while these three values are set because it reads
                    // all three controls at once: setting BeginSpeed alone would copy the
                    // controls' old end speed and overlap into the new params. NumericUpDown
                    // throws ArgumentOutOfRangeException for values outside its Minimum–Maximum
                    // range, where Maximum is 999 for speeds and 1 for overlap.
                    beginSpeedNud.Value = (decimal)value.BeginSpeed;
                    endSpeedNud.Value = (decimal)value.EndSpeed;
                    overlapNud.Value = (decimal)value.Overlap;

                    // The handler is not run after being reattached, so the params keep BeginSpeed
                    // and EndSpeed exactly as given, even if unsorted, until a control changes.
                    beginSpeedNud.ValueChanged += NumericUpDownValueChangeHandler;
                    endSpeedNud.ValueChanged += NumericUpDownValueChangeHandler;
                    overlapNud.ValueChanged += NumericUpDownValueChangeHandler;

                    checkBoxIgnoreMutedTracks.Checked = value.IgnoreMutedTracks;
                }
            }
        }

        /// <summary>
        /// Wires every control to write into wavExportInfo, syncs the fresh params from the
        /// designer defaults, then builds the worker that drives the export.
        /// </summary>
        public FormWaveExportConfig() {
            InitializeComponent();
            wavExportInfo = new WaveExportParams();
            accRadioButton.CheckedChanged += RadioButtonCheckChangeHandler;
            decRadioButton.CheckedChanged += RadioButtonCheckChangeHandler;
            accDecRadioButton.CheckedChanged += RadioButtonCheckChangeHandler;
            decAccRadioButton.CheckedChanged += RadioButtonCheckChangeHandler;
            beginSpeedNud.ValueChanged += NumericUpDownValueChangeHandler;
            endSpeedNud.ValueChanged += NumericUpDownValueChangeHandler;
            overlapNud.ValueChanged += NumericUpDownValueChangeHandler;
            checkBoxIgnoreMutedTracks.CheckedChanged += CheckBoxIgnoreMutedTracksChangeHandler;

            comboBox.SelectedIndexChanged += ((s, e) =>
            {
                // int.Parse throws FormatException if an item's text is not a whole number, so
                // every combo item must be a plain sample rate.
                wavExportInfo.SamplesPerSecond = int.Parse(comboBox.SelectedItem.ToString());
            });
            // Setting the index fires the lambda above, so SamplesPerSecond takes the first item's
            // rate instead of the default of 48000.
            comboBox.SelectedIndex = 0;


            // Called once by hand so the params match the designer defaults (acceleration checked,
            // 0 to 90, overlap 0.01) without waiting for a user edit.
            RadioButtonCheckChangeHandler(null, EventArgs.Empty);
            NumericUpDownValueChangeHandler(null, EventArgs.Empty);
            CheckBoxIgnoreMutedTracksChangeHandler(null, EventArgs.Empty);

            exportBackgroundWorker = new BackgroundWorker();
            exportBackgroundWorker.WorkerSupportsCancellation = true;
            // Without WorkerReportsProgress, a ReportProgress call from the export would throw
            // InvalidOperationException.
            exportBackgroundWorker.WorkerReportsProgress = true;
            exportBackgroundWorker.DoWork += (sdr, evt) => {
                ExportProcess(this, EventArgs.Empty);
            };
            exportBackgroundWorker.ProgressChanged += (sdr, evt) => {
                // UserState is read as a fraction of the whole: with Maximum 100, a value of 0.5
                // sets the bar to 50. Any other UserState leaves the bar as it is.
                double? progress = evt.UserState as double?;
                if (progress.HasValue) {
                    progressBar.Value = (int)(progressBar.Maximum * progress.Value);
                }
            };
            // The dialog closes after every run, whether it finished, failed or was cancelled; a
            // failed run shows its error first.
            exportBackgroundWorker.RunWorkerCompleted += (sdr, evt) => {
                if (evt.Error != null)
                    Garveria.MessageBox.ShowError("\"{0}\"の保存に失敗しました。", wavExportInfo.ExportPath);
                ExportProcessFinished(this, EventArgs.Empty);
                Close();
            };
        }
        public string ExportPath { get; set; }
        /// <summary>
        /// Maps the checked radio button onto ExportType; if none is checked, the type keeps its
        /// previous value.
        /// </summary>
        void RadioButtonCheckChangeHandler(object sender, EventArgs e) {
            if (accRadioButton.Checked) {
                wavExportInfo.ExportType = MotornoiseExportType.Accel;
            } else if (decRadioButton.Checked) {
                wavExportInfo.ExportType = MotornoiseExportType.Decel;
            } else if (accDecRadioButton.Checked) {
                wavExportInfo.ExportType = MotornoiseExportType.AccelAndDecel;

            } else if (decAccRadioButton.Checked) {
                wavExportInfo.ExportType = MotornoiseExportType.DecelAndAccel;
            }
        }
        void NumericUpDownValueChangeHandler(object sender, EventArgs e) {
            // Begin and end are sorted and clamped at zero, so entering 90 and then 0 still gives
            // BeginSpeed 0 and EndSpeed 90; the generator takes the direction from ExportType.
            double speedMin = (double)Math.Min(beginSpeedNud.Value, endSpeedNud.Value);
            double speedMax = (double)Math.Max(beginSpeedNud.Value, endSpeedNud.Value);
            speedMin = speedMin < 0 ? 0 : speedMin;
            speedMax = speedMax < 0 ? 0 : speedMax;
            wavExportInfo.BeginSpeed = speedMin;
            wavExportInfo.EndSpeed = speedMax;
            wavExportInfo.Overlap = (double)overlapNud.Value;
        }
        void CheckBoxIgnoreMutedTracksChangeHandler(object sender, EventArgs e) {
            wavExportInfo.IgnoreMutedTracks = checkBoxIgnoreMutedTracks.Checked;
        }
        void exportButton_Click(object sender, EventArgs e) {
            // Disabled first because RunWorkerAsync throws InvalidOperationException on a busy
            // worker; the button is never re-enabled because the form closes after the run.
            exportButton.Enabled = false;
            exportBackgroundWorker.RunWorkerAsync();
        }
        void WavFileExportForm_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e) {
            // CancelAsync only sets CancellationPending, so the export stops early only if the
            // ExportProcess subscriber checks it; the close itself is not held back.
            if (exportBackgroundWorker.IsBusy) {
                exportBackgroundWorker.CancelAsync();
            }
        }
        private void panel1_Paint(object sender, PaintEventArgs e) {

        }
    }
}
