using System.Windows.Forms;

namespace BveTool.MotornoiseAudition
{
    /// <summary>
    /// 音源プレビュー画面に適用する環境設定。
    /// </summary>
    public class Preferences
    {
        /// <summary>
        /// Defaults used when no stored preferences exist; ClampVolumeValue and
        /// MutedTrackVisibility keep their type defaults, false and 0.
        /// </summary>
        public Preferences()
        {
            // Interval is in milliseconds; 20 gives about 50 redraws per second.
            this.Interval = 20;
            this.MasterVolume = 1.0;
            this.AudioApi = AudioApi.DirectSound;
            this.IsReducingCpuLoad = false;
            this.InactiveTrackBrightness = 0.5;
            this.IsAutoplayOnUpdate = true;
        }
        
        /// <summary>
        /// 音源プレビュー画面の更新間隔 [ms]。
        /// </summary>
        public int Interval
        { get; set; }

        // ===== オーディオの設定 ================================================

        /// <summary>
        /// [オーディオの設定] マスター音量。
        /// </summary>
        public double MasterVolume
        { get; set; }
        /// <summary>
        /// [オーディオの設定] 音出力API。
        /// </summary>
        public AudioApi AudioApi
        { get; set; }
        /// <summary>
        /// [オーディオの設定] CPU負荷軽減オプションを有効にするか。
        /// </summary>
        public bool IsReducingCpuLoad
		{ get; set; }
        /// <summary>
        /// [オーディオの設定] 更新時に自動で再生するか。
        /// </summary>
        public bool IsAutoplayOnUpdate
        { get; set; }
        /// <summary>
        /// [トラックの設定] 無効なトラックの表示の明るさ。
        /// </summary>
        public double InactiveTrackBrightness
        { get; set; }
		/// <summary>
		/// [オーディオの設定] 音量の値を制限するか。
		/// </summary>
		public bool ClampVolumeValue
		{ get; set; }
		/// <summary>
		/// [トラックの設定] ミュートされたトラックの表示方法。
		/// </summary>
		public int MutedTrackVisibility
		{ get; set; }
	}
}
