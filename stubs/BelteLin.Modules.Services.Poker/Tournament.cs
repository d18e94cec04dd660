// Stand-in for the host program's tournament: one tournament of the selected player, read from one line of the tournament file.
using System;
using System.Globalization;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;

namespace BelteLin.Modules.Services.Poker
{
    public class Tournament : ITournament
    {
        /// <summary>
        /// Reads one line of seven fields separated by ';' (money in cents):
        /// TourneyNumber;SiteID;BuyInPlusRake;RebuyAmountInCents;yyyy-MM-dd HH:mm:ss;FinishPosition;WinningsInCents
        /// and optionally three more: the tournament tag's name, the starting stack in chips and the number of tables.
        /// </summary>
        public Tournament(string line)
        {
            string[] f = line.Split(';');
            TourneyNumber = long.Parse(f[0], CultureInfo.InvariantCulture);
            SiteID = short.Parse(f[1], CultureInfo.InvariantCulture);
            BuyInPlusRake = int.Parse(f[2], CultureInfo.InvariantCulture);
            RebuyAmountInCents = int.Parse(f[3], CultureInfo.InvariantCulture);
            FirstHandTimestamp = DateTime.ParseExact(f[4], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
            FinishPosition = int.Parse(f[5], CultureInfo.InvariantCulture);
            WinningsInCents = int.Parse(f[6], CultureInfo.InvariantCulture);
            TagName = 7 < f.Length ? f[7] : string.Empty;
            StartingStackSizeInChips = 8 < f.Length ? int.Parse(f[8], CultureInfo.InvariantCulture) : 0;
            TourneyTables = 9 < f.Length ? int.Parse(f[9], CultureInfo.InvariantCulture) : 0;
        }

        public long TourneyNumber { get; private set; }
        public short SiteID { get; private set; }
        public int BuyInPlusRake { get; private set; }
        public int RebuyAmountInCents { get; private set; }
        public DateTime FirstHandTimestamp { get; private set; }
        public int FinishPosition { get; private set; }
        public int WinningsInCents { get; private set; }
        public string TagName { get; private set; }
        public ITournamentTag TournamentTag { get; set; }
        public int StartingStackSizeInChips { get; private set; }
        public int TourneyTables { get; private set; }
        public string UserAssignedTournamentTagName { get; set; }

        public int TableSize
        {
            get { return TournamentTag == null || TournamentTag.TableSize == null ? 0 : TournamentTag.TableSize.Value; }
        }

        string ITournament.TourneyNumber
        {
            get { return TourneyNumber.ToString(CultureInfo.InvariantCulture); }
        }
    }
}
