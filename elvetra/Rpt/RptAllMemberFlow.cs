/*
 * Crystal Reports class whose fixed ResourceName is RptAllMemberFlow.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptAllMemberFlow : ReportClass {

		public override string ResourceName {
			get { return "RptAllMemberFlow.rpt"; }
			set { }
		}
	}
}
