/*
 * Builds chart data that plots the hand range Hero would play, as a percentage, against an
 * opponent's hand range chosen by an action path in the game's action tree. The opponent range
 * steps from 0 to 1 in StepCount parts. Each step is set on a separate Game built from the current
 * game's Tournament and the game itself. ComputeDataSeries fills the whole series in one pass and
 * resets the analysis before every step. CreateDataSeries followed by one ComputeDataPoint call
 * per step builds the series point by point, sharing the tempGame field. Property setters raise
 * PropertyChanged so bound views update.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Games;
using BradeBex.Poker.Players;
using Visifire.Charts;
using BelteLin.Modules.UI.BradeBex.Interfaces;

namespace BelteLin.Modules.UI.BradeBex.Graphs
{
	public class HandRangeGraphDataModel : IGraphDataModel, INotifyPropertyChanged
	{
		#region fields

		private IGame game;
		private string path;
		private double chartYAxisMinimum;
		private double chartYAxisMaximum;
		private ObservableCollection<IGraphValue> graphValues;
		/// <summary>
		/// Set by CreateDataSeries and used by ComputeDataPoint, which dereferences null if
		/// CreateDataSeries was not called first.
		/// </summary>
		private IGame tempGame;

		#endregion fields

		#region construction

		public HandRangeGraphDataModel(IGame game, string path)
		{
			this.game = game;
			this.path = path;
		}

		#endregion construction

		#region properties

		/// <summary>
		/// 20 intervals give 21 points, at 0, 5, and so on up to 100 percent of the opponent range.
		/// </summary>
		public int StepCount
		{
			get
			{
				return 20;
			}
		}

		public IGame Game
		{
			get
			{
				return this.game;
			}
			set
			{
				// Compared by reference, so only a different instance notifies listeners.
				if (!ReferenceEquals(this.game, value))
				{
					this.game = value;
					this.RaisePropertyChanged("Game");
				}
			}
		}

		public string Path
		{
			get
			{
				return this.path;
			}
			set
			{
				if (this.path != value)
				{
					this.path = value;
					this.RaisePropertyChanged("Path");
					// ChartXAxisLabel is derived from the path, so its binding is told to read it
					// again.
					this.RaisePropertyChanged("ChartXAxisLabel");
				}
			}
		}

		public string GraphTitle
		{
			get
			{
				return "Hero Hand Range versus " + this.path + " Hand Range";
			}
		}

		public string ChartXAxisLabel
		{
			get
			{
				// With no path, or with a path whose node holds no action, the generic label is
				// returned.
				if (string.IsNullOrEmpty(this.path)) return "Opponent Hand Range";
				var action = this.game.PlayerActionRoot.FindNodeByPath(this.path).Value;
				if (action == null) return "Opponent Hand Range";
				return action.Player.Name + " " + action.ActionDescription + " Hand Range";
			}
		}

		public string ChartYAxisLabel
		{
			get
			{
				return "Hero Hand Range";
			}
		}

		public double ChartYAxisMinimum
		{
			get
			{
				return this.chartYAxisMinimum;
			}
			set
			{
				if (this.chartYAxisMinimum != value)
				{
					this.chartYAxisMinimum = value;
					this.RaisePropertyChanged("ChartYAxisMinimum");
				}
			}
		}

		public double ChartYAxisMaximum
		{
			get
			{
				return this.chartYAxisMaximum;
			}
			set
			{
				if (this.chartYAxisMaximum != value)
				{
					this.chartYAxisMaximum = value;
					this.RaisePropertyChanged("ChartYAxisMaximum");
				}
			}
		}

		public ObservableCollection<IGraphValue> GraphValues
		{
			get
			{
				if (this.graphValues == null)
				{
					// Created on first read and reused after that.
					this.graphValues = new ObservableCollection<IGraphValue>();
				}
				return this.graphValues;
			}
		}

		#endregion properties

		#region methods

		public DataSeries[] ComputeDataSeries()
		{
			// Validate runs on the charted game before the analysis Game is built from it.
			this.Game.Validate();

			var tempGame = new Game(this.Game.Tournament, this.game);
			tempGame.ResetAnalysis();
			var dataSeries = new DataSeries
			{
				ShowInLegend = false,
				LineThickness = 2.0,
				Color = System.Windows.Media.Brushes.Blue,
				Opacity = 0.5,
				RenderAs = RenderAs.Point,
				MarkerEnabled = false,
			};
			for (int index = 0; index <= this.StepCount; ++index)
			{
				// Index 4 gives 0.2, plotted at X = 20.
				double range = (double)index / (double)this.StepCount;
				// The range for hand rank 1 replaces zero on the first point, while its X value
				// stays 0.
				if (index == 0)
				{
					range = HandRange.HandRankToRange(1);
				}
				// The analysis is reset before each step, so every point starts from a reset
				// analysis rather than from the previous step's.
				tempGame.ResetAnalysis();
				tempGame.SetOpponentHandRange(this.Path, range, 0.0);
				// Hero's range comes back as a fraction and depends on the final-table flag; only
				// a value equal to true counts as the final table.
				double handRange = tempGame.GetHeroHandRange(tempGame.IsFinalTable == true);
				var action = this.Game.PlayerActionRoot.FindNodeByPath(this.Path).Value;
				// Y is the fraction as a percentage with one decimal, so 0.1234 becomes 12.3, and
				// the tooltip shows the same figure.
				var dataPoint = new DataPoint
				{
					ToolTipText = action.Player.Name + " " + action.ActionDescription +
								  "\nOpponent Hand Range: " + Math.Round(100.0 * (index / (double)this.StepCount), 0) + "%" +
								  "\nHero Hand Range: " + Math.Round(100 * handRange, 1) + "%\n",
					XValue = Math.Round(100.0 * (index / (double)this.StepCount), 0),
					YValue = Math.Round(100 * handRange, 1),
				};
				dataSeries.DataPoints.Add(dataPoint);
			}
			// Returns the single series as a one-element array.
			return new List<DataSeries>(new DataSeries[1]
			{
				dataSeries
			}).ToArray();
		}

		public DataSeries CreateDataSeries()
		{
			this.Game.Validate();
			// The analysis Game kept here is reused by every later ComputeDataPoint call.
			this.tempGame = new Game(this.Game.Tournament, this.game);
			this.tempGame.ResetAnalysis();
			var dataSeries = new DataSeries
			{
				ShowInLegend = false,
				LineThickness = 2.0,
				Color = System.Windows.Media.Brushes.Goldenrod,
				Opacity = 0.5,
				RenderAs = RenderAs.Point,
				MarkerEnabled = false,
			};
			return dataSeries;
		}

		/// <summary>
		/// Computes one point like one pass of the ComputeDataSeries loop, except that the analysis
		/// is reset only once, in CreateDataSeries, rather than before each step; steps 0 to
		/// StepCount map to X values 0 to 100.
		/// </summary>
		public DataPoint ComputeDataPoint(int step)
		{
			// compute Hero's Hand Range
			double range = (double)step / (double)this.StepCount;

			if (step == 0)
			{
				range = HandRange.HandRankToRange(1);
			}
			this.tempGame.SetOpponentHandRange(this.Path, range, 0.0);
			double handRange = this.tempGame.GetHeroHandRange(this.tempGame.IsFinalTable == true);
			var action = this.Game.PlayerActionRoot.FindNodeByPath(this.Path).Value;
			var dataPoint = new DataPoint
			{
				ToolTipText = action.Player.Name + " " + action.ActionDescription +
								"\nOpponent Hand Range: " + Math.Round(100.0 * (step / (double)this.StepCount), 0) + "%" +
								"\nHero Hand Range: " + Math.Round(100 * handRange, 1) + "%\n",
				XValue = Math.Round(100.0 * (step / (double)this.StepCount), 0),
				YValue = Math.Round(100 * handRange, 1),
			};
			return dataPoint;
		}
		#endregion methods

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;
		/// <summary>
		/// Raises PropertyChanged only when a handler is attached.
		/// </summary>
		protected virtual void RaisePropertyChanged(string propertyName)
		{
			if (this.PropertyChanged != null)
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
		}

		#endregion INotifyPropertyChanged Members
	}
}
