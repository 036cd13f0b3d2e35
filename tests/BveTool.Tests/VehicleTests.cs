/*
 * Covers vehicle loading from a BVE5 Vehicle.txt and from a Train.dat, the table value holders,
 * VerifyPath's file-kind detection, CsvManager's default encoding, and IniFile parsing. Data
 * resolves a sample folder four directories above the test binaries. CopyData duplicates it into a
 * GUID-named temp folder so a test can edit or delete files. Table indexers read as
 * [track][speed], so PowerFrequency[1][160] is track 1 at 160 km/h.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BveTool.ParamLists;
using Bvets5;
using Ralletro.Ini;
using Xunit;

namespace BveTool.Tests
{
    public class VehicleTests
    {
        static string Data(string name) =>
            Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../data", name));

        static string CopyData(string name)
        {
            string dir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            foreach (string f in Directory.GetFiles(Data(name), "*", SearchOption.AllDirectories))
            {
                // Skipping the separator keeps the relative part unrooted. Path.Combine would
                // otherwise return it alone and copy over the source.
                string to = Path.Combine(dir, f.Substring(Data(name).Length + 1));
                Directory.CreateDirectory(Path.GetDirectoryName(to));
                File.Copy(f, to);
            }
            return dir;
        }

        [Fact]
        public void Bve5VehicleLoadsAndReloadsItsTables()
        {
            string dir = CopyData("bve5");
            var v = new Vehicle(Path.Combine(dir, "Vehicle.txt"));
            var m = v.MotorNoise;
            Assert.Equal(2, m.PowerFrequency.Count);
            Assert.Equal(2, m.BrakeVolume.Count);
            Assert.Equal(1.0, m.PowerFrequency[0][40]);
            Assert.Equal(0.5, m.PowerVolume[1][20]);
            Assert.Equal(1.8, m.BrakeFrequency[1][160]);
            Assert.Equal(0.6, m.BrakeVolume[0][160]);
            // Table and sound paths are resolved to absolute paths inside the copied folder.
            Assert.Equal(Path.Combine(dir, "MotorNoise", "BrakeVol.csv"), m.BrakeVolumePath);
            Assert.Equal(Path.Combine(dir, "Sound", "Motor1.wav"), v.Sound.Motor[1]);
            Assert.Equal(Path.Combine(dir, "Sound", "Run0.wav"), v.Sound.Run[0]);
            Assert.True(v.Parameters.RegenerationLimitReadSuccess);
            Assert.Equal(5, v.Parameters.MainCircuit.RegenerationLimit);
            Assert.Equal(5, v.RegenerationLimit);
            // A BVE5 vehicle carries no simulation options. Those are only filled from a
            // Train.dat.
            Assert.Null(v.SimulationOptions);

            // Each column after the speed is a track, so the row "0, 0.7, 0.6, 0.9" gives 3
            // tracks, and track 0 at 0 km/h is 0.7.
            File.WriteAllText(m.PowerFrequencyPath, "BveTs Motor Noise Table 0.01\n0, 0.7, 0.6, 0.9\n");
            v.ReloadMotorNoise();
            Assert.Equal(3, v.MotorNoise.PowerFrequency.Count);
            Assert.Equal(0.7, v.MotorNoise.PowerFrequency[0][0]);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TrainDatLoads()
        {
            string dat = Data("traindat/Train.dat");
            var v = new Vehicle(dat);
            var m = v.MotorNoise;
            Assert.Equal(dat, m.Path);
            // A Train.dat holds every table itself, so each table path is the Train.dat path.
            Assert.Equal(dat, m.BrakeFrequencyPath);
            Assert.Equal(2, m.PowerFrequency.Count);
            Assert.Equal(2, m.BrakeVolume.Count);
            Assert.Equal(0.5, m.PowerFrequency[0][0]);
            // Volumes in a Train.dat are read as n/128. For example, 76 becomes 76/128 ≈ 0.59.
            Assert.Equal(76 / 128.0, m.PowerVolume[0][10]);
            Assert.Equal(0.8, m.PowerFrequency[1][10]);
            Assert.Equal(100 / 128.0, m.PowerVolume[1][10]);
            Assert.Equal(0, m.PowerVolume[1][0]);
            Assert.Equal(1.5, m.BrakeFrequency[0][0]);
            Assert.Equal(1, m.BrakeVolume[0][0]);
            Assert.Equal(Data("traindat/sound.cfg"), v.Sound.Path);
            Assert.Equal(Data("traindat/Motor1.wav"), v.Sound.Motor[1]);
            Assert.Equal(Data("traindat/Run0.wav"), v.Sound.Run[0]);
            var o = v.SimulationOptions;
            // Acceleration and deceleration options come straight from the Train.dat as decimals.
            Assert.Equal(new[] { 2.5m, 2.6m, 35m, 70m, 1.2m, 3.5m }, new[] { o.A0, o.A1, o.V1, o.V2, o.E, o.Deceleration });
            Assert.Equal(8, v.RegenerationLimit);
            // The regeneration limit of 8 is reported even though the read-success flag is false.
            Assert.False(v.Parameters.RegenerationLimitReadSuccess);

            // Without sound.cfg the default wav names beside the Train.dat are used.
            string dir = CopyData("traindat");
            File.Delete(Path.Combine(dir, "sound.cfg"));
            v = new Vehicle(Path.Combine(dir, "Train.dat"));
            // With no sound.cfg the sound path is empty, and the wav paths fall back to files
            // beside the Train.dat.
            Assert.Equal("", v.Sound.Path);
            Assert.Equal(Path.Combine(dir, "Motor1.wav"), v.Sound.Motor[1]);
            Assert.Equal(Path.Combine(dir, "Run0.wav"), v.Sound.Run[0]);
            Directory.Delete(dir, true);
        }

        [Fact]
        public void TableHoldersFollowTheirLatestTable()
        {
            var t = new TableValueHolder(new List<List<string>> { new List<string> { "0", "1", "2", "3" } });
            // One row of two columns gives MaxIndex 1, the last column index.
            t.RefleshBuffer(new List<List<string>> { new List<string> { "0", "1" } });
            Assert.Equal(1, t.MaxIndex);
            // After a null refresh, the holder still answers t[0][0] with speed 0, but
            // GetSpeedArray returns null.
            t.RefleshBuffer(null);
            Assert.Equal(0, t[0][0].Speed);
            Assert.Null(t.GetSpeedArray(0));
            Assert.Null(new TableValueHolder(null).GetValueArray(0));

            var v = new List<TableValue> { new TableValue(10.9, 1), new TableValue(10.2, 2) };
            // TableValue sorts by speed, ascending, so 10.2 comes before 10.9.
            v.Sort();
            Assert.Equal(10.2, v[0].Speed);

            double[] x = null, y = null;
            // GetArray fills x from the first column and y from the second, returns true, and
            // allocates the arrays through ref.
            Assert.True(new GraphcelDataHolder(new List<List<string>> { new List<string> { "1", "2" } }).GetArray(ref x, ref y));
            Assert.Equal(new[] { 1.0, 2.0 }, new[] { x[0], y[0] });
        }

        [Fact]
        public void VerifyPathTellsTheFileKinds()
        {
            Assert.Equal(Vehicle.Status.FileNotFound, Vehicle.VerifyPath(Data("bve5/None.txt")));
            // A BVE5 sound list and a Train.dat sound.cfg both exist but are rejected as vehicle
            // files.
            Assert.Equal(Vehicle.Status.InvalidFileFormat, Vehicle.VerifyPath(Data("bve5/Sound/Sound.txt")));
            Assert.Equal(Vehicle.Status.InvalidFileFormat, Vehicle.VerifyPath(Data("traindat/sound.cfg")));
            Assert.Equal(Vehicle.Status.IsVehicleFile, Vehicle.VerifyPath(Data("bve5/Vehicle.txt")));
            Assert.Equal(Vehicle.Status.IsTrainDatFile, Vehicle.VerifyPath(Data("traindat/Train.dat")));
        }

        [Fact]
        public void CsvManagerReadsUtf8ByDefault()
        {
            string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".csv");
            // File.WriteAllText writes UTF-8 without a byte order mark. CsvManager must decode
            // UTF-8 even with no marker present.
            File.WriteAllText(path, "速度,1\n");
            Assert.Equal("速度", new MyFileIO.CsvManager(path).ReadString(0, 0));
            File.Delete(path);
        }

        [Fact]
        public void IniFileReadsSectionsKeysAndComments()
        {
            string path = Path.GetTempFileName();
            // The header line comes before any section. "Top" is a key of the unnamed section, and
            // both ';' and '#' start comments.
            File.WriteAllText(path, "Header line\nTop = 1 ; comment\n[Sec] # comment\nKey = a # comment\n[other]\nx=2\n");
            var ini = new IniFile(path);
            // Section and key lookups ignore case, and the trailing comment is stripped from the
            // value.
            Assert.Equal("1", ini.ReadString("", "TOP", "d"));
            Assert.Equal("a", ini.ReadString("SEC", "key", "d"));
            // A key from another section is not visible, so the default comes back.
            Assert.Equal("d", ini.ReadString("Sec", "x", "d"));
            Assert.Single(ini.ReadSection("OTHER"));
            // A missing file gives the default instead of failing.
            Assert.Equal("d", new IniFile(path + ".none").ReadString("", "Top", "d"));
            File.Delete(path);
        }
    }
}
