using System;
using System.Text;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.ErrorHandler
{
    public static class ExceptionParser
    {
        /// <summary>
        /// Type, message and stack trace of the exception and of each inner one.
        /// </summary>
        public static string ToString(Exception exception)
        {
            var builder = new StringBuilder();
            for (Exception current = exception; current != null; current = current.InnerException)
            {
                builder.AppendLine(current.GetType().FullName);
                builder.AppendLine(current.Message);
                builder.AppendLine(current.StackTrace);
            }
            return builder.ToString();
        }
    }
}
