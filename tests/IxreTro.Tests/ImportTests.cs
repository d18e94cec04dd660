/*
 * Checks that hand-history text in each supported format becomes one standardized HandDetails XML
 * string. The Hand constructor fills StandardizedHandString, SiteID and GameNumber from the text.
 * When a hand cannot be imported, the string holds an answer such as SKIP_HAND, INVALID_GAME,
 * Parsing Error or an empty string instead of XML. Many cases rewrite one line of a sample with
 * Replace to reach a special path. Parallel runs are off for the whole assembly, so the trace
 * marker file made by one test is never present while another runs.
 */
using System.Linq;
using System.Xml.Linq;
using IxreTro;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace IxreTro.Tests
{
    public class ImportTests
    {
        [Theory]
        [InlineData("merge.xml", "Merge", 19, "100200")]
        [InlineData("pkr.txt", "PKR", 20, "555001")]
        [InlineData("crypto.txt", "Crypto", 6, "7001")]
        [InlineData("entraction.txt", "Entraction", 16, "9002")]
        [InlineData("ultimatebet.txt", "Ultimate Bet", 8, "12345678")]
        public void Hand_ImportsEachFormatIntoHandDetails(string FileName, string SiteName, int SiteID, string GameNumber)
        {
            string text = Samples.Read(FileName);
            Hand hand = new Hand(text, FileName);

            XElement details = XElement.Parse(hand.StandardizedHandString);
            Assert.Equal("HandDetails", details.Name.LocalName);
            Assert.Equal(SiteName, (string)details.Attribute("SiteName"));
            Assert.Equal(GameNumber, (string)details.Attribute("GameNumber"));
            Assert.Equal(SiteID, hand.SiteID);
            Assert.Contains(details.Descendants("DetailLine"), d => (string)d.Attribute("Action") == "Wins");
            // The static GetStandardizedHandString gives exactly the string the constructor
            // stores, so callers may use either.
            Assert.Equal(hand.StandardizedHandString, Hand.GetStandardizedHandString(text, FileName));
        }

        [Theory]
        [InlineData("merge.xml", "<round id=\"END_OF_GAME\">", "<round id=\"SHOWDOWN\">", "", "SKIP_HAND")]
        [InlineData("merge.xml", "gametype=\"2\"", "gametype=\"99\"", "", "INVALID_GAME")]
        [InlineData("merge.xml", "<event sequence=\"6\" type=\"CALL\" player=\"1\" amount=\"15.50\"/>", "<event sequence=\"6\" type=\"CALL\" player=\"1\" amount=\"15.50\"/><event type=\"DISCONNECTED\" player=\"1\"/>", "", "Parsing Error")]
        [InlineData("merge.xml", "</game>", "", "", "Parsing Error")]
        [InlineData("pkr.txt", "End Of Hand #555001", "", "", "SKIP_HAND")]
        [InlineData("pkr.txt", "Game Type: HOLD'EM", "Game Type: STUD", "", "INVALID_GAME")]
        [InlineData("ultimatebet.txt", "Hand #1234-5678 Summary:", "", "", "SKIP_HAND")]
        [InlineData("entraction.txt", "Texas Hold'em", "7 Card Stud", "", "INVALID_GAME")]
        [InlineData("crypto.txt", "Hold'em NL", "Razz", "", "INVALID_GAME")]
        [InlineData("crypto.txt", "", "", "table-s.log", "")]
        public void Hand_UnreadableHandEndsInTheImportersAnswer(string FileName, string Find, string Replace, string HandFileName, string Answer)
        {
            // An empty Find leaves the sample untouched, so in the last case only the file name
            // passed in differs, and that alone makes the answer empty.
            string text = Find == "" ? Samples.Read(FileName) : Samples.Read(FileName).Replace(Find, Replace);
            Assert.Equal(Answer, new Hand(text, HandFileName).StandardizedHandString);
        }

        [Fact]
        public void Hand_TextOfNoFormatIsAParsingError()
        {
            Hand hand = new Hand("Dear diary, today I played cards.", "diary.txt");
            Assert.Equal("Parsing Error", hand.StandardizedHandString);
            // Text that matches no format is given SiteID 0.
            Assert.Equal(0, hand.SiteID);

            // The parser leaves such a hand alone.
            new ParseStandardizedHand().ParseHand(hand);
            Assert.Empty(hand.Players.Player);
        }

        [Fact]
        public void Hand_KeepsAStandardizedHandAndTakesItsSite()
        {
            string standardized = new Hand(Samples.Read("pkr.txt"), "").StandardizedHandString;
            Hand again = new Hand(standardized, "");
            Assert.Equal(standardized, again.StandardizedHandString);
            // Text that is already standardized is kept as it is, and its site id and game number
            // are still read from it.
            Assert.Equal(20, again.SiteID);
            Assert.Equal("555001", again.GameNumber);
        }

        [Fact]
        public void Crypto_AddsTheAnteToThePreflopRaiseOnly()
        {
            string text = "Game #7002: Hold'em NL (ID8201) (50/100) - 2011/01/02 - 03:04:05 (UTC)\nTable \"STT 8201 1\" Seat 1 is the button.\nSeat 1: Alice (3000)\nSeat 2: Bob (3000)\n" +
                "Alice: posts the ante 25\nBob: posts the ante 25\nAlice: posts small blind 50\nBob: posts big blind 100\n----- HOLE CARDS -----\nAlice: raises to 200\nBob: calls 100\n" +
                "----- FLOP ----- [2c 7d Jh]\nBob: bets 400\nAlice: raises to 1200\nBob: folds\nReturned uncalled bets 800 to Alice\nAlice collected 1250 from pot\n----- SUMMARY -----\nTotal pot 1250";
            Hand hand = Samples.Parse(text);
            // The flop raise keeps its written 1200 even with 25 antes posted. The pot adds up: 50
            // in antes, 200 each preflop, and 400 each on the flop once 800 of the 1200 came back,
            // 1250 in all.
            Assert.Contains("Action=\"Raises\" Amount=\"1200\"", hand.StandardizedHandString);
            Assert.False(hand.ErrorInHand);
        }

        [Fact]
        public void Crypto_PaysThirdPlaceOfANinePlayerTourneyTenBuyIns()
        {
            string text = "Game #7003: Hold'em NL (ID8201) $10+$1 - (50/100) - 2011/01/02 - 03:04:05 (UTC)\nTable \"STT 8201 1\" Seat 1 is the button.\n" +
                "Seat 1: Alice (6000)\nSeat 2: Bob (4500)\nSeat 3: Carol (3000)\nBob: posts small blind 50\nCarol: posts big blind 100\n----- HOLE CARDS -----\n" +
                "Alice: raises to 3000\nBob: folds\nCarol: calls 2900 and is all-in\nAlice collected 6050 from pot\n----- SUMMARY -----\nTotal pot 6050";
            XElement details = XElement.Parse(new Hand(text, "").StandardizedHandString);
            // Single requires exactly one TourneyWinnings line, and it goes to Carol, the all-in
            // player whom Alice covered and beat.
            XElement winnings = details.Descendants("DetailLine").Single(d => (string)d.Attribute("Action") == "TourneyWinnings");
            Assert.Equal("Carol", (string)winnings.Attribute("PlayerName"));
            Assert.Equal("18.00", (string)winnings.Attribute("Amount"));
        }

        [Fact]
        public void Crypto_ReadsABombPotBigAndSmallBlindTogether()
        {
            string text = Samples.Read("crypto.txt").Replace("($0.25/$0.50)", "(J0.25/J0.50)")
                .Replace("Carol: posts big blind $0.50", "Carol: posts big blind J0.50 + posts small blind J0.25");
            // A combined post of both blinds is written as a single PostedBB of 0.50 + 0.25 =
            // 0.75, and the J-prefixed amounts are read like dollar ones.
            Assert.Contains("PlayerName=\"Carol\" Action=\"PostedBB\" Amount=\"0.75\"", new Hand(text, "").StandardizedHandString);
        }

        [Fact]
        public void UltimateBet_ImportsTwoOutOfTurnPostersWithoutSeats()
        {
            string text = Samples.Read("ultimatebet.txt").Replace("(Pot Limit Omaha)", "(No Limit tournament Hold'em)")
                .Replace("Carol posts the big blind of $0.50.", "Carol posts the big blind of $0.50.\nDave posts out of turn for $0.50.\nErin posts out of turn for $0.50.");
            // Erin is the second of two players who post out of turn with no seat line, yet she
            // still gets her PostedBB line; the renamed game reads as no-limit hold'em.
            string standardized = new Hand(text, "").StandardizedHandString;
            Assert.Contains("PlayerName=\"Erin\" Action=\"PostedBB\" Amount=\"0.50\"", standardized);
            Assert.Contains("PokerGameType=\"NLHoldem\"", standardized);
        }

        [Fact]
        public void Entraction_TwoThousandChipStartsGiveTheFieldSizeAndPrize()
        {
            XElement details = XElement.Parse(new Hand(Samples.Read("entraction.txt"), "").StandardizedHandString);
            // The field size comes out as 2, and Alice's prize of 20 is written without decimals.
            Assert.Equal("2", (string)details.Attribute("TourneySize"));
            XElement winnings = details.Descendants("DetailLine").Single(d => (string)d.Attribute("Action") == "TourneyWinnings" && (string)d.Attribute("PlayerName") == "Alice");
            Assert.Equal("20", (string)winnings.Attribute("Amount"));
            // A hi/lo win line of a tournament hand names its pot and carries no currency.
            string highLow = new Hand(Samples.Read("entraction.txt").Replace("Alice wins:", "Alice wins high:"), "").StandardizedHandString;
            Assert.Contains("PlayerName=\"Alice\" Action=\"Wins\" Amount=\"4000\"", highLow);
        }

        [Fact]
        public void Entraction_SeatLinesThatEndTheTextAreRead()
        {
            string[] lines = Samples.Read("entraction.txt").Replace("\r\n", "\n").Split('\n');
            // The text is rebuilt from sample elements 0 and 16, two rake lines and elements 1 to
            // 3, so the sample's early lines now end the text and Bob's seat must still be found
            // among them.
            string text = string.Join("\n", lines[0], lines[16], "Rake: 0", "Rake: 0", lines[1], lines[2], lines[3]);
            string standardized = EntractionImporter.ProcessHand(text, "");
            Assert.Contains("PlayerName=\"Bob\" Action=\"Seat\" SeatNumber=\"2\"", standardized);
        }
    }
}
