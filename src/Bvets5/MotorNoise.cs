using MyFileIO;

namespace Bvets5
{
    public class MotorNoise
    {
        string path;
        CsvManager powerFreq, powerVol, brakeFreq, brakeVol;
        public string Path => path; // PLACEHOLDER (issue 3)

        /// <summary>
        /// Only stores the path; the CSV fields stay null.
        /// </summary>
        public MotorNoise(string path)
        {
            this.path = path;
        }
    }
}
