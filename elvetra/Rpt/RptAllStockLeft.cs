/*
 * Crystal Reports class whose fixed ResourceName is RptAllStockLeft.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptAllStockLeft : ReportClass {

		public override string ResourceName {
			get { return "RptAllStockLeft.rpt"; }
			set { }
		}
	}
}
