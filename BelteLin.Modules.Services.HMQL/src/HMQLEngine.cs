using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.IO.Pipes;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Media.Animation;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BelteLin.Modules.Services.HMQL.QueryProcessors;
using BelteLin.Modules.Services.Poker;
using Irony.Parsing;
using Microsoft.Practices.Composite.Presentation.Events;
using ServiceStack;
using ServiceStack.Text;

namespace BelteLin.Modules.Services.HMQL
{
    public class HMQLEngine : IHMQLEngine, IHMQL
    {
        public static IPokerManager PokerManager;
        public static IStatDirectory StatDirectory;

        public HMQLEngine()
        {
            Console.WriteLine("here");
        }
        public HMQLEngine(IPokerManager pokerManager, IStatDirectory statDirectory)
        {
            PokerManager = pokerManager;
            StatDirectory = statDirectory;
        }

        /// <summary>
        /// Executes the specified query from text.
        /// </summary>
        /// <param name="query">The HMQL query to execute.</param>
        /// <remarks>The ExecuteQuery method parses and executes the specified query. If the query is run against the hand histories
        /// table, then the hand history for the requested game number is returned. Tournament queries run against the selected
        /// player's tournaments, all other queries against the selected player's hands. If there are any parser errors, then a
        /// HMQLFailureResult object is returned with the specific error messages.
        /// </remarks>
        public IHMQLResult ExecuteQuery(string query)
        {
            return ExecuteQuery(query, DateTime.MinValue, DateTime.MaxValue);
        }

        public IHMQLResult ExecuteQuery(string query, DateTime startDate, DateTime endDate)
        {
            // Create an instance of the HMQL Grammar class
            var grammar = new HMQLGrammar();

            // Create a Irony parser using the specified grammar
            var parser = new Parser(grammar);

            // Parse the query to generate a parse tree.
            var parseTree = parser.Parse(query);

            // Check the status of the parse tree. If there are errors, then return an HMQLParserError.
            if (parseTree.Status == ParseTreeStatus.Error)
            {
                var result = new HMQLFailureResult();
                foreach (var parserMessage in parseTree.ParserMessages)
                {
                    result.Errors.Add(string.Format(Properties.Resources.HMQLEngine_ParserErrorTemplate, parserMessage.Message, parserMessage.Location));
                }

                return result;
            }

            // A query with no valid FROM clause comes back as the validation's failure result.
            HMQLResult validation = ValidateParseTree(parseTree);
            if (validation is HMQLFailureResult)
            {
                return validation;
            }

                string tableName = GetTableName(parseTree);
                if (tableName.ToLower() == "handhistories")
                {
                    var gamenumbers = GetGameNumber(parseTree);
                    if (gamenumbers == null)
                    {
                        return new HMQLFailureResult("handhistories queries need a where clause naming the game number");
                    }
                    var handgamenumbers = new List<long>();
                    handgamenumbers.Add(long.Parse(gamenumbers));
                    List<object> handHistories = Singletons.PokerManager.DatabaseContext.GetHandHistoriesByGameNumbers(handgamenumbers).ToList<object>();
                    if (handHistories.Count == 0)
                    {
                        return new HMQLFailureResult("no hand history found for game number " + gamenumbers);
                    }
                   var results = new List<object>();
                    results.Add(handHistories[0]);
                    return new HMQLSuccessResult() { Errors = new List<String>(), ResultType = HMQLResultType.HandHistories, QueryTime = new TimeSpan(), Results = results };
                }
                if (tableName.ToLower() == "tournaments")
                {
                    var ts = PokerManager.SelectedPlayerTourneys;
                    var tournaments = ts.Select(tourneyKvp =>
                    {
                        return tourneyKvp.Value;
                    }).ToList();
                    return ExecuteQuery(query,tournaments.AsQueryable());
                }
                var items = PokerManager.GetSelectedPlayerHandEnumerator(startDate, endDate);
                return ExecuteQuery(query, items.AsQueryable());
            
        }

