using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Bvets5;
using BveTool.Properties;
using MyGraphics;

namespace BveTool.MotornoiseAudition
{
    /// <summary>
    /// Loads a vehicle, draws its motor noise curves and plays them while simulating the speed.
    /// </summary>
    public class MotornoiseAuditionMain
    {
        public class FileUpdateEventArgs : EventArgs
        {
            internal AccState State;
        }

        readonly Action drawn;
        readonly Control owner;
        readonly DrawGraph graph;
        readonly XorVerticalLine speedLine = new XorVerticalLine();
        readonly XorVerticalLine beginLine = new XorVerticalLine { LineStyle = y => y / 4 % 2 == 0 };
        readonly XorVerticalLine endLine = new XorVerticalLine { LineStyle = y => y / 4 % 2 == 0 };
        readonly MotornoiseData power = new MotornoiseData(AccState.Power);
        readonly MotornoiseData brake = new MotornoiseData(AccState.Brake);
        readonly Stopwatch clock = Stopwatch.StartNew();
        readonly List<FileSystemWatcher> watchers = new List<FileSystemWatcher>();
        ISoundPlayer player;
        AudioApi audioApi;
        AccState state = AccState.Power;
        double speed;
        double? endSpeed;
        bool playing;
        bool[] audible = new bool[0];
        // Bit 1: a power table changed, bit 2: a brake table changed.
        int changed;
        DateTime changedAt;
        double nonactiveChannelBrightness = 0.5;

        public MotornoiseAuditionMain(Bitmap bitmap, Action drawn, Control owner)
        {
            this.drawn = drawn;
            this.owner = owner;
            power.AccelerationFunc = v => AccelerationParameter.GetAcceleration(v);
            brake.AccelerationFunc = _ => -Deceleration;
            graph = new DrawGraph(bitmap);
            graph.ImageUpdate += (s, e) => drawn();
            graph.AddVerticalXorLine(speedLine);
            graph.AddVerticalXorLine(beginLine);
            graph.AddVerticalXorLine(endLine);
            AudioApi = AudioApi.DirectSound;
            Redraw();
        }

        public event EventHandler<FileUpdateEventArgs> MotornoiseDefinitionFileUpdate;
        public event EventHandler TickNotify;

        public Vehicle Vehicle { get; private set; }
        internal MotornoiseData CurrentData => state == AccState.Power ? power : brake;
        public List<string> MotorWavPaths { get; private set; } = new List<string>();
        public List<int> MutedMotornoiseIndexes { get; set; } = new List<int>();
        public bool MutedTrackChanged { get; set; }
        internal AccelerationParameter AccelerationParameter { get; set; }
        internal AccState AccelerationState => state;
        public double Deceleration { get; set; }
        public double RegenerationLimit { get; set; }
        public bool PlayMotornoise { get; set; } = true;
        public bool PlayRunningnoise { get; set; } = true;
        internal Preferences Preferences { get; set; } = new Preferences();
        public double Speed => speed;
        /// <summary>
        /// [km/h/s], 0 while not playing.
        /// </summary>
        public double Acceleration => playing ? CurrentData.AccelerationFunc(speed) : 0;

        public double NonactiveChannelBrightness
        {
            get { return nonactiveChannelBrightness; }
            set { nonactiveChannelBrightness = value; Redraw(); }
        }

        /// <summary>
        /// Setting another API replaces the player; the window reloads the vehicle afterwards.
        /// </summary>
        public AudioApi AudioApi
        {
            get { return audioApi; }
            set
            {
                if (player != null && value == audioApi) return;
                player?.Dispose();
                audioApi = value;
                player = value == AudioApi.OpenAL ? new OpenAL.SoundPlayer(owner) : (ISoundPlayer)new DirectSound.SoundPlayer(owner);
            }
        }

        public string CreateInfoString()
        {
            return string.Format(Resources.FormStatusSpeed, Resources.TextStatusSpeed, Speed).TrimEnd() + "  "
                + string.Format(Resources.FormStatusAcceleration, Resources.TextStatusAcceleration, Acceleration).TrimEnd();
        }

