/*
 * Lists the previous opponent action a quiz filter can require, each with a display string; Any is
 * zero, and Fold displays as all fold.
 */
namespace BradeBex.Interfaces.Poker
{
    using BelteLin.Infrastructure.Utilities.Attributes;

    public enum OpponentPreviousActionType
    {
        [DisplayString( "Any" )]
        Any = 0,
        [DisplayString( "All fold" )]
        Fold = 1,
        [DisplayString( "1 push" )]
        SinglePush = 2,
        [DisplayString( "Call" )]
        Call = 3,
        [DisplayString( "Raise" )]
        Raise = 4,
        [DisplayString( "Check" )]
        Check = 5,
    }
}