        public IHMQLResult ExecuteQuery(string query, short site, string playername)
        {
            // Create an instance of the HMQL Grammar class
            var grammar = new HMQLGrammar();

            // Create a Irony parser using the specified grammar
            var parser = new Parser(grammar);

            // Parse the query to generate a parse tree.
            var parseTree = parser.Parse(query);

            // Check the status of the parse tree. If there are errors, then return an HMQLParserError.
            if (parseTree.Status == ParseTreeStatus.Error)
            {
                var result = new HMQLFailureResult();
                foreach (var parserMessage in parseTree.ParserMessages)
                {
                    result.Errors.Add(string.Format(Properties.Resources.HMQLEngine_ParserErrorTemplate, parserMessage.Message, parserMessage.Location));
                }

                return result;
            }
            HMQLResult validation = ValidateParseTree(parseTree);
            if (validation is HMQLFailureResult)
            {
                return validation;
            }
            string tableName = GetTableName(parseTree);
            if (tableName.ToLower() == "handhistories" || tableName.ToLower() == "tournaments")
            {
                return new HMQLFailureResult("handhistories and tournaments queries are not supported");
            }

            var items = GetHandsForPlayer(site, playername);
            if (items == null)
            {
                return new HMQLFailureResult("the hands of " + playername + " could not be read");
            }
            return ExecuteQuery(query, items.AsQueryable());
        }

        public IHMQLResult ExecuteQuery<T>(string query, IQueryable<T> source)
        {
            // Create an instance of the HMQL Grammar class
            var grammar = new HMQLGrammar();

            // Create a Irony parser using the specified grammar
            var parser = new Parser(grammar);

            // Parse the query to generate a parse tree.
            var parseTree = parser.Parse(query);

            // Check the status of the parse tree. If there are errors, then return an HMQLParserError.
            if (parseTree.Status == ParseTreeStatus.Error)
            {
                var result = new HMQLFailureResult();
                foreach (var parserMessage in parseTree.ParserMessages)
                {
                    result.Errors.Add(string.Format(Properties.Resources.HMQLEngine_ParserErrorTemplate, parserMessage.Message, parserMessage.Location));
                }

                return result;
            }
            HMQLResult validation = ValidateParseTree(parseTree);
            if (validation is HMQLFailureResult)
            {
                return validation;
            }
            var processor = QueryProcessor.GetProcessorForQuery(parseTree);
            return processor.ProcessQuery(parseTree, source);
        }

        /// <summary>
        /// Parses and validates the specified query in text.
        /// </summary>
        /// <param name="query">The query to parse.</param>
        /// <returns></returns>
        public HMQLResult ParseQuery(string query)
        {
            // Create an instance of the HMQL Grammar class
            var grammar = new HMQLGrammar();

            // Create a Irony parser using the specified grammar
            var parser = new Parser(grammar);

            // Parse the query to generate a parse tree.
            var parseTree = parser.Parse(query);

            // Check the status of the parse tree. If there are errors, then return an HMQLParserError.
            if (parseTree.Status == ParseTreeStatus.Error)
            {
                var result = new HMQLFailureResult();
                foreach (var parserMessage in parseTree.ParserMessages)
                {
                    result.Errors.Add(parserMessage.ToString());
                }

                return result;
            }

            // Validate the parse tree
            HMQLResult vResult = ValidateParseTree(parseTree);
            if (vResult is HMQLFailureResult)
            {
                return vResult;
            }

            return vResult;
        }

        /// <summary>
        /// Validates the specified parse tree.
        /// </summary>
        /// <param name="parseTree">The parse tree to validate.</param>
        /// <remarks>
        /// A valid parse tree meets the following requirements:
        /// 1. It must be a select statement.
        /// 2. It must contain a valid from a clause
        /// </remarks>
        public HMQLResult ValidateParseTree(ParseTree parseTree)
        {
            // Check to see what type of query this is.
            // The first thing we check is that this is not a select statement
            if (parseTree.Root.Term.Name != "selectStmt")
            {
                return new HMQLFailureResult()
                    {
                        Errors = { Properties.Resources.HMQLEngine_ExpectedSelectStatement }
                    };
            }

            // Check that fromClauseOpt is specified
            var fromClauseOpts = from ParseTreeNode node in parseTree.Root.ChildNodes
                                 where node.Term.Name == "fromClauseOpt"
                                 where node.ChildNodes.Count != 0
                                 select node;
            bool fromClauseFound = false;
            foreach (var clauseOpt in fromClauseOpts)
            {
                // Solely testing if no child nodes exist
                fromClauseFound= true;
            }
            if (!fromClauseFound) {
                return new HMQLFailureResult()
                {
                    Errors = { Properties.Resources.HMQLEngine_ExpectedValidFromTable }
                };
            }

            // Try and find a processor for this query. If there is no processor, then there must be syntax errors.
            var processor = QueryProcessor.GetProcessorForQuery(parseTree);
            if (processor == null)
            {
                return new HMQLFailureResult(Properties.Resources.HMQLEngine_NoQueryProcessorFound);
            }
            return new HMQLSuccessResult();
        }

