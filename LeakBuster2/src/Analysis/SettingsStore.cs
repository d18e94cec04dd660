/*
 * Holds one static ConnectionString for the whole assembly, null until assigned.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;

namespace LeakBuster2.Analysis
{
	internal class SettingsStore
	{
		internal static string ConnectionString;
	}
}
