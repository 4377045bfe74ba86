// Stands in for the Janus Systems control library (Janus.Windows.GridEX.GridEX): a grid over a
// Windows Forms DataGridView. Columns come from the design-time layout; the grid is bound through
// the form's BindingContext, so the form's CurrencyManager.Position is the current row; sorting and
// grouping happen in the grid's own view and never reorder the bound list.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public class GridEX : Control, ISupportInitialize
	{
		/// <summary>A row of the grid's view: a data row (ListIndex), a group header or the total row.</summary>
		private class ViewRow
		{
			public int ListIndex = -1;
			public string GroupText;
			public bool Total;
		}

		/// <summary>The inner grid; Enter outside editing goes to the GridEX's KeyDown, not to the next row.</summary>
		private class GridView : DataGridView
		{
			internal GridEX Owner;

			protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
			{
				if (keyData == Keys.Enter && !IsCurrentCellInEditMode)
				{
					Owner.OnKeyDown(new KeyEventArgs(keyData));
					return true;
				}
				return base.ProcessCmdKey(ref msg, keyData);
			}
		}

		private readonly GridView dgv = new GridView();
		private GridEXLayout layout;
		private GridEXTable root;
		private GridEXTableCollection tables = new GridEXTableCollection();
		private object dataSource;
		private string dataMember = "";
		private CurrencyManager cm;
		private IBindingList boundList;
		private PropertyDescriptorCollection props;
		private List<KeyValuePair<int, bool>> userSort;
		private bool filling, syncing, binding;
		private InheritableBoolean allowEdit = InheritableBoolean.Default, totalRow = InheritableBoolean.Default,
			columnHeaders = InheritableBoolean.Default;
		private SelectionMode selectionMode = SelectionMode.SingleSelection;

		public GridEX()
		{
			dgv.Owner = this;
			dgv.Dock = DockStyle.Fill;
			dgv.AllowUserToAddRows = false;
			dgv.AllowUserToDeleteRows = false;
			dgv.AllowUserToResizeRows = false;
			dgv.RowHeadersVisible = false;
			dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			dgv.MultiSelect = false;
			dgv.BackgroundColor = SystemColors.Window;
			dgv.CurrentCellChanged += Dgv_CurrentCellChanged;
			dgv.VisibleChanged += (s, e) => ShowPosition();
			dgv.HandleCreated += (s, e) => ShowPosition();
			dgv.CellValueChanged += Dgv_CellValueChanged;
			dgv.CurrentCellDirtyStateChanged += Dgv_CurrentCellDirtyStateChanged;
			dgv.DataError += (s, e) => { e.ThrowException = false; };
			dgv.ColumnHeaderMouseClick += Dgv_ColumnHeaderMouseClick;
			dgv.CellPainting += Dgv_CellPainting;
			dgv.MouseDoubleClick += Dgv_MouseDoubleClick;
			dgv.MouseDown += Dgv_MouseDown;
			dgv.MouseUp += (s, e) => OnMouseUp(e);
			dgv.MouseMove += (s, e) => OnMouseMove(e);
			dgv.Click += (s, e) => OnClick(e);
			dgv.DoubleClick += (s, e) => OnDoubleClick(e);
			dgv.KeyDown += (s, e) => OnKeyDown(e);
			dgv.KeyUp += (s, e) => OnKeyUp(e);
			dgv.KeyPress += (s, e) => OnKeyPress(e);
			Controls.Add(dgv);
		}

		#region Layout and columns

		public GridEXLayout DesignTimeLayout
		{
			get { return layout; }
			set
			{
				layout = value;
				Dictionary<string, string> settings;
				root = value == null ? null : value.ReadRootTable(out settings);
				tables = new GridEXTableCollection();
				if (root != null)
				{
					SetGrid(root);
					tables.Add(root);
				}
				userSort = null;
				Rebuild();
			}
		}

		private void SetGrid(GridEXTable t)
		{
			t.Grid = this;
			foreach (GridEXTable c in t.ChildTables) SetGrid(c);
		}

		public GridEXTable RootTable { get { return root; } }
		public GridEXTableCollection Tables { get { return tables; } }

		/// <summary>The column of the current cell, or null.</summary>
		public GridEXColumn CurrentColumn
		{
			get { return dgv.CurrentCell == null ? null : dgv.Columns[dgv.CurrentCell.ColumnIndex].Tag as GridEXColumn; }
		}

		internal GridEXColumn FindColumn(string key)
		{
			return root == null ? null : root.Columns[key];
		}

		internal void ColumnVisibleChanged(GridEXColumn c)
		{
			foreach (DataGridViewColumn dc in dgv.Columns)
				if (dc.Tag == c) dc.Visible = c.Visible;
		}

		private bool Editable
		{
			get { return allowEdit != InheritableBoolean.False; }
		}

		private void BuildColumns()
		{
			dgv.Columns.Clear();
			var cols = new List<GridEXColumn>();
			if (root != null) cols.AddRange(root.Columns.List);
			else if (props != null)
				foreach (PropertyDescriptor p in props)
					cols.Add(new GridEXColumn { Key = p.Name, DataMember = p.Name, Caption = p.Name, Position = cols.Count });
			cols.Sort((a, b) => a.Position.CompareTo(b.Position));
			foreach (GridEXColumn c in cols)
			{
				DataGridViewColumn dc;
				if (c.ColumnType == "CheckBox" || c.EditType == "CheckBox")
					dc = new DataGridViewCheckBoxColumn();
				else if (c.ColumnType == "BoundImage")
					dc = new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom };
				else if (c.EditType == "DropDownList")
				{
					var cc = new DataGridViewComboBoxColumn { DisplayStyle = DataGridViewComboBoxDisplayStyle.Nothing };
					foreach (KeyValuePair<object, string> item in c.ValueList.Items) cc.Items.Add(item.Value);
					dc = cc;
				}
				else
					dc = new DataGridViewTextBoxColumn();
				dc.Name = c.Key;
				dc.HeaderText = c.Caption;
				dc.Tag = c;
				dc.Visible = c.Visible;
				dc.SortMode = DataGridViewColumnSortMode.Programmatic;
				dc.ReadOnly = !Editable || c.EditType == "NoEdit";
				if (c.Width > 0) dc.Width = c.Width;
				if (c.FormatString != "") dc.DefaultCellStyle.Format = c.FormatString;
				dgv.Columns.Add(dc);
			}
			dgv.ColumnHeadersVisible = columnHeaders != InheritableBoolean.False;
		}

		#endregion

		#region Binding

		public object DataSource
		{
			get { return dataSource; }
			set
			{
				dataSource = value;
				Bind(true);
			}
		}

		public string DataMember
		{
			get { return dataMember; }
			set
			{
				dataMember = value ?? "";
				Bind(true);
			}
		}

		public void SetDataBinding(object dataSource, string dataMember)
		{
			this.dataSource = dataSource;
			this.dataMember = dataMember ?? "";
			Bind(true);
		}

		protected override void OnBindingContextChanged(EventArgs e)
		{
			base.OnBindingContextChanged(e);
			Bind(false);
		}

		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			Bind(false);
		}

		/// <summary>Binds to the CurrencyManager of the form's BindingContext for (DataSource, DataMember);
		/// the rows are read again when that changes or when the program gives the data source.</summary>
		private void Bind(bool reload)
		{
			if (binding) return;
			CurrencyManager newCm = null;
			binding = true;
			try
			{
				if (dataSource != null && BindingContext != null)
					newCm = BindingContext[dataSource, dataMember] as CurrencyManager;
			}
			finally { binding = false; }
			if (newCm == cm && !reload) return;
			if (newCm != cm)
			{
				if (cm != null) cm.PositionChanged -= Cm_PositionChanged;
				if (boundList != null) boundList.ListChanged -= List_ListChanged;
				cm = newCm;
				boundList = cm == null ? null : cm.List as IBindingList;
				if (cm != null) cm.PositionChanged += Cm_PositionChanged;
				if (boundList != null) boundList.ListChanged += List_ListChanged;
			}
			Rebuild();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (cm != null) cm.PositionChanged -= Cm_PositionChanged;
				if (boundList != null) boundList.ListChanged -= List_ListChanged;
				cm = null;
				boundList = null;
			}
			base.Dispose(disposing);
		}

		private void Rebuild()
		{
			props = cm == null ? null : cm.GetItemProperties();
			BuildColumns();
			Fill();
		}

		private void List_ListChanged(object sender, ListChangedEventArgs e)
		{
			if (e.ListChangedType == ListChangedType.ItemChanged && e.NewIndex >= 0)
				UpdateRow(e.NewIndex);
			else if (e.ListChangedType == ListChangedType.PropertyDescriptorAdded
				|| e.ListChangedType == ListChangedType.PropertyDescriptorDeleted
				|| e.ListChangedType == ListChangedType.PropertyDescriptorChanged)
				Rebuild();
			else
				Fill();
		}

		private void Cm_PositionChanged(object sender, EventArgs e)
		{
			if (!syncing) ShowPosition();
		}

		private int ListCount
		{
			get { return cm == null ? 0 : cm.List.Count; }
		}

		private PropertyDescriptor Prop(string dataMember)
		{
			return props == null || string.IsNullOrEmpty(dataMember) ? null : props.Find(dataMember, true);
		}

		/// <summary>The bound value of the column with this Key (or the field of that name) in a list row.</summary>
		internal object GetValue(int listIndex, string key)
		{
			if (listIndex < 0 || listIndex >= ListCount) return null;
			GridEXColumn c = FindColumn(key);
			PropertyDescriptor p = Prop(c != null ? c.DataMember : key);
			return p == null ? null : p.GetValue(cm.List[listIndex]);
		}

		#endregion

		#region The view: sorting, groups, totals

		private readonly List<ViewRow> view = new List<ViewRow>();

		private GridEXColumn ColumnAt(int index)
		{
			return root != null && index >= 0 && index < root.Columns.List.Count ? root.Columns.List[index] : null;
		}

		private int Compare(int a, int b, List<KeyValuePair<int, bool>> keys)
		{
			foreach (KeyValuePair<int, bool> k in keys)
			{
				GridEXColumn c = ColumnAt(k.Key);
				if (c == null) continue;
				int r = CompareValues(GetValue(a, c.Key), GetValue(b, c.Key));
				if (r != 0) return k.Value ? -r : r;
			}
			return a.CompareTo(b);
		}

		private static int CompareValues(object x, object y)
		{
			bool nx = x == null || x is DBNull, ny = y == null || y is DBNull;
			if (nx || ny) return nx == ny ? 0 : (nx ? -1 : 1);
			if (x.GetType() == y.GetType() && x is IComparable) return ((IComparable)x).CompareTo(y);
			return string.Compare(x.ToString(), y.ToString(), StringComparison.CurrentCulture);
		}

		/// <summary>Builds the view (groups, sorted rows, total row) and fills the DataGridView from it.</summary>
		private void Fill()
		{
			view.Clear();
			var groups = root != null ? root.Groups : new List<KeyValuePair<int, bool>>();
			var keys = new List<KeyValuePair<int, bool>>(groups);
			keys.AddRange(userSort ?? (root != null ? root.SortKeys : new List<KeyValuePair<int, bool>>()));
			var order = new List<int>();
			for (int i = 0; i < ListCount; i++) order.Add(i);
			if (keys.Count > 0) order.Sort((a, b) => Compare(a, b, keys));
			string lastGroup = null;
			foreach (int i in order)
			{
				if (groups.Count > 0)
				{
					string g = GroupText(i);
					if (g != lastGroup)
					{
						// A group header here is a plain read-only row that is always expanded.
						// Several group keys give one joined header, such as "Region: East / Type:
						// A". Janus shows collapsible group rows, one level for each group.
						view.Add(new ViewRow { GroupText = g });
						lastGroup = g;
					}
				}
				view.Add(new ViewRow { ListIndex = i });
			}
			if (ListCount > 0 && (totalRow == InheritableBoolean.True || (root != null && root.TotalRow)))
				view.Add(new ViewRow { Total = true });

			filling = true;
			try
			{
				dgv.Rows.Clear();
				if (dgv.Columns.Count > 0)
				{
					var rows = new DataGridViewRow[view.Count];
					for (int r = 0; r < view.Count; r++)
					{
						var row = new DataGridViewRow();
						row.CreateCells(dgv);
						row.Tag = view[r];
						SetCells(row, view[r]);
						rows[r] = row;
					}
					dgv.Rows.AddRange(rows);
					for (int r = 0; r < view.Count; r++)
						if (view[r].ListIndex < 0) StyleRow(dgv.Rows[r], view[r]);
				}
			}
			finally { filling = false; }
			ShowPosition();
		}

		/// <summary>Group and total rows show no check boxes or pictures.</summary>
		private void Dgv_CellPainting(object sender, DataGridViewCellPaintingEventArgs e)
		{
			if (e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var vr = dgv.Rows[e.RowIndex].Tag as ViewRow;
			if (vr == null || vr.ListIndex >= 0 || dgv.Columns[e.ColumnIndex] is DataGridViewTextBoxColumn) return;
			e.PaintBackground(e.ClipBounds, false);
			e.Handled = true;
		}

		private string GroupText(int listIndex)
		{
			var parts = new List<string>();
			for (int g = 0; g < root.Groups.Count; g++)
			{
				GridEXColumn c = ColumnAt(root.Groups[g].Key);
				if (c == null) continue;
				string prefix = root.GroupPrefixes[g] ?? c.Caption + ": ";
				parts.Add(prefix + Format(GetValue(listIndex, c.Key), c.FormatString));
			}
			return string.Join(" / ", parts.ToArray());
		}

		private static void StyleRow(DataGridViewRow row, ViewRow vr)
		{
			row.ReadOnly = true;
			row.DefaultCellStyle.BackColor = vr.Total ? Color.FromArgb(192, 255, 192) : SystemColors.Control;
			row.DefaultCellStyle.Font = new Font(SystemFonts.DefaultFont, FontStyle.Bold);
		}

		private void SetCells(DataGridViewRow row, ViewRow vr)
		{
			bool first = true;
			for (int k = 0; k < row.Cells.Count; k++)
			{
				DataGridViewCell cell = row.Cells[k];
				var c = (GridEXColumn)dgv.Columns[k].Tag;
				object v = null;
				if (vr.ListIndex >= 0)
					v = CellValue(GetValue(vr.ListIndex, c.Key), cell);
				else if (vr.Total)
					v = TotalText(c);
				else if (first && c.Visible)
				{
					v = vr.GroupText;
					first = false;
				}
				cell.Value = vr.ListIndex < 0 && !(cell is DataGridViewTextBoxCell) ? null : v;
			}
		}

		/// <summary>A bound value as the cell of this type shows it.</summary>
		private static object CellValue(object v, DataGridViewCell cell)
		{
			if (v is DBNull) v = null;
			if (cell is DataGridViewCheckBoxCell)
			{
				if (v == null) return false;
				if (v is bool) return v;
				try { return Convert.ToDouble(v) != 0; } catch { return false; }
			}
			if (cell is DataGridViewImageCell)
			{
				var bytes = v as byte[];
				if (bytes == null || bytes.Length < 10) return null;
				try { return Image.FromStream(new MemoryStream(bytes)); } catch { return null; }
			}
			if (cell is DataGridViewComboBoxCell) return v == null ? null : v.ToString();
			return v;
		}

		private string TotalText(GridEXColumn c)
		{
			if (c.AggregateFunction == "") return null;
			double sum = 0;
			int count = 0;
			for (int i = 0; i < ListCount; i++)
			{
				object v = GetValue(i, c.Key);
				if (c.AggregateFunction == "Count") { count++; continue; }
				if (v == null || v is DBNull) continue;
				double d;
				if (double.TryParse(Convert.ToString(v, CultureInfo.CurrentCulture), NumberStyles.Any, CultureInfo.CurrentCulture, out d))
				{
					sum += d;
					count++;
				}
			}
			double total = c.AggregateFunction == "Count" ? count
				: c.AggregateFunction == "Average" ? (count == 0 ? 0 : sum / count) : sum;
			string fmt = c.TotalFormatString != "" ? c.TotalFormatString : c.FormatString;
			return Format(total, fmt);
		}

		/// <summary>A value as text, formatted by a column FormatString.</summary>
		internal static string Format(object v, string format)
		{
			if (v == null || v is DBNull) return "";
			if (!string.IsNullOrEmpty(format) && v is IFormattable)
				return ((IFormattable)v).ToString(format, CultureInfo.CurrentCulture);
			return v.ToString();
		}

		private void UpdateRow(int listIndex)
		{
			if (listIndex >= ListCount) { Fill(); return; }
			filling = true;
			try
			{
				foreach (DataGridViewRow row in dgv.Rows)
				{
					var vr = (ViewRow)row.Tag;
					if (vr.ListIndex == listIndex || vr.Total)
						foreach (DataGridViewCell cell in row.Cells)
						{
							if (dgv.IsCurrentCellInEditMode && cell == dgv.CurrentCell) continue;
							var c = (GridEXColumn)dgv.Columns[cell.ColumnIndex].Tag;
							cell.Value = vr.Total ? TotalText(c) : CellValue(GetValue(listIndex, c.Key), cell);
						}
				}
			}
			finally { filling = false; }
		}

		private void Dgv_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left || root == null) return;
			DataGridViewColumn dc = dgv.Columns[e.ColumnIndex];
			int index = -1;
			for (int i = 0; i < root.Columns.List.Count; i++)
				if (root.Columns.List[i] == dc.Tag) index = i;
			if (index < 0) return;
			var current = userSort ?? root.SortKeys;
			bool desc = current.Count > 0 && current[0].Key == index && !current[0].Value;
			userSort = new List<KeyValuePair<int, bool>> { new KeyValuePair<int, bool>(index, desc) };
			foreach (DataGridViewColumn other in dgv.Columns) other.HeaderCell.SortGlyphDirection = SortOrder.None;
			dc.HeaderCell.SortGlyphDirection = desc ? SortOrder.Descending : SortOrder.Ascending;
			Fill();
		}

		#endregion

		#region Current row and selection

		/// <summary>Moves the grid's current row to the CurrencyManager's Position.</summary>
		private void ShowPosition()
		{
			if (cm == null || filling) return;
			int pos = cm.Position;
			for (int r = 0; r < view.Count && r < dgv.Rows.Count; r++)
				if (view[r].ListIndex == pos && pos >= 0)
				{
					int col = FirstVisibleColumn();
					if (col < 0) return;
					syncing = true;
					try
					{
						if (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != r)
							dgv.CurrentCell = dgv.Rows[r].Cells[col];
						if (!dgv.Rows[r].Selected)
						{
							if (!dgv.MultiSelect) dgv.ClearSelection();
							dgv.Rows[r].Selected = true;
						}
					}
					finally { syncing = false; }
					return;
				}
		}

		private int FirstVisibleColumn()
		{
			foreach (DataGridViewColumn c in dgv.Columns)
				if (c.Visible) return c.Index;
			return -1;
		}

		private void Dgv_CurrentCellChanged(object sender, EventArgs e)
		{
			if (filling || syncing || cm == null || dgv.CurrentCell == null) return;
			var vr = dgv.Rows[dgv.CurrentCell.RowIndex].Tag as ViewRow;
			if (vr == null || vr.ListIndex < 0 || vr.ListIndex >= ListCount) return;
			syncing = true;
			try { cm.Position = vr.ListIndex; }
			finally { syncing = false; }
		}

		private void Dgv_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);
				if (hit.RowIndex >= 0 && hit.ColumnIndex >= 0
					&& (dgv.CurrentCell == null || dgv.CurrentCell.RowIndex != hit.RowIndex))
				{
					if (!dgv.MultiSelect || !dgv.Rows[hit.RowIndex].Selected)
						dgv.CurrentCell = dgv.Rows[hit.RowIndex].Cells[hit.ColumnIndex];
				}
			}
			OnMouseDown(e);
		}

		private void Dgv_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			OnMouseDoubleClick(e);
			DataGridView.HitTestInfo hit = dgv.HitTest(e.X, e.Y);
			if (hit.RowIndex < 0 || hit.ColumnIndex < 0) return;
			var vr = dgv.Rows[hit.RowIndex].Tag as ViewRow;
			if (vr != null && vr.ListIndex >= 0)
			{
				var h = RowDoubleClick;
				if (h != null) h(this, new RowActionEventArgs(new GridEXRow(this, vr.ListIndex)));
			}
		}

		/// <summary>The selected data rows, top to bottom.</summary>
		public GridEXSelectedItemCollection SelectedItems
		{
			get
			{
				var rows = new SortedDictionary<int, int>();
				foreach (DataGridViewRow row in dgv.SelectedRows)
				{
					var vr = row.Tag as ViewRow;
					if (vr != null && vr.ListIndex >= 0 && vr.ListIndex < ListCount) rows[row.Index] = vr.ListIndex;
				}
				if (rows.Count == 0 && dgv.CurrentCell != null)
				{
					var vr = dgv.Rows[dgv.CurrentCell.RowIndex].Tag as ViewRow;
					if (vr != null && vr.ListIndex >= 0 && vr.ListIndex < ListCount) rows[dgv.CurrentCell.RowIndex] = vr.ListIndex;
				}
				var items = new List<GridEXSelectedItem>();
				foreach (int listIndex in rows.Values) items.Add(new GridEXSelectedItem(new GridEXRow(this, listIndex)));
				return new GridEXSelectedItemCollection(items);
			}
		}

		/// <summary>Selects every data row.</summary>
		public void CheckAllRecords()
		{
			// Janus sets the records' check state here, which is separate from selection. This
			// stub keeps no check state, so it selects the data rows instead and SelectedItems
			// then returns them. Group and total rows are deselected.
			foreach (DataGridViewRow row in dgv.Rows)
			{
				var vr = row.Tag as ViewRow;
				row.Selected = vr != null && vr.ListIndex >= 0;
			}
		}

		#endregion

		#region Editing

		private void Dgv_CurrentCellDirtyStateChanged(object sender, EventArgs e)
		{
			if (dgv.IsCurrentCellDirty && (dgv.CurrentCell is DataGridViewCheckBoxCell || dgv.CurrentCell is DataGridViewComboBoxCell))
				dgv.CommitEdit(DataGridViewDataErrorContexts.Commit);
		}

		/// <summary>Writes an edited cell back to the bound row.</summary>
		private void Dgv_CellValueChanged(object sender, DataGridViewCellEventArgs e)
		{
			if (filling || e.RowIndex < 0 || e.ColumnIndex < 0) return;
			var vr = dgv.Rows[e.RowIndex].Tag as ViewRow;
			if (vr == null || vr.ListIndex < 0 || vr.ListIndex >= ListCount) return;
			var c = (GridEXColumn)dgv.Columns[e.ColumnIndex].Tag;
			PropertyDescriptor p = Prop(c.DataMember);
			if (p == null || p.IsReadOnly) return;
			object item = cm.List[vr.ListIndex];
			object v = dgv.Rows[e.RowIndex].Cells[e.ColumnIndex].Value;
			try
			{
				Type t = Nullable.GetUnderlyingType(p.PropertyType) ?? p.PropertyType;
				if (v == null || (v is string && (string)v == "" && t != typeof(string)))
					v = DBNull.Value;
				else if (t == typeof(DateTime) && v is string)
					v = Convert.ToDateTime(v, CultureInfo.CurrentCulture);
				else if (t != typeof(object) && !t.IsInstanceOfType(v))
					v = Convert.ChangeType(v, t, CultureInfo.CurrentCulture);
				p.SetValue(item, v);
				var drv = item as DataRowView;
				if (drv != null && drv.IsEdit) drv.EndEdit();
			}
			catch (Exception)
			{
				UpdateRow(vr.ListIndex);
			}
		}

		#endregion

		#region Settings the program gives

		public InheritableBoolean AllowEdit
		{
			get { return allowEdit; }
			set
			{
				allowEdit = value;
				dgv.ReadOnly = value == InheritableBoolean.False;
				foreach (DataGridViewColumn dc in dgv.Columns)
					dc.ReadOnly = !Editable || ((GridEXColumn)dc.Tag).EditType == "NoEdit";
			}
		}

		public SelectionMode SelectionMode
		{
			get { return selectionMode; }
			set
			{
				selectionMode = value;
				dgv.MultiSelect = value == SelectionMode.MultipleSelection;
			}
		}

		public InheritableBoolean TotalRow
		{
			get { return totalRow; }
			set
			{
				totalRow = value;
				Fill();
			}
		}

		public InheritableBoolean ColumnHeaders
		{
			get { return columnHeaders; }
			set
			{
				columnHeaders = value;
				dgv.ColumnHeadersVisible = value != InheritableBoolean.False;
			}
		}

		public InheritableBoolean RowHeaders
		{
			get { return dgv.RowHeadersVisible ? InheritableBoolean.True : InheritableBoolean.False; }
			set { dgv.RowHeadersVisible = value == InheritableBoolean.True; }
		}

		protected override void OnContextMenuStripChanged(EventArgs e)
		{
			base.OnContextMenuStripChanged(e);
			dgv.ContextMenuStrip = ContextMenuStrip;
		}

		// Accepted and not drawn.
		public bool Hierarchical { get; set; }
		public bool GroupByBoxVisible { get; set; }
		public FilterMode FilterMode { get; set; }
		public string FilterRowInfoText { get; set; }
		public InheritableBoolean TableHeaders { get; set; }
		public InheritableBoolean ColumnSetHeaders { get; set; }
		public GroupMode GroupMode { get; set; }
		public GroupTotals GroupTotals { get; set; }
		public InheritableBoolean ExpandableGroups { get; set; }
		public InheritableBoolean HideColumnsWhenGrouped { get; set; }
		public NewRowPosition NewRowPosition { get; set; }
		public bool AutoEdit { get; set; }
		public bool ShowErrors { get; set; }
		public VisualStyle VisualStyle { get; set; }
		public HideSelection HideSelection { get; set; }
		public string BuiltInTextsData { get; set; }
		public Color GridLineColor { get; set; }
		public GroupRowVisualStyle GroupRowVisualStyle { get; set; }
		public BackgroundImageDrawMode BackgroundImageDrawMode { get; set; }
		public EditorsControlStyle EditorsControlStyle { get; } = new EditorsControlStyle();
		public GridEXFormatStyle HeaderFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle TotalRowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle GroupByBoxFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle GroupByBoxInfoFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle GroupRowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle GroupTotalRowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle FocusCellFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle SelectedFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle RowFormatStyle { get; } = new GridEXFormatStyle();
		public GridEXFormatStyle TableHeaderFormatStyle { get; } = new GridEXFormatStyle();

		public event RowActionEventHandler RowDoubleClick;
		/// <summary>
		/// This stub never raises it, while Janus raises it as each row is formatted, so handlers
		/// that style rows have no effect here.
		/// </summary>
		public event RowLoadEventHandler FormattingRow;

		public void BeginInit() { }
		public void EndInit() { }

		protected override void OnGotFocus(EventArgs e)
		{
			base.OnGotFocus(e);
			dgv.Focus();
		}

		#endregion
	}
}
