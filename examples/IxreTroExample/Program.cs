/*
 * Reads one hand history file and wraps its text, with its bare file name, in a Hand. The Hand's
 * standardized string is then printed. Text that is not XML is the importer's answer and ends the
 * run with 1. XML is parsed by ParseStandardizedHand into the same Hand, whose summary and
 * per-player rows are printed after that.
 */
using System;
using System.IO;
using IxreTro;

namespace IxreTroExample
{
    /// <summary>
    /// Imports the hand history file named on the command line (one hand, any of the five
    /// formats, or a standardized hand), prints the standardized HandDetails XML and then each
    /// player's parsed results.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly one argument is accepted; any other count prints the usage and returns 2.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: IxreTroExample <hand history file>");
                return 2;
            }

            Hand hand = new Hand(File.ReadAllText(args[0]), Path.GetFileName(args[0]));
            Console.WriteLine(hand.StandardizedHandString);
            if (!hand.StandardizedHandString.TrimStart().StartsWith("<"))
            {
                Console.WriteLine("Not imported: the importer answered \"" + hand.StandardizedHandString + "\".");
                return 1;
            }

            // ParseHand works on the Hand object itself, and the fields printed below are read
            // only after this call.
            new ParseStandardizedHand().ParseHand(hand);
            Console.WriteLine();
            Console.WriteLine("Site {0} (id {1}), game {2}, {3} {4}, blinds {5}/{6}, {7}", hand.SiteName, hand.SiteID, hand.GameNumber,
                hand.PokerGame, hand.PokerGameType, hand.SmallBlindAmount, hand.BigBlindAmount, hand.IsTourney ? "tourney " + hand.TourneyNumber : "cash");
            Console.WriteLine("Board [{0}], rake {1}, players {2}, completed {3}, error {4}", hand.GetBoard(4), hand.RakeAmount,
                hand.NumberOfPlayers, hand.IsHandCompleted, hand.ErrorInHand);
            if (hand.StealAttempted) Console.WriteLine("Steal attempted by " + hand.StealerName);

            // The header uses the same column widths as the row format below, so the columns line
            // up.
            Console.WriteLine("{0,-10} {1,4} {2,-10} {3,-8} {4,-5} {5,-5} {6,-5} {7,-5} {8,4} {9,4} {10,9} {11,9} {12,9} {13,7} {14,9} {15,9}",
                "Player", "Seat", "Position", "Cards", "Pre", "Flop", "Turn", "River", "VPIP", "PFR", "Wagered", "Won", "Net", "AllInEV", "Sklansky", "ICM$");
            foreach (PlayerHand p in hand.Players.Player)
            {
                // Action strings are trimmed, and VPIP and PFR print "yes" or stay blank. A
                // negative AllInEv prints blank: -1 gives "" while 0.5 gives "0.500".
                Console.WriteLine("{0,-10} {1,4} {2,-10} {3,-8} {4,-5} {5,-5} {6,-5} {7,-5} {8,4} {9,4} {10,9} {11,9} {12,9} {13,7} {14,9:0.00} {15,9:0.00}",
                    p.PlayerName, p.SeatNumber, p.SeatPosition, p.DealtCards, p.PreflopAction.Trim(), p.FlopAction.Trim(), p.TurnAction.Trim(), p.RiverAction.Trim(),
                    p.VPIP ? "yes" : "", p.PFR ? "yes" : "", p.AmountWagered, p.AmountWon, p.NetAmountWon,
                    p.AllInEv >= 0 ? p.AllInEv.ToString("0.000") : "", p.SklanskyDollarsWon, p.IcmDollarsWon);
            }
            return 0;
        }
    }
}
