using System;
using Microsoft.Win32;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.SystemRequirements
{
    public class OSVersionManager
    {
        /// <summary>
        /// Reads HKLM Windows NT\CurrentVersion: Unknown when the key or its version is missing.
        /// </summary>
        public static OSVersionType GetOSVersion()
        {
            RegistryKey versionKey = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion");
            if (versionKey == null)
            {
                return OSVersionType.Unknown;
            }
            using (versionKey)
            {
                // Windows 10 still reports CurrentVersion 6.3; only this value tells it apart.
                object majorVersion = versionKey.GetValue("CurrentMajorVersionNumber");
                if (majorVersion is int && (int)majorVersion == 10)
                {
                    return OSVersionType.Windows10;
                }
                switch (versionKey.GetValue("CurrentVersion") as string)
                {
                    case null: return OSVersionType.Unknown;
                    case "5.1": return OSVersionType.XP;
                    case "6.0": return OSVersionType.Vista;
                    case "6.1": return OSVersionType.Windows7;
                    case "6.2": return OSVersionType.Windows8;
                    case "6.3": return OSVersionType.Windows8Point1;
                    default: return OSVersionType.Unsupported;
                }
            }
        }

        public static OSBits GetOsBits()
        {
            return Environment.Is64BitOperatingSystem ? OSBits.OperatingSystem64Bits : OSBits.OperatingSystem32Bits;
        }
    }
}
