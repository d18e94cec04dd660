// Stand-in for the host program's report filters (BelteLin.Infrastructure.Interfaces.Services.Poker.Filters).
using System;

namespace BelteLin.Infrastructure.Interfaces.Services.Poker.Filters
{
    public interface IFilter
    {
        string Description { get; set; }
        int Priority { get; set; }
    }

    /// <summary>Keeps the hands of tournaments with a given tag.</summary>
    public interface ITournamentFilter : IFilter
    {
        /// <summary>The filter's settings as one comma-separated text; the fourth item is the tag's name.</summary>
        string ArgumentsAsString { get; set; }
    }

    public interface IFilterManager
    {
        /// <summary>A new filter of the given filter interface.</summary>
        IFilter CreateFilter(Type filterType);
    }
}
