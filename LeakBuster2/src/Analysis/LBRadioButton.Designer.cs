namespace LeakBuster2.Analysis
{
	partial class LBRadioButton
	{
		private System.ComponentModel.IContainer components;

		private bool isChecked;

		private void InitializeComponent()
		{
			this.Name = "LBRadioButton";
		}
	}
}
