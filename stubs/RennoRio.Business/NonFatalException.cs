// Stand-in for RennoRio.Business.NonFatalException: an error the user can mend; callers show its message.
using System;

namespace RennoRio.Business
{
    public class NonFatalException : Exception
    {
        public NonFatalException(string message) : base(message)
        {
        }

        /// <summary>Writes a line to the log.</summary>
        public static void WriteToLog(string message)
        {
            Logger.WriteLog(message);
        }
    }
}
