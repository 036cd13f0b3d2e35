/*
 * Wave format codes as 16-bit values, matching the WAVE format tag field.
 */
namespace BveTool.InterleavedWaveBuffer {
    public enum WaveFormatTag : ushort {
        None = 0,

        Pcm = 1,

        IeeeFloat = 3,

        /// <summary>
        /// For an extensible header, the real sample format is given by its subformat GUID.
        /// </summary>
        Extensible = 0xFFFE
    }
}
