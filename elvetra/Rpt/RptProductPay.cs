/*
 * Crystal Reports class whose fixed ResourceName is RptProductPay.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptProductPay : ReportClass {

		public override string ResourceName {
			get { return "RptProductPay.rpt"; }
			set { }
		}
	}
}
