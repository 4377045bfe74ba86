/*
 * Crystal Reports class whose fixed ResourceName is RptShortMoneyBack.rpt; assignments are
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptShortMoneyBack : ReportClass {

		public override string ResourceName {
			get { return "RptShortMoneyBack.rpt"; }
			set { }
		}
	}
}
