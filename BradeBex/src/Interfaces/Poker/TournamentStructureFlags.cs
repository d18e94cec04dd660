/*
 * Structure flag bits; All equals UserDefined, the only bit.
 */
namespace BradeBex.Interfaces.Poker
{
    using System;

    [Flags]
    public enum TournamentStructureFlags
    {
        None = 0,
        UserDefined = 1 << 0,
        All = UserDefined
    }
}
