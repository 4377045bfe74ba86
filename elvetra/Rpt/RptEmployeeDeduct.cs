/*
 * Crystal Reports class whose fixed ResourceName is RptEmployeeDeduct.rpt; assignments are
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptEmployeeDeduct : ReportClass {

		public override string ResourceName {
			get { return "RptEmployeeDeduct.rpt"; }
			set { }
		}
	}
}
