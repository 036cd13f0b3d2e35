/*
 * Settings for a pitch change: a path, a start and end frequency, a Lanczos parameter, an octave
 * difference, and the mode that applies.
 */
using System;

namespace MotornoisePitchFlattener {
    public struct ModifyParams {
        public string Path;
        public int StartFreq;
        public int EndFreq;
        public int LanczosParam;
        public double OctaveDiff;
        public ModifyParamsType Type;
    }

    public enum ModifyParamsType {
        Frequency,

        Octave
    }
}
