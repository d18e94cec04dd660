namespace LeakBuster2.Analysis
{
	partial class ProgressForm
	{
		private System.ComponentModel.IContainer components;

		internal System.ComponentModel.BackgroundWorker worker;

		internal System.Windows.Forms.ProgressBar progressBar;

		private void InitializeComponent()
		{
			this.worker = new System.ComponentModel.BackgroundWorker();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.SuspendLayout();
			this.progressBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.progressBar.Name = "progressBar";
			this.Controls.Add(this.progressBar);
			this.Name = "ProgressForm";
			this.Text = "ProgressForm";
			this.ResumeLayout(false);
		}
	}
}
