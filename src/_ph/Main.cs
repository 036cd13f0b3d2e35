// PLACEHOLDER (issue 4): replace with the real MotornoiseAuditionMain and PartialPlayParams, then delete this file.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Bvets5;
namespace BveTool.MotornoiseAudition {
    public class MotornoiseAuditionMain {
        public class FileUpdateEventArgs : EventArgs { internal AccState State; }
        public MotornoiseAuditionMain(Bitmap bitmap, Action drawn, Control owner) { }
        public event EventHandler<FileUpdateEventArgs> MotornoiseDefinitionFileUpdate;
        public event EventHandler TickNotify;
        public Vehicle Vehicle { get; private set; }
        internal MotornoiseData CurrentData { get; }
        public List<string> MotorWavPaths { get; }
        public List<int> MutedMotornoiseIndexes { get; set; }
        public bool MutedTrackChanged { get; set; }
        internal AccelerationParameter AccelerationParameter { get; set; }
        internal AccState AccelerationState { get; }
        public AudioApi AudioApi { get; set; }
        public double Deceleration { get; set; }
        public double RegenerationLimit { get; set; }
        public bool PlayMotornoise { get; set; }
        public bool PlayRunningnoise { get; set; }
        internal Preferences Preferences { get; set; }
        public double NonactiveChannelBrightness { get; set; }
        public double Speed { get; }
        public double Acceleration { get; }
        public string CreateInfoString() => throw new NotImplementedException();
        public void LoadVehicle(string path) => throw new NotImplementedException();
        public void LoadMotornoiseDefinitionOnly() => throw new NotImplementedException();
        public void OnKeyDown(KeyEventArgs e) => throw new NotImplementedException();
        public void PictureBoxClickHandler(MouseEventArgs e) => throw new NotImplementedException();
        public void SetSpeedBeginAndEnd(decimal begin, decimal end) => throw new NotImplementedException();
        internal void StartPartialPlay(PartialPlayParams p) => throw new NotImplementedException();
        public void Stop() => throw new NotImplementedException();
        internal void SwapAccelerationState(AccState state) => throw new NotImplementedException();
        public void Tick() => throw new NotImplementedException();
        public void WakeUpAudioTracks() => throw new NotImplementedException();
        internal MotornoiseDataSet CreateDataSet(bool ignoreMutedTracks) => throw new NotImplementedException();
        internal void WaveFileExport(WaveExportParams p, Action<double> progress) => throw new NotImplementedException();
    }
    internal class PartialPlayParams { public double SpeedBegin, SpeedEnd; public int Direction; }
}
