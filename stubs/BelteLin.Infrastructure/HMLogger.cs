// Stand-in for the host program's logger (BelteLin.Infrastructure.HMLogger): writes timestamped lines to the console.
using System;
using System.Collections.Generic;
using System.Diagnostics;

namespace BelteLin.Infrastructure
{
    public enum Feature
    {
        All,
        HighPriority,
        BradeBex,
        SitNGoLogging,
        PokerSites,
        Wizard,
        Poker,
        Optimization,
        Analysis,
        PokerAnalysis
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

        /// <summary>
        /// Features whose lines are written; the per-feature trace features (Analysis, Poker, ...)
        /// are off until a host switches them on.
        /// </summary>
        public HashSet<Feature> EnabledFeatures { get; } = new HashSet<Feature> { Feature.All, Feature.HighPriority };

        public void Log(string message, Feature feature)
        {
            if (EnabledFeatures.Contains(feature))
                Console.Error.WriteLine("{0:HH:mm:ss} [{1}] {2}", DateTime.Now, feature, message);
        }

        [ThreadStatic]
        private static Stack<Stopwatch> timers;

        public void TimerStart()
        {
            (timers ?? (timers = new Stack<Stopwatch>())).Push(Stopwatch.StartNew());
        }

        /// <summary>Logs the time since the matching TimerStart on this thread.</summary>
        public void TimerEnd()
        {
            if (timers != null && 0 < timers.Count)
                Log(string.Format("Timer: {0} ms", timers.Pop().ElapsedMilliseconds), Feature.Optimization);
        }

        public void Log(Exception ex)
        {
            Log(ex.ToString(), Feature.HighPriority);
        }
    }
}
