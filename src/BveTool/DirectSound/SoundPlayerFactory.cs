/*
 * Creates a DirectSound device tied to the owner control at priority cooperative level and
 * releases it through the dispose pattern. If creating the device or setting its level fails, the
 * device is left null and a warning box is shown instead of an exception escaping.
 */
using System;
using System.Windows.Forms;
using Microsoft.DirectX.DirectSound;

namespace BveTool.DirectSound
{
    class SoundPlayerFactory : IDisposable
    {
        private bool hasBeenDisposed = false;

        Device device;

        public SoundPlayerFactory(Control owner)
        {
            try
            {
                device = new Microsoft.DirectX.DirectSound.Device();
                device.SetCooperativeLevel(owner, CooperativeLevel.Priority);
            }
            catch
            {
                device = null;
                MessageBox.Show("DirectSoundの初期化に失敗しました。", "警告",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        ~SoundPlayerFactory()
        {
            Dispose(false);
        }
        

        protected virtual void Dispose(bool explicitDisposing)
        {
            if (!hasBeenDisposed)
            {
                // Only an explicit Dispose releases the device. The finalizer path just marks the
                // object disposed, and the flag makes repeated calls do nothing.
                if (explicitDisposing)
                {
                    // Free managed objects.
                    if (device != null) device.Dispose();
                }
                
                hasBeenDisposed = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public SoundPlayer CreatePlayer(string[] paths)
        {
            if (device == null) return null;
            
            return null;
        }
    }
}
