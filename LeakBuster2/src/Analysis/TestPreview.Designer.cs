namespace LeakBuster2.Analysis
{
    partial class TestPreview
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.Name = "TestPreview";
            this.Text = "TestPreview";
        }
    }
}
