/*
 * Runs commands and keeps the ExamSession they work on, created once in the constructor. Each
 * command gets the executor itself, so it can reach Session. Any exception a command throws is
 * wrapped with the command's type name and passed to ExceptionHandler.
 */
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Entities;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    using System;
    

    using ErrorHandler;

    public class CommandExecutor
    {
        private ExamSession session;
        public CommandExecutor()
        {
            Session = new ExamSession();
        }
        public void Execute(ICommand command)
        {
            // The exception is handled here and not rethrown, so the caller goes on as if the
            // command had finished.
            try
            {
                command.Execute(this);
            }
            catch (Exception exception)
            {
                string errorInfo = string.Format("CommandExecutor: Error while executing command '{0}'.", command.GetType().ToString());
                AzepExceptions azepEx = new AzepExceptions(errorInfo, exception);
                ExceptionHandler.HandleException(azepEx);
            }
        }

        public ExamSession Session
        {
            get { return session; }
            // Only code in this assembly can swap the session that every later command will see.
            internal set { session = value; }
        }
    }
}
