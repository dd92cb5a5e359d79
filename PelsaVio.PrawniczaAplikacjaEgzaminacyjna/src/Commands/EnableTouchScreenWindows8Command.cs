using System;
using System.Collections.Generic;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.AccessControl;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.ErrorHandler;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.SystemRequirements;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    public class EnableTouchScreenWindows8Command : AuthorizationCommandBase
    {
        public EnableTouchScreenWindows8Command(string hardwareName)
        {
            if (string.IsNullOrEmpty(hardwareName))
            {
                throw new ArgumentNullException("hardwareName");
            }

            this.HardwareName = hardwareName;
        }

        private string HardwareName { get; set; }

        protected override void DoExecute(CommandExecutor commandExecutor)
        {
            try 
            {
                var osVersion = OSVersionManager.GetOSVersion();

                if ((osVersion == OSVersionType.Windows8)
                    || (osVersion == OSVersionType.Windows8Or8Point1)
                    || (osVersion == OSVersionType.Windows8Point1)
                    || (osVersion == OSVersionType.Windows10))
                {
                    // wszystkie urzadzenia
                    List<string> devConConsoleOutput = DevConExecutor.CallDevCon("hwids *");
                    List<string> hardwareIds = DevConExecutor.GetHardwareIds(devConConsoleOutput, HardwareName);

                    // wykonuj komende devcon enable na kazdym z hardware id urzadzenia
                    var enableResults = new List<string>();
                    foreach (var hardwareId in hardwareIds)
                    {
                        var cmdLine = string.Format(@"enable ""{0}""", hardwareId);
                        var enableCmdResult = DevConExecutor.CallDevCon(cmdLine);
                        enableResults.AddRange(enableCmdResult);
                    }
                }
            }
            catch (Exception exception)
            {
                LoggingHandler
                    .Log(exception, System.Diagnostics.EventLogEntryType.Warning);
            }
        }
    }
}
