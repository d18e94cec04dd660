/*
 * Pins down the query grammar through hands queries. It covers operator precedence, signed
 * numbers, string, date and boolean literals, ORDER BY direction, nested grouping, and the error
 * texts for bad fields, stats and dates. Game numbers are sorted, so most checks depend only on
 * which hands match.
 */
using System.Linq;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Modules.Services.HMQL;
using BelteLin.Modules.Services.HMQL.QueryProcessors;
using Newtonsoft.Json.Linq;
using Xunit;
using static HMQL.Tests.EngineTests;

namespace HMQL.Tests
{
    // The grammar's rules as the processors read them, and their error paths.
    public class GrammarTests
    {
        /// <summary>
        /// Sorting removes any dependence on the engine's row order.
        /// </summary>
        private static long[] Sorted(string where)
        {
            return GameNumbers("select * from hands where " + where).OrderBy(n => n).ToArray();
        }

        [Fact]
        public void OperatorsBindByPrecedenceAndParentheses()
        {
            // AND before OR: NBB > 10 OR (big blind AND lost).
            Assert.Equal(new long[] { 1001, 1002, 1004, 1007 }, Sorted("NetBigBlindsWonOrLost > 10 OR Position = BigBlind AND NetAmountWonInCents < 0"));
            // * before -: won - 1000 > 0; with parentheses (won - 100) * 10 > 0 also takes 1008 (150).
            Assert.Equal(new long[] { 1001, 1004, 1007 }, Sorted("NetAmountWonInCents - 100 * 10 > 0"));
            // Hand 1008 won 150: (150 - 100) * 10 = 500, which is greater than 0.
            Assert.Equal(new long[] { 1001, 1004, 1007, 1008 }, Sorted("(NetAmountWonInCents - 100) * 10 > 0"));
            Assert.Equal(new long[] { 1004, 1005, 1006, 1008 }, Sorted("GameTypeID >= 2"));
            // The right side is the expression 0 - 1, so hands whose EV difference divided by 100
            // is at most -1 match.
            Assert.Equal(new long[] { 1002, 1003, 1005 }, Sorted("EVDifferenceInCents / 100 <= 0 - 1"));
        }

        [Fact]
        public void NumberLiteralsCarryTheirSign()
        {
            // With no space, "-1" after the field name is read as a subtraction. After "<" it is
            // read as the negative literal -1.
            Assert.Equal(new long[] { 1002, 1003, 1005 }, Sorted("NetBigBlindsWonOrLost-1 < -1"));
            Assert.Equal(new long[] { 1003 }, Sorted("NetBigBlindsWonOrLost < -5"));
        }

        [Fact]
        public void StringDateAndBoolLiteralsCompareWithTheirFields()
        {
            Assert.Equal(new long[] { 1001 }, Sorted("HoleCardString = 'AsKd'"));
            // A date with no time compares as the start of that day.
            Assert.Equal(new long[] { 1007, 1008 }, Sorted("getHandTimeStamp >= date '2012-03-03'"));
            // The time may be given in twelve-hour form with PM.
            Assert.Equal(new long[] { 1001 }, Sorted("getHandTimeStamp < date '2012-03-01 08:01:00 PM'"));
            // The literal true keeps all eight hands. FALSE matches whatever its case and keeps
            // none.
            Assert.Equal(8, Sorted("true").Length);
            Assert.Empty(Sorted("FALSE"));
            // Month 13 is rejected when the literal is read, with the literal quoted in the error.
            Assert.StartsWith("Invalid date literal '2012-13-01'", Failure(Host.Engine.ExecuteQuery("select * from hands where getHandTimeStamp > date '2012-13-01'")));
        }

        [Fact]
        public void OrderByIsAscendingUnlessDesc()
        {
            // Ascending by default puts the biggest losses first. DESC below puts the biggest wins
            // first.
            Assert.Equal(new long[] { 1003, 1005, 1002 }, GameNumbers("select * from hands order by NetAmountWonInCents limit 3"));
            Assert.Equal(new long[] { 1001, 1004, 1007 }, GameNumbers("select * from hands order by NetAmountWonInCents DESC limit 3"));
        }

        [Fact]
        public void GroupByNestsOneLevelPerStatAndEachRowShowsItsOwnGroups()
        {
            var result = Success(Host.Engine.ExecuteQuery("select vpip from stats group by gametype, position"));
            var root = (StatsQueryResultNode)result.Results[0];
            // The button played game types 1 (1001) and 2 (1008).
            var button = root.Children.Single(c => c.Key.ToString() == "Button").Value;
            Assert.Equal(new object[] { 1, 2 }, button.Children.Keys.OrderBy(k => k).ToArray());
            Assert.Equal(1001, button.Children[1].Hands.Single().GameNumber);
            // Each JSON row carries the position and game type of its own group.
            var rows = JObject.Parse(Host.Engine.HM2PlayerHandsToJson(result))["Results"];
            // The JSON Position value may carry quotes, so they are trimmed before the position
            // and game type are joined. Seven position and game-type groups are found.
            var groups = rows.Select(r => ((string)r["Position"]).Trim('"') + "/" + (int)r["GameType"]).OrderBy(g => g);
            Assert.Equal(new[] { "BigBlind/1", "Button/1", "Button/2", "Cutoff/1", "Early/2", "Middle/2", "SmallBlind/2" }, groups);
        }

        [Fact]
        public void UnknownFieldOrStatFails()
        {
            // The unknown field name appears quoted in the error.
            Assert.Contains("'Stakes'", Failure(Host.Engine.ExecuteQuery("select * from hands where Stakes > 5")));
            // An unknown stat name is dropped, which leaves no statistics, and that case has its
            // own error.
            Assert.Equal("One or more statistics must be specified.", Failure(Host.Engine.ExecuteQuery("select winrate from stats")));
        }
    }
}
