/*
 * Reports whether .NET 3.5 SP1 or later is installed by reading the SP value of the v3.5 setup key
 * in the local machine hive.
 */
using Microsoft.Win32;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.SystemRequirements
{
    public class RegistryQueryManager
    {
        public static bool IsNetFx35Sp1Installed()
        {
            bool result = false;
            string keyName = @"SOFTWARE\Microsoft\NET Framework Setup\NDP\v3.5";
            RegistryKey net35RegKey = Registry.LocalMachine.OpenSubKey(keyName);
            if (net35RegKey != null)
            {
                object sp = net35RegKey.GetValue("SP");
                net35RegKey.Close();
                if (sp != null)
                {
                    // A missing key or a missing value gives false; the cast expects the value to
                    // be stored as an integer.
                    if ((int)sp >= 1)
                    {
                        result = true;
                    }
                    return result;
                }
            }
            return result;
        }
    }
}
