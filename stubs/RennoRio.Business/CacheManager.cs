// Stand-in for RennoRio.Business.CacheManager: a player's figures (cash, tournament or both), read from the databases
// once and kept.
using System;
using System.Collections.Generic;
using System.Data;
using RennoRio.Business.Database;
using RennoRio.Business.Stats;

namespace RennoRio.Business
{
    public static class CacheManager
    {
        private static readonly Dictionary<string, List<PlayerStats>> cache = new Dictionary<string, List<PlayerStats>>();

        /// <summary>The player's figures by game type and size over all the databases; isRefresh reads them again.</summary>
        public static List<PlayerStats> GetPlayerStats(Player player, List<AbstractPostgre> databases, Sites site, bool isCash, bool isTournament, bool isRefresh)
        {
            string key = player.Name + "\n" + (int)site + "\n" + isCash + "\n" + isTournament;
            List<PlayerStats> stats;
            lock (cache)
            {
                if (!isRefresh && cache.TryGetValue(key, out stats))
                    return stats;
            }
            var tables = new List<DataTable>();
            foreach (AbstractPostgre database in databases)
            {
                if (isCash)
                    tables.Add(database.GetPlayerCashStats(player.Name, DateTime.MinValue, DateTime.MaxValue, site));
                if (isTournament)
                    tables.Add(database.GetPlayerTournamentStats(player.Name, DateTime.MinValue, DateTime.MaxValue, site));
            }
            stats = databases.Count == 0 ? new List<PlayerStats>() : databases[0].GetAggregateStats(tables);
            lock (cache)
            {
                cache[key] = stats;
            }
            return stats;
        }
    }
}
