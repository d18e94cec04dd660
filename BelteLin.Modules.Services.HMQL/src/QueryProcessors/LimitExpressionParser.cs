/*
 * Reads the limit clause of a parse tree into a (limit, offset) pair. When the clause has no list,
 * the defaults are 100000000 and 0.
 */
using System;
using System.Linq;
using BelteLin.Infrastructure.Enums.Services.Poker;
using Irony.Parsing;

namespace BelteLin.Modules.Services.HMQL.QueryProcessors
{
    internal class LimitExpressionParser
    {
        /*
         * Looks for a limit clause and parses it into a limit and an offset
         */

        /// <summary>
        /// parses a query for a limit clause
        /// </summary>
        /// <param name="parseTree"></param>
        internal static Tuple<long,long> GetLimit(ParseTree parseTree)
        {
            var limit = 100000000;
            var offset = 0;
            // First throws InvalidOperationException when the root has no limitClauseOpt child, so
            // the grammar must always supply that node.
            var limitNodeList = parseTree.Root.ChildNodes.First(n => n.Term.Name == "limitClauseOpt");

            if (limitNodeList != null)
            {
                var limitParts = limitNodeList.ChildNodes.FirstOrDefault(t => t.Term.Name == "limitList");

                if (limitParts != null)

                {
                    // One child sets only the limit. Three children also set the offset from the
                    // third, with the middle child not read, so 10, 20 gives (10, 20). int.Parse
                    // throws on text beyond the int range.
                    if (limitParts.ChildNodes.Count >= 1)
                    {
                        limit = int.Parse(limitParts.ChildNodes[0].Token.Text);
                    }
                    if (limitParts.ChildNodes.Count == 3)
                    {
                        offset = int.Parse(limitParts.ChildNodes[2].Token.Text);
                    }
                }
            }

            return new Tuple<long, long>(limit,offset);
        }
    }
}
