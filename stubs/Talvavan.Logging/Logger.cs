// Stand-in for the maker's logging library Talvavan.Logging, written from the program's calls:
// a small file logger, one timestamped line per call with its level.
using System;
using System.Diagnostics;
using System.IO;
using Talvavan.CommonUtils;

namespace Talvavan.Logging
{
    /// <summary>
    /// Writes the program's debug log into Constants.PcatDebugLogsFolder(). Nothing is written
    /// before Initialize or after Stop.
    /// </summary>
    public static class Logger
    {
        /// <summary>
        /// Message types of the activity log, compared as text by PCATAppForm.ActivityLogg.
        /// </summary>
        public const string STATUS = "STATUS";
        public const string ERROR = "ERROR";

        private static readonly object logLock = new object();
        private static StreamWriter logWriter;

        /// <summary>
        /// The log file is named after the application, with the start time and process id, so
        /// that two running instances never share a file.
        /// </summary>
        public static void Initialize(string applicationName)
        {
            lock (logLock)
            {
                logWriter?.Dispose();
                string logFile = Path.Combine(Constants.PcatDebugLogsFolder(),
                    $"{applicationName}_{DateTime.Now:yyyyMMdd_HHmmss}_{Process.GetCurrentProcess().Id}.log");
                logWriter = new StreamWriter(logFile, true) { AutoFlush = true };
            }
        }

        public static void LogInfo(string message) => Write("INFO", message);

        public static void LogDebug(string message) => Write("DEBUG", message);

        public static void LogError(string message) => Write("ERROR", message);

        /// <summary>
        /// The exception may be null, for example when an unhandled exception object is not an
        /// Exception.
        /// </summary>
        public static void LogException(Exception ex, string message = "Exception")
        {
            Write("EXCEPTION", message + " - " + (ex?.ToString() ?? "(no exception object)"));
        }

        public static void Stop()
        {
            lock (logLock)
            {
                logWriter?.Flush();
                logWriter?.Dispose();
                logWriter = null;
            }
        }

        private static void Write(string level, string message)
        {
            lock (logLock)
            {
                logWriter?.WriteLine($"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} [{level,-9}] {message}");
            }
        }
    }
}
