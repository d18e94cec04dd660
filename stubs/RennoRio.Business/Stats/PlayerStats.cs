// Stand-in for RennoRio.Business.Stats.PlayerStats: a player's figures in one game type and size, which colour
// definitions rate.
namespace RennoRio.Business.Stats
{
    public class PlayerStats
    {
        public int PlayerID { get; set; }
        public GameTypes GameType { get; set; }
        public GameSizes GameSize { get; set; }
        /// <summary>Hands played.</summary>
        public int VpipSample { get; set; }
        /// <summary>Share of hands with money put in by choice before the flop, in percent.</summary>
        public double Vpip { get; set; }
        /// <summary>Share of hands raised before the flop, in percent.</summary>
        public double BetRaisePre { get; set; }
        /// <summary>Big blinds won per 100 hands.</summary>
        public double WinRate { get; set; }
        /// <summary>Bets and raises after the flop in percent of the actions there.</summary>
        public double AggressionPercent { get; set; }
        /// <summary>Bets and raises after the flop per call there.</summary>
        public double AggressionFactor { get; set; }
    }
}