        /// <summary>
        /// Executes a query given a parse tree.
        /// </summary>
        /// <param name="parseTree">The parse tree containing the query to run.</param>
        /// <returns>Returns the result of the query processor selected for the query.</returns>
        /// <remarks>This method expects a valid parse tree, and will throw an exception if a valid from clause is not found.</remarks>
        public HMQLResult ExecuteQueryInternal(ParseTree parseTree)
        {
            // Get the query processor based on the FROM clause of the query.
            var processor = QueryProcessor.GetProcessorForQuery(parseTree);
            return processor.ProcessQuery(parseTree);
        }

        internal static String GetGameNumber(ParseTree parseTree)
        {
            // Find out where the WHERE clause is
        var whereClauseNode = parseTree.Root.ChildNodes.FirstOrDefault(node => node.Term.Name == "whereClauseOpt");
        if (whereClauseNode == null || whereClauseNode.ChildNodes.Count == 0)
        {
            return null;
        }

                var gamenumber = whereClauseNode.ChildNodes[1].ChildNodes[2].Token.Value;
                return gamenumber.ToString();
        }
        internal static string GetTableName(ParseTree parseTree)
        {
            // Find out where the FROM clause is
            var fromClauseNode = parseTree.Root.ChildNodes.FirstOrDefault(node => node.Term.Name == "fromClauseOpt");
            if (fromClauseNode == null)
            {
                return null;
            }
            var tableName = fromClauseNode.ChildNodes[1].ChildNodes[0].Term.Name;
            return tableName;
        }

        // IHMQL methods
        /// <summary>
        /// Handles a web request carrying an HMQL query in its "q" parameter.
        /// Return results as JSON
        /// </summary>
        /// <returns></returns>
        public Stream Query()
        {
            try
            {
                string query = WebOperationContext.Current.IncomingRequest.UriTemplateMatch.QueryParameters["q"];
                IHMQLResult result = this.ExecuteQuery(query);
                string jsonResultString = this.HM2PlayerHandsToJson(result);
                WebOperationContext.Current.OutgoingResponse.ContentType = "application/json; charset=utf-8";
                return new MemoryStream(Encoding.UTF8.GetBytes(jsonResultString));
            }
            catch (Exception ex)
            {
                String result = Newtonsoft.Json.JsonConvert.SerializeObject(new HMQLFailureResult(Properties.Resources.HMQLEngine_NoQueryProcessorFound));
                return new MemoryStream(Encoding.UTF8.GetBytes(result));
            }
        }

        public string HM2PlayerHandsToJson(IHMQLResult result)
        {

            StringBuilder jsonHandsBuilder = new StringBuilder();
            jsonHandsBuilder.Append("{");
            jsonHandsBuilder.Append(@"""ResultType"" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(result.ResultType.ToString())).Append(",");
            jsonHandsBuilder.Append(@"""Errors"" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(result.Errors)).Append(",");
            jsonHandsBuilder.Append(@"""QueryTime"": ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(result.QueryTime.TotalMilliseconds)).Append(",");
            if (result.ResultType == HMQLResultType.Hands && result.GetType() == typeof(HMQLSuccessResult))
            {
                var successResult = (HMQLSuccessResult)result;
                var playerHandList = successResult.Results;
                jsonHandsBuilder.Append(@"""Results"" : [");

                foreach (IHM2PlayerHand hand in playerHandList)
                {
                    jsonHandsBuilder.Append("{");
                    jsonHandsBuilder.Append(@"""GameNumber""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.GameNumber)).Append(",");          //int
                    jsonHandsBuilder.Append(@"""DateTime""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.getHandTimeStamp)).Append(",");       //DateTime
                    jsonHandsBuilder.Append(@"""HoleCards""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.HoleCardString)).Append(",");        //string
                    jsonHandsBuilder.Append(@"""Line""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.Line)).Append(",");                //HandType
                    jsonHandsBuilder.Append(@"""BoardCards""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.BoardCards)).Append(",");          //string
                    jsonHandsBuilder.Append(@"""WonLossInCents""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.NetAmountWonInCents)).Append(",");        //int
                    jsonHandsBuilder.Append(@"""EVDifferenceInCents""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.EVDifferenceInCents)).Append(",");     //int

                    jsonHandsBuilder.Append(@"""Position""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.Position.ToString())).Append(",");          //PokerPosition to string

