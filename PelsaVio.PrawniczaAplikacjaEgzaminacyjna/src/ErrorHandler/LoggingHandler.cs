using System;
using System.Diagnostics;

namespace PelsaVio.PrawniczaAplikacjaEgzaminacyjna.ErrorHandler
{
    public static class LoggingHandler
    {
        public static void Log(Exception exception, EventLogEntryType type)
        {
            var exceptionMessage = ExceptionParser.ToString(exception);

            try
            {
                EventLog.WriteEntry("AZEP", exceptionMessage, type); //źródło musi być zapisane w Windows Registry podczas instalacji!!
            }
            catch (Exception)
            {
                // nothing to do here...      
            }
        }
    }

    public static class ExceptionHandler
    {
        public static bool HandleException(Exception exception)
        {
            return HandleException(exception, true);
        }

        public static bool HandleException(Exception exception, bool shouldBeRethrownIfConfigurationSaySo)
        {
            LoggingHandler.Log(exception, EventLogEntryType.Error);

            bool isWindowsApplication = true;
            if (isWindowsApplication)
            {
                if (shouldBeRethrownIfConfigurationSaySo)
                {
                    throw exception;
                }
            }

            if (isWindowsApplication)
            {
                return shouldBeRethrownIfConfigurationSaySo;
            }
            else
            {
                return false;
            }
        }
    }
}
