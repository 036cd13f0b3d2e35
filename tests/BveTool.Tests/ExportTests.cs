using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using BveTool.MotornoiseAudition;
using MotornoisePitchFlattener;
using Xunit;

namespace BveTool.Tests
{
    public class ExportTests
    {
        static readonly string Dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../data/bve5");

        // The sample vehicle's tables, set into MotornoiseData as export does.
        static MotornoiseDataSet DataSet(double limit)
        {
            var v = new Bvets5.Vehicle(Path.Combine(Dir, "Vehicle.txt"));
            var power = new MotornoiseData(AccState.Power) { AccelerationFunc = _ => 30 };
            power.SetData(v.MotorNoise.PowerFrequency, v.MotorNoise.PowerVolume, 1);
            var brake = new MotornoiseData(AccState.Brake) { AccelerationFunc = _ => -30 };
            brake.SetData(v.MotorNoise.BrakeFrequency, v.MotorNoise.BrakeVolume, 1);
            return new MotornoiseDataSet { Power = power, Brake = brake, RegenerationLimit = limit, AudioPaths = v.Sound.Motor };
        }

        [Fact]
        public void WavRoundTrip()
        {
            var path = Path.GetTempFileName();
            var left = new List<short> { 0, 1000, -32768, 32767 };
            var right = new List<short> { 5, -5, 300, -300 };
            new WaveContainer(new WavHeader { sampleRate = 44100 }, left, right).Save(path);
            var w = new WaveContainer(path);
            var h = w.Header;
            Assert.Equal("RIFF WAVE fmt  data", string.Join(" ", new[] { h.riffID, h.wavID, h.fmtID, h.dataID }.Select(Encoding.ASCII.GetString)));
            Assert.Equal(new object[] { 52u, 16u, (ushort)1, (ushort)2, 44100u, 176400u, (ushort)4, (ushort)16, 16u },
                new object[] { h.size, h.fmtSize, h.format, h.channels, h.sampleRate, h.bytePerSec, h.blockSize, h.bit, h.dataSize });
            Assert.Equal(60, new FileInfo(path).Length);
            Assert.Equal(left, w.LeftWaveData);
            Assert.Equal(right, w.RightWaveData);
        }

        // A RIFF WAVE file of the given chunks; an odd-sized chunk is followed by its pad byte.
        static string Riff(params (string Id, byte[] Body)[] chunks)
        {
            var ms = new MemoryStream();
            var w = new BinaryWriter(ms);
            w.Write(Encoding.ASCII.GetBytes("RIFF....WAVE"));
            foreach (var c in chunks)
            {
                w.Write(Encoding.ASCII.GetBytes(c.Id));
                w.Write(c.Body.Length);
                w.Write(c.Body);
                if (c.Body.Length % 2 == 1) w.Write((byte)0);
            }
            w.Seek(4, SeekOrigin.Begin);
            w.Write((int)ms.Length - 8);
            string path = Path.GetTempFileName();
            File.WriteAllBytes(path, ms.ToArray());
            return path;
        }

        static byte[] Fmt(ushort tag, ushort channels, ushort bits, params byte[] extension) =>
            new[] { BitConverter.GetBytes(tag), BitConverter.GetBytes(channels), BitConverter.GetBytes(44100),
                BitConverter.GetBytes(44100 * channels * bits / 8), BitConverter.GetBytes((ushort)(channels * bits / 8)),
                BitConverter.GetBytes(bits), extension }.SelectMany(b => b).ToArray();

        [Fact]
        public void WaveReadersSkipOtherChunksAndReadExtendedFormats()
        {
            // Odd-sized LIST chunks before fmt and before data, and an 18-byte fmt chunk.
            var data = new short[] { 100, -100, 200, -200 }.SelectMany(BitConverter.GetBytes).ToArray();
            string path = Riff(("LIST", new byte[5]), ("fmt ", Fmt(1, 2, 16, 0, 0)), ("LIST", new byte[3]), ("data", data));
            var w = new WaveContainer(path);
            Assert.Equal(new short[] { 100, 200 }, w.LeftWaveData);
            Assert.Equal(new short[] { -100, -200 }, w.RightWaveData);
            using (var r = new Garveria.Wave.WaveDataReader(path))
                Assert.Equal(new[] { 200 / 32768f, -200 / 32768f }, r.Read().Buffers.Select(b => b[1]));
            // The player's header reader steps over them too: data starts after 12 + 14 + 26 + 12 + 8 bytes.
            var o = new BveTool.OpenAL.WaveHeader(path);
            Assert.Equal(new long[] { 72, 8, 44100 }, new long[] { o.DataPos, o.dataSize, o.sampleRate });

            // Extensible format (cbSize 22, valid bits, channel mask) whose sub-format GUID is IEEE float.
            var ext = new byte[] { 22, 0, 32, 0, 4, 0, 0, 0, 3, 0, 0, 0, 0, 0, 0x10, 0, 0x80, 0, 0, 0xaa, 0, 0x38, 0x9b, 0x71 };
            path = Riff(("fmt ", Fmt(0xfffe, 1, 32, ext)), ("data", BitConverter.GetBytes(0.25f)));
            using (var r = new Garveria.Wave.WaveDataReader(path))
                Assert.Equal(0.25f, r.Read().Buffers[0][0]);
        }

