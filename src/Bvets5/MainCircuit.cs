using Bvets5.Parameter;

namespace Bvets5 {
    /// <summary>
    /// 主回路に与えられる情報を格納する構造体です。
    /// </summary>
    public struct MainCircuit {
        /// <summary>
        /// 回生失効速度 [km/h] を返します。
        /// </summary>
        public double RegenerationLimit;
    }
}
