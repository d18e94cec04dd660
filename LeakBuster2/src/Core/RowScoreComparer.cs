/*
 * Holds a private sortOrder integer that starts at zero; the class declares no methods.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;

namespace LeakBuster2.Core
{
	internal class RowScoreComparer
	{
		private int sortOrder;
	}
}
