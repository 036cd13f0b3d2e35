/*
 * Plays WAVE audio through DirectSound, keeping one secondary buffer per input position so callers
 * address sounds by index. The constructor binds a DirectSound device to the owner control.
 * LoadWave with paths opens file streams and hands them to LoadWave with streams, which decodes
 * each one to 16-bit PCM and lets CreateSecondaryBuffers replace all previously loaded buffers.
 * Missing files and failed buffers occupy null slots. Each index-based method goes through
 * checkBufferExistance, so calls for such slots, for bad indices or after a failed device setup do
 * nothing.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace BveTool.DirectSound
{
    /// <summary>
    /// MotornoiseAuditionの音声再生機能を提供する
    /// </summary>
    class SoundPlayer : ISoundPlayer, IDisposable
    {

        #region IDisposable Support
        /// <summary>
        /// Set by the first Dispose(bool) call; later calls then do nothing.
        /// </summary>
        private bool disposedValue = false; // 重複する呼び出しを検出するには

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                // Buffers and the device are released only on an explicit Dispose, while the
                // finalizer path merely sets the flag. Buffers are released before the device they
                // were created on.
                if (disposing)
                {
                    foreach (var b in buffer)
                    {
                        if (b != null)
                            b.Dispose();
                    }
                    if (device != null)
                        device.Dispose();
                }

                disposedValue = true;
            }
        }

        ~SoundPlayer()
        {
            Dispose(false);
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        #endregion IDisposable Support


        public SoundPlayer(Control owner)
        {
            // Any failure in creating the device or setting its cooperative level is swallowed.
            // The device stays null, a warning box is shown, and each load method then returns
            // early.
            try
            {
                device = new Device();
                device.SetCooperativeLevel(owner, CooperativeLevel.Priority);

            }
            catch
            {
                device = null;
                MessageBox.Show("DirectSoundの初期化に失敗しました。", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }

            // Created even when the device failed, so the loops over buffer.Count see an empty
            // list instead of null.
            buffer = new List<SecondaryBuffer>();
        }

        /// <summary>
        /// 再生する音声を読み込む
        /// </summary>
        /// <param name="wavPathList">音声ファイルのパスの列</param>
        public void LoadWave(IEnumerable<String> wavPathList)
        {
            // Without a device the paths are not even opened.
            if (device == null) return;
            // Empty paths and missing files become null entries so that buffer indices keep
            // matching the path positions.
            var streams = wavPathList.Select(path =>
            {
                // FileShare.ReadWrite lets a file be opened while another program still has it
                // open for writing.
                if (!String.IsNullOrEmpty(path) && File.Exists(path))
                    return new FileStream(path,
                        FileMode.Open,
                        FileAccess.Read,
                        FileShare.ReadWrite);
                else
                    return null;
            }).ToList();
            // The stream list was materialised by ToList, so every file opened above is closed in
            // the finally block even if decoding throws partway.
            try
            {
                // ストリームを読み込む
                LoadWave(streams);
            }
            finally
            {
                // ストリームをクローズする
                foreach (var stream in streams)
                {
                    // Null entries from empty or missing paths are skipped.
                    stream?.Close();
                    stream?.Dispose();
                }
            }
        }

        /// <summary>
        /// 再生する音声を読み込む
        /// </summary>
        /// <param name="streams">各音声ファイルの入力ストリーム</param>
        public void LoadWave(IEnumerable<Stream> streams)
        {
            // The select is deferred, so each stream is decoded only when CreateSecondaryBuffers
            // enumerates it, after the old buffers are disposed. A decoding exception therefore
            // propagates to the caller with only the buffers for earlier entries added.
            if (device == null) return;
            //ファイル→interleavedbuffer→バッファ　の生成
            CreateSecondaryBuffers
                (from stream in streams
                 select stream == null ? null
                : new BveTool.InterleavedWaveBuffer.InterleavedWaveBufferInt16(stream));
        }

        /// <summary>
        /// 指定した音声を１回再生する
        /// </summary>
        /// <param name="index">パスのインデックス</param>
        public void SoundPlay(int index)
        {
            if (checkBufferExistance(index))
            {
                // Rewinding first makes Play start from the beginning rather than resume. Play
                // does not touch Volume, so a buffer silenced by SetMute or SoundStop stays silent
                // until SetVolume is called.
                buffer[index].SetCurrentPosition(0);
                buffer[index].Play(0, BufferPlayFlags.Default);
            }
        }

        /// <summary>
        /// 指定した音声をループ再生する
        /// </summary>
        /// <param name="index">パスのインデックス</param>
        public void SoundPlayLooping(int index)
        {
            if (checkBufferExistance(index))
            {
                buffer[index].SetCurrentPosition(0);
                buffer[index].Play(0, BufferPlayFlags.Looping);
            }
        }

        /// <summary>
        /// 指定した音声の再生位置を０に戻す
        /// </summary>
        /// <param name="index">パスのインデックス</param>
        public void SeekBegin(int index)
        {
            if (checkBufferExistance(index))
            {
                buffer[index].SetCurrentPosition(0);
            }
        }

        /// <summary>
        /// 指定した音声をミュートする
        /// </summary>
        /// <param name="index">パスのインデックス</param>
        public void SetMute(int index)
        {
            if (checkBufferExistance(index))
            {
                // -10000 is DirectSound's minimum volume in hundredths of a decibel (-100 dB); the
                // buffer keeps playing, only inaudibly.
                buffer[index].Volume = -10000; //ボリュームを0に
            }
        }

        /// <summary>
        /// 全ての音声を１回再生する
        /// </summary>
        public void SoundPlayAll()
        {
            // Buffers are started one after another in index order, so they begin close together
            // but not at one shared instant.
            for (int i = 0; i < buffer.Count; i++) //全てのバッファ
            {
                if (checkBufferExistance(i))
                {
                    buffer[i].SetCurrentPosition(0);
                    buffer[i].Play(0, BufferPlayFlags.Default);
                }
            }
        }

        /// <summary>
        /// 全ての音声の再生位置を０に戻す
        /// </summary>
        public void SeekBeginAll()
        {
            for (int i = 0; i < buffer.Count; i++) //全てのバッファ
            {
                if (checkBufferExistance(i))
                {
                    buffer[i].SetCurrentPosition(0);
                }
            }
        }

        /// <summary>
        /// 全ての音声をミュートする
        /// </summary>
        public void SetMuteAll()
        {
            for (int i = 0; i < buffer.Count; i++) //全てのバッファ
            {
                if (checkBufferExistance(i))
                {
                    buffer[i].Volume = -10000; //ボリュームを0に
                }
            }
        }

        /// <summary>
        /// 全ての音声をループ再生する
        /// </summary>
        public void SoundPlayLoopingAll()
        {
            for (int i = 0; i < buffer.Count; i++) //全てのバッファ
            {
                if (checkBufferExistance(i))
                {
                    buffer[i].SetCurrentPosition(0);
                    buffer[i].Play(0, BufferPlayFlags.Looping);
                }
            }
        }

        /// <summary>
        /// 指定した音声の再生を中止する
        /// </summary>
        /// <param name="index">パスのインデックス</param>
        public void SoundStop(int index)
        {
            if (checkBufferExistance(index))
            {
                // The volume is dropped to the minimum before Stop and left there, so the buffer
                // needs a SetVolume call to be audible when played again.
                buffer[index].Volume = -10000; //ボリュームを0に
            }
            if (checkBufferExistance(index))
            {
                buffer[index].Stop();
            }
        }

        /// <summary>
        /// 音声の再生を中止する
        /// </summary>
        public void SoundStopAll()
        {
            for (int i = 0; i < buffer.Count; i++) //全てのバッファ
            {
                if (checkBufferExistance(i))
                {
                    buffer[i].Volume = -10000; //ボリュームを0に
                }
                if (checkBufferExistance(i))
                {
                    buffer[i].Stop();
                }
            }
        }

        /// <summary>
        /// 音声の再生周波数を変更する
        /// </summary>
        /// <param name="index">変更する音声のインデックス</param>
        /// <param name="frequency">倍率</param>
        public void SetFrequency(int index, double frequency)
        { // frequency: 1が標準
            if (checkBufferExistance(index))
            {
                // Format.SamplesPerSecond is the rate the buffer was created with, so the
                // multiplier is relative to the file's rate and not to the last setting. For
                // example, 44100 Hz times 1.5 gives 66150, and times 0.001 gives 44, which is
                // raised to 100.
                int d = (int)(buffer[index].Format.SamplesPerSecond * frequency);// !!! DirectXは100-200000に帯域を制限している
                if (d < 100)
                {
                    buffer[index].Frequency = 100;
                }
                else if (d > 200000)
                {
                    buffer[index].Frequency = 200000;
                }
                else
                {
                    buffer[index].Frequency = d;
                }
            }
        }

        /// <summary>
        /// 音声の再生音量を変更する
        /// </summary>
        /// <param name="index">変更する音声のインデックス</param>
        /// <param name="volume">倍率</param>
        public void SetVolume(int index, double volume)
        {// 2000log10(v) : 1/100dB単位
            if (checkBufferExistance(index))
            {
                // Zero or negative volumes go straight to the minimum, which also keeps Math.Log10
                // away from zero and negative inputs.
                if (volume <= 0)
                {
                    buffer[index].Volume = -10000;
                }
                else
                {
                    // 2000·log10 turns an amplitude ratio into hundredths of a decibel (20·log10
                    // dB times 100), truncated toward zero. For example, 0.5 gives -602 and 0.001
                    // gives -6000, while 2 gives 602, which the next line clamps to 0 because 0 is
                    // DirectSound's full volume.
                    int a = (int)(2000 * Math.Log10(volume));
                    buffer[index].Volume = (a > 0) ? 0 : ((a < -10000) ? -10000 : a); //0から-10000の範囲に制限する
                }
            }
        }

        /// <summary>
        /// バッファが正しく登録されているか確認する
        /// </summary>
        /// <param name="i">バッファのインデックス</param>
        private bool checkBufferExistance(int i) =>

            //初期化してない、バッファの中で大きすぎる
             i >= 0 && i < buffer.Count && buffer[i] != null;

        /// <summary>
        /// Null when the constructor could not set up DirectSound.
        /// </summary>
        private Device device; 
        private Microsoft.DirectX.DirectSound.Device captureDevice;
        /// <summary>
        /// One slot per source passed to the last load, in input order. A slot is null when its
        /// path was empty or missing or its buffer could not be created.
        /// </summary>
        private List<SecondaryBuffer> buffer;

        /// <summary>
        /// SecondaryBufferを作成する
        /// </summary>
        private void CreateSecondaryBuffers(IEnumerable<BveTool.InterleavedWaveBuffer.InterleavedWaveBufferInt16> sources)
        {
            if (device == null) return;
            // オブジェクトを初期化する
            foreach (var b in buffer) if (b != null) b.Dispose();
            // Old buffers are disposed before the list is cleared, so reloading releases the
            // previous DirectSound resources.
            buffer.Clear();

            foreach (var source in sources)
            {
                // A null source still adds a null slot, keeping later indices aligned with the
                // input positions.
                SecondaryBuffer b = null;
                if (source != null)
                {
                    try
                    {
                        // Sources always report 16-bit PCM after decoding, so a stereo file gives
                        // 2 × 16 / 8 = 4 bytes per frame, and at 44100 Hz AverageBytesPerSecond
                        // becomes 176400.
                        short blockSize = (short)(source.WaveInfo.Channels * source.WaveInfo.BitDepth / 8);
                        // ControlFrequency and ControlVolume are the capabilities that the
                        // Frequency and Volume setters used by SetFrequency and SetVolume depend
                        // on. BufferBytes equals the decoded data length, so a single Write at
                        // offset 0 fills the whole buffer.
                        BufferDescription desc = new BufferDescription
                        {
                            ControlFrequency = true,
                            ControlVolume = true,
                            StickyFocus = true,
                            BufferBytes = source.Buffer.Length,
                            Format = new WaveFormat
                            {
                                FormatTag = source.WaveInfo.FormatTag,
                                Channels = (short)source.WaveInfo.Channels,
                                SamplesPerSecond = source.WaveInfo.SampleRate,
                                AverageBytesPerSecond = source.WaveInfo.SampleRate * blockSize,
                                BlockAlign = blockSize,
                                BitsPerSample = (short)source.WaveInfo.BitDepth,
                            },
                        };
                        b = new SecondaryBuffer(desc, device);
                        b.Write(0, source.Buffer, LockFlag.EntireBuffer);
                    }
                    catch (Exception)
                    {
                        // Any failure, including a source without a data chunk whose Buffer is
                        // null, leaves a null slot instead of aborting the remaining sources.
                        b = null;
                    }
                }
                buffer.Add(b);
            }
        }

    }
}
