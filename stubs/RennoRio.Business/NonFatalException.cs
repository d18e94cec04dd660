// Stand-in for RennoRio.Business.NonFatalException: an error the user can mend; callers show its message.
using System;

namespace RennoRio.Business
{
    public class NonFatalException : Exception
    {
        public NonFatalException(string message) : base(message)
        {
        }
    }
}
