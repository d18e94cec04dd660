/*
 * Independent one-bit game options, using bits 0 to 7, combined with | and tested with (flags & X)
 * != 0; None means no option is set.
 */
namespace BradeBex.Interfaces.Poker
{
    using System;

    [Flags]
    public enum GameFlags
    {
        None = 0,
        ComputeHandRange            = 1 << 0,
        QuickAnalysis               = 1 << 1,
        SimulateFutureGames         = 1 << 2,
        GraphicGameView             = 1 << 3,
        CustomGame                  = 1 << 4,
        QuizGame                    = 1 << 5,
        Invalid                     = 1 << 6,
        StackAfterPosting          = 1 << 7,
    }
}
