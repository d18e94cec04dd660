/*
 * Static class of process-wide settings: nine public strings and four public flags, plus private
 * flag2, flag3, flag7 and text10, which only RuntimeFlags itself can reach. Because the class is
 * static, it has exactly one copy and cannot be instantiated.
 */
namespace LeakBuster2.Core
{
	internal static class RuntimeFlags
	{
		/// <summary>
		/// Every flag starts false and every string null until some code assigns it.
		/// </summary>
		public static bool Flag1;

		private static bool flag2;

		private static bool flag3;

		public static string Text1;

		public static string Text2;

		public static string Text3;

		public static string Text4;

		public static string Text5;

		public static string Text6;

		public static string Text7;

		public static string Text8;

		public static string Text9;

		public static bool Flag4;

		public static bool Flag5;

		public static bool Flag6;

		private static string text10;

		private static bool flag7;
	}
}
