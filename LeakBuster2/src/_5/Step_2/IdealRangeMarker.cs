/*
 * Holds a minimum and maximum range, a win rate and a circle radius as public doubles, each zero
 * by default.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace LeakBuster2._5.Step_2
{
	internal class IdealRangeMarker
	{
		public double MinRange;

		public double MaxRange;

		public double Winrate;

		public double CircleRadius;
	}
}
