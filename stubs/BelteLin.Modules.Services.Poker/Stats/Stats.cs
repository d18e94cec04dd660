// Stand-in for the host program's stat classes (BelteLin.Modules.Services.Poker.Stats) that HMQL stats queries name,
// and the directory of them. A stat's Value is read after ProcessPlayerHand: a counting stat (VPIP, PFR) gives its
// share of the hands so far, an attribute stat (Position, GameType) gives the value of the last hand.
using System;
using System.Collections.Generic;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker;

namespace BelteLin.Modules.Services.Poker.Stats
{
    public abstract class PlayerHandStat : IStat, ICloneable
    {
        protected PlayerHandStat(string header, StatDataTypes dataType)
        {
            Header = header;
            DataType = dataType;
        }

        public string Field
        {
            get { return GetType().Name; }
        }

        public string Header { get; private set; }
        public StatDataTypes DataType { get; private set; }
        public abstract object Value { get; }
        public abstract void ProcessPlayerHand(IHM2PlayerHand hand);

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    /// <summary>A stat whose value is the share of the hands so far for which its test holds.</summary>
    public abstract class ShareOfHandsStat : PlayerHandStat
    {
        private readonly Func<IHM2PlayerHand, bool> counts;
        private int hands;
        private int counted;

        protected ShareOfHandsStat(string header, Func<IHM2PlayerHand, bool> counts) : base(header, StatDataTypes.Percent)
        {
            this.counts = counts;
        }

        public override object Value
        {
            get { return hands == 0 ? 0m : (decimal)counted / hands; }
        }

        public override void ProcessPlayerHand(IHM2PlayerHand hand)
        {
            hands++;
            if (counts(hand))
            {
                counted++;
            }
        }
    }

    /// <summary>A stat whose value is one field of the last hand.</summary>
    public abstract class HandValueStat : PlayerHandStat
    {
        private readonly Func<IHM2PlayerHand, object> read;
        private object value;

        protected HandValueStat(string header, Func<IHM2PlayerHand, object> read) : base(header, StatDataTypes.Text)
        {
            this.read = read;
        }

        public override object Value
        {
            get { return value; }
        }

        public override void ProcessPlayerHand(IHM2PlayerHand hand)
        {
            value = read(hand);
        }
    }

    /// <summary>Share of hands in which the player put money in voluntarily preflop (called or raised).</summary>
    public class VPIP : ShareOfHandsStat
    {
        public VPIP() : base("VP$IP", hand => hand.PreflopActionsString.IndexOfAny(new[] { 'C', 'R' }) >= 0) { }
    }

    /// <summary>Share of hands in which the player raised preflop.</summary>
    public class PFR : ShareOfHandsStat
    {
        public PFR() : base("PFR", hand => hand.PreflopActionsString.IndexOf('R') >= 0) { }
    }

    public class Position : HandValueStat
    {
        public Position() : base("Position", hand => hand.Position) { }
    }

    public class GameType : HandValueStat
    {
        public GameType() : base("Game type", hand => hand.GameTypeID) { }
    }

    public class StatDirectory : IStatDirectory
    {
        /// <summary>A new instance of every stat on each read, so no query sees another query's counts.</summary>
        public IEnumerable<IStat> AvailableStats
        {
            get { return new IStat[] { new VPIP(), new PFR(), new Position(), new GameType() }; }
        }
    }
}