                    jsonHandsBuilder.Append(@"""PreflopAction""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.PreflopActionsString)).Append(",");    // string
                    jsonHandsBuilder.Append(@"""PreflopFacing""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.PreflopActionFacingPlayer.ToString())).Append(",");   //PlayerActionPokerPosition, to string
                    jsonHandsBuilder.Append(@"""WonLossInBBs""").Append(" : ").Append(Newtonsoft.Json.JsonConvert.SerializeObject(hand.NetBigBlindsWonOrLost));         //int
                    jsonHandsBuilder.Append("},");
                }
                if (playerHandList.Count > 0)
                {
                    jsonHandsBuilder = new StringBuilder(jsonHandsBuilder.ToString().TrimEnd(new char[] { ',' }));
                }
                jsonHandsBuilder.Append("\n]}");
                return jsonHandsBuilder.ToString();
            }
            else if (result.ResultType == HMQLResultType.Stats && result.GetType() == typeof(HMQLSuccessResult))
            {
                var successResult = (HMQLSuccessResult)result;
                List<object> statResult = successResult.Results;

                jsonHandsBuilder.Append(@"""Results"" : ");
                jsonHandsBuilder.Append(GetStatQueryDisplayResults((QueryProcessors.StatsQueryResultNode)statResult[0], null).ToJson());
                jsonHandsBuilder.Append("\n}");
                return jsonHandsBuilder.ToString();
            }
            else if (result.ResultType == HMQLResultType.HandHistories && result.GetType() == typeof(HMQLSuccessResult))
            {
                var successResult = (HMQLSuccessResult)result;
                List<object> handResult = successResult.Results;
                jsonHandsBuilder.Append(@"""HandHistory"" : ");
                jsonHandsBuilder.Append(handResult[0].ToJson());
                jsonHandsBuilder.Append("\n}");
                return jsonHandsBuilder.ToString();
            }
            return Newtonsoft.Json.JsonConvert.SerializeObject(result);
            
            
        }
        #region Stat-query Display Methods
		private static JsonArrayObjects GetStatQueryDisplayResults(IStatsQueryResultNode node, Dictionary<string, IStat> prevStats)
		{
	        var results = new JsonArrayObjects();

	        // Each branch gets its own copy of the grouping stats met on its way down.
	        var stats = new Dictionary<string, IStat>(prevStats ?? new Dictionary<string, IStat>());
	        if (node.Children.Count > 0)
	        {
		        if (node.GroupingStat != null && !stats.ContainsKey(node.GroupingStat.Field))
		        {
			        stats.Add(node.GroupingStat.Field, node.GroupingStat);
		        }
				foreach (var child in node.Children)
				{
					results.AddRange(GetStatQueryDisplayResults(child.Value, stats));
				}

				return results;
	        }

	        var row = new JsonObject();
	        foreach (KeyValuePair<string, IStat> prevStat in stats)
	        {
				row.Add(prevStat.Value.Field, StatValueToJson(prevStat.Value.Value));
	        }
			if (node.GroupingStat != null) row.Add(node.GroupingStat.Field, node.GroupingValue.ToString());
			foreach (IStat stat in node.Stats)
			{
				if (!row.ContainsKey(stat.Field)) row.Add(stat.Field, StatValueToJson(stat.Value));
			}

			results.Add(row);
			return results;
		}

		public static string StatValueToJson(object value)
		{
			if (value is decimal)
			{
				if ((decimal)value <= Int32.MinValue) return "na";
				return ((decimal)value).ToString("n", CultureInfo.CurrentCulture);
			}

			if (value is double)
			{
				if (!((double)value > Int32.MinValue)) return "na";
				return ((double)value).ToString("n", CultureInfo.CurrentCulture);
			}

			if (value is float)
			{
				if (!((float)value > Int32.MinValue)) return "na";
				return ((float)value).ToString("n", CultureInfo.CurrentCulture);
			}

			if (value is int)
			{
                if ((int)value <= int.MinValue) return "na";
				return ((int)value).ToString("n0", CultureInfo.CurrentCulture);
			}

			return value.ToJson();
		}

        public IEnumerable<IHM2PlayerHand> GetHandsForPlayer(short site, string playername)
        {
            
            var playerHands = new BlockingCollection<IHM2PlayerHand>();
            try
            {
                string playerHandFolder = Singletons.PokerManager.DatabaseContext.GetDatabasePlayerFolder(site, playername);
                string[] playerHandFileList = Directory.GetFiles(playerHandFolder);

                Parallel.For(0, playerHandFileList.Length, i =>
                {
                    using (var sr = new System.IO.StreamReader(playerHandFileList[i]))
                    {
                        String line;

                        while ((line = sr.ReadLine()) != null)
                        {
                            HM2PlayerHand hand = new HM2PlayerHand(line);
                            playerHands.Add(hand);
                        }
                    }
                });
            }
            catch (Exception x)
            {
                HMLogger.Instance.Log("Exception loading hands for HMQL query: " + x);
                return null;
            }
            return playerHands;
        }
    }
        #endregion
}
