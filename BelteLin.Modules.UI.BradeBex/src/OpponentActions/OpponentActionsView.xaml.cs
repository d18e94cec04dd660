/*
 * Code-behind that shows opponent actions in three list views (preflop, hero push and hero fold),
 * each inside an expander, and keeps them in step with OpponentActionsViewModel. Loading and the
 * OpponentModelChangedEvent call UpdateOpponentActions, which rebinds all three lists while
 * ignorePropertChangedEvents is set; single property changes rebind one list or move the
 * selection. Selection is shared: picking a row sets the view model's SelectedAction and clears
 * the other lists' selections unless their selected row has the same Path, with
 * inOnSelectedRowsChanged guarding against reentry. Clicking an editable Range% cell opens a hand
 * range editor whose result is written to the current game.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using Microsoft.Practices.Composite.Presentation.Events;
using BelteLin.HMListView;
using BelteLin.HMListView.Events;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Utilities;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BelteLin.Modules.UI.BradeBex.Windows;
using Unity;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.UI;

namespace BelteLin.Modules.UI.BradeBex.OpponentActions
{
    /// <summary>
    ///   Interaction logic for OpponentActionsView.xaml
    /// </summary>
    public partial class OpponentActionsView : UserControl
    {
        private readonly IUnityContainer container;
        private OpponentActionsViewModel viewModel;
        /// <summary>
        /// Set while UpdateOpponentActions rebinds the lists. viewModel_PropertyChanged and
        /// OnSelectedRowsChanged check it and do nothing while it is set.
        /// </summary>
        private bool ignorePropertChangedEvents;
        /// <summary>
        /// True while OnSelectedRowsChanged runs. Reentrant calls caused by its own deselections
        /// are dropped, and viewModel_PropertyChanged does not copy SelectedAction back into the
        /// lists during that time.
        /// </summary>
        private bool inOnSelectedRowsChanged;
        /// <summary>
        /// Compared with the current hand's game in OnListView_CellClicked; the editor opens only
        /// when the two differ.
        /// </summary>
        private IGame currentGame = null;

        public OpponentActionsViewModel ViewModel
        {
            get { return viewModel; }
        }

        public OpponentActionsView(IUnityContainer container)
        {
            this.container = container;

            // view model
            viewModel = new OpponentActionsViewModel(this);
            // DataContext is set before InitializeComponent, so the XAML bindings resolve against
            // the view model from the start. The named list views and expanders exist only after
            // InitializeComponent, so column setup and event hookup come after it.
            DataContext = viewModel;

            InitializeComponent();

            // hook up events
            viewModel.PropertyChanged += new PropertyChangedEventHandler(viewModel_PropertyChanged);
            // All three lists are rebuilt whenever the opponent model changes.
            Singletons.EventAggregator.GetEvent<OpponentModelChangedEvent>().Subscribe(new Action<OpponentModelChangedEventArgs>(OnOpponentModelChanged));

            //Initialize the list view columns
            InitializeColumns(preflopActionsListView, false);
            InitializeColumns(heroPushListView, true);
            InitializeColumns(heroFoldListView, true);

            // All three lists share one selection handler, so at most one row across them stays
            // selected unless rows share a Path.
            preflopActionsListView.SelectedRowsChanged += new HMListView.HMListView.SelectedRowsChangedEventHandler(OnSelectedRowsChanged);
            heroPushListView.SelectedRowsChanged += new HMListView.HMListView.SelectedRowsChangedEventHandler(OnSelectedRowsChanged);
            heroFoldListView.SelectedRowsChanged += new HMListView.HMListView.SelectedRowsChangedEventHandler(OnSelectedRowsChanged);

            preflopActionsListView.AllowCellClick += new HMListView.HMListView.AllowCellClickEventHandler(OnListView_AllowCellClick);
            heroPushListView.AllowCellClick += new HMListView.HMListView.AllowCellClickEventHandler(OnListView_AllowCellClick);
            heroFoldListView.AllowCellClick += new HMListView.HMListView.AllowCellClickEventHandler(OnListView_AllowCellClick);
            
            preflopActionsListView.CellClicked += new HMListView.HMListView.CellClickedEventHandler(OnListView_CellClicked);
            heroPushListView.CellClicked += new HMListView.HMListView.CellClickedEventHandler(OnListView_CellClicked);
            heroFoldListView.CellClicked += new HMListView.HMListView.CellClickedEventHandler(OnListView_CellClicked);

            preFlopActionsExpander.Expanded += new RoutedEventHandler(OnExpander_ExpandedOrCollapsed);
            preFlopActionsExpander.Collapsed += new RoutedEventHandler(OnExpander_ExpandedOrCollapsed);
            heroPushExpander.Expanded += new RoutedEventHandler(OnExpander_ExpandedOrCollapsed);
            heroPushExpander.Collapsed += new RoutedEventHandler(OnExpander_ExpandedOrCollapsed);
            heroFoldExpander.Expanded += new RoutedEventHandler(OnExpander_ExpandedOrCollapsed);
            heroFoldExpander.Collapsed += new RoutedEventHandler(OnExpander_ExpandedOrCollapsed);

            // The first fill waits for Loaded, because UpdateOpponentActions does nothing while
            // the view is not visible.
            Loaded += new RoutedEventHandler(OpponentActionsView_Loaded);
        }

        private void OnListView_AllowCellClick(CellClickEventArgs args)
        {
            // Only column 1 is clickable, which is Range%, the second column added by
            // InitializeColumns. It is clickable only on rows that are IUIOpponentAction with
            // AllowEditHandRange set. For example, a click on the Action column (index 0) is
            // refused.
            args.Allow = 1 == args.ColumnIndex && args.Source.Items[args.RowIndex] is IUIOpponentAction && ((IUIOpponentAction)args.Source.Items[args.RowIndex]).AllowEditHandRange;
        }

        private void OnListView_CellClicked(CellClickEventArgs args)
        {
            try
            {
                // The current hand's view model is resolved from the container on each click. The
                // editor opens only when that game exists and differs from currentGame.
                var currentHandViewModel = Singletons.Container.Resolve<ICurrentHandViewModel>();
                if (currentHandViewModel.Game != null && currentGame != currentHandViewModel.Game)
                {
                    // The list's selected item is the action to edit; its Path tells the game
                    // which opponent action the ranges apply to.
                    IUIOpponentAction selectedAction = ((Selector)args.Source).SelectedItem as IUIOpponentAction;

                    OpponentHandRangeEditor editor = new OpponentHandRangeEditor(currentHandViewModel.Game, selectedAction.Path);
                    // The dialog is centred on the mouse position, converted to screen
                    // coordinates.
                    CenterDialog(editor, this.PointToScreen(Mouse.GetPosition(this)));
                    var result = editor.ShowDialog();
                    // ShowDialog returns a nullable bool. Only an explicit true writes the include
                    // and exclude ranges back to the game; false or null changes nothing.
                    if (result.HasValue && result.Value)
                    {
                        // update the opponent using the action
                        currentHandViewModel.Game.SetOpponentHandRange(selectedAction.Path, editor.IncludeHandRange, editor.ExcludeHandRange);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while opening the editor or applying its result is shown to the user
                // and logged with its message and stack trace, instead of leaving the click
                // handler.
                MessageBox.Show(ex.Message, "Error", MessageBoxButton.OK, MessageBoxImage.Hand);
                HMLogger.Instance.Log(ex.Message);
                HMLogger.Instance.Log(ex.StackTrace);
            }
        }

        private void OnSelectedRowsChanged(System.Collections.IList selectedRows)
        {
            // if this call is reentrant, we can drop it
            // also ignore selected rows changed events if we are updating the contents of the list views
            if (inOnSelectedRowsChanged || ignorePropertChangedEvents || viewModel.UpdatingOpponentActions) return;

            try
            {
                inOnSelectedRowsChanged = true;

                // Only the first selected row becomes the shared selection. An empty selection
                // leaves SelectedAction as it was.
                if (0 < selectedRows.Count)
                {
                    viewModel.SelectedAction = selectedRows[0] as IUIAction;
                }

                // de-select in the to other list views
                // note try to avoid de-seslecting in the same list we just de-seslected a row
                if (null != preflopActionsListView.SelectedItem)
                {
                    // Lists are compared by action Path, not by reference, so a list whose
                    // selected row has the new action's Path keeps it while the others are
                    // cleared. For example, selecting path X in the hero push list clears a
                    // preflop row with path Y.
                    IUIAction action = (preflopActionsListView.SelectedItem) as IUIAction;
                    if (action.Path != viewModel.SelectedAction.Path)
                    {
                        preflopActionsListView.SelectedItem = null;
                    }
                }

                if (null != heroPushListView.SelectedItem)
                {
                    IUIAction action = (heroPushListView.SelectedItem) as IUIAction;
                    if (action.Path != viewModel.SelectedAction.Path)
                    {
                        heroPushListView.SelectedItem = null;
                    }
                }

                if (null != heroFoldListView.SelectedItem)
                {
                    IUIAction action = (heroFoldListView.SelectedItem) as IUIAction;
                    if (action.Path != viewModel.SelectedAction.Path)
                    {
                        heroFoldListView.SelectedItem = null;
                    }
                }
            }
            finally
            {
                // Reset in finally, so an exception cannot leave every later selection change
                // being dropped.
                inOnSelectedRowsChanged = false;
            }
        }

        /// <summary>
        /// An expanded expander is sized to its list view's CalculatedHeight; a collapsed one gets
        /// NaN, which WPF treats as automatic height.
        /// </summary>
        private void OnExpander_ExpandedOrCollapsed(object sender, RoutedEventArgs e)
        {
            if (sender is Expander)
            {
                Expander expander = sender as Expander;
                // FindChild looks inside the expander for its list view; an expander without one
                // is left unchanged.
                HMListView.HMListView child = (HMListView.HMListView)UIHelper.FindChild(expander, typeof(HMListView.HMListView));
                if (null != child)
                {
                    expander.Height = (expander.IsExpanded ? child.CalculatedHeight : Double.NaN);
                }
            }
        }

        private void OpponentActionsView_Loaded(object sender, RoutedEventArgs e)
        {
            UpdateOpponentActions();
        }

        private void viewModel_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Acts only when the view is loaded and visible and not inside UpdateOpponentActions,
            // so changes raised while it is hidden or during a full rebuild are skipped.
            if (IsLoaded && IsVisible && !ignorePropertChangedEvents)
            {
                if ("ShowOvercalls" == e.PropertyName)
                {
                    // Toggling overcalls rebuilds all three lists.
                    UpdateOpponentActions();
                }
                else if ("PreflopActions" == e.PropertyName)
                {
                    preflopActionsListView.ItemsSource = viewModel.PreflopActions;
                    // The last preflop action is selected by default; an empty list clears the
                    // selection.
                    preflopActionsListView.SelectedItem = 0 < preflopActionsListView.Items.Count ? preflopActionsListView.Items[preflopActionsListView.Items.Count - 1] : null;
                    preFlopActionsExpander.Height = (preFlopActionsExpander.IsExpanded ? preflopActionsListView.CalculatedHeight : Double.NaN);
                }
                else if ("HeroPushActions" == e.PropertyName)
                {
                    heroPushListView.ItemsSource = viewModel.HeroPushActions;
                    // Hero lists are rebound with no selection.
                    heroPushListView.SelectedItem = null;
                    heroPushExpander.Height = (heroPushExpander.IsExpanded ? heroPushListView.CalculatedHeight : Double.NaN);
                }
                else if ("HeroFoldActions" == e.PropertyName)
                {
                    heroFoldListView.ItemsSource = viewModel.HeroFoldActions;
                    heroFoldListView.SelectedItem = null;
                    heroFoldExpander.Height = (heroFoldExpander.IsExpanded ? heroFoldListView.CalculatedHeight : Double.NaN);
                }
                else if ("SelectedAction" == e.PropertyName && !inOnSelectedRowsChanged)
                {
                    // Copies a SelectedAction set elsewhere into the lists by matching Path. A
                    // list with no match gets null from FirstOrDefault, which clears its
                    // selection.
                    var action = preflopActionsListView.Items.Cast<IUIAction>().Where((a) => { return a.Path == ViewModel.SelectedAction.Path; }).FirstOrDefault();
                    preflopActionsListView.SelectedItem = action;

                    action = heroPushListView.Items.Cast<IUIAction>().Where((a) => { return a.Path == ViewModel.SelectedAction.Path; }).FirstOrDefault();
                    heroPushListView.SelectedItem = action;

                    action = heroFoldListView.Items.Cast<IUIAction>().Where((a) => { return a.Path == ViewModel.SelectedAction.Path; }).FirstOrDefault();
                    heroFoldListView.SelectedItem = action;
                }
            }
        }

        private void UpdateOpponentActions()
        {
            // ignore if view model is null or we are not visible
            if (null != viewModel && IsVisible)
            {
                try
                {
                    // Suppresses viewModel_PropertyChanged and OnSelectedRowsChanged while the
                    // three lists are rebound, cleared and resized.
                    ignorePropertChangedEvents = true;

                    preflopActionsListView.ItemsSource = viewModel.PreflopActions;
                    preflopActionsListView.SelectedItem = null;
                    preFlopActionsExpander.Height = (preFlopActionsExpander.IsExpanded ? preflopActionsListView.CalculatedHeight : Double.NaN);
                    
                    heroPushListView.ItemsSource = viewModel.HeroPushActions;
                    heroPushListView.SelectedItem = null;
                    heroPushExpander.Height = (heroPushExpander.IsExpanded ? heroPushListView.CalculatedHeight : Double.NaN);
                    
                    heroFoldListView.ItemsSource = viewModel.HeroFoldActions;
                    heroFoldListView.SelectedItem = null;
                    heroFoldExpander.Height = (heroFoldExpander.IsExpanded ? heroFoldListView.CalculatedHeight : Double.NaN);
                }
                catch (Exception ex)
                {
                    // Errors are only logged; the finally block still runs.
                    HMLogger.Instance.Log(ex.ToString());
                }
                finally
                {
                    // The default preflop selection, the last item, is made in finally before the
                    // flag is cleared. It is therefore applied even after a failure, and the
                    // selection events it raises are ignored, so it does not flow into the view
                    // model's SelectedAction.
                    preflopActionsListView.SelectedItem = 0 < preflopActionsListView.Items.Count ? preflopActionsListView.Items[preflopActionsListView.Items.Count - 1] : null;
                    ignorePropertChangedEvents = false;
                }
            }
        }

        private void OnOpponentModelChanged(OpponentModelChangedEventArgs args)
        {
            UpdateOpponentActions();
        }

        void CenterDialog(Window dialog, Point center)
        {
            // Places the dialog's centre at the given point, clamped so it starts no further left
            // or up than 0 and does not run past the virtual screen's width or height. For
            // example, a dialog 400 wide centred at X 100 gets Left = max(0, 100 - 200) = 0.
            dialog.Left = Math.Max(0, center.X - 0.5 * dialog.Width);
            dialog.Top = Math.Max(0, center.Y - 0.5 * dialog.Height);

            if (dialog.Left + dialog.Width > SystemParameters.VirtualScreenWidth)
            {
                dialog.Left = SystemParameters.VirtualScreenWidth - dialog.Width;
            }

            if (dialog.Top + dialog.Height > SystemParameters.VirtualScreenHeight)
            {
                dialog.Top = SystemParameters.VirtualScreenHeight - dialog.Height;
            }
        }

        private void InitializeColumns(HMListView.HMListView listView, bool showHoldRandAndProbabiliy)
        {
            // All columns are read-only text. Range% is right aligned and underlined, and it is
            // the only column OnListView_AllowCellClick lets users click.
            listView.Columns.Add(new HMGridViewColumn(listView) { Header = "Action", FieldName = "Action", ViewType = EViewType.Text, FooterType = EFooterType.None, EditType = EEditType.None, Width = 100 });
            listView.Columns.Add(new HMGridViewColumn(listView) { Header = "Range%", FieldName = "HandRange", ViewType = EViewType.Text, FooterType = EFooterType.None, EditType = EEditType.None, CellHAlign = HorizontalAlignment.Right, CellUnderline = true, Width = 40 });
            if (showHoldRandAndProbabiliy)
            {
                listView.Columns.Add(new HMGridViewColumn(listView) { Header = "Hold%", FieldName = "HoldRange", ViewType = EViewType.Text, FooterType = EFooterType.None, EditType = EEditType.None, CellHAlign = HorizontalAlignment.Right, Width = 40 });
                listView.Columns.Add(new HMGridViewColumn(listView) { Header = "Prob%", FieldName = "Probability", ViewType = EViewType.Text, FooterType = EFooterType.None, EditType = EEditType.None, CellHAlign = HorizontalAlignment.Right, Width = 40 });
            }
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // Set theme for HMListViews in this User Control
            preflopActionsListView.SetTheme(Singletons.MiniConfigurationService.Theme.ToLower() == "dark" ? "HM2Dark" : "HM2Light");
            heroPushListView.SetTheme(Singletons.MiniConfigurationService.Theme.ToLower() == "dark" ? "HM2Dark" : "HM2Light");
            heroFoldListView.SetTheme(Singletons.MiniConfigurationService.Theme.ToLower() == "dark" ? "HM2Dark" : "HM2Light");
        }
    }
}
