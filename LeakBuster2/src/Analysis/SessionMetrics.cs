/*
 * Mutable bag of session values made of twenty-two doubles, ten strings, one int count and five
 * flags, all public fields with no logic.
 */
namespace LeakBuster2.Analysis
{
	internal class SessionMetrics
	{
		/// <summary>
		/// With no constructor or initializers, a new instance has every double at 0, every string
		/// null, Count at 0 and every flag false.
		/// </summary>
		public double Value1;

		public double Value2;

		public double Value3;

		public double Value4;

		public double Value5;

		public double Value6;

		public double Value7;

		public double Value8;

		public double Value9;

		public double Value10;

		public double Value11;

		public double Value12;

		public double Value13;

		public double Value14;

		public double Value15;

		public double Value16;

		public double Value17;

		public double Value18;

		public double Value19;

		public string Text1;

		public string Text2;

		public string Text3;

		public string Text4;

		public string Text5;

		public string Text6;

		public int Count;

		public bool Flag1;

		public bool Flag2;

		public string Text7;

		/// <summary>
		/// Fields are numbered per type in declaration order, so Value20 to Value22 continue the
		/// doubles after Text7 rather than following Value19 directly.
		/// </summary>
		public double Value20;

		public double Value21;

		public double Value22;

		public bool Flag3;

		public bool Flag4;

		public bool Flag5;

		public string Text8;

		public string Text9;

		public string Text10;
	}
}
