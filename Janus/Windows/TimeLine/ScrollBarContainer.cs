/*
 * Tracks one rectangular area of a scroll bar drawn on another control, with pressed, hover and
 * orientation flags. Changing Vertical or Pressed repaints just that rectangle of the actioner
 * control. The Paint overloads draw the area through a ScrollBarStyle, either with an optional
 * offset layer or with centered text.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Resources;

namespace Janus.Windows.TimeLine
{
    internal class ScrollBarContainer
    {
        int backOffset;
        System.Windows.Forms.Control actioner;
        public Rectangle Bounds;
        bool over = false;
        bool pressed = false;
        bool vertical = false;
        internal int BarSize = 0;
        private void Invalidate()
        {
            // Skips the repaint when no control is attached or the area has zero width, which
            // Contains also treats as absent.
            if (actioner != null && this.Bounds.Width > 0)
            {
                actioner.Invalidate(this.Bounds);
            }

        }
        public bool Vertical
        {
            get
            {
                return vertical;
            }
            set
            {
                if (vertical != value)
                {
                    vertical = value;
                    Invalidate();
                }
            }
        }

        public bool Pressed
        {
            get
            {
                return pressed;
            }
            set
            {
                if (pressed != value)
                {
                    pressed = value;
                    Invalidate();
                }
            }
        }

        public bool Over
        {
            get
            {
                return over;
            }
            set
            {
                // Unlike Pressed and Vertical, setting Over does not trigger a repaint.
                over = value;
            }
        }

        public void Paint(Graphics graphics, ScrollBarStyle Appearance, bool RightToLeft)
        {
            Appearance.a(graphics, Bounds, pressed, vertical);
            // The second drawing pass runs only for a nonzero backOffset, and a nonzero BarSize
            // replaces the height of the rectangle it uses.
            if (this.backOffset != 0)
            {

                Rectangle bnds = Bounds;
                if (BarSize != 0)
                {
                    bnds.Height = BarSize;
                }
                Appearance.a(graphics, bnds, backOffset, vertical, pressed, RightToLeft);
            }
        }

        public void Paint(Graphics graphics, string text, Font font, ScrollBarStyle Appearance, bool RightToLeft)
        {

            // The text goes into the rectangle returned by the style's drawing call, centered both
            // ways on one line, and laid out right to left when RightToLeft is true.
            Rectangle bnds = Appearance.a(graphics, Bounds, pressed, vertical);
            StringFormat sf = new StringFormat();
            sf.Alignment = StringAlignment.Center;
            sf.LineAlignment = StringAlignment.Center;
            sf.FormatFlags = StringFormatFlags.NoWrap;
            if (RightToLeft)
                sf.FormatFlags |= StringFormatFlags.DirectionRightToLeft;
            graphics.DrawString(text, font, Appearance.ControlTextBrush, bnds, sf);
        }

        public bool Contains(int x, int y)
        {
            if (Bounds.Width == 0)
                return false;
            return Bounds.Contains(x, y);
        }
    }
}
