// The host's part for the BradeBex module: what the host program does at its start, with the host stand-ins: the container
// with the host's services, the Singletons, the module created and initialized, its ribbon tab in the host's ribbon and its layout
// in the host's window. WPF: this compiles here and runs on Windows only.
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Ribbon;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Events.UI;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Filters;
using BelteLin.Infrastructure.Interfaces.UI;
using BelteLin.Infrastructure.Interfaces.UI.Analysis;
using BelteLin.Infrastructure.Interfaces.UI.Controls.ViewModels;
using BelteLin.Modules.Services.Configuration;
using BelteLin.Modules.Services.Poker;
using BelteLin.Modules.UI.BradeBex;
using Composite.Layout;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Presentation.Regions;
using Microsoft.Practices.Composite.Regions;
using Unity;

namespace BradeBexUIExample
{
    /// <summary>The host's application: the module asks it for the selected ribbon tab and whether it is shutting down.</summary>
    public class App : Application, IHMApp
    {
        public bool ShutdownInProgress { get; private set; }
        public RibbonTabs CurrentRibbonTab { get; set; }

        protected override void OnExit(ExitEventArgs e)
        {
            ShutdownInProgress = true;
            base.OnExit(e);
        }

        /// <summary>Usage: BradeBexUIExample [DATA FOLDER [SITE PLAYER]]; the default is the data folder beside the program, site 6, Hero.</summary>
        [STAThread]
        public static void Main(string[] args)
        {
            string data = 0 < args.Length ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            short site = 2 < args.Length ? short.Parse(args[1]) : (short)6;
            string player = 2 < args.Length ? args[2] : "Hero";

            var app = new App();
            var shell = new ContentControl();
            var ribbon = new Ribbon();
            var window = new Window { Title = "BradeBex module", Width = 1200, Height = 800 };
            var layout = new DockPanel();
            DockPanel.SetDock(ribbon, Dock.Top);
            layout.Children.Add(ribbon);
            layout.Children.Add(shell);
            window.Content = layout;

            BradeBexUIModule module = StartHost(data, site, player, shell, window);
            ribbon.Items.Add(module.RibbonTab);

            window.Loaded += (sender, e) =>
            {
                // The host selects the module's tab (the module shows its layout), then loads the player's hands.
                app.CurrentRibbonTab = RibbonTabs.BradeBex;
                Singletons.EventAggregator.GetEvent<RibbonTabSelectedEvent>().Publish(RibbonTabs.BradeBex);
                Singletons.EventAggregator.GetEvent<PlayerHandsLoadedEvent>().Publish(Singletons.PokerManager.CurrentPlayer);
            };
            app.Run(window);
        }

        /// <summary>The host's start: container, Singletons and services over the data folder, then the module created and initialized.</summary>
        public static BradeBexUIModule StartHost(string dataFolder, short site, string player, ContentControl shell, Window mainWindow)
        {
            var container = new UnityContainer();
            var pokerManager = new PokerManager(dataFolder, site, player);
            var configuration = new ConfigurationService { MainWindow = mainWindow };
            var regionManager = new RegionManager(type => container.Resolve(type));
            container.RegisterInstance<IEventAggregator>(new EventAggregator());
            container.RegisterInstance<IPokerManager>(pokerManager);
            container.RegisterInstance<IConfigurationService>(configuration);
            container.RegisterInstance<IHMLogger>(HMLogger.Instance);
            container.RegisterInstance<IRegionManager>(regionManager);
            container.RegisterInstance<ILayoutManager>(new LayoutManager(shell, regionManager));
            container.RegisterInstance<IReportManager>(new ReportManager(pokerManager));
            container.RegisterInstance<IFilterManager>(new FilterManager());
            container.RegisterInstance<IDateRangeFilterViewModel>(new DateRangeFilterViewModel());
            container.RegisterInstance<IFiltersViewModel>(new FiltersViewModel());
            container.RegisterInstance<ICurrentPlayerMenuViewModel>(new CurrentPlayerMenuViewModel());

            Singletons.Container = container;
            Singletons.EventAggregator = container.Resolve<IEventAggregator>();
            Singletons.PokerManager = pokerManager;
            Singletons.ConfigurationService = configuration;
            Singletons.MiniConfigurationService = configuration;
            Folders.BradeBexFolder = Path.Combine(dataFolder, "BradeBex");

            var module = container.Resolve<BradeBexUIModule>();
            module.Initialize();
            return module;
        }
    }
}
