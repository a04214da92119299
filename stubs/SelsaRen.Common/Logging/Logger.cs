// Stand-in for the maker's logging library (SelsaRen.Common.Logging): a text log file in LogFolder/LogFileName.
using System;
using System.Globalization;
using System.IO;

namespace SelsaRen.Common.Logging
{
    /// <summary>
    /// How much is logged: First writes only fatal errors, errors and exceptions; Second adds warnings;
    /// Third adds information; Fourth writes everything; Disabled writes nothing.
    /// </summary>
    public enum LoggingLevel
    {
        First = 1,
        Second = 2,
        Third = 3,
        Fourth = 4,
        Disabled = 100
    }

    public static class Logger
    {
        private static readonly object s_lock = new object();

        static Logger()
        {
            Level = LoggingLevel.Disabled;
        }

        public static LoggingLevel Level { get; set; }

        public static string LogFolder { get; set; }

        public static string LogFileName { get; set; }

        public static void Info(string message)
        {
            Write(LoggingLevel.Third, "INFO", message);
        }

        public static void Info(string format, params object[] args)
        {
            Write(LoggingLevel.Third, "INFO", string.Format(CultureInfo.InvariantCulture, format, args));
        }

        public static void Warning(string message)
        {
            Write(LoggingLevel.Second, "WARNING", message);
        }

        public static void Error(string message)
        {
            Write(LoggingLevel.First, "ERROR", message);
        }

        public static void Fatal(string message)
        {
            Write(LoggingLevel.First, "FATAL", message);
        }

        public static void Exception(Exception exception)
        {
            Write(LoggingLevel.First, "EXCEPTION", exception.ToString());
        }

        private static void Write(LoggingLevel level, string kind, string message)
        {
            if (Level == LoggingLevel.Disabled || level > Level || string.IsNullOrEmpty(LogFolder) || string.IsNullOrEmpty(LogFileName))
                return;

            string line = string.Format(CultureInfo.InvariantCulture, "{0:yyyy-MM-dd HH:mm:ss.fff} [{1}] {2}{3}", DateTime.Now, kind, message, Environment.NewLine);
            lock (s_lock)
            {
                try
                {
                    Directory.CreateDirectory(LogFolder);
                    File.AppendAllText(Path.Combine(LogFolder, LogFileName), line);
                }
                catch (IOException)
                {
                    // a log that cannot be written must not stop the program
                }
                catch (UnauthorizedAccessException)
                {
                }
            }
        }
    }
}
