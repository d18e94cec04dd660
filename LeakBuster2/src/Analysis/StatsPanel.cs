/*
 * Defines StatsPanel, which starts with isLoaded false, and ProgressForm, which rewinds its
 * progress bar before starting its worker; both constructors clear components before
 * InitializeComponent.
 */
using System.Windows.Forms;
using LeakBuster2.Analysis;

namespace LeakBuster2.Analysis
{
	internal partial class StatsPanel : UserControl
	{
		public StatsPanel()
		{
			this.isLoaded = false;
			this.components = null;
			InitializeComponent();
		}
	}

	internal partial class ProgressForm : Form
	{
		internal ProgressForm()
		{
			this.components = null;
			InitializeComponent();
		}

		private void ResetProgress()
		{
			// Rewinds to Minimum rather than 0, so a bar whose Minimum is 10 goes back to 10.
			this.progressBar.Value = this.progressBar.Minimum;
		}

		/// <summary>
		/// The reset comes before RunWorkerAsync so each run starts with the bar at its minimum
		/// instead of where the previous run left it.
		/// </summary>
		internal void StartWorker()
		{
			ResetProgress();
			this.worker.RunWorkerAsync();
		}
	}
}
