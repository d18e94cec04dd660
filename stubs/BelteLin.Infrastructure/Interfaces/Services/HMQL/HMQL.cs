// Stand-in for the host program's HMQL service interfaces (engine, web call, pipe server, result, stats result tree).
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.ServiceModel.Web;
using BelteLin.Infrastructure.Enums.Services.HMQL;
using BelteLin.Infrastructure.Interfaces.Services.Poker;

namespace BelteLin.Infrastructure.Interfaces.Services.HMQL
{
    public interface IHMQLEngine
    {
        IHMQLResult ExecuteQuery(string query);
    }

    [ServiceContract]
    public interface IHMQL
    {
        [OperationContract]
        [WebGet]
        Stream Query();
    }

    public interface IHMQLServer
    {
        void Start();
        void Stop();
    }

    public interface IHMQLResult
    {
        HMQLResultType ResultType { get; }
        List<string> Errors { get; }
        TimeSpan QueryTime { get; }
    }

    public interface IStatsQueryResultNode
    {
        object GroupingValue { get; }
        IStat GroupingStat { get; set; }
        Dictionary<object, IStatsQueryResultNode> Children { get; }
        List<IStat> Stats { get; }
        List<IHM2PlayerHand> Hands { get; }
        IStatsQueryResultNode NodeForGroupingValue(object groupingValue, IEnumerable<IStat> stats);
    }
}
