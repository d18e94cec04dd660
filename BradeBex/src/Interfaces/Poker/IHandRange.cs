/*
 * Hand range with include and exclude values, a rank, a hand list and short text; Clear resets it.
 */
namespace BradeBex.Interfaces.Poker
{
    using System.Collections.Generic;
    
    public interface IHandRange
    {
        double IncludeRange { get; set; }
        double ExcludeRange { get; set; }

        int IncludeRangeHandRank { get; }
        string ShortDescription { get; }
        List<string> Hands { get; }
        void Clear();
    }
}
