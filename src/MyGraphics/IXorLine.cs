/*
 * Contract for a line drawn onto a bitmap at a given rate, with a style function and an Update
 * event.
 */
using System;
using System.Drawing;

namespace MyGraphics {
    interface IXorLine {
        Func<int, bool> LineStyle { get; set; }

        double Value { get; set; }

        event EventHandler Update;

        void DrawXorLine(Bitmap bitmap, double rate);
    }
}
