/*
 * Answers an HMQL tournament query. It turns the parse tree's where clause into a LINQ predicate
 * over ITournament, applies it to the given queryable, and orders the result by the first order-by
 * field if one is given. It then copies each resulting tournament into a success result stamped
 * with the elapsed time; any exception becomes a failure result carrying the message.
 */
#region Using Directives

using System;
using System.Diagnostics;
using System.Linq;

using BelteLin.Infrastructure.Enums.Services;
using BelteLin.Infrastructure.Enums.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;

using Irony.Parsing;

#endregion

namespace BelteLin.Modules.Services.HMQL.QueryProcessors
{
    internal sealed class TourneyQueryProcessor : QueryProcessor
    {
        internal override HMQLResult ProcessQuery<T>(ParseTree parseTree, IQueryable<T> tourneys)
        {
            var result = new HMQLSuccessResult();
            var queryTimer = new Stopwatch();
            queryTimer.Start();
            try
            {
                var expressionTreeBuilder = new ExpressionTreeBuilder<ITournament>();
                var tourneyParameter = System.Linq.Expressions.Expression.Parameter(typeof(ITournament), "tourney");
                // A null expression means no constraint, and every tourney then passes through
                // unfiltered.
                var constraintExpression = expressionTreeBuilder.CreateExpression(GetWhereClause(parseTree), tourneyParameter, null);

                var filteredTourneys = tourneys;
                if(constraintExpression != null)
                {
                    var condition = System.Linq.Expressions.Expression.Lambda<Func<T, bool>>(constraintExpression, tourneyParameter);
                    // The where is composed onto the queryable, so the filtering only runs when
                    // orderedTourneys is enumerated below.
                    filteredTourneys = tourneys.Where(condition);
                }

                var orderByFields = OrderByExpressionBuilder.GetOrderByFields(parseTree);
                var orderedTourneys = filteredTourneys;
                // Only the first order-by field is applied; any later fields are ignored.
                if(orderByFields.Count > 0)
                {
                    var field = orderByFields[0];
                    orderedTourneys = field.Item2 == OrderByDirection.Ascending ? OrderByExpressionBuilder.OrderBy(filteredTourneys, field.Item1) : OrderByExpressionBuilder.OrderByDescending(filteredTourneys, field.Item1);
                }

                // Enumerating runs the composed query and copies each tourney into Results.
                foreach(var tourney in orderedTourneys)
                {
                    result.Results.Add(tourney);
                }

                result.ResultType = HMQLResultType.Tournaments;

                queryTimer.Stop();
                result.QueryTime = queryTimer.Elapsed;

                return result;
            }
            catch(Exception ex)
            {
                return new HMQLFailureResult{ Errors = { ex.Message } };
            }
        }
    }
}
