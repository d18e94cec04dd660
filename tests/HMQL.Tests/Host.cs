using System;
using System.IO;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using BelteLin.Modules.Services.HMQL;
using Unity;
using Xunit;

// Mono 6.8 has crashed (SIGSEGV in its class lookup) when the test classes loaded classes on several threads at
// once, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace HMQL.Tests
{
    // The host as the example starts it, over the example's data (player 1/Hero: hands 1001-1008, tournaments
    // 5001-5003, the hand history of game 1001).
    public static class Host
    {
        private static readonly object Lock = new object();
        private static bool started;

        public static HMQLEngine Engine
        {
            get
            {
                lock (Lock)
                {
                    if (!started)
                    {
                        HMQLExample.Program.SetUpHost(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data"), 1, "Hero");
                        started = true;
                    }
                }
                return (HMQLEngine)Singletons.Container.Resolve<IHMQLEngine>();
            }
        }
    }
}
