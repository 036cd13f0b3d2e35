/*
 * Loads a train either from a BVE5 vehicle file or from a Train.dat, chosen by VerifyPath from the
 * first line. For a vehicle file, the top-level MotorNoise, Parameters and Sound keys are resolved
 * against the file's folder, each is read by its own parser, and the regeneration limit is copied
 * when Parameters parsed it. For a Train.dat, MotorNoise and Parameters both read the same file,
 * and loadTrainDat then fills in wav paths, acceleration settings and the regeneration limit.
 */
using Bvets5.Parameter;
using MyFileIO;
using Bvets5;
using System;
using System.IO;
using System.Text.RegularExpressions;
using BveTool.MotornoiseAudition;

namespace Bvets5
{
    /// <summary>
    /// A BVE5 vehicle file (its Parameters, Sound and MotorNoise files) or a Train.dat.
    /// </summary>
    public class Vehicle
    {
        string path;
        MotorNoise motorNoise;
        Parameters parameters;
        public Vehicle(string path)
        {
            this.path = path;
            if (VerifyPath(path) == Status.IsTrainDatFile)
            {
                motorNoise = new MotorNoise(path);
                parameters = new Parameters(path);
                loadTrainDat();
                return;
            }
            // The three keys are read from outside any section; a missing key resolves to an empty
            // path, which its parser is given as is.
            var ini = new Ralletro.Ini.IniFile(path, HeaderManager.GetEncoding(path));
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            motorNoise = new MotorNoise(ParameterBase.resolvePath(directory, ini.ReadString("", "MotorNoise", "")));
            parameters = new Parameters(ParameterBase.resolvePath(directory, ini.ReadString("", "Parameters", "")));
            Sound = new Sound(ParameterBase.resolvePath(directory, ini.ReadString("", "Sound", "")));
            if (parameters.RegenerationLimitReadSuccess) RegenerationLimit = parameters.MainCircuit.RegenerationLimit;
        }

        // Wavs from the sound.cfg beside the Train.dat or the default names; acceleration from the
        // last #ACCELERATION line, deceleration from #PERFORMANCE, regeneration limit from #BRAKE.
        private void loadTrainDat()
        {
            string directory = Path.GetDirectoryName(Path.GetFullPath(path));
            string cfg = Path.Combine(directory, "sound.cfg");
            Sound = new Sound(File.Exists(cfg) ? cfg : "");
            // Each motor track from the power tables gets a wav: entries are appended as needed,
            // and an empty one falls back to Motor<k>.wav in the Train.dat folder if that file
            // exists. For example, two tracks with only index 0 set in sound.cfg give Motor1.wav
            // for index 1.
            for (int k = 0; k < motorNoise.PowerFrequency.Count; k++)
            {
                if (Sound.Motor.Count <= k) Sound.Motor.Add("");
                if (Sound.Motor[k] == "") Sound.Motor[k] = defaultWav(directory, "Motor" + k + ".wav");
            }
            if (Sound.Run.Count == 0) Sound.Run.Add("");
            if (Sound.Run[0] == "") Sound.Run[0] = defaultWav(directory, "Run0.wav");

            var dat = TrainDat.Read(path);
            var acceleration = TrainDat.Rows(dat, "ACCELERATION");
            if (acceleration.Count > 0)
            {
                // Only the last ACCELERATION row is used; each of its first five fields is read
                // with the fresh SimulationOptions value passed as the fallback.
                string[] a = acceleration[acceleration.Count - 1];
                SimulationOptions = new SimulationOptions();
                SimulationOptions.A0 = (decimal)TrainDat.Number(a, 0, (double)SimulationOptions.A0);
                SimulationOptions.A1 = (decimal)TrainDat.Number(a, 1, (double)SimulationOptions.A1);
                SimulationOptions.V1 = (decimal)TrainDat.Number(a, 2, (double)SimulationOptions.V1);
                SimulationOptions.V2 = (decimal)TrainDat.Number(a, 3, (double)SimulationOptions.V2);
                SimulationOptions.E = (decimal)TrainDat.Number(a, 4, (double)SimulationOptions.E);
                // Deceleration comes from the first PERFORMANCE row and is set only when an
                // ACCELERATION section exists, because SimulationOptions is created only there;
                // without one it stays null.
                var performance = TrainDat.Rows(dat, "PERFORMANCE");
                if (performance.Count > 0)
                    SimulationOptions.Deceleration = (decimal)TrainDat.Number(performance[0], 0, (double)SimulationOptions.Deceleration);
            }
            var brake = TrainDat.Rows(dat, "BRAKE");
            // The regeneration limit is the first field of the third BRAKE row; with fewer than
            // three rows it stays null.
            if (brake.Count > 2) RegenerationLimit = TrainDat.Number(brake[2], 0, 0);
        }

        private static string defaultWav(string directory, string name)
        {
            string wav = Path.Combine(directory, name);
            return File.Exists(wav) ? wav : "";
        }

        public MotorNoise MotorNoise { get => motorNoise; set => motorNoise = value; }
        public Parameters Parameters { get => parameters; set => parameters = value; }
        public enum Status { Error, FileNotFound, InvalidFileFormat, IsVehicleFile, IsTrainDatFile }

        /// <summary>
        /// Tells from the first line whether path is a BVE5 vehicle file or a Train.dat.
        /// </summary>
        public static Status VerifyPath(string path)
        {
            try
            {
                if (!File.Exists(path)) return Status.FileNotFound;
                string line;
                // Only the first line is read, trimmed; an empty file yields an empty line and so
                // InvalidFileFormat.
                using (StreamReader sr = new StreamReader(path)) line = (sr.ReadLine() ?? "").Trim();
                // A vehicle file starts with BveTs, Vehicle and a digit, as in "BveTs Vehicle
                // 2.00", with case ignored.
                if (Regex.IsMatch(line, @"^BveTs\s+Vehicle\s+\d", RegexOptions.IgnoreCase)) return Status.IsVehicleFile;
                // A Train.dat line must be exactly BVE plus one of the four listed numbers, while
                // any line that begins with OPENBVE matches.
                if (Regex.IsMatch(line, @"^(BVE(1200000|1210000|1220000|2000000)$|OPENBVE)", RegexOptions.IgnoreCase)) return Status.IsTrainDatFile;
                return Status.InvalidFileFormat;
            }
            catch
            {
                // Any exception while checking or reading, such as an invalid path or a denied
                // read, returns Error instead of propagating.
                return Status.Error;
            }
        }
        public Sound Sound { get; set; }
        public SimulationOptions SimulationOptions { get; set; }
        public double? RegenerationLimit { get; set; }

        /// <summary>
        /// Re-reads only the four motor noise tables.
        /// </summary>
        public void ReloadMotorNoise() => motorNoise.ReadTables();

    }

}
