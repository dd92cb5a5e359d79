using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Diagnostics;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic
{
    public class SpecialKeysLogic
    {
        #region DllImports
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr SetWindowsHookEx(int id, LowLevelKeyboardProc callback, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern bool UnhookWindowsHookEx(IntPtr hook);

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr CallNextHookEx(IntPtr hook, int nCode, IntPtr wp, IntPtr lp);

        [DllImport("kernel32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern IntPtr GetModuleHandle(string name);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        private static extern short GetAsyncKeyState(Keys key);
        #endregion DllImports

        #region Fields
        static IntPtr ptrHook;
        static LowLevelKeyboardProc objKeyboardProcess;
        #endregion Fields

        #region Public methods
        private static List<KeyValuePair<Keys, Keys>> GetAllowedKeyPairs()
        {
            List<KeyValuePair<Keys, Keys>> result = new List<KeyValuePair<Keys, Keys>>();
            return result;
        }

        private static List<KeyValuePair<Keys, Keys>> GetFilterKeyPairs()
        {
            return new List<KeyValuePair<Keys, Keys>>{
                            new KeyValuePair<Keys, Keys>(Keys.F4, Keys.LMenu)
                            ,new KeyValuePair<Keys, Keys>(Keys.F4, Keys.RMenu)
                            ,new KeyValuePair<Keys, Keys>(Keys.D, Keys.RWin)
                            ,new KeyValuePair<Keys, Keys>(Keys.D, Keys.RWin)
                            };
        }

        /// <summary>
        /// Zwraca wszystkie wykluczone klawisze
        /// </summary>
        private static Keys[] GetFilterKeys()
        {
            return new Keys[]{
                              Keys.LWin
                            , Keys.RWin
                            , Keys.Escape
                            , Keys.Snapshot
                            , Keys.Help
                            , Keys.KanaMode
                            , Keys.HanjaMode
                            , Keys.JunjaMode
                            , Keys.FinalMode
                            , Keys.KanaMode
                            , Keys.HanjaMode
                            , Keys.VolumeUp
                            , Keys.VolumeDown
                            , Keys.VolumeMute
                            , Keys.F1
                            , Keys.F2
                            , Keys.F3
                            , Keys.F4
                            , Keys.F5
                            , Keys.F6
                            , Keys.F7
                            , Keys.F8
                            , Keys.F9
                            , Keys.F10
                            , Keys.F11
                            , Keys.F12
                            , Keys.F13
                            , Keys.F14
                            , Keys.F15
                            , Keys.F16
                            , Keys.F17
                            , Keys.F18
                            , Keys.F19
                            , Keys.F20
                            , Keys.F21
                            , Keys.F22
                            , Keys.F23
                            , Keys.F24
                            , Keys.Pause
                            , Keys.IMEConvert
                            , Keys.IMENonconvert
                            , Keys.IMEAccept
                            , Keys.IMEAccept
                            , Keys.IMEModeChange
                            , Keys.Select
                            , Keys.Print

                            , Keys.Execute
                            , Keys.Snapshot
                            , Keys.Snapshot

                            , Keys.Apps
                            , Keys.Sleep
                            , Keys.BrowserBack
                            , Keys.BrowserForward
                            , Keys.BrowserRefresh
                            , Keys.BrowserStop
                            , Keys.BrowserSearch
                            , Keys.BrowserFavorites
                            , Keys.BrowserHome
                            , Keys.MediaNextTrack
                            , Keys.MediaPreviousTrack
                            , Keys.MediaStop
                            , Keys.MediaPlayPause
                            , Keys.LaunchMail
                            , Keys.SelectMedia
                            , Keys.LaunchApplication1
                            , Keys.LaunchApplication2
                            , Keys.ProcessKey
                            , Keys.Packet

                            , Keys.Attn
                            , Keys.Crsel
                            , Keys.Exsel
                            , Keys.EraseEof
                            , Keys.Play
                            , Keys.Zoom
                            , Keys.NoName
                            , Keys.Pa1
                            };
        }

        /// <summary>
        /// Registers the hooks for the lifetime of the process. Unregister before exit.
        /// </summary>
        public static void RegisterHooks()
        {
            ProcessModule objCurrentModule = Process.GetCurrentProcess().MainModule;
            SpecialKeysLogic.objKeyboardProcess = new LowLevelKeyboardProc(captureKey);
            ptrHook = SetWindowsHookEx(13, objKeyboardProcess,
                                        GetModuleHandle(objCurrentModule.ModuleName), 0);
        }

        /// <summary>
        /// Unregisters the hook registered by RegisterHooks. Must be called before exiting.
        /// </summary>
        public static void UnregisterHooks()
        {
            if (ptrHook != IntPtr.Zero)
            {
                UnhookWindowsHookEx(ptrHook);
                ptrHook = IntPtr.Zero;
            }
        }
        #endregion Public methods

        #region Private methods
        /// <summary>
        /// procedura captures keyboard input
        /// </summary>
        private static IntPtr captureKey(int nCode, IntPtr wp, IntPtr lp)
        {
            if (nCode >= 0)
            {
                KBDLLHOOKSTRUCT objKeyInfo = (KBDLLHOOKSTRUCT)Marshal.PtrToStructure(lp, typeof(KBDLLHOOKSTRUCT));

                IntPtr isKeyIntercepted = (IntPtr)1;

                // segment gdzie possble jest stosowanie wykluczenia klawisza i jego kombinacji
                foreach (Keys element in SpecialKeysLogic.GetFilterKeys())
                {
                    if (IsKeyPressed(objKeyInfo, element))
                    {
                        return isKeyIntercepted;
                    }
                }

                foreach (var element in SpecialKeysLogic.GetFilterKeyPairs())
                {
                    if (AreKeysCombinationPressed(objKeyInfo, element.Key, element.Value))
                    {
                        return isKeyIntercepted;
                    }
                }
            }
            // not blocked
            return CallNextHookEx(ptrHook, nCode, wp, lp);
        }

        /// <summary>
        /// procedura checks whether a key is pressed
        /// </summary>
        private static bool IsKeyPressed(KBDLLHOOKSTRUCT objKeyInfo, Keys key)
        {
            if ((objKeyInfo.key & Keys.KeyCode) == (key & Keys.KeyCode))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// procedura checks whether multiple keys are pressed
        /// </summary>
        private static bool AreKeysCombinationPressed(KBDLLHOOKSTRUCT objKeyInfo, Keys key, Keys heldKey)
        {
            if (IsKeyPressed(objKeyInfo, key) && IsKeyStateDown(heldKey))
            {
                return true;
            }
            return false;
        }

        private static bool IsKeyStateDown(Keys key)
        {
            // if the high bit (32768) is set, the key is down
            if ((GetAsyncKeyState(key) & 32768) == 0)
            {
                return false;
            }
            return true;
        }
        #endregion Private methods

        #region Nested type: KBDLLHOOKSTRUCT
        private struct KBDLLHOOKSTRUCT
        {
            #region Fields
            public Keys key;
            public int scanCode;
            public int flags, time;
            public IntPtr extra;
            #endregion Fields
        }
        #endregion Nested type: KBDLLHOOKSTRUCT

        #region Nested type: LowLevelKeyboardProc
        private delegate IntPtr LowLevelKeyboardProc(int nCode, IntPtr wParam, IntPtr lParam);
        #endregion Nested type: LowLevelKeyboardProc
    }
}
