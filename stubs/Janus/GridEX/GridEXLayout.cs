// Stands in for the Janus Systems control library (Janus.Windows.GridEX): the design-time layout
// (the LayoutString XML the forms carry) and the tables and columns read from it.
using System;
using System.Collections.Generic;
using System.Xml;

namespace Janus.Windows.GridEX
{
	/// <summary>A grid or combo layout, given as the LayoutString XML of the designer.</summary>
	public class GridEXLayout
	{
		public string LayoutString { get; set; }

		/// <summary>The RootTable element and the root settings (DisplayMember, ColumnHeaders, ...).</summary>
		internal GridEXTable ReadRootTable(out Dictionary<string, string> rootSettings)
		{
			rootSettings = new Dictionary<string, string>();
			if (string.IsNullOrEmpty(LayoutString)) return null;
			var doc = new XmlDocument();
			doc.LoadXml(LayoutString);
			GridEXTable root = null;
			foreach (XmlNode n in doc.DocumentElement.ChildNodes)
			{
				if (!(n is XmlElement e)) continue;
				if (e.Name == "RootTable") root = GridEXTable.Read(e);
				else rootSettings[e.Name] = e.InnerText;
			}
			return root;
		}
	}

	/// <summary>A table of the layout: its columns, sort keys, groups and child tables.</summary>
	public class GridEXTable
	{
		internal GridEX Grid;
		internal string Key = "", Caption = "", DataMember = "";
		internal bool TotalRow;
		internal readonly List<KeyValuePair<int, bool>> SortKeys = new List<KeyValuePair<int, bool>>();
		internal readonly List<KeyValuePair<int, bool>> Groups = new List<KeyValuePair<int, bool>>();
		internal readonly List<string> GroupPrefixes = new List<string>();
		internal readonly List<GridEXTable> ChildTables = new List<GridEXTable>();

		public GridEXColumnCollection Columns { get; } = new GridEXColumnCollection();

		internal static GridEXTable Read(XmlElement e)
		{
			var t = new GridEXTable();
			foreach (XmlNode n in e.ChildNodes)
			{
				if (!(n is XmlElement c)) continue;
				switch (c.Name)
				{
					case "Key": t.Key = c.InnerText; break;
					case "Caption": t.Caption = c.InnerText; break;
					case "DataMember": t.DataMember = c.InnerText; break;
					case "TotalRow": t.TotalRow = c.InnerText == "True"; break;
					case "Columns":
						foreach (XmlNode col in c.ChildNodes)
							if (col is XmlElement ce) t.Columns.Add(GridEXColumn.Read(ce, t));
						break;
					case "SortKeys":
						foreach (XmlNode k in c.ChildNodes)
							if (k is XmlElement ke)
								t.SortKeys.Add(new KeyValuePair<int, bool>(Int(ke, "ColIndex"), Text(ke, "SortOrder") == "Descending"));
						break;
					case "Groups":
						foreach (XmlNode g in c.ChildNodes)
							if (g is XmlElement ge)
							{
								t.Groups.Add(new KeyValuePair<int, bool>(Int(ge, "ColIndex"), Text(ge, "SortOrder") == "Descending"));
								t.GroupPrefixes.Add(ge["GroupPrefix"] != null ? Text(ge, "GroupPrefix") : null);
							}
						break;
					case "ChildTables":
						foreach (XmlNode ct in c.ChildNodes)
							if (ct is XmlElement cte) t.ChildTables.Add(Read(cte));
						break;
				}
			}
			return t;
		}

		internal static string Text(XmlElement e, string name)
		{
			XmlElement c = e[name];
			return c == null ? "" : c.InnerText;
		}

		internal static int Int(XmlElement e, string name)
		{
			int i;
			return int.TryParse(Text(e, name), out i) ? i : -1;
		}
	}

	/// <summary>A column of the layout, addressed by its Key.</summary>
	public class GridEXColumn
	{
		internal GridEXTable Table;
		internal string Key = "", DataMember = "", FormatString = "", AggregateFunction = "", TotalFormatString = "",
			EditType = "", ColumnType = "";
		internal int Position, Width = -1;
		private bool visible = true;

		public string Caption { get; set; }

		/// <summary>Visible; setting it shows or hides the column in the grid at once.</summary>
		public bool Visible
		{
			get { return visible; }
			set
			{
				visible = value;
				if (Table != null && Table.Grid != null) Table.Grid.ColumnVisibleChanged(this);
			}
		}

		/// <summary>Items of a drop-down list column (value and text).</summary>
		public GridEXValueListItemCollection ValueList { get; } = new GridEXValueListItemCollection();

		internal static GridEXColumn Read(XmlElement e, GridEXTable t)
		{
			var c = new GridEXColumn { Table = t, Caption = GridEXTable.Text(e, "Caption") };
			c.Key = GridEXTable.Text(e, "Key");
			c.DataMember = GridEXTable.Text(e, "DataMember");
			if (c.Key == "") c.Key = e.GetAttribute("ID");
			c.Position = GridEXTable.Int(e, "Position");
			c.Width = GridEXTable.Int(e, "Width");
			c.visible = GridEXTable.Text(e, "Visible") != "False";
			c.FormatString = GridEXTable.Text(e, "FormatString");
			c.AggregateFunction = GridEXTable.Text(e, "AggregateFunction");
			c.TotalFormatString = GridEXTable.Text(e, "TotalFormatString");
			c.EditType = GridEXTable.Text(e, "EditType");
			c.ColumnType = GridEXTable.Text(e, "ColumnType");
			return c;
		}
	}

	/// <summary>The columns of a table, by Key or by index.</summary>
	public class GridEXColumnCollection
	{
		internal readonly List<GridEXColumn> List = new List<GridEXColumn>();

		public GridEXColumn this[string key] { get { return List.Find(c => c.Key == key); } }

		internal void Add(GridEXColumn c) { List.Add(c); }
	}

	/// <summary>The tables of the layout (root and child tables), by Key.</summary>
	public class GridEXTableCollection
	{
		private readonly List<GridEXTable> list = new List<GridEXTable>();

		public GridEXTable this[string key] { get { return list.Find(t => t.Key == key); } }

		internal void Add(GridEXTable t)
		{
			list.Add(t);
			foreach (GridEXTable c in t.ChildTables) Add(c);
		}
	}

	/// <summary>Value and text items of a drop-down list column.</summary>
	public class GridEXValueListItemCollection
	{
		internal readonly List<KeyValuePair<object, string>> Items = new List<KeyValuePair<object, string>>();

		public void Add(object value, string text)
		{
			Items.Add(new KeyValuePair<object, string>(value, text));
		}
	}
}
