using System.IO;
using System.Threading.Tasks;
using HMImport;
using Xunit;

namespace HMImport.Tests
{
    /// <summary>
    /// Rule files read by frmAutoRules.LoadRules and judged by GetAutoRateIcon through RuleLine.TestRule. Rule set 0
    /// is full ring hold'em no and pot limit.
    /// </summary>
    [Collection("autorate rules")]
    public class AutoRateRuleTests
    {
        static int Icon(string rules, int hands = 0, int vpip = 0, int pfr = 0, int did3Bet = 0, int could3Bet = 0, int bets = 0,
            int calls = 0, int wonWhenSawFlop = 0, int sawFlop = 0, int wonShowdown = 0, int sawShowdown = 0)
        {
            if (rules != null)
                RulesDialog.FreshStart(("FR Holdem NL-PL", rules));
            return frmAutoRules.GetAutoRateIcon(0, 0, hands, vpip, pfr, did3Bet, could3Bet, 0, 0, bets, calls, wonWhenSawFlop, sawFlop, wonShowdown, sawShowdown);
        }

        [Fact]
        public void TheFirstMatchingRuleOfTheShippedDefaultsGivesItsIconPlus64()
        {
            RulesDialog.FreshStart();
            // 3 of 40 hands: a rock (rule 1, icon 12).
            Assert.Equal(76, Icon(null, hands: 40, vpip: 3, pfr: 2));
            // 30 of 40 hands: more than 60% in at least 20 hands, rule 2 (icon 22); rule 3 would match as well.
            Assert.Equal(86, Icon(null, hands: 40, vpip: 30, pfr: 2, bets: 5, calls: 20));
            // 30% with 12 bets to 4 calls: loose aggressive, rule 5 (icon 15) after rule 4 fails.
            Assert.Equal(79, Icon(null, hands: 100, vpip: 30, pfr: 20, bets: 12, calls: 4));
            // Too few hands for every rule.
            Assert.Equal(-1, Icon(null, hands: 5, vpip: 5));
        }

        [Fact]
        public void ConditionsJoinFromLeftToRightAndTheOrderOfRulesDecides()
        {
            string rules = "Icon 1 IF VP$IP > 50 (>= 10 samples) AND PFR > 50 (>= 10 samples) OR WTSD > 50 (>= 10 samples) \r\n" +
                           "Icon 2 IF VP$IP > 50 (>= 10 samples) \r\n";
            // (VPIP and PFR) or WTSD.
            Assert.Equal(65, Icon(rules, hands: 10, vpip: 6, pfr: 6));
            Assert.Equal(65, Icon(rules, hands: 10, vpip: 0, pfr: 0, sawFlop: 10, sawShowdown: 6));
            Assert.Equal(66, Icon(rules, hands: 10, vpip: 6, pfr: 0));
            Assert.Equal(-1, Icon(rules, hands: 10, vpip: 0, pfr: 6));
            // A rule with no conditions matches nothing.
            Assert.Equal(66, Icon("Icon 1 IF\r\n" + rules, hands: 10, vpip: 6, pfr: 0));
        }

        [Fact]
        public void EachStatNeedsItsOwnSampleMinimum()
        {
            // Percentages of hands, of 3-bet chances and of flops need that many of them.
            Assert.Equal(-1, Icon("Icon 1 IF VP$IP > 25 (>= 20 samples)", hands: 19, vpip: 19));
            Assert.Equal(65, Icon(null, hands: 20, vpip: 6));
            Assert.Equal(-1, Icon("Icon 1 IF 3-Bet > 10 (>= 30 samples)", hands: 500, did3Bet: 4, could3Bet: 29));
            Assert.Equal(65, Icon(null, hands: 500, did3Bet: 4, could3Bet: 30));
            Assert.Equal(-1, Icon("Icon 1 IF WWSF > 40 (>= 10 samples)", hands: 100, wonWhenSawFlop: 5, sawFlop: 9));
            Assert.Equal(65, Icon(null, hands: 100, wonWhenSawFlop: 5, sawFlop: 10));
            // Showdowns won are counted against showdowns seen.
            Assert.Equal(65, Icon("Icon 1 IF W$SD >= 50 (>= 4 samples)", sawFlop: 100, sawShowdown: 4, wonShowdown: 2));
            // The aggression factor is bets over calls and needs bets and calls together; with no call it
            // counts as very large.
            Assert.Equal(-1, Icon("Icon 1 IF Agg_Factor > 2 (>= 10 samples)", bets: 6, calls: 3));
            Assert.Equal(65, Icon(null, bets: 10, calls: 0));
            Assert.Equal(-1, Icon(null, bets: 20, calls: 10));
        }

        [Fact]
        public void BetweenLeavesOutItsBoundsAndTheOtherTestsCompareAsNamed()
        {
            string rules = "Icon 1 IF VP$IP Between 20 and 30 (>= 10 samples) AND PFR >= 10 (>= 10 samples) \r\n" +
                           "Icon 2 IF VP$IP <= 20 (>= 10 samples) AND PFR < 10 (>= 10 samples)";
            Assert.Equal(65, Icon(rules, hands: 100, vpip: 25, pfr: 10));
            Assert.Equal(-1, Icon(rules, hands: 100, vpip: 30, pfr: 10));
            Assert.Equal(66, Icon(rules, hands: 100, vpip: 20, pfr: 9));
            Assert.Equal(-1, Icon(rules, hands: 100, vpip: 20, pfr: 10));
        }

        [Fact]
        public void MalformedLinesAreSkippedAndTheRestOfTheFileIsRead()
        {
            RulesDialog.FreshStart(("FR Holdem NL-PL",
                "Icon 4 IF Foo > 3 (>= 1 samples) \r\n" +
                "Icon 5 WHEN VP$IP > 3 (>= 1 samples) \r\n" +
                "Icon 6 IF VP$IP ~ 3 (>= 1 samples) \r\n" +
                "Icon 7 IF VP$IP > 3 (>= 1 samples) XOR PFR > 1 (>= 1 samples) \r\n" +
                "Icon 8\r\n" +
                "Icon x IF PFR < 10 (>= 1 samples) \r\n" +
                "\r\n" +
                "Icon 3 IF VP$IP Between 20 and 30 (>= 10 samples) OR PFR > 15 (>= 10 samples) \r\n"));
            using (var dialog = new RulesDialog("0,0,0"))
                Assert.Equal(new[] { "IF VP$IP Between 20 and 30 (>= 10 samples) OR PFR > 15 (>= 10 samples) " }, dialog.Rules);
            Assert.Equal(67, Icon(null, hands: 100, vpip: 50, pfr: 20));
            Assert.StartsWith("Icon 4 IF Foo", File.ReadAllText(RulesDialog.FileOf("FR Holdem NL-PL")));
        }

        [Fact]
        public void RulesAreReadAgainAfterTheDefaultsCouldNotBeWritten()
        {
            RulesDialog.FreshStart();
            Directory.Delete(RulesDialog.RulesFolder);
            try
            {
                Assert.ThrowsAny<IOException>(() => frmAutoRules.LoadRules());
            }
            finally
            {
                Directory.CreateDirectory(RulesDialog.RulesFolder);
            }
            Assert.True(Task.Run(() => frmAutoRules.LoadRules()).Wait(30000));
            Assert.Equal(76, Icon(null, hands: 40, vpip: 3, pfr: 2));
        }
    }
}
