using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic;
using Xunit;

namespace Tests
{
    public class SpecialKeysTests
    {
        private const uint KeyUp = 2;

        // The stand-in's way of playing a key: it answers what the installed hook answered.
        [DllImport("user32.dll")]
        private static extern IntPtr keybd_event(byte key, byte scanCode, uint flags, UIntPtr extraInfo);

        [Fact]
        public void FilteredKeysAreSwallowedOnlyWhileTheHooksAreRegistered()
        {
            SpecialKeysLogic.RegisterHooks();
            try
            {
                Assert.True(Swallowed(Keys.LWin));
                Assert.True(Swallowed(Keys.Escape));
                Assert.True(Swallowed(Keys.F1));
                Assert.True(Swallowed(Keys.VolumeUp));
                Assert.False(Swallowed(Keys.A));
                Assert.False(Swallowed(Keys.D));

                // Windows+D: D alone passes, but not while the right Windows key is held.
                keybd_event((byte)Keys.RWin, 0, 0, UIntPtr.Zero);
                Assert.True(Swallowed(Keys.D));
                keybd_event((byte)Keys.RWin, 0, KeyUp, UIntPtr.Zero);
            }
            finally
            {
                SpecialKeysLogic.UnregisterHooks();
            }
            Assert.False(Swallowed(Keys.LWin));
            Assert.False(Swallowed(Keys.Escape));
        }

        private static bool Swallowed(Keys key)
        {
            bool swallowed = keybd_event((byte)key, 0, 0, UIntPtr.Zero) != IntPtr.Zero;
            keybd_event((byte)key, 0, KeyUp, UIntPtr.Zero);
            return swallowed;
        }
    }
}
