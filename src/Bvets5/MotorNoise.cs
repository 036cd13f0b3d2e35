using MyFileIO;

namespace Bvets5
{
    public class MotorNoise
    {
        string path;
        CsvManager powerFreq, powerVol, brakeFreq, brakeVol;
        public string Path => path; // PLACEHOLDER (issue 3)
        public System.Collections.Generic.List<System.Collections.Generic.SortedList<double, double>> PowerFrequency, PowerVolume, BrakeFrequency, BrakeVolume;
        public string PowerFrequencyPath, PowerVolumePath, BrakeFrequencyPath, BrakeVolumePath;

        /// <summary>
        /// Only stores the path; the CSV fields stay null.
        /// </summary>
        public MotorNoise(string path)
        {
            this.path = path;
        }
    }
}
