/*
 * Seat entry holding a player name, an active flag, a stake id, a seat number, a currency and a
 * private description, built by an empty internal constructor.
 */
namespace LeakBuster2.Analysis
{
	internal class Stake
	{
		public string PlayerName;

		public bool IsActive;

		public string StakeId;

		public int SeatNumber;

		private string description;

		public string Currency;

		internal Stake()
		{
		}
	}
}
