/*
 * Crystal Reports class whose fixed ResourceName is RptProductBill.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptProductBill : ReportClass {

		public override string ResourceName {
			get { return "RptProductBill.rpt"; }
			set { }
		}
	}
}
