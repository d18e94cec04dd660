/*
 * Keeps two private static path strings and a private static flag with one copy per process,
 * starting as null and false.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Npgsql;

namespace LeakBuster2.Analysis
{
	internal class PathSettings
	{
		private static string firstPath;

		private static string secondPath;

		private static bool flag;
	}
}
