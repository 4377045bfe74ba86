// Stands in for the Janus Systems control library (Janus.Windows.EditControls.UIGroupBox): a panel
// that holds its controls, drawn with a frame and its Text as caption unless FrameStyle is None.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.UI;

namespace Janus.Windows.EditControls
{
	public class UIGroupBox : Panel, ISupportInitialize
	{
		private FrameStyle frameStyle = FrameStyle.Default;

		public UIGroupBox()
		{
			SetStyle(ControlStyles.ResizeRedraw, true);
			UpdatePadding();
		}

		public FrameStyle FrameStyle
		{
			get { return frameStyle; }
			set
			{
				frameStyle = value;
				UpdatePadding();
				Invalidate();
			}
		}

		private bool Framed
		{
			get { return frameStyle != FrameStyle.None && frameStyle != FrameStyle.NoBorders; }
		}

		private void UpdatePadding()
		{
			Padding = Framed ? new Padding(3, Font.Height + 2, 3, 3) : Padding.Empty;
		}

		[Browsable(true)]
		public override string Text
		{
			get { return base.Text; }
			set
			{
				base.Text = value;
				Invalidate();
			}
		}

		protected override void OnFontChanged(EventArgs e)
		{
			base.OnFontChanged(e);
			UpdatePadding();
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			if (!Framed) return;
			int top = Font.Height / 2;
			using (var pen = new Pen(SystemColors.ControlDark))
				e.Graphics.DrawRectangle(pen, 0, top, Width - 1, Height - top - 1);
			if (!string.IsNullOrEmpty(Text))
			{
				Size size = TextRenderer.MeasureText(e.Graphics, Text, Font);
				using (var back = new SolidBrush(BackColor))
					e.Graphics.FillRectangle(back, 6, 0, size.Width, Font.Height);
				TextRenderer.DrawText(e.Graphics, Text, Font, new Point(6, 0), ForeColor);
			}
		}

		/// <summary>
		/// Empty in this stub: nothing is deferred, so each setting made between BeginInit and
		/// EndInit takes effect at once.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }

		// Accepted and not drawn.
		public Janus.Windows.UI.Dock.PanelVisualStyle VisualStyle { get; set; }
		public UIFormatStyle FormatStyle { get; } = new UIFormatStyle();
		public Size ImageSize { get; set; }
	}
}
