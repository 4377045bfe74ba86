/*
 * Crystal Reports class whose fixed ResourceName is RptMemberLost.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptMemberLost : ReportClass {

		public override string ResourceName {
			get { return "RptMemberLost.rpt"; }
			set { }
		}
	}
}
