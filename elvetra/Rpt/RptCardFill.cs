/*
 * Crystal Reports class whose fixed ResourceName is RptCardFill.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptCardFill : ReportClass {

		public override string ResourceName {
			get { return "RptCardFill.rpt"; }
			set { }
		}
	}
}
