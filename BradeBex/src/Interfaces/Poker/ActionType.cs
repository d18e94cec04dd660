/*
 * Bit layout for poker actions. The low bits mark categories (Group, Child, Game, Player, Strong),
 * and every concrete action adds one bit of its own, from bit 8 up, to its category bits. A test
 * of (type & X) == X therefore matches both the category and the exact action. For example, Fold
 * is Player (8) | 16 | 1 << 20, so Fold & Call leaves only 24 and does not equal Fold.
 */
namespace BradeBex.Interfaces.Poker
{
    using System;

    [Flags]
    public enum ActionType
    {
        None = 0,

        Group       = 1 << 0,
        Child       = 1 << 1,

        Game        = 1 << 2,
        Player      = 1 << 3,
        PlayerBet   = Player | ( 1 << 4 ),
        Strong      = 1 << 5,
        
        DealHoleCards   = Game | ( 1 << 8 ),
        DealFlop        = Game | ( 1 << 9 ),
        DealTurn        = Game | ( 1 << 10 ),
        DealRiver       = Game | ( 1 << 11 ),

        Ante            = Player | Child | ( 1 << 12 ),
        SmallBlind      = Player | ( 1 << 13 ),
        BigBlind        = Player | ( 1 << 14 ),
        ReturnChips     = Player | ( 1 << 15 ),
        CollectChips    = Player | ( 1 << 16 ),
        Fold            = PlayerBet | ( 1 << 20 ),
        Check           = PlayerBet | ( 1 << 21 ),
        Call            = PlayerBet | ( 1 << 22 ),
        Bet             = PlayerBet | ( 1 << 23 ),
        Raise           = PlayerBet | ( 1 << 24 ),
        RaiseTo         = PlayerBet | ( 1 << 25 ),
        Push            = PlayerBet | ( 1 << 26 ),
        BringIn         = PlayerBet | ( 1 << 27 ),
    }
}
