/*
 * More step holders: an empty StepInfo, Step5Infos with a group number, a scenario and five
 * amounts, and Step1UserStatInfo with player, position, label, four flags, two values and a count.
 */
namespace LeakBuster2.Analysis
{
	internal class StepInfo
	{
	}

	internal class Step5Infos
	{
		internal int Group;

		internal double Amount;

		internal double CCAmount;

		internal double PFRAmount;

		internal double IPAmount;

		internal double OOPAmount;

		internal string Scenario;

		/// <summary>
		/// Empty internal constructor, so a new Step5Infos starts with zero amounts, Group 0 and a
		/// null Scenario.
		/// </summary>
		internal Step5Infos()
		{
		}
	}

	internal class Step1UserStatInfo
	{
		internal string PlayerName;

		internal string Position;

		internal string Label;

		internal bool Flag1;

		internal bool Flag2;

		internal bool Flag3;

		internal bool Flag4;

		internal double Value1;

		internal double Value2;

		internal int Count;
	}
}
