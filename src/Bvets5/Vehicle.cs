using Bvets5.Parameter;
using MyFileIO;
using Bvets5;

namespace Bvets5
{
    /// <summary>
    /// The given path is passed to the motor noise and parameter readers, but the path field is
    /// left unset.
    /// </summary>
    public class Vehicle
    {
        string path;
        MotorNoise motorNoise;
        Parameters parameters;
        public Vehicle(string path)
        {
            motorNoise = new MotorNoise(path);
            parameters = new Parameters(path);
        }

        public MotorNoise MotorNoise { get => motorNoise; set => motorNoise = value; }
        public Parameters Parameters { get => parameters; set => parameters = value; }
        // PLACEHOLDER members (issue 3)
        public enum Status { Error, FileNotFound, InvalidFileFormat, IsVehicleFile, IsTrainDatFile }
        public static Status VerifyPath(string path) => throw new System.NotImplementedException();
        public Sound Sound { get; set; }
        public BveTool.MotornoiseAudition.SimulationOptions SimulationOptions { get; set; }
        public double? RegenerationLimit { get; set; }
        public void ReloadMotorNoise() => throw new System.NotImplementedException();

    }

}
