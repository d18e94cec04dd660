// Stand-in for the host program's tournament: one tournament of the selected player, read from one line of the tournament file.
using System;
using System.Collections.Generic;
using System.Globalization;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Events.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;

namespace BelteLin.Modules.Services.Poker
{
    public class Tournament : ITournament
    {
        private readonly Dictionary<string, TournamentTag> tags;
        private string userAssignedTournamentTagName;

        /// <summary>
        /// Reads one line of seven fields separated by ';' (money in cents):
        /// TourneyNumber;SiteID;BuyInPlusRake;RebuyAmountInCents;yyyy-MM-dd HH:mm:ss;FinishPosition;WinningsInCents
        /// and optionally three more: the tournament tag's name, the starting stack in chips and the number of tables.
        /// The tag's name picks the tournament's tag among the given tags.
        /// </summary>
        public Tournament(string line, Dictionary<string, TournamentTag> tags)
        {
            this.tags = tags;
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

        /// <summary>The tag the user assigned, else the one the tournament file names; null for a name no tag has.</summary>
        public ITournamentTag TournamentTag
        {
            get
            {
                TournamentTag tag;
                return tags.TryGetValue(userAssignedTournamentTagName ?? TagName, out tag) ? tag : null;
            }
        }

        public int StartingStackSizeInChips { get; private set; }
        public int TourneyTables { get; private set; }

        /// <summary>Assigning a name tells the listeners of TournamentTagAssignedEvent (the games of this tournament).</summary>
        public string UserAssignedTournamentTagName
        {
            get { return userAssignedTournamentTagName; }
            set
            {
                userAssignedTournamentTagName = value;
                Singletons.EventAggregator.GetEvent<TournamentTagAssignedEvent>().Publish(new TournamentTagAssignedEventArgs(this, value));
            }
        }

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
