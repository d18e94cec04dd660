/*
 * Player row with name, country, win rate and hand count, plus a static ColumnNames array shared
 * by every instance.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using Microsoft.Win32;
using Npgsql;

namespace LeakBuster2.Analysis
{
	internal class PlayerStats
	{
		public static string[] ColumnNames;

		public string PlayerName;

		public string PlayerCountry;

		public double WinRate;

		public int HandCount;
	}
}
