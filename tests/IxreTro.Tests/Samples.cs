/*
 * Test helpers that load the sample hand histories copied beside the test binaries and build
 * standardized hand XML in memory. Read loads a file's text, and Parse runs it through the
 * library's standardized-hand parser, so ParseFile is simply Read followed by Parse. Standardized
 * wraps detail lines, made with Line, Seat and Board, in a cash-game HandDetails header that tests
 * can then pass to Parse.
 */
using System;
using System.IO;
using IxreTro;

namespace IxreTro.Tests
{
    /// <summary>
    /// The sample hand histories beside the tests, and the library's own import and parse of them.
    /// </summary>
    static class Samples
    {
        public static string Read(string FileName)
        {
            // The path starts at the AppDomain base directory, so the samples must be copied into
            // a Samples folder next to the test assembly.
            return File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Samples", FileName));
        }

        public static Hand Parse(string Text, string FileName = "")
        {
            Hand hand = new Hand(Text, FileName);
            // ParseHand fills the Hand it is given, so the caller gets back the same object it
            // created.
            new ParseStandardizedHand().ParseHand(hand);
            return hand;
        }

        public static Hand ParseFile(string FileName)
        {
            // The file name is passed on so the parsed hand carries it.
            return Parse(Read(FileName), FileName);
        }

        /// <summary>
        /// A standardized hand: the header attributes cash hands need, then the detail lines.
        /// </summary>
        public static string Standardized(string DetailLines, string Extra = "IsTourney=\"False\"", string BigBlind = "1")
        {
            // Extra goes between RealMoney and TourneyBuyin. Its default marks the hand as cash,
            // and a test can swap in other attributes there. Nothing is escaped, so values must
            // not contain quotes or angle brackets.
            return "<HandDetails SiteName=\"Merge\" GameNumber=\"1\" PokerGame=\"TexasHoldem\" PokerGameType=\"NLHoldem\" BigBlindAmount=\"" + BigBlind +
                "\" SmallBlindAmount=\"0.5\" Ante=\"0\" HandDate=\"Jan 15,2011 20:15:30\" TableName=\"T\" RealMoney=\"True\" " + Extra +
                " TourneyBuyin=\"0\" TourneyEntryFee=\"0\" TourneyNumber=\"\" ButtonSeat=\"1\"><DetailLines>" + DetailLines + "</DetailLines></HandDetails>";
        }

        public static string Line(string Player, string Action, string Amount = null, string Cards = null)
        {
            // Amount and Cards are left out when null: Line("A", "Fold") gives <DetailLine
            // PlayerName="A" Action="Fold"/>.
            return "<DetailLine PlayerName=\"" + Player + "\" Action=\"" + Action + "\"" + (Amount != null ? " Amount=\"" + Amount + "\"" : "") +
                (Cards != null ? " Cards=\"" + Cards + "\"" : "") + "/>";
        }

        public static string Seat(string Player, int SeatNumber, string Stack)
        {
            return "<DetailLine PlayerName=\"" + Player + "\" Action=\"Seat\" SeatNumber=\"" + SeatNumber + "\" StackSize=\"" + Stack + "\"/>";
        }

        public static string Board(string Action, string Cards)
        {
            // Board lines have no PlayerName, only the street action and its cards.
            return "<DetailLine Action=\"" + Action + "\" Cards=\"" + Cards + "\"/>";
        }
    }
}
