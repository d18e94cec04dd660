// Stand-in for the host program's logger (BelteLin.Infrastructure.HMLogger): writes timestamped lines to the console.
using System;
using System.Diagnostics;

namespace BelteLin.Infrastructure
{
    public enum Feature
    {
        All,
        HighPriority
    }

    public interface IHMLogger
    {
        void Log(string message);
        void Log(string message, Feature feature);
        void Log(Exception ex);
    }

    public class HMLogger : IHMLogger
    {
        private static readonly HMLogger instance = new HMLogger();
        public static HMLogger Instance { get { return instance; } }

        public void Log(string message)
        {
            Log(message, Feature.All);
        }

        public void Log(string message, Feature feature)
        {
            Console.Error.WriteLine("{0:HH:mm:ss} [{1}] {2}", DateTime.Now, feature, message);
        }

        public void Log(Exception ex)
        {
            Log(ex.ToString(), Feature.HighPriority);
        }
    }
}
