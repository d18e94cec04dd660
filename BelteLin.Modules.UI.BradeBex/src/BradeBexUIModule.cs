/*
 * Registers the BradeBex views, view models and quiz services with the Unity container and region
 * manager, and shows the BradeBex layout whenever its ribbon tab is selected. The layout is built
 * and cached on the first activation and then reloaded by name on later ones. Tournament game
 * statuses are cached in a concurrent dictionary keyed by tourney number and game number.
 * BeginAnalyzeGame queues a hand for a lazily started background thread that fills that cache. The
 * two AnalyzeGame overloads compute a status on the caller's thread, from the database or from a
 * supplied hand history string. Until a status has been cached, callers get KnownTourneyGame back.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Windows.Input;
using System.Xml.Linq;
using Composite.Layout;
using IxreTro;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Events.UI;
using BelteLin.Infrastructure.Enums;
using BelteLin.Infrastructure.Enums.Services.BelteLin;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Enums.Services.BradeBex;
using BelteLin.Infrastructure.Interfaces.UI;
using BelteLin.Infrastructure.Interfaces.UI.Ribbon;
using BelteLin.Infrastructure.Interfaces.UI.BradeBex;
using BelteLin.Modules.UI.BradeBex.Graphs;
using BelteLin.Modules.UI.BradeBex.HeroHoleCards;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Modules.UI.BradeBex.Quiz;
using BelteLin.Modules.UI.BradeBex.Ribbon;
using BelteLin.Modules.UI.BradeBex.Tournaments;
using BelteLin.Modules.UI.BradeBex.ViewModels;
using BelteLin.Modules.UI.BradeBex.Views;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Composite.Modularity;
using Microsoft.Practices.Composite.Regions;
using Unity;
using Unity.Lifetime;
using System.Windows.Controls.Ribbon;
using Composite.Layout.Configuration;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.Quiz;
using BradeBex.Poker.Tournaments;
using BradeBex.Quiz;
using BradeBex.Utilities;
using BelteLin.Infrastructure.Logging;
using BelteLin.Infrastructure.Types;
using BelteLin.Modules.UI.BradeBex.CurrentHand;
using BelteLin.Modules.UI.BradeBex.OpponentActions;
using BelteLin.Infrastructure.Interfaces.Services.Configuration;
using BradeBex.Xml.Deserialization;
using BelteLin.Infrastructure.Interfaces.Services.Poker;

namespace BelteLin.Modules.UI.BradeBex
{
    /// <summary>
    /// Module that manages the BradeBex UI.
    /// </summary>
    [Module(ModuleName = "BradeBexUIModule")]
    [ModuleDependency("ConfigurationModule")]
    public class BradeBexUIModule : IBradeBexUIModule, IRibbonTabModule, IModule
    {
        private readonly IUnityContainer container;
        private readonly IRegionManager regionManager;
        /// <summary>
        /// Built lazily by the RibbonTab getter and then returned on every later call.
        /// </summary>
        private RibbonTab ribbonTab;
        /// <summary>
        /// Null until the first ActivateLayout call builds the layout and adds it to the layout
        /// manager; after that it is reused.
        /// </summary>
        private ILayout layout;
        private IConfigurationService config;
        private IHMLogger logger;
        /// <summary>
        /// Status cache keyed as tourney number, a pipe, then game number, so tourney 123 and game
        /// 456 give "123|456". The worker thread and both AnalyzeGame overloads write it, and all
        /// three analysis methods read it.
        /// </summary>
        private ConcurrentDictionary<string, GameStatusDefs> gameStatuses;
        /// <summary>
        /// Hands waiting for the worker. BeginAnalyzeGame enqueues them on the caller's thread and
        /// ComputeGameStatusesAsync dequeues them on its own thread.
        /// </summary>
        private ConcurrentQueue<IHM2RowDisplayHand> gameStatusQueue;
        /// <summary>
        /// Assigned when BeginAnalyzeGame first enqueues a hand. Later enqueues find it non-null
        /// and start no further thread.
        /// </summary>
        private Thread gameStatusThread;
        /// <summary>
        /// Initially sets the Unity container and the region manager for the module.
        /// </summary>
        /// <param name="container"> The unity container.</param>
        /// <param name="regionManager">The region manager.</param>
        public BradeBexUIModule(IUnityContainer container, IRegionManager regionManager, IConfigurationService config, IHMLogger logger)
        {
            this.container = container;
            this.regionManager = regionManager;
            this.config = config;
            this.logger = logger;
            // Concurrent collections are used because the caller's thread and the worker thread
            // both reach the cache and the queue.
            this.gameStatuses = new ConcurrentDictionary<string, GameStatusDefs>();
            this.gameStatusQueue = new ConcurrentQueue<IHM2RowDisplayHand>();
        }

        /// <summary>
        /// Initializes the module and registers any services, views, and so-on that are needed.
        /// </summary>
        public void Initialize()
        {
            // Start time, used only to log how long initialization took.
            var start = DateTime.Now;
            var eventMgr = container.Resolve<IEventAggregator>();
            // Published before registration, so the status bar shows the message while the module
            // loads.
            eventMgr.GetEvent<StatusBarMessageEvent>().Publish(
                new StatusBarMessageEventArgs("Loading Table Scanner module..."));
            logger.Log("BradeBexUIModule loading...");
            // Must run before anything resolves IBradeBexLayout or IBradeBexView, because
            // ActivateLayout depends on these registrations.
            RegisterViewsAndServices();

            var eventMgr2 = container.Resolve<IEventAggregator>();
            // The true argument keeps a strong reference to the handler, so the subscription lasts
            // as long as the event aggregator.
            eventMgr2.GetEvent<RibbonTabSelectedEvent>().Subscribe(OnRibbonTabSelected, true);
            logger.Log("BradeBexUIModule loaded.");
            HMLogger.Instance.Log("BradeBexUIModule loaded in " + (DateTime.Now - start).TotalMilliseconds.ToString("0") + " ms");
        }


        /// <summary>
        /// The internally created ribbon tab which is used in the larger BelteLin ribbon bar.
        /// </summary>
        public RibbonTab RibbonTab
        {
            get
            {
                // The tab is created only once, on first access.
                if (ribbonTab == null)
                {
                    BradeBexRibbonTab ribbon = new BradeBexRibbonTab();
                    // The tab is taken from a BradeBexRibbonTab wrapper instead of being built
                    // here.
                    ribbonTab = ribbon.BradeBexTab;
                    // The Tag marks the tab with its RibbonTabs value.
                    ribbonTab.Tag = RibbonTabs.BradeBex;
                    // Clearing the wrapper's Content detaches its element tree. A WPF element
                    // needs this before it can be placed under another parent, such as the main
                    // ribbon bar.
                    ribbon.Content = null;
                }
                return ribbonTab;
            }
        }

        /// <summary>
        /// When a new ribbon tab is selected, check to see if the selected tab is the BradeBex tab.
        /// If so, show the BradeBex layout.
        /// </summary>
        /// <param name="selectedTab"></param>
        public void OnRibbonTabSelected(RibbonTabs selectedTab)
        {
            // Selecting any other tab does nothing here.
            if (RibbonTabs.BradeBex == selectedTab)
            {
                // The wait cursor covers the first activation, which may build the whole layout.
                // Setting the cursor to null restores the default. ActivateLayout catches its own
                // exceptions, so this reset still runs when it fails.
                config.MainWindow.Cursor = Cursors.Wait;
                ActivateLayout();
                config.MainWindow.Cursor = null;
            }
        }

        /// <summary>
        /// Activates the BradeBex layout if it has already been created.
        /// Otherwise, it creates the layout and then shows it.
        /// </summary>
        public void ActivateLayout()
        {
            // Uses a lock shared through Singletons, so this activation cannot run at the same
            // time as other code holding the same lock.
            lock (Singletons.ActivateLayoutLock)
            {
                try
                {
                    HMLogger.Instance.TimerStart();
                    logger.Log("Activating BradeBexUIModule layout...");
                    var layoutMgr = container.Resolve<ILayoutManager>();
                    // The layout is created only on the first activation. Later calls skip
                    // straight to LoadLayout.
                    if (layout == null)
                    {
                        // Resolved as a container singleton, so every build would get the same
                        // layout control.
                        var tsLayout = container.Resolve<IBradeBexLayout>();

                        layout = new Layout
                        {
                            Name = "BradeBexLayout",
                            Fullname = "BradeBex Layout",
                            Description = "BradeBex layout",
                            ContentControl = tsLayout as System.Windows.Controls.ContentControl
                        };

                        // Binds the region named BradeBexView to whatever is registered for
                        // IBradeBexView.
                        var view = new View
                        {
                            RegionName = "BradeBexView",
                            Type = typeof(IBradeBexView)
                        };

                        layout.Views.Add(view);
                        // Adding the layout to the layout manager is what lets LoadLayout find it
                        // by name below.
                        layoutMgr.Layouts.Add(layout);
                    }

                    // Runs on every activation, both the first and later ones.
                    layoutMgr.LoadLayout(layout.Name);

                }
                catch (Exception ex)
                {
                    // Errors are logged and not rethrown, so tab selection never fails outright.
                    // The finally block pairs TimerEnd with the TimerStart above.
                    HMLogger.Instance.Log(ex.ToString());
                }
                finally
                {
                    HMLogger.Instance.TimerEnd();
                }
            }
        }


        protected void RegisterViewsAndServices()
        {
            var start = DateTime.Now;

                // ContainerControlledLifetimeManager makes each of these resolve to one shared
                // instance per container.
                container.RegisterType<IBradeBexUIModule, BradeBexUIModule>(new ContainerControlledLifetimeManager());
                container.RegisterType<IBradeBexLayout, BradeBexLayout>(new ContainerControlledLifetimeManager());
                container.RegisterType<IBradeBexView, BradeBexView>(new ContainerControlledLifetimeManager());
                container.RegisterType<ICurrentHandViewModel, CurrentHandViewModel>(new ContainerControlledLifetimeManager());
                container.RegisterType<IBradeBexViewModel, BradeBexViewModel>(new ContainerControlledLifetimeManager());
                container.RegisterType<ITournamentsViewModel, TournamentsViewModel>(new ContainerControlledLifetimeManager());
                // Registered without a lifetime manager, so every resolve creates a new
                // QuizOptions.
                container.RegisterType<IQuizOptions, QuizOptions>();
                container.RegisterType<IQuizPersistenceManager, QuizPersistenceManager>(new ContainerControlledLifetimeManager());
                container.RegisterType<IQuizManager, QuizManager>(new ContainerControlledLifetimeManager());

                // register our views with the regions
                regionManager.RegisterViewWithRegion("BradeBexTournamentsView", typeof(TournamentHandsView));
                // Each region name is bound to a view type, which the region manager creates when
                // a region of that name appears.
                regionManager.RegisterViewWithRegion("BradeBexQuizView", typeof(QuizView));
                regionManager.RegisterViewWithRegion("BradeBexQuizzesPanel", typeof(QuizzesPanel));
                regionManager.RegisterViewWithRegion("BradeBexQuizHandsPanel", typeof(QuizHandsPanel));
                regionManager.RegisterViewWithRegion("BradeBexNoQuizzesPanel", typeof(NoQuizzesFoundPanel));
                regionManager.RegisterViewWithRegion("BradeBexCurrentHandView", typeof(CurrentHandView));
                regionManager.RegisterViewWithRegion("BradeBexCustomHandsView", typeof(CustomHandsView));
                regionManager.RegisterViewWithRegion("BradeBexGeneratedHandsView", typeof(GeneratedHandsView));
                regionManager.RegisterViewWithRegion("BradeBexReplayerView", typeof(ReplayerView));
                regionManager.RegisterViewWithRegion("BradeBexHeroHoleCardsView", typeof(HeroHoleCardsView));
                regionManager.RegisterViewWithRegion("BradeBexOpponentHandRangeGraphView", typeof(OpponentHandRangeGraphView));
                regionManager.RegisterViewWithRegion("BradeBexAnalysisSummaryView", typeof(AnalysisSummaryView));
                regionManager.RegisterViewWithRegion("BradeBexQuizAnswerView", typeof(QuizAnswerView));
                regionManager.RegisterViewWithRegion("BradeBexOpponentActionsView", typeof(OpponentActionsView));
                HMLogger.Instance.Log("RegisterViewsAndServices loaded in " + (DateTime.Now - start).TotalMilliseconds.ToString("0") + " ms");
          
        }

        /// <summary>
        /// Returns without waiting. A hand with no cached status is handed to the worker, and the
        /// default is returned, so callers get the real status only on a later call after the
        /// worker has cached it.
        /// </summary>
        public GameStatusDefs BeginAnalyzeGame(IHM2RowDisplayHand playerHand)
        {
            // A null hand or a non-tournament hand returns the default and is never queued.
            if (playerHand == null || !playerHand.IsTourney)
            {
                return GameStatusDefs.KnownTourneyGame;
            }
            var status = GameStatusDefs.KnownTourneyGame;
            // A failed TryGetValue sets status to the enum's default value, not to the value
            // assigned above.
            if (gameStatuses.TryGetValue(playerHand.TourneyNumber + "|" + playerHand.GameNumber, out status))
            {
                return status;
            }
            // Contains scans the pending queue, so a hand still waiting is not added twice. Once
            // the worker dequeues it, the hand can be queued again until its status is cached.
            if (!gameStatusQueue.Contains(playerHand))
            {
                HMLogger.Instance.Log("adding player hand " + playerHand.GameNumber, Feature.SitNGoLogging);
                gameStatusQueue.Enqueue(playerHand);
                if (gameStatusThread == null)
                {
                    gameStatusThread = new Thread(new ThreadStart(ComputeGameStatusesAsync));
                    gameStatusThread.Start();
                }
            }
            // Returned explicitly instead of status, because the failed lookup left status at the
            // enum's default.
            return GameStatusDefs.KnownTourneyGame;
        }

        /// <summary>
        /// Worker loop that handles one queued hand per pass and sleeps a second when the queue is
        /// empty. It stops when Application.Current is null or its ShutdownInProgress flag is set.
        /// That check casts Application.Current, so the application object must implement IHMApp.
        /// </summary>
        private void ComputeGameStatusesAsync()
        {
            while (null != Application.Current && !((IHMApp)Application.Current).ShutdownInProgress)
            {
                try
                {
                    if (0 < gameStatusQueue.Count)
                    {
                        IHM2RowDisplayHand hand;
                        // TryDequeue can still fail if the queue empties after the Count check,
                        // and then the pass simply ends.
                        if (gameStatusQueue.TryDequeue(out hand))
                        {
                            HMLogger.Instance.Log("analyzing hand " + hand.GameNumber, Feature.SitNGoLogging);
                            var gameNumbers = new List<long>();
                            gameNumbers.Add(hand.GameNumber);
                            // Looks up the raw hand history in the database through the
                            // PokerManager singleton, using this one game number.
                            var handHistories = Singletons.PokerManager.DatabaseContext.GetHandHistoriesByGameNumbers(gameNumbers);
                            // If no history is found, nothing is cached and the hand is not queued
                            // again. A later BeginAnalyzeGame call can queue it again.
                            if (0 < handHistories.Count)
                            {
                                // Converts the stored numeric site id into the PokerSiteType enum
                                // that the tournament lookup expects.
                                var site = (PokerSiteType)hand.PokerSite_ID;
                                
                                var data = IxreTro.Hand.GetStandardizedHandString(handHistories[0], string.Empty);
                                
                                var tourney = TournamentManager.Instance.GetTournament(site, hand.TourneyNumber.ToString());
                                // A game already parsed into this tournament is reused. Otherwise
                                // the standardized string is parsed and the new game is added to
                                // the tournament.
                                var game = tourney.Games.Where(g => g.Name == hand.GameNumber.ToString()).FirstOrDefault();
                                if (null == game)
                                {
                                    game = HMParser.ParseHandHistory(data);
                                    tourney.Games.Add(game);
                                }
                                // Status is judged from the hero's hole cards, turned into a
                                // string.
                                var status = game.GetStatus(DeckUtil.CardsToString(game.Hero.HoleCards));
                                // Once cached, later BeginAnalyzeGame calls for this hand return
                                // this status at once.
                                gameStatuses[hand.TourneyNumber + "|" + hand.GameNumber] = status;
                            }
                        }
                    }
                    else
                    {
                        Thread.Sleep(1000);
                    }
                }
                catch (Exception ex)
                {
                    // Any error is logged and the loop goes on. The failing hand has already been
                    // dequeued, so it is dropped.
                    HMLogger.Instance.Log(ex.ToString());
                }
            }
        }

        public GameStatusDefs AnalyzeGame(IHM2PlayerHand playerHand)
        {
            // Effective stack in big blinds, truncated by the int cast. For example, 150000 cents
            // gives 1500, and with a big blind of 100 that is 15. A big blind of zero makes the
            // decimal division throw, and this runs before the try.
            var bigBlindsInStack = (int)((.01M * playerHand.EffectiveStackSizeInCents) / playerHand.HandBigBlindSize);
            // Stacks deeper than the configured maximum get the default without analysis, and
            // nothing is cached for them.
            if (Singletons.ConfigurationService.MaximumQualifiedStackSize < bigBlindsInStack)
            {
                return GameStatusDefs.KnownTourneyGame;
            }
            GameStatusDefs status = GameStatusDefs.KnownTourneyGame;
            try
            {
                string tourneyId = playerHand.TourneyData.TourneyNumber;
                var pokerSite = playerHand.PokerSiteType;
                string dcGameId = playerHand.GameNumber.ToString();
                // A cache hit returns immediately, without touching the database.
                if (gameStatuses.TryGetValue(tourneyId + "|" + dcGameId, out status))
                {
                    return status;
                }
                HMLogger.Instance.TimerStart();
                var gameNumbers = new List<long>();
                // The game number is converted to a string and back to a long for the database
                // query.
                gameNumbers.Add(long.Parse(dcGameId));
                // fetch the raw hand
                var dbManager = container.Resolve<IPokerManager>();
                // An empty result makes results[0] throw below, and the catch logs it.
                var results = dbManager.DatabaseContext.GetHandHistoriesByGameNumbers(gameNumbers);
                // parse it into an XDoc...
                var sngHandHistories = new List<string>() { results[0] };
                // The standardized hand XML is wrapped under a HandHistories root, so the parser
                // is given a whole document.
                var xDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
                var xRootNode = new XElement("HandHistories");
                xDoc.Add(xRootNode);
                var handData = new IxreTro.Hand(sngHandHistories[0], string.Empty);
                XNode xHand = XElement.Parse(handData.StandardizedHandString);
                xRootNode.Add(xHand);
                // ...so it can be parsed...
                HMParser.ParseHandHistory(xDoc);
                // find the tourney and game out of the processor...
                var tournament = TournamentManager.Instance.GetTournament(pokerSite, tourneyId);
                // Games are matched by Name against the game number in its string form.
                var game = tournament.Games.Where(g => g.Name == dcGameId).FirstOrDefault();
                // ...and get its status
                if (null != game)
                {
                    // Caching here means a repeat call returns at the cache check above.
                    status = game.GetStatus(DeckUtil.CardsToString(game.Hero.HoleCards));
                    gameStatuses[tourneyId + "|" + dcGameId] = status;
                }

                HMLogger.Instance.TimerEnd();
            }
            catch (Exception ex)
            {
                HMLogger.Instance.Log(ex.ToString());
            }
            return status;
        }

        /// <summary>
        /// Same flow as the overload above, except the raw hand history is supplied by the caller
        /// instead of fetched from the database.
        /// </summary>
        public GameStatusDefs AnalyzeGame(IHM2PlayerHand playerHand, string handHistory)
        {
            // Same stack filter as the other overload. For example, 80000 cents gives 800, and
            // with a big blind of 50 that is 16 big blinds.
            var bigBlindsInStack = (int)( (.01M * playerHand.EffectiveStackSizeInCents) / playerHand.HandBigBlindSize);
            if (Singletons.ConfigurationService.MaximumQualifiedStackSize < bigBlindsInStack)
            {
                return GameStatusDefs.KnownTourneyGame;
            }
            GameStatusDefs status = GameStatusDefs.KnownTourneyGame;
            IGame game = null;
            try
            {
                string tourneyId = playerHand.TourneyData.TourneyNumber;
                var pokerSite = playerHand.PokerSiteType;
                string dcGameId = playerHand.GameNumber.ToString();
                if (gameStatuses.TryGetValue(tourneyId + "|" + dcGameId, out status))
                {
                    return status;
                }
                HMLogger.Instance.TimerStart();
                var gameNumbers = new List<long>();
                gameNumbers.Add(long.Parse(dcGameId));
                // fetch the raw hand
                var dbManager = container.Resolve<IPokerManager>();
                // The supplied text takes the place of a database result.
                var results = new List<string>() { handHistory };
                // parse it into an XDoc...
                var sngHandHistories = new List<string>() { results[0] };
                var xDoc = new XDocument(new XDeclaration("1.0", "utf-8", "yes"));
                var xRootNode = new XElement("HandHistories");
                xDoc.Add(xRootNode);
                // The supplied text is standardized before the XML step, so it is expected in
                // whatever raw format the Hand class reads.
                var handData = new IxreTro.Hand(sngHandHistories[0], string.Empty);
                XNode xHand = XElement.Parse(handData.StandardizedHandString);
                xRootNode.Add(xHand);
                // ...so it can be parsed...
                HMParser.ParseHandHistory(xDoc);
                // find the tourney and game out of the processor...
                var tournament = TournamentManager.Instance.GetTournament(pokerSite, tourneyId);
                // A null here means the parse produced no game with this name, and no status is
                // cached.
                game = tournament.Games.Where(g => g.Name == dcGameId).FirstOrDefault();
                // ...and get its status
                if (null != game)
                {
                    status = game.GetStatus(DeckUtil.CardsToString(game.Hero.HoleCards));
                    gameStatuses[tourneyId + "|" + dcGameId] = status;
                }

                HMLogger.Instance.TimerEnd();
            }
            catch (Exception ex)
            {
                // Errors are logged, and whatever status holds at that point is returned.
                HMLogger.Instance.Log(ex.ToString());
            }
            return status;
        }
    }
}
