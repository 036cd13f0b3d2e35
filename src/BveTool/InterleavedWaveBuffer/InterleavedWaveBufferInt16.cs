/*
 * Parses a RIFF/WAVE stream from its current position and stores the sample data as interleaved
 * 16-bit little-endian PCM bytes. The constructor walks the top-level chunks within the RIFF size,
 * skipping any it doesn't handle. ReadChunk runs ReadWaveFormat for the fmt chunk and ReadWaveData
 * for the data chunk, then jumps to the next padded chunk boundary. ReadWaveData copies 16-bit PCM
 * unchanged and converts 8-, 24- and 32-bit PCM and 32- and 64-bit float, after which WaveInfo is
 * rewritten as 16-bit PCM with the source's channel count and sample rate.
 */
using System;
using System.Linq;
using System.IO;
using System.Collections.Generic;

namespace BveTool.InterleavedWaveBuffer
{
    /// <summary>
    /// 波形オーディオデータを読み込み、
    /// 16bit(short)のPCMデータとしてバイト配列に格納する
    /// </summary>
    class InterleavedWaveBufferInt16
    {
        private byte[] buffer;
        private WaveInfo waveInfo;
        /// <summary>
        /// Stays null when the stream has no data chunk.
        /// </summary>
        internal byte[] Buffer { get { return buffer; } }
        internal WaveInfo WaveInfo { get { return waveInfo; } }

        public InterleavedWaveBufferInt16(Stream stream)
        {
            // The RIFF end is measured from this position, so a WAVE image starting at any offset
            // of a larger stream can be read.
            var headPos = stream.Position;
            // The reader is not disposed, which leaves the caller's stream open; SoundPlayer
            // closes its file streams itself.
            var br = new BinaryReader(stream);
            if (ReadFourccAsString(br) != "RIFF")
                throw new ArgumentException("Not a RIFF data.", "stream");
            uint riffSize = br.ReadUInt32();
            // Example: a RIFF size of 1001 is padded to 1002, so the chunk loop stops at headPos +
            // 1010.
            long tailPos = headPos + 8 + AddPadding(riffSize); // chunkIDとchunkSizeの分の8バイトを足す
            if (ReadFourccAsString(br) != "WAVE")
                throw new ArgumentException("Not a WAVE data.", "stream");

            bool hasBeenFormatReaded = false;
            // A RIFF size larger than the stream makes the reads run past its end and throw
            // EndOfStreamException.
            while (stream.Position < tailPos) // RIFFとWAVEのサイズが等しくない可能性があるので注意
            {
                // RIFFチャンクの中身を次の項目が格納されていると想定して読み取る
                // char4bytes ID, uint Size, ...
                var id = ReadFourccAsString(br);
                // Read as uint and widened to long, so sizes above int.MaxValue stay positive.
                long chunkSize = br.ReadUInt32();
                switch (id)
                {
                    case "fmt ":
                        // A second fmt chunk overwrites waveInfo, and a second data chunk replaces
                        // buffer.
                        ReadChunk(br, chunkSize, () => waveInfo = ReadWaveFormat(br, chunkSize));
                        hasBeenFormatReaded = true;
                        break;
                    case "data":
                        // ReadWaveData needs the format to decide how to convert, so data must
                        // come after fmt.
                        if (!hasBeenFormatReaded)
                            throw new ArgumentException(
                                "Invalid WAVE data. \"fmt\" chunk must be defined before \"data\" chunk.", "stream");
                        ReadChunk(br, chunkSize, () => buffer = ReadWaveData(br, chunkSize, waveInfo));
                        break;
                    default:
                        // Unknown chunks are skipped together with their pad byte.
                        stream.Seek(AddPadding(chunkSize), SeekOrigin.Current);
                        break;
                }
            }

            // PCM16bitで保存する
            waveInfo = new WaveInfo(WaveFormatTag.Pcm, waveInfo.Channels, waveInfo.SampleRate, 16);
        }

        /// <summary>
        /// Runs the given reader, then seeks to the chunk start plus the padded size. A reader that
        /// consumes fewer bytes than the chunk holds therefore still leaves the stream on the next
        /// chunk header; for example, an 18-byte fmt chunk read for 16 bytes.
        /// </summary>
        private static void ReadChunk(BinaryReader br, long chunkSize, Action readChunk)
        {
            long startPos = br.BaseStream.Position;
            readChunk();
            br.BaseStream.Position = startPos + AddPadding(chunkSize);
        }

        private static WaveInfo ReadWaveFormat(BinaryReader br, long chunkSize)
        {
            if (chunkSize < 16) throw new ArgumentException("Size of \"fmt\" chunk must be at least 16.", "chunkSize");
            // 以下PCMフォーマットの場合について
            var formatTag = WaveFormatTag.None;
            int channels = 0;
            int sampleRate = 0;
            int bitDepth = 0;
            // The fields follow the fixed fmt layout: format code (2 bytes), channels (2), sample
            // rate (4), byte rate (4), block align (2) and bits per sample (2).
            formatTag = (WaveFormatTag)br.ReadUInt16();
            channels = br.ReadUInt16();
            sampleRate = (int)br.ReadUInt32();
            br.BaseStream.Seek(4 + 2, SeekOrigin.Current); // ByteRate(4bytes) と BlockAlign(2bytes) はスキップ
            bitDepth = br.ReadUInt16();
            // Because && short-circuits, the extension size field is read only when the tag is
            // Extensible and the chunk is longer than 16 bytes. A value of at least 22 means the
            // extension fields follow.
            if (formatTag == WaveFormatTag.Extensible && (chunkSize > 16) && br.ReadUInt16() >= 22)
            {
                // 拡張形式(WAVE_FORMAT_EXTENSIBLE)の場合
                bitDepth = br.ReadUInt16();
                // bitDepth now holds the extension's valid-bits field instead of the base
                // bits-per-sample value.
                br.BaseStream.Seek(4, SeekOrigin.Current); // ChannelMask(4bytes)はスキップ
                // Takes the first four bytes of the SubFormat GUID and keeps their low 16 bits as
                // the format code, so extensible PCM or float data is then handled like the plain
                // formats.
                formatTag = (WaveFormatTag)(ushort)br.ReadUInt32();
            }
            return new WaveInfo(formatTag, channels, sampleRate, bitDepth);
        }

