/*
 * Holds a WAVE stream's format code, channel count, sample rate and bits per sample. The setters
 * are private, so the values given to the constructor can't change afterwards.
 */
namespace BveTool.InterleavedWaveBuffer
{
    /// <summary>
    /// WAVEデータのフォーマット情報を格納する
    /// </summary>
    public class WaveInfo
    {
        // fmtチャンクに格納されたフォーマット情報
        public WaveInfo(WaveFormatTag formatTag, int channels, int sampleRate, int bitDepth)
        {
            FormatTag = formatTag;
            Channels = channels;
            SampleRate = sampleRate;
            BitDepth = bitDepth;
        }

        public WaveFormatTag FormatTag { get; private set; }
        public int Channels { get; private set; }
        public int SampleRate { get; private set; }
        public int BitDepth { get; private set; }
    }
}
