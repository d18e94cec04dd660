/*
 * Analyses one note definition across every configured database. A thread-pool worker collects the
 * players who hold a note for the definition. The UI thread then draws a bar chart of how those
 * players spread by success rate or profit, while the same worker builds a grid of the hands that
 * triggered the notes. LoadDefinition must be called first, because it sets read, which every
 * other method filters notes by. Setting IsClosing stops both worker loops early and leaves the
 * loading panels as they are.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using RennoRio.Business;
using System.Threading;
using RennoRio.Business.Database;
using DevExpress.Xpf.Charts;
using System.Globalization;
using System.Windows.Threading;
using DevExpress.Xpf.Layout.Core;
using DevExpress.Xpf.LayoutControl;
using DevExpress.Xpf.Core;
using System.ComponentModel;
using DevExpress.Xpf.Grid;
using System.Windows.Controls;

namespace NoteCaddy.Contents
{
	public partial class ucDefinitionAnalysis : UserControl
	{
		/// <summary>
		/// The definition under analysis; each player's matching note is found by comparing
		/// NoteDetails.Definition to it with ==.
		/// </summary>
		ReadDescription read;
		/// <summary>
		/// Filled once on the worker thread, then read by the chart methods on the UI thread and by
		/// LoadHistoryHands on the worker.
		/// </summary>
		List<Player> validPlayers;

		public ucDefinitionAnalysis()
		{
			InitializeComponent();

			spLoading.Visibility = Visibility.Visible;
			report.Visibility = Visibility.Hidden;
		}

		/// <summary>
		/// Returns at once; the database scan and the history load both run on a thread-pool
		/// thread.
		/// </summary>
		public void LoadDefinition(ReadDescription read)
		{
			this.read = read;

			ThreadPool.QueueUserWorkItem(LoadData);
		}

		/// <summary>
		/// Polled by the worker once per player and once per hand; when true, the loops return
		/// without posting any further UI updates.
		/// </summary>
		public bool IsClosing { get; set; }

		private void LoadData(Object o)
		{
			int progressCounter = 0;
			// Only affects formatting on this worker thread, not the chart labels built later on
			// the UI thread.
			Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
			validPlayers = new List<Player>();

			foreach (AbstractPostgre database in GlobalVariables.Model.Databases)
			{
				List<Player> players = database.GetPlayersWithNotes();
				int progressSubCounter = 0;

				foreach (Player player in players)
				{
					if (IsClosing) return;

					// A player counts as valid if at least one of their notes belongs to this
					// definition.
					int count = player.DbNotes.Where(d => d.Value.Definition == read).Count();
					if (count > 0)
					{
						validPlayers.Add(player);
						NoteDetails note = player.DbNotes.Where(d => d.Value.Definition == read).First().Value;
					}
					progressSubCounter++;
					// Integer arithmetic: with 2 databases and 50 players in the first, after 25
					// players this gives 25*100/50/2 = 25, and the same point in the second
					// database gives 25*100/50/1 = 50. An empty player list never reaches here, so
					// players.Count is never zero.
					int progress = progressSubCounter * 100 / players.Count / (GlobalVariables.Model.Databases.Count - progressCounter);
					// progress is declared inside the loop, so each queued update shows the value
					// from its own iteration.
					Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, (Action)(() => {
						pbStatus.Value = progress;
					}));
				}

				progressCounter++;
			}

			// Posted at idle priority, so the chart is drawn on the UI thread while this thread
			// continues into LoadHistoryHands without waiting.
			this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, (Action)(() =>
			{
				if (validPlayers.Count == 0)
				{
					System.Windows.MessageBox.Show("Cannot analyze definition since there are no notes for it");
					mainGrid.Visibility = Visibility.Hidden;
				}
				else
				{
					DrawPercentGraph();
					spLoading.Visibility = Visibility.Hidden;
					report.Visibility = Visibility.Visible;
				}
			}));

			LoadHistoryHands();
		}

		/// <summary>
		/// Groups players by their Success value for this definition and plots one bar per group,
		/// with the player count as its height. A parse failure in the text boxes, or no players
		/// meeting the minimum, makes First() throw before Series.Clear. The catch then leaves the
		/// previous chart showing.
		/// </summary>
		private void DrawPercentGraph()
		{
			try
			{
				int minimumOpportunities = int.Parse(txtMinimumOpportunities.Text);
				int groupCount = int.Parse(txtGroups.Text);
				List<Player> players;
				players = validPlayers.Where(p => p.DbNotes.Where(d => d.Value.Definition == read).First().Value.Opportunities >= minimumOpportunities).ToList();
				players = players.OrderBy(p => p.DbNotes.Where(d => d.Value.Definition == read).First().Value.Success).ToList();

				KeyValuePair<int, NoteDetails> graph = players.First().DbNotes.Where(d => d.Value.Definition == read).First();
				int firstPercent = graph.Value.Success;
				graph = players.Last().DbNotes.Where(d => d.Value.Definition == read).First();
				int lastPercent = graph.Value.Success;
				// With first 10, last 50 and 4 groups, the step is 10.
				double percentageStep = (double)(lastPercent - firstPercent) / (double)groupCount;
				int count = 0;
				double currentGraphPercentage = firstPercent;
				double nextGraphPercentage = currentGraphPercentage + percentageStep;
				resChart.Series.Clear();
				BarSideBySideSeries2D series = new BarSideBySideSeries2D();
				series.DisplayName = read.Name + "\r\nAVG: " + read.AverageSuccess + "\r\nPlayers: " + players.Count;
				int value = 0;
				for (int i = 0; i < players.Count; i++)
				{
					int playerValue = players[i].DbNotes.Where(d => d.Value.Definition == read).First().Value.Success;
					// A new bar starts only when a value passes the moving threshold. Traced with
					// step 10 and successes 10, 15, 25, 48, 50: 25 > 20 closes "10% - 15%" with 2,
					// and the threshold moves to 30. Then 48 > 30 closes "25%" with 1, and the
					// threshold moves to 50. The final block adds "48% - 50%" with 2. Labels run
					// from the first to the last actual value in the group, not from fixed
					// boundaries.
					if (playerValue > nextGraphPercentage && currentGraphPercentage != -1)
					{
						if (currentGraphPercentage == value)
							series.Points.Add(new SeriesPoint(currentGraphPercentage + "%", count));
						else
							series.Points.Add(new SeriesPoint((currentGraphPercentage).ToString() + "% - " + value + "%", count));
						// A value of -1 here is treated as an unset group start, which the else
						// branch replaces with the next value.
						currentGraphPercentage = playerValue;
						// Advances past every empty step, so a jump over several steps still
						// leaves exactly one bar.
						while (playerValue > nextGraphPercentage)
						{
							nextGraphPercentage += percentageStep;
						}
						count = 1;
					}
					else
					{
						if (currentGraphPercentage == -1)
							currentGraphPercentage = playerValue;
						count++;

						if (playerValue > nextGraphPercentage)
						{
							nextGraphPercentage += percentageStep;
						}
					}
					value = playerValue;
				}

				// Emits the group still open after the loop; without this the highest group would
				// never be plotted.
				if (count > 0)
				{
					if (currentGraphPercentage == value)
						series.Points.Add(new SeriesPoint(currentGraphPercentage + "%", count));
					else
						series.Points.Add(new SeriesPoint((currentGraphPercentage).ToString() + "% - " + value + "%", count));
				}
				resChart.Series.Add(series);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Same grouping as DrawPercentGraph, but by BigBlindsPerHand, a double. Labels are rounded
		/// to whole numbers, so two different ends can print the same label.
		/// </summary>
		private void DrawProfitGraph()
		{
			try
			{
				int minimumOpportunities = int.Parse(txtMinimumOpportunities.Text);
				int groupCount = int.Parse(txtGroups.Text);
				List<Player> players;
				players = validPlayers.Where(p => p.DbNotes.Where(d => d.Value.Definition == read).First().Value.Opportunities >= minimumOpportunities).ToList();
				players = players.OrderBy(p => p.DbNotes.Where(d => d.Value.Definition == read).First().Value.BigBlindsPerHand).ToList();

				KeyValuePair<int, NoteDetails> graph = players.First().DbNotes.Where(d => d.Value.Definition == read).First();
				double firstPercent = graph.Value.BigBlindsPerHand;
				graph = players.Last().DbNotes.Where(d => d.Value.Definition == read).First();
				double lastPercent = graph.Value.BigBlindsPerHand;
				double percentageStep = (lastPercent - firstPercent) / groupCount;
				int count = 0;
				double currentGraphPercentage = firstPercent;
				double nextGraphPercentage = currentGraphPercentage + percentageStep;
				resChart.Series.Clear();

				BarSideBySideSeries2D series = new BarSideBySideSeries2D();
				series.DisplayName = read.Name + "\r\nAVG: " + (read.TotalNetBigBlinds / read.TotalInstances).ToString("0.00") + "\r\nPlayers: " + players.Count;
				double value = 0;
				for (int i = 0; i < players.Count; i++)
				{
					double playerValue = players[i].DbNotes.Where(d => d.Value.Definition == read).First().Value.BigBlindsPerHand;
					if (playerValue > nextGraphPercentage && currentGraphPercentage != -1)
					{
						if (currentGraphPercentage == value)
							series.Points.Add(new SeriesPoint(currentGraphPercentage.ToString("0") + "bb/hand", count));
						else
							series.Points.Add(new SeriesPoint(currentGraphPercentage.ToString("0") + " - " + value.ToString("0") + "bb/hand", count));
						currentGraphPercentage = playerValue;
						while (playerValue > nextGraphPercentage)
						{
							nextGraphPercentage += percentageStep;
						}
						count = 1;
					}
					else
					{
						if (currentGraphPercentage == -1)
							currentGraphPercentage = playerValue;
						count++;

						if (playerValue > nextGraphPercentage)
						{
							nextGraphPercentage += percentageStep;
						}
					}
					value = playerValue;
				}

				if (count > 0)
				{
					if (currentGraphPercentage == value)
						series.Points.Add(new SeriesPoint(currentGraphPercentage.ToString("0") + "bb/hand", count));
					else
						series.Points.Add(new SeriesPoint(currentGraphPercentage.ToString("0") + " - " + value.ToString("0") + "bb/hand", count));
				}
				resChart.Series.Add(series);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Groups by Success like DrawPercentGraph, but each bar's height is the mean NetBigBlinds
		/// of its players: tempProfit divided by count.
		/// </summary>
		private void DrawProfitByPercentGraph()
		{
			try
			{
				int minimumOpportunities = int.Parse(txtMinimumOpportunities.Text);
				int groupCount = int.Parse(txtGroups.Text);
				List<Player> players;
				players = validPlayers.Where(p => p.DbNotes.Where(d => d.Value.Definition == read).First().Value.Opportunities >= minimumOpportunities).ToList();
				players = players.OrderBy(p => p.DbNotes.Where(d => d.Value.Definition == read).First().Value.Success).ToList();

				KeyValuePair<int, NoteDetails> graph = players.First().DbNotes.Where(d => d.Value.Definition == read).First();
				double firstPercent = graph.Value.Success;
				graph = players.Last().DbNotes.Where(d => d.Value.Definition == read).First();
				double lastPercent = graph.Value.Success;
				double percentageStep = (lastPercent - firstPercent) / groupCount;
				int count = 0;
				double tempProfit = 0;
				double currentGraphPercentage = firstPercent;
				double nextGraphPercentage = currentGraphPercentage + percentageStep;
				resChart.Series.Clear();

				BarSideBySideSeries2D series = new BarSideBySideSeries2D();
				series.DisplayName = read.Name + "\r\nAVG: " + (read.TotalNetBigBlinds / read.TotalInstances).ToString("0.00") + "\r\nPlayers: " + players.Count;
				int value = 0;
				for (int i = 0; i < players.Count; i++)
				{
					int playerValue = players[i].DbNotes.Where(d => d.Value.Definition == read).First().Value.Success;
					if (playerValue > nextGraphPercentage && currentGraphPercentage != -1)
					{
						if (currentGraphPercentage == value)
							series.Points.Add(new SeriesPoint(currentGraphPercentage + "%", tempProfit / count));
						else
							series.Points.Add(new SeriesPoint((currentGraphPercentage).ToString() + "% - " + value + "%", tempProfit / count));
						currentGraphPercentage = playerValue;
						while (playerValue > nextGraphPercentage)
						{
							nextGraphPercentage += percentageStep;
						}
						tempProfit = players[i].DbNotes.Where(d => d.Value.Definition == read).First().Value.NetBigBlinds; //To show the profit ad the count as 1 and not 0 so this way a line will be seen in the graph
						count = 1;
					}
					else
					{
						if (currentGraphPercentage == -1)
							currentGraphPercentage = playerValue;
						// The first player reaches this branch with tempProfit 0 and count 0, so
						// the first group's mean includes every member exactly once.
						tempProfit += players[i].DbNotes.Where(d => d.Value.Definition == read).First().Value.NetBigBlinds;
						count++;

						if (playerValue > nextGraphPercentage)
						{
							nextGraphPercentage += percentageStep;
						}
					}
					value = playerValue;
				}

				if (count > 0)
				{
					if (currentGraphPercentage == value)
						series.Points.Add(new SeriesPoint(currentGraphPercentage + "%", tempProfit / count));
					else
						series.Points.Add(new SeriesPoint((currentGraphPercentage).ToString() + "% - " + value + "%", tempProfit / count));
				}
				resChart.Series.Add(series);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Indexes other than 0 to 2 redraw nothing and leave the current chart.
		/// </summary>
		private void Button_Click(object sender, RoutedEventArgs e)
		{
			try
			{
				switch (cbReportType.SelectedIndex)
				{
					case 0:
						DrawPercentGraph();
						break;

					case 1:
						DrawProfitGraph();
						break;

					case 2:
						DrawProfitByPercentGraph();
						break;
				}
			}
			catch
			{
			}
		}

		/// <summary>
		/// Runs on the worker thread after the scan. It re-evaluates each stored hand against the
		/// definition and binds the matching ones to gcHistory.
		/// </summary>
		private void LoadHistoryHands()
		{
			try
			{
				Dictionary<int, RennoRio.Business.Hand> added = new Dictionary<int, RennoRio.Business.Hand>();
				List<HistoryStructure> history = new List<HistoryStructure>();
				int counter = 0;
				foreach (Player player in validPlayers)
				{
					NoteDetails db = player.DbNotes.Where(d => d.Value.Definition == read).First().Value;
					if (db.GuiltyHands != null)
					{
						foreach (int handId in db.GuiltyHands)
						{
							// GuiltyHands stores hand ids signed: a positive id marks a success
							// and a negative one a failure, so the absolute value is the real id.
							// Keying added by it shows a hand shared by several players only once,
							// under the first player whose note accepts it.
							if (added.ContainsKey(Math.Abs(handId))) continue;

							if (IsClosing) return;
							try
							{
								Hand tempHand = player.Database.GetHandByID(Math.Abs(handId));

								// A hand without this player's name throws here, and the inner
								// catch skips just that hand.
								RennoRio.Business.PlayerHand tempPlayer = tempHand.PlayersByName[player.Name].CurrentHand;
								NoteDetails acceptedNote = read.GetNoteFromHand(tempPlayer, GlobalVariables.Model.ActiveColorDefinitions.ToList(), GlobalVariables.Model.Databases);
								// A rejected hand is not put in added, so another player's listing
								// of the same hand can still be tried.
								if (acceptedNote == null) continue;
								acceptedNote.Text = GlobalVariables.Model.NoteFormatter.GetFormattedOutput(acceptedNote, tempPlayer);
								added.Add(Math.Abs(handId), tempHand);
								history.Add(new HistoryStructure()
								{
									Hand = tempHand,
									IsSuccess = handId > 0,
									GuiltyPlayer = player.Name,
									Note = acceptedNote.ToString()
								});
								// This break leaves only the current player's hand list; the outer
								// loop still moves on to the next player.
								if (added.Count == 1000) break;
							}
							catch
							{

							}
						}

						counter++;
						// The lambda reads counter when it runs, so it shows the latest count
						// rather than the value at posting time. Players with no GuiltyHands do
						// not advance it.
						this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, (Action)(() =>
						{
							pbHistory.Value = counter * 100 / validPlayers.Count;
						}));
					}
				}

				// Also runs when validPlayers is empty, showing an empty grid.
				this.Dispatcher.BeginInvoke(DispatcherPriority.SystemIdle, (Action)(() =>
				{
					loadRow.Height = new GridLength(0);
					tpHistory.Visibility = Visibility.Visible;
					gcHistory.DataSource = history;
					gcHistory.View.ShowGroupPanel = false;
					gcHistory.View.NavigationStyle = GridViewNavigationStyle.Row;
				}));
			}
			catch
			{
			}
		}

		private void lblPlayHand_RequestNavigate(object sender, System.Windows.Navigation.RequestNavigateEventArgs e)
		{
			try
			{
				// The hyperlink's Tag must hold the Hand; any cast or replayer failure is
				// swallowed.
				Hand hand = (Hand)((System.Windows.Documents.Hyperlink)sender).Tag;
				PopupReplayer popup = new PopupReplayer(hand);
				popup.Show();
			}
			catch
			{
			}
		}

		/// <summary>
		/// One grid row per accepted hand; PotSize and ID read straight from Hand, so Hand must be
		/// set before the grid binds.
		/// </summary>
		private class HistoryStructure
		{
			public Hand Hand { get; set; }
			/// <summary>
			/// Taken from the sign of the stored hand id.
			/// </summary>
			public bool IsSuccess { get; set; }
			public string GuiltyPlayer { get; set; }
			public string Note { get; set; }
			public string PotSize
			{
				get
				{
					return Hand.PotSize.ToString("0.00");
				}
			}
			public long ID
			{
				get
				{
					return Hand.HandNumber;
				}
			}
		}
	}
}
