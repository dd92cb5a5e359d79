using System;
using System.Collections.Generic;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging
{
    /// <summary>
    /// Hands out the log in use: the computer's global log until an exam starts, then the
    /// candidate's own. Logs go to the folder the program runs in.
    /// </summary>
    public static class LoggingFactory
    {
        private static ILogging current;
        private static readonly List<LogEntry> criticalEntries = new List<LogEntry>();

        public static ILogging GetCurrent()
        {
            if (current == null)
            {
                current = new FileLoggingProvider(true, Environment.MachineName, Environment.CurrentDirectory);
            }
            return current;
        }

        /// <summary>
        /// Opens the candidate's log; the critical entries kept so far belonged to another exam.
        /// </summary>
        public static void StartExamLogging(string examNumber)
        {
            current = new FileLoggingProvider(false, examNumber, Environment.CurrentDirectory);
            criticalEntries.Clear();
        }

        /// <summary>
        /// Writes the event to the current log and keeps it for the end of the exam.
        /// </summary>
        public static void WriteCriticalEvent(LoggingCategory category, string message)
        {
            GetCurrent().WriteEvent(category, message);
            criticalEntries.Add(new LogEntry(category, message));
        }

        public static List<LogEntry> GetCriticalEntries()
        {
            return new List<LogEntry>(criticalEntries);
        }
    }
}
