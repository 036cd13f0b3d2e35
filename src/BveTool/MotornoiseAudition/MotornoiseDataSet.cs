/*
 * Holds one editing state: power and brake noise data, a regeneration limit, audio file paths, and
 * mute flags for motor noise, running noise and listed track indices.
 */
using System.Collections.Generic;
namespace BveTool.MotornoiseAudition
{
    /// <summary>
    /// 編集状態一覧
    /// </summary>
    internal class MotornoiseDataSet
    {
        public MotornoiseData Power;
        public MotornoiseData Brake;
        public double RegenerationLimit;
        public List<string> AudioPaths = new List<string>();
        public bool MotornoiseMuted = false;
        public bool RunningnoiseMuted = false;
        public List<int> MutedTrackIndices = new List<int>();

        public MotornoiseDataSet()
        {
        }
    }
}
