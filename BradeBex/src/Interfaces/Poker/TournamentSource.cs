/*
 * Where a tournament came from: file, quiz, clipboard or unknown.
 */
namespace BradeBex.Interfaces.Poker
{
    public enum TournamentSource
    {
        Unknown,
        File,
        Quiz,
        Clipboard,
    }
}
