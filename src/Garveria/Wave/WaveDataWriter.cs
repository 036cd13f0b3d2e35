/*
 * Writes float sample arrays as a wave file with a 44-byte header: the RIFF header, a 16-byte fmt
 * chunk from the WaveFormat, and a data chunk of interleaved samples encoded by format tag and bit
 * depth, with rounding and clamping. The chunk ids and form type are copied from the given
 * WaveInfo, so they must be set, as the new-file WaveInfo constructor does.
 */
using System;
using System.IO;
using System.Linq;

namespace Garveria.Wave
{
    public class WaveDataWriter
    {
        public void Write(string path, WaveData waveData)
        {
            Write(path, waveData.WaveInfo, waveData.Buffers);
        }
        public void Write(Stream stream, WaveData waveData)
        {
            Write(stream, waveData.WaveInfo, waveData.Buffers);
        }
        public void Write(string path, WaveInfo info, float[][] buffers)
        {
            // FileMode.Create replaces an existing file, and the using block disposes the stream
            // even if writing throws.
            using (FileStream fs = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                Write(fs, info, buffers);
            }
        }
        public void Write(System.IO.Stream stream, WaveInfo info, float[][] buffers)
        {
            try
            {
                // Closing the BinaryWriter also closes the passed stream, so a caller's stream
                // cannot be used after this overload returns.
                BinaryWriter bw = WriteWithBinaryWriter(stream, info, buffers);
                bw.Flush();
                bw.Close();
            }
            catch
            {
                throw;
            }
        }

        /// <summary>
        /// Returns the writer unflushed and its stream still open, for the caller to finish.
        /// </summary>
        public BinaryWriter WriteWithBinaryWriter(System.IO.Stream stream, WaveInfo info, float[][] buffers)
        {
            BinaryWriter bw = new BinaryWriter(stream);
            WaveFormat format = info.WaveFormat;
            // The channel count comes from the format, not from the arrays, and must not exceed
            // buffers.Length; the WaveData.Buffers setter keeps the two in step.
            short channelCount = format.Channels;
            format.Channels = channelCount;
            int sampleCount = buffers.Min(s=>s.Length);
            // The data size uses the array count: 2 channels × 48000 samples × 16 / 8 = 192000
            // bytes. The RIFF size adds 36: the 4-byte form type, 8 + 16 for fmt and 8 for the
            // data header.
            int dataSize = buffers.Length * sampleCount * format.BitsPerSample / 8;
            int fileSize = dataSize + 36;


            // チャンク [RIFF]
            bw.Write(info.ChunkRiff.Id);
            bw.Write(fileSize);
            bw.Write(info.ChunkRiff.FormType);

            // チャンク [fmt ]
            bw.Write(info.ChunkFmt.Id);
            // The fmt body is 16 bytes, matching the six fields GenerateBytes writes.
            bw.Write(16);
            bw.Write(format.GenerateBytes());

            //チャンク [data]
            bw.Write(info.ChunkData.Id);
            bw.Write(dataSize);
            for (int i = 0; i < sampleCount; i++)
            {
                for (int ch = 0; ch < channelCount; ch++)
                {
                    // A tag or bit depth not listed here writes nothing for that sample.
                    switch (format.FormatTag)//書き込み再現する
                    {
                        case WaveFormatTag.Pcm:
                            switch (format.BitsPerSample)
                            {
                                case 8:
                                    WriteSampleAs8BitPcm(bw, buffers[ch][i]);
                                    break;
                                case 16:
                                    WriteSampleAs16BitPcm(bw, buffers[ch][i]);
                                    break;
                                case 24:
                                    WriteSampleAs24BitPcm(bw, buffers[ch][i]);
                                    break;
                                case 32:
                                    WriteSampleAs32BitPcm(bw, buffers[ch][i]);
                                    break;
                            }
                            break;
                        case WaveFormatTag.IeeeFloat:
                            switch (format.BitsPerSample)
                            {
                                case 32:
                                    WriteSampleAsFloat(bw, buffers[ch][i]);
                                    break;
                                case 64:
                                    WriteSampleAsDouble(bw, buffers[ch][i]);
                                    break;
                            }
                            break;
                    }
                }
            }
            return bw;
        }

        private void WriteSampleAs8BitPcm(BinaryWriter bw, float sample)
        {
            // Unsigned 8-bit: the sample is offset by 128, rounded by adding 0.5 and truncating,
            // then clamped to 0–255, so 1.0 gives 256 and is clamped to 255, and −1.0 gives 0.
            int i = (int)(sample * 128 + 128 + 0.5);
            if (i < byte.MinValue)
            {
                bw.Write(byte.MinValue);
                return;
            }
            if (i > byte.MaxValue)
            {
                bw.Write(byte.MaxValue);
                return;
            }
            bw.Write((byte)i);
        }
        private void WriteSampleAs16BitPcm(BinaryWriter bw, float sample)
        {
            // Adding 0.5 and then truncating toward zero rounds positive values to the nearest
            // integer but moves negatives toward zero: −0.5 gives −16383.5, then −16383. Values
            // out of range are clamped, so 1.0 writes 32767.
            int i = (int)(sample * 0x8000 + 0.5);
            if (i < Int16.MinValue)
            {
                bw.Write(Int16.MinValue);
                return;
            }
            if (i > Int16.MaxValue)
            {
                bw.Write(Int16.MaxValue);
                return;
            }
            bw.Write((short)i);
        }
        private void WriteSampleAs24BitPcm(BinaryWriter bw, float sample)
        {
            // The value is clamped to the signed 24-bit range −8388608 to 8388607 before packing.
            int i = (int)(sample * 0x800000 + 0.5);
            if (i < -0x800000)
            {
                WriteInt24(bw, -0x800000);
                return;
            }
            if (i > 0x7fffff)
            {
                WriteInt24(bw, 0x7fffff);
                return;
            }
            WriteInt24(bw, i);
        }
        private void WriteInt24(BinaryWriter bw, int sample)
        {
            // Writes the low byte, then bits 8–23 as a short, giving three little-endian bytes;
            // for example, −1 writes FF FF FF.
            byte b0 = (byte)(sample & 0x000000ff);
            short s1 = (short)(sample >> 8);
            bw.Write(b0);
            bw.Write(s1);
        }
        private void WriteSampleAs32BitPcm(BinaryWriter bw, float sample)
        {
            // Scales by Int32.MaxValue, not 2^31 as the reader does. The value is held as a long
            // so that one beyond the int range reaches the range checks.
            long i = (long)(sample * Int32.MaxValue + 0.5);
            if (i < Int32.MinValue)
            {
                bw.Write(Int32.MinValue);
                return;
            }
            if (i > Int32.MaxValue)
            {
                bw.Write(Int32.MaxValue);
                return;
            }
            bw.Write((int)i);
        }
        private void WriteSampleAsFloat(BinaryWriter bw, float sample)
        {
            // IEEE float samples are written as they are, without clamping.
            bw.Write(sample);
        }
        private void WriteSampleAsDouble(BinaryWriter bw, float sample)
        {
            bw.Write((double)sample);
        }
    }
}
