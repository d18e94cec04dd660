/*
 * Polls the running processes on a timer and publishes a started or stopped event when a watched
 * site's client changes state. A single instance is created on first use of the class; it checks
 * once in its constructor, then every 5000 ms on a thread-pool timer. Timer callbacks and readers
 * share the running list under a lock, and readers get a copy.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Modules.UI.BradeBex.Events;

namespace BelteLin.Modules.UI.BradeBex.Utilities
{
    /// <summary>
    /// Watches for the poker client programs whose sites forbid live analysis (PokerStars). Every few seconds it looks at the
    /// running processes and publishes PokerClientStartedEvent or PokerClientStoppedEvent when a client starts or stops.
    /// </summary>
    public class PokerClientWatcher
    {
        private static readonly PokerClientWatcher instance = new PokerClientWatcher();

        private static readonly Dictionary<PokerSiteType, string> clientProcessNames = new Dictionary<PokerSiteType, string>
        {
            { PokerSiteType.PokerStars, "PokerStars" },
        };

        private readonly List<PokerSiteType> runningPokerClients = new List<PokerSiteType>();
        private readonly Timer timer;

        private PokerClientWatcher()
        {
            // The first check runs before Instance can be read, so the list is already filled; a
            // client running at that moment is published as started.
            Update(null);
            // The field holds the only reference to the timer.
            timer = new Timer(Update, null, 5000, 5000);
        }

        public static PokerClientWatcher Instance
        {
            get { return instance; }
        }

        /// <summary>The sites whose client was running at the last look.</summary>
        public List<PokerSiteType> RunningPokerClients
        {
            get
            {
                lock (runningPokerClients)
                {
                    // The copy lets callers enumerate while later timer callbacks change the list.
                    return new List<PokerSiteType>(runningPokerClients);
                }
            }
        }

        private void Update(object state)
        {
            foreach (var client in clientProcessNames)
            {
                bool running = 0 < Process.GetProcessesByName(client.Value).Length;
                lock (runningPokerClients)
                {
                    // With no change there is no event, so each start or stop is published once.
                    if (running == runningPokerClients.Contains(client.Key))
                        continue;
                    if (running)
                        runningPokerClients.Add(client.Key);
                    else
                        runningPokerClients.Remove(client.Key);
                }
                // Events are published outside the lock. They are skipped while the aggregator is
                // null, but the list still changes, so a change seen then is not published later.
                if (null != Singletons.EventAggregator)
                {
                    if (running)
                        Singletons.EventAggregator.GetEvent<PokerClientStartedEvent>().Publish(client.Key);
                    else
                        Singletons.EventAggregator.GetEvent<PokerClientStoppedEvent>().Publish(client.Key);
                }
            }
        }
    }
}
