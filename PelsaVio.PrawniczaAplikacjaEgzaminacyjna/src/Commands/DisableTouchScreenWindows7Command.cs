/*
 * On Windows 7 only, turns off touch and multi-touch input for the current user by writing 0 to
 * two Wisp registry values, then restarts Explorer. Any exception is logged as a warning and not
 * rethrown, so the command does not fail outward.
 */
using System;
using Microsoft.Win32;
using System.Diagnostics;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.ErrorHandler;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.SystemRequirements;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.AccessControl;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    public class DisableTouchScreenWindows7Command : AuthorizationCommandBase
    {
        protected override void DoExecute(CommandExecutor commandExecutor)
        {
            try
            {
                OSVersionType osVersion = OSVersionManager.GetOSVersion();
                if (osVersion == OSVersionType.Windows7)
                {
                    // If a key is missing, OpenSubKey returns null and SetValue throws; the catch
                    // then skips every later step, so a failure on the second key leaves the first
                    // change in place with no Explorer restart.
                    RegistryKey touchKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Wisp\Touch", true);
                    touchKey.SetValue(@"TouchGate", 0);
                    touchKey.Close();

                    RegistryKey multiTouchKey = Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Wisp\MultiTouch", true);
                    multiTouchKey.SetValue(@"MultiTouchEnabled", 0);
                    multiTouchKey.Close();
                  

                    OSBits osBits = OSVersionManager.GetOsBits();
                    if (osBits == OSBits.OperatingSystem64Bits)
                    {
                        // On 64-bit systems the restart goes through a helper executable; on other
                        // systems Explorer is killed and then started again directly.
                        ProcessManager.CallProcessInShellNoWait(@"ExplorerManager64.exe", @"restart");                        
                    }
                    else
                    {
                        ProcessManager.CallProcessInShell(@"taskkill", @"/f /im explorer.exe");
                        ProcessManager.CallProcessInShellNoWait(@"explorer.exe", string.Empty);
                    }

                }
            }
            catch (Exception ex)
            {
                LoggingHandler.Log(ex, EventLogEntryType.Warning);
        
            }
        }
    }
}
