/*
 * Data holders for wizard steps: Step23Info carries a total score, a win rate, leak and
 * potential-leak counts and a date, while Step4Infos, Step6Infos and Step7Infos carry a scenario
 * and position, or a filter number with amounts.
 */
using System.Windows.Forms;
using DevComponents.DotNetBar;
using LeakBuster2.Analysis;
using LeakBuster2._5.Step_2;
using Npgsql;

namespace LeakBuster2.Analysis
{
	internal class Step23Info
	{
		internal double TotalScore;

		internal double WinRate;

		internal int NbLeaks;

		internal int NbPotentialLeaks;

		/// <summary>
		/// Date is a string, so any parsing or date ordering is left to the code that reads it.
		/// </summary>
		internal string Date;
	}

	internal class Step4Infos
	{
		internal string Scenario;

		internal string Position;
	}

	internal class Step6Infos
	{
		internal int FilterNo;

		internal double TotalAmount;
	}

	internal class Step7Infos
	{
		internal int FilterNo;

		internal double TotalAmount;

		internal double AggAmount;

		internal double WWSFPercent;
	}
}
