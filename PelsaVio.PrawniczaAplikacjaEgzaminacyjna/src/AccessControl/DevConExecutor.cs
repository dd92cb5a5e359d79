using System.Collections.Generic;
using System.Diagnostics;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.AccessControl
{
    /// <summary>
    /// Runs the devcon device tool and reads its output.
    /// </summary>
    public static class DevConExecutor
    {
        public static List<string> CallDevCon(string arguments)
        {
            ProcessStartInfo psi = new ProcessStartInfo("devcon.exe", arguments)
            {
                CreateNoWindow = true,
                WindowStyle = ProcessWindowStyle.Hidden,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            var lines = new List<string>();
            using (Process process = Process.Start(psi))
            {
                string line;
                while ((line = process.StandardOutput.ReadLine()) != null)
                {
                    lines.Add(line);
                }
                process.WaitForExit();
            }
            return lines;
        }

        /// <summary>
        /// From devcon's "hwids" output: the IDs under "Hardware IDs:" of each device whose "Name:"
        /// line contains hardwareName. A line that is not indented starts the next device.
        /// </summary>
        public static List<string> GetHardwareIds(List<string> devConOutput, string hardwareName)
        {
            var hardwareIds = new List<string>();
            bool nameMatches = false;
            bool inHardwareIds = false;
            foreach (string line in devConOutput)
            {
                string text = line.Trim();
                if (text.Length == 0)
                {
                    continue;
                }
                if (!char.IsWhiteSpace(line[0]))
                {
                    nameMatches = false;
                    inHardwareIds = false;
                }
                else if (text.StartsWith("Name:"))
                {
                    nameMatches = text.Substring("Name:".Length).Contains(hardwareName);
                }
                else if (text == "Hardware IDs:" || text == "Compatible IDs:")
                {
                    inHardwareIds = text == "Hardware IDs:";
                }
                else if (nameMatches && inHardwareIds)
                {
                    hardwareIds.Add(text);
                }
            }
            return hardwareIds;
        }
    }
}
