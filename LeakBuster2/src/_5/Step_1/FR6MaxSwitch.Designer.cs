namespace LeakBuster2._5.Step_1
{
	partial class FR6MaxSwitch
	{
		private System.ComponentModel.IContainer components;

		private bool _is6Max;

		public bool MoveSliderRight;

		private System.Windows.Forms.Panel slider;

		private void InitializeComponent()
		{
			this.slider = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			this.slider.BackColor = System.Drawing.SystemColors.ControlDark;
			this.slider.Name = "slider";
			this.slider.Size = new System.Drawing.Size(40, 20);
			this.Controls.Add(this.slider);
			this.Name = "FR6MaxSwitch";
			this.Size = new System.Drawing.Size(80, 20);
			this.ResumeLayout(false);
		}
	}
}
