/*
 * Settings edited by the export form and read by the generator; OverlapSamples converts Overlap
 * seconds into samples, for example 48000 × 0.01 = 480.
 */
namespace BveTool.MotornoiseAudition {
    class WaveExportParams {
        public MotornoiseExportType ExportType;
        public int SamplesPerSecond = 48000;
        public double BeginSpeed;
        public double EndSpeed = 90;
        public bool IgnoreMutedTracks = false;
        public double Overlap = 0.01;
        public string ExportPath = "";
        public int OverlapSamples => (int)(SamplesPerSecond * Overlap);
    }
    
}
