/*
 * Table format of a tournament, with Unknown as the zero default.
 */
namespace BradeBex.Interfaces.Poker
{
    public enum TournamentType : int
    {
        Unknown,
        SingleTable,
        MultiTable
    }
}
