/*
 * Crystal Reports class whose fixed ResourceName is RptCardConsumptionItem.rpt; any assignment is
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptCardConsumptionItem : ReportClass {

		public override string ResourceName {
			get { return "RptCardConsumptionItem.rpt"; }
			set { }
		}
	}
}
