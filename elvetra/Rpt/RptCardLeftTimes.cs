/*
 * Wraps the RptCardLeftTimes.rpt layout as a typed Crystal Reports document. The class names the
 * resource that holds the layout and exposes each layout section as a property that looks up the
 * report definition's section collection by position. CachedRptCardLeftTimes.CreateReport
 * constructs this class and copies its own Site onto the new instance before returning it. No
 * state is kept beyond what the ReportClass base holds, so every section read goes back to the
 * loaded definition.
 */
namespace elvetra.Rpt {
	using System.ComponentModel;
	using CrystalDecisions.CrystalReports.Engine;
	using CrystalDecisions.Shared;
	using CrystalDecisions.ReportSource;
	using CrystalDecisions.Windows.Forms;


	public class RptCardLeftTimes : CrystalDecisions.CrystalReports.Engine.ReportClass {

		/// <summary>
		/// The constructor does nothing of its own; the layout is tied to the class only through
		/// ResourceName below.
		/// </summary>
		public RptCardLeftTimes() {
		}

		/// <summary>
		/// The engine locates the layout by this name. The setter discards any assigned value, so
		/// every instance reports the same resource.
		/// </summary>
		public override string ResourceName {
			get { return "RptCardLeftTimes.rpt"; }
			set { }
		}

		#region Section Property

		/// <summary>
		/// Each section property is hidden from the property browser and skipped by designer
		/// serialization. Its getter holds no field and reads ReportDefinition.Sections on every
		/// call, casting the entry to Section.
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
        public CrystalDecisions.CrystalReports.Engine.Section Section2
        {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[1]));
			}
		}

		/// <summary>
		/// Property names do not follow index order. Section8 reads position 2 and Section10 reads
		/// position 3, so moving a section in the layout changes what these names return.
		/// </summary>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section8
        {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[2]));
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section10
        {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[3]));
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section3
        {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[4]));
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section11
        {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[5]));
			}
		}

		/// <summary>
		/// Section9 maps to position 6 and Section4 to position 7, again out of name order.
		/// </summary>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section9
        {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[6]));
			}
		}

		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section4
        {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[7]));
			}
		}

		/// <summary>
		/// Position 8 is the highest index read here, so the layout needs at least nine sections
		/// for every property to resolve.
		/// </summary>
		[BrowsableAttribute(false)]
		[DesignerSerializationVisibilityAttribute(DesignerSerializationVisibility.Hidden)]
        public CrystalDecisions.CrystalReports.Engine.Section Section5
        {
			get {
				return ((CrystalDecisions.CrystalReports.Engine.Section)(this.ReportDefinition.Sections[8]));
			}
		}
		#endregion
	}
}
