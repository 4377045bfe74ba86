// Stands in for the Janus Systems control library (Janus.Windows.GridEX): the enums and the
// format-style object the program names. Apart from the ones the grid reads (InheritableBoolean,
// SelectionMode, ComboStyle, TextAlignment) they are stored and do nothing.
using System.Drawing;

namespace Janus.Windows.GridEX
{
	public enum InheritableBoolean { Default, True, False }
	public enum TriState { Default, True, False }
	public enum VisualStyle { Standard, Office2003, Office2007, TSQL2005, TwoTone, VS2005, ExplorerBar }
	public enum HideSelection { Highlight, HighlightInactive }
	public enum ButtonAppearance { Default, Regular, Flat }
	public enum TextAlignment { Near, Center, Far, Left }
	public enum ComboStyle { DropDown, DropDownList }
	public enum HoverMode { Empty, Highlight }
	public enum BorderStyle { FixedSingle, Fixed3D, Flat, RaisedLight, Dotted }
	public enum NumericEditFormatMask { None, Currency, StandardNumber, NullString, Number, General, Numeric, IntegralPart }
	public enum NumericEditValueType { Decimal, Int16 }
	public enum FilterMode { None, Automatic }
	public enum GroupMode { Default, Disabled }
	public enum GroupRowVisualStyle { Default, Outlook, Outlook2003 }
	public enum GroupTotals { Never, ExpandedOnly, ExpandedGroups, VisibleGroup }
	public enum NewRowPosition { BottomRow, TopRow }
	public enum SelectionMode { SingleSelection, MultipleSelection }
	public enum BackgroundImageDrawMode { None, Tile }

	/// <summary>Colours and font of a part of the grid (accepted, not drawn).</summary>
	public class GridEXFormatStyle
	{
		public Color BackColor { get; set; }
		public Color BackColorGradient { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public TriState FontBold { get; set; }
	}

	/// <summary>Look of the editors' buttons (accepted, not drawn).</summary>
	public class EditorsControlStyle
	{
		public ButtonAppearance ButtonAppearance { get; set; }
	}
}
