// Stands in for the Janus Systems control library (Janus.Windows.EditControls): the button, check
// box and radio button, over the Windows Forms ones (so UIButton is an IButtonControl whose
// DialogResult closes a modal form, and radio buttons in one parent exclude each other).
using System.Drawing;
using System.Text;
using System.Text.RegularExpressions;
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
		// The image where its alignment puts it (ImageSize, when set, is its size), the text wrapped in the
		// rest of the button: beside the image, or below / above an image at the top / bottom.
		protected override void OnPaint(PaintEventArgs e)
		{
			bool pushed = Capture && ClientRectangle.Contains(PointToClient(Control.MousePosition));
			ControlPaint.DrawButton(e.Graphics, ClientRectangle, !Enabled ? ButtonState.Inactive : pushed ? ButtonState.Pushed : ButtonState.Normal);
			Rectangle r = ClientRectangle;
			if (Image != null)
			{
				Size s = ImageSize.IsEmpty ? Image.Size : ImageSize;
				int x = ImageHorizontalAlignment == ImageHorizontalAlignment.Center ? r.X + (r.Width - s.Width) / 2 : r.X + 4;
				int y = ImageVerticalAlignment == ImageVerticalAlignment.Top ? r.Y + 4
					: ImageVerticalAlignment == ImageVerticalAlignment.Bottom ? r.Bottom - s.Height - 4 : r.Y + (r.Height - s.Height) / 2;
				e.Graphics.DrawImage(Image, x, y, s.Width, s.Height);
				if (ImageVerticalAlignment == ImageVerticalAlignment.Top) r = Rectangle.FromLTRB(r.X, y + s.Height, r.Right, r.Bottom);
				else if (ImageVerticalAlignment == ImageVerticalAlignment.Bottom) r = Rectangle.FromLTRB(r.X, r.Y, r.Right, y);
				else r = Rectangle.FromLTRB(x + s.Width, r.Y, r.Right, r.Bottom);
			}
			Font font = StateStyles.FormatStyle.Font ?? Font;
			TextFormatFlags flags = TextFormatFlags.NoClipping | TextFormatFlags.NoPadding
				| (TextVerticalAlignment == TextAlignment.Near ? TextFormatFlags.Top
					: TextVerticalAlignment == TextAlignment.Far || TextVerticalAlignment == TextAlignment.Bottom ? TextFormatFlags.Bottom : TextFormatFlags.VerticalCenter)
				| (TextHorizontalAlignment == TextAlignment.Near ? TextFormatFlags.Left
					: TextHorizontalAlignment == TextAlignment.Far ? TextFormatFlags.Right : TextFormatFlags.HorizontalCenter);
			r.Inflate(-2, -2);
			TextRenderer.DrawText(e.Graphics, Wrap(Text, font, r.Width), font, r, Enabled ? ForeColor : SystemColors.GrayText, flags);
			if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, Rectangle.Inflate(ClientRectangle, -3, -3));
		}

		// The text in lines as Windows wraps it: at spaces (ideographic ones too), which a line's end drops,
		// and between the characters of a word only when the word is wider than the line.
		private static string Wrap(string text, Font font, int width)
		{
			StringBuilder lines = new StringBuilder();
			string line = "";
			foreach (Match word in Regex.Matches(text, @"\s*\S+"))
			{
				string next = line + word.Value;
				if (line != "" && TextRenderer.MeasureText(next, font, Size.Empty, TextFormatFlags.NoPadding).Width > width)
				{
					lines.Append(line).Append('\n');
					next = word.Value.TrimStart();
				}
				for (int n = next.Length; n > 1 && TextRenderer.MeasureText(next, font, Size.Empty, TextFormatFlags.NoPadding).Width > width; n = next.Length)
				{
					while (n > 1 && TextRenderer.MeasureText(next.Substring(0, n), font, Size.Empty, TextFormatFlags.NoPadding).Width > width) n--;
					lines.Append(next, 0, n).Append('\n');
					next = next.Substring(n);
				}
				line = next;
			}
			return lines.Append(line).ToString();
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
		// Drawn here: Mono's CheckBox leaves the text out when the box is shorter than the font's line
		// (宋体 11.25 pt boxes of 17 px, scaled to 16 by the forms' AutoScaleBaseSize).
		protected override void OnPaint(PaintEventArgs e)
		{
			bool rtl = RightToLeft == RightToLeft.Yes;
			ControlPaint.DrawCheckBox(e.Graphics, rtl ? Width - 13 : 0, (Height - 13) / 2, 13, 13,
				(Checked ? ButtonState.Checked : ButtonState.Normal) | (Enabled ? ButtonState.Normal : ButtonState.Inactive));
			TextRenderer.DrawText(e.Graphics, Text, Font, new Rectangle(rtl ? 0 : 16, 0, Width - 16, Height), Enabled ? ForeColor : SystemColors.GrayText,
				TextFormatFlags.VerticalCenter | TextFormatFlags.NoClipping | TextFormatFlags.SingleLine | (rtl ? TextFormatFlags.Right : TextFormatFlags.Left));
			if (Focused && ShowFocusCues) ControlPaint.DrawFocusRectangle(e.Graphics, new Rectangle(rtl ? 0 : 15, 0, Width - 15, Height));
		}

		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}

	public class UIRadioButton : RadioButton
	{
		public Janus.Windows.UI.VisualStyle VisualStyle { get; set; }
	}
}
