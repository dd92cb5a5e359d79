/*
 * Restarts Windows Explorer for each "restart" argument. It force-kills explorer.exe, waits for
 * the kill to finish, then starts a new explorer.exe without waiting.
 */
using System;
using System.Diagnostics;

namespace ExplorerManager {
    public class Program {
        public static void Main(string[] args) {
            for (int i = 0; i < args.Length; i++) {
                // The match ignores case. Each occurrence triggers a full restart, so two
                // "restart" arguments restart Explorer twice, and no arguments do nothing.
                if (string.Equals(args[i], "restart", StringComparison.InvariantCultureIgnoreCase)) {
                    CallProcess("taskkill", "/f /im explorer.exe");
                    CallProcessNoWait("explorer.exe", string.Empty);
                }
            }
        }
        private static void CallProcess(string executable, string parameters) {
            // The runas verb asks for elevation, which takes effect only with UseShellExecute set
            // to true.
            ProcessStartInfo psi = new ProcessStartInfo(executable, parameters) {
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = true,
                Verb = "runas"
            };
            Process process = Process.Start(psi);
            // Waiting here keeps taskkill from catching the relaunched Explorer.
            process.WaitForExit();
        }
        private static void CallProcessNoWait(string executable, string parameters) {
            ProcessStartInfo psi = new ProcessStartInfo(executable, parameters) {
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = true,
                Verb = "runas"
            };
            Process.Start(psi);
        }
    }
}
