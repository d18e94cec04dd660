/*
 * Builds a query URL for a web ICM calculator from a game's blinds, ante, payout structure and
 * player stacks, then opens it through WpfHelper. It does this only when the license state is
 * Trial or Registered, and only for games with at most nine players.
 */
namespace BradeBex.Utilities
{
    using BelteLin.Infrastructure.Utilities;
    using BradeBex.Interfaces.Poker;
    using BradeBex.Interfaces.Utilities;
    using System.Text;

    public static class NashCalculator
    {
        public static void Send(IGame game)
        {
            if (SW2LicenseState.Trial != SW2LicenseManager.Instance.State
                && SW2LicenseState.Registered != SW2LicenseManager.Instance.State)
            {
                return;
            }

            // The calculator accepts up to nine stack fields, so a null game or a game with more
            // than nine players sends nothing.
            if (null == game || 9 < game.Players.Count)
            {
                return;
            }

            StringBuilder url = new StringBuilder("http://www.holdemresources.net/hr/sngs/icmcalculator.html?action=calculate");
            url.Append("&bb=" + game.BigBlind.ToString());
            url.Append("&sb=" + game.SmallBlind.ToString());
            url.Append("&ante=" + game.Ante.ToString());

            var payouts = game.Tournament.Payouts;
            url.Append("&structure=");
            // Payouts are used only at a known final table with more than one paid place. They are
            // joined with %2C, a URL-encoded comma: payouts 50, 30 and 20 give "50%2C30%2C20".
            if (null != payouts && 1 < payouts.Count && (game.IsFinalTable.HasValue && game.IsFinalTable.Value))
            {
                for (int i = 0; i < payouts.Count; ++i)
                {
                    if (0 < i)
                    {
                        url.Append("%2C");
                    }

                    url.Append(payouts[i].ToString());
                }
            }
            else
            {
                url.Append("100"); // winner takes all
            }

            for (int i = 0; i < game.Players.Count; ++i)
            {
                // Stacks follow the order of the Players list. The cast requires each player to be
                // the concrete Player type, or an InvalidCastException is thrown.
                url.Append("&s" + (i + 1).ToString() + "=" + ((Poker.Players.Player)game.Players[i]).Stack.ToString());
            }

            // The remaining fields up to s9 are sent empty; for example, with six players, s7 to
            // s9 have no value.
            for (int i = game.Players.Count; i < 9; ++i)
            {
                url.Append("&s" + (i + 1).ToString() + "=");
            }

            WpfHelper.StartURL(url.ToString());
        }
    }
}
