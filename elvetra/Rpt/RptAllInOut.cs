/*
 * Crystal Reports class whose fixed ResourceName is RptAllInOut.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptAllInOut : ReportClass {

		public override string ResourceName {
			get { return "RptAllInOut.rpt"; }
			set { }
		}
	}
}
