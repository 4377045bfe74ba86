/*
 * Crystal Reports class whose fixed ResourceName is RptSingleCollect.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptSingleCollect : ReportClass {

		public override string ResourceName {
			get { return "RptSingleCollect.rpt"; }
			set { }
		}
	}
}
