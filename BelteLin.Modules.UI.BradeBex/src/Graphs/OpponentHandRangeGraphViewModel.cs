/*
 * Holds the game, path and y-axis unit choice behind an opponent hand range graph and tells
 * bindings through PropertyChanged when any of them changes. GraphDataModel is built on demand
 * from CurrentGame and CurrentPath and matches the selected unit. A model is replaced only when
 * its type no longer fits the unit, so changing game or path alone leaves the existing model in
 * place. The constructor also sets the current thread's culture from configuration.
 */
using System.ComponentModel;
using System.Globalization;
using System.Threading;
using BradeBex.Interfaces.Poker;
using static BelteLin.Infrastructure.Singletons;
using BelteLin.Modules.UI.BradeBex.Interfaces;

namespace BelteLin.Modules.UI.BradeBex.Graphs
{
    public class OpponentHandRangeGraphViewModel : INotifyPropertyChanged
    {
        #region Fields (5) 

        private IGame currentGame;
        private string currentPath;
        private YAxisUnitsEnum yAxisUnits;
        private IGraphDataModel graphDataModel;
        public int MAX_GRAPH_STEPS = 20;

        #endregion Fields 

        #region Constructors (1) 

        public OpponentHandRangeGraphViewModel()
        {
            // Starting in Diff means the first read of GraphDataModel yields a DiffGraphDataModel.
            this.yAxisUnits = YAxisUnitsEnum.Diff;
            // The graphing plugin does not respect culture, so we force it to based on the user's main configuration
            // Without this, for instance, Chinese clients get all weird axis labels.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(ConfigurationService.CurrentCulture);
        }

        #endregion Constructors 

        #region Properties (4) 

        public IGame CurrentGame
        {
            get { return currentGame; }
            set
            {
                // The equality guard skips notifications when the same game is assigned again.
                if (this.currentGame != value)
                {
                    this.currentGame = value;
                    this.RaisePropertyChanged("CurrentGame");
                }
            }
        }

        public string CurrentPath
        {
            get { return currentPath; }
            set
            {
                // The string comparison is by value, so assigning an equal path raises nothing.
                if (this.currentPath != value)
                {
                    this.currentPath = value;
                    this.RaisePropertyChanged("CurrentPath");
                }
            }
        }

        public YAxisUnitsEnum YAxisUnits
        {
            get { return this.yAxisUnits; }
            set
            {
                if (this.yAxisUnits != value)
                {
                    this.yAxisUnits = value;
                    RaisePropertyChanged("YAxisUnits");
                }
            }
        }

        public IGraphDataModel GraphDataModel
        {
            get
            {
                // For example, switching YAxisUnits from Diff to HandRange makes the next read
                // replace the DiffGraphDataModel with a HandRangeGraphDataModel. Switching back
                // replaces it again.
                if (YAxisUnitsEnum.HandRange == this.YAxisUnits)
                {
                    if (this.graphDataModel == null || !(this.graphDataModel is HandRangeGraphDataModel))
                    {
                        this.graphDataModel = new HandRangeGraphDataModel(CurrentGame, CurrentPath);
                    }
                }
                else
                {
                    if (this.graphDataModel == null || !(this.graphDataModel is DiffGraphDataModel))
                    {
                        this.graphDataModel = new DiffGraphDataModel(CurrentGame, CurrentPath);
                    }
                }

                return this.graphDataModel;

            }
        }

        #endregion Properties 

        #region Events (1) 

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events 

        #region Methods (1) 

        protected virtual void RaisePropertyChanged(string propertyName)
        {
            // Copying the delegate first keeps a handler removed between the null check and the
            // call from causing a null reference.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        #endregion Methods 

        /// <summary>
        /// Diff is 0, the enum's default value.
        /// </summary>
        public enum YAxisUnitsEnum { Diff = 0, HandRange }
    }
}
