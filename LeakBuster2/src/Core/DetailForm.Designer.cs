namespace LeakBuster2.Core
{
	partial class DetailForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "DetailForm";
			this.Text = "DetailForm";
		}
	}
}
