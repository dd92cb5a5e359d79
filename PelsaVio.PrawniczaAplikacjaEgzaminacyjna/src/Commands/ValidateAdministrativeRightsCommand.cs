using System.Security.Principal;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    public class ValidateAdministrativeRightsCommand : ValidationCommandBase
    {
        public ValidateAdministrativeRightsCommand(bool continueOnFailure, bool showMessageBox)
            : base(continueOnFailure, showMessageBox)
        { }

        protected override void DoExecute(CommandExecutor commandExecutor)
        {
            var currentUser = new WindowsPrincipal(WindowsIdentity.GetCurrent());

            var isAdmin = currentUser.IsInRole(WindowsBuiltInRole.Administrator);

            if (isAdmin)
            {
                this.success = true;
            }
            else
            {
                this.validationFailedMsg = "Aplikacja moze byc uruchomiona jedynie przez lokalnego administratora.";
                LoggingFactory
                    .GetCurrent()
                        .WriteEvent(LoggingCategory.Aplikacja, this.validationFailedMsg);
                this.success = false;
            }
        }
    }
}
