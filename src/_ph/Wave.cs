// PLACEHOLDER (issue 5): replace with the joined MyFileIO.WavContainer/WavHeader, then delete this file.
using System.Collections.Generic;
namespace MotornoisePitchFlattener {
    public struct WavHeader { public uint sampleRate, bytePerSec; public ushort bit, channels, blockSize; }
    public class WaveContainer {
        public WaveContainer() { throw new System.NotImplementedException(); }
        public WaveContainer(string path) { throw new System.NotImplementedException(); }
        public WaveContainer(WavHeader header, List<short> left, List<short> right) { throw new System.NotImplementedException(); }
        public WavHeader Header;
        public List<short> LeftWaveData, RightWaveData;
        public void Save(string path) { throw new System.NotImplementedException(); }
    }
}
