/*
 * Crystal Reports class whose fixed ResourceName is RptBusiness.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptBusiness : ReportClass {

		public override string ResourceName {
			get { return "RptBusiness.rpt"; }
			set { }
		}
	}
}
