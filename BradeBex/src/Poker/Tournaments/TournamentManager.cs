/*
 * Keeps one process-wide cache of tournaments, reached through the lazily created Instance and
 * keyed by poker site and tournament name. GetTournament returns a cached entry, or builds one
 * seeded from the selected player's imported tourneys in Singletons.PokerManager: payouts, blind
 * levels, starting stack and table count. TournamentTags reads the same tourney list to offer the
 * distinct tags.
 */
using System.Collections.Generic;
using System.Linq;
using BelteLin.Infrastructure;
using BelteLin.Infrastructure.Enums.Services.Poker;
using BelteLin.Infrastructure.Interfaces.Services.Poker.Tournaments;
using BradeBex.Interfaces.Poker;

namespace BradeBex.Poker.Tournaments
{
	public class TournamentManager
	{
		private static TournamentManager instance;
		public static TournamentManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new TournamentManager();
				}
				return instance;
			}
		}

		private TournamentManager()
		{
		}

		private Dictionary<string, ISWTournament> tournaments;
		public Dictionary<string, ISWTournament> Tournaments
		{
			get
			{
				if (tournaments == null)
				{
					tournaments = new Dictionary<string, ISWTournament>();
				}
				return tournaments;
			}
		}

		/// <summary>
		/// The tournament tags of the selected player's tourneys, each name once.
		/// </summary>
		public static List<ITournamentTag> TournamentTags
		{
			get
			{
				if (Singletons.PokerManager == null)
				{
					return new List<ITournamentTag>();
				}

				// Null tags are dropped before grouping, and only the first tag seen for each name
				// is kept.
				return Singletons.PokerManager.SelectedPlayerTourneys.Values
					.Select(t => t.TournamentTag)
					.Where(t => t != null)
					.GroupBy(t => t.Name)
					.Select(g => g.First())
					.ToList();
			}
		}

		/// <summary>
		/// A cache miss builds a fresh tournament filled from the player's imported tournaments and
		/// stores it, so the games parsed into it are found by the next call.
		/// </summary>
		public ISWTournament GetTournament(PokerSiteType pokerSite, string tournamentName)
		{
			ISWTournament tourney = null;
			// The key joins the site enum's name and the tournament name with '|', so the same
			// name on two sites gives two entries.
			string key = pokerSite.ToString() + "|" + tournamentName;
			if (!Tournaments.TryGetValue(key, out tourney))
			{
				tourney = new Tournament();
				tourney.Name = tournamentName;
				tourney.PokerSiteID = pokerSite;
				tourney.Source = TournamentSource.Unknown;
				if (Singletons.PokerManager != null)
				{
					// The match compares SiteID to the site cast to short and TourneyNumber to the
					// name. Only the first match is used.
					var possibleTournament = (from t in Singletons.PokerManager.SelectedPlayerTourneys.Values
											  where t.SiteID == (short)pokerSite && t.TourneyNumber == tournamentName
											  select t).FirstOrDefault();
					if (possibleTournament != null)
					{
						if (possibleTournament.TournamentTag != null)
						{
							if (possibleTournament.TournamentTag.Payouts != null)
							{
								foreach (var res in possibleTournament.TournamentTag.Payouts)
								{
									tourney.Payouts.Add(res);
								}
							}
							if (possibleTournament.TournamentTag.BlindStructure != null && possibleTournament.TournamentTag.BlindStructure.BlindLevels != null)
							{
								foreach (var blindLevel in possibleTournament.TournamentTag.BlindStructure.BlindLevels)
								{
									// Each level is copied into a new BlindLevel, so the
									// tournament does not hold the tag's level objects.
									tourney.BlindLevels.Add(new BlindLevel(blindLevel.BigBlind, blindLevel.SmallBlind, blindLevel.Ante));
								}
							}
						}
						tourney.StartingStackSize = possibleTournament.StartingStackSizeInChips;
						tourney.StartingTableCount = possibleTournament.TourneyTables;
					}
				}

				// The tournament is stored even when no imported tourney matched or PokerManager
				// was null. A later call then returns it unchanged without querying again.
				Tournaments[key] = tourney;
			}
			return tourney;
		}
	}
}
