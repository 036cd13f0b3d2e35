/*
 * Holds the fields of a wave fmt chunk. Setting Channels or BitsPerSample recomputes block align
 * (whole bytes per sample × channels) and the byte rate, and setting SampleRate recomputes the
 * byte rate. BlockAlign and AverageBytesPerSecond accept any value until the next such set.
 * GenerateBytes packs the six fields into the 16-byte chunk body.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Garveria.Wave
{
    public class WaveFormat
    {
        private short channels;
        private int sampleRate;
        private int averageBytesPerSecond;
        private short blockAlign;
        private short bitsPerSample;
        public WaveFormat()
        {
            // Channels is set while bitsPerSample is still 0, so block align becomes right only
            // once BitsPerSample is set: the defaults end at block align 2 and 96000 bytes per
            // second.
            FormatTag = WaveFormatTag.Pcm;
            Channels = 1;
            SampleRate = 48000;
            BitsPerSample = 16;
        }

        public WaveFormatTag FormatTag { get; set; }
        public short Channels
        {
            get { return channels; }
            set
            {
                channels = value;
                // Integer division drops partial bytes: 24-bit stereo gives 3 × 2 = 6, and 12 bits
                // gives 1 byte per sample.
                blockAlign = (short)(bitsPerSample / 8 * channels);
                averageBytesPerSecond = sampleRate * blockAlign;
            }
        }
        public int SampleRate
        {
            get
            {
                return sampleRate;
            }
            set
            {
                sampleRate = value;
                averageBytesPerSecond = sampleRate * blockAlign;
            }
        }
        public int AverageBytesPerSecond
        {
            get
            {
                return averageBytesPerSecond;
            }
            set
            {
                averageBytesPerSecond = value;
            }
        }
        public short BlockAlign
        {
            get
            {
                return blockAlign;
            }
            set
            {
                blockAlign = value;
            }
        }
        public short BitsPerSample
        {
            get
            {
                return bitsPerSample;
            }
            set
            {
                bitsPerSample = value;
                blockAlign = (short)(bitsPerSample / 8 * channels);
                averageBytesPerSecond = sampleRate * blockAlign;
            }
        }


        /// <summary>
        /// フォーマットのバイト列を生成します。
        /// </summary>
        /// <returns></returns>
        public byte[] GenerateBytes()
        {
            // The bytes are in BitConverter byte order: tag 2 bytes, channels 2, sample rate 4,
            // byte rate 4, block align 2 and bits 2, a total of 16.
            List<byte> bytes = new List<byte>();
            bytes.AddRange(BitConverter.GetBytes((short)this.FormatTag));
            bytes.AddRange(BitConverter.GetBytes((ushort)this.Channels));
            bytes.AddRange(BitConverter.GetBytes((uint)this.SampleRate));
            bytes.AddRange(BitConverter.GetBytes((uint)this.AverageBytesPerSecond));
            bytes.AddRange(BitConverter.GetBytes((ushort)this.BlockAlign));
            bytes.AddRange(BitConverter.GetBytes((ushort)this.BitsPerSample));

            return bytes.ToArray();
        }
        public WaveFormat ShallowCopy()
        {
            // Every field is a value type, so the copy is independent of the original.
            return (WaveFormat)MemberwiseClone();
        }
    }
}
