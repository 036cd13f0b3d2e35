/*
 * Export settings typed by WavExportType; OverlapSamples converts Overlap seconds into samples,
 * for example 48000 × 0.01 = 480.
 */
namespace BveTool.MotornoiseAudition {
    public class WavExportParams {
        public WavExportType ExportType;
        public int SamplesPerSecond = 48000;
        public double BeginSpeed;
        public double EndSpeed = 90;
        public double Overlap = 0.01;
        public string ExportPath = "";
        public int OverlapSamples => (int)(SamplesPerSecond * Overlap);
    }
}
