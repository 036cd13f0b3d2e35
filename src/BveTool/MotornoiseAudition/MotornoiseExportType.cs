/*
 * Chooses which motor-noise part to export: acceleration, deceleration, or both in either order.
 */
namespace BveTool.MotornoiseAudition {
    enum MotornoiseExportType {
        Accel,
        Decel,
        AccelAndDecel,
        DecelAndAccel
    }
}
