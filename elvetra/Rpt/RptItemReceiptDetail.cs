/*
 * Crystal Reports class whose fixed ResourceName is RptItemReceiptDetail.rpt; assignments are
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptItemReceiptDetail : ReportClass {

		public override string ResourceName {
			get { return "RptItemReceiptDetail.rpt"; }
			set { }
		}
	}
}
