/*
 * Loads a vehicle file, plays its motor and running noise through a MotornoiseAuditionMain
 * instance, and lets the user tune acceleration, deceleration, regeneration-limit and
 * section-speed values that are passed straight on to that instance. The constructor builds main
 * with a bitmap and a callback that reassigns the bitmap to the picture box. It then creates the
 * status and acceleration-curve windows, and only after that restores saved settings, because
 * loadSettings shows those windows and hands preferences to main. From then on timer_Tick drives
 * main and the status text, while the numeric controls' ValueChanged handlers rebuild the
 * AccelerationParameter. load() stores the previous file's control values in its recent-file
 * entry, restores the new entry's values, verifies and loads the vehicle, and records it in the
 * recent list. Settings and the recent list are written back when the form has closed.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Bvets5.Parameter;
using Garveria;
using ExtendedControls;
using BveTool.Properties;
using Bvets5;



namespace BveTool.MotornoiseAudition
{
	internal partial class MotornoiseAudition : Form
    {

        // ディレクトリの情報をフィールドで記録
        // AppData\Roamingを取得する
        readonly string directoryAppData = Application.UserAppDataPath;
        /// <summary>
        /// Path that load() reads. It is set by the open dialog, the first command-line argument, a
        /// drag-drop or a recent entry before load() runs, and it keeps its value even when loading
        /// fails.
        /// </summary>
        string pathVehicle = "";
        #region フィールド定義

        /// <summary>
        /// Owns playback, the drawing into bitmap and the loaded vehicle. Nearly every handler
        /// below forwards to it.
        /// </summary>
        MotornoiseAuditionMain main;
        AccelerationCurveForm acForm;
        StatusForm statusForm;
		/// <summary>
		/// Sized once from pictureBox at construction. main draws into it, and the callback passed
		/// to main sets it as the picture box image.
		/// </summary>
		Bitmap bitmap;

		/// <summary>
		/// Full-scale graph extents in graph units. CropGraphImage divides the image size by them
		/// to get pixels per unit, so they must match the drawn graph. GetRealValuePoint's 5 and
		/// 200 pixels per unit cover 0 to 160 and 0 to 4 over 800 pixels.
		/// </summary>
		double graphMaxX = 160.0d;
		double graphMaxY = 4.0d;

        /// <summary>
        /// Default instance that loadSettings replaces when the stored XML deserializes to
        /// non-null. SettingForm is given this same instance, and it is read back afterwards.
        /// </summary>
        Preferences preferences = new Preferences();

		/// <summary>
		/// Entry of the last vehicle that loaded successfully. Before the next load and in
		/// saveSettings, the current control values are written into its Params, so each file keeps
		/// its own parameters.
		/// </summary>
		private RecentFileEntry<SimulationOptions> recentFileEntryPrevious = null;
		#endregion

		/// <summary>
		/// 初期化します。
		/// </summary>
		/// <param name="args">コマンドライン引数です。</param>
		public MotornoiseAudition(string[] args) {
			// Must come first, because every statement below uses designer-created controls.
			InitializeComponent();

            // Either language item stops playback when clicked; main already exists by the time a
            // click can happen.
            tsmiJapanese.Click += delegate {
                main.Stop();
            };
            tsmiEnglish.Click += delegate {
                main.Stop();
            };
            LanguageSettingManager.SetUpLanguageSettingToolStripMenuItems(this, tsmiJapanese, tsmiEnglish);


            // アプリケーション設定の更新・定義
            if (MotornoiseAuditionSettings.Default.IsUpgrade == false)
            {
                // Upgrade copies user settings kept under an earlier application version. The
                // IsUpgrade flag, false in a fresh settings file, makes this run once and is saved
                // at once.
                MotornoiseAuditionSettings.Default.Upgrade();
                MotornoiseAuditionSettings.Default.IsUpgrade = true;
                MotornoiseAuditionSettings.Default.Save();
            }

			// Takes the size that InitializeComponent applied from resources. The bitmap is not
			// resized later.
			bitmap = new Bitmap(pictureBox.Width, pictureBox.Height);

            main = new MotornoiseAuditionMain(bitmap, delegate
            {
                pictureBox.Image = bitmap;
            }, this);
            // When the definition file updates with a single direction that differs from main's
            // current one, the section speeds are swapped first. Example: section 0→80 while main
            // is in Power and e.State is Brake gives 80→0. buttonAbPlay_Click then selects brake
            // and plays the section downward.
            main.MotornoiseDefinitionFileUpdate += (s, e) =>
            {
                if (e.State != AccState.Both && main.AccelerationState != e.State)
                {
                    buttonSwapSpeed_Click(s, e);
                }
                buttonAbPlay_Click(s, e);
            };

            // Both child windows are owned by this form. A close by the user unchecks the matching
            // View item, keeping the menu check in line with visibility.
            statusForm = new StatusForm(main);
			statusForm.Owner = this;
			statusForm.FormClosing += delegate(object sender, FormClosingEventArgs e) {
				if (e.CloseReason == CloseReason.UserClosing) {
					showStatusToolStripMenuItem.Checked = false;
				}
			};

			acForm = new AccelerationCurveForm();
			acForm.Owner = this;
			acForm.FormClosing += delegate(object sender, FormClosingEventArgs e) {
				if (e.CloseReason == CloseReason.UserClosing) {
					showAccCurveToolStripMenuItem.Checked = false;
				}
			};

			// Pushes the designer default values to acForm and main once. It must follow acForm's
			// creation because the handler calls acForm.SetCurvePoints.
			apNumericUpDown_ValueChanged(this, EventArgs.Empty);

            openRecentToolStripMenuItem.FileSelect += openRecentToolStripMenuItem_FileSelect;

            // Each numeric value that loadSettings changes fires apNumericUpDown_ValueChanged
            // again, so main ends up with the stored parameters.
            loadSettings();
            ChangeLanguage();

            // Drag-drop only enables timerLoad, and this handler performs the actual load on the
            // next tick.
            timerLoad.Tick += TimerLoadTickHandler;

            // Reuses the last export region as the dialog's initial value and keeps the confirmed
            // one for later exports. The cropped image is disposed after a new Bitmap copy of it
            // goes to the clipboard with copy set to true, so the data stays available after the
            // application exits.
            tsmiSendImageClipboard.Click += delegate {
                using (var dialog = new FormExportImageConfig())
                {
                    dialog.ValueRegion = exportImageRegion;
                    if (dialog.ShowDialog() == DialogResult.OK)
                    {
                        exportImageRegion = dialog.ValueRegion;
                        using (Image clip_image = CropGraphImage(pictureBox.Image,
                            exportImageRegion,
                            graphMaxX,
                            graphMaxY
                        ))
                            System.Windows.Forms.Clipboard.SetDataObject(new DataObject(DataFormats.Bitmap, new Bitmap(clip_image)), true); // a copy: Mono's X11 clipboard reads it when pasted
                    }
                }
            };

            // Each click opens a new non-modal window with a dataset built by main and the current
            // regeneration limit.
            spectrogramToolStripMenuItem.Click += delegate {
                new SpectrogramForm { Owner = this, Dataset = main.CreateDataSet(false), RegenerationLimit = main.RegenerationLimit }.Show();
            };

            // (この位置で引数を処理)
            if (args.Length != 0 && System.IO.File.Exists(args[0]))
            {
                // Only the first argument is used. A file that VerifyPath does not classify as a
                // vehicle file or Train.dat is ignored without a message, unlike a failed load().
                string path = args[0];
                Vehicle.Status status = Vehicle.VerifyPath(path);
                if (status == Vehicle.Status.IsTrainDatFile || status == Vehicle.Status.IsVehicleFile)
                {
                    pathVehicle = path;
                    load();
                }
            }
        }
        /// <summary>
        /// Region in graph units shared by the clipboard and image-file exports. Its initial width
        /// and height are zero, for which CropGraphImage returns a 1×1 bitmap.
        /// </summary>
        RectangleF exportImageRegion;
        #region ChangeLanguage
        void ChangeLanguage()
        {
        }


        #endregion
        private void MotornoiseAudition_Shown(object sender, EventArgs e)
        {
            // Scrolls the graph panel toward its bottom when the form first appears.
            scrollPanel.AutoScrollPosition = new Point(0, 1000);

        }

		/// <summary>
		/// Runs every preferences.Interval milliseconds (20 by designer default), advancing main
		/// and then showing its info string.
		/// </summary>
		private void timer_Tick(object sender, EventArgs e) {
            main.Tick();
			tsslStatus.Text = main.CreateInfoString();
		}

		private void fileToolStripMenuItem_Click(object sender, EventArgs e) {

		}

		/// <summary>
		/// The dialog's start path is refreshed before it opens. On cancel it is pointed back at
		/// the current vehicle path.
		/// </summary>
		private void openToolStripMenuItem_Click(object sender, EventArgs e) {
            FileDialogHelper.UpdateFileDialogPath(openFileDialog);

            if (openFileDialog.ShowDialog() == DialogResult.OK) {
                pathVehicle = openFileDialog.FileName;
                load();
			}
            else
            {
                FileDialogHelper.UpdateFileDialogPath(openFileDialog, pathVehicle);
            }
        }

        /// <summary>
        /// Re-reads only the motor noise definition and keeps the loaded vehicle. A full reload
        /// instead reruns load(), including the recent-entry save and restore.
        /// </summary>
        private void reloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            main.LoadMotornoiseDefinitionOnly();
        }

        private void fullReloadToolStripMenuItem_Click(object sender, EventArgs e) {
			load();
		}

        private void closeToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }

        /// <summary>
        /// Disabled first so the timer acts as a one-shot. The load then runs after the drag-drop
        /// event has returned.
        /// </summary>
        private void TimerLoadTickHandler(object sender, EventArgs e)
        {
            timerLoad.Enabled = false;
            this.load();
        }

        private void  load()
        {
            // Null when pathVehicle is not yet in the recent list.
            RecentFileEntry<SimulationOptions> recentFileEntryCurrent = openRecentToolStripMenuItem.GetEntryFromPath(pathVehicle);
            load(recentFileEntryCurrent);
        }

        private void load(RecentFileEntry<SimulationOptions> recentFileEntryCurrent)
        {
            // Saves the outgoing file's values before the restore below overwrites the controls.
            // On a reload of the same file the values are saved and then restored unchanged.
            if (recentFileEntryPrevious != null)
            {
                recentFileEntryPrevious.Params = SaveSimulationOptions(recentFileEntryPrevious.Params);
            }

            // For a known entry, its stored path replaces pathVehicle and its saved options set
            // the controls. A new entry starts with no Params and keeps the current control
            // values.
            if (recentFileEntryCurrent != null)
            {
                pathVehicle = recentFileEntryCurrent.Path;
                RestoreSimulationOptions(recentFileEntryCurrent.Params);
            }
            else
            {
                recentFileEntryCurrent = new RecentFileEntry<SimulationOptions>();
                recentFileEntryCurrent.Path = pathVehicle;
            }

            // The status label shows a format name only for the two loadable formats. Every other
            // status shows an empty string.
            Vehicle.Status s = Vehicle.VerifyPath(pathVehicle);

            string name = Path.GetFileName(pathVehicle);
            string formatName = string.Empty;
            switch (s)
            {
                case Vehicle.Status.IsVehicleFile:
                    formatName = "BveTs Vehicle";
                    break;
                case Vehicle.Status.IsTrainDatFile:
                    formatName = "Train.dat";
                    break;
            }
            tssiFileFormat.Text = formatName;

            switch (s)
            {
                // Each failure returns before AddEntry, so the file is not added to the recent
                // list and recentFileEntryPrevious keeps the earlier entry. Values restored above
                // remain in the controls.
                case Vehicle.Status.Error:
                    Garveria.MessageBox.ShowError("\"{0}\"の読み込みに失敗しました。", name);
                    return;
                case Vehicle.Status.FileNotFound:
                    Garveria.MessageBox.ShowWarning("\"{0}\"は存在しません。", name);
                    return;
                case Vehicle.Status.InvalidFileFormat:
                    Garveria.MessageBox.ShowWarning("\"{0}\"はBVE5の車両ファイル・Train.datのいずれでもありません。", name);
                    return;
                case Vehicle.Status.IsVehicleFile:
                case Vehicle.Status.IsTrainDatFile:
                    // The regeneration limit read from the vehicle is applied here, and the
                    // simulation-options block below can override it again.
                    main.LoadVehicle(pathVehicle);
                    // Only a regeneration limit that was actually read is applied. NumericUpDownSafe
                    // clamps a value outside the control's 0 to 999.9 range to that range.
                    if (main.Vehicle.Parameters.RegenerationLimitReadSuccess)
                        try
                        {
                            regenerationLimitNumericUpDown.Value = (decimal)main.Vehicle.Parameters.MainCircuit.RegenerationLimit;
                        }
                        catch { }

                    // Sets the parameters on main explicitly from the controls, which may hold
                    // restored or saved values at this point.
                    main.AccelerationParameter = new AccelerationParameter((double)casNumericUpDown.Value, (double)caeNumericUpDown.Value, (double)cpsNumericUpDown.Value, (double)cpeNumericUpDown.Value, (double)ccdNumericUpDown.Value);
                    main.Deceleration = (double)decelerationNumericUpDown.Value;

                    // Gives the Reveal in Explorer items the vehicle, sound and motor noise file
                    // paths of the loaded vehicle.
                    tsmiRevealInExplorerVehicle.Path = pathVehicle;
                    tsmiRevealInExplorerSound.Path = main.Vehicle.Sound.Path;
                    tsmiRevealInExplorerMotorNoise.Path = main.Vehicle.MotorNoise.Path;

                    statusForm.ReplaceListViewItems(main);
                    SimulationOptions sopt = main.Vehicle.SimulationOptions;
                    // The vehicle's simulation options override any saved recent-entry values.
                    // Out-of-range values are clamped to each control's range.
                    if (sopt != null)
                        try
                    {
                        // A non-null vehicle regeneration limit wins over the one applied above.
                        // Because the assignments share one try, an exception stops the rest while
                        // earlier assignments stay.
                        var limit = main.Vehicle.RegenerationLimit;
                        if (limit != null)
                        {
                            regenerationLimitNumericUpDown.Value = (decimal)limit;
                        }
                        casNumericUpDown.Value = sopt.A0;
                        caeNumericUpDown.Value = sopt.A1;
                        cpsNumericUpDown.Value = sopt.V1;
                        cpeNumericUpDown.Value = sopt.V2;
                        ccdNumericUpDown.Value = sopt.E;
                        decelerationNumericUpDown.Value = sopt.Deceleration;
                    }
                    catch { }

                    // Reached only on success, so this entry gets its values saved on the next
                    // load or at exit.
                    openRecentToolStripMenuItem.AddEntry(recentFileEntryCurrent);
                    recentFileEntryPrevious = recentFileEntryCurrent;

                    FileDialogHelper.UpdateFileDialogPath(openFileDialog, pathVehicle);

                    break;
            }

        }



        /// <summary>
        /// Passes the whole entry, so its stored path and options are used rather than pathVehicle.
        /// </summary>
        private void openRecentToolStripMenuItem_FileSelect(object sender, RecentFileEventArgs<RecentFileEntry<SimulationOptions>> e) {
			load(e.Value);
		}

		private void showAccCurveButton_Click(object sender, EventArgs e) {
		}

		/// <summary>
		/// Showing the window also recomputes its curve from the current controls.
		/// </summary>
		private void showAccCurveToolStripMenuItem_Click(object sender, EventArgs e) {
			if (showAccCurveToolStripMenuItem.Checked) {
				acForm.Show();
                acForm.SetCurvePoints(
                    new AccelerationParameter(
                        (double)casNumericUpDown.Value,
                        (double)caeNumericUpDown.Value,
                        (double)cpsNumericUpDown.Value,
                        (double)cpeNumericUpDown.Value,
                        (double)ccdNumericUpDown.Value
                    ),
					(double)decelerationNumericUpDown.Value);
			} else {
				acForm.Hide();
			}
		}
		/// <summary>
		/// The status window is hidden, not closed, when the item is unchecked, so it keeps its
		/// contents.
		/// </summary>
		private void showStatusToolStripMenuItem_Click(object sender, EventArgs e) {
			if (showStatusToolStripMenuItem.Checked) {
				statusForm.Show();
			} else {
				statusForm.Hide();
			}
		}

		private void showPreferencesToolStripMenuItem_Click(object sender, EventArgs e) {
			var settingForm = new SettingForm(preferences);
			if (settingForm.ShowDialog(this) == DialogResult.OK) {
                // With CPU-load reduction off, audio tracks are woken right after the dialog
                // closes.
                if (!preferences.IsReducingCpuLoad)
                {
                    main.WakeUpAudioTracks();
                }
                // The comparison has to come before SetPreferences, which makes both values equal.
                // When the API changed, the vehicle is reloaded after main has been given the new
                // API.
                if (main.AudioApi != preferences.AudioApi)
                {
                    this.SetPreferences();
                    this.load();
                }
                else
                    this.SetPreferences();
                SetTitle();
			}
			// Disposed whether the dialog was accepted or cancelled.
			settingForm.Dispose();
		}

        private void SetTitle()
        {
        }

		private void helpToolStripMenuItem_Click(object sender, EventArgs e) {

		}

		private void showHelpToolStripMenuItem_Click(object sender, EventArgs e) {
			HelpComponent.ShowOfflineHelp(this, "http://docs.example/materials/motornoise-audition/#usage");
		}

		private void aboutToolStripMenuItem_Click(object sender, EventArgs e) {
			using (HelpComponent aboutForm = new HelpComponent()) {
				aboutForm.ShowVersionInfo(this);
			}
		}
		/// <summary>
		/// The handler ignores Checked, so it also runs when this button becomes unchecked during a
		/// switch.
		/// </summary>
		private void powerRadioButton_CheckedChanged(object sender, EventArgs e) {
			main.SwapAccelerationState(AccState.Power);
		}

		private void brakeRadioButton_CheckedChanged(object sender, EventArgs e) {
            main.SwapAccelerationState(AccState.Brake);
        }
		/// <summary>
		/// Runs for user edits and for the assignments made in load(), forwarding every change to
		/// main.
		/// </summary>
		private void regenerationLimitNumericUpDown_ValueChanged(object sender, EventArgs e) {
            main.RegenerationLimit = (double)regenerationLimitNumericUpDown.Value;
		}

		/// <summary>
		/// 加速度パラメータの変更を加速度曲線と再生に反映します。
		/// </summary>
		private void apNumericUpDown_ValueChanged(object sender, EventArgs e) {
			// Keeps V1 no greater than V2 by moving only the other control while one of them has
			// focus. Example: V2 = 65 and the user enters 70 in V1, so V2 becomes 70. Values set
			// in code, when neither control has focus, are not corrected.
			if (cpsNumericUpDown.Value > cpeNumericUpDown.Value) {
				if (cpsNumericUpDown.Focused) {
					cpeNumericUpDown.Value = cpsNumericUpDown.Value;
				}
				if (cpeNumericUpDown.Focused) {
					cpsNumericUpDown.Value = cpeNumericUpDown.Value;
				}
			}
            // Arguments are in the order A0, A1, V1, V2, E. The same object goes to the curve
            // window and to main, together with the deceleration.
            AccelerationParameter param = new AccelerationParameter(
                (double)casNumericUpDown.Value,
                (double)caeNumericUpDown.Value,
                (double)cpsNumericUpDown.Value,
                (double)cpeNumericUpDown.Value,
                (double)ccdNumericUpDown.Value);
            acForm.SetCurvePoints(param, (double)decelerationNumericUpDown.Value);
            main.AccelerationParameter = param;
            main.Deceleration = (double)decelerationNumericUpDown.Value;
        }
        
        // セクション再生の開始区間終了区間が指定されたときに呼ばれる
		private void speedNumericUpDown_ValueChanged(object sender, EventArgs e) {
			decimal speedBegin = sectionBeginSpeedNumericUpDown.Value;
			decimal speedEnd = sectionEndSpeedNumericUpDown.Value;
            // main receives the raw pair. The group box title below only marks the direction.
            main.SetSpeedBeginAndEnd(speedBegin, speedEnd);

            // Takes the text before the first space to strip an earlier suffix. Example: "Section
            // [Power]" becomes "Section", so a base title containing a space would be cut.
            string text = groupBoxSection.Text.Split(' ')[0];
            string powerText = powerRadioButton.Text;
            string brakeText = brakeRadioButton.Text;
            // Example: 0 → 80 gives a positive difference and the power label, 80 → 0 the brake
            // label, and equal speeds no suffix.
            if (speedEnd - speedBegin > 0)
                groupBoxSection.Text = $"{text} [{powerText}]";
            else if (speedEnd - speedBegin < 0)
                groupBoxSection.Text = $"{text} [{brakeText}]";
            else
                groupBoxSection.Text = text;
        }

		/// <summary>
		/// Creates options when null and returns the same instance for the caller to store. It
		/// covers the section speeds but not the regeneration limit.
		/// </summary>
		private SimulationOptions SaveSimulationOptions(SimulationOptions options)
        {
            options = options ?? new SimulationOptions();
            options.A0 = this.casNumericUpDown.Value;
            options.A1 = this.caeNumericUpDown.Value;
            options.V1 = this.cpsNumericUpDown.Value;
            options.V2 = this.cpeNumericUpDown.Value;
            options.E = this.ccdNumericUpDown.Value;
            options.Deceleration = this.decelerationNumericUpDown.Value;
            options.SpeedBegin = this.sectionBeginSpeedNumericUpDown.Value;
            options.SpeedEnd = this.sectionEndSpeedNumericUpDown.Value;
            return options;
        }

        private void RestoreSimulationOptions(SimulationOptions options)
        {
            // A null entry leaves the controls as they are. Each assignment fires its ValueChanged
            // handler, so main follows the restored values.
            if (options != null)
            {
                casNumericUpDown.Value = options.A0;
                caeNumericUpDown.Value = options.A1;
                cpsNumericUpDown.Value = options.V1;
                cpeNumericUpDown.Value = options.V2;
                ccdNumericUpDown.Value = options.E;
                decelerationNumericUpDown.Value = options.Deceleration;
                sectionBeginSpeedNumericUpDown.Value = options.SpeedBegin;
                sectionEndSpeedNumericUpDown.Value = options.SpeedEnd;
            }
        }

        private void playRunningnoiseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            // The controls are mute boxes, so playback is enabled when the box is unchecked.
            main.PlayRunningnoise = !this.checkBoxMuteRunningnoise.Checked;
        }

        private void playMotornoiseCheckBox_CheckedChanged(object sender, EventArgs e)
        {
            main.PlayMotornoise = !this.checkBoxMuteMotornoise.Checked;
        }

        private void brightnessNumericUpDown_ValueChanged(object sender, EventArgs e)
        {
		}

        /// <summary>
        /// Graph coordinates of the current mouse press. It is null when no press is active and is
        /// cleared on every mouse up.
        /// </summary>
        private PointF? beginPoint;

		private void pictureBox_Click(object sender, EventArgs e) {
			pictureBox.Focus();
		}

		private static PointF GetRealValuePoint(MouseEventArgs e)
		{
			// Converts picture-box pixels to graph units, with Y flipped so that pixel row 0 is 4.
			// Example: (400, 600) becomes (80.0, 1.0).
			return new PointF(e.X / 5f, 4f - e.Y / 200f);
		}

		private void pictureBox_MouseDown(object sender, MouseEventArgs e) {
			beginPoint = GetRealValuePoint(e);
		}

		private void pictureBox_MouseMove(object sender, MouseEventArgs e) {
			PointF realValue = GetRealValuePoint(e);
			// Shows the cursor position as speed with one decimal and Y with two.
			tsslPosition.Text = $"{realValue.X:0.0}, {realValue.Y:0.00}";
			if (e.Button == MouseButtons.Left && beginPoint.HasValue) {
				float start = beginPoint.Value.X;
				float end = GetRealValuePoint(e).X;
				
			}
		}

		private void pictureBox_MouseUp(object sender, MouseEventArgs e) {
            if (beginPoint != null)
            {
                // A release within 1 graph unit (5 pixels) horizontally of the press counts as a
                // click and is forwarded to main. Vertical movement is not checked. Example: press
                // at x 400 (80.0) and release at x 403 (80.6) gives a click.
                float margin = 1.0f;
                float start = beginPoint.Value.X;
                float end = GetRealValuePoint(e).X;
                if (Math.Abs(start - end) < margin)
                {
                    main.PictureBoxClickHandler(e);
                }
            }
            beginPoint = null;
		}

		private void MotornoiseAudition_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form receives keys before the focused control and main sees
            // them all.
            main.OnKeyDown(e);
        }

		private void loadSettings() {
			// Restores window size and child-window visibility first, then the numeric values,
			// whose handlers update main and the curve.
			Width = MotornoiseAuditionSettings.Default.Width;
			Height = MotornoiseAuditionSettings.Default.Height;

			showAccCurveToolStripMenuItem.Checked = MotornoiseAuditionSettings.Default.ShowAccelerationCurve;
            if(showAccCurveToolStripMenuItem.Checked == true)
            {
                acForm.Show();
            }
			showStatusToolStripMenuItem.Checked = MotornoiseAuditionSettings.Default.ShowStatus;
			if (showStatusToolStripMenuItem.Checked) {
				statusForm.Show();
			}

			decelerationNumericUpDown.Value = MotornoiseAuditionSettings.Default.Dec;
            casNumericUpDown.Value = MotornoiseAuditionSettings.Default.Cas;
			caeNumericUpDown.Value = MotornoiseAuditionSettings.Default.Cae;
			cpsNumericUpDown.Value = MotornoiseAuditionSettings.Default.Cps;
			cpeNumericUpDown.Value = MotornoiseAuditionSettings.Default.Cpe;
			ccdNumericUpDown.Value = MotornoiseAuditionSettings.Default.Ccd;

			// CheckedChanged fires only when the stored value differs from the current one, which
			// is enough because main's defaults follow the unchecked state.
			checkBoxMuteMotornoise.Checked = MotornoiseAuditionSettings.Default.MuteMotornoise;
			checkBoxMuteRunningnoise.Checked = MotornoiseAuditionSettings.Default.MuteRunningnoise;

            // Falls back to the existing default instance when deserialization returns null. main
            // is then given the same instance.
            preferences = XmlSerializer.Deserialize<Preferences>(MotornoiseAuditionSettings.Default.Preferences) ?? this.preferences;
            main.Preferences = this.preferences;
            SetPreferences();

			openRecentToolStripMenuItem.Deserialize(MotornoiseAuditionSettings.Default.OpenRecent);
			statusForm.Size = MotornoiseAuditionSettings.Default.SizeFormStatus;

            SetTitle();
        }

        /// <summary>
        /// Copies preference fields into the timer and main. It must run after any change to
        /// preferences for that change to take effect.
        /// </summary>
        private void SetPreferences()
        {
            timer.Interval = preferences.Interval;
            main.NonactiveChannelBrightness = preferences.InactiveTrackBrightness;
            main.AudioApi = preferences.AudioApi;
        }

		private void saveSettings() {
            // Writes the current values into the last loaded entry before the recent list is
            // serialized below.
            if (recentFileEntryPrevious != null)
            {
                recentFileEntryPrevious.Params = SaveSimulationOptions(recentFileEntryPrevious.Params);
            }

            MotornoiseAuditionSettings.Default.Width = Width;
			MotornoiseAuditionSettings.Default.Height = Height;
            MotornoiseAuditionSettings.Default.ShowAccelerationCurve = showAccCurveToolStripMenuItem.Checked;
			MotornoiseAuditionSettings.Default.ShowStatus = showStatusToolStripMenuItem.Checked;

			MotornoiseAuditionSettings.Default.Dec = decelerationNumericUpDown.Value;
            MotornoiseAuditionSettings.Default.Cas = casNumericUpDown.Value;
			MotornoiseAuditionSettings.Default.Cae = caeNumericUpDown.Value;
			MotornoiseAuditionSettings.Default.Cps = cpsNumericUpDown.Value;
			MotornoiseAuditionSettings.Default.Cpe = cpeNumericUpDown.Value;
			MotornoiseAuditionSettings.Default.Ccd = ccdNumericUpDown.Value;

			MotornoiseAuditionSettings.Default.MuteMotornoise = checkBoxMuteMotornoise.Checked;
			MotornoiseAuditionSettings.Default.MuteRunningnoise = checkBoxMuteRunningnoise.Checked;

            MotornoiseAuditionSettings.Default.OpenRecent = openRecentToolStripMenuItem.Serialize();
            MotornoiseAuditionSettings.Default.Preferences = XmlSerializer.Serialize<Preferences>(preferences);

			MotornoiseAuditionSettings.Default.SizeFormStatus = statusForm.Size;
			// Persists every value set above in one save.
			MotornoiseAuditionSettings.Default.Save();
		}

        private void MotornoiseAudition_DragEnter(object sender, DragEventArgs e)
        {
            MyFileIO.FilePathManager.FileListDragEnter(e);
        }

        private void MotornoiseAudition_DragDrop(object sender, DragEventArgs e)
        {
            // Takes the first dropped path. A missing or empty array leaves an empty path, and
            // load() still runs on the next tick and reports through its status messages.
            string[] paths = MyFileIO.FilePathManager.FileListDragDrop(e);

            // 配列の1番目のパスを参照
            try
            {
                pathVehicle = paths[0];
            }
            catch
            {
                pathVehicle = "";
            }

            // 読み込みはタイマーで遅延させて行う
            timerLoad.Enabled = true;
        }

        private void MotornoiseAudition_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // Closing is never cancelled; settings are saved in FormClosed instead.
            e.Cancel = false;
        }

        private void MotornoiseAudition_FormClosed(object sender, FormClosedEventArgs e) {
			saveSettings();
		}

		private void MotornoiseAudition_Enter(object sender, EventArgs e) {

		}

		private void MotornoiseAudition_Leave(object sender, EventArgs e) {

        }

        private void showStatusToolStripMenuItem_CheckedChanged(object sender, EventArgs e)
        {

        }

        private void openRecentToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void MotornoiseAudition_Load(object sender, EventArgs e)
        {

        }

        private void buttonAbPlay_Click(object sender, EventArgs e)
        {
            // Direction comes from the speeds: rising selects power and falling selects brake.
            // Setting a radio button also changes main's state through its handler. Equal speeds
            // return without playing. Example: 20 → 60 gives power and Direction +1.
            double speedBegin = (double)sectionBeginSpeedNumericUpDown.Value, speedEnd = (double)sectionEndSpeedNumericUpDown.Value;
            if (speedBegin < speedEnd)
                powerRadioButton.Checked = true;
            else if (speedBegin > speedEnd)
                brakeRadioButton.Checked = true;
            else
                return;
            var param = new PartialPlayParams();
            param.SpeedBegin = speedBegin;
            param.SpeedEnd = speedEnd;
            param.Direction = powerRadioButton.Checked ? +1 : -1;

            if (param != null)
                main.StartPartialPlay(param);
        }

        private void buttonSwapSpeed_Click(object sender, EventArgs e)
        {
            // Each assignment fires speedNumericUpDown_ValueChanged, so main briefly sees both
            // speeds equal to the old end speed before the final swap.
            var temp = sectionBeginSpeedNumericUpDown.Value;
            sectionBeginSpeedNumericUpDown.Value = sectionEndSpeedNumericUpDown.Value;
            sectionEndSpeedNumericUpDown.Value = temp;
        }

        /// <summary>
        /// Kept across exports, so the configuration form reopens with the previous settings.
        /// </summary>
        WaveExportParams exportParams;

        private void exportAudioToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FormWaveExportConfig form = new FormWaveExportConfig();
            if (exportParams == null)
                exportParams = new WaveExportParams();
            form.WaveExportParams = exportParams;

            // On first use the dialog starts in the Personal folder. Later it starts in the last
            // file's directory with only the file name kept, and a failure to extract the
            // directory is ignored.
            if (saveFileDialogAudio.InitialDirectory == string.Empty)
            {
                saveFileDialogAudio.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                System.Console.WriteLine(saveFileDialogAudio.InitialDirectory);
            }
            else
            {
                try
                {
                    saveFileDialogAudio.InitialDirectory = System.IO.Path.GetDirectoryName(saveFileDialogAudio.FileName);
                }
                catch { }
                saveFileDialogAudio.FileName = System.IO.Path.GetFileName(saveFileDialogAudio.FileName);
            }
            if (saveFileDialogAudio.ShowDialog() == DialogResult.OK)
            {
                exportParams.ExportPath = saveFileDialogAudio.FileName;
                // The form runs this through its background worker, and progress from main is
                // passed on through the worker's ReportProgress.
                form.ExportProcess += (sdr, evt) =>
                {
                    main.WaveFileExport(exportParams, (progress) =>
                        {
                            form.ExportBackgroundWorker.ReportProgress(0, progress);
                        });
                };
                form.ExportProcessFinished += (sdr, evt) =>
                {
                };

                form.ShowDialog(this);
            }
            // Disposed on both the accepted and the cancelled path.
            form.Dispose();
        }
        private void exportImageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Chooses the start folder the same way as the audio export dialog.
            if (saveFileDialogImage.InitialDirectory == string.Empty)
                {
                saveFileDialogImage.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
                System.Console.WriteLine(saveFileDialogImage.InitialDirectory);
            }
            else
            {
                try
                {
                    saveFileDialogImage.InitialDirectory = System.IO.Path.GetDirectoryName(saveFileDialogImage.FileName);
                }
                catch { }
                saveFileDialogImage.FileName = System.IO.Path.GetFileName(saveFileDialogImage.FileName);
            }
            if (saveFileDialogImage.ShowDialog() == DialogResult.OK)
            {
                using (var dialog = new FormExportImageConfig())
                {
                    dialog.ValueRegion = exportImageRegion;
                    // Cancelling the region dialog saves nothing, even though a file name was
                    // already chosen.
                    if (dialog.ShowDialog(this) == DialogResult.OK)
                    {
                        exportImageRegion = dialog.ValueRegion;
                        using (Image export_image = CropGraphImage(pictureBox.Image,
                            exportImageRegion,
                            graphMaxX,
                            graphMaxY
                        ))
                            SaveImage(saveFileDialogImage.FileName, export_image);
                    }
                }
            }
        }
        static Bitmap CropGraphImage(Image image, RectangleF region, double maxX, double maxY)
        {
            try
            {
                // A null image or zero extents give a 1×1 bitmap, and so does any exception below.
                // Callers therefore always receive a bitmap they can dispose.
                if (image == null || maxX == 0 || maxY == 0)
                    return new Bitmap(1, 1);
                int imageWidth = image.Width;
                int imageHeight = image.Height;

                double blockWidth = imageWidth / maxX;
                double blockHeight = imageHeight / maxY;

                int rectX = (int)(region.X * blockWidth);
                // Flips Y because image rows grow downward: the region's top is at Y + Height.
                // Example: with an 800×800 image and maxima 160 and 4, region (20, 1, 40, 2) maps
                // to x 100, y 800 − 600 = 200, width 200, height 400.
                int rectY = imageHeight - (int)((region.Height + region.Y) * blockHeight);

                int rectWidth = (int)(region.Width * blockWidth);
                int rectHeight = (int)(region.Height * blockHeight);


                if (rectWidth <= 0 || rectHeight <= 0)
                    return new Bitmap(1, 1);

                // Always 24-bit RGB. Only the Graphics object is disposed by the using block; the
                // bitmap is returned.
                Bitmap clip_image = new Bitmap(rectWidth, rectHeight, PixelFormat.Format24bppRgb);

                using (System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(clip_image))
                {
                    Rectangle src = new Rectangle(rectX, rectY, rectWidth, rectHeight);
                    g.DrawImage(image, 0, 0, src, GraphicsUnit.Pixel);
                    return clip_image;
                }
            }
            catch
            {
                return new Bitmap(1, 1);
            }
        }
        static void SaveImage(string path, Image image)
        {
            try
            {
                // The format comes from the file extension. Any exception while saving shows an
                // error with the file name.
                image.Save(path, GetImageFormatFromPath(path));
            }
            catch (Exception)
            {
                Garveria.MessageBox.ShowError("\"{0}\"の保存に失敗しました。", Path.GetFileName(path));
            }
        }
        static System.Drawing.Imaging.ImageFormat GetImageFormatFromPath(string path)
        {
            // Matching ignores case. Any other extension, such as ".tif", or no extension at all
            // saves as PNG.
            string extension = Path.GetExtension(path).ToLower();
            switch (extension)
            {
                case ".png":
                    return System.Drawing.Imaging.ImageFormat.Png;
                case ".bmp":
                    return System.Drawing.Imaging.ImageFormat.Bmp;
                case ".gif":
                    return System.Drawing.Imaging.ImageFormat.Gif;
                case ".tiff":
                    return System.Drawing.Imaging.ImageFormat.Tiff;
                case ".jpg":
                case ".jpeg":
                    return System.Drawing.Imaging.ImageFormat.Jpeg;
                default:
                    return System.Drawing.Imaging.ImageFormat.Png;
            }
        }

    }
}
