/*
 * Answers an HMQL stats query. It reads the requested stat names and any grouping stat names from
 * fixed positions in the Irony parse tree, and matches them case-insensitively against the
 * engine's stat directory. It reuses HandsQueryProcessor to filter the hands. Each filtered hand
 * then walks down a StatsQueryResultNode tree, one level per grouping stat, keyed by that stat's
 * value for the hand, and is counted into clones of the requested stats at the node where the walk
 * ends. Any exception becomes a failure result carrying its message.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;

using BelteLin.Infrastructure.Enums.Services;
using BelteLin.Infrastructure.Enums.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Modules.Services.Poker.Stats;

using Irony.Parsing;

#endregion

namespace BelteLin.Modules.Services.HMQL.QueryProcessors
{
    internal sealed class StatsQueryProcessor : QueryProcessor
    {
        internal override HMQLResult ProcessQuery<T>(ParseTree parseTree, IQueryable<T> hands)
        {
            var result = new HMQLSuccessResult();
            var queryTimer = new Stopwatch();
            queryTimer.Start();
            try
            {
                // An empty list covers both a missing aggregate clause and names that match no
                // stat, because unmatched names are dropped.
                var queryStats = GetStatsForQuery(parseTree).ToList();
                if(!queryStats.Any())
                {
                    return new HMQLFailureResult("One or more statistics must be specified.");
                }

                var groupStats = GetGroupingStatsForQuery(parseTree).ToList();

                // The root holds clones, so the directory's instances are not mutated here; with
                // no grouping stats these root clones are what ComputeStats updates.
                var statResult = new StatsQueryResultNode{ Stats = queryStats.Select(stat => (IStat)((ICloneable)stat).Clone()).ToList() };

                var queryResult = new HandsQueryProcessor().ProcessQuery(parseTree, hands);
                if(queryResult is HMQLFailureResult)
                {
                    return queryResult;
                }

                ComputeStats(groupStats, queryStats, queryResult, statResult);

                result.Results = new List<object>{statResult};
                result.ResultType = HMQLResultType.Stats;

                queryTimer.Stop();
                result.QueryTime = queryTimer.Elapsed;

                return result;
            }
            catch(Exception ex)
            {
                return new HMQLFailureResult(ex.Message);
            }
        }

        /// <summary>
        /// Only the node reached after the last grouping stat has its stats processed and the hand
        /// recorded; the nodes above it only gain children. For example, with two grouping stats, a
        /// hand whose values are A then B lands in root→A→B. Each grouping stat's Value is read
        /// straight after it processes the current hand, and that value serves as the hand's key.
        /// </summary>
        private static void ComputeStats(IEnumerable<IStat> groupStats, IEnumerable<IStat> queryStats, HMQLResult filteredHands, IStatsQueryResultNode statResult)
        {
            foreach(var hand in ((HMQLSuccessResult)filteredHands).Results.Cast<IHM2PlayerHand>())
            {
                var currentResultNode = statResult;
                foreach(var groupStat in groupStats)
                {
                    groupStat.ProcessPlayerHand(hand);
                    currentResultNode = currentResultNode.NodeForGroupingValue(groupStat.Value, queryStats);
                    // Each node keeps its own copy, so its grouping stat shows this node's value.
                    currentResultNode.GroupingStat = (IStat)((ICloneable)groupStat).Clone();
                }

                foreach(var stat in currentResultNode.Stats)
                {
                    stat.ProcessPlayerHand(hand);
                }

                currentResultNode.Hands.Add(hand);
            }
        }

        private static IEnumerable<IStat> GetStatsForQuery(ParseTree parseTree)
        {
            // Child 2 of the root is taken as the aggregate clause; if it is absent or has no
            // children, no stats are returned.
            var aggFuncNode = parseTree.Root.ChildNodes[2];
            if(aggFuncNode == null || aggFuncNode.ChildNodes.Count < 1)
            {
                return new List<IStat>();
            }

            var columnListNode = aggFuncNode.ChildNodes[0];
            // Each column item's name token sits three levels down and is lowercased so that
            // matching ignores case.
            var statNames = columnListNode.ChildNodes.Select(columnItem => columnItem.ChildNodes[0].ChildNodes[0].ChildNodes[0].Token.Text.ToLower()).ToList();

            // The result follows directory order, not query order, and a name repeated in the
            // query still selects one stat.
            var queryStats = HMQLEngine.StatDirectory.AvailableStats.Where(stat => statNames.Contains(stat.GetType().Name.ToLower())).ToList();

            return queryStats;
        }

        private static IEnumerable<IStat> GetGroupingStatsForQuery(ParseTree parseTree)
        {
            // Child 5 is the group-by clause and its id list is the third child, so fewer than
            // three children means no grouping.
            var groupbyClauseNode = parseTree.Root.ChildNodes[5];
            if(groupbyClauseNode == null || groupbyClauseNode.ChildNodes.Count < 3)
            {
                return new List<IStat>();
            }

            var idListNode = groupbyClauseNode.ChildNodes[2];
            var statNames = idListNode.ChildNodes.Select(id => id.ChildNodes[0].Token.Text.ToLower()).ToList();

            var queryStats = HMQLEngine.StatDirectory.AvailableStats.Where(stat => statNames.Contains(stat.GetType().Name.ToLower())).ToList();

            return queryStats;
        }

        private static IEnumerable<string> GetInvalidStats(IEnumerable<string> statNames)
        {
            // Names are compared against lowercased type names, so a name passed in mixed case is
            // reported as invalid.
            return statNames.Where(statName => HMQLEngine.StatDirectory.AvailableStats.Count(stat => stat.GetType().Name.ToLower() == statName) == 0).ToList();
        }
    }

    /// <summary>
    /// A node is one level of the grouping tree: Children are keyed by grouping value, and Stats
    /// and Hands fill only where a hand's walk ended.
    /// </summary>
    public sealed class StatsQueryResultNode : IStatsQueryResultNode
    {
        #region Constructors and Destructors

        public StatsQueryResultNode()
        {
            Children = new Dictionary<object, IStatsQueryResultNode>();
            Stats = new List<IStat>();
            Hands = new List<IHM2PlayerHand>();
        }

        #endregion

        #region Properties

        public object GroupingValue {get; set;}

        public IStat GroupingStat {get; set;}

        public Dictionary<object, IStatsQueryResultNode> Children {get; set;}

        public List<IStat> Stats {get; set;}

        public List<IHM2PlayerHand> Hands {get; set;}

        #endregion

        #region Implemented Interfaces

        #region IStatsQueryResultNode

        public IStatsQueryResultNode NodeForGroupingValue(object groupingValue, IEnumerable<IStat> stats)
        {
            // Keys use the value's own equality, and a null value makes the dictionary throw. A
            // new child gets its own stat clones, so sibling groups never share counters.
            if(!Children.ContainsKey(groupingValue))
            {
                var child = new StatsQueryResultNode{ GroupingValue = groupingValue, Stats = stats.Select(stat => (IStat)((ICloneable)stat).Clone()).ToList() };
                Children.Add(groupingValue, child);
                return child;
            }
            return (StatsQueryResultNode)Children[groupingValue];
        }

        #endregion

        #endregion
    }
}
