using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// The programs share one executor, one log, one registry and one explorer stand-in per process.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// The stand-in host of ./run.sh test: stubs/bin on PATH and the stand-ins' state in
    /// STUB_STATE_DIR. The tests run in their output folder, where the programs keep their logs.
    /// </summary>
    static class Stand
    {
        public static readonly string StateDir = Environment.GetEnvironmentVariable("STUB_STATE_DIR") ?? "/tmp/exam-stubs";

        public static string ExplorerPid()
        {
            string pidFile = Path.Combine(StateDir, "explorer.exe.pid");
            return File.Exists(pidFile) ? File.ReadAllText(pidFile).Trim() : null;
        }

        public static bool IsRunning(string pid)
        {
            string stat = "/proc/" + pid + "/stat";
            return File.Exists(stat) && File.ReadAllText(stat).Split(' ')[2] != "Z";
        }

        public static string StartExplorer()
        {
            Process.Start(new ProcessStartInfo("explorer.exe") { UseShellExecute = false });
            return WaitForExplorerOtherThan(null);
        }

        public static string WaitForExplorerOtherThan(string oldPid)
        {
            for (int i = 0; i < 200; i++)
            {
                string pid = ExplorerPid();
                if (pid != null && pid != oldPid && IsRunning(pid))
                {
                    return pid;
                }
                Thread.Sleep(50);
            }
            return null;
        }

        public static void StopExplorer()
        {
            Process.Start(new ProcessStartInfo("taskkill", "/f /im explorer.exe") { UseShellExecute = false }).WaitForExit();
        }
    }
}
