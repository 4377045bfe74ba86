/*
 * Crystal Reports class whose fixed ResourceName is RptNoCardConsumption.rpt; assignments are
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptNoCardConsumption : ReportClass {

		public override string ResourceName {
			get { return "RptNoCardConsumption.rpt"; }
			set { }
		}
	}
}
