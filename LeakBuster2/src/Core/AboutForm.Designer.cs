namespace LeakBuster2.Core
{
	partial class AboutForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "AboutForm";
			this.Text = "AboutForm";
		}
	}
}
