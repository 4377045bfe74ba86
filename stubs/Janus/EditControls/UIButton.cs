// Stands in for the Janus Systems control library (Janus.Windows.EditControls): the button, check
// box and radio button, over the Windows Forms ones (so UIButton is an IButtonControl whose
// DialogResult closes a modal form, and radio buttons in one parent exclude each other).
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
	public class UIButton : Button
	{
		public UIButton()
		{
			UseMnemonic = true;
		}

		// Accepted and not drawn.
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
		public bool ShowFocusRectangle { get; set; }
		public Janus.Windows.UI.Appearance Appearance { get; set; }
		public bool HighlightActiveButton { get; set; }
		public Size ImageSize { get; set; }
		public ImageHorizontalAlignment ImageHorizontalAlignment { get; set; }
		public ImageVerticalAlignment ImageVerticalAlignment { get; set; }
		public TextAlignment TextVerticalAlignment { get; set; }
		public TextAlignment TextHorizontalAlignment { get; set; }
		public UIButtonStateStyles StateStyles { get; } = new UIButtonStateStyles();
	}

	/// <summary>Normal and hot look of a button (accepted, not drawn).</summary>
	public class UIButtonStateStyles
	{
		public UIFormatStyle FormatStyle { get; } = new UIFormatStyle();
		public UIFormatStyle HotFormatStyle { get; } = new UIFormatStyle();
	}

	public class UICheckBox : CheckBox
	{
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}

	public class UIRadioButton : RadioButton
	{
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}
}
