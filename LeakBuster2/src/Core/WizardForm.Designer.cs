namespace LeakBuster2.Core
{
	partial class WizardForm
	{
		private System.ComponentModel.IContainer components;

		private string statusText;

		private LeakBuster2.Analysis.UCStep2Advanced ucStep2Advanced;

		private void InitializeComponent()
		{
			this.ucStep2Advanced = new LeakBuster2.Analysis.UCStep2Advanced();
			this.Controls.Add(this.ucStep2Advanced);
			this.Name = "WizardForm";
			this.Text = "LeakBuster2";
		}
	}
}
