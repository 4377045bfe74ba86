/*
 * Crystal Reports class whose fixed ResourceName is RptSalaryReport.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptSalaryReport : ReportClass {

		public override string ResourceName {
			get { return "RptSalaryReport.rpt"; }
			set { }
		}
	}
}
