namespace LeakBusterTester
{
    partial class MainForm
    {
        private System.ComponentModel.IContainer components;

        private string address;

        private bool allowNavigation;

        private void InitializeComponent()
        {
            this.Name = "MainForm";
            this.Text = "MainForm";
        }
    }
}
