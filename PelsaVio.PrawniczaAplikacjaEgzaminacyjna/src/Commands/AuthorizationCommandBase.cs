using System;
using System.Security.Principal;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    /// <summary>
    /// A command that needs administrative rights; without them it throws before DoExecute.
    /// </summary>
    public abstract class AuthorizationCommandBase : CommandBase
    {
        public override void Execute(CommandExecutor commandExecutor)
        {
            var currentUser = new WindowsPrincipal(WindowsIdentity.GetCurrent());
            if (!currentUser.IsInRole(WindowsBuiltInRole.Administrator))
            {
                throw new UnauthorizedAccessException("Polecenie wymaga uprawnien lokalnego administratora.");
            }
            base.Execute(commandExecutor);
        }
    }
}
