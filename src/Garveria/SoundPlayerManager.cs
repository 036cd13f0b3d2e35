/*
 * Keeps at most one SoundPlayer in a shared static field, so starting a new sound stops and
 * disposes the previous one first.
 */
using System.Media;
using System.IO;

namespace Garveria
{
    static class SoundPlayerManager
    {
        private static SoundPlayer player = null;

        public static void Play(string path)
        {
            // 再生中だったら、止める
            if (player != null)
            {
                Stop();
            }

            // 存在していた、再生する
            if (System.IO.File.Exists(path))
            {
                try
                {
                    player = new SoundPlayer(path);
                    // SoundPlayer.Play returns at once and plays the sound on another thread.
                    player.Play();
                }
                catch
                {
                    player = null;
                }
            }
        }

        public static void Stop()
        {
            if (player != null)
            {
                // 存在していたら、止める
                player.Stop();
                player.Dispose();
                // Clearing the field makes later Stop calls do nothing and lets Play start fresh.
                player = null;
            }
        }
    }
}
