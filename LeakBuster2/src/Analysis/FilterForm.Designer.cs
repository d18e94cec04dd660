namespace LeakBuster2.Analysis
{
	partial class FilterForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "FilterForm";
			this.Text = "FilterForm";
		}
	}
}
