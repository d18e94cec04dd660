// Stand-in for RennoRio.Business.Logger: appends a timed line to "NoteCaddy LOG.txt" (errors to "NoteCaddy error_log.txt")
// in GlobalController.OutputPath; debug lines only while verbose logging is on.
using System;
using System.IO;

namespace RennoRio.Business
{
    public static class Logger
    {
        private static readonly object fileLock = new object();

        public static void WriteLog(string message)
        {
            Append("NoteCaddy LOG.txt", message);
        }

        public static void WriteError(string message)
        {
            Append("NoteCaddy error_log.txt", message);
        }

        public static void WriteDebug(string message)
        {
            if (GlobalController.IsVerboseLogging)
            {
                Append("NoteCaddy LOG.txt", message);
            }
        }

        /// <summary>Lines are written as they come, so there is nothing held back to flush.</summary>
        public static void FlushLogs(object state)
        {
        }

        public static void FlushLogs()
        {
        }

        private static void Append(string fileName, string message)
        {
            lock (fileLock)
            {
                try
                {
                    File.AppendAllText(Path.Combine(GlobalController.OutputPath ?? "", fileName),
                                       DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
                }
                catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
                {
                    // A log that cannot be written does not stop what is being logged.
                }
            }
        }
    }
}
