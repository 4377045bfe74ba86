/*
 * Crystal Reports class whose fixed ResourceName is RptEmployeeAchievement1.rpt; any assignment is
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptEmployeeAchievement1 : ReportClass {

		public override string ResourceName {
			get { return "RptEmployeeAchievement1.rpt"; }
			set { }
		}
	}
}
