/*
 * Crystal Reports class whose fixed ResourceName is RptBusinessPaper.rpt; assignments are ignored.
 */
namespace elvetra.Rpt {
	using CrystalDecisions.CrystalReports.Engine;


	public class RptBusinessPaper : ReportClass {

		public override string ResourceName {
			get { return "RptBusinessPaper.rpt"; }
			set { }
		}
	}
}
