/*
 * Static class of eighteen public flags, three ints and one string, shared across the process;
 * every flag starts false, each int starts at zero and the string starts null until code assigns
 * them.
 */
namespace LeakBuster2.Core
{
	internal static class ToggleFlags
	{
		public static bool Flag1;

		public static bool Flag2;

		public static bool Flag3;

		public static bool Flag4;

		public static bool Flag5;

		public static bool Flag6;

		public static bool Flag7;

		public static bool Flag8;

		public static bool Flag9;

		public static bool Flag10;

		public static bool Flag11;

		public static bool Flag12;

		public static bool Flag13;

		public static bool Flag14;

		public static bool Flag15;

		public static bool Flag16;

		public static bool Flag17;

		public static bool Flag18;

		/// <summary>
		/// Value1 to Value3 are int, so any value assigned must lie between -2,147,483,648 and
		/// 2,147,483,647.
		/// </summary>
		public static int Value1;

		public static int Value2;

		public static int Value3;

		public static string Text;
	}
}