        public void LoadVehicle(string path)
        {
            Vehicle = new Vehicle(path);
            SetData();
            var motor = Vehicle.Sound.Motor;
            var run = Vehicle.Sound.Run;
            MotorWavPaths = Enumerable.Range(0, Math.Max(power.VolLerpList.Count, brake.VolLerpList.Count))
                .Select(i => i < motor.Count ? motor[i] ?? "" : "").ToList();
            MotorWavPaths.Add(run.Count > 0 ? run[0] ?? "" : "");
            player.SoundStopAll();
            player.LoadWave(MotorWavPaths);
            player.SetMuteAll();
            audible = new bool[MotorWavPaths.Count];
            if (!Preferences.IsReducingCpuLoad) player.SoundPlayLoopingAll();
            Watch();
            Redraw();
        }

        public void LoadMotornoiseDefinitionOnly()
        {
            if (Vehicle == null) return;
            Vehicle.ReloadMotorNoise();
            SetData();
            Redraw();
        }

        void SetData()
        {
            var m = Vehicle.MotorNoise;
            power.SetData(m.PowerFrequency, m.PowerVolume, 1);
            brake.SetData(m.BrakeFrequency, m.BrakeVolume, 1);
        }

        /// <summary>
        /// Watches the four tables; Tick re-reads them once they have been quiet for 0.2 s.
        /// </summary>
        void Watch()
        {
            foreach (var w in watchers) w.Dispose();
            watchers.Clear();
            var m = Vehicle.MotorNoise;
            var files = new[] { m.PowerFrequencyPath, m.PowerVolumePath, m.BrakeFrequencyPath, m.BrakeVolumePath }
                .Select(p => File.Exists(p) ? Path.GetFullPath(p) : "").ToArray();
            foreach (var dir in files.Where(p => p != "").Select(Path.GetDirectoryName).Distinct())
            {
                var w = new FileSystemWatcher(dir);
                FileSystemEventHandler h = (s, e) =>
                {
                    lock (watchers)
                        for (int k = 0; k < 4; k++)
                            if (string.Equals(files[k], e.FullPath, StringComparison.OrdinalIgnoreCase))
                            {
                                changed |= k < 2 ? 1 : 2;
                                changedAt = DateTime.Now;
                            }
                };
                w.Changed += h;
                w.Created += h;
                w.Renamed += (s, e) => h(s, e);
                w.EnableRaisingEvents = true;
                watchers.Add(w);
            }
        }

        void Redraw()
        {
            graph.ClearCurve();
            foreach (var data in new[] { state == AccState.Power ? brake : power, CurrentData })
                for (int i = 0; i < data.GraphData.Count; i++)
                {
                    bool muted = MutedMotornoiseIndexes.Contains(i);
                    if (muted && Preferences.MutedTrackVisibility == 2) continue;
                    double b = data == CurrentData && !(muted && Preferences.MutedTrackVisibility == 1) ? 1 : nonactiveChannelBrightness;
                    foreach (var g in data.GraphData[i])
                        graph.AddCurve(new Pen(MyGraphics.Utility.ConvertColorBrightness(g.Pen.Color, b), g.Pen.Width), g.X, g.Y);
                }
            graph.Draw();
        }

        public void OnKeyDown(KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Space) return;
            if (playing) Stop();
            else Play(speed, null);
        }

        public void PictureBoxClickHandler(MouseEventArgs e)
        {
            Play(Math.Max(0, Math.Min(160, e.X * graph.XValuePerPixel)), null);
        }

        public void SetSpeedBeginAndEnd(decimal begin, decimal end)
        {
            beginLine.Value = (double)begin;
            endLine.Value = (double)end;
        }

        internal void StartPartialPlay(PartialPlayParams p)
        {
            SwapAccelerationState(p.Direction > 0 ? AccState.Power : AccState.Brake);
            Play(p.SpeedBegin, p.SpeedEnd);
        }

        void Play(double from, double? to)
        {
            speed = from;
            endSpeed = to;
            playing = true;
            clock.Restart();
        }

        public void Stop()
        {
            playing = false;
            UpdateSound();
        }

        internal void SwapAccelerationState(AccState state)
        {
            this.state = state;
            Redraw();
        }

