/*
 * Crystal Reports class whose fixed ResourceName is RptReceiptBill.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptReceiptBill : ReportClass {

		public override string ResourceName {
			get { return "RptReceiptBill.rpt"; }
			set { }
		}
	}
}
