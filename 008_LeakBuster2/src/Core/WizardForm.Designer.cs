namespace LeakBuster2.Core
{
	partial class WizardForm
	{
		private System.ComponentModel.IContainer components;

		private string statusText;

		private void InitializeComponent()
		{
			this.Name = "WizardForm";
			this.Text = "LeakBuster2";
		}
	}
}
