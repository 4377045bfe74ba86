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
		private readonly ListBox listBox = new ListBox();
		private List<GridEXColumn> listColumns = new List<GridEXColumn>();
		private Form popup;
		private DateTime closedAt;
		private object dataSource;
		private IList list;
		private string displayMember = "", valueMember = "";
		private GridEXLayout layout;
		private GridEXTable table;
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
			button.Paint += (s, e) =>
			{
				int x = button.Width / 2, y = button.Height / 2;
				e.Graphics.FillPolygon(SystemBrushes.ControlText, new[] { new Point(x - 3, y - 1), new Point(x + 4, y - 1), new Point(x, y + 3) });
			};
			button.TabStop = false;
			button.MouseDown += (s, e) => OnMouseDown(e);
			button.Click += (s, e) => { if ((DateTime.Now - closedAt).TotalMilliseconds > 300) DroppedDown = true; };
			Controls.Add(box);
			Controls.Add(button);
			listBox.DrawMode = DrawMode.OwnerDrawFixed;
			listBox.IntegralHeight = false;
			listBox.DrawItem += ListBox_DrawItem;
			listBox.MouseClick += (s, e) => PickFromList();
			listBox.KeyDown += (s, e) =>
			{
				if (e.KeyCode == Keys.Enter) PickFromList();
				else if (e.KeyCode == Keys.Escape) ClosePopup();
			};
			listBox.Dock = DockStyle.Fill;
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
					// a drop-down list keeps a text set before its rows are filled (the forms fill it when it opens)
					SetBoxText(comboStyle == ComboStyle.DropDownList && list != null && list.Count > 0 ? "" : value ?? "");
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
			get { return popup != null && popup.Visible; }
			set
			{
				if (!value) { ClosePopup(); return; }
				if (DroppedDown) return;
				if (popup == null)
				{
					popup = new Form
					{
						FormBorderStyle = FormBorderStyle.None, ShowInTaskbar = false, StartPosition = FormStartPosition.Manual, TopMost = true
					};
					popup.Controls.Add(listBox);
					popup.Deactivate += (s, e) => ClosePopup();
				}
				var h = DropDown;
				if (h != null) h(this, EventArgs.Empty);
				Size size = FillList();
				popup.Show(FindForm());
				popup.Bounds = new Rectangle(PointToScreen(new Point(0, Height)), size);
				listBox.Focus();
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

		/// <summary>Fills the list with one line per row, the layout's visible columns side by side.</summary>
		private Size FillList()
		{
			listColumns = ListColumns();
			int width = 0;
			foreach (GridEXColumn c in listColumns) width += c.Width > 0 ? c.Width : 100;
			listBox.BeginUpdate();
			listBox.Items.Clear();
			int count = list == null ? 0 : list.Count;
			for (int i = 0; i < count; i++) listBox.Items.Add(i);
			listBox.SelectedIndex = selected >= 0 && selected < count ? selected : -1;
			listBox.EndUpdate();
			listBox.ItemHeight = listBox.Font.Height + 4;
			return new Size(Math.Max(width + 20, Width), Math.Min(Math.Max(count, 1), 12) * listBox.ItemHeight + 4);
		}

		private void ListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			e.DrawBackground();
			if (e.Index < 0) return;
			int row = (int)listBox.Items[e.Index], x = e.Bounds.X;
			foreach (GridEXColumn c in listColumns)
			{
				int w = c.Width > 0 ? c.Width : 100;
				TextRenderer.DrawText(e.Graphics, GridEX.Format(Field(row, c.DataMember), c.FormatString), e.Font,
					new Rectangle(x + 2, e.Bounds.Y, w - 4, e.Bounds.Height), e.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
				x += w;
			}
		}

		private void PickFromList()
		{
			if (listBox.SelectedIndex < 0) return;
			int row = (int)listBox.SelectedItem;
			ClosePopup();
			Select(row, true);
			box.Focus();
		}

		private void ClosePopup()
		{
			if (!DroppedDown) return;
			popup.Hide();
			closedAt = DateTime.Now;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && popup != null) popup.Dispose();
			base.Dispose(disposing);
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

		protected override Size DefaultSize { get { return new Size(120, 21); } }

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

		/// <summary>
		/// The chosen style is only stored. The combo keeps the look of its text box and button
		/// whatever the value, unlike Janus, where this setting changes the border drawn around the
		/// control.
		/// </summary>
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
