/*
 * Checks through the registry that .NET Framework 3.5 SP1 is present and records the outcome in
 * the base class's success flag; on failure it also stores a message and writes it to the current
 * log under the System category.
 */
using System;

using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.SystemRequirements;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    public class ValidateNetFxVersionCommand : ValidationCommandBase
    {
        /// <summary>
        /// Both flags are passed unchanged to the base class.
        /// </summary>
        public ValidateNetFxVersionCommand(Boolean continueOnFailure,Boolean showMessageBox) : base(continueOnFailure, showMessageBox) { }

        protected override void DoExecute(CommandExecutor commandExecutor)
        {
            Boolean isProperNetFx = RegistryQueryManager.IsNetFx35Sp1Installed();
            if (isProperNetFx)
            {
                success = true;
            }
            else
            {
                #region Communikat
                validationFailedMsg = @"Nieprawidłowa wersja Microsoft .NET Framework. Należy zainstalować .NET 3.5 SP1.";
                #endregion
                LoggingFactory.GetCurrent().WriteEvent(LoggingCategory.System, validationFailedMsg);
                success = false;
            }
        }


    }
}
