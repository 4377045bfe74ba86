// Stands in for System.Data.OleDb.OleDbDataAdapter (Jet 4.0 provider): Fill(DataTable) runs the Jet
// SELECT on SQLite and gives each column the .NET type Jet would (from the declared column type, or
// judged from the values for expressions); Update(DataTable) saves through its OleDbCommandBuilder.
using System.Collections.Generic;
using System.Globalization;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	public sealed class OleDbDataAdapter
	{
		readonly string selectText;
		readonly OleDbConnection connection;
		internal OleDbCommandBuilder Builder;

		public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
		{
			selectText = selectCommandText;
			connection = selectConnection;
		}

		/// <summary>Adds the rows of the SELECT to the table (columns added as needed); the number of rows.</summary>
		public int Fill(DataTable dataTable)
		{
			bool opened = Open();
			try
			{
				using (SqliteCommand cmd = connection.Command(selectText, null))
				using (SqliteDataReader r = cmd.ExecuteReader())
				{
					int n = r.FieldCount;
					var types = new Type[n];
					for (int i = 0; i < n; i++) types[i] = JetTypes.ClrType(r.GetDataTypeName(i));
					var rows = new List<object[]>();
					while (r.Read())
					{
						var v = new object[n];
						for (int i = 0; i < n; i++) v[i] = Read(r, i, types[i]);
						rows.Add(v);
					}
					var columns = new DataColumn[n];
					var used = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
					for (int i = 0; i < n; i++)
					{
						if (types[i] == null) types[i] = Judge(rows, i);
						string name = r.GetName(i);
						for (int k = 1; !used.Add(name); k++) name = r.GetName(i) + k;
						columns[i] = dataTable.Columns.Contains(name) ? dataTable.Columns[name] : dataTable.Columns.Add(name, types[i]);
					}
					foreach (object[] v in rows)
					{
						DataRow row = dataTable.NewRow();
						for (int i = 0; i < n; i++) row[columns[i]] = v[i];
						dataTable.Rows.Add(row);
						row.AcceptChanges();
					}
					return rows.Count;
				}
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
			finally
			{
				if (opened) connection.Close();
			}
		}

		/// <summary>Saves the added, changed and deleted rows through the command builder.</summary>
		public int Update(DataTable dataTable)
		{
			if (Builder == null) throw new InvalidOperationException("Update requires a valid UpdateCommand when passed DataRow collection with modified rows.");
			bool opened = Open();
			try
			{
				return Builder.Save(connection, selectText, dataTable);
			}
			catch (SqliteException e)
			{
				throw new OleDbException(e.Message, e);
			}
			finally
			{
				if (opened) connection.Close();
			}
		}

		bool Open()
		{
			if (connection.Inner != null) return false;
			connection.Open();
			return true;
		}

		static object Read(SqliteDataReader r, int i, Type type)
		{
			if (r.IsDBNull(i)) return DBNull.Value;
			try
			{
				DateTime d;
				if (type == typeof(DateTime)) return JetDate.TryParse(r.GetString(i), out d) ? (object)d : DBNull.Value;
				object v = r.GetValue(i);
				if (type == null || type == typeof(byte[])) return v;
				return Convert.ChangeType(v, type, CultureInfo.InvariantCulture);
			}
			catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException)
			{
				return DBNull.Value;
			}
		}

		/// <summary>The type of an expression column from its values: whole numbers Int32, other numbers
		/// Double, stored dates DateTime, else String; the values are converted to it.</summary>
		static Type Judge(List<object[]> rows, int i)
		{
			bool whole = false, real = false, text = false, dates = true, bytes = false, big = false;
			foreach (object[] row in rows)
			{
				object v = row[i];
				if (v is long) { whole = true; big |= (long)v > int.MaxValue || (long)v < int.MinValue; }
				else if (v is double) real = true;
				else if (v is string) { text = true; dates &= JetDate.IsStored((string)v); }
				else if (v is byte[]) bytes = true;
			}
			Type t = bytes ? typeof(byte[]) : text ? (dates && !whole && !real ? typeof(DateTime) : typeof(string))
				: real ? typeof(double) : big ? typeof(long) : whole ? typeof(int) : typeof(string);
			foreach (object[] row in rows)
			{
				DateTime d;
				if (row[i] is DBNull || t == typeof(byte[])) continue;
				if (t == typeof(DateTime)) row[i] = JetDate.TryParse((string)row[i], out d) ? (object)d : DBNull.Value;
				else row[i] = Convert.ChangeType(row[i], t, CultureInfo.InvariantCulture);
			}
			return t;
		}
	}
}
