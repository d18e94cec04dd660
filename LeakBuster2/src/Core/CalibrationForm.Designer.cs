namespace LeakBuster2.Core
{
	partial class CalibrationForm
	{
		private System.ComponentModel.IContainer components;

		private void InitializeComponent()
		{
			this.Name = "CalibrationForm";
			this.Text = "CalibrationForm";
		}
	}
}
