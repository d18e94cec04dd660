using System;

namespace NoteCaddy.Business
{
    /// <summary>The last note taken on a player at a table, for the host to show at that table.</summary>
    public class PlayerTableNote
    {
        public string PlayerName { get; set; }
        public string TableName { get; set; }
        public string Note { get; set; }
        public DateTime Time { get; set; }
    }
}
