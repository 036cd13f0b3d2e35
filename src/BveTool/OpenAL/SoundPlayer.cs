/*
 * Plays a fixed set of WAV tracks through OpenAL, addressed by their position in the loaded list.
 * The constructor opens the default device and context; if that fails it shows a warning and
 * leaves the player disabled, so every later call does nothing. LoadWave must run before playback:
 * it replaces all tracks, giving each path one source with one buffer bound to it, and the
 * per-index methods then act on those sources after a bounds check. The All methods loop the
 * per-index methods over the loaded count, and Dispose stops every track before releasing sources,
 * buffers, context and device.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Windows.Forms;
using OpenTK;
using OpenTK.Audio;
using OpenTK.Audio.OpenAL;

namespace BveTool.OpenAL
{
    class SoundPlayer : ISoundPlayer, IDisposable
    {
        /// <summary>
        /// Set once release has run, so a second Dispose or the finalizer skips the deletes.
        /// </summary>
        private bool disposedValue = false;


        /// <summary>
        /// Both handles stay Zero when initialisation fails; Dispose only closes them while
        /// isEnabled is true.
        /// </summary>
        private IntPtr device = IntPtr.Zero;
        private ContextHandle context = ContextHandle.Zero;

        /// <summary>
        /// sources[i] and buffers[i] belong to the i-th loaded path; the empty start makes every
        /// index fail the bounds check until LoadWave runs.
        /// </summary>
        int[] sources = new int[0];
        int[] buffers = new int[0];

        WaveData[] waveDataArray = new WaveData[0];

        int trackCount = 0;

        /// <summary>
        /// Cleared when OpenAL could not start; LoadWave then returns at once and
        /// checkTrackExistance rejects every index.
        /// </summary>
        bool isEnabled = false;

        public SoundPlayer(Control owner)
        {
            try
            {
                // A null name asks OpenAL for its default output device.
                this.device = Alc.OpenDevice(null);
                this.context = Alc.CreateContext(this.device, new int[] { });
                // The AL calls elsewhere in this class act on the current context, so it is made
                // current here.
                Alc.MakeContextCurrent(this.context);
                // Without a device OpenAL returns null handles instead of throwing.
                if (this.device == IntPtr.Zero || this.context == ContextHandle.Zero) throw new InvalidOperationException();

                isEnabled = true;
            }
            catch
            {
                // Any failure in the three calls or in the check lands here; the object still
                // exists but stays silent.
                MessageBox.Show("OpenALの初期化に失敗しました。", "警告", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                isEnabled = false;
            }

        }

        /// <summary>
        /// Finalizer path for a player that was never disposed; it runs the same release as
        /// Dispose().
        /// </summary>
        ~SoundPlayer()
        {
            Dispose(false);
        }

        /// <summary>
        /// Release does not depend on disposing: tracks are stopped, sources and buffers deleted,
        /// then the context released and destroyed before the device is closed. Stopping runs on
        /// every call, while the deletes run once and only when OpenAL started.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            // 停止する
            SoundStopAll();
            if (!this.disposedValue && isEnabled)
            {
                if (sources.Length > 0)
                {
                    AL.DeleteSources(sources);
                }
                if (buffers.Length > 0)
                {
                    AL.DeleteBuffers(buffers);
                }

                // OpenAL refuses to destroy the current context, so it is detached first.
                Alc.MakeContextCurrent(ContextHandle.Zero);
                Alc.DestroyContext(this.context);
                this.context = ContextHandle.Zero;

                // The device is closed only after its context is gone.
                Alc.CloseDevice(this.device);
                this.device = System.IntPtr.Zero;

                waveDataArray.Select<WaveData, byte[]>((WaveData wd) => { wd.Data = null; return null; });
                waveDataArray = null;

                this.disposedValue = true;
            }
        }

        public void Dispose()
        {
            // 上記、変更不可のコード
            Dispose(true);
            // Release has already run, so the finalizer is not needed.
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Materialises the sequence and uses the array overload.
        /// </summary>
        public void LoadWave(IEnumerable<string> wavPathList) => LoadWave(wavPathList.ToArray());

        /// <summary>
        /// Each stream is copied to a temporary file, which the path loader reads.
        /// </summary>
        public void LoadWave(IEnumerable<System.IO.Stream> streams)
        {
            // ToArray forces every copy to finish before loading. A null stream maps to an empty
            // path; reading it fails, so its slot becomes an empty track and later streams keep
            // their indices.
            var paths = streams.Select(stream =>
            {
                if (stream == null) return "";
                string tempPath = System.IO.Path.GetTempFileName();
                using (var fs = System.IO.File.Create(tempPath)) stream.CopyTo(fs);
                return tempPath;
            }).ToArray();
            LoadWave(paths);
            // The files can go after loading because the samples are held in waveDataArray and
            // uploaded into OpenAL buffers; empty paths had no file to delete.
            foreach (var path in paths) if (path != "") System.IO.File.Delete(path);
        }

        public void LoadWave(string[] paths)
        {
            if (!isEnabled) return;
            // The previous load's sources and buffers are released first. OpenTK's
            // AL.DeleteSources(int[]) deletes buffers instead, so the count overload is used.
            if (sources.Length > 0) AL.DeleteSources(sources.Length, ref sources[0]);
            if (buffers.Length > 0) AL.DeleteBuffers(buffers);
            // trackCount drives the "All" methods, while checkTrackExistance uses buffers.Length;
            // both are set from the same count here.
            trackCount = paths.Length;

            // Example: three paths give sources, buffers and waveDataArray of length 3, and index
            // 1 then refers to the second path.
            sources = AL.GenSources(trackCount);
            buffers = new int[trackCount];
            waveDataArray = new WaveData[trackCount];

            for(int i = 0; i < trackCount; i++)
            {
                // loadWaveFile does not throw on a bad file; it yields an empty WaveData, so the
                // loop goes on and indices stay aligned with paths.
                waveDataArray[i] = loadWaveFile(paths[i]);

                buffers[i] = createBuffer(waveDataArray[i]);

                // Each source plays one static buffer for its whole life.
                AL.BindBufferToSource(sources[i], buffers[i]);
                // Looping is set for every track here, so both SoundPlay and SoundPlayLooping
                // start a source that repeats until stopped.
                AL.Source(sources[i], ALSourceb.Looping, true);
                // OpenAL clamps a source's effective gain to MaxGain, so SetVolume(i, 2.0) still
                // plays at 1.0.
                AL.Source(sources[i], ALSourcef.MaxGain, 1.0f);
            }
        }

        public void SoundPlay(int index)
        {
            if(checkTrackExistance(index))
            {
                // Per OpenAL, playing a source that is already playing restarts it from the
                // beginning.
                AL.SourcePlay(sources[index]);
            }
        }

        public void SoundPlayLooping(int index)
        {
            if (checkTrackExistance(index))
            {
                AL.SourcePlay(sources[index]);
            }
        }


        public void SoundStop(int index)
        {
            if (checkTrackExistance(index))
            {
                // A stopped source starts from the beginning on the next play.
                AL.SourceStop(sources[index]);
            }
        }

        public void SeekBegin(int index)
        {
            if (checkTrackExistance(index))
            {
                // A playing source jumps back to its first sample.
                AL.Source(sources[index], ALSourcef.SecOffset, (float)0.0);
            }
        }

        public void SetFrequency(int index, double frequency)
        {
            if (checkTrackExistance(index))
            {
                // Pitch is a speed ratio, not a rate in hertz: 1.0 plays as recorded, 0.5 at half
                // speed and an octave lower.
                AL.Source(sources[index], ALSourcef.Pitch, (float)frequency);
            }
        }

        public void SetVolume(int index, double volume)
        {
            if (checkTrackExistance(index))
            {
                // Gain is a linear factor: 0.5 halves the amplitude and 0.0 silences the track.
                AL.Source(sources[index], ALSourcef.Gain, (float)volume);
            }
        }

        public void SetMute(int index)
        {
            // Muting only sets gain to 0; the source keeps playing and its position keeps
            // advancing, so SetVolume brings sound back mid-track.
            this.SetVolume(index, 0.0);
        }


        public void SoundPlayAll()
        {
            this.applyToAllTracks(this.SoundPlay);
        }

        
        public void SeekBeginAll()
        {
            this.applyToAllTracks(this.SeekBegin);
        }

        public void SetMuteAll()
        {
            this.applyToAllTracks(this.SetMute);
        }

        public void SoundPlayLoopingAll()
        {
            // Same call as SoundPlayAll; the repeating comes from the looping flag set in
            // LoadWave.
            this.applyToAllTracks(this.SoundPlay);
        }

        public void SoundStopAll()
        {
            // Also called from Dispose, before sources are deleted.
            this.applyToAllTracks(this.SoundStop);
        }


        private bool checkTrackExistance(int index)
        {
            // Bounds come from buffers.Length, which LoadWave sets from the same count as
            // trackCount. With 3 tracks, indices -1 and 3 return false and the caller does
            // nothing.
            bool result = index >= 0 && index < buffers.Length;

            // No AL call is made without a working context.
            if(isEnabled)
            {
                return result;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// When disabled, trackCount stays 0 because LoadWave returns early.
        /// </summary>
        private void applyToAllTracks(Action<int> action)
        {
            // With no files loaded trackCount is 0 and the action never runs.
            for (int i = 0; i < trackCount; i++)
            {
                action.Invoke(i);
            }
        }

        /// <summary>
        /// WAVファイルを読み込む
        /// </summary>
        /// <param name="path">WAVファイルのパス</param>
        /// <returns>WAVデータを格納したWaveDataクラス</returns>
        static private WaveData loadWaveFile(string path)
        {
            // Every failure below, such as a missing file, a bad header or an unmatched format,
            // replaces this with a fresh WaveData, so the caller gets an empty Stereo16 track at
            // 48000 Hz instead of an exception.
            WaveData wave = new WaveData();

            try
            {
                // WAVヘッダーを読み込む
                WaveHeader header = new WaveHeader(path);

                // 周波数を保存
                wave.Frequcncy = (int)header.sampleRate;

                // WAVデータを読み込む
                using (System.IO.FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read))
                {
                    // The file is opened a second time; the header only records where the samples
                    // start. If no data chunk was found, DataPos is -1 and the seek throws, which
                    // lands in the catch.
                    using (System.IO.BinaryReader reader = new System.IO.BinaryReader(fs))
                    {
                        // WAVデータの存在する位置までスキップ
                        fs.Seek(header.DataPos, System.IO.SeekOrigin.Begin);

                        //WAVデータを格納
                        wave.Data = reader.ReadBytes((int)header.dataSize);
                    }
                }

                // The OpenAL format name is built from the header: 2 channels and 16 bits give
                // "Stereo16", 1 channel and 8 bits give "Mono8". Any channel count other than 2 is
                // named Mono, and a bit depth with no matching ALFormat member makes Enum.Parse
                // throw.
                String chStr = (header.channels == 2) ? "Stereo" : "Mono";
                String bitStr = header.bit.ToString();

                //フォーマットを格納
                wave.Format = (ALFormat)Enum.Parse(typeof(ALFormat), chStr + bitStr);
            }

            catch
            {
                // 失敗した場合は、空のWaveDataを返す
                wave = new WaveData();
            }

            return wave;
        }

        /// <summary>
        /// Creates one OpenAL buffer and uploads the whole byte array with the track's format and
        /// sample rate; OpenAL keeps its own copy. An empty WaveData uploads zero bytes, giving a
        /// silent buffer.
        /// </summary>
        static private int createBuffer(WaveData wave)
        {
            int newBuffer = AL.GenBuffer();
            AL.BufferData<byte>(newBuffer, wave.Format, wave.Data, wave.Data.Length, wave.Frequcncy);
            return newBuffer;
        }
    }
}
