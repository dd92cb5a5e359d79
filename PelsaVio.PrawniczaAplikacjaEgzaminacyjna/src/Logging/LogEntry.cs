/*
 * Holds one log message together with its category. It does not check its input, so the message
 * may be null or empty. Both values are fixed by the constructor but can still be changed
 * afterwards through the properties.
 */
namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging
{
    public class LogEntry
    {
        private LoggingCategory category;
        private string message;

        public LoggingCategory Category
        {
            get
            {
                return category;
            }
            set
            {
                category = value;
            }
        }
        public string Message
        {
            get
            {
                return message;
            }
            set
            {
                message = value;
            }
        }

        public LogEntry(LoggingCategory category, string message)
        {
            this.category = category;
            this.message = message;
        }
    }
}
