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

		// Drawn here: Mono's Button leaves the text out when it is taller than the button (21 px).
		protected override void OnPaint(PaintEventArgs e)
		{
			bool pushed = Capture && ClientRectangle.Contains(PointToClient(Control.MousePosition));
			ControlPaint.DrawButton(e.Graphics, ClientRectangle, !Enabled ? ButtonState.Inactive : pushed ? ButtonState.Pushed : ButtonState.Normal);
			Rectangle r = ClientRectangle;
			if (Image != null)
			{
				e.Graphics.DrawImage(Image, r.X + 4, r.Y + (r.Height - Image.Height) / 2);
				r = new Rectangle(r.X + Image.Width + 4, r.Y, r.Width - Image.Width - 4, r.Height);
			}
			TextRenderer.DrawText(e.Graphics, Text, Font, r, Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.SingleLine);
			if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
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
