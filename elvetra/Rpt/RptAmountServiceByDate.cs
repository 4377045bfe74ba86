/*
 * Crystal Reports class whose fixed ResourceName is RptAmountServiceByDate.rpt; any assignment is
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptAmountServiceByDate : ReportClass {

		public override string ResourceName {
			get { return "RptAmountServiceByDate.rpt"; }
			set { }
		}
	}
}
