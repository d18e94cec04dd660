using System;
using System.Text;
using Npgsql;
using IxreTro;

namespace HMImport
{
    public static partial class ImporterDB
    {
        /// <summary>
        /// Opens a connection to the program's database (Configuration.ConnectionString) and prepares on it the
        /// statements that SaveAllCompiledStats executes. An insert statement takes one argument for each column
        /// of its table in HMImport.sql, in their order; the update statement of the same table takes the same
        /// arguments, finds the row by the key columns among them and adds each other argument to its column.
        /// </summary>
        public static NpgsqlConnection OpenConnection()
        {
            NpgsqlConnection connection = new NpgsqlConnection(Configuration.ConnectionString);
            connection.Open();
            DatabaseHelper.ExecuteNonQuery(
                "PREPARE PlayersUpdate AS UPDATE Players SET CashHands = CashHands + $2, TourneyHands = TourneyHands + $3, " +
                "LastHandTimeStamp = greatest(LastHandTimeStamp, $4) WHERE Player_ID = $1; " +
                "PREPARE CRExecute_month AS INSERT INTO CompiledResults_month " +
                "(Player_ID, PlayedOnMonth, NumberOfPlayers, GameType_ID, BBGroup_ID, TotalPlayedHands) VALUES ($1, $2, $3, $4, $5, $6); " +
                PrepareInsertAndUpdate("PFActExecute_month", "PFActUpdate_month", "postflopactions_month", 2, connection) +
                PrepareInsertAndUpdate("CSExecute_month", "CSUpdate_month", "compiledstats_month", 1, connection) +
                PrepareInsertAndUpdate("CSPositionActionInsert_month", "CSPositionActionUpdate_month", "compiledstatsposition_month", 1, connection),
                connection);
            return connection;
        }

        /// <summary>
        /// The PREPARE of both statements of a table whose first keyColumns columns find its row.
        /// </summary>
        static string PrepareInsertAndUpdate(string insertName, string updateName, string table, int keyColumns, NpgsqlConnection connection)
        {
            StringBuilder columns = new StringBuilder(), values = new StringBuilder(), keys = new StringBuilder(), sums = new StringBuilder();
            using (NpgsqlCommand command = new NpgsqlCommand("SELECT column_name::text FROM information_schema.columns " +
                "WHERE table_schema = current_schema() AND table_name = @table ORDER BY ordinal_position", connection))
            {
                command.Parameters.AddWithValue("table", table);
                using (NpgsqlDataReader reader = command.ExecuteReader())
                {
                    for (int n = 1; reader.Read(); n++)
                    {
                        string column = reader.GetString(0);
                        columns.Append(n > 1 ? ", " : "").Append(column);
                        values.Append(n > 1 ? ", $" : "$").Append(n);
                        if (n <= keyColumns)
                            keys.Append(n > 1 ? " AND " : "").Append(column + " = $" + n);
                        else
                            sums.Append(n > keyColumns + 1 ? ", " : "").Append(column + " = " + column + " + $" + n);
                    }
                }
            }
            return "PREPARE " + insertName + " AS INSERT INTO " + table + " (" + columns + ") VALUES (" + values + "); " +
                   "PREPARE " + updateName + " AS UPDATE " + table + " SET " + sums + " WHERE " + keys + "; ";
        }

        /// <summary>
        /// Puts the game type's GameType_ID in the games map, adding the game type to GameTypes when it is new.
        /// </summary>
        static void AddGameType(GameType gameType, NpgsqlConnection connection, NpgsqlTransaction transaction)
        {
            using (NpgsqlCommand command = new NpgsqlCommand("SELECT GameType_ID FROM GameTypes WHERE GameTypeDescription IS NOT DISTINCT FROM @description " +
                "AND BigBlind = @bigBlind AND SmallBlind = @smallBlind AND Ante = @ante AND IsTourney = @isTourney " +
                "AND PokerGameType = @pokerGameType AND PokerGame = @pokerGame AND Currency_ID = @currency", connection, transaction))
            {
                command.Parameters.AddWithValue("description", (object)gameType.GameTypeDescription ?? DBNull.Value);
                command.Parameters.AddWithValue("bigBlind", gameType.BigBlind);
                command.Parameters.AddWithValue("smallBlind", gameType.SmallBlind);
                command.Parameters.AddWithValue("ante", gameType.Ante);
                command.Parameters.AddWithValue("isTourney", gameType.IsTourney);
                command.Parameters.AddWithValue("pokerGameType", gameType.PokerGameType);
                command.Parameters.AddWithValue("pokerGame", gameType.PokerGame);
                command.Parameters.AddWithValue("currency", gameType.Currency_ID);
                object id = command.ExecuteScalar();
                if (id == null)
                {
                    command.CommandText = "INSERT INTO GameTypes (GameTypeDescription, BigBlind, SmallBlind, Ante, IsTourney, PokerGameType, PokerGame, Currency_ID) " +
                        "VALUES (@description, @bigBlind, @smallBlind, @ante, @isTourney, @pokerGameType, @pokerGame, @currency) RETURNING GameType_ID";
                    id = command.ExecuteScalar();
                }
                games.Add(gameType, Convert.ToInt32(id));
            }
        }
    }
}
