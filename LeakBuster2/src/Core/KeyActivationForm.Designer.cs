namespace LeakBuster2.Core
{
	partial class KeyActivationForm
	{
		private System.ComponentModel.IContainer components;

		private KeyGenerateClassLibrary.KeyGenerate keyGenerator;

		private string encodedProductKey;

		private string enteredName;

		private string enteredKey;

		private string statusText;

		private void InitializeComponent()
		{
			this.Name = "KeyActivationForm";
			this.Text = "KeyActivationForm";
		}
	}
}
