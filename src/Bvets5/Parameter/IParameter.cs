namespace Bvets5.Parameter {
    /// <summary>
    /// パラメータとしての読み込みの際の格納データについてのインターフェイスです。
    /// </summary>
    public interface IParameter {
        /// <summary>
        /// タイトルを保持します。
        /// </summary>
        string Title { get; set; }
    }
}
