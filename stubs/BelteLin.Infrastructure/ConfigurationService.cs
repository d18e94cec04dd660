// Stand-in for the host program's configuration service interface (Singletons.ConfigurationService) and for its configuration module's
// service (BelteLin.Modules.Services.Configuration.ConfigurationService), which holds the settings in memory.
using System.Collections.Generic;
using System.Globalization;
using System.Windows;

namespace BelteLin.Infrastructure
{
    public interface IConfigurationService
    {
        // Called by the HMQL report view: the columns of the hands grid.
        List<string> HandsViewColumns { get; }

        // Called by the BradeBex module.
        Window MainWindow { get; }
        /// <summary>The deepest effective stack, in big blinds, that the analysis grades.</summary>
        int MaximumQualifiedStackSize { get; }
        string Theme { get; }
        string CurrentCulture { get; }
        bool ShowConnectToServerConfirmation { get; set; }
        bool ShowOvercallsInOpponentActionsView { get; set; }
    }

    /// <summary>The few settings the host reads before its configuration service is up.</summary>
    public interface IMiniConfigurationService
    {
        string Theme { get; }
    }
}

namespace BelteLin.Modules.Services.Configuration
{
    using BelteLin.Infrastructure;

    /// <summary>Settings held in memory, as a host starts them.</summary>
    public class ConfigurationService : IConfigurationService, IMiniConfigurationService
    {
        public List<string> HandsViewColumns { get; set; } = new List<string>();
        public Window MainWindow { get; set; }
        public int MaximumQualifiedStackSize { get; set; } = 20;
        public string Theme { get; set; } = "Light";
        public string CurrentCulture { get; set; } = CultureInfo.CurrentCulture.Name;
        public bool ShowConnectToServerConfirmation { get; set; } = true;
        public bool ShowOvercallsInOpponentActionsView { get; set; }
    }
}
