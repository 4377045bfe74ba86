using System;
using CrystalDecisions.ReportSource;
using CrystalDecisions.CrystalReports.Engine;

namespace elvetra.Rpt
{
	// Provides cached instances of the report
	//
	// Because the class is decorated with the ToolboxBitmapAttribute, we can
	// set the toolbar image for this component.
	[System.Drawing.ToolboxBitmap(typeof(CrystalDecisions.Shared.ExportOptions), "report.bmp")]
	public class CachedRptCardTimesHistory : System.ComponentModel.Component, ICachedReport
	{
		// This class is cacheable
		public virtual bool IsCacheable
		{
			// Always true; the empty setter discards any assigned value.
			get { return true; }
			set { ; }
		}

		// This class does not share database logon information
		public virtual bool ShareDBLogonInfo
		{
			// Always false, and assignments are ignored as well.
			get { return false; }
			set { ; }
		}

		// Timeout value for the cached report object in timespan
		public virtual System.TimeSpan CacheTimeOut
		{
			// Always the shared default; a timeout assigned here has no effect.
			get { return CachedReportConstants.DEFAULT_TIMEOUT; }
			set { ; }
		}

		// Create a new object
		public virtual ReportDocument CreateReport()
		{
			RptCardTimesHistory rptObject = new RptCardTimesHistory();
			// Builds a fresh report on every call and sites it in this component's container.
			rptObject.Site = this.Site;
			return rptObject;
		}

		// Create a unique report cache key.
		public virtual string GetCustomizedCacheKey(CrystalDecisions.Shared.RequestContext request)
		{
			// Always null; request is never read.
			string cacheKey = null;

			return cacheKey;
		}
	}
}
