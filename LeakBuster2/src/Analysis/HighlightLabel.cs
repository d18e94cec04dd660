/*
 * Label subclass whose constructor starts every instance in the non-highlighted state by setting
 * isHighlighted to false.
 */
using System.Windows.Forms;

namespace LeakBuster2.Analysis
{
	internal partial class HighlightLabel : Label
	{
		public HighlightLabel()
		{
			this.isHighlighted = false;
		}
	}
}
