using Npgsql;

internal partial class PostgresConnection
{
	public static bool ShouldCancel;

	public void Close()
	{
		con.Close();
	}
}
