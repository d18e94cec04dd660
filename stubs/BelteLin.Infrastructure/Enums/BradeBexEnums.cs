// Stand-in for the host program's analysis enums (BelteLin.Infrastructure.Enums.Services.BradeBex).
namespace BelteLin.Infrastructure.Enums.Services.BradeBex
{
    public enum GameStatusDefs
    {
        KnownTourneyGame,
        Correct,
        Incorrect,
        Close,
        Unknown,
    }

    /// <summary>One cell of the push/fold grid; a new grid reads as all Unknown.</summary>
    public enum Diffs
    {
        Unknown = 0,
        Play,
        Fold,
        Include,
        Borderline,
    }
}
