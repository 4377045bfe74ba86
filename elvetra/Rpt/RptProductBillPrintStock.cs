/*
 * Crystal Reports class whose fixed ResourceName is RptProductBillPrintStock.rpt; any assignment
 * is ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptProductBillPrintStock : ReportClass {

		public override string ResourceName {
			get { return "RptProductBillPrintStock.rpt"; }
			set { }
		}
	}
}
