// Stands in for System.Data.OleDb.OleDbTransaction (Jet 4.0 provider): a SQLite transaction.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbTransaction
	{
		OleDbConnection connection;
		internal readonly SqliteTransaction Inner;

		internal OleDbTransaction(OleDbConnection connection, SqliteTransaction inner)
		{
			this.connection = connection;
			Inner = inner;
		}

		/// <summary>The connection, until the transaction is committed or rolled back.</summary>
		public OleDbConnection Connection
		{
			get { return connection; }
		}

		public void Commit()
		{
			Finish(true);
		}

		public void Rollback()
		{
			Finish(false);
		}

		void Finish(bool commit)
		{
			if (connection == null) throw new InvalidOperationException("This OleDbTransaction has completed; it is no longer usable.");
			try
			{
				if (commit) Inner.Commit();
				else Inner.Rollback();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
			connection = null;
		}
	}
}
