/*
 * Sweeps an opponent's include range across a set of values at one node of the player action tree.
 * For each value it records the hero hand range and its description, taken from a copy of the
 * game, and exposes the results as a single chart series. Callers drive the sweep by calling
 * ComputeData repeatedly with the same node path, and each call evaluates one step and returns the
 * percent done. GetChartSeriesDataModels then wraps that path's lists in a
 * HeroHandRangeSeriesDataModel, which plots opponent range against hero range in percent. Game
 * must be set before computing.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using BradeBex.Poker;

namespace BradeBex.UI.GameChart.DataModel
{
    public class HeroHandRangeDataModel : IDataModel
    {
        private static readonly log4net.ILog log = log4net.LogManager.GetLogger(typeof(HeroHandRangeDataModel));

        /// <summary>
        /// Per node path, cached once built by GetChartSeriesDataModels; ResetData clears it, and a
        /// path's entry is dropped when that path's sweep restarts.
        /// </summary>
        private Dictionary<string, ISeriesDataModel[]> _seriesDataModels = new Dictionary<string, ISeriesDataModel[]>();
        /// <summary>
        /// Hero hand range fractions per node path, one per completed step in step order, so index
        /// i pairs with entry i of that path's list in _handRangesByPath.
        /// </summary>
        private Dictionary<string, List<double>> _heroHandRanges = new Dictionary<string, List<double>>();
        /// <summary>
        /// Descriptions per node path, parallel to _heroHandRanges.
        /// </summary>
        private Dictionary<string, List<string>> _heroHandRangeDescriptions = new Dictionary<string, List<string>>();
    	/// <summary>
    	/// Together with _stepSize this defines a grid of 21 points from 0 to 1.0, and
    	/// InitializeHandRanges keeps only the points that fall between the floor and the cap.
    	/// </summary>
    	private const int MAX_STEP_COUNT = 20;
    	private const double _stepSize = 0.05;
        /// <summary>
        /// Index into _handRanges of the next opponent range to evaluate, which is also the number
        /// of steps already done for _currentPath.
        /// </summary>
        private int _currentStep = 0;
        private string _currentPath = String.Empty;
        private Game _game = null;
        /// <summary>
        /// The sweep sets user-defined hand ranges on this copy rather than on _game. It is created
        /// lazily and discarded when the path changes or the data is reset.
        /// </summary>
        private Game _copyOfGame = null;
		/// <summary>
		/// Opponent include ranges for the current path's sweep: the floor, then the grid points,
		/// then the cap.
		/// </summary>
		private List<double> _handRanges = null; 

		/// <summary>
		/// Per node path, the opponent include ranges that the stored hero ranges were computed for.
		/// </summary>
		private Dictionary<string, List<double>> _handRangesByPath = new Dictionary<string, List<double>>();

		#region Public Properties

        public string Title
        {
            get { return "Opponent Hand Range vs Hero Hand Range"; }
        }

        public string ToolTip
        {
            get { return Title; }
        }

        public Game Game
        {
            get{ return _game;}
            set { _game = value; }
        }

        public bool UsesPlayerActions
        {
            get { return true; }
        }

    	public string XAxisLabel
    	{
			get {return "Opponent Hand Range(%)"; }
    	}

    	public string YAxisLabel
		{
			get { return "Hero Hand Range(%)"; }
    	}

		public double XAxisMin
		{
			get { return 0; }
    	}

		public double XAxisMax
		{
			get { return 100; }
    	}
		#endregion
		
        public HeroHandRangeDataModel()
        {
        }

        /// <summary>
        /// _currentPath and _handRanges are kept, so a following ComputeData on the same path
        /// restarts at step 0 with a fresh game copy and the existing step list.
        /// </summary>
        public void ResetData()
        {
            _currentStep = 0;
        	_copyOfGame = null;
            _heroHandRanges.Clear();
            _heroHandRangeDescriptions.Clear();
        	_seriesDataModels.Clear();
        	_handRangesByPath.Clear();
        }

        public int ComputeData(string key)
        {
            // An empty path or an unset Game returns -1 and leaves all state unchanged.
            if ((String.Empty == key) || (null == _game))
            {
                return -1;
            }

            // Switching paths restarts the sweep and discards that path's earlier results. Setting
            // _handRanges to null makes the new path build a new list, so lists already stored in
            // _handRangesByPath are not overwritten.
            if (key != _currentPath)
            {
                _currentStep = 0;
                _currentPath = key;
                _heroHandRanges.Remove(key);
                _heroHandRangeDescriptions.Remove(key);
                _seriesDataModels.Remove(key);
            	_handRanges = null;
            	_copyOfGame = null;
            }

        	if (null == _copyOfGame)
            {
                _copyOfGame = new Game(_game);
            }

            PlayerActionTreeNode node = _copyOfGame.PlayerActionTree.FindNode(key);
            if (null == node)
            {
                return -1;
            }

        	if ((_handRanges == null) || (_handRanges.Count == 0))
        	{
        		InitializeHandRanges(node);
        	}
        	// Stores the live list reference, which is the same list the series later reads as its
        	// X values.
        	_handRangesByPath[key] = _handRanges;

            List<double> heroHandRanges = null;
            if (!_heroHandRanges.TryGetValue(key, out heroHandRanges))
            {
                heroHandRanges = new List<double>();
                _heroHandRanges[key] = heroHandRanges;
            }
            List<string> heroHandRangeDescriptions = null;
            if (!_heroHandRangeDescriptions.TryGetValue(key, out heroHandRangeDescriptions))
            {
                heroHandRangeDescriptions = new List<string>();
			    _heroHandRangeDescriptions[key] = heroHandRangeDescriptions;
            }

           _copyOfGame.PlayerActionTree.ClearCache();

			// Note that we sport use the same hand range for Include and Exclude.  If we do, then the double round-off error
			// which can be significant for small hand ranges is always None, while we need Exclude set to a small positive number.
			// on all but the first run.
			HandRange handRangeToSet = new HandRange(_handRanges[_currentStep]);
        	// Scales the node's exclude range by the same factor as the include range, so their
        	// ratio is kept. For example, include 0.4 with exclude 0.1 at a step of 0.2 gives an
        	// exclude of 0.05.
        	if (0 < node.HandRange.ExcludeRange)
        	{
				handRangeToSet.ExcludeRange = node.HandRange.ExcludeRange * handRangeToSet.IncludeRange / node.HandRange.IncludeRange;
        	}
			_copyOfGame.SetUserDefinedHandRange(node.Path, handRangeToSet);
			// Sets the outcome-calculation flag before HeroHandRange is read below.
			_copyOfGame.Flags |= Game.GameFlags.CalculateOutcomes;
			heroHandRanges.Add(_copyOfGame.HeroHandRange);
            heroHandRangeDescriptions.Add(_copyOfGame.HeroHandRangeDescription);
            _currentStep++;
            // Progress in whole percent, using integer division. With 21 steps the first call
            // returns 4 and the last call returns 100.
            return (100 * _currentStep) / _handRanges.Count;
        }

		/// <summary>
		/// Builds the list of ranges to sweep: a floor, every grid point strictly between floor and
		/// cap, then the cap. For example, floor 0.0045 and cap 0.3 give 0.0045, 0.05, 0.1, 0.15,
		/// 0.2, 0.25, 0.3. With the default cap of 1 the list has 21 entries.
		/// </summary>
		private void InitializeHandRanges(PlayerActionTreeNode thisActionNode)
		{
			double minIncludeRange = 0.004524886877828055;
			double maxIncludeRange = 1;

			// If the opponent has raised prior to this node, then we'll use that as a cap for the hand range.
			PlayerActionTreeNode firstOpenPlayerActionNode = _copyOfGame.PlayerActionTree.FindOpenPlayerActionNode(thisActionNode.Player);
			// An earlier open action by the same player bounds the sweep. Its include range
			// becomes the cap, and its exclude range, if positive, becomes the floor.
			if ((firstOpenPlayerActionNode != null) && (firstOpenPlayerActionNode.Path != thisActionNode.Path))
			{
				maxIncludeRange = firstOpenPlayerActionNode.HandRange.IncludeRange;
				if (0 < firstOpenPlayerActionNode.HandRange.ExcludeRange)
            	{
            		minIncludeRange = firstOpenPlayerActionNode.HandRange.ExcludeRange;
            	}
			}

			if (_handRanges == null)
			{
				_handRanges = new List<double>();
			}
			_handRanges.Clear();
			_handRanges.Add(minIncludeRange);
			for (int i=0; i <= HeroHandRangeDataModel.MAX_STEP_COUNT; i++)
			{
				// Rounding to two places removes the error from multiplying 0.05 by i, so that
				// 0.05 * 6 compares as exactly 0.3 against a cap of 0.3.
				double thisHandRange = Math.Round((HeroHandRangeDataModel._stepSize * i), 2);
				// Double.Epsilon is the smallest positive double, so these tests act as strict
				// comparisons and a grid point equal to the floor or cap is not added twice.
				if ((thisHandRange > minIncludeRange + Double.Epsilon) && (thisHandRange < maxIncludeRange - Double.Epsilon))
				{
					_handRanges.Add(thisHandRange);
				}
			}
			_handRanges.Add(maxIncludeRange);
		}

		/// <summary>
		/// Returns null for an empty path or for a path with no computed data; otherwise it builds
		/// the single series once and caches it. The series holds the same lists that ComputeData
		/// appends to, so steps added after caching still appear in it. It relies on _copyOfGame
		/// from ComputeData for the node label.
		/// </summary>
		public ISeriesDataModel[] GetChartSeriesDataModels(string key)
        {
            ISeriesDataModel[] seriesDataModels = null;
            if (!(String.Empty == key))
            {
            	if (!_seriesDataModels.TryGetValue(key, out seriesDataModels))
            	{
            		List<double> heroHandRanges = null;
            		List<string> heroHandRangeDescriptions = null;
            		List<double> handRanges = null;
            		if (_heroHandRanges.TryGetValue(key, out heroHandRanges) &&
            			_heroHandRangeDescriptions.TryGetValue(key, out heroHandRangeDescriptions) &&
            			_handRangesByPath.TryGetValue(key, out handRanges))
            		{
            			PlayerActionTreeNode playerActionTreeNode = _copyOfGame.PlayerActionTree.FindNode(key);
            			seriesDataModels = new HeroHandRangeSeriesDataModel[1] { new HeroHandRangeSeriesDataModel(playerActionTreeNode.Label,
            			                                                                                           handRanges, heroHandRanges, heroHandRangeDescriptions)};
            			_seriesDataModels[key] = seriesDataModels;
            		}
            	}
            }

            return seriesDataModels;
        }

        public override string ToString()
        {
            return this.Title;
        }
    }

    /// <summary>
    /// Chart series over one path's sweep, where X is the opponent include range and Y is the hero
    /// hand range, both converted from fractions to percent. Index i in each of the three lists
    /// describes the same step.
    /// </summary>
    public class HeroHandRangeSeriesDataModel : ISeriesDataModel
    {
        private string _name = String.Empty;
        private List<double> _handRanges = null;
        private List<double> _heroHandRanges = null;
        private List<string> _heroHandRangeDescriptions = null;

        public HeroHandRangeSeriesDataModel(string name, List<double> handRanges, List<double> heroHandRanges, List<string> heroHandRangeDescriptions)
        {
            _name = name;
            _handRanges = handRanges;
            _heroHandRanges = heroHandRanges;
            _heroHandRangeDescriptions = heroHandRangeDescriptions;
        }

        #region ISeriesDataModel Members

        public string Name
        {
            get { return _name; }
        }

        public int XCount
        {
            get
            {
                return _handRanges.Count;
            }
        }

        public SeriesType SeriesType
        {
            get { return SeriesType.SplineArea; }
        }

        public Color SeriesColor
        {
            get
            {
                // Return empty to indicate that it should be determined by the chart.
                return Color.Empty;
            }
        }

        public bool ShowDataPoints
        {
            get { return false; }
        }

        public bool IsEmpty(int xIndex)
        {
            return false;
        }

        public double GetX(int xIndex)
        {
            return 100 * _handRanges[xIndex];
        }

        public double GetY(int xIndex, int yIndex)
        {
            return 100 * _heroHandRanges[xIndex];
        }

        public string GetToolTip(int xIndex, int yIndex)
        {
            string tip = String.Empty;
            // An index outside the computed hero values yields an empty tip.
            if (0 <= xIndex && xIndex < _heroHandRanges.Count)
            {
                tip = string.Format("{0}\nOpp Hand Range: {1:0}%\nHero Hand Range: {2}",
                		Name, GetX(xIndex), _heroHandRangeDescriptions[xIndex]);
            }
            return tip;
        }

        public string GetToolTip(double xValue, double[] yValues)
        {
        	// Maps a plotted X percent to the nearest step, assuming the steps are evenly spaced
        	// over 0 to 100. With 21 steps, incrementSize is 5, and x = 12 gives (int)14.49 / 5 =
        	// 2.
        	int incrementSize = 100 / (_handRanges.Count - 1);
        	int xIndex = ((int)(xValue + (0.5 * incrementSize) - 0.01)) / incrementSize;
            return GetToolTip(xIndex, 0);
        }

        #endregion
    }
}
