// Stands in for System.Data.OleDb.OleDbConnection with the Jet 4.0 provider (Mono's OleDb throws
// NotImplementedException): opens the file the Jet connection string's Data Source names as a SQLite
// database through Mono.Data.Sqlite; when the file is missing it is made from Nail.schema.sql (beside
// the program). Only the members csDataBaseOperator uses.
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection
	{
		static readonly object gate = new object();
		static readonly Dictionary<string, JetSchema> schemas = new Dictionary<string, JetSchema>();
		string dataSource;
		internal SqliteConnection Inner;

		static OleDbConnection()
		{
			foreach (Type t in new[] { typeof(JetNow), typeof(JetToday), typeof(JetDateValue), typeof(JetDateAdd),
				typeof(JetDateDiff), typeof(JetDatePart), typeof(JetFormat), typeof(JetRound) })
				SqliteFunction.RegisterFunction(t);
		}

		/// <summary>The Jet connection string; only Data Source is used (its \ read as /).</summary>
		public OleDbConnection(string connectionString)
		{
			// Every key but Data Source is ignored, with no check: a malformed part, an unknown
			// key or a missing Provider raises nothing here, while the .NET class throws
			// ArgumentException for them.
			foreach (string part in (connectionString ?? "").Split(';'))
			{
				int eq = part.IndexOf('=');
				if (eq > 0 && part.Substring(0, eq).Trim().Equals("Data Source", StringComparison.OrdinalIgnoreCase))
					dataSource = part.Substring(eq + 1).Trim().Replace('\\', Path.DirectorySeparatorChar);
			}
		}

		public string DataSource
		{
			get { return dataSource; }
		}

		public void Open()
		{
			if (Inner != null) throw new InvalidOperationException("The connection is already Open (state=Open).");
			if (string.IsNullOrEmpty(dataSource)) throw new InvalidOperationException("The ConnectionString property has not been initialized.");
			// A missing data file is made from Nail.schema.sql and then opened, where the Jet
			// provider fails with an OleDbException that the file could not be found.
			lock (gate)
				if (!File.Exists(dataSource)) Create(dataSource);
			var c = new SqliteConnection("Data Source=" + dataSource + ";Version=3");
			try
			{
				c.Open();
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
			Inner = c;
		}

		public void Close()
		{
			if (Inner == null) return;
			Inner.Dispose();
			Inner = null;
		}

		public OleDbTransaction BeginTransaction()
		{
			if (Inner == null) throw new InvalidOperationException("BeginTransaction requires an open and available Connection.");
			return new OleDbTransaction(this, Inner.BeginTransaction());
		}

		public OleDbCommand CreateCommand()
		{
			return new OleDbCommand(null, this);
		}

		/// <summary>Tables: TABLE_NAME of the user tables; Columns: COLUMN_NAME of each column (restriction 2 = table name).</summary>
		public DataTable GetOleDbSchemaTable(Guid schema, object[] restrictions)
		{
			if (Inner == null) throw new InvalidOperationException("GetOleDbSchemaTable requires an open and available Connection.");
			string table = restrictions != null && restrictions.Length > 2 ? restrictions[2] as string : null;
			JetSchema s = JetSchema.Load(Inner);
			// Only TABLE_NAME and COLUMN_NAME are given, and any Guid other than Tables is
			// answered as Columns, while the Jet provider returns its full schema rowsets with
			// further columns such as TABLE_TYPE and includes system tables and views.
			var dt = new DataTable();
			dt.Columns.Add("TABLE_NAME", typeof(string));
			dt.Columns.Add("COLUMN_NAME", typeof(string));
			foreach (string t in s.Tables)
				if (table == null || t.Equals(table, StringComparison.OrdinalIgnoreCase))
				{
					if (schema == OleDbSchemaGuid.Tables) dt.Rows.Add(t, null);
					else foreach (string c in s.ColumnNames(t)) dt.Rows.Add(t, c);
				}
			return dt;
		}

		/// <summary>The tables and column types of this database (kept until the next DDL statement).</summary>
		internal JetSchema Schema
		{
			get
			{
				lock (gate)
				{
					JetSchema s;
					if (!schemas.TryGetValue(dataSource, out s)) schemas[dataSource] = s = JetSchema.Load(Inner);
					return s;
				}
			}
		}

		internal void SchemaChanged()
		{
			lock (gate) schemas.Remove(dataSource);
		}

		/// <summary>Runs Jet SQL on the open connection, as OleDbException on failure.</summary>
		internal SqliteCommand Command(string jetSql, OleDbTransaction transaction)
		{
			if (Inner == null) throw new InvalidOperationException("ExecuteNonQuery requires an open and available Connection. The connection's current state is closed.");
			string sql;
			try
			{
				sql = JetSql.Translate(jetSql, () => Schema);
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
			var cmd = new SqliteCommand(sql, Inner);
			if (transaction != null) cmd.Transaction = transaction.Inner;
			return cmd;
		}

		/// <summary>Makes the data file from the schema script shipped beside the program.</summary>
		static void Create(string path)
		{
			string script = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Nail.schema.sql");
			if (!File.Exists(script)) script = Path.Combine(Path.GetDirectoryName(path), "Nail.schema.sql");
			if (!File.Exists(script)) throw new OleDbException("Could not find file '" + path + "'.", null);
			schemas.Remove(path);
			try
			{
				using (var c = new SqliteConnection("Data Source=" + path + ";Version=3"))
				{
					c.Open();
					using (SqliteTransaction tr = c.BeginTransaction())
					{
						JetSchema s = null;
						foreach (string statement in JetSql.SplitStatements(File.ReadAllText(script)))
						{
							using (var cmd = new SqliteCommand(JetSql.Translate(statement, () => s ?? (s = JetSchema.Load(c))), c, tr))
								cmd.ExecuteNonQuery();
							if (statement.TrimStart().StartsWith("CREATE", StringComparison.OrdinalIgnoreCase)) s = null;
						}
						tr.Commit();
					}
				}
			}
			catch (SqliteException e)
			{
				File.Delete(path);
				throw new OleDbException(e.Message + " (" + script + ")", e);
			}
		}
	}

	/// <summary>Tables and declared column types of a SQLite database, read with PRAGMA table_info.</summary>
	internal sealed class JetSchema
	{
		internal readonly List<string> Tables = new List<string>();
		readonly Dictionary<string, List<string[]>> columns = new Dictionary<string, List<string[]>>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, string> sql = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
		readonly Dictionary<string, char> kinds = new Dictionary<string, char>(StringComparer.OrdinalIgnoreCase);

		internal static JetSchema Load(SqliteConnection c)
		{
			var s = new JetSchema();
			using (var cmd = new SqliteCommand("SELECT name, sql FROM sqlite_master WHERE type = 'table' AND name NOT LIKE 'sqlite%' ORDER BY name", c))
			using (SqliteDataReader r = cmd.ExecuteReader())
				while (r.Read())
				{
					s.Tables.Add(r.GetString(0));
					s.sql[r.GetString(0)] = r.GetString(1);
				}
			foreach (string t in s.Tables)
			{
				var list = new List<string[]>();
				using (var cmd = new SqliteCommand("PRAGMA table_info([" + t + "])", c))
				using (SqliteDataReader r = cmd.ExecuteReader())
					while (r.Read())
					{
						string name = r.GetValue(1).ToString(), type = r.GetValue(2).ToString();
						list.Add(new[] { name, type, r.GetValue(5).ToString() });
						Type clr = JetTypes.ClrType(type);
						char k = clr == typeof(DateTime) ? 'D' : clr == typeof(string) ? 'T' : clr == typeof(byte[]) || clr == null ? '?' : 'N';
						char old;
						if (!s.kinds.TryGetValue(name, out old)) s.kinds[name] = k;
						else if (old != k && old != 'D') s.kinds[name] = k == 'D' ? 'D' : '?';
					}
				s.columns[t] = list;
			}
			return s;
		}

		/// <summary>'D' date, 'T' text, 'N' number or '?' for a column name (any table).</summary>
		internal char Kind(string column)
		{
			char k;
			return kinds.TryGetValue(column, out k) ? k : '?';
		}

		internal bool IsDate(string column)
		{
			return Kind(column) == 'D';
		}

		internal List<string> ColumnNames(string table)
		{
			return Columns(table).ConvertAll(c => c[0]);
		}

		/// <summary>name, declared type, primary-key position of each column.</summary>
		internal List<string[]> Columns(string table)
		{
			List<string[]> list;
			return columns.TryGetValue(table, out list) ? list : new List<string[]>();
		}

		internal string TableSql(string table)
		{
			string s;
			return sql.TryGetValue(table, out s) ? s : null;
		}
	}
}
