/*
 * Crystal Reports class whose fixed ResourceName is RptMemberConsumption.rpt; assignments are
 * ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptMemberConsumption : ReportClass {

		public override string ResourceName {
			get { return "RptMemberConsumption.rpt"; }
			set { }
		}
	}
}
