namespace LeakBuster2.Analysis
{
	partial class OptionsForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "OptionsForm";
			this.Text = "OptionsForm";
		}
	}
}
