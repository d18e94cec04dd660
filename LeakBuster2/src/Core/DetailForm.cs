/*
 * Detail window; its constructor clears components, then calls InitializeComponent.
 */
using System.Windows.Forms;
using DevComponents.Editors.DateTimeAdv;

namespace LeakBuster2.Core
{
	internal partial class DetailForm : Form
	{
		public DetailForm()
		{
			this.components = null;
			InitializeComponent();
		}
	}
}
