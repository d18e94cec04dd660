namespace LeakBuster2.Analysis
{
	partial class StatsPanel
	{
		private System.ComponentModel.IContainer components;

		private bool isLoaded;

		private void InitializeComponent()
		{
			this.Name = "StatsPanel";
		}
	}
}
