namespace LeakBuster2.Core
{
	partial class PreviewPanelForm
	{
		private System.ComponentModel.IContainer components;

		private bool isExpanded;

		internal System.Windows.Forms.Panel previewPanel;

		private void InitializeComponent()
		{
			this.previewPanel = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			this.previewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewPanel.Name = "previewPanel";
			this.Controls.Add(this.previewPanel);
			this.Name = "PreviewPanelForm";
			this.Text = "PreviewPanelForm";
			this.ResumeLayout(false);
		}
	}
}
