/*
 * Registers the poker sites the application knows and finds them by name or by site type. The
 * static constructor runs before the class is first used. It reads Instance, which creates the
 * manager with the shared analysis options, and then sets the site list to one PokerStars entry.
 * That entry is built on a fresh PokerStarsOptions, not on the loaded shared one.
 */
using System.Collections;
using System.Collections.Generic;

using BradeBex.Environment;
using BradeBex.Interfaces.Poker;
using BradeBex.Interfaces.Poker.PokerSites;
using BradeBex.Poker.Analysis;
using BradeBex.Poker.PokerSites.Options;

using BelteLin.Infrastructure.Enums.Services.Poker;

namespace BradeBex.Poker.PokerSites
{
	public class PokerSiteManager
	{
		private IOptions m_options;

		private static PokerSiteManager s_instance = null;
		private static Hashtable s_tournamentStructures = new Hashtable();
		private List<IPokerSite> m_pokerSites;

        static PokerSiteManager()
        {
            Instance.PokerSites = new List<IPokerSite>();
            Instance.PokerSites.Add(
              new PokerSite(
                PokerSiteType.PokerStars,
                new PokerStarsOptions()));
        }

		public static PokerSiteManager Instance
		{
			get
			{
				if (s_instance == null)
				{
					s_instance = new PokerSiteManager(AnalysisOptions.Instance);
				}
				return s_instance;
			}
		}

        private PokerSiteManager(IOptions options)
		{
			m_options = options;
		}

		/// <summary>
		/// Strings are compared with ==, so matching is exact and case-sensitive; null is returned
		/// when no site has that name.
		/// </summary>
		public IPokerSite GetPokerSite(string name)
		{
			foreach (IPokerSite pokerSite in m_pokerSites)
			{
				if (name == pokerSite.Name)
				{
					return pokerSite;
				}
			}
			return null;
		}

        public IPokerSite GetPokerSite(PokerSiteType id)
        {
            foreach (IPokerSite pokerSite in m_pokerSites)
            {
                if (id == pokerSite.ID)
                {
                    return pokerSite;
                }
            }
            // When nothing matches, the first registered site is returned instead of null.
            return PokerSites[0];
        }

		public List<IPokerSite> PokerSites
        {
			get { return m_pokerSites; }
			private set { m_pokerSites = value; }
		}

		public IOptions Options
		{
			get { return m_options; }
		}
	}
}
