using System;
using System.Linq;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using Irony.Parsing;

namespace BelteLin.Modules.Services.HMQL.QueryProcessors
{
    /// <summary>
    /// Base processor; subclasses override the virtual members for the table named in the query.
    /// </summary>
    internal class QueryProcessor
    {
        /*
         * QueryProcess is resposible for:
         *   (1) creating the proper query object to query against the underlying data store
         *   (2) translating the parse tree into a query and executing the query and returning the response
         */
        internal virtual HMQLResult ProcessQuery(ParseTree parseTree)
        {
            throw new NotImplementedException();
        }

        internal virtual HMQLResult ProcessQuery<T>(ParseTree parseTree, IQueryable<T> hands)
        {
            throw new NotImplementedException();
        }

        internal virtual HMQLResult ValidateParseTree(ParseTree parseTree)
        {
          return new HMQLSuccessResult();
        }

        /// <summary>
        /// gets the processor to be used for processing parse tree
        /// </summary>
        /// <param name="parseTree">The parse tree</param>
        /// <returns>the query processor to use for the parse tree</returns>
        internal static QueryProcessor GetProcessorForQuery(ParseTree parseTree)
        {
            var tableName = GetTableName(parseTree);

            // A query with no from clause makes GetTableName return null, and ToLower then throws
            // NullReferenceException before any processor is chosen.
            switch (tableName.ToLower())
            {
                case "hands":
                    return new HandsQueryProcessor();
                case "stats":
                    return new StatsQueryProcessor();
                case "tournaments":
                    return new TourneyQueryProcessor();

                default:
                    // Unknown table names fall back to querying hands.
                    return new HandsQueryProcessor();
            }
        }

        internal ParseTreeNode GetWhereClause(ParseTree parseTree)
        {
            var whereNode = parseTree.Root.ChildNodes.FirstOrDefault(node => node.Term.Name == "whereClauseOpt");
            
            return whereNode;
        }
        
        internal static string GetTableName(ParseTree parseTree)
        {
            var tableNode = parseTree.Root.ChildNodes.FirstOrDefault(node=> node.Term.Name == "fromClauseOpt");

            if (tableNode == null)
            {
                return null;
            }

            // The table name is read from the term name of the grammar node, not from the token
            // text.
            var tableName = tableNode.ChildNodes[1].ChildNodes[0].Term.Name;

            return tableName;
        }
    }
}
