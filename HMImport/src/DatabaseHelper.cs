using System.Data;
using Npgsql;

namespace HMImport
{
    /// <summary>
    /// Runs one piece of SQL on an open connection, inside the caller's transaction when one is given.
    /// </summary>
    public static class DatabaseHelper
    {
        /// <summary>
        /// Every row of the first result; a statement that returns no rows gives an empty table.
        /// </summary>
        public static DataTable GetDataTable(string sql, NpgsqlConnection connection, NpgsqlTransaction transaction = null)
        {
            DataTable table = new DataTable();
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection, transaction))
            using (NpgsqlDataAdapter adapter = new NpgsqlDataAdapter(command))
                adapter.Fill(table);
            return table;
        }

        /// <summary>
        /// The number of rows the statements changed.
        /// </summary>
        public static int ExecuteNonQuery(string sql, NpgsqlConnection connection, NpgsqlTransaction transaction = null)
        {
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection, transaction))
                return command.ExecuteNonQuery();
        }
    }
}
