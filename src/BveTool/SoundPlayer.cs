/*
 * Declares the selectable audio back ends and a disposable player contract that loads wave data
 * from file paths or streams, then seeks, tunes, mutes, plays, loops or stops each sound by index
 * or all sounds together.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace BveTool {
    public enum AudioApi {
        DirectSound,

        OpenAL,

        Xaudio2
    }

    /// <summary>
    /// Disposable, so whoever creates a player must dispose it to release the loaded sounds.
    /// </summary>
    interface ISoundPlayer : IDisposable {
        void LoadWave(IEnumerable<string> wavPathList);

        void LoadWave(IEnumerable<Stream> streams);

        void SeekBegin(int index);

        void SeekBeginAll();

        void SetFrequency(int index, double frequency);

        void SetMute(int index);

        void SetMuteAll();

        void SetVolume(int index, double volume);

        void SoundPlay(int index);

        void SoundPlayAll();

        void SoundPlayLooping(int index);

        void SoundPlayLoopingAll();

        void SoundStop(int index);

        void SoundStopAll();
    }
}
