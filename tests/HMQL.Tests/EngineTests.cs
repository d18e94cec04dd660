/*
 * Shared helpers that the grammar tests import with using static. Each test sends query text to
 * the engine built by Host and checks the result type, the rows, or the single error text. Calls
 * without player arguments run over the selected player's data. The overload given a player number
 * and name reads that player's hands from the database folder.
 */
using System.Collections.Generic;
using System.Linq;
using BelteLin.Infrastructure.Enums.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Modules.Services.HMQL;
using BelteLin.Modules.Services.HMQL.QueryProcessors;
using Xunit;

namespace HMQL.Tests
{
    // HMQLEngine.ExecuteQuery over the selected player's hands, stats, tournaments and hand histories.
    public class EngineTests
    {
        internal static HMQLSuccessResult Success(IHMQLResult result)
        {
            // The joined errors become the assertion message, so a failing query shows why it
            // failed before the cast is reached.
            Assert.True(result is HMQLSuccessResult, string.Join("; ", result.Errors));
            return (HMQLSuccessResult)result;
        }

        internal static long[] GameNumbers(string query)
        {
            var result = Success(Host.Engine.ExecuteQuery(query));
            Assert.Equal(HMQLResultType.Hands, result.ResultType);
            // Game numbers keep the engine's order, so the ordering, LIMIT and OFFSET assertions
            // can check that order directly.
            return result.Results.Cast<IHM2PlayerHand>().Select(h => h.GameNumber).ToArray();
        }

        internal static string Failure(IHMQLResult result)
        {
            Assert.IsType<HMQLFailureResult>(result);
            // Exactly one error is required, and Assert.Single hands it back for comparison.
            return Assert.Single(result.Errors);
        }

        [Fact]
        public void HandsQueryFiltersOrdersAndPagesWithLimitAndOffset()
        {
            // Won more than 0 big blinds: 1001, 1004, 1007, 1008; descending, skip 1, take 2.
            Assert.Equal(new long[] { 1007, 1004 }, GameNumbers("select * from hands where NetBigBlindsWonOrLost > 0 order by GameNumber desc limit 2, 1"));
            // Without an offset the first two descending winners, 1008 and 1007, are taken.
            Assert.Equal(new long[] { 1008, 1007 }, GameNumbers("select * from hands where NetBigBlindsWonOrLost > 0 order by GameNumber desc limit 2"));
        }

        [Fact]
        public void StatsQueryComputesTheStatsOfEachGroup()
        {
            var result = Success(Host.Engine.ExecuteQuery("SELECT vpip, PFR FROM stats GROUP BY position"));
            Assert.Equal(HMQLResultType.Stats, result.ResultType);
            // A stats query yields a single root node, with one child for each position found in
            // the hands.
            var root = (StatsQueryResultNode)Assert.Single(result.Results);
            Assert.Equal(6, root.Children.Count);
            // Small blind 1004 called: VPIP 100%, PFR 0%; big blind 1002 folded, 1007 checked: VPIP 0%.
            var smallBlind = root.Children.Single(c => c.Key.ToString() == "SmallBlind").Value;
            // Stat values follow the select order, VPIP then PFR, as decimal fractions: 1m is 100%
            // and 0m is 0%.
            Assert.Equal(new object[] { 1m, 0m }, smallBlind.Stats.Select(s => s.Value).ToArray());
            var bigBlind = root.Children.Single(c => c.Key.ToString() == "BigBlind").Value;
            Assert.Equal(2, bigBlind.Hands.Count);
            Assert.Equal(0m, bigBlind.Stats.Single(s => s.Field == "VPIP").Value);
        }

        [Fact]
        public void TournamentsQueryFiltersAndOrdersTheSelectedPlayersTournaments()
        {
            var result = Success(Host.Engine.ExecuteQuery("select * from tournaments where WinningsInCents > 0 order by buyinplusrake"));
            Assert.Equal(HMQLResultType.Tournaments, result.ResultType);
            // Only tournaments with winnings remain, in ascending order of buy-in plus rake: 550
            // then 1100.
            Assert.Equal(new[] { 550, 1100 }, result.Results.Cast<ITournament>().Select(t => t.BuyInPlusRake).ToArray());
            // An unknown field in ORDER BY is reported by name.
            Assert.StartsWith("Cannot order by 'Prize'", Failure(Host.Engine.ExecuteQuery("select * from tournaments order by Prize")));
        }

        [Fact]
        public void HandHistoriesQueryReturnsTheHistoryOfTheGameNumber()
        {
            var result = Success(Host.Engine.ExecuteQuery("select * from handhistories where gamenumber = 1001"));
            Assert.Equal(HMQLResultType.HandHistories, result.ResultType);
            Assert.StartsWith("Game #1001:", (string)Assert.Single(result.Results));
            Assert.Equal("handhistories queries need a where clause naming the game number", Failure(Host.Engine.ExecuteQuery("select * from handhistories")));
            // Hand 1002 exists among the hands, but only game 1001 has a stored history, so this
            // query fails.
            Assert.Equal("no hand history found for game number 1002", Failure(Host.Engine.ExecuteQuery("select * from handhistories where gamenumber = 1002")));
        }

        [Fact]
        public void PlayerQueryReadsTheHandsInThePlayersDatabaseFolder()
        {
            // Only hand 1003 holds queens in the hero folder's hands.
            var result = Success(Host.Engine.ExecuteQuery("select * from hands where HoleCardString = 'QsQh'", 1, "Hero"));
            Assert.Equal(1003, ((IHM2PlayerHand)Assert.Single(result.Results)).GameNumber);
            Assert.Equal("handhistories and tournaments queries are not supported", Failure(Host.Engine.ExecuteQuery("select * from tournaments", 1, "Hero")));
            Assert.Equal("the hands of Nobody could not be read", Failure(Host.Engine.ExecuteQuery("select * from hands", 1, "Nobody")));
        }

        [Fact]
        public void QueryThatDoesNotParseOrHasNoFromFails()
        {
            // Column 10 is where "frm" begins, since "select * " takes nine characters.
            Assert.Equal("Syntax error, expected: from, where, group, order, limit at (1:10)", Failure(Host.Engine.ExecuteQuery("select * frm hands")));
            Assert.StartsWith("Expected a FROM clause", Failure(Host.Engine.ExecuteQuery("select vpip")));
            // Passing an explicit data source does not excuse the missing FROM.
            Assert.StartsWith("Expected a FROM clause", Failure(Host.Engine.ExecuteQuery("select vpip", new object[0].AsQueryable())));
            // ParseQuery alone also rejects a missing FROM, even when a WHERE clause is present.
            Assert.StartsWith("Expected a FROM clause", Failure(Host.Engine.ParseQuery("select vpip where 1 = 1")));
            Assert.IsType<HMQLSuccessResult>(Host.Engine.ParseQuery("select vpip from stats"));
        }
    }
}
