/*
 * Calibration window; its constructor clears components, then calls InitializeComponent.
 */
using System.Windows.Forms;

namespace LeakBuster2.Core
{
	internal partial class CalibrationForm : Form
	{
		public CalibrationForm()
		{
			this.components = null;
			InitializeComponent();
		}
	}
}
