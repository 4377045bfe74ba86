// Stands in for Crystal Reports' report engine (CrystalDecisions.CrystalReports.Engine).
// There is no .rpt layout and no renderer: a report keeps the DataTable it is given and
// the text objects the program fills in; CrystalReportViewer shows both.
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace CrystalDecisions.CrystalReports.Engine
{
	/// <summary>A report: its data and its definition (sections, text objects).</summary>
	public class ReportDocument : Component
	{
		private readonly Definition definition = new Definition();

		/// <summary>The table handed to SetDataSource, shown by the viewer.</summary>
		internal DataTable Data { get; private set; }

		/// <summary>Name of the report layout (.rpt) the report class was made from.</summary>
		public virtual string ResourceName { get; set; }

		public Definition ReportDefinition
		{
			get { return definition; }
		}

		public void SetDataSource(DataTable table)
		{
			Data = table;
		}

		/// <summary>The report's layout: its sections and the text objects on it.</summary>
		public class Definition
		{
			private readonly SectionList sections = new SectionList();
			private readonly ObjectList objects = new ObjectList();

			public SectionList Sections
			{
				get { return sections; }
			}

			public ObjectList ReportObjects
			{
				get { return objects; }
			}

			/// <summary>Sections by index (there is no layout: each is a plain section).</summary>
			public class SectionList
			{
				public Section this[int index]
				{
					get { return new Section(); }
				}
			}

			/// <summary>Text objects by name, in the order first used; made on first use.</summary>
			public class ObjectList
			{
				internal readonly List<TextObject> Items = new List<TextObject>();

				public TextObject this[string name]
				{
					get
					{
						TextObject found = Items.Find(o => o.Name == name);
						if (found == null)
						{
							found = new TextObject(name);
							Items.Add(found);
						}
						return found;
					}
				}
			}
		}
	}

	/// <summary>Base class of the report classes generated from .rpt files.</summary>
	public class ReportClass : ReportDocument
	{
	}

	/// <summary>A part of a report layout.</summary>
	public class Section
	{
	}

	/// <summary>A named text field of a report whose text the program sets.</summary>
	public class TextObject
	{
		internal TextObject(string name)
		{
			Name = name;
			Text = "";
		}

		public string Name { get; private set; }

		public string Text { get; set; }
	}
}
