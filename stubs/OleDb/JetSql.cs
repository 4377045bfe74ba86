// Stands in for the Jet 4.0 SQL engine behind System.Data.OleDb (part of the OleDb replacement):
// rewrites the Jet SQL the program writes into SQLite SQL, token by token (string literals respected).
//   #date# and quoted date text (current culture) -> 'yyyy-MM-dd HH:mm:ss' where compared with or stored
//   into a DATETIME column or a date function; "text" -> 'text'; True/False -> -1/0; + on text -> ||;
//   TOP n -> LIMIT n; Now/Date/DateAdd/DateDiff/DatePart/DateValue/Format/Round/Year/Month/Day -> jet_*;
//   SELECT ... INTO t -> CREATE TABLE t; Jet column types in CREATE/ALTER TABLE -> SQLite types.
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	internal enum JetTok { Space, Str, Date, Ident, Num, Op }

	internal sealed class JetToken
	{
		public JetTok K;
		public string T;	// text written out
		public string V;	// literal value, or the bare name of an identifier
	}

	internal static class JetSql
	{
		static readonly string[] Comparisons = { "=", "<>", "<", ">", "<=", ">=", "!=" };
		static readonly string[] DateFunctions = { "now", "date", "dateadd", "datevalue" };
		static readonly string[] Renamed = { "now", "date", "dateadd", "datediff", "datepart", "datevalue", "format", "round" };

		/// <summary>Splits SQL text into tokens.</summary>
		internal static List<JetToken> Tokenize(string s)
		{
			var list = new List<JetToken>();
			int i = 0;
			while (i < s.Length)
			{
				char c = s[i];
				int start = i;
				JetTok k;
				string v = null;
				if (char.IsWhiteSpace(c))
				{
					while (i < s.Length && char.IsWhiteSpace(s[i])) i++;
					k = JetTok.Space;
				}
				else if (c == '-' && i + 1 < s.Length && s[i + 1] == '-')
				{
					while (i < s.Length && s[i] != '\n') i++;
					k = JetTok.Space;
				}
				else if (c == '\'' || c == '"')
				{
					var sb = new StringBuilder();
					i++;
					while (i < s.Length)
					{
						if (s[i] == c)
						{
							if (i + 1 < s.Length && s[i + 1] == c) { sb.Append(c); i += 2; continue; }
							i++;
							break;
						}
						sb.Append(s[i++]);
					}
					k = JetTok.Str;
					v = sb.ToString();
				}
				else if ((c == '#' && s.IndexOf('#', i + 1) > 0) || c == '[' || c == '`')
				{
					char close = c == '[' ? ']' : c;
					int e = s.IndexOf(close, i + 1);
					if (e < 0) e = s.Length - 1;
					v = s.Substring(i + 1, e - i - 1);
					i = e + 1;
					k = c == '#' ? JetTok.Date : JetTok.Ident;
				}
				else if (char.IsDigit(c) || (c == '.' && i + 1 < s.Length && char.IsDigit(s[i + 1])))
				{
					while (i < s.Length && (char.IsDigit(s[i]) || s[i] == '.')) i++;
					if (i < s.Length && (s[i] == 'e' || s[i] == 'E') && i + 1 < s.Length
						&& (char.IsDigit(s[i + 1]) || ((s[i + 1] == '+' || s[i + 1] == '-') && i + 2 < s.Length && char.IsDigit(s[i + 2]))))
					{
						i += 2;
						while (i < s.Length && char.IsDigit(s[i])) i++;
					}
					k = JetTok.Num;
				}
				else if (IsWordChar(c))
				{
					while (i < s.Length && (IsWordChar(s[i]) || char.IsDigit(s[i]))) i++;
					k = JetTok.Ident;
				}
				else
				{
					i++;
					if (i < s.Length && Array.IndexOf(new[] { "<=", ">=", "<>", "!=", "||", "==" }, s.Substring(i - 1, 2)) >= 0) i++;
					k = JetTok.Op;
				}
				string t = s.Substring(start, i - start);
				list.Add(new JetToken { K = k, T = t, V = v ?? t });
			}
			return list;
		}

		static bool IsWordChar(char c)
		{
			return char.IsLetter(c) || c == '_' || c == '$' || (c > 127 && !char.IsWhiteSpace(c) && !char.IsPunctuation(c));
		}

		/// <summary>Splits a script into statements at the semicolons outside literals.</summary>
		internal static List<string> SplitStatements(string script)
		{
			var result = new List<string>();
			var sb = new StringBuilder();
			foreach (JetToken t in Tokenize(script))
			{
				if (t.K == JetTok.Op && t.T == ";")
				{
					if (sb.ToString().Trim().Length > 0) result.Add(sb.ToString());
					sb.Length = 0;
				}
				else if (t.K != JetTok.Space || !t.T.StartsWith("--")) sb.Append(t.T);
			}
			if (sb.ToString().Trim().Length > 0) result.Add(sb.ToString());
			return result;
		}

		internal static string Quote(string v)
		{
			return "'" + v.Replace("'", "''") + "'";
		}

		/// <summary>Rewrites one Jet statement as SQLite SQL. The schema is asked for column types only when needed.</summary>
		internal static string Translate(string sql, Func<JetSchema> schema)
		{
			List<JetToken> all = Tokenize(sql);
			var tk = all.FindAll(t => t.K != JetTok.Space);	// significant tokens (same objects as in all)
			if (tk.Count == 0) return sql;
			string first = tk[0].V.ToUpperInvariant();
			foreach (JetToken t in tk)
				if (t.K == JetTok.Str) t.T = Quote(t.V);
			if ((first == "CREATE" || first == "ALTER") && tk.Count > 1 && Is(tk[1], "TABLE"))
			{
				TranslateTypes(tk);
				return Join(all);
			}

			Dictionary<int, string> insertTargets = first == "INSERT" ? InsertTargets(tk, schema) : null;
			for (int p = 0; p < tk.Count; p++)
			{
				JetToken t = tk[p];
				if (t.K == JetTok.Date)
				{
					DateTime d;
					// A #date# literal is parsed in the current culture first, and in invariant
					// month-first order only if that fails. Jet instead reads # literals in US
					// month/day order wherever that is valid, whatever the culture. So with a
					// day-first culture, #03/04/2020# is stored here as 3 April, where Jet reads 4
					// March.
					t.T = Quote(JetDate.TryParse(t.V, out d) ? JetDate.Text(d) : t.V);
				}
				else if (t.K == JetTok.Str)
				{
					DateTime d;
					bool dateSide = insertTargets != null && insertTargets.ContainsKey(p) && schema().IsDate(insertTargets[p]);
					if (dateSide || InDateComparison(tk, p, schema))
						if (JetDate.TryParse(t.V, out d)) t.T = Quote(JetDate.Text(d));
				}
				else if (t.K == JetTok.Ident)
				{
					string name = t.V.ToLowerInvariant();
					bool call = p + 1 < tk.Count && Op(tk[p + 1], "(");
					bool qualified = p > 0 && Op(tk[p - 1], ".");
					if (call && Array.IndexOf(Renamed, name) >= 0) t.T = "jet_" + name;
					else if (call && (name == "year" || name == "month" || name == "day"))
					{
						t.T = "jet_datepart";
						tk[p + 1].T = "('" + (name == "year" ? "yyyy" : name.Substring(0, 1)) + "',";
					}
					else if (!call && !qualified && !t.T.StartsWith("[") && (name == "true" || name == "false"))
						t.T = name == "true" ? "-1" : "0";
					else if (name == "top" && p > 0 && (Is(tk[p - 1], "SELECT") || Is(tk[p - 1], "DISTINCT"))
						&& p + 1 < tk.Count && tk[p + 1].K == JetTok.Num)
						MoveTopToLimit(tk, p);
				}
				else if (Op(t, "+") && p > 0 && p + 1 < tk.Count)
				{
					char l = Kind(tk, p - 1, schema), r = Kind(tk, p + 1, schema);
					if (l != 'N' && r != 'N' && (l == 'T' || r == 'T')) t.T = "||";
				}
			}
			if (first == "SELECT") return SelectInto(all, tk, schema) ?? Join(all);
			return Join(all);
		}

		static bool Is(JetToken t, string word)
		{
			return t.K == JetTok.Ident && !t.T.StartsWith("[") && string.Equals(t.V, word, StringComparison.OrdinalIgnoreCase);
		}

		static bool Op(JetToken t, string op)
		{
			return t.K == JetTok.Op && t.V == op;
		}

		static string Join(List<JetToken> all)
		{
			var sb = new StringBuilder();
			foreach (JetToken t in all) sb.Append(t.T);
			return sb.ToString();
		}

		/// <summary>Is the literal at p compared with a date (column, date function or #date#)?</summary>
		static bool InDateComparison(List<JetToken> tk, int p, Func<JetSchema> schema)
		{
			if (p >= 2 && IsComparison(tk[p - 1])) return IsDateBefore(tk, p - 2, schema);
			if (p >= 2 && Is(tk[p - 1], "BETWEEN")) return IsDateBefore(tk, p - 2, schema);
			if (p >= 4 && Is(tk[p - 1], "AND") && Is(tk[p - 3], "BETWEEN")) return IsDateBefore(tk, p - 4, schema);
			if (p + 2 < tk.Count && IsComparison(tk[p + 1])) return IsDateAfter(tk, p + 2, schema);
			return false;
		}

		static bool IsComparison(JetToken t)
		{
			return t.K == JetTok.Op && Array.IndexOf(Comparisons, t.T) >= 0;
		}

		static bool IsDateBefore(List<JetToken> tk, int q, Func<JetSchema> schema)
		{
			JetToken t = tk[q];
			if (t.K == JetTok.Date) return true;
			if (t.K == JetTok.Ident) return schema().IsDate(t.V);
			if (!Op(t, ")")) return false;
			for (int depth = 0; q >= 0; q--)
			{
				if (Op(tk[q], ")")) depth++;
				else if (Op(tk[q], "(") && --depth == 0)
					return q > 0 && tk[q - 1].K == JetTok.Ident && Array.IndexOf(DateFunctions, tk[q - 1].V.ToLowerInvariant()) >= 0;
			}
			return false;
		}

		static bool IsDateAfter(List<JetToken> tk, int q, Func<JetSchema> schema)
		{
			JetToken t = tk[q];
			if (t.K == JetTok.Date) return true;
			if (t.K != JetTok.Ident) return false;
			if (q + 2 < tk.Count && Op(tk[q + 1], ".") && tk[q + 2].K == JetTok.Ident) return schema().IsDate(tk[q + 2].V);
			if (q + 1 < tk.Count && Op(tk[q + 1], "(")) return Array.IndexOf(DateFunctions, t.V.ToLowerInvariant()) >= 0;
			return schema().IsDate(t.V);
		}

		/// <summary>'T' text, 'N' number, 'D' date or '?' for the operand token at q.</summary>
		static char Kind(List<JetToken> tk, int q, Func<JetSchema> schema)
		{
			JetToken t = tk[q];
			if (t.K == JetTok.Str) return 'T';
			if (t.K == JetTok.Num) return 'N';
			if (t.K != JetTok.Ident || (q + 1 < tk.Count && Op(tk[q + 1], "("))) return '?';
			if (q + 2 < tk.Count && Op(tk[q + 1], ".") && tk[q + 2].K == JetTok.Ident) return schema().Kind(tk[q + 2].V);
			return schema().Kind(t.V);
		}

		/// <summary>INSERT INTO t [(columns)] VALUES (...): literal position -> target column.</summary>
		static Dictionary<int, string> InsertTargets(List<JetToken> tk, Func<JetSchema> schema)
		{
			if (tk.Count < 4 || !Is(tk[1], "INTO") || tk[2].K != JetTok.Ident) return null;
			int p = 3;
			var columns = new List<string>();
			if (Op(tk[p], "("))
			{
				for (p++; p < tk.Count && !Op(tk[p], ")"); p++)
					if (tk[p].K == JetTok.Ident) columns.Add(tk[p].V);
				p++;
			}
			if (p + 1 >= tk.Count || !Is(tk[p], "VALUES") || !Op(tk[p + 1], "(")) return null;
			if (columns.Count == 0) columns = schema().ColumnNames(tk[2].V);
			var map = new Dictionary<int, string>();
			int index = 0, depth = 0, valueStart = p + 2;
			for (p += 2; p < tk.Count; p++)
			{
				string s = tk[p].K == JetTok.Op ? tk[p].V : "";
				if (s == "(") depth++;
				else if ((s == "," && depth == 0) || (s == ")" && depth-- == 0))
				{
					if (p - valueStart == 1 && tk[valueStart].K == JetTok.Str && index < columns.Count) map[valueStart] = columns[index];
					index++;
					valueStart = p + 1;
					if (s == ")") break;
				}
			}
			return map;
		}

		/// <summary>SELECT TOP n ... -> SELECT ... LIMIT n (at the end of that SELECT).</summary>
		static void MoveTopToLimit(List<JetToken> tk, int p)
		{
			// LIMIT n gives exactly n rows. Jet's TOP n with an ORDER BY also returns every
			// further row tied with the last one on the ordered values, so Jet can give more rows
			// than this.
			string n = tk[p + 1].V;
			tk[p].T = "";
			tk[p + 1].T = "";
			int depth = 0;
			for (int q = p + 2; q < tk.Count; q++)
			{
				if (Op(tk[q], "(")) depth++;
				else if ((Op(tk[q], ")") && depth-- == 0) || (depth == 0 && Is(tk[q], "UNION")))
				{
					tk[q].T = " LIMIT " + n + " " + tk[q].T;
					return;
				}
			}
			tk[tk.Count - 1].T += " LIMIT " + n;
		}

		/// <summary>SELECT list INTO t FROM ... -> CREATE TABLE t (a copy of the source's columns for SELECT * FROM one table).</summary>
		static string SelectInto(List<JetToken> all, List<JetToken> tk, Func<JetSchema> schema)
		{
			int into = -1, depth = 0;
			for (int p = 1; p < tk.Count && into < 0; p++)
			{
				if (Op(tk[p], "(")) depth++;
				else if (Op(tk[p], ")")) depth--;
				else if (depth == 0 && Is(tk[p], "FROM")) return null;
				else if (depth == 0 && Is(tk[p], "INTO") && p + 1 < tk.Count && tk[p + 1].K == JetTok.Ident) into = p;
			}
			if (into < 0) return null;
			string target = tk[into + 1].V;
			var list = new StringBuilder();
			var rest = new StringBuilder();
			int a = all.IndexOf(tk[0]), b = all.IndexOf(tk[into]), c = all.IndexOf(tk[into + 1]);
			for (int i = a + 1; i < b; i++) list.Append(all[i].T);
			for (int i = c + 1; i < all.Count; i++) rest.Append(all[i].T);
			if (list.ToString().Trim() == "*" && into + 3 < tk.Count && Is(tk[into + 2], "FROM") && tk[into + 3].K == JetTok.Ident
				&& (into + 4 == tk.Count || Is(tk[into + 4], "WHERE") || Is(tk[into + 4], "ORDER")))
			{
				string source = schema().TableSql(tk[into + 3].V);
				if (source != null)
					return Regex.Replace(source, @"^\s*CREATE\s+TABLE\s+(\[[^\]]*\]|""[^""]*""|[^\s(]+)\s*\(", "CREATE TABLE [" + target + "] (", RegexOptions.IgnoreCase)
						+ ";\nINSERT INTO [" + target + "] SELECT *" + rest;
			}
			return "CREATE TABLE [" + target + "] AS SELECT" + list + rest;
		}

		/// <summary>Jet column types in CREATE/ALTER TABLE -> the SQLite declared types the replacement reads back.</summary>
		static void TranslateTypes(List<JetToken> tk)
		{
			for (int p = 3; p < tk.Count; p++)
			{
				JetToken t = tk[p];
				if (t.K != JetTok.Ident || tk[p - 1].K != JetTok.Ident) continue;
				string jet = t.V.ToUpperInvariant();
				string sqlite = JetTypes.SqliteType(jet);
				if (sqlite == null) continue;
				int last = p;
				if (p + 1 < tk.Count && Op(tk[p + 1], "("))
					while (last < tk.Count - 1 && !Op(tk[last], ")")) last++;
				if (jet == "COUNTER")
				{
					// COUNTER(seed, increment) loses its arguments here, so numbering follows
					// SQLite's own rule whatever seed and step were asked for, unlike Jet. The
					// column also always becomes the primary key, where in Jet a COUNTER column is
					// a key only when declared as one.
					for (int q = p + 1; q <= last; q++) tk[q].T = "";
					if (last + 2 < tk.Count && Is(tk[last + 1], "PRIMARY") && Is(tk[last + 2], "KEY")) tk[last + 1].T = tk[last + 2].T = "";
					t.T = "INTEGER PRIMARY KEY AUTOINCREMENT";
					continue;
				}
				// SQLite gives DECIMAL(p, s) numeric affinity and keeps no precision or scale.
				// Such values are therefore stored as integers or doubles, unlike Jet's exact
				// decimals of the declared scale.
				t.T = sqlite;
				// SQLite's NOCASE folds only the ASCII letters A to Z. Letters with accents or
				// from other scripts still compare case-sensitively here, while Jet's text
				// comparison ignores their case too.
				if (sqlite.EndsWith("TEXT")) tk[last].T += " COLLATE NOCASE";
			}
		}
	}

	/// <summary>The Jet column types the schema and the program declare, their SQLite declared types and the .NET types Jet hands back.</summary>
	internal static class JetTypes
	{
		internal static string SqliteType(string jet)
		{
			switch (jet)
			{
				// Jet DDL also accepts types such as DOUBLE, FLOAT, LONG, SHORT, BYTE, CURRENCY,
				// CHAR, VARCHAR and DATE. These give null here, so TranslateTypes leaves them as
				// written, and ClrType judges such columns from their values.
				case "COUNTER": case "INT": case "INTEGER": return "INTEGER";
				case "SINGLE": case "REAL": return "REAL";
				case "DECIMAL": return "DECIMAL";
				case "BIT": return "BIT";
				case "DATETIME": return "DATETIME";
				case "TEXT": return "TEXT";
				case "MEMO": case "LONGTEXT": return "LONGTEXT";
				case "OLEOBJECT": case "BLOB": return "BLOB";
			}
			return null;
		}

		/// <summary>The .NET type for a declared column type, or null when it must be judged from the values.</summary>
		internal static Type ClrType(string declared)
		{
			if (string.IsNullOrEmpty(declared)) return null;
			string d = declared.ToUpperInvariant();
			int k = d.IndexOfAny(new[] { ' ', '(' });
			switch (SqliteType(k > 0 ? d.Substring(0, k) : d))
			{
				case "INTEGER": return typeof(int);
				case "REAL": return typeof(float);
				case "DECIMAL": return typeof(decimal);
				case "BIT": return typeof(bool);
				case "DATETIME": return typeof(DateTime);
				case "TEXT": case "LONGTEXT": return typeof(string);
				case "BLOB": return typeof(byte[]);
			}
			return null;
		}
	}

	/// <summary>Jet dates: parsed from the current culture (or Jet's US order), stored as sortable text.</summary>
	internal static class JetDate
	{
		internal const string Format = "yyyy-MM-dd HH:mm:ss";
		static readonly DateTime DayZero = new DateTime(1899, 12, 30);
		static readonly Regex Stored = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d$");

		internal static string Text(DateTime d)
		{
			return d.ToString(Format, CultureInfo.InvariantCulture);
		}

		/// <summary>Is this text a date as the replacement stores it?</summary>
		internal static bool IsStored(string s)
		{
			return Stored.IsMatch(s);
		}

		internal static bool TryParse(string s, out DateTime d)
		{
			d = DateTime.MinValue;
			if (s == null || (s = s.Trim()).Length == 0 || !Regex.IsMatch(s, @"\d")) return false;
			if (DateTime.TryParseExact(s, Format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d)) return true;
			const DateTimeStyles st = DateTimeStyles.AllowWhiteSpaces | DateTimeStyles.NoCurrentDateDefault;
			if (!DateTime.TryParse(s, CultureInfo.CurrentCulture, st, out d) && !DateTime.TryParse(s, CultureInfo.InvariantCulture, st, out d))
				return false;
			if (d.Date == DateTime.MinValue.Date) d = DayZero + d.TimeOfDay;	// a time alone: Jet keeps it on day zero
			return true;
		}

		/// <summary>A SQLite value as a date, or null.</summary>
		internal static DateTime? From(object v)
		{
			DateTime d;
			if (v is string && TryParse((string)v, out d)) return d;
			if (v is double || v is long) return DayZero.AddDays(Convert.ToDouble(v));
			return null;
		}
	}
}
