/*
 * Player state: name, index, seat, stack and effective stack, ante and blind, hole cards and
 * allowed actions, plus the game it belongs to. Players implement IComparable, so lists of them
 * can be sorted. Validate adds any problems to the caller's exception list and returns a bool.
 */
namespace BradeBex.Interfaces.Poker
{
    using System;
    using System.Collections.Generic;
    using System.IO;

    public interface IPlayer : IComparable<IPlayer>
    {
        string Name { get; set; }
        int Index { get; set; }
        int Seat { get; set; }
        int Stack { get; set; }
        int Ante { get; set; }
        int Blind { get; }
        int HoleCardsID { get; set; }
        string[] HoleCards { get; set; }
        IPlayerAction FirstAction { get; }
        
        ActionType AllowableActions { get; }

        int EffectiveStack { get; }
        
        double EffectiveStackInBigBlinds { get; }

        IGame Game { get; }

        void ClearIndex();
        bool Validate(List<Exception> exceptions);
        void Dump(StreamWriter dw);
    }
}
