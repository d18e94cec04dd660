namespace LeakBuster2.Analysis
{
	partial class ResultsForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "ResultsForm";
			this.Text = "ResultsForm";
		}
	}
}
