using System;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.ErrorHandler
{
    /// <summary>
    /// The program's own failure, wrapping the exception that caused it.
    /// </summary>
    public class AzepExceptions : Exception
    {
        public AzepExceptions(string message, Exception innerException)
            : base(message, innerException)
        { }
    }
}
