using System;
using System.IO;
using BelteLin.Infrastructure;
using BelteLin.Modules.Services.Poker;
using Microsoft.Practices.Composite.Events;
using Xunit;

// The module keeps process-wide state (Singletons, the tournament manager), so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BradeBexUI.Tests
{
    // The host's services the module's non-WPF classes reach, as the example sets them up: the event aggregator, the poker manager
    // over the example's data (player 6/Hero, tournament 555 tagged "4-max SNG", game 7001) and the module's data folder in a fresh temporary folder.
    public static class Host
    {
        public static readonly string Data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");

        public static void Start()
        {
            Singletons.PokerManager = new PokerManager(Data, 6, "Hero");
            Singletons.EventAggregator = new EventAggregator();
            Folders.BradeBexFolder = Path.Combine(Path.GetTempPath(), "bradebexui-tests-" + Guid.NewGuid().ToString("N"));
            HMLogger.Instance.EnabledFeatures.Clear();
        }
    }
}
