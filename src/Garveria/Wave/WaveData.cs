/*
 * Pairs a WaveInfo with decoded samples, one float array per channel.
 */
namespace Garveria.Wave
{
    public class WaveData
    {
        private WaveInfo waveInfo;
        private float[][] buffers;


        public WaveInfo WaveInfo
        {
            get { return waveInfo; }
            set { waveInfo = value; }
        }

        public WaveFormat WaveFormat { get { return waveInfo.WaveFormat; } }

        public float[][] Buffers
        {
            get
            {
                return buffers;
            }
            // Set WaveInfo first: this setter writes the array count into the shared WaveFormat's
            // Channels, which also recomputes its block align and byte rate.
            set
            {
                buffers = value;
                // チャンネル数とフォーマット情報が対応してないので同期処理をしている。
                this.WaveFormat.Channels = (short)buffers.Length;
            }
        }
    }
}
