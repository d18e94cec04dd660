namespace LeakBuster2.Analysis
{
	partial class SearchForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "SearchForm";
			this.Text = "SearchForm";
		}
	}
}
