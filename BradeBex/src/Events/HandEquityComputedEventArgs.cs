/*
 * Event data for a computed hand equity: the hand, a final-table flag and the equity. Only this
 * assembly can create it, and handlers cannot reassign its properties.
 */
using System;
using BradeBex.Interfaces.Poker;

namespace BradeBex.Events
{
    public class HandEquityComputedEventArgs : EventArgs
    {
        public string Hand { get; private set; }
        public bool IsFinalTable { get; private set; }
        public IHandEquity HandEquity { get; private set; } 

        internal HandEquityComputedEventArgs(string hand, bool isFinalTable, IHandEquity handEquity)
        {
            Hand = hand;
            IsFinalTable = isFinalTable;
            HandEquity = handEquity;
        }
    }
}
