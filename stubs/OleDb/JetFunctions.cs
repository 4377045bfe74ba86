// Stands in for the Jet expression service's date, format and rounding functions (part of the OleDb
// replacement): SQLite functions jet_now, jet_date, jet_datevalue, jet_dateadd, jet_datediff,
// jet_datepart, jet_format and jet_round, which JetSql puts in place of Now(), Date(), ... Round().
// Dates come and go as the 'yyyy-MM-dd HH:mm:ss' text the replacement stores.
using System.Globalization;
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
				case "y": v = v.AddDays(n); break;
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
				case "y": case "d": return (long)(y.Date - x.Date).TotalDays;
				case "h": return y.Ticks / TimeSpan.TicksPerHour - x.Ticks / TimeSpan.TicksPerHour;
			}
			throw new ArgumentException("Invalid procedure call: DateDiff(\"" + a[0] + "\")");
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
				case "m": return (long)v.Month;
				case "d": return (long)v.Day;
			}
			throw new ArgumentException("Invalid procedure call: DatePart(\"" + a[0] + "\")");
		}
	}

	/// <summary>Format(date, format): the program's date formats (yy-MM-dd, MM-dd) read the same in .NET.</summary>
	[SqliteFunction(Name = "jet_format", Arguments = 2, FuncType = FunctionType.Scalar)]
	internal sealed class JetFormat : SqliteFunction
	{
		public override object Invoke(object[] a)
		{
			DateTime? d = JetDate.From(a[0]);
			return d == null ? null : d.Value.ToString(a[1].ToString(), CultureInfo.CurrentCulture);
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
