using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using BelteLin.Infrastructure.Enums.Poker;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Events.Import;
using BelteLin.Infrastructure.Events.UI;
using BelteLin.Infrastructure.Interfaces.Poker;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Modules.UI.BradeBex.Licensing;
using BelteLin.Infrastructure;
using Unity;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.Utilities;
using BradeBex.Utilities;

namespace BelteLin.Modules.UI.BradeBex.Views
{
    /// <summary>
    /// Interaction logic for BradeBexView.xaml
    /// </summary>
    public partial class BradeBexView : UserControl, IBradeBexView
    {
        #region Fields (3)

        /// <summary>
        /// Used only to resolve the view model during construction.
        /// </summary>
        readonly IUnityContainer container;
        IBradeBexViewModel viewModel;

        /// <summary>
        /// Starts true so the first display always sets the licence-dependent layout.
        /// </summary>
        private bool updateNeeded = true;
        /// <summary>
        /// Ensures the trial-extension offer is made at most once, on first display.
        /// </summary>
        private bool firstTime = true;

        #endregion Fields

        #region Constructors (1)

        /// <summary>
        /// Initializes a new instance of the <see cref="BradeBexView"/> class.
        /// </summary>
        /// <param name="container">The container.</param>
        public BradeBexView(IUnityContainer container)
        {
            this.container = container;

            InitializeComponent();

            quizView.Visibility = Visibility.Collapsed;

            viewModel = this.container.Resolve<IBradeBexViewModel>();
            DataContext = viewModel;
            viewModel.PropertyChanged += viewModel_PropertyChanged;

            IsVisibleChanged += BradeBexView_IsVisibleChanged;

            Singletons.EventAggregator.GetEvent<LicenseStateChangedEvent>().Subscribe(OnLicenseStateChanged);
            Singletons.EventAggregator.GetEvent<ApplicationClosingEvent>().Subscribe(OnApplicationClosing);

            AllowDrop = true;
        }

        private void BradeBexView_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsVisible)
            {
                if (updateNeeded)
                {
                    // Catches up on licence or hand changes that arrived while the view was
                    // hidden.
                    UpdateView();
                }
                if (firstTime)
                {
                    // The Registered check is implied by the Expired test; only an expired
                    // trial triggers the offer.
                    if (SW2LicenseState.Registered != SW2LicenseManager.Instance.State && SW2LicenseManager.Instance.State == SW2LicenseState.Expired)
                    {
                        LicensingUI.ExtendTrial();
                    }
                    firstTime = false;
                }
            }
        }
        #endregion Constructors

        #region Properties (2)

        /// <summary>
        /// Gets the sit n go wizard tab control.
        /// </summary>
        /// <value>The sit n go wizard tab control.</value>
        public TabControl BradeBexTabControl
        {
            get { return bradeBexTabControl; }
        }
        public Dispatcher MyDispatcher
        {
            get { return Dispatcher; }
        }
        #endregion Properties

        #region Methods (5)

        // Private Eventhandlers (3) 

        /// <summary>
        /// Handles the PropertyChanged event of the viewModel control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.ComponentModel.PropertyChangedEventArgs"/> instance containing the event data.</param>
        private void viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "HandsFound":
                    // When hidden, or when a refresh is already done, the flag is set so the next
                    // display updates instead.
                    if (IsVisible && updateNeeded)
                    {
                        UpdateView();
                    }
                    else
                    {
                        updateNeeded = true;
                    }
                    break;
                case "FilterDescription":
                    // The player name is refreshed on filter changes; with no current player the
                    // old text stays.
                    if (Singletons.PokerManager.CurrentPlayer != null)
                    {
                        txtPlayerName.Text = Singletons.PokerManager.CurrentPlayer.PlayerName + " (" +
                                             Singletons.PokerManager.CurrentPlayer.PokerSite.GetPokerSiteTypeNameAbbreviation()
                                             + ")";
                    }
                    break;
            }
        }

        private void UpdateView()
        {
            // Queued at Background priority, so the layout switch happens after pending UI work
            // and the flag clears only once it has run.
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new Action(() =>
            {
                // Only Registered and Trial show the tabs; every other state shows the pre-release
                // view, and the pretrial view always stays hidden.
                if (SW2LicenseState.Registered == SW2LicenseManager.Instance.State ||
                    SW2LicenseState.Trial == SW2LicenseManager.Instance.State)
                {
                    bradeBexTabControl.Visibility = Visibility.Visible;
                    pretrialView.Visibility = Visibility.Hidden;
                    preReleaseView.Visibility = Visibility.Hidden;
                }
                else
                {
                    bradeBexTabControl.Visibility = Visibility.Hidden;
                    pretrialView.Visibility = Visibility.Hidden;
                    preReleaseView.Visibility = Visibility.Visible;
                }
                // Cleared inside the queued action, so a call made before it runs still sees
                // updateNeeded as true.
                updateNeeded = false;
            }));
        }

        /// <summary>
        /// Handles the Drop event of the TextBlock control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.Windows.DragEventArgs"/> instance containing the event data.</param>
        private void TextBlock_Drop(object sender, DragEventArgs e)
        {
            // A drop without file data publishes null, since the cast with "as" fails quietly.
            Singletons.EventAggregator.GetEvent<ImportFilesCommandEvent>().Publish(e.Data.GetData(DataFormats.FileDrop, true) as string[]);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            // Handles drops anywhere on the control, which AllowDrop in the constructor enables.
            Singletons.EventAggregator.GetEvent<ImportFilesCommandEvent>().Publish(e.Data.GetData(DataFormats.FileDrop, true) as string[]);
        }

        /// <summary>
        /// Called when [license state changed].
        /// </summary>
        /// <param name="state">The state.</param>
        private void OnLicenseStateChanged(SW2LicenseState state)
        {
            // Hidden views defer the layout switch until they become visible.
            if (IsVisible)
            {
                UpdateView();
            }
            else
            {
                updateNeeded = true;
            }
        }

        /// <summary>
        /// Called when [application closing].
        /// </summary>
        /// <param name="args">The args.</param>
        private void OnApplicationClosing(System.ComponentModel.CancelEventArgs args)
        {
        }
        #endregion Methods

        private void bradeBexTabControl_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Forwards the raw selection arguments so other modules can react to tab changes.
            Singletons.EventAggregator.GetEvent<SelectedTabChangedEvent>().Publish(e);
        }
    }
}
