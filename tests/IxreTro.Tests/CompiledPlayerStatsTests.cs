/*
 * Checks how CompiledPlayerStats folds parsed hands into per-player totals keyed by player, table
 * size, month and group. TwoJanuaryHands builds the shared input from two sample files, plus a
 * second copy of one of them flagged as already stored. The first test reads the totals back per
 * player. The second test switches tracing on with a marker file and reads the trace that the same
 * call writes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using IxreTro;
using Xunit;
using static IxreTro.Tests.Samples;

namespace IxreTro.Tests
{
    public class CompiledPlayerStatsTests
    {
        /// <summary>
        /// The third hand repeats the first with ExistsInDB set, and the totals below still count
        /// only 2 hands per player, so the flagged copy adds nothing.
        /// </summary>
        static Hands TwoJanuaryHands(out Hand stored)
        {
            Hands hands = new Hands();
            hands.Add(ParseFile("crypto.txt"));
            hands.Add(ParseFile("pkr.txt"));
            stored = ParseFile("crypto.txt");
            stored.ExistsInDB = true;
            hands.Add(stored);
            return hands;
        }

        [Fact]
        public void GetAllCompiledStats_AddsUpEachPlayersHandsOfAMonth()
        {
            Hand stored;
            Dictionary<CompiledStatsIdentifier, CompiledStats> stats = CompiledPlayerStats.GetAllCompiledStats(TwoJanuaryHands(out stored));

            // Three players, each with one group: same table size, game, month and (cash) group.
            Assert.Equal(3, stats.Count);
            KeyValuePair<CompiledStatsIdentifier, CompiledStats> alice = stats.Single(s => s.Key.PlayerName == "Alice");
            // GameDate packs the year and month as yyyymm, so January 2011 gives 201101.
            Assert.Equal(201101, alice.Key.GameDate);
            Assert.Equal(3, alice.Key.NumberOfPlayers);
            Assert.Equal(0, alice.Key.BBGroup_ID);

            CompiledStats cs = alice.Value;
            Assert.Equal(2, cs.TotalHands);
            Assert.Equal(2, cs.VPIPHands);
            Assert.Equal(2, cs.PFRHands);
            // TotalAmountWon is the sum of the player's net result in each hand: 3.50 in one and
            // 7.50 in the other.
            Assert.Equal(3.50M + 7.50M, cs.TotalAmountWon);
            Assert.Equal(new DateTime(2011, 1, 15, 20, 15, 30), cs.LastHandTimeStamp);
            Assert.Equal(2, cs.ButtonUOHands);
            Assert.Equal(2, cs.ButtonUOPFR);
            Assert.Equal(2, cs.FlopContinuationBetMade);
            Assert.Equal(1, cs.SawShowdown);
            Assert.Equal(1, cs.WonShowdown);

            // PostFlopAction is an array indexed by StreetActionTypes, with one PostFlopActions
            // tally per street or grouping.
            PostFlopActions flop = cs.PostFlopAction[(int)StreetActionTypes.flopoverall];
            Assert.Equal(2, flop.Count);
            Assert.Equal(2, flop.Bet);
            // Flop, turn and river of both hands: B, B (Crypto) and B, X, C (PKR).
            PostFlopActions overall = cs.PostFlopAction[(int)StreetActionTypes.overall];
            Assert.Equal(5, overall.Count);
            Assert.Equal(3, overall.BetOrRaise);
            Assert.Equal(1, overall.TotalCalls);
            Assert.Equal(2, cs.PostFlopAction[(int)StreetActionTypes.flopaspfr].Count);

            CompiledStats carol = stats.Single(s => s.Key.PlayerName == "Carol").Value;
            Assert.Equal(1, carol.FacingFlopContinuationBet);
            Assert.Equal(1, carol.CalledFlopContinuationBet);
            // Alice stole from the button both times: Carol called once and folded once.
            Assert.Equal(2, carol.BBFacingBTNSteal);
            Assert.Equal(1, carol.BBCallBTNSteal);
            Assert.Equal(1, carol.BBFoldtoBTNSteal);
            Assert.Equal(1, carol.Vs_bt_raise_oop_call);
        }

        [Fact]
        public void GetAllCompiledStats_WritesNewGroupsToTheTraceWhenAsked()
        {
            string dir = CommonFunctions.ApplicationPath();
            Directory.CreateDirectory(Path.Combine(dir, "Config"));
            Directory.CreateDirectory(Path.Combine(dir, "Importing", "Logs"));
            // An empty TraceLog.txt in Config is enough to turn the trace on; it is deleted in
            // finally so that other tests run without it.
            string marker = Path.Combine(dir, "Config", "TraceLog.txt");
            File.WriteAllText(marker, "");
            try
            {
                Hand stored;
                CompiledPlayerStats.GetAllCompiledStats(TwoJanuaryHands(out stored));
                string trace = File.ReadAllText(Path.Combine(dir, "Importing", "Logs", "ImportTrace.dat"));
                // The first four fields repeat the key checked in the other test: player, table
                // size, month and group id.
                Assert.Contains("Alice,3,201101,0,TexasHoldem NLHoldem,0.50,0.25,0", trace);
            }
            finally
            {
                File.Delete(marker);
            }
        }
    }
}
