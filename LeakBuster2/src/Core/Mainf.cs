/*
 * User control whose CloseLeakBuster goes through the current UCStep2Advanced to its ParentWindow
 * and calls CloseApplication on that window.
 */
using System.Windows.Forms;

namespace LeakBuster2.Core
{
	public class Mainf : UserControl
	{
		public void CloseLeakBuster()
		{
			LeakBuster2.Analysis.UCStep2Advanced.Current.ParentWindow.CloseApplication();
		}
	}
}
