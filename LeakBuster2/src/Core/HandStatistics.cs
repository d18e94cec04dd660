/*
 * Per-player hand statistics kept as plain public fields: seven strings, sixty-five int counts,
 * thirty-eight float rates, five doubles and three flags, plus static Labels and Title shared by
 * all instances. PlayerRecord creates one of these for each record.
 */
using System.Runtime.CompilerServices;

namespace LeakBuster2.Core
{
	internal class HandStatistics
	{
		public string Text1;

		public string Text2;

		public string Text3;

		public string Text4;

		/// <summary>
		/// Rates are float, not double, so they keep about seven significant digits; 0.123456789 is
		/// stored as roughly 0.1234568.
		/// </summary>
		public float Rate1;

		/// <summary>
		/// Counts are int, so adding past 2,147,483,647 wraps to a negative number unless the
		/// arithmetic runs in a checked context.
		/// </summary>
		public int Count1;

		public float Rate2;

		public int Count2;

		public float Rate3;

		public int Count3;

		public int Count4;

		public int Count5;

		public int Count6;

		public int Count7;

		public int Count8;

		public int Count9;

		public int Count10;

		public int Count11;

		public string Text5;

		/// <summary>
		/// Value1 to Value5 are double; in an expression that mixes one with a float rate, the
		/// float is widened to double before the operation.
		/// </summary>
		public double Value1;

		public double Value2;

		public double Value3;

		public int Count12;

		public int Count13;

		public int Count14;

		public bool Flag1;

		public bool Flag2;

		public bool Flag3;

		public int Count15;

		public int Count16;

		public int Count17;

		public int Count18;

		public string Text6;

		public double Value4;

		public double Value5;

		public int Count19;

		public float Rate4;

		public int Count20;

		public int Count21;

		public int Count22;

		public int Count23;

		public int Count24;

		public int Count25;

		public int Count26;

		public int Count27;

		public int Count28;

		public int Count29;

		public int Count30;

		public int Count31;

		public int Count32;

		public int Count33;

		public int Count34;

		public int Count35;

		public int Count36;

		public int Count37;

		public int Count38;

		public int Count39;

		public int Count40;

		public int Count41;

		public int Count42;

		public int Count43;

		public int Count44;

		public int Count45;

		public int Count46;

		public int Count47;

		public int Count48;

		public int Count49;

		public int Count50;

		public int Count51;

		public int Count52;

		public int Count53;

		public int Count54;

		public int Count55;

		public int Count56;

		public int Count57;

		public int Count58;

		public int Count59;

		public int Count60;

		public int Count61;

		public int Count62;

		public int Count63;

		public int Count64;

		public int Count65;

		public string Text7;

		public float Rate5;

		public float Rate6;

		public float Rate7;

		public float Rate8;

		public float Rate9;

		public float Rate10;

		public float Rate11;

		public float Rate12;

		public float Rate13;

		public float Rate14;

		public float Rate15;

		public float Rate16;

		public float Rate17;

		public float Rate18;

		public float Rate19;

		public float Rate20;

		public float Rate21;

		public float Rate22;

		public float Rate23;

		public float Rate24;

		public float Rate25;

		public float Rate26;

		public float Rate27;

		public float Rate28;

		public float Rate29;

		public float Rate30;

		public float Rate31;

		public float Rate32;

		public float Rate33;

		public float Rate34;

		public float Rate35;

		public float Rate36;

		public float Rate37;

		public float Rate38;

		/// <summary>
		/// Labels and Title are static, so all HandStatistics objects share one copy, and setting
		/// either one changes what every instance sees.
		/// </summary>
		public static string[] Labels;

		public static string Title;

		/// <summary>
		/// The empty constructor leaves every count and rate at zero, every string null and every
		/// flag false.
		/// </summary>
		public HandStatistics()
		{
		}
	}
}
