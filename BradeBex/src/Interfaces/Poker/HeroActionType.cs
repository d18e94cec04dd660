/*
 * Lists the hero actions a quiz filter can select, each with a display string; Any is zero.
 */
namespace BradeBex.Interfaces.Poker
{
    using BelteLin.Infrastructure.Utilities.Attributes;

    public enum HeroActionType
    {
        [DisplayString( "Any" )]
        Any = 0,
        [DisplayString( "Push" )]
        Push = 1,
        [DisplayString( "Call" )]
        Call = 2,
        [DisplayString( "Raise pot" )]
        RaisePot = 3,
    }
}
