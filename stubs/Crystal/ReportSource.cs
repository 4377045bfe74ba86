// Stands in for Crystal Reports' report-source types (CrystalDecisions.ReportSource) that the
// CachedRpt* classes implement and read (nothing asks a CachedRpt* for its report).
using System;

namespace CrystalDecisions.ReportSource
{
	/// <summary>A component that makes report objects that can be cached.</summary>
	public interface ICachedReport
	{
	}

	public static class CachedReportConstants
	{
		/// <summary>How long a cached report is kept.</summary>
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(2);
	}
}
