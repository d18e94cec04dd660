// Stand-in for RennoRio.Business.Database.HemPostgre: a Hold'em Exploiter (HEM) database, which shows the plug-in's
// notes from its own note table; manual notes are "M" notes among the stored ones.
namespace RennoRio.Business.Database
{
    public class HemPostgre : AbstractPostgre
    {
        public HemPostgre(string connectionString, string dbName) : base(connectionString, dbName)
        {
        }

        public override bool IsHem
        {
            get { return true; }
        }

        /// <summary>Takes the highlight (the red background, icon 1) off every note.</summary>
        public void RemoveRedBackground()
        {
            Execute("UPDATE notes SET icon_id = 0 WHERE icon_id = 1");
        }
    }
}
