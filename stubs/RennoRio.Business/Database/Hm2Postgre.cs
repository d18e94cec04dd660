// Stand-in for RennoRio.Business.Database.Hm2Postgre: a Holdem Manager 2 database. The plug-in serves its notes to
// HM2's popups (PlayerNotes.GetCaddyNotes); the notes the user wrote in HM2 are kept apart (notes.manualnote, one a line).
using System.Collections.Generic;
using System.Data;
using System.Linq;

namespace RennoRio.Business.Database
{
    public class Hm2Postgre : AbstractPostgre
    {
        public Hm2Postgre(string connectionString, string dbName) : base(connectionString, dbName)
        {
        }

        public override bool IsHem
        {
            get { return false; }
        }

        public List<string> GetPlayerManualNotes(int playerId)
        {
            DataTable table = Query("SELECT manualnote FROM notes WHERE player_id = @id", "id", playerId);
            return table.Rows.Count == 0 ? new List<string>()
                 : ((string)table.Rows[0][0]).Split('\n').Select(l => l.Trim()).Where(l => l != "").ToList();
        }

        public void SetPlayerManualNotes(int playerId, List<string> notes)
        {
            Execute("INSERT INTO notes (player_id, manualnote) VALUES (@id, @manual) ON CONFLICT (player_id) DO UPDATE SET manualnote = EXCLUDED.manualnote",
                    "id", playerId, "manual", string.Join("\n", notes));
        }
    }
}
