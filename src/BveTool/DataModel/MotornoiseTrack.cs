/*
 * Holds one motor noise track's file path, colour, mute flag and speed-to-pitch and
 * speed-to-volume functions. IsActive calls GetVolume, which must be set first, and reports
 * whether the volume is positive.
 */
using System;
using System.Collections.Generic;
using System.Drawing;


namespace BveTool.DataModel
{
    /// <summary>
    /// モータノイズの各トラックの情報を格納する
    /// </summary>
    class MotornoiseTrack
    {
        public string Path { get; set; }

        public Func<double, double> GetPitch { get; set; }

        public Func<double, double> GetVolume { get; set; }

        private List<GraphElement> GraphElements { get; set; }

        public Color Color { get; set; }

        public bool Muted { get; set; }

        public bool IsActive(double speed) => GetVolume(speed) > 0;
    }
}
