namespace LeakBuster2.Analysis
{
    partial class ReportForm
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.Name = "ReportForm";
            this.Text = "ReportForm";
        }
    }
}
