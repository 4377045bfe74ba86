// Stands in for System.Data.OleDb.OleDbCommandBuilder (Jet 4.0 provider): writes the INSERT, UPDATE
// and DELETE of each changed row for the adapter's base table (the first table after FROM), finding
// rows by the table's primary key; the autonumber key is left to the database on INSERT.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbCommandBuilder
	{
		public OleDbCommandBuilder(OleDbDataAdapter adapter)
		{
			adapter.Builder = this;
		}

		internal int Save(OleDbConnection connection, string select, DataTable dt)
		{
			// A SELECT over several tables, such as a join, is saved here to the first table after
			// FROM alone, whereas the .NET builder throws InvalidOperationException for several
			// base tables.
			string table = BaseTable(select);
			JetSchema schema = connection.Schema;
			List<string[]> all = table == null ? new List<string[]>() : schema.Columns(table);
			if (all.Count == 0)
				throw new InvalidOperationException("Dynamic SQL generation is not supported against a SelectCommand that does not return any base table information.");
			bool autoNumber = (schema.TableSql(table) ?? "").ToUpperInvariant().Contains("AUTOINCREMENT");
			List<string[]> keys = all.FindAll(c => c[2] != "0");
			List<string[]> written = all.FindAll(c => dt.Columns.Contains(c[0]) && !(autoNumber && c[2] != "0"));
			var rows = new DataRow[dt.Rows.Count];
			dt.Rows.CopyTo(rows, 0);
			int count = 0;
			foreach (DataRow row in rows)
			{
				if (row.RowState != DataRowState.Added && row.RowState != DataRowState.Modified && row.RowState != DataRowState.Deleted) continue;
				if (row.RowState != DataRowState.Added && keys.Count == 0)
					throw new InvalidOperationException("Dynamic SQL generation for the " + (row.RowState == DataRowState.Deleted ? "DeleteCommand" : "UpdateCommand")
						+ " is not supported against a SelectCommand that does not return any key column information.");
				using (var cmd = new SqliteCommand(null, connection.Inner))
				{
					var sql = new StringBuilder();
					if (row.RowState == DataRowState.Added)
					{
						var values = new StringBuilder();
						foreach (string[] c in written)
						{
							sql.Append(sql.Length == 0 ? "" : ", ").Append('[').Append(c[0]).Append(']');
							values.Append(values.Length == 0 ? "" : ", ").Append(Parameter(cmd, row[c[0]], c[1]));
						}
						sql.Insert(0, "INSERT INTO [" + table + "] (").Append(") VALUES (").Append(values).Append(')');
					}
					else
					{
						if (row.RowState == DataRowState.Modified)
							foreach (string[] c in written)
								sql.Append(sql.Length == 0 ? "UPDATE [" + table + "] SET [" : ", [").Append(c[0]).Append("] = ").Append(Parameter(cmd, row[c[0]], c[1]));
						else sql.Append("DELETE FROM [" + table + "]");
						// Only the primary-key columns' original values go into WHERE. The .NET
						// builder's default ConflictOption compares all searchable original
						// values, so here a row that was changed elsewhere since Fill, but still
						// has the same key, is updated or deleted without a concurrency error.
						for (int k = 0; k < keys.Count; k++)
							sql.Append(k == 0 ? " WHERE [" : " AND [").Append(keys[k][0]).Append("] = ")
								.Append(Parameter(cmd, row[keys[k][0], DataRowVersion.Original], keys[k][1]));
					}
					cmd.CommandText = sql.ToString();
					if (cmd.ExecuteNonQuery() == 0 && row.RowState != DataRowState.Added)
						throw new DBConcurrencyException("Concurrency violation: the " + (row.RowState == DataRowState.Deleted ? "DeleteCommand" : "UpdateCommand")
							+ " affected 0 of the expected 1 records.");
				}
				row.AcceptChanges();
				count++;
			}
			return count;
		}

		/// <summary>The first table named after the outermost FROM.</summary>
		static string BaseTable(string select)
		{
			List<JetToken> tk = JetSql.Tokenize(select).FindAll(t => t.K != JetTok.Space);
			int depth = 0;
			for (int p = 0; p < tk.Count; p++)
			{
				if (tk[p].K == JetTok.Op && tk[p].V == "(") depth++;
				else if (tk[p].K == JetTok.Op && tk[p].V == ")") depth--;
				else if (depth == 0 && tk[p].K == JetTok.Ident && tk[p].V.Equals("FROM", StringComparison.OrdinalIgnoreCase))
				{
					while (++p < tk.Count && tk[p].K == JetTok.Op && tk[p].V == "(") { }
					return p < tk.Count && tk[p].K == JetTok.Ident ? tk[p].V : null;
				}
			}
			return null;
		}

		/// <summary>Adds the value as a parameter in the form the replacement stores (dates as text,
		/// Yes/No as -1/0, Single by its shortest text); its placeholder.</summary>
		static string Parameter(SqliteCommand cmd, object v, string declared)
		{
			string name = "@p" + cmd.Parameters.Count;
			DateTime d;
			if (v == null) v = DBNull.Value;
			else if (v is DateTime) v = JetDate.Text((DateTime)v);
			else if (v is bool) v = (bool)v ? -1L : 0L;
			else if (v is float) v = double.Parse(((float)v).ToString("R", CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
			else if (v is string && JetTypes.ClrType(declared) == typeof(DateTime) && JetDate.TryParse((string)v, out d)) v = JetDate.Text(d);
			cmd.Parameters.AddWithValue(name, v);
			return name;
		}
	}
}
