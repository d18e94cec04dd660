// Stand-in for the host program's global services (BelteLin.Infrastructure.Singletons), set by the host's start.
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using Microsoft.Practices.Composite.Events;
using Unity;

namespace BelteLin.Infrastructure
{
    public static class Singletons
    {
        public static IUnityContainer Container { get; set; }
        public static IEventAggregator EventAggregator { get; set; }
        public static IPokerManager PokerManager { get; set; }
        public static IConfigurationService ConfigurationService { get; set; }
        public static IMiniConfigurationService MiniConfigurationService { get; set; }
        /// <summary>Held while a module activates its layout, so one layout loads at a time.</summary>
        public static readonly object ActivateLayoutLock = new object();
    }
}
