/*
 * Minimal timer contract with a Tick event and a settable Enabled flag.
 */
using System;

namespace BveTool.Timer {
    public interface ITimer {
        event EventHandler Tick;

        bool Enabled { get; set; }
    }
}
