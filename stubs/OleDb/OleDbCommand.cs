// Stands in for System.Data.OleDb.OleDbCommand (Jet 4.0 provider): runs one Jet SQL statement through
// JetSql on the SQLite connection. Only the members csDataBaseOperator uses.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand
	{
		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			CommandText = commandText;
			Connection = connection;
		}

		public string CommandText { get; set; }

		public OleDbConnection Connection { get; set; }

		public OleDbTransaction Transaction { get; set; }

		/// <summary>Runs the statement; the number of rows changed.</summary>
		public int ExecuteNonQuery()
		{
			try
			{
				using (SqliteCommand cmd = Connection.Command(CommandText, Transaction))
					return cmd.ExecuteNonQuery();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
			finally
			{
				string s = (CommandText ?? "").TrimStart().ToUpperInvariant();
				if (s.StartsWith("CREATE") || s.StartsWith("ALTER") || s.StartsWith("DROP") || (s.StartsWith("SELECT") && s.Contains(" INTO ")))
					Connection.SchemaChanged();
			}
		}
	}
}
