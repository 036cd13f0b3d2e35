using System;
using System.Collections.Generic;
using MyFileIO;
using Bvets5.Parameter;

namespace Bvets5
{
    public class MotorNoise : ParameterBase
    {
        string path;
        bool trainDat;
        CsvManager powerFreq, powerVol, brakeFreq, brakeVol;
        public string Path => path;
        public List<SortedList<double, double>> PowerFrequency, PowerVolume, BrakeFrequency, BrakeVolume;
        public string PowerFrequencyPath, PowerVolumePath, BrakeFrequencyPath, BrakeVolumePath;

        /// <summary>
        /// Reads a motor noise file and its four tables, or the motor sections of a Train.dat.
        /// </summary>
        public MotorNoise(string path) : base(path)
        {
        }

        protected override void init(string path, string directory)
        {
            this.path = path;
            trainDat = Vehicle.VerifyPath(path) == Vehicle.Status.IsTrainDatFile;
            if (trainDat)
            {
                PowerFrequencyPath = PowerVolumePath = BrakeFrequencyPath = BrakeVolumePath = path;
            }
            else
            {
                PowerFrequencyPath = resolvePath(directory, readIniString("Power", "Frequency", ""));
                PowerVolumePath = resolvePath(directory, readIniString("Power", "Volume", ""));
                BrakeFrequencyPath = resolvePath(directory, readIniString("Brake", "Frequency", ""));
                BrakeVolumePath = resolvePath(directory, readIniString("Brake", "Volume", ""));
            }
            ReadTables();
        }

        /// <summary>
        /// (Re)reads the four tables, one SortedList (speed -> value) per track.
        /// </summary>
        internal void ReadTables()
        {
            if (trainDat)
            {
                readTrainDat();
                return;
            }
            // Each table is read in the encoding its header names (UTF-8 without one).
            Func<string, CsvManager> read = p => new CsvManager(p, HeaderManager.GetEncoding(p).WebName);
            powerFreq = read(PowerFrequencyPath);
            powerVol = read(PowerVolumePath);
            brakeFreq = read(BrakeFrequencyPath);
            brakeVol = read(BrakeVolumePath);
            PowerFrequency = powerFreq.GetSortedLists();
            PowerVolume = powerVol.GetSortedLists();
            BrakeFrequency = brakeFreq.GetSortedLists();
            BrakeVolume = brakeVol.GetSortedLists();
        }

        // Track k is motor sound k; line j of a section is the speed j x 0.2 km/h.
        private void readTrainDat()
        {
            var dat = TrainDat.Read(path);
            int tracks = 0;
            foreach (string name in new[] { "MOTOR_P1", "MOTOR_P2", "MOTOR_B1", "MOTOR_B2" })
                foreach (string[] row in TrainDat.Rows(dat, name))
                    tracks = Math.Max(tracks, (int)TrainDat.Number(row, 0, -1) + 1);
            readTrainDatPair(TrainDat.Rows(dat, "MOTOR_P1"), TrainDat.Rows(dat, "MOTOR_P2"), tracks, out PowerFrequency, out PowerVolume);
            readTrainDatPair(TrainDat.Rows(dat, "MOTOR_B1"), TrainDat.Rows(dat, "MOTOR_B2"), tracks, out BrakeFrequency, out BrakeVolume);
        }

        // Pitch is pitch/100 and volume volume/128 where the first (else the second) section names
        // the track; volume is 0 where neither does.
        private static void readTrainDatPair(List<string[]> first, List<string[]> second, int tracks,
            out List<SortedList<double, double>> freq, out List<SortedList<double, double>> vol)
        {
            freq = new List<SortedList<double, double>>();
            vol = new List<SortedList<double, double>>();
            for (int k = 0; k < tracks; k++)
            {
                freq.Add(new SortedList<double, double>());
                vol.Add(new SortedList<double, double>());
            }
            for (int j = 0; j < Math.Max(first.Count, second.Count); j++)
            {
                double speed = j / 5.0;
                foreach (var v in vol) v[speed] = 0;
                foreach (var rows in new[] { second, first })
                {
                    if (j >= rows.Count) continue;
                    int k = (int)TrainDat.Number(rows[j], 0, -1);
                    if (k < 0 || k >= tracks) continue;
                    freq[k][speed] = TrainDat.Number(rows[j], 1, 0) / 100;
                    vol[k][speed] = TrainDat.Number(rows[j], 2, 0) / 128;
                }
            }
        }
    }
}
