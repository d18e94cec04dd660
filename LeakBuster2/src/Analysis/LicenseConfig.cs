/*
 * Holds a single static LicenseKey string for the whole process, null until some code assigns it.
 */
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Npgsql;

namespace LeakBuster2.Analysis
{
	internal class LicenseConfig
	{
		public static string LicenseKey;
	}
}
