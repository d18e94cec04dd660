/*
 * Loads every row of the Players table into an in-memory dictionary when AllPlayers is
 * constructed. Each row becomes an AllPlayersPlayer, keyed by its name and site ID joined with
 * "|", and its total hands are cash hands plus tourney hands. GetPlayerByID then searches that
 * dictionary by player ID.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Npgsql;
using System.Windows.Forms;
using IxreTro;

namespace HMImport
{
    public class AllPlayersPlayer : IComparable
    {
        public string PlayerName = "";
        public int Site_ID = 0;
        public int Player_ID = 0;
        public int TotalHands = 0;

        public AllPlayersPlayer()
        {
        }

        /// <summary>
        /// Compares the other player's name to this one and flips the sign: when the other name
        /// sorts after this one, lr is 1 and -1 is returned, which orders players by name
        /// ascending. A null or non-player argument throws NullReferenceException.
        /// </summary>
        public int CompareTo(object obj)
        {
            int lr = (obj as AllPlayersPlayer).PlayerName.CompareTo(this.PlayerName);
            if (lr == 1) return -1;
            if (lr == 0) return 0;
            return 1;         
        }
    }
    public class AllPlayers
    {
        private Dictionary<string, AllPlayersPlayer> players = new Dictionary<string, AllPlayersPlayer>();

        public Dictionary<string, AllPlayersPlayer> Players
        {
            get { return players; }
            set { players = value; }
        }

        /// <summary>
        /// Scans every entry in turn; an unknown ID returns a new blank player with ID 0 rather
        /// than null.
        /// </summary>
        public AllPlayersPlayer GetPlayerByID(int Player_ID)
        {
            foreach(KeyValuePair<string,AllPlayersPlayer> kp in players)
                if (kp.Value.Player_ID == Player_ID)
                    return kp.Value;
            return new AllPlayersPlayer();
        }

        public AllPlayers()
        {
            try
            {
                DateTime ast = DateTime.Now;
                string sql = "select * from Players";
                // The connection is closed once the query has returned its DataTable, and the rows
                // are read after that.
                NpgsqlConnection oConn = new NpgsqlConnection(Configuration.ConnectionString);
                oConn.Open();
                DataTable dt = DatabaseHelper.GetDataTable(sql, oConn);
                oConn.Close();
                foreach (DataRow dr in dt.Rows)
                {
                    // A row whose fields fail to convert, or whose name and site key already
                    // exists (Dictionary.Add throws on duplicates), is skipped by the empty catch.
                    try
                    {
                        AllPlayersPlayer p = new AllPlayersPlayer();
                        p.PlayerName = dr["PlayerName"].ToString();
                        p.Player_ID = Convert.ToInt32(dr["Player_ID"].ToString());
                        p.Site_ID = Convert.ToInt32(dr["Site_ID"].ToString());
                        p.TotalHands = Convert.ToInt32(dr["cashhands"].ToString()) + Convert.ToInt32(dr["tourneyhands"].ToString());
                        // For example, name "abc" at site 3 is stored under "abc|3".
                        players.Add(p.PlayerName + "|" + p.Site_ID.ToString(), p);
                    }
                    catch
                    {
                    }
                }
                TimeSpan hm = DateTime.Now - ast;
            }
            catch (Exception ex)
            {
                // A failure while connecting or querying shows this message and leaves Players
                // empty.
                MessageBox.Show("An error occurred when retrieving the player list: " + ex.Message);
            }
        }
    }
}
