// Stands in for Crystal Reports' viewer control (CrystalDecisions.Windows.Forms). With no
// renderer, it shows the report it is given plainly: the report's text objects as labelled
// values above, and the DataTable handed to the report as a read-only grid below.
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;

namespace CrystalDecisions.Windows.Forms
{
	/// <summary>Shows a report: its text objects (name: text) and its data table.</summary>
	public class CrystalReportViewer : Control
	{
		private readonly DataGridView grid = new DataGridView();
		private readonly FlowLayoutPanel texts = new FlowLayoutPanel();
		private object reportSource;

		public CrystalReportViewer()
		{
			grid.Dock = DockStyle.Fill;
			grid.ReadOnly = true;
			grid.AllowUserToAddRows = false;
			grid.AllowUserToDeleteRows = false;
			texts.Dock = DockStyle.Top;
			texts.AutoSize = true;
			Controls.Add(grid);
			Controls.Add(texts);
		}

		/// <summary>The report shown (a ReportDocument), or null for none.</summary>
		public object ReportSource
		{
			get { return reportSource; }
			set
			{
				reportSource = value;
				ReportDocument report = value as ReportDocument;
				texts.Controls.Clear();
				if (report != null)
				{
					foreach (TextObject text in report.ReportDefinition.ReportObjects.Items)
					{
						Label label = new Label();
						label.AutoSize = true;
						label.Name = text.Name;
						label.Text = text.Name + ": " + text.Text;
						texts.Controls.Add(label);
					}
				}
				grid.DataSource = report == null ? null : report.Data;
			}
		}

		// Designer settings of the real viewer; kept, with nothing to act on.
		public int ActiveViewIndex { get; set; }

		public bool DisplayGroupTree { get; set; }

		public bool EnableDrillDown { get; set; }

		public bool ShowTextSearchButton { get; set; }

		public bool ShowZoomButton { get; set; }

		public bool DisplayBackgroundEdge { get; set; }
	}
}
