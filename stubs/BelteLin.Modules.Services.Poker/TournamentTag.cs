// Stand-in for the host program's tournament tag: a named tournament type, read from one line of the tags file.
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;

namespace BelteLin.Modules.Services.Poker
{
    public class TournamentTag : ITournamentTag, IBlindStructure
    {
        /// <summary>
        /// Reads one line of six fields separated by ';':
        /// Name;TotalPlayers;TableSize;StartingStackSize;payouts in percent separated by ',';blind levels small/big/ante separated by ','
        /// for example "9-max SNG;9;9;1500;50,30,20;10/20/0,15/30/0,25/50/0".
        /// </summary>
        public TournamentTag(string line)
        {
            string[] f = line.Split(';');
            Name = f[0];
            TotalPlayers = int.Parse(f[1], CultureInfo.InvariantCulture);
            TableSize = int.Parse(f[2], CultureInfo.InvariantCulture);
            StartingStackSize = int.Parse(f[3], CultureInfo.InvariantCulture);
            Payouts = f[4].Split(',').Select(p => double.Parse(p, CultureInfo.InvariantCulture)).ToList();
            BlindLevels = f[5].Split(',').Select(l => (IBlindLevel)new BlindLevel(l)).ToArray();
            PokerSites = new List<PokerSiteType>();
        }

        public string Name { get; private set; }
        public int? TotalPlayers { get; private set; }
        public int? TableSize { get; private set; }
        public int? StartingStackSize { get; private set; }
        public List<double> Payouts { get; private set; }
        public IBlindLevel[] BlindLevels { get; private set; }
        /// <summary>Empty: a tag of the tags file is for every site.</summary>
        public List<PokerSiteType> PokerSites { get; private set; }
        public TourneySizeType? SizeTypeValue { get; private set; }

        /// <summary>The tags file gives none: a table plays down to two players.</summary>
        public int MinimumTableSize
        {
            get { return 2; }
        }

        public IBlindStructure BlindStructure
        {
            get { return this; }
        }
    }

    public class BlindLevel : IBlindLevel
    {
        /// <summary>Reads "small/big/ante", for example "25/50/5".</summary>
        public BlindLevel(string level)
        {
            int[] amounts = level.Split('/').Select(a => int.Parse(a, CultureInfo.InvariantCulture)).ToArray();
            SmallBlind = amounts[0];
            BigBlind = amounts[1];
            Ante = amounts[2];
        }

        public int SmallBlind { get; private set; }
        public int BigBlind { get; private set; }
        public int Ante { get; private set; }

        /// <summary>"small/big", with "/ante" when there is one; quiz options save a level by this text.</summary>
        public override string ToString()
        {
            return 0 < Ante ? string.Format("{0}/{1}/{2}", SmallBlind, BigBlind, Ante) : string.Format("{0}/{1}", SmallBlind, BigBlind);
        }
    }
}
