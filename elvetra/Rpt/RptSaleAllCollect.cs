/*
 * Crystal Reports class whose fixed ResourceName is RptSaleAllCollect.rpt; assignments are
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptSaleAllCollect : ReportClass {

		public override string ResourceName {
			get { return "RptSaleAllCollect.rpt"; }
			set { }
		}
	}
}
