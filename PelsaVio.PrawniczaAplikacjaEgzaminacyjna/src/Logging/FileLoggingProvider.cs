/*
 * Writes log lines to a text file in a given folder, named from a log name and the current time.
 * One static lock shared by every instance serializes file creation and appends across all
 * providers.
 */
using System;
using System.Collections.Generic;
using System.IO;
using PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logic;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.Logging
{
    class FileLoggingProvider : ILogging
    {
        private static object syncObject = new Object();

        private string loggingPath;
        private string loggingFileName;
        private string loggingFullFilePath;

        public bool IsGlobal { get; set; }

        public FileLoggingProvider(bool isGlobal, string logName, string loggingPath)
        {
            InitializeLogging(isGlobal, logName, loggingPath);
        }

        private void InitializeLogging(bool isGlobal, string logName, string loggingPath)
        {
            var filesLogic = new FilesLogic();
            IsGlobal = isGlobal;
            // For logName "123" the name is zdajacy_123_ followed by the time string and .log.txt.
            loggingFileName = String.Format("zdajacy_{0}_{1}.log.txt", logName, filesLogic.GetActualTimeForFileName());
            this.loggingPath = loggingPath;
            loggingFullFilePath = Path.Combine(loggingPath, loggingFileName);
            // A global provider keeps an existing file with the same name; a non-global one always
            // creates it anew, which empties any file already at that path.
            if (isGlobal)
            {
                if (!File.Exists(loggingFullFilePath))
                {
                    lock (syncObject)
                    {
                        File.Create(loggingFullFilePath).Close();
                    }
                }
            }
            else
            {
                lock (syncObject)
                {
                    File.Create(loggingFullFilePath).Close();
                }
            }
        }

        public void WriteEvent(LoggingCategory category, string message)
        {
            lock (syncObject)
            {
                File.AppendAllText(loggingFullFilePath, message + Environment.NewLine);
            }
        }

        public void WriteEvent(LoggingCategory category, List<string> messages)
        {
            // Each message takes the lock on its own, so lines from other writers may fall between
            // them.
            foreach (var s in messages)
            {
                WriteEvent(category, s);
            }
        }
    }
}
