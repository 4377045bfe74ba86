// Stands in for Crystal Reports' report-source types (CrystalDecisions.ReportSource) that the
// CachedRpt* classes implement and read.
using System;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Shared;

namespace CrystalDecisions.ReportSource
{
	/// <summary>A component that makes report objects that can be cached.</summary>
	public interface ICachedReport
	{
		bool IsCacheable { get; set; }

		bool ShareDBLogonInfo { get; set; }

		TimeSpan CacheTimeOut { get; set; }

		ReportDocument CreateReport();

		string GetCustomizedCacheKey(RequestContext request);
	}

	public static class CachedReportConstants
	{
		/// <summary>How long a cached report is kept.</summary>
		public static readonly TimeSpan DEFAULT_TIMEOUT = TimeSpan.FromHours(2);
	}
}
