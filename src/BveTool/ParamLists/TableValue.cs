using System;
using System.Drawing;

namespace BveTool.ParamLists
{
    /// <summary>
    /// モータノイズの速度表テーブルに格納される各項目
    /// </summary>
    struct TableValue : IComparable
    {
        /// <summary>
        /// 速度
        /// </summary>
        public double Speed;

        /// <summary>
        /// 音声の相対周波数、または、相対音量
        /// </summary>
        public double Value;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="s">速度</param>
        /// <param name="v">周波数・音量</param>
        public TableValue(double s, double v)
        {
            Speed = s;
            Value = v;
        }

        /// <summary>
        /// PointF型に変換する
        /// </summary>
        /// <returns></returns>
        public PointF ToPointF() => new PointF((float)Speed, (float)Value);

        /// <summary>
        /// 他のオブジェクトと比較する
        /// </summary>
        /// <param name="obj">比較対象</param>
        public int CompareTo(object obj)
        {
            return Speed.CompareTo(((TableValue)obj).Speed);
        }
    }
}
