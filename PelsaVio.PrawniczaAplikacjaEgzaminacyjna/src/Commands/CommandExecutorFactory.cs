namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    /// <summary>
    /// Holds the one executor of the process, so every command shares its session.
    /// </summary>
    public static class CommandExecutorFactory
    {
        private static readonly CommandExecutor current = new CommandExecutor();

        public static CommandExecutor GetCurrent()
        {
            return current;
        }
    }
}