        public void Tick()
        {
            int c;
            lock (watchers)
            {
                c = (DateTime.Now - changedAt).TotalSeconds > 0.2 ? changed : 0;
                changed -= c;
            }
            if (c != 0)
            {
                LoadMotornoiseDefinitionOnly();
                if (Preferences.IsAutoplayOnUpdate)
                    MotornoiseDefinitionFileUpdate?.Invoke(this, new FileUpdateEventArgs { State = (AccState)(c - 1) });
            }
            double dt = clock.Elapsed.TotalSeconds;
            clock.Restart();
            if (playing)
            {
                double a = CurrentData.AccelerationFunc(speed);
                int dir = state == AccState.Power ? 1 : -1;
                double end = dir > 0 ? Math.Min(endSpeed ?? 160, 160) : Math.Max(endSpeed ?? 0, 0);
                if (dir > 0 && a <= 0)
                    playing = false;
                else if ((speed += a * dt) * dir >= end * dir)
                {
                    speed = end;
                    playing = false;
                }
            }
            UpdateSound();
            if (MutedTrackChanged)
            {
                MutedTrackChanged = false;
                Redraw();
            }
            speedLine.Value = speed;
            TickNotify?.Invoke(this, EventArgs.Empty);
        }

        void UpdateSound()
        {
            for (int i = 0; i < audible.Length; i++)
            {
                double v = TrackVolume(i, out double pitch);
                if (v > 0 && !audible[i])
                {
                    if (Preferences.IsReducingCpuLoad) player.SoundPlayLooping(i);
                    else player.SeekBegin(i);
                }
                else if (v <= 0 && audible[i] && Preferences.IsReducingCpuLoad)
                    player.SoundStop(i);
                audible[i] = v > 0;
                player.SetFrequency(i, Math.Max(pitch, 0.01));
                player.SetVolume(i, v);
            }
        }

        /// <summary>
        /// Volume and pitch of track i at the current speed; the last track is the running noise.
        /// </summary>
        internal double TrackVolume(int i, out double pitch)
        {
            pitch = speed / 90;
            double v = 0;
            if (i == MotorWavPaths.Count - 1)
            {
                if (PlayRunningnoise) v = Math.Min(speed / 90, 1);
            }
            else if (i < CurrentData.VolLerpList.Count && PlayMotornoise && !MutedMotornoiseIndexes.Contains(i)
                && !(state == AccState.Brake && speed < RegenerationLimit))
            {
                v = CurrentData.VolLerpList[i](speed);
                pitch = CurrentData.FreqLerpList[i](speed);
            }
            if (!playing) v = 0;
            v *= Preferences.MasterVolume;
            return Preferences.ClampVolumeValue ? Math.Min(v, 1) : v;
        }

        public void WakeUpAudioTracks()
        {
            player.SoundPlayLoopingAll();
        }

        internal void WaveFileExport(WaveExportParams p, Action<double> progress)
        {
            new MotornoiseWaveGenerator().ExportAsWaveFile(p, progress, CreateDataSet(p.IgnoreMutedTracks));
        }

        /// <summary>
        /// The data export renders; ignoreMuted gives muted motor tracks an empty volume curve and
        /// leaves a muted running noise off the paths.
        /// </summary>
        internal MotornoiseDataSet CreateDataSet(bool ignoreMuted)
        {
            var set = new MotornoiseDataSet { Power = power, Brake = brake, RegenerationLimit = RegenerationLimit, AudioPaths = new List<string>(MotorWavPaths) };
            if (ignoreMuted && Vehicle != null)
            {
                var m = Vehicle.MotorNoise;
                set.Power = WithoutMuted(power, m.PowerFrequency, m.PowerVolume);
                set.Brake = WithoutMuted(brake, m.BrakeFrequency, m.BrakeVolume);
                if (!PlayRunningnoise) set.AudioPaths.RemoveAt(set.AudioPaths.Count - 1);
            }
            return set;
        }

        MotornoiseData WithoutMuted(MotornoiseData data, List<SortedList<double, double>> freq, List<SortedList<double, double>> vol)
        {
            var result = new MotornoiseData(data.State) { AccelerationFunc = data.AccelerationFunc };
            result.SetData(freq, vol.Select((v, i) => !PlayMotornoise || MutedMotornoiseIndexes.Contains(i) ? new SortedList<double, double>() : v).ToList(), 1);
            return result;
        }
    }
}
