using System;
using System.IO;
using Microsoft.Win32;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands;
using Xunit;

namespace Tests
{
    public class TouchScreenTests : IDisposable
    {
        private const string VersionKey = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion";
        private const string TouchKey = @"Software\Microsoft\Wisp\Touch";
        private const string MultiTouchKey = @"Software\Microsoft\Wisp\MultiTouch";
        private const string TouchScreen = "HID-compliant touch screen";

        private readonly string enabledLog = Path.Combine(Stand.StateDir, "enabled.log");
        private readonly string oldExplorerPid;

        public TouchScreenTests()
        {
            SetKey(Registry.CurrentUser, TouchKey, "TouchGate", 1);
            SetKey(Registry.CurrentUser, MultiTouchKey, "MultiTouchEnabled", 1);
            string devices = Path.Combine(Stand.StateDir, "devices.txt");
            File.WriteAllLines(devices, new[]
            {
                @"HID\VID_0EEF&PID_7200&COL01\7&1A2B3C4D&0&0000",
                "    Name: HID-compliant mouse",
                "    Hardware IDs:",
                @"        HID\VID_0EEF&PID_7200&Col01",
                "    Compatible IDs:",
                "        HID_DEVICE_SYSTEM_MOUSE",
                @"HID\VID_0EEF&PID_7200&COL02\7&1A2B3C4D&0&0001",
                "    Name: " + TouchScreen,
                "    Hardware IDs:",
                @"        HID\VID_0EEF&PID_7200&Col02",
                "        HID_DEVICE_UP:000D_U:0004",
                "    Compatible IDs:",
                "        HID_DEVICE_SYSTEM_DIGITIZER",
                "2 matching device(s) found."
            });
            Environment.SetEnvironmentVariable("DEVCON_DEVICES", devices);
            File.Delete(enabledLog);
            oldExplorerPid = Stand.StartExplorer();
        }

        public void Dispose()
        {
            Registry.CurrentUser.DeleteSubKeyTree(@"Software\Microsoft\Wisp", false);
            Registry.LocalMachine.DeleteSubKeyTree(VersionKey, false);
            Stand.StopExplorer();
        }

        [Fact]
        public void OnWindows7TouchIsTurnedOffAndTheShellRestarted()
        {
            SetKey(Registry.LocalMachine, VersionKey, "CurrentVersion", "6.1");
            CommandExecutorFactory.GetCurrent().Execute(new DisableTouchScreenWindows7Command());

            Assert.Equal(0, Registry.CurrentUser.OpenSubKey(TouchKey).GetValue("TouchGate"));
            Assert.Equal(0, Registry.CurrentUser.OpenSubKey(MultiTouchKey).GetValue("MultiTouchEnabled"));
            Assert.NotNull(Stand.WaitForExplorerOtherThan(oldExplorerPid));
        }

        [Fact]
        public void OnWindows81OnlyTheTouchScreensHardwareIdsAreEnabled()
        {
            SetKey(Registry.LocalMachine, VersionKey, "CurrentVersion", "6.3");
            CommandExecutorFactory.GetCurrent().Execute(new EnableTouchScreenWindows8Command(TouchScreen));

            Assert.Equal(new[] { @"HID\VID_0EEF&PID_7200&Col02", "HID_DEVICE_UP:000D_U:0004" }, File.ReadAllLines(enabledLog));
        }

        [Fact]
        public void WithNoWindowsVersionNeitherCommandDoesAnything()
        {
            CommandExecutorFactory.GetCurrent().Execute(new DisableTouchScreenWindows7Command());
            CommandExecutorFactory.GetCurrent().Execute(new EnableTouchScreenWindows8Command(TouchScreen));

            Assert.Equal(1, Registry.CurrentUser.OpenSubKey(TouchKey).GetValue("TouchGate"));
            Assert.False(File.Exists(enabledLog));
            Assert.Equal(oldExplorerPid, Stand.ExplorerPid());
        }

        private static void SetKey(RegistryKey hive, string keyName, string valueName, object value)
        {
            using (RegistryKey key = hive.CreateSubKey(keyName))
            {
                key.SetValue(valueName, value);
            }
        }
    }
}
