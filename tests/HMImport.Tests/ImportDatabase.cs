/*
 * Creates a throwaway PostgreSQL database for each fixture instance. It does this through the
 * maintenance database, loads the schema script shipped beside the program, then seeds four
 * players. It then writes the program's configuration file to point at the new database and
 * rereads it. Tests reach the database through Open, Execute and Value. Dispose first empties the
 * connection pools and then drops the database.
 */
using System;
using System.IO;
using IxreTro;
using Npgsql;
using Xunit;

namespace HMImport.Tests
{
    /// <summary>
    /// A database of its own on the PostgreSQL server at 127.0.0.1:5432, with the shipped HMImport.sql loaded and
    /// four players in it, named to the program in its configuration file (Config\BelteLin.Config beside it) as
    /// the program's current database.
    /// </summary>
    public sealed class ImportDatabase : IDisposable
    {
        const string Server = "Server=127.0.0.1;Port=5432;User Id=postgres;Password=postgres;";
        /// <summary>
        /// The GUID in "N" form is hex digits only, with no hyphens, so the name can be spliced
        /// unquoted into CREATE DATABASE and DROP DATABASE, and no two fixture instances collide.
        /// </summary>
        public readonly string Name = "hmimport_tests_" + Guid.NewGuid().ToString("N");

        public ImportDatabase()
        {
            using (NpgsqlConnection server = Open("postgres"))
                new NpgsqlCommand("CREATE DATABASE " + Name, server).ExecuteNonQuery();
            using (NpgsqlConnection connection = Open(Name))
            {
                // The schema has to exist before the player inserts below can succeed.
                new NpgsqlCommand(File.ReadAllText(Path.Combine(CommonFunctions.ApplicationPath(), "HMImport.sql")), connection).ExecuteNonQuery();
                // The three site-1 players start with zero hand counts so that saved counts can be
                // asserted exactly. The site-2 player's 5 cash plus 7 tourney hands give the 12
                // that the helper-class test expects.
                foreach (var (name, site, cash, tourney) in new[] { ("Alice", 1, 0, 0), ("Bob", 1, 0, 0), ("Carol", 1, 0, 0), ("Dave", 2, 5, 7) })
                    Execute(connection, "INSERT INTO Players (PlayerName, Site_ID, CashHands, TourneyHands) VALUES (@p0, @p1, @p2, @p3)", name, site, cash, tourney);
            }
            File.WriteAllText(Path.Combine(Directory.CreateDirectory(Path.Combine(CommonFunctions.ApplicationPath(), "Config")).FullName, "BelteLin.Config"),
                "<settings><setting name=\"ConnectionString\">" + Server + "</setting><setting name=\"CurrentDatabase\">" + Name + "</setting></settings>");
            // Runs after the file is written, so program code that reads its connection settings
            // from the configuration sees this database.
            Configuration.ReadConfigurationFile();
        }

        public static NpgsqlConnection Open(string database)
        {
            NpgsqlConnection connection = new NpgsqlConnection("DATABASE=" + database + ";" + Server);
            connection.Open();
            return connection;
        }

        public NpgsqlConnection Open()
        {
            return Open(Name);
        }

        public static object Execute(NpgsqlConnection connection, string sql, params object[] values)
        {
            using (NpgsqlCommand command = new NpgsqlCommand(sql, connection))
            {
                for (int i = 0; i < values.Length; i++)
                    command.Parameters.AddWithValue("p" + i, values[i]);
                return command.ExecuteScalar();
            }
        }

        public object Value(string sql, params object[] values)
        {
            using (NpgsqlConnection connection = Open())
                return Execute(connection, sql, values);
        }

        public void Dispose()
        {
            // PostgreSQL refuses to drop a database while sessions are still connected to it, so
            // pooled idle connections must be closed first.
            NpgsqlConnection.ClearAllPools();
            using (NpgsqlConnection server = Open("postgres"))
                new NpgsqlCommand("DROP DATABASE " + Name, server).ExecuteNonQuery();
        }
    }

    /// <summary>
    /// The name matches the [Collection] attribute on the test classes, so they share one
    /// ImportDatabase that is created before their tests and disposed after them.
    /// </summary>
    [CollectionDefinition("import database")]
    public class ImportDatabaseCollection : ICollectionFixture<ImportDatabase>
    {
    }
}
