/*
 * Crystal Reports class whose fixed ResourceName is RptProductReceiptDetail.rpt; any assignment is
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptProductReceiptDetail : ReportClass {

		public override string ResourceName {
			get { return "RptProductReceiptDetail.rpt"; }
			set { }
		}
	}
}
