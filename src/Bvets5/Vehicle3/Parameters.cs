/*
 * Keeps vehicle settings as static properties, so one set is shared by the whole process, in three
 * groups. Dynamics.Initialize fills in default masses, car counts, inertia factors, car length and
 * resistance factors. Until it runs, those properties read as zero.
 */
namespace Bvets5.Vehicle3 {
    public static class Parameters {
        public static class NoSection {
            public static bool FirstCar { get; set; }
            public static bool LoadCompensating { get; set; }
        }

        public static class Dynamics {
            /// <summary>
            /// Assigns all eleven Dynamics properties, so calling it again discards any values set
            /// since.
            /// </summary>
            public static void Initialize() {
                // 車両質量
                MotorcarWeight = 35000.0;
                TrailerWeight = 30000.0;

                // 車両数
                MotorcarCount = 1;
                // The counts are typed double, so the integer literals are widened on assignment.
                TrailerCount = 1;

                // 回転部分相当質量係数
                MotorcarInertiaFactor = 0.1;
                TrailerInertiaFactor = 0.05;

                // 車体長
                CarLength = 20.0;

                // 走行抵抗係数
                RunningResistanceFactorA = 0.351;
                RunningResistanceFactorB = 9.30;
                // 797 is an int literal widened to 797.0; A and B are written as decimals.
                RunningResistanceFactorC = 797;

                // 曲線半径による抵抗係数
                CurveResistanceFactor = 0;
            }

            // 車両質量
            public static double MotorcarWeight { get; set; }
            public static double TrailerWeight { get; set; }

            // 車両数
            public static double MotorcarCount { get; set; }
            public static double TrailerCount { get; set; }

            // 回転部分相当質量係数
            public static double MotorcarInertiaFactor { get; set; }
            public static double TrailerInertiaFactor { get; set; }

            // 車体長
            public static double CarLength { get; set; }

            // 走行抵抗係数
            public static double RunningResistanceFactorA { get; set; }
            public static double RunningResistanceFactorB { get; set; }
            public static double RunningResistanceFactorC { get; set; }

            // 曲線半径による抵抗係数
            public static double CurveResistanceFactor { get; set; }
        }

        public static class Original {
            public static double MainmotorCount { get; set; }

            public static double LoadCompensating { get; set; }
        }
    }
}
