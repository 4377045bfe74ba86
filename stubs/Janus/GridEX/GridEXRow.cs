// Stands in for the Janus Systems control library (Janus.Windows.GridEX): rows and cells read back
// from the grid, selected items and the grid's event arguments.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace Janus.Windows.GridEX
{
	/// <summary>A data row of the grid; RowIndex is the index in the bound list (-1 for other rows).</summary>
	public class GridEXRow
	{
		internal GridEXRow(GridEX grid, int listIndex)
		{
			RowIndex = listIndex;
			Cells = new GridEXCellCollection(grid, listIndex);
		}

		public int RowIndex { get; }
		public GridEXCellCollection Cells { get; }
	}

	/// <summary>The cells of a row, by column Key.</summary>
	public class GridEXCellCollection
	{
		private readonly GridEX grid;
		private readonly int listIndex;

		internal GridEXCellCollection(GridEX grid, int listIndex)
		{
			this.grid = grid;
			this.listIndex = listIndex;
		}

		public GridEXCell this[string key]
		{
			get { return new GridEXCell(grid.GetValue(listIndex, key), grid.FindColumn(key)); }
		}
	}

	/// <summary>A cell: its bound value and its text as the column formats it.</summary>
	public class GridEXCell
	{
		private readonly GridEXColumn column;

		internal GridEXCell(object value, GridEXColumn column)
		{
			Value = value;
			this.column = column;
		}

		public object Value { get; }

		public string Text
		{
			get { return GridEX.Format(Value, column == null ? "" : column.FormatString); }
		}
	}

	/// <summary>A selected row of the grid.</summary>
	public class GridEXSelectedItem
	{
		private readonly GridEXRow row;

		internal GridEXSelectedItem(GridEXRow row) { this.row = row; }

		public GridEXRow GetRow() { return row; }
	}

	/// <summary>The selected rows, top to bottom as the grid shows them.</summary>
	public class GridEXSelectedItemCollection
	{
		private readonly List<GridEXSelectedItem> items;

		internal GridEXSelectedItemCollection(List<GridEXSelectedItem> items) { this.items = items; }

		public int Count { get { return items.Count; } }
		public GridEXSelectedItem this[int index] { get { return items[index]; } }
	}

	public class RowActionEventArgs : EventArgs
	{
		public RowActionEventArgs(GridEXRow row) { Row = row; }
		public GridEXRow Row { get; }
	}

	public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);

	public class RowLoadEventArgs : EventArgs { }

	public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
}
