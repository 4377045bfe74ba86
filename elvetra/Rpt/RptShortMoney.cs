/*
 * Crystal Reports class whose fixed ResourceName is RptShortMoney.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptShortMoney : ReportClass {

		public override string ResourceName {
			get { return "RptShortMoney.rpt"; }
			set { }
		}
	}
}
