/*
 * Public counterpart choosing an acceleration run, a deceleration run, or both in either order.
 */
namespace BveTool.MotornoiseAudition {
    public enum WavExportType {
        Acceleration,
        Deceleration,
        AccAndDec,
        DecAndAcc
    }
}
