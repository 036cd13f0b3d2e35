// PLACEHOLDER (issue 7): replace with the real settings class and AccelerationCurveForm, then delete this file.
using System.Drawing;
namespace BveTool.Properties {
    internal class MotornoiseAuditionSettings : System.Configuration.ApplicationSettingsBase {
        public static MotornoiseAuditionSettings Default = new MotornoiseAuditionSettings();
        public bool IsUpgrade, ShowAccelerationCurve, ShowStatus, MuteMotornoise, MuteRunningnoise;
        public int Width, Height;
        public decimal Dec, Cas, Cae, Cps, Cpe, Ccd;
        public string Preferences, OpenRecent;
        public Size SizeFormStatus;
    }
}
namespace BveTool.MotornoiseAudition {
    internal class AccelerationCurveForm : System.Windows.Forms.Form {
        public void SetCurvePoints(AccelerationParameter parameter, double deceleration) { }
    }
}
