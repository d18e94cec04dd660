// Stand-in for RennoRio.Business.Logger: appends a timed line to "NoteCaddy LOG.txt" in GlobalController.OutputPath.
using System;
using System.IO;

namespace RennoRio.Business
{
    public static class Logger
    {
        private static readonly object fileLock = new object();

        public static void WriteLog(string message)
        {
            lock (fileLock)
            {
                File.AppendAllText(Path.Combine(GlobalController.OutputPath ?? "", "NoteCaddy LOG.txt"),
                                   DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + " " + message + Environment.NewLine);
            }
        }
    }
}
