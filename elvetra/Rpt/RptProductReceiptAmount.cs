/*
 * Crystal Reports class whose fixed ResourceName is RptProductReceiptAmount.rpt; any assignment is
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptProductReceiptAmount : ReportClass {

		public override string ResourceName {
			get { return "RptProductReceiptAmount.rpt"; }
			set { }
		}
	}
}
