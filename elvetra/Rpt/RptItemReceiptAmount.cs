/*
 * Crystal Reports class whose fixed ResourceName is RptItemReceiptAmount.rpt; assignments are
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptItemReceiptAmount : ReportClass {

		public override string ResourceName {
			get { return "RptItemReceiptAmount.rpt"; }
			set { }
		}
	}
}
