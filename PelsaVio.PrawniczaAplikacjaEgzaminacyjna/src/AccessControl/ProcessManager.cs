using System.Diagnostics;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.AccessControl
{
    /// <summary>
    /// Starts programs through the shell, hidden and elevated.
    /// </summary>
    public static class ProcessManager
    {
        public static void CallProcessInShell(string executable, string parameters)
        {
            StartInShell(executable, parameters).WaitForExit();
        }

        public static void CallProcessInShellNoWait(string executable, string parameters)
        {
            StartInShell(executable, parameters);
        }

        private static Process StartInShell(string executable, string parameters)
        {
            ProcessStartInfo psi = new ProcessStartInfo(executable, parameters)
            {
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = true,
                Verb = "runas"
            };
            return Process.Start(psi);
        }
    }
}
