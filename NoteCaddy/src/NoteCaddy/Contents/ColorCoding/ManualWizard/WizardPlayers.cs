using System.Collections.Generic;
using System.Linq;
using NoteCaddy.Business;
using RennoRio.Business;
using RennoRio.Business.Database;

namespace NoteCaddy.Contents.ColorCoding.ManualWizard
{
    /// <summary>
    /// Adds players to the wizard's shared list: the clients whose note files the wizard writes,
    /// and each name as the databases know it.
    /// </summary>
    static class WizardPlayers
    {
        public static readonly List<Sites> ClientSites = new List<Sites> { Sites.PokerStars, Sites.FullTilt };

        /// <summary>
        /// Adds the player of that name on that site once. A player no database knows is added as
        /// a name only: the client's note file is keyed by name.
        /// </summary>
        public static void Add(List<Player> players, CaddyModel model, string name, Sites site)
        {
            name = name.Trim();
            if (name == "" || players.Any(p => p.Site == site && p.Name.ToLower() == name.ToLower())) return;
            Player player = model.Databases.Select(db => GlobalController.PlayerLibrary.GetPlayer(name, site, db)).FirstOrDefault(p => p != null);
            players.Add(player ?? new Player { Name = name, Site = site });
        }
    }
}
