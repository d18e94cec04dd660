/*
 * Two-position switch control that starts in the 6-max position; after InitializeComponent, it
 * moves its slider to the matching edge.
 */
using System.Windows.Forms;

namespace LeakBuster2._5.Step_1
{
	public partial class FR6MaxSwitch : UserControl
	{
		public FR6MaxSwitch()
		{
			components = null;
			_is6Max = true;
			MoveSliderRight = false;
			InitializeComponent();
			UpdateSwitchPosition();
		}

		private void UpdateSwitchPosition()
		{
			// With Width 100 and slider.Width 30, the 6-max position gives slider.Left 70, flush
			// against the right edge; otherwise the slider sits at 0.
			slider.Left = _is6Max ? Width - slider.Width : 0;
		}
	}
}
