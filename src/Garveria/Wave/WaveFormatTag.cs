namespace Garveria.Wave {
    /// <summary>
    /// WAVEフォーマットの分類を表す。
    /// </summary>
    public enum WaveFormatTag : int {
        /// <summary>
        /// リニアPCM。
        /// </summary>
        Pcm = 1,

        /// <summary>
        /// IEEE Float。
        /// </summary>
        IeeeFloat = 3
    }
}
