namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    /// <summary>
    /// Base of all commands: Execute runs DoExecute; subclasses add what must happen around it.
    /// </summary>
    public abstract class CommandBase : ICommand
    {
        public virtual void Execute(CommandExecutor commandExecutor)
        {
            DoExecute(commandExecutor);
        }

        protected abstract void DoExecute(CommandExecutor commandExecutor);
    }
}
