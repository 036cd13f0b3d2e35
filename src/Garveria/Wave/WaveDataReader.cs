/*
 * Decodes the data chunk of a wave file into one float array per channel. The constructor parses
 * the headers through WaveInfo, keeps the file open for reading, and records where the data starts
 * and how many whole frames it holds. ReadSamplesAsFloat then seeks to that start and reads
 * interleaved frames, turning each sample into a float according to the format, and Read wraps the
 * result with the WaveInfo in a WaveData. Dispose closes the file.
 */
using System;
using System.IO;
using System.Text;

namespace Garveria.Wave
{
    public class WaveDataReader : IDisposable
    {
        private long positionCurrent;
        private long positionDataBegin;
        private long positionDataEnd;
        private int blockAlign;
        private int blockCount;

        private WaveFormat waveFormat;
        private WaveInfo waveInfo;

        FileStream fileStream;
        BinaryReader binaryReader;

        public WaveDataReader(string path)
        {
            waveInfo = new WaveInfo(path);
            waveFormat = waveInfo.WaveFormat;
            // When the fmt or data chunk is missing, no stream is opened and the fields stay 0, so
            // callers should check WaveInfo.IsLoadSuccessful before reading.
            if (waveInfo.IsLoadSuccessful)
            {
                fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read);
                binaryReader = new BinaryReader(fileStream);

                // The data chunk's Position is the first byte after its 8-byte header.
                positionDataBegin = waveInfo.ChunkData.Position;
                positionDataEnd = waveInfo.ChunkData.Position + waveInfo.ChunkData.Size;
                blockAlign = waveInfo.WaveFormat.BlockAlign;
                // Frames are data size divided by block align, rounded down: 19200 bytes of 16-bit
                // stereo (block align 4) give 4800 frames, and a trailing partial frame is
                // ignored.
                blockCount = (int)waveInfo.ChunkData.Size / waveInfo.WaveFormat.BlockAlign;
            }
        }
        private void Close()
        {
            if (binaryReader != null)
            {
                binaryReader.Close();
            }
            if (fileStream != null)
            {
                fileStream.Close();
            }
        }
        public WaveData Read()
        {
            WaveData waveData = new WaveData();
            waveData.WaveInfo = waveInfo;
            waveData.Buffers = ReadSamplesAsFloat();
            return waveData;
        }

        public float[][] ReadSamplesAsFloat()
        {
            // Seeking back to the data start on each call lets the samples be read again from the
            // same reader.
            fileStream.Position = positionDataBegin;
            short channelCount = waveInfo.WaveFormat.Channels;
            int offset = GetOffset(waveFormat);

            float[][] result = new float[channelCount][];
            // Each sample's width is block align split over the channels, as in 6 / 2 = 3 bytes
            // for 24-bit stereo.
            int bytesPerSample = blockAlign / channelCount;
            for (int ch = 0; ch < channelCount; ch++)
            {
                result[ch] = new float[blockCount];
            }

            // Frames are interleaved, so every channel of frame i is read before frame i + 1.
            for (int i = 0; i < blockCount; i++)
            {
                for (int ch = 0; ch < channelCount; ch++)
                {
                    byte[] bytes;
                    try
                    {
                        bytes = binaryReader.ReadBytes(bytesPerSample);
                        result[ch][i] = ReadAsFloat(bytes, waveFormat, 0);
                    }
                    catch
                    {
                        // On a read error the stream position is printed and the exception is
                        // rethrown.
                        Console.WriteLine(fileStream.Position);
                        throw;
                    }
                }
            }
            return result;
        }
        

