// Stands in for the Janus Systems control library (Janus.Windows.UI and .UI.Dock): the look settings
// the program names, and the format-style object of the UI controls. Stored, not drawn.
using System.Drawing;

namespace Janus.Windows.UI
{
	public enum VisualStyle { Standard, Office2003, Office2007, OfficeXP, TwoTone, VS2005 }
	public enum Appearance { Normal, FlatBorderless }
	public enum BackgroundGradientMode { None, Horizontal, Vertical, ForwardDiagonal }

	/// <summary>Colours and font of a UI control part (accepted, not drawn).</summary>
	public class UIFormatStyle
	{
		public Color BackColor { get; set; }
		public Color BackColorGradient { get; set; }
		public BackgroundGradientMode BackgroundGradientMode { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public int Alpha { get; set; }
	}
}

namespace Janus.Windows.UI.Dock
{
	public enum PanelVisualStyle { Standard, Office2003, Office2007, TabSet, VS2005, Custom }
}

namespace Janus.Windows.UI.StatusBar
{
	// The program only names this namespace in a using directive.
	internal static class StatusBarNamespace { }
}
