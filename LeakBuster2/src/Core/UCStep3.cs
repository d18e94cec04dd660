/*
 * User control whose InitSimple method has an empty body and does nothing when called.
 */
using System.Windows.Forms;

namespace LeakBuster2.Core
{
	internal class UCStep3 : UserControl
	{
		public void InitSimple()
		{
		}
	}
}
