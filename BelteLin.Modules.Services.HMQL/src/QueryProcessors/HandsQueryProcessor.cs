/*
 * Runs a parsed hands query in memory. The where clause is compiled into a predicate over
 * IHM2PlayerHand and applied through an ordered parallel query. The first order-by field then
 * sorts the matches by reflection. The limit and offset are applied while enumerating the matches
 * into a success result. Any exception raised while building or enumerating the query becomes a
 * failure result carrying its message, and elapsed time is recorded only on success.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Linq.Expressions;
using BelteLin.Infrastructure.Enums.Services.HMQL;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Modules.Services.HMQL.Properties;
using Irony.Parsing;

namespace BelteLin.Modules.Services.HMQL.QueryProcessors
{
    internal sealed class HandsQueryProcessor : QueryProcessor
    {
        public static class TypeHelper
        {
            public static object GetPropertyValue(object obj, string name)
            {
                // The property is found by its exact, case-sensitive name on the runtime type, and
                // a null object yields a null sort key.
                return obj == null ? null : obj.GetType().GetProperty(name).GetValue(obj, null);
            }
        }
        internal override HMQLResult ProcessQuery<T>(ParseTree parseTree, IQueryable<T> hands)
        {
            var result = new HMQLSuccessResult();
            var stopWatch = new Stopwatch();
            // Begin timing
            stopWatch.Start();

            try
            {
                var expressionTreeBuilder = new ExpressionTreeBuilder<IHM2PlayerHand>();
                var handParam = Expression.Parameter(typeof(IHM2PlayerHand), "hand");
                var expressionTree = expressionTreeBuilder.CreateExpression(GetWhereClause(parseTree), handParam);
                var filteredHands = hands.AsParallel().AsOrdered();
                if (expressionTree != null)
                {
                    // The parameter is typed IHM2PlayerHand, so Expression.Lambda accepts it only
                    // when T is that same type. Otherwise it throws and the query fails.
                    var predicte = Expression.Lambda<Func<T, bool>>(expressionTree, handParam);

                    // Compiling to a delegate makes the filter run in memory over the parallel
                    // query instead of being translated by the source's provider. AsOrdered keeps
                    // the source order through the filter.
                    filteredHands = filteredHands.AsParallel().AsOrdered().Where(predicte.Compile());
                }

                var orderByFields = OrderByExpressionBuilder.GetOrderByFields(parseTree);

                var orderedHands = filteredHands;
                if (orderByFields.Count > 0)
                {
                    // Only the first order field is applied. Keys are boxed objects compared by
                    // the default comparer, so the property's values must be comparable with each
                    // other.
                    var sortItem = orderByFields[0];
                    orderedHands = sortItem.Item2 == OrderByDirection.Ascending ?
                        filteredHands.OrderBy(hand => TypeHelper.GetPropertyValue(hand, sortItem.Item1)) :
                        filteredHands.OrderByDescending(hand => TypeHelper.GetPropertyValue(hand, sortItem.Item1));

                }
                    
                // Item1 is the maximum number of hands returned, and Item2 is the number of
                // matches skipped first.
                var limit = LimitExpressionParser.GetLimit(parseTree);

                var countsByGameType = new Dictionary<int, int>();

                long returnedCount = 0;

                long skipped = 0;
                
                // Limit and offset are applied while enumerating, so with limit 10 and offset 20
                // the first 20 matches are skipped and the next 10 kept; without an order clause
                // the parallel query keeps the source order to page through.
                foreach (var hand in orderedHands)
                {
                    var hm2playerHand = (IHM2PlayerHand) hand;
                    Console.WriteLine(hm2playerHand.GameTypeID.ToString());
                    if (returnedCount >= limit.Item1)
                        break;
                    if (skipped < limit.Item2)
                    {
                        skipped++;
                        continue;
                    }

                    result.Results.Add(hm2playerHand);

                    returnedCount++;
                    skipped++;

                    // The first hand of a game type starts its tally at zero, so the increment
                    // below can index the key.
                    if (!countsByGameType.Keys.Contains(hm2playerHand.GameTypeID))
                    {
                        countsByGameType.Add(hm2playerHand.GameTypeID, 0);
                    }
                    countsByGameType[hm2playerHand.GameTypeID]++;
                }
                result.ResultType = HMQLResultType.Hands;
            }
            catch (Exception e)
            {
                return new HMQLFailureResult(e.Message);
            }

            // End timing
            stopWatch.Stop();

            // Elapsed covers building the query and the full enumeration, because the parallel
            // query runs lazily inside the loop.
            result.QueryTime = stopWatch.Elapsed;

            return result;
        }

    }
}
