/*
 * Options dialog window; its constructor clears the components container, then calls
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace LeakBuster2.Analysis
{
	internal partial class OptionsForm : Form
	{
		public OptionsForm()
		{
			this.components = null;
			InitializeComponent();
		}
	}
}
