/*
 * User control that starts unchecked; the constructor clears isChecked and components before
 * calling InitializeComponent.
 */
using System.Windows.Forms;

namespace LeakBuster2.Analysis
{
	public partial class LBRadioButton : UserControl
	{
		public LBRadioButton()
		{
			this.components = null;
			this.isChecked = false;
			InitializeComponent();
		}
	}
}
