/*
 * Plain groups of private fields naming the files used by a vehicle, scenario, notch and motor
 * noise, plus vehicle timing and current-limit values and two selector enums.
 */
namespace BveTool.ParamLists {
    struct PathsInVehicle {
        string Parameters;
        string Panel;
        string Sound;
        string MotorNoise;
        string Ats;
        string PerformanceCurve;
    }

    struct PathsInScenario {
        string Route;
        string Vehicle;
        string Image;
    }

    /// <summary>
    /// Power and brake each have the same six entries: current, zero current, max current, force,
    /// max force and a params file.
    /// </summary>
    struct PathsInNotch {
        string PowerCurrent;
        string PowerCurrentZero;
        string PowerCurrentMax;
        string PowerForce;
        string PowerForceMax;
        string PowerParams;
        string BrakeCurrent;
        string BrakeCurrentZero;
        string BrakeCurrentMax;
        string BrakeForce;
        string BrakeForceMax;
        string BrakeParams;
    }

    struct PathsInMotorNoise {
        string PowerFreq;
        string PowerVol;
        string BrakeFreq;
        string BrakeVol;
    }

    /// <summary>
    /// Most values come as up/down or on/off pairs; the two current-limit values are given for the
    /// empty and the full case.
    /// </summary>
    struct Params {
        double BreakerDelayOn;
        double BreakerDelayOff;
        double ResetTime;
        double CurrentReducingTime;
        double JerkRegulationUp;
        double JerkRegulationDown;
        int RequiredNotchUp;
        int RequiredNotchDown;
        double StepDelayUp;
        double StepDelayDown;
        double CurrentLimitingValueEmpty;
        double CurrentLimitingValueFull;
    }

    /// <summary>
    /// Frequency and Volume match the motor-noise paths, and the current and force entries match
    /// the notch paths.
    /// </summary>
    enum TableType {
        Frequency,
        Volume,
        Current0,
        Current,
        CurrentMax,
        Force,
        ForceMax
    }

    enum VehicleState {
        Power,
        Brake
    }
}
