/*
 * Chart window; its constructor clears components, then calls InitializeComponent.
 */
using System.Windows.Forms;

namespace LeakBuster2.Core
{
	internal partial class ChartForm : Form
	{
		public ChartForm()
		{
			this.components = null;
			InitializeComponent();
		}
	}
}
