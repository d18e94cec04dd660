/*
 * Builds chart data that plots Hero's Diff against an opponent's hand range, where Hero's Diff is
 * push equity minus fold equity and the opponent is chosen by an action path in the game's action
 * tree. The opponent range steps from 0 to 1 in StepCount parts. Each step is applied to a
 * separate Game built from the current game's Tournament and the game itself. ComputeDataSeries
 * builds the whole series in one pass. CreateDataSeries followed by one ComputeDataPoint call per
 * step does the same work point by point, and the two share the tempGame field. Property setters
 * raise PropertyChanged for bound views.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using BelteLin.Modules.UI.BradeBex.Interfaces;
using BradeBex.Interfaces.Poker;
using BradeBex.Poker.Games;
using BradeBex.Poker.Players;
using Visifire.Charts;

namespace BelteLin.Modules.UI.BradeBex.Graphs
{
	public class DiffGraphDataModel : IGraphDataModel, INotifyPropertyChanged
	{
		#region fields

		private IGame game;
		private string path;
		private double chartYAxisMinimum;
		private double chartYAxisMaximum;
		private ObservableCollection<IGraphValue> graphValues;
		/// <summary>
		/// Set by CreateDataSeries and read by ComputeDataPoint, so CreateDataSeries must run first
		/// or ComputeDataPoint dereferences null.
		/// </summary>
		private IGame tempGame;

		#endregion fields

		#region construction

		public DiffGraphDataModel(IGame game, string path)
		{
			this.game = game;
			this.path = path;
		}

		#endregion construction

		#region properties

		/// <summary>
		/// The number of intervals across the opponent range: 20 gives 21 points, at 0, 5, 10, and
		/// so on up to 100 percent.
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
				return "Hero Diff versus " + this.path + " Hand Range";
			}
		}

		public string ChartXAxisLabel
		{
			get
			{
				// With no path, or with a path whose node holds no action, the generic label is
				// returned; otherwise the label names the player and the action description.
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
				return "Hero Diff";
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
				// Created on first read; the same collection is returned every time after that.
				if (this.graphValues == null)
				{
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
				Color = System.Windows.Media.Brushes.Goldenrod,
				Opacity = 0.5,
				RenderAs = RenderAs.Point,
				MarkerEnabled = false,
			};
			for (int index = 0; index <= this.StepCount; ++index)
			{
				// For index 5 of 20 the range is 0.25, plotted at X = 25.
				double range = (double)index / (double)this.StepCount;
				// The first point uses the range for hand rank 1 instead of 0, while its X value
				// stays 0.
				if (index == 0)
				{
					range = HandRange.HandRankToRange(1);
				}
				tempGame.SetOpponentHandRange(this.Path, range, 0.0);
				// Hero's Diff for this opponent range is plotted unrounded as Y.
				double equityPartial = tempGame.EquityPush - tempGame.EquityFold;
				// The player name and action description come from the charted Game, not from
				// tempGame.
				var action = this.Game.PlayerActionRoot.FindNodeByPath(this.Path).Value;
				// Only when IsFinalTable equals true is the Diff shown with two decimals and a
				// percent sign, so 1.234 becomes 1.23%; otherwise it is rounded to a whole number,
				// so 1.234 becomes 1.
				var dataPoint = new DataPoint
				{
					ToolTipText = action.Player.Name + " " + action.ActionDescription +
								  "\nOpponent Hand Range: " + Math.Round(100.0 * (index / (double)this.StepCount), 0) + "%" +
								  "\nDiff: " + (tempGame.IsFinalTable == true ? Math.Round(equityPartial, 2) + "%" : Math.Round(equityPartial, 0).ToString()),
					XValue = Math.Round(100.0 * (index / (double)this.StepCount), 0),
					YValue = equityPartial,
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
		/// Computes one point the same way as one pass of the ComputeDataSeries loop, using the
		/// tempGame left by CreateDataSeries; steps 0 to StepCount map to X values 0 to 100.
		/// </summary>
		public DataPoint ComputeDataPoint(int step)
		{
			// compute Hero's Diff
			double range = (double)step / (double)this.StepCount;
			if (step == 0)
			{
				range = HandRange.HandRankToRange(1);
			}
			this.tempGame.SetOpponentHandRange(this.Path, range, 0.0);
			double equityPartial = this.tempGame.EquityPush - this.tempGame.EquityFold;
			var action = this.Game.PlayerActionRoot.FindNodeByPath(this.Path).Value;
			var dataPoint = new DataPoint
			{
				ToolTipText = action.Player.Name + " " + action.ActionDescription +
										"\nOpponent Hand Range: " + Math.Round(100.0 * (step / (double)this.StepCount), 0) + "%" +
										"\nDiff: " + (this.tempGame.IsFinalTable == true ? Math.Round(equityPartial, 2) + "%" : Math.Round(equityPartial, 0).ToString()),
				XValue = Math.Round(100.0 * (step / (double)this.StepCount), 0),
				YValue = equityPartial,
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
