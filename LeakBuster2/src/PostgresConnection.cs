/*
 * Wraps an Npgsql connection whose Close closes the underlying connection, alongside a static
 * ShouldCancel flag that all instances share.
 */
using Npgsql;

internal partial class PostgresConnection
{
	public static bool ShouldCancel;

	private NpgsqlConnection con;

	public void Close()
	{
		con.Close();
	}
}
