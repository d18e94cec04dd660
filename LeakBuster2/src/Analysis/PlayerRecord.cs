/*
 * Per-player record of a name, a text value, two counts and two doubles, each with its own
 * HandStatistics object.
 */
namespace LeakBuster2.Analysis
{
	internal class PlayerRecord
	{
		public string Name;

		public string Text;

		public int Count1;

		public int Count2;

		public double Value1;

		public double Value2;

		/// <summary>
		/// The initializer gives every record a fresh HandStatistics, so Statistics starts non-null
		/// and two records never start out sharing one.
		/// </summary>
		public LeakBuster2.Core.HandStatistics Statistics = new LeakBuster2.Core.HandStatistics();
	}
}
