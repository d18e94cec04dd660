using System;
using System.Collections.Generic;
using BelteLin.Infrastructure.Enums.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.HMQL;

namespace BelteLin.Modules.Services.HMQL
{
    /// <summary>
    /// The outcome of an HMQL query: what kind of rows it holds, the errors, and how long it took.
    /// </summary>
    public class HMQLResult : IHMQLResult
    {
        public HMQLResultType ResultType { get; set; }

        public List<string> Errors { get; set; } = new List<string>();

        public TimeSpan QueryTime { get; set; }

        /// <summary>
        /// The result as the JSON that the web call returns, which is also the API server's reply.
        /// </summary>
        public override string ToString()
        {
            // The engine gets its own services back: its parameterless constructor writes a trace line.
            return new HMQLEngine(HMQLEngine.PokerManager, HMQLEngine.StatDirectory).HM2PlayerHandsToJson(this);
        }
    }

    /// <summary>
    /// A query that ran: Results holds hands, tournaments, hand history texts or one stats result tree.
    /// </summary>
    public class HMQLSuccessResult : HMQLResult
    {
        public List<object> Results { get; set; } = new List<object>();
    }

    /// <summary>
    /// A query that did not parse or could not run; Errors tells why.
    /// </summary>
    public class HMQLFailureResult : HMQLResult
    {
        public HMQLFailureResult()
        {
        }

        public HMQLFailureResult(string error)
        {
            Errors.Add(error);
        }
    }

    public enum OrderByDirection
    {
        Ascending,
        Descending
    }
}
