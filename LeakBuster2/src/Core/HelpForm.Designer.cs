namespace LeakBuster2.Core
{
	partial class HelpForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "HelpForm";
			this.Text = "HelpForm";
		}
	}
}
