namespace LeakBuster2.Core
{
	partial class ChartForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "ChartForm";
			this.Text = "ChartForm";
		}
	}
}
