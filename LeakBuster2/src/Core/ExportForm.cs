/*
 * Export window; its constructor clears components, then calls InitializeComponent.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LeakBuster2.Core
{
	internal partial class ExportForm : Form
	{
		public ExportForm()
		{
			this.components = null;
			InitializeComponent();
		}
	}
}
