/*
 * Models acceleration as a function of speed in three regions. Below ConstPowerStart it runs
 * linearly from ConstAccelerationStart at speed 0 to ConstAccelerationEnd. Up to ConstPowerEnd,
 * acceleration times speed stays constant. Beyond that it falls with (ConstPowerEnd/speed) raised
 * to CharacteristicCurveDegree. The region bounds join continuously, and the bound setters clamp
 * negative values to zero.
 */
using System;

namespace BveTool.MotornoiseAudition
{
    /// <summary>
    /// 加速度を計算するための入力を格納するクラス
    /// </summary>
    public class AccelerationParameter
    {
        /// <summary>
        /// 定加速度領域の開始速度の加速度
        /// </summary>
        private double constAccelerationStart;

        /// <summary>
        /// 定加速度領域の終了速度の加速度
        /// </summary>
        private double constAccelerationEnd;

        /// <summary>
        /// 定出力領域の開始速度
        /// </summary>
        private double constPowerStart;

        /// <summary>
        /// 定出力領域の終了速度
        /// </summary>
        private double constPowerEnd;

        /// <summary>
        /// 特性曲線の指数
        /// </summary>
        private double characteristicCurveDegree;
        
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="cas">定加速域開始</param>
        /// <param name="cae">定加速域終了</param>
        /// <param name="cps">定出力域開始</param>
        /// <param name="cpe">定出力域終了</param>
        /// <param name="ccd">特性曲線指数</param>
        public AccelerationParameter(double cas, double cae, double cps, double cpe, double ccd)
        {
            // The constructor stores values directly, so unlike the property setters it accepts
            // negative region bounds.
            constAccelerationStart = cas;
            constAccelerationEnd = cae;
            constPowerStart = cps;
            constPowerEnd = cpe;
            characteristicCurveDegree = ccd;
        }

        /// <summary>
        /// コピーコンストラクタ
        /// </summary>
        /// <param name="ap">コピー元</param>
        public AccelerationParameter(AccelerationParameter ap)
        {
            // Copies through the properties, giving an independent instance with the same five
            // values.
            constAccelerationStart = ap.ConstAccelerationStart;
            constAccelerationEnd = ap.ConstAccelerationEnd;
            constPowerStart = ap.ConstPowerStart;
            constPowerEnd = ap.ConstPowerEnd;
            characteristicCurveDegree = ap.CharacteristicCurveDegree;
        }

        /// <summary>
        /// 加速度を求める
        /// </summary>
        /// <param name="speed"></param>
        /// <returns></returns>
        public double GetAcceleration(double speed)
        {
            // 速度不足領域
            if (speed < constPowerStart)
            {
                // Example with cas 3, cae 2.5, cps 40: speed 20 gives 3 + 20/40 × (2.5 - 3) =
                // 2.75. Negative speeds extrapolate the line, and with cps 0 lerp returns 0.
                return lerp(speed, 0, constAccelerationStart, constPowerStart, constAccelerationEnd);
            }
            // 定出力領域
            else if (speed < constPowerEnd)
            {
                // ゼロ除算しない
                if (speed == 0)
                    return 0;
                // Keeps acceleration × speed at cae × cps; for example, with cae 2.5 and cps 40,
                // speed 50 gives 2.0 and speed 80 gives 1.25.
                return constAccelerationEnd * constPowerStart / speed;
            }
            // 電力不足領域
            else
            {
                // ゼロ除算しない
                if (speed == 0 || constPowerEnd == 0)
                    return 0;
                // At speed = cpe this equals the constant-power value cae × cps / cpe, so the
                // curve is continuous. For example, with cae 2.5, cps 40, cpe 80 and degree 2,
                // speed 100 gives 1.25 × 0.8² = 0.8.
                return constAccelerationEnd * constPowerStart / constPowerEnd * Math.Pow((constPowerEnd / speed), characteristicCurveDegree);
            }
        }

        /// <summary>
        /// GetAccelerationのラムダ式の生成機
        /// </summary>
        /// <param name="speed">定数として扱うオペランド</param>
        /// <returns>GetAccelerationのラムダ式</returns>
        public Func<double, double> GetGetAccelerationFunc(double speed)
        {
            // The returned function evaluates GetAcceleration at the captured speed each time it
            // is invoked, so it reflects later property changes; its own argument does not enter
            // the result.
            return (acceleration) => GetAcceleration(speed);
        }
        // lerp=Linear interpolation 線形補間
        private double lerp(double x, double x1, double y1, double x2, double y2)
        {
            // ゼロ除算しない
            if (x2 - x1 == 0)
                return 0;
            // Straight line through (x1, y1) and (x2, y2); when both x values coincide, 0 is
            // returned instead of dividing by zero.
            return y1 + (x - x1) / (x2 - x1) * (y2 - y1);
        }

        public double ConstAccelerationStart
        {
            get { return constAccelerationStart; }
            set { constAccelerationStart = value; }
        }
        public double ConstAccelerationEnd
        {
            get { return constAccelerationEnd; }
            set { constAccelerationEnd = value; }
        }
        public double ConstPowerStart
        {
            get { return constPowerStart; }
            set {
                // Negative bounds become 0, so the constant-power and falling regions never start
                // below zero speed through this setter.
                if (value < 0)
                    constPowerStart = 0;
                else
                    constPowerStart = value;
            }
        }
        public double ConstPowerEnd
        {
            get { return constPowerEnd; }
            set {
                if (value < 0)
                    constPowerEnd = 0;
                else
                    constPowerEnd = value;
            }
        }
        public double CharacteristicCurveDegree
        {
            get { return characteristicCurveDegree; }
            set { characteristicCurveDegree = value; }
        }


        public double MaxAcceleration
        {
            get
            {
                // Returns the larger of the two end values of the linear region.
                if (constAccelerationStart > constAccelerationEnd)
                    return constAccelerationStart;
                else
                    return constAccelerationEnd;
            }
        }


    }
}
