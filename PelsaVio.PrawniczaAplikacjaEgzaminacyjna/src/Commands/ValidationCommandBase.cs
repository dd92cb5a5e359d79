using System;
using System.Windows.Forms;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    /// <summary>
    /// A check: DoExecute sets success and, on failure, validationFailedMsg.
    /// </summary>
    public abstract class ValidationCommandBase : CommandBase
    {
        protected bool success;
        protected string validationFailedMsg;

        private readonly bool continueOnFailure;
        private readonly bool showMessageBox;

        protected ValidationCommandBase(bool continueOnFailure, bool showMessageBox)
        {
            this.continueOnFailure = continueOnFailure;
            this.showMessageBox = showMessageBox;
        }

        public override void Execute(CommandExecutor commandExecutor)
        {
            base.Execute(commandExecutor);
            if (success)
            {
                return;
            }
            if (showMessageBox)
            {
                MessageBox.Show(validationFailedMsg);
            }
            if (!continueOnFailure)
            {
                Environment.Exit(1);
            }
        }
    }
}