        private static byte[] ReadWaveData(BinaryReader br, long chunkSize, WaveInfo waveInfo)
        {
            if (waveInfo.FormatTag == WaveFormatTag.Pcm && waveInfo.BitDepth == 16)
            {
                // 16-bit PCM is copied unchanged, so the output length equals the chunk size.
                return br.ReadBytes((int)chunkSize);
            }
            else
            {
                // 16bit PCM形式でなかったら変換する
                int bytePerSample = waveInfo.BitDepth / 8;
                // length counts single-channel samples, not frames. A 1000-byte 8-bit chunk gives
                // 1000 samples and 2000 output bytes, and a 3000-byte 24-bit chunk also gives 1000
                // samples.
                int length = (int)(chunkSize / bytePerSample);
                byte[] buffer = new byte[length * 2];
                switch (waveInfo.FormatTag)
                {
                    case WaveFormatTag.Pcm: // 8bit, 24bit, 32bit PCM
                        switch (waveInfo.BitDepth)
                        {
                            case 8:
                                for (int i = 0; i < length; i++)
                                {
                                    // Unsigned 8-bit samples are centred on 128. Subtracting it
                                    // and wrapping to a byte gives the signed high byte, while the
                                    // low byte stays 0. For example, 200 becomes 0x48 (18432) and
                                    // 0 becomes 0x80 (-32768).
                                    buffer[i * 2 + 1] = (byte)(br.ReadByte() - 128); // !!! 8bit PCM is unsigned
                                }
                                break;
                            case 24:
                                for (int i = 0; i < length; i++)
                                {
                                    // Little-endian 24-bit samples drop their lowest byte and keep
                                    // the top 16 bits.
                                    br.ReadByte();
                                    buffer[i * 2] = br.ReadByte();
                                    buffer[i * 2 + 1] = br.ReadByte();
                                }
                                break;
                            case 32:
                                for (int i = 0; i < length; i++)
                                {
                                    // 32-bit PCM drops its two low bytes the same way.
                                    br.ReadUInt16();
                                    buffer[i * 2] = br.ReadByte();
                                    buffer[i * 2 + 1] = br.ReadByte();
                                }
                                break;
                            default:
                                throw new ArgumentException("", "waveInfo");
                        }
                        break;
                    case WaveFormatTag.IeeeFloat: // 32bit, 64bit float
                        switch (waveInfo.BitDepth)
                        {
                            case 32:
                                for (int i = 0; i < length; i++)
                                {
                                    // Float samples are scaled by 32767 and truncated; for
                                    // example, 0.5 gives 16383, stored as 0xFF then 0x3F. Only the
                                    // low 16 bits are kept, so values outside -1 to 1 are not
                                    // clamped.
                                    int val = (int)(br.ReadSingle() * short.MaxValue);
                                    buffer[i * 2] = (byte)(val & 0xff);
                                    buffer[i * 2 + 1] = (byte)(val >> (8 * 1));
                                }
                                break;
                            case 64:
                                for (int i = 0; i < length; i++)
                                {
                                    int val = (int)(br.ReadDouble() * short.MaxValue);
                                    buffer[i * 2] = (byte)(val & 0xff);
                                    buffer[i * 2 + 1] = (byte)(val >> (8 * 1));
                                }
                                break;
                            default:
                                throw new ArgumentException("", "waveInfo");
                        }
                        break;
                    default:
                        // Other format codes and bit depths raise ArgumentException.
                        throw new ArgumentException("", "waveInfo");
                }
                return buffer;
            }
        }

        /// <summary>
        /// Example: 7 becomes 8, and 8 stays 8.
        /// </summary>
        private static long AddPadding(long size)
        {
            // チャンクのサイズが奇数の場合，偶数になるよう１バイト補う必要がある
            if (size % 2 == 0) return size;
            else return size + 1;
        }

        private static string ReadFourccAsString(BinaryReader br)
        {
            // Near the end of the stream fewer than four bytes come back, and the resulting
            // shorter string matches no chunk ID.
            return AsciiBytesToString(br.ReadBytes(4));
        }

        private static string AsciiBytesToString(byte[] bytes)
        {
            return new string(bytes.Select(c => (char)c).ToArray());
        }

        private static bool IsFourccEqual(string a, string b)
        {
            // Trailing spaces are ignored, so "fmt " equals "fmt".
            return a.TrimEnd() == b.TrimEnd();
        }

        private class RiffChunkInfo
        {
            public string ID { set; get; } = "    ";
            public uint Size { set; get; }
            public string Type { set; get; } = "    ";
        }
        private static IEnumerable<RiffChunkInfo> GetRiffChunks(BinaryReader br)
        {
            string id = ReadFourccAsString(br);
            uint size = br.ReadUInt32();
            string type = "    ";
            if (IsFourccEqual(id, "RIFF") || IsFourccEqual(id, "LIST"))
            {
                type = ReadFourccAsString(br);
                foreach (var chunk in GetRiffChunks(br))
                {
                    yield return chunk;
                }
            }
            yield return new RiffChunkInfo
            {
                ID = id,
                Size = size,
                Type = type,
            };
        }
    }
}
