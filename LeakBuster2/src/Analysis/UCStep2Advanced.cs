/*
 * User control that records its newest instance in a static field and reaches its hosting wizard
 * form.
 */
using System.Windows.Forms;
using LeakBuster2.Core;

namespace LeakBuster2.Analysis
{
	internal class UCStep2Advanced : UserControl
	{
		internal static UCStep2Advanced Current;

		public UCStep2Advanced()
		{
			Current = this;
		}

		internal WizardForm ParentWindow
		{
			get { return (WizardForm)FindForm(); }
		}
	}
}
