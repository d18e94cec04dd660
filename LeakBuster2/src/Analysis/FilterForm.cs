/*
 * Filter dialog window; its constructor clears the components container, then calls
 * InitializeComponent.
 */
using System.Windows.Forms;

namespace LeakBuster2.Analysis
{
	internal partial class FilterForm : Form
	{
		public FilterForm()
		{
			this.components = null;
			InitializeComponent();
		}
	}
}
