/*
 * Wraps the RptCompanyFare.rpt layout as a typed report class with seven section properties over
 * positions 0 to 6 of the report definition. The property names do not match positions beyond the
 * first two, so a maintainer has to go by the index in each getter, not by the name.
 * CachedRptCompanyFare.CreateReport constructs instances and sets their Site.
 */
namespace elvetra.Rpt {
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Windows.Forms;


	public class RptCompanyFare : CrystalDecisions.CrystalReports.Engine.ReportClass {

		public RptCompanyFare() {
		}

		/// <summary>
		/// Constant resource name for the layout; the empty setter leaves it unchanged.
		/// </summary>
		public override string ResourceName {
			get { return "RptCompanyFare.rpt"; }
			set { }
		}

		#region Section Property

		/// <summary>
		/// Every section property is hidden from the property browser and from designer
		/// serialization, and looks up its section afresh on each read.
		/// </summary>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section1 {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[0]));
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section2 {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[1]));
			}
		}

		/// <summary>
		/// Section6 reads position 2, ahead of Section3 at position 3.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[BrowsableAttribute(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section6 {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[2]));
			}
		}

		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[BrowsableAttribute(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section3 {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[3]));
			}
		}

		/// <summary>
		/// Section7 reads position 4, and Section4 and Section5 below read positions 5 and 6.
		/// </summary>
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		[BrowsableAttribute(false)]
		public CrystalDecisions.CrystalReports.Engine.Section Section7 {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[4]));
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section4 {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[5]));
			}
		}

		/// <summary>
		/// Position 6 is the highest index, so the layout must hold at least seven sections.
		/// </summary>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
		public CrystalDecisions.CrystalReports.Engine.Section Section5 {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[6]));
			}
		}
		#endregion
	}
}
