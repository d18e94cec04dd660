/*
 * Declares an internal class Enums that has no members.
 */
namespace BradeBex.Interfaces.Poker
{
    internal class Enums
    {
    }
}
