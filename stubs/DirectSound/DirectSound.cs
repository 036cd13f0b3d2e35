// Stand-in for Microsoft.DirectX.DirectSound (Managed DirectX), a Windows device API that no
// registry serves. It keeps what it is given (volume, frequency, position, playing) and makes no
// sound; OpenAL (Preferences > Audio API) is the real sound on this machine.
using System;
using System.Windows.Forms;

namespace Microsoft.DirectX.DirectSound
{
    public enum CooperativeLevel { Normal = 1, Priority = 2, WritePrimary = 3 }

    public enum BufferPlayFlags { Default = 0, Looping = 1 }

    public enum LockFlag { None = 0, FromWriteCursor = 1, EntireBuffer = 2 }

    public class Device : IDisposable
    {
        public Control Owner { get; private set; }
        public CooperativeLevel Level { get; private set; }

        public void SetCooperativeLevel(Control owner, CooperativeLevel level)
        {
            Owner = owner;
            Level = level;
        }

        public void Dispose() { }
    }

    public class WaveFormat
    {
        // The caller hands in its own format tag enum; any enum value is kept as it is.
        public Enum FormatTag { get; set; }
        public short Channels { get; set; }
        public int SamplesPerSecond { get; set; }
        public int AverageBytesPerSecond { get; set; }
        public short BlockAlign { get; set; }
        public short BitsPerSample { get; set; }
    }

    public class BufferDescription
    {
        public bool ControlFrequency { get; set; }
        public bool ControlVolume { get; set; }
        public bool StickyFocus { get; set; }
        public int BufferBytes { get; set; }
        public WaveFormat Format { get; set; }
    }

    public class SecondaryBuffer : IDisposable
    {
        private readonly byte[] data;

        public SecondaryBuffer(BufferDescription desc, Device device)
        {
            if (device == null) throw new ArgumentNullException(nameof(device));
            Format = desc.Format;
            data = new byte[desc.BufferBytes];
            Frequency = desc.Format.SamplesPerSecond;
        }

        public WaveFormat Format { get; private set; }
        public int Volume { get; set; }
        public int Frequency { get; set; }
        public int Position { get; private set; }
        public bool Playing { get; private set; }
        public bool Looping { get; private set; }

        public void Write(int bufferStartingLocation, Array source, LockFlag flags)
        {
            Buffer.BlockCopy(source, 0, data, bufferStartingLocation, Math.Min(Buffer.ByteLength(source), data.Length - bufferStartingLocation));
        }

        public void Play(int priority, BufferPlayFlags flags)
        {
            Playing = true;
            Looping = flags == BufferPlayFlags.Looping;
        }

        public void Stop() => Playing = false;

        public void SetCurrentPosition(int newPosition) => Position = newPosition;

        public void Dispose() => Playing = false;
    }
}
