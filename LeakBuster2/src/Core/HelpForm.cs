/*
 * Help window; its constructor clears components, then calls InitializeComponent.
 */
using System.Windows.Forms;

namespace LeakBuster2.Core
{
	internal partial class HelpForm : Form
	{
		public HelpForm()
		{
			this.components = null;
			InitializeComponent();
		}
	}
}
