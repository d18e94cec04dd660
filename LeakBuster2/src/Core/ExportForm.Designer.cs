namespace LeakBuster2.Core
{
	partial class ExportForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "ExportForm";
			this.Text = "ExportForm";
		}
	}
}
