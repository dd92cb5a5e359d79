/*
 * Contract for a unit of work run through CommandExecutor.Execute.
 */
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Commands
{
    public interface ICommand
    {
        void Execute(CommandExecutor commandExecutor);
    }
}
