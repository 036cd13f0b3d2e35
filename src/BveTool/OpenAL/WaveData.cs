/*
 * Holds one track's OpenAL format, raw sample bytes and sample rate; the defaults form an empty
 * track.
 */
using OpenTK.Audio.OpenAL;

namespace BveTool.OpenAL
{
    class WaveData
    {
        public ALFormat Format = ALFormat.Stereo16;
        public byte[] Data = new byte[0];

        public int Frequcncy = 48000;
    }

}