        /// <summary>
        /// Maps PCM to about −1 to 1 by dividing by 2^(bits−1); 8-bit is unsigned with 128 as zero,
        /// so byte 0 gives −1 and byte 255 gives 0.9921875. Float samples pass through, and any
        /// other tag or width gives 0.
        /// </summary>
        private float ReadAsFloat(byte[] bytes, WaveFormat format, int offset)
        {
            switch (format.FormatTag)
            {
                case WaveFormatTag.Pcm:
                    switch (format.BitsPerSample)
                    {
                        case 8:
                            return ((float)(bytes[offset] - 128) / 128);
                        case 16:
                            return ((float)BitConverter.ToInt16(bytes, offset) / 0x8000);
                        case 24:
                            // The low byte ORed with the signed upper two bytes shifted left by 8
                            // gives a sign-extended value: bytes 00 00 80 give −8388608, so −1.
                            return ((float)(bytes[0] | (BitConverter.ToInt16(bytes, 1) << 8)) / 0x800000);
                        case 32:
                            return ((float)BitConverter.ToInt32(bytes, offset) / 0x80000000);
                    }
                    break;
                case WaveFormatTag.IeeeFloat:
                    switch (format.BitsPerSample)
                    {
                        case 32:
                            return BitConverter.ToSingle(bytes, offset);
                        case 64:
                            return (float)BitConverter.ToDouble(bytes, offset);
                    }
                    break;
            }
            return 0;
        }
        /// <summary>
        /// Reduces a sample to 16 bits by keeping its top two bytes (bytes 1–2 for 24-bit, 2–3 for
        /// 32-bit) and shifts 8-bit (value − 128) up by 8; floats are scaled by 32768 and
        /// truncated.
        /// </summary>
        private static short ConvertToShort(byte[] bytes, WaveFormat format, int offset)
        {
            switch (format.FormatTag)
            {
                case WaveFormatTag.Pcm:
                    switch (format.BitsPerSample)
                    {
                        case 8:
                            return (short)(bytes[offset] - 128 << 8);
                        case 16:
                            return BitConverter.ToInt16(bytes, offset);
                        case 24:
                            return BitConverter.ToInt16(bytes, offset + 1);
                        case 32:
                            return BitConverter.ToInt16(bytes, offset + 2);
                    }
                    break;
                case WaveFormatTag.IeeeFloat:
                    switch (format.BitsPerSample)
                    {
                        case 32:
                            return (short)(BitConverter.ToSingle(bytes, offset) * 0x8000);
                        case 64:
                            return (short)(BitConverter.ToDouble(bytes, offset) * 0x8000);
                    }
                    break;
            }
            return 0;
        }
        /// <summary>
        /// Encodes a float sample with the same scale factors the reader divides by; for 24-bit it
        /// keeps the low three bytes of the little-endian int.
        /// </summary>
        private static byte[] ConvertToBytes(float value, WaveFormat format, int offset)
        {
            switch (format.FormatTag)
            {
                case WaveFormatTag.Pcm:
                    switch (format.BitsPerSample)
                    {
                        case 8:
                            return new byte[] { (byte)(value * 128) };
                        case 16:
                            return BitConverter.GetBytes((short)(value * 0x8000));
                        case 24:
                            byte[] b = BitConverter.GetBytes((int)(value * 0x800000));
                            Array.Resize(ref b, 3);
                            return b;
                        case 32:
                            return BitConverter.GetBytes((int)(value * 0x80000000));
                    }
                    break;
                case WaveFormatTag.IeeeFloat:
                    switch (format.BitsPerSample)
                    {
                        case 32:
                            return BitConverter.GetBytes(value);
                        case 64:
                            return BitConverter.GetBytes((double)value);
                    }
                    break;
            }
            return new byte[0];
        }
        /// <summary>
        /// Widens a 16-bit sample by shifting it up 8 or 16 bits for 24- and 32-bit PCM, keeps the
        /// high byte for 8-bit, and scales by 1/32768 for floats.
        /// </summary>
        private static byte[] ConvertToBytes(short value, WaveFormat format, int offset)
        {
            switch (format.FormatTag)
            {
                case WaveFormatTag.Pcm:
                    switch (format.BitsPerSample)
                    {
                        case 8:
                            return new byte[] { (byte)(value >> 8) };
                        case 16:
                            return BitConverter.GetBytes(value);
                        case 24:
                            byte[] b = BitConverter.GetBytes(value << 8);
                            Array.Resize(ref b, 3);
                            return b;
                        case 32:
                            return BitConverter.GetBytes(value << 16);
                    }
                    break;
                case WaveFormatTag.IeeeFloat:
                    switch (format.BitsPerSample)
                    {
                        case 32:
                            return BitConverter.GetBytes(value / (float)0x8000);
                        case 64:
                            return BitConverter.GetBytes((double)value / 0x8000);
                    }
                    break;
            }
            return new byte[0];
        }
        private static int GetOffset(WaveFormat format)
        {
            if (format.Channels == 2)
            {
                return format.BitsPerSample / 8 / 2;
            }
            return 0;
        }

        #region IDisposable Support

        private bool disposedValue = false; // 重複する呼び出しを検出するには

        /// <summary>
        /// The flag makes repeated Dispose calls do nothing; Close already closes the stream, and
        /// disposing a closed FileStream has no further effect.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    Close();
                    if (fileStream != null) fileStream.Dispose();
                }
                disposedValue = true;
            }
        }
        public void Dispose()
        {
            // このコードを変更しないでください。クリーンアップ コードを上の Dispose(bool disposing) に記述します。
            Dispose(true);
        }
        #endregion
    }

}
