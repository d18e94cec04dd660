/*
 * Plots a graph for the opponent action the user selects. OnSelectedOpponentActionChanged stores
 * the game and path, and RefreshGraph then either shows a message or rebuilds the chart from
 * graphDataModel. The y-axis radio buttons choose which model class supplies the data, replacing
 * graphDataModel only when its type changes. A rebuild adds an empty series to the chart and
 * queues ComputeDataSeriesAsync on the thread pool, which computes and adds one point per step on
 * the UI thread. A menu item saves the chart as a PNG, and dropped files are published as an
 * import command.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Events.Import;
using BelteLin.Modules.UI.BradeBex.Events;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using Microsoft.Practices.Composite.Presentation.Events;
using Unity;
using Microsoft.Win32;
using BradeBex.Interfaces.Poker;
using Visifire.Charts;

namespace BelteLin.Modules.UI.BradeBex.Graphs
{
    /// <summary>
    /// Interaction logic for OpponentHandRangeGraphView.xaml
    /// </summary>
    public partial class OpponentHandRangeGraphView
    {
        enum YAxisUnitsEnum : int
        {
            Diff = 0,
            HandRange = 1,
        }

        private IGame currentGame;
        private string currentPath;
        private IGraphDataModel graphDataModel;
        
        public OpponentHandRangeGraphView()
        {
            InitializeComponent();
            // The handler is posted through the dispatcher instead of running inside the
            // visibility change, so RefreshGraph runs after that change completes.
            this.chart.IsVisibleChanged += (o, e) => this.Dispatcher.BeginInvoke(new DependencyPropertyChangedEventHandler(chart_IsVisibleChanged), new[] { o, e });

            Singletons.EventAggregator.GetEvent<SelectedOpponentActionChangedEvent>().Subscribe(OnSelectedOpponentActionChanged, ThreadOption.UIThread, true);
        }
        
        private void RefreshGraph()
        {
            try
            {
                if (IsVisible)
                {
                    // A message is shown instead of a graph when there is no path or game, when
                    // the path ends with the hero's name, or when it equals "Root|" plus the big
                    // blind's name, such as "Root|X" where X is the big blind player.
                    if (string.IsNullOrEmpty(currentPath) || null == currentGame || currentPath.EndsWith(currentGame.Hero.Name) || 0 == string.Compare(currentPath, "Root|" + currentGame.BigBlindPlayer.Name))
                    {
                        this.chart.Visibility = Visibility.Collapsed;
                        ConfigurationPanel.Visibility = Visibility.Hidden;
                        messageTextBlock.Visibility = Visibility.Visible;
                    }
                    else if (!ReferenceEquals(graphDataModel.Game, currentGame) || 0 != string.Compare(graphDataModel.Path, currentPath) || Visibility.Visible != this.chart.Visibility)
                    {
                        this.chart.Visibility = Visibility.Visible;
                        ConfigurationPanel.Visibility = Visibility.Visible;
                        messageTextBlock.Visibility = Visibility.Collapsed;

                        Mouse.OverrideCursor = Cursors.Wait;

                        // The model is pointed at the new game and path before CreateDataSeries,
                        // so the series and every later point use them.
                        graphDataModel.Game = currentGame;
                        graphDataModel.Path = currentPath;

                        this.chart.Series.Clear();
                        var dataSeries = graphDataModel.CreateDataSeries();
                        this.chart.Series.Add(dataSeries);
                        this.chart.AxesY[0].Title = graphDataModel.ChartYAxisLabel;

                        // The series is passed as the work item's state. Its points fill in after
                        // this method returns, and the finally block resets the cursor without
                        // waiting for them.
                        ThreadPool.QueueUserWorkItem(ComputeDataSeriesAsync, dataSeries);
                    }
                }
            }
            catch (Exception ex)
            {
                HMLogger.Instance.Log(ex.Message);
            }
            finally
            {
                Mouse.OverrideCursor = Cursors.Arrow;
            }
        }

        public void ComputeDataSeriesAsync(object args)
        {
            if (string.IsNullOrEmpty(Thread.CurrentThread.Name))
                    Thread.CurrentThread.Name = "ComputeDataSeriesAsync";
                    
            // Steps run from 0 to StepCount inclusive, so a StepCount of 10 gives 11 points. Each
            // iteration runs both the computation and the Add on the UI thread through
            // Dispatcher.Invoke, so steps run there one at a time, and the order in which points
            // are added follows thread scheduling.
            Parallel.For(0, graphDataModel.StepCount + 1, step => this.Dispatcher.Invoke(System.Windows.Threading.DispatcherPriority.Normal, new Action(() =>
            {
                try
                {
                    var dataPoint = graphDataModel.ComputeDataPoint(step);
                    var dataSeries = (DataSeries)args;
                    dataSeries.DataPoints.Add(dataPoint);
                }
                catch (Exception ex)
                {
                    // A failing step is logged and skipped, so that point is left out while the
                    // other steps still complete.
                    HMLogger.Instance.Log("ResultsGraph supressed error: " + ex.Message);
                }
            })));
        }

        private void OnSelectedOpponentActionChanged(SelectedOpponentActionChangedEventArgs args)
        {
            if (!string.IsNullOrEmpty(args.Path))
            {
                // The graph is refreshed only when the game instance or the path changes. An empty
                // path is ignored and the previous selection is kept.
                if (!ReferenceEquals(currentGame, args.Game) || 0 != string.Compare(currentPath, args.Path))
                {
                    currentGame = args.Game;
                    currentPath = args.Path;

                    RefreshGraph();
                }
            }
        }

        private void YAxisRadioButton_Checked(object sender, RoutedEventArgs e)
        {
            // yAxisHandRange can be null while the XAML is still loading. In that case, or
            // whenever the hand-range button is unchecked, the diff model is chosen.
            if (null != yAxisHandRange && yAxisHandRange.IsChecked.Value)
            {
                // A model is replaced only when its type changes, so checking the same button
                // again keeps the existing instance.
                if (null == graphDataModel || !(graphDataModel is HandRangeGraphDataModel))
                    graphDataModel = new HandRangeGraphDataModel(currentGame, currentPath);
            }
            else if (null == graphDataModel || !(graphDataModel is DiffGraphDataModel))
                graphDataModel = new DiffGraphDataModel(currentGame, currentPath);

            RefreshGraph();
        }

        private void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            var saveToFile = string.Empty;
            var saveDialog = new SaveFileDialog();

            // Default extension and file name
            saveDialog.DefaultExt = ".png";
            saveDialog.FileName = "Results";

            // Available file extensions
            saveDialog.Filter = "PNG files (*.png)|*.png";

            // Dialog title
            saveDialog.Title = "Save image as";

            // Show save file dialog box
            bool? result = saveDialog.ShowDialog();

            // Process save file dialog box results
            if (null != result && result.Value)
            {
                try
                {
                    // Save Document
                    saveToFile = saveDialog.FileName;

                    // The chart is rendered at its current size at 96 DPI, encoded as PNG into
                    // memory, then loaded as a System.Drawing bitmap and written to the chosen
                    // path.
                    var bmp = new RenderTargetBitmap((int)this.chart.ActualWidth, (int)this.chart.ActualHeight, 96, 96, PixelFormats.Pbgra32);
                    bmp.Render(this.chart);

                    var encoder = new PngBitmapEncoder();
                    encoder.Frames.Add(BitmapFrame.Create(bmp));

                    using (var stream = new MemoryStream())
                    {
                        encoder.Save(stream);

                        var img = new Bitmap(stream);
                        img.Save(saveToFile);
                    }
                }
                catch (Exception) { }
            }
        }

        #region Unhandled File Drag

        private void chart_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            RefreshGraph();
        }

        private void TextBlock_Drop(object sender, DragEventArgs e)
        {
            // Dropped file paths are published for import. A drop that carries no file data
            // publishes null.
            Singletons.EventAggregator.GetEvent<ImportFilesCommandEvent>().Publish(e.Data.GetData(DataFormats.FileDrop, true) as string[]);
        }

        protected override void OnDrop(DragEventArgs e)
        {
            Singletons.EventAggregator.GetEvent<ImportFilesCommandEvent>().Publish(e.Data.GetData(DataFormats.FileDrop, true) as string[]);
        }

        #endregion
    }
}
