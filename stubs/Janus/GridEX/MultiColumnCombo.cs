// Stands in for the Janus Systems control library (Janus.Windows.GridEX.EditControls.MultiColumnCombo):
// a text box with a drop-down list of the rows of its DataSource, in the columns of its layout.
// It keeps its own list (not the form's BindingContext), so combos over one table stay apart.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	public class MultiColumnCombo : UserControl
	{
		private readonly TextBox box = new TextBox();
		private readonly Button button = new Button();
		private readonly ListView listView = new ListView();
		private readonly ToolStripDropDown popup = new ToolStripDropDown();
		private object dataSource;
		private IList list;
		private string displayMember = "", valueMember = "";
		private GridEXLayout layout;
		private GridEXTable table;
		private bool columnHeaders = true;
		private int selected = -1;
		private bool setting;
		private ComboStyle comboStyle = ComboStyle.DropDown;
		private Janus.Windows.GridEX.BorderStyle borderStyle = Janus.Windows.GridEX.BorderStyle.Fixed3D;

		public MultiColumnCombo()
		{
			box.Dock = DockStyle.Fill;
			box.TextChanged += Box_TextChanged;
			box.MouseDown += (s, e) => OnMouseDown(e);
			box.KeyDown += Box_KeyDown;
			box.Click += (s, e) => { OnClick(e); if (comboStyle == ComboStyle.DropDownList) DroppedDown = true; };
			button.Dock = DockStyle.Right;
			button.Width = 17;
			button.Text = "▾";
			button.TabStop = false;
			button.MouseDown += (s, e) => OnMouseDown(e);
			button.Click += (s, e) => DroppedDown = !popup.Visible;
			Controls.Add(box);
			Controls.Add(button);
			listView.View = View.Details;
			listView.FullRowSelect = true;
			listView.MultiSelect = false;
			listView.HideSelection = false;
			listView.BorderStyle = System.Windows.Forms.BorderStyle.None;
			listView.MouseClick += (s, e) => PickFromList();
			listView.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter) PickFromList(); };
			var host = new ToolStripControlHost(listView) { Margin = Padding.Empty, Padding = Padding.Empty, AutoSize = false };
			popup.Padding = Padding.Empty;
			popup.Items.Add(host);
		}

		#region Data

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				object oldValue = Value;
				dataSource = value;
				list = ListOf(value);
				selected = -1;
				if (oldValue != null) Select(IndexOf(valueMember, oldValue), false);
			}
		}

		private static IList ListOf(object source)
		{
			if (source is IListSource) return ((IListSource)source).GetList();
			return source as IList;
		}

		public string DisplayMember
		{
			get { return displayMember; }
			set { displayMember = value ?? ""; }
		}

		public string ValueMember
		{
			get { return valueMember; }
			set { valueMember = value ?? ""; }
		}

		public GridEXLayout DesignTimeLayout
		{
			get { return layout; }
			set
			{
				layout = value;
				var settings = new Dictionary<string, string>();
				table = value == null ? null : value.ReadRootTable(out settings);
				if (settings.ContainsKey("ColumnHeaders")) columnHeaders = settings["ColumnHeaders"] != "False";
				if (settings.ContainsKey("DisplayMember") && displayMember == "") displayMember = settings["DisplayMember"];
				if (settings.ContainsKey("ValueMember") && valueMember == "") valueMember = settings["ValueMember"];
			}
		}

		private object Field(int row, string member)
		{
			if (list == null || row < 0 || row >= list.Count) return null;
			object item = list[row];
			if (string.IsNullOrEmpty(member)) return item;
			PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(member, true);
			return p == null ? null : p.GetValue(item);
		}

		private string DisplayText(int row)
		{
			object v = Field(row, displayMember);
			return v == null || v is DBNull ? "" : v.ToString();
		}

		private int IndexOf(string member, object value)
		{
			if (list == null || value == null) return -1;
			for (int i = 0; i < list.Count; i++)
			{
				object v = Field(i, member);
				if (v != null && !(v is DBNull) && (v.Equals(value) || v.ToString() == value.ToString())) return i;
			}
			return -1;
		}

		#endregion

		#region Value and text

		/// <summary>The ValueMember of the chosen row, or null; ValueChanged is raised only with a row chosen.</summary>
		public object Value
		{
			get
			{
				object v = Field(selected, valueMember);
				return v is DBNull ? null : v;
			}
			set
			{
				int i = IndexOf(valueMember, value);
				if (i < 0)
				{
					selected = -1;
					SetBoxText("");
				}
				else Select(i, true);
			}
		}

		public override string Text
		{
			get { return box.Text; }
			set
			{
				int i = IndexOf(displayMember, value ?? "");
				if (i >= 0) Select(i, true);
				else
				{
					selected = -1;
					SetBoxText(comboStyle == ComboStyle.DropDownList ? "" : value ?? "");
				}
			}
		}

		private void Select(int row, bool raise)
		{
			if (row < 0) return;
			bool changed = row != selected;
			selected = row;
			SetBoxText(DisplayText(row));
			if (changed && raise && Value != null)
			{
				var h = ValueChanged;
				if (h != null) h(this, EventArgs.Empty);
			}
		}

		private void SetBoxText(string text)
		{
			setting = true;
			try { box.Text = text; }
			finally { setting = false; }
		}

		private void Box_TextChanged(object sender, EventArgs e)
		{
			if (!setting)
			{
				int i = IndexOf(displayMember, box.Text);
				if (i >= 0) Select(i, true);
				else selected = -1;
			}
			OnTextChanged(e);
		}

		public void SelectAll() { box.SelectAll(); }

		public event EventHandler ValueChanged;
		public event EventHandler DropDown;

		#endregion

		#region The drop-down list

		/// <summary>Opens the list (DropDown is raised first) or closes it.</summary>
		public bool DroppedDown
		{
			get { return popup.Visible; }
			set
			{
				if (!value) { popup.Close(); return; }
				if (popup.Visible) return;
				var h = DropDown;
				if (h != null) h(this, EventArgs.Empty);
				FillList();
				popup.Show(this, new Point(0, Height));
				listView.Focus();
			}
		}

		private List<GridEXColumn> ListColumns()
		{
			var cols = new List<GridEXColumn>();
			if (table != null)
				foreach (GridEXColumn c in table.Columns.List)
					if (c.Visible) cols.Add(c);
			cols.Sort((a, b) => a.Position.CompareTo(b.Position));
			if (cols.Count == 0) cols.Add(new GridEXColumn { Key = displayMember, DataMember = displayMember, Caption = displayMember });
			return cols;
		}

		private void FillList()
		{
			List<GridEXColumn> cols = ListColumns();
			listView.BeginUpdate();
			listView.Items.Clear();
			listView.Columns.Clear();
			int width = 0;
			foreach (GridEXColumn c in cols)
			{
				int w = c.Width > 0 ? c.Width : 100;
				listView.Columns.Add(c.Caption, w);
				width += w;
			}
			listView.HeaderStyle = columnHeaders ? ColumnHeaderStyle.Nonclickable : ColumnHeaderStyle.None;
			int count = list == null ? 0 : list.Count;
			for (int i = 0; i < count; i++)
			{
				var texts = new string[cols.Count];
				for (int k = 0; k < cols.Count; k++)
					texts[k] = GridEX.Format(Field(i, cols[k].DataMember), cols[k].FormatString);
				var item = new ListViewItem(texts) { Tag = i };
				listView.Items.Add(item);
				if (i == selected) item.Selected = true;
			}
			listView.EndUpdate();
			int rowHeight = listView.Font.Height + 6;
			int height = Math.Min(Math.Max(count, 1), 12) * rowHeight + (columnHeaders ? rowHeight + 4 : 4);
			listView.Size = new Size(Math.Max(width + 24, Width), height);
			popup.Items[0].Size = listView.Size;
		}

		private void PickFromList()
		{
			if (listView.SelectedItems.Count == 0) return;
			int row = (int)listView.SelectedItems[0].Tag;
			popup.Close();
			Select(row, true);
			box.Focus();
		}

		private void Box_KeyDown(object sender, KeyEventArgs e)
		{
			if ((e.KeyCode == Keys.Down && e.Alt) || e.KeyCode == Keys.F4)
			{
				DroppedDown = true;
				e.Handled = true;
			}
			OnKeyDown(e);
		}

		#endregion

		public ComboStyle ComboStyle
		{
			get { return comboStyle; }
			set
			{
				comboStyle = value;
				box.ReadOnly = value == ComboStyle.DropDownList;
				box.BackColor = SystemColors.Window;
			}
		}

		public TextAlignment TextAlignment
		{
			get { return EditBoxes.ToAlignment(box.TextAlign); }
			set { box.TextAlign = EditBoxes.ToHorizontal(value); }
		}

		public new Janus.Windows.GridEX.BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set { borderStyle = value; }
		}

		// Accepted and not drawn.
		public VisualStyle VisualStyle { get; set; }
		public HoverMode HoverMode { get; set; }

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			box.Focus();
		}
	}
}
