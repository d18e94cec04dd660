// The host's part for HMQL: the host program would register the engine and its services in its container at
// start; this example does the same with the host stand-ins, then runs one query or serves the API pipe.
using System;
using System.ComponentModel;
using System.IO;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Events.UI;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Modules.Services.HMQL;
using BelteLin.Modules.Services.Poker;
using BelteLin.Modules.Services.Poker.Stats;
using Microsoft.Practices.Composite.Events;
using Unity;
using Unity.Lifetime;

namespace HMQLExample
{
    public static class Program
    {
        private const string Usage = "usage: HMQLExample [--data FOLDER] [--player SITE NAME] (--server | QUERY)";

        public static int Main(string[] args)
        {
            string data = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            short site = 1;
            string player = "Hero";
            bool playerGiven = false, server = false;
            string query = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--data" && i + 1 < args.Length) data = args[++i];
                else if (args[i] == "--player" && i + 2 < args.Length) { site = short.Parse(args[++i]); player = args[++i]; playerGiven = true; }
                else if (args[i] == "--server") server = true;
                else query = args[i];
            }
            if (!server && query == null)
            {
                Console.Error.WriteLine(Usage);
                return 2;
            }

            SetUpHost(data, site, player);
            if (server)
            {
                var apiServer = Singletons.Container.Resolve<IHMQLServer>();
                apiServer.Start();
                Console.WriteLine("Serving HMQL queries on the HM2API named pipe; press Enter to stop.");
                Console.ReadLine();
                // Closing the application stops the server through its ApplicationClosingEvent subscription.
                Singletons.EventAggregator.GetEvent<ApplicationClosingEvent>().Publish(new CancelEventArgs());
                // The server's worker looks for the stop every quarter second; let it end before the process does.
                System.Threading.Thread.Sleep(1000);
                return 0;
            }

            var engine = (HMQLEngine)Singletons.Container.Resolve<IHMQLEngine>();
            IHMQLResult result = playerGiven ? engine.ExecuteQuery(query, site, player) : engine.ExecuteQuery(query);
            Console.WriteLine(result);
            return result is HMQLFailureResult ? 1 : 0;
        }

        /// <summary>The host's start: the container, the event aggregator and the poker manager with the player selected.</summary>
        public static void SetUpHost(string dataFolder, short site, string player)
        {
            var pokerManager = new PokerManager(dataFolder, site, player);
            var container = new UnityContainer();
            container.RegisterInstance<IPokerManager>(pokerManager);
            container.RegisterType<IStatDirectory, StatDirectory>(new ContainerControlledLifetimeManager());
            container.RegisterType<IHMQLEngine, HMQLEngine>();
            container.RegisterType<IHMQLServer, APIServer>(new ContainerControlledLifetimeManager());
            Singletons.Container = container;
            Singletons.EventAggregator = new EventAggregator();
            Singletons.PokerManager = pokerManager;
        }
    }
}
