using BradeBex.Interfaces.UI;

namespace BradeBex.UI
{
	/// <summary>
	/// Display item for one outcome of an action, with every value already formatted.
	/// </summary>
	public class UIOutcome : IUIOutcome
	{
		public string MainPotWinners { get; set; }

		public string SidePotWinners { get; set; }

		public string Probability { get; set; }

		public string Equity { get; set; }
	}
}
