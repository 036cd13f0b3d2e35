/*
 * Drives MotornoiseAuditionMain end to end against the sample BVE5 vehicle: loading, clicking a
 * speed, ticking the simulation, section play, the regeneration cutoff, muting, and reloading an
 * edited table. Load fixes the acceleration parameters, a deceleration of 50 and a regeneration
 * limit of 5, so the asserted speeds and volumes are predictable. Tests that change files work on
 * a copy from CopyData and delete it afterwards.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using BveTool.MotornoiseAudition;
using Xunit;

namespace BveTool.Tests
{
    public class MainTests
    {
        /// <summary>
        /// The sample data sits four directories above the test binaries.
        /// </summary>
        static readonly string Data = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../data/bve5"));

        static MotornoiseAuditionMain Load(string dir = null)
        {
            // The 800 x 800 bitmap matches the picture box size that the click-to-speed mapping
            // expects.
            var main = new MotornoiseAuditionMain(new Bitmap(800, 800), () => { }, new Control());
            main.AccelerationParameter = new AccelerationParameter(50, 50, 200, 200, 1);
            main.Deceleration = 50;
            main.RegenerationLimit = 5;
            main.LoadVehicle(Path.Combine(dir ?? Data, "Vehicle.txt"));
            return main;
        }

        // A click at speed v [km/h]: 5 px per km/h.
        static MouseEventArgs At(double v) => new MouseEventArgs(MouseButtons.Left, 1, (int)(v * 5), 0, 0);

        /// <summary>
        /// Tick works on elapsed time, so each call is preceded by a 10 ms sleep. After 300 tries,
        /// about 3 s, the loop gives up even if the train is still moving.
        /// </summary>
        static void TickUntilStopped(MotornoiseAuditionMain main)
        {
            for (int i = 0; i < 300 && main.Acceleration != 0; i++)
            {
                Thread.Sleep(10);
                main.Tick();
            }
        }

        [Fact]
        public void LoadGivesPathsAndBothStatesData()
        {
            var main = Load();
            Assert.Equal(new[] { "Motor0.wav", "Motor1.wav", "Run0.wav" }, main.MotorWavPaths.Select(Path.GetFileName));
            Assert.True(main.MotorWavPaths.All(File.Exists));
            Assert.Equal(0.8, main.CurrentData.VolLerpList[0](80), 6);
            Assert.Equal(1.2, main.CurrentData.FreqLerpList[1](80), 6);
            // At 0 km/h only track 0 is active.
            Assert.Equal(new[] { 0 }, main.CurrentData.GetActiveTrackIndexes(0)); // track 1 is silent at 0 km/h
            // Switching to Brake points CurrentData at the brake tables, so the same track gives a
            // different pitch at 80 km/h.
            main.SwapAccelerationState(AccState.Brake);
            Assert.Equal(1.4, main.CurrentData.FreqLerpList[0](80), 6);
        }

        [Fact]
        public void TickAcceleratesAndStopsAt160()
        {
            var main = Load();
            main.PictureBoxClickHandler(At(140));
            Thread.Sleep(20);
            main.Tick();
            // The click sets 140 km/h. One tick at an acceleration of 50 must move the speed up,
            // but not all the way to the stop.
            Assert.InRange(main.Speed, 140.5, 159);
            Assert.Equal(50, main.Acceleration);
            TickUntilStopped(main);
            // Exactly 160 shows the speed is clamped at the top of the range rather than
            // overshooting.
            Assert.Equal(160, main.Speed);
        }

        [Fact]
        public void SectionPlayBrakesAndStopsAtItsEndSpeed()
        {
            var main = Load();
            // A falling section (Direction -1, 40 to 10 km/h) switches to Brake. It uses the Load
            // deceleration of 50 as a negative acceleration.
            main.StartPartialPlay(new PartialPlayParams { SpeedBegin = 40, SpeedEnd = 10, Direction = -1 });
            Assert.Equal(AccState.Brake, main.AccelerationState);
            Assert.Equal(-50, main.Acceleration);
            TickUntilStopped(main);
            Assert.Equal(10, main.Speed);
        }

        [Fact]
        public void BrakeBelowRegenerationLimitSilencesOnlyMotorTracks()
        {
            var main = Load();
            main.SwapAccelerationState(AccState.Brake);
            // 4 km/h is below the regeneration limit of 5. Motor track 0 goes silent while track
            // 2, the running noise after the two motor tracks, keeps sounding.
            main.PictureBoxClickHandler(At(4));
            Assert.Equal(0, main.TrackVolume(0, out _));
            Assert.True(main.TrackVolume(2, out _) > 0);
            // At 6 km/h, above the limit, the motor track sounds again.
            main.PictureBoxClickHandler(At(6));
            Assert.True(main.TrackVolume(0, out _) > 0);
        }

        [Fact]
        public void MutedTracksAreSilent()
        {
            var main = Load();
            main.PictureBoxClickHandler(At(80));
            main.MutedMotornoiseIndexes = new List<int> { 0 };
            main.PlayRunningnoise = false;
            Assert.Equal(0, main.TrackVolume(0, out _));
            // The out value is the pitch. At 80 km/h track 1 gives volume 1.0 and pitch 1.2,
            // matching FreqLerpList[1](80) in the load test.
            Assert.Equal(1.0, main.TrackVolume(1, out double pitch), 6);
            Assert.Equal(1.2, pitch, 6);
            Assert.Equal(0, main.TrackVolume(2, out _));
        }

        static string CopyData()
        {
            var dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            foreach (var f in Directory.GetFiles(Data, "*", SearchOption.AllDirectories))
            {
                // The relative part keeps its leading separator, so appending it to dir forms the
                // target path.
                Directory.CreateDirectory(Path.GetDirectoryName(dir + f.Substring(Data.Length)));
                File.Copy(f, dir + f.Substring(Data.Length));
            }
            return dir;
        }

        [Fact]
        public void AMissingWavLeavesTheVehicleLoaded()
        {
            var dir = CopyData();
            File.Delete(Path.Combine(dir, "Sound", "Motor1.wav"));
            var main = Load(dir);
            Directory.Delete(dir, true);
            // Deleting Motor1.wav must not shorten the path list. All three entries stay.
            Assert.Equal(3, main.MotorWavPaths.Count);
        }

        [Fact]
        public void EditingATableReloadsItAndRaisesTheEvent()
        {
            var dir = CopyData();
            var main = Load(dir);
            AccState? state = null;
            main.MotornoiseDefinitionFileUpdate += (s, e) => state = e.State;
            // The new brake volume table is a constant 0.5 from 0 to 160 km/h. Tick has to notice
            // the edit, reload, and raise the event.
            File.WriteAllText(Path.Combine(dir, "MotorNoise", "BrakeVol.csv"), "BveTs Motor Noise Table 0.01\n0, 0.5, 0.5\n160, 0.5, 0.5\n");
            for (int i = 0; i < 300 && state == null; i++)
            {
                Thread.Sleep(10);
                main.Tick();
            }
            // The copy is deleted before the assertions, so it is removed even when one of them
            // fails.
            Directory.Delete(dir, true);
            Assert.Equal(AccState.Brake, state);
            main.SwapAccelerationState(AccState.Brake);
            Assert.Equal(0.5, main.CurrentData.VolLerpList[0](80), 6);
        }
    }
}
