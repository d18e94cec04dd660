/*
 * Rounding step for stack sizes; each value carries a DisplayString with its display text.
 */
namespace BradeBex.Interfaces.Poker
{
    using BelteLin.Infrastructure.Utilities.Attributes;

    public enum StackRoundOffType
    {
        [DisplayString( "None" )]
        None = 0,
        [DisplayString( "Tens" )]
        Tens = 1,
        [DisplayString( "Hundreds" )]
        Hundreds = 2,
        [DisplayString( "Thousands" )]
        Thousands = 3,
    }
}
