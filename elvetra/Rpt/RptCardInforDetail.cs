/*
 * Crystal Reports class whose fixed ResourceName is RptCardInforDetail.rpt; assignments are
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptCardInforDetail : ReportClass {

		public override string ResourceName {
			get { return "RptCardInforDetail.rpt"; }
			set { }
		}
	}
}
