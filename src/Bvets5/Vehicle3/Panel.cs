/*
 * Two nested classes of private fields: one for a panel's resolution, edges, day and night images,
 * center and origin, the other for a pilot lamp's subject, position, images and layer.
 */
namespace Bvets5.Vehicle3 {
    static class Panel {
        class This {
            int resolution;
            int left;
            int top;
            int right;
            int bottom;
            string daytimeImage;
            string nighttimeImage;
            int centerX;
            int centerY;
            int originX;
            int originY;
        }

        class PilotLamp {
            string subject;
            int locationX;
            int locationY;
            string daytimeImage;
            string nighttimeImage;
            int layer;
        }
    }
}
