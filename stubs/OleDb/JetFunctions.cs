// Stands in for the Jet expression service's date, format and rounding functions (part of the OleDb
// replacement): SQLite functions jet_now, jet_date, jet_datevalue, jet_dateadd, jet_datediff,
// jet_datepart, jet_format and jet_round, which JetSql puts in place of Now(), Date(), ... Round().
// Dates come and go as the 'yyyy-MM-dd HH:mm:ss' text the replacement stores.
using System.Globalization;
using System.Text;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
	[SqliteFunction(Name = "jet_now", Arguments = 0, FuncType = FunctionType.Scalar)]
	internal sealed class JetNow : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			return JetDate.Text(DateTime.Now);
		}
	}

	[SqliteFunction(Name = "jet_date", Arguments = 0, FuncType = FunctionType.Scalar)]
	internal sealed class JetToday : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			return JetDate.Text(DateTime.Today);
		}
	}

	[SqliteFunction(Name = "jet_datevalue", Arguments = 1, FuncType = FunctionType.Scalar)]
	internal sealed class JetDateValue : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			DateTime? d = JetDate.From(a[0]);
			return d == null ? null : JetDate.Text(d.Value.Date);
		}
	}

	/// <summary>DateAdd(interval, number, date)</summary>
	[SqliteFunction(Name = "jet_dateadd", Arguments = 3, FuncType = FunctionType.Scalar)]
	internal sealed class JetDateAdd : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			DateTime? d = JetDate.From(a[2]);
			if (d == null || a[1] is DBNull) return null;
			int n = (int)Math.Round(Convert.ToDouble(a[1], CultureInfo.InvariantCulture));
			DateTime v = d.Value;
			switch (a[0].ToString().ToLowerInvariant())
			{
				case "yyyy": v = v.AddYears(n); break;
				case "q": v = v.AddMonths(3 * n); break;
				case "m": v = v.AddMonths(n); break;
				case "y": case "d": case "w": v = v.AddDays(n); break;
				case "ww": v = v.AddDays(7 * n); break;
				case "h": v = v.AddHours(n); break;
				case "n": v = v.AddMinutes(n); break;
				case "s": v = v.AddSeconds(n); break;
				default: throw new ArgumentException("Invalid procedure call: DateAdd(\"" + a[0] + "\")");
			}
			return JetDate.Text(v);
		}
	}

	/// <summary>DateDiff(interval, date1, date2): the interval boundaries crossed from date1 to date2.</summary>
	[SqliteFunction(Name = "jet_datediff", Arguments = 3, FuncType = FunctionType.Scalar)]
	internal sealed class JetDateDiff : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			DateTime? d1 = JetDate.From(a[1]), d2 = JetDate.From(a[2]);
			if (d1 == null || d2 == null) return null;
			DateTime x = d1.Value, y = d2.Value;
			switch (a[0].ToString().ToLowerInvariant())
			{
				case "yyyy": return (long)(y.Year - x.Year);
				case "q": return (long)((y.Year * 4 + (y.Month - 1) / 3) - (x.Year * 4 + (x.Month - 1) / 3));
				case "m": return (long)((y.Year * 12 + y.Month) - (x.Year * 12 + x.Month));
				case "y": case "d": return (long)(y.Date - x.Date).TotalDays;
				case "w": return (long)(y.Date - x.Date).TotalDays / 7;
				case "ww": return (long)(y.Date.AddDays(-(int)y.DayOfWeek) - x.Date.AddDays(-(int)x.DayOfWeek)).TotalDays / 7;
				case "h": return Ticks(x, y, TimeSpan.TicksPerHour);
				case "n": return Ticks(x, y, TimeSpan.TicksPerMinute);
				case "s": return Ticks(x, y, TimeSpan.TicksPerSecond);
			}
			throw new ArgumentException("Invalid procedure call: DateDiff(\"" + a[0] + "\")");
		}

		static long Ticks(DateTime x, DateTime y, long unit)
		{
			return y.Ticks / unit - x.Ticks / unit;
		}
	}

	/// <summary>DatePart(interval, date)</summary>
	[SqliteFunction(Name = "jet_datepart", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal sealed class JetDatePart : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			DateTime? d = JetDate.From(a[1]);
			if (d == null) return null;
			DateTime v = d.Value;
			switch (a[0].ToString().ToLowerInvariant())
			{
				case "yyyy": return (long)v.Year;
				case "q": return (long)((v.Month - 1) / 3 + 1);
				case "m": return (long)v.Month;
				case "y": return (long)v.DayOfYear;
				case "d": return (long)v.Day;
				case "w": return (long)v.DayOfWeek + 1;
				case "ww": return (long)((v.DayOfYear - 1 + (int)new DateTime(v.Year, 1, 1).DayOfWeek) / 7 + 1);
				case "h": return (long)v.Hour;
				case "n": return (long)v.Minute;
				case "s": return (long)v.Second;
			}
			throw new ArgumentException("Invalid procedure call: DatePart(\"" + a[0] + "\")");
		}
	}

	/// <summary>Format(value, format): dates with Jet's yy/mm/dd/hh/nn/ss codes, numbers with 0/#/. patterns.</summary>
	[SqliteFunction(Name = "jet_format", Arguments = -1, FuncType = FunctionType.Scalar)]
	internal sealed class JetFormat : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			if (a.Length == 0 || a[0] is DBNull) return null;
			string f = a.Length > 1 && !(a[1] is DBNull) ? a[1].ToString() : "";
			if (a[0] is long || a[0] is double)
				return Convert.ToDouble(a[0]).ToString(f, CultureInfo.CurrentCulture);
			DateTime? d = JetDate.From(a[0]);
			if (d == null) return a[0].ToString();
			switch (f.ToLowerInvariant())
			{
				case "": case "general date": return d.Value.ToString();
				case "short date": return d.Value.ToShortDateString();
				case "long date": return d.Value.ToLongDateString();
				case "short time": return d.Value.ToString("HH:mm");
				case "long time": return d.Value.ToLongTimeString();
			}
			return d.Value.ToString(NetFormat(f), CultureInfo.CurrentCulture);
		}

		/// <summary>Jet date codes (case-insensitive; m after h or before s is minutes) to .NET custom codes.</summary>
		static string NetFormat(string f)
		{
			var sb = new StringBuilder();
			bool afterHour = false;
			for (int i = 0; i < f.Length; )
			{
				char c = char.ToLowerInvariant(f[i]);
				int n = 1;
				while (i + n < f.Length && char.ToLowerInvariant(f[i + n]) == c) n++;
				string next = f.Substring(i + n).TrimStart(' ', ':').ToLowerInvariant();
				switch (c)
				{
					case 'y': sb.Append(n <= 2 ? "yy" : "yyyy"); break;
					case 'm':
						sb.Append(afterHour || next.StartsWith("s") ? new string('m', Math.Min(n, 2)) : new string('M', Math.Min(n, 4)));
						break;
					case 'd': sb.Append('d', Math.Min(n, 4)); break;
					case 'h': sb.Append('H', Math.Min(n, 2)); break;
					case 'n': sb.Append('m', Math.Min(n, 2)); break;
					case 's': sb.Append('s', Math.Min(n, 2)); break;
					default:
						for (int k = 0; k < n; k++) sb.Append('\\').Append(f[i + k]);
						break;
				}
				if (char.IsLetter(c)) afterHour = c == 'h';
				i += n;
			}
			return sb.ToString();
		}
	}

	/// <summary>Round(number[, places]) as Jet does it: half to even.</summary>
	[SqliteFunction(Name = "jet_round", Arguments = -1, FuncType = FunctionType.Scalar)]
	internal sealed class JetRound : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			if (a.Length == 0 || a[0] is DBNull || a[0] == null) return null;
			int places = a.Length > 1 && !(a[1] is DBNull) ? Convert.ToInt32(a[1]) : 0;
			return Math.Round(Convert.ToDouble(a[0], CultureInfo.InvariantCulture), places, MidpointRounding.ToEven);
		}
	}
}
