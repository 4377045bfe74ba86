/*
 * Crystal Reports class whose fixed ResourceName is RptCardConsumptionProduct.rpt; any assignment
 * is ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptCardConsumptionProduct : ReportClass {

		public override string ResourceName {
			get { return "RptCardConsumptionProduct.rpt"; }
			set { }
		}
	}
}
