// Stand-in for the host's logging service (Evritra.Modern.Utilities.Services.Logging): one line a
// call to standard error.
using System;

namespace Evritra.Modern.Utilities.Services.Logging
{
    public static class Logger
    {
        public enum LogSeverity
        {
            Info,
            Error
        }

        public static void Log(LogSeverity severity, string message)
        {
            Console.Error.WriteLine(severity + ": " + message);
        }

        public static void Log(Exception exception, string message)
        {
            Console.Error.WriteLine(LogSeverity.Error + ": " + message + " " + exception.Message);
        }
    }
}