        [Fact]
        public void FullScale32BitSampleAndUnevenLoopChannelsKeepTheirRange()
        {
            var ms = new MemoryStream();
            var info = new Garveria.Wave.WaveInfo();
            info.WaveFormat.BitsPerSample = 32;
            new Garveria.Wave.WaveDataWriter().WriteWithBinaryWriter(ms, info, new[] { new[] { 1f } }).Flush();
            Assert.Equal(int.MaxValue, BitConverter.ToInt32(ms.ToArray(), 44));
            // Every channel is cut to the shortest one.
            var loop = Garveria.Wave.AudioBufferUtils.CreateAlternateLoop(new[] { new[] { 1f, 2f, 3f }, new[] { 1f, 2f, 3f, 4f } });
            Assert.Equal(new[] { 1f, 2f, 3f, 3f, 2f, 1f }, loop[1]);
        }

        [Theory]
        [InlineData(0, 22050)]
        [InlineData(0, 48000)]
        [InlineData(1, 22050)]
        [InlineData(1, 48000)]
        [InlineData(2, 22050)]
        [InlineData(2, 48000)]
        [InlineData(3, 22050)]
        [InlineData(3, 48000)]
        public void ExportFollowsSpeedChange(int type, int rate)
        {
            var ds = DataSet(5);
            var p = new WaveExportParams { ExportType = (MotornoiseExportType)type, SamplesPerSecond = rate, EndSpeed = 60, ExportPath = Path.GetTempFileName() };
            var g = new MotornoiseWaveGenerator();
            var c = g.ComputeSpeedChange(p, _ => { }, ds, rate);
            // The combined directions lose one overlap at the join and one at the looped end.
            int frames = c.PowerPoints.Count + c.BrakePoints.Count - (type >= 2 ? 2 * p.OverlapSamples : 0);
            g.ExportAsWaveFile(p, _ => { }, ds);
            var w = new WaveContainer(p.ExportPath);
            Assert.Equal(new uint[] { (uint)rate, 2, 16 }, new uint[] { w.Header.sampleRate, w.Header.channels, w.Header.bit });
            Assert.Equal(frames, w.LeftWaveData.Count);
            Assert.Contains(w.LeftWaveData, s => s != 0);
            File.Delete(p.ExportPath);
        }

        [Theory]
        [InlineData(2)]
        [InlineData(3)]
        public void RegenerationLimitSilencesBrakingBelowIt(int type)
        {
            var ds = DataSet(30);
            var p = new WaveExportParams { ExportType = (MotornoiseExportType)type, SamplesPerSecond = 22050, EndSpeed = 60, Overlap = 0 };
            var g = new MotornoiseWaveGenerator();
            var c = g.ComputeSpeedChange(p, _ => { }, ds, 22050);
            // Speed per output frame, negative while braking.
            var y = (type == 2 ? c.PowerPoints.Concat(c.BrakePoints) : c.BrakePoints.Concat(c.PowerPoints)).Select(pt => pt.Y).ToList();
            var w = g.ExportAsWaveData(p, _ => { }, ds);
            Assert.Equal(y.Count, w.LeftWaveData.Count);
            Func<Func<float, bool>, bool> silent = at => Enumerable.Range(0, y.Count).Where(i => at(y[i])).All(i => w.LeftWaveData[i] == 0 && w.RightWaveData[i] == 0);
            Assert.True(silent(s => s < 0 && s > -29));
            Assert.False(silent(s => s >= 0 && s < 29));
            Assert.False(silent(s => s < -31));
        }

        // With the running noise the sample's mix passes the 16-bit range: it clips, not wraps.
        [Fact]
        public void LoudMixClipsAtFullScale()
        {
            var ds = DataSet(5);
            ds.AudioPaths.Add(Path.Combine(Dir, "Sound", "Run0.wav"));
            var l = new MotornoiseWaveGenerator().ExportAsWaveData(new WaveExportParams { SamplesPerSecond = 22050 }, _ => { }, ds).LeftWaveData;
            Assert.Contains(l, s => s == short.MaxValue);
            Assert.DoesNotContain(Enumerable.Range(1, l.Count - 1), i => Math.Abs(l[i] - l[i - 1]) > 32767);
        }

        // A first track without a sound (a missing [Motor] 0 entry) is left out of the mix.
        [Fact]
        public void ExportWithoutTheFirstSound()
        {
            var ds = DataSet(5);
            ds.AudioPaths[0] = "";
            var w = new MotornoiseWaveGenerator().ExportAsWaveData(new WaveExportParams { SamplesPerSecond = 22050 }, _ => { }, ds);
            Assert.Equal(22050u, w.Header.sampleRate);
            Assert.Contains(w.LeftWaveData, s => s != 0);
        }
    }
}
