using System;
using System.IO;
using RenneNex.Utilities.AppDomainUtils;

namespace RenneNex.LoggingUtility
{
    public static class Logger
    {
        public const string LogFileName = "Log.txt";

        /// <summary>
        /// Appends the message and the exception, with the time, to the tool's log file. A log that
        /// cannot be written is skipped.
        /// </summary>
        public static void WriteLine(string message, Exception exception)
        {
            try
            {
                File.AppendAllText(ApplicationData.GetFilePath(LogFileName),
                    $"{DateTime.Now:yyyy-MM-dd HH:mm:ss} {message}{Environment.NewLine}{exception}{Environment.NewLine}");
            }
            catch
            {
            }
        }
    }
}
