/*
 * Crystal Reports class whose fixed ResourceName is RptProductBillPrintIn.rpt; any assignment is
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptProductBillPrintIn : ReportClass {

		public override string ResourceName {
			get { return "RptProductBillPrintIn.rpt"; }
			set { }
		}
	}
}
