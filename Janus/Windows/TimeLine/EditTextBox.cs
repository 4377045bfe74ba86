/*
 * Hosts a borderless TextBox inside a control one pixel larger on every side, and draws that
 * one-pixel frame itself. OnPaint always draws the top and bottom edges and adds the left or right
 * edge only when DrawLeft or DrawRight is set. OnResize refits the inner box, moves the caret to
 * the end and takes focus. Enter and Escape are consumed here and handed to the owning timeLine.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.ComponentModel;

namespace Janus.Windows.TimeLine
{
    internal class EditTextBox : System.Windows.Forms.Control
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;

        internal TextBox textBox1;
        private TimeLineFormatStyle formatStyle;
        public bool DrawLeft;
        public bool DrawRight;
        private TimeLineItem item;
        private TimeLine timeLine;

        private void InitializeComponent()
        {
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.AutoSize = false;
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.textBox1.Location = new Point(17, 17);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new Size(0, 0);
            this.textBox1.TabIndex = 0;
            this.textBox1.Text = "";
            this.textBox1.WordWrap = false;
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.textBox1 });
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Builds formatStyle in three layers: a new style from timeLine's item style and alpha
        /// level, then item.FormatStyle through b() when it is set, then
        /// timeLine.SelectedFormatStyle through b() last.
        /// </summary>
        private void ApplyStyle()
        {
            formatStyle = new TimeLineFormatStyle(timeLine.ItemsFormatStyle, timeLine.AlphaLevel,
                timeLine.bx(), timeLine.bf());
            if (item.FormatStyle != null)
            {
                formatStyle = formatStyle.b(item.FormatStyle);
            }
            formatStyle = formatStyle.b(timeLine.SelectedFormatStyle);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            // The pen is disposed at the end of this method, so bz() has to hand out a pen this
            // method owns.
            Pen borderPen = timeLine.bz();
            if (DrawLeft)
            {
                e.Graphics.DrawLine(borderPen, ClientRectangle.Left, ClientRectangle.Top, 
                    ClientRectangle.Left, ClientRectangle.Bottom);
            }
            if (DrawRight)
            {
                // Right and Bottom lie one past the last pixel, so the right and bottom lines use
                // Right - 1 and Bottom - 1 to stay visible.
                e.Graphics.DrawLine(borderPen, ClientRectangle.Right - 1, ClientRectangle.Top, 
                    ClientRectangle.Right - 1, ClientRectangle.Bottom);
            }
            e.Graphics.DrawLine(borderPen, ClientRectangle.Left, ClientRectangle.Top,
                ClientRectangle.Right, ClientRectangle.Top);
            e.Graphics.DrawLine(borderPen, ClientRectangle.Left, ClientRectangle.Bottom - 1,
                ClientRectangle.Right, ClientRectangle.Bottom - 1);
            borderPen.Dispose();
            borderPen = null;
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            Rectangle rect = ClientRectangle;
            // Example: a 100 x 20 client area gives the text box bounds (1, 1, 98, 18), leaving
            // the one-pixel ring for OnPaint.
            rect.Inflate(-1, -1);
            textBox1.Bounds = rect;
            textBox1.SelectionStart = textBox1.Text.Length;
            textBox1.ScrollToCaret();
            textBox1.Focus();
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (textBox1 != null)
            {
                textBox1.Dispose();
                textBox1 = null;
            }
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Returning true marks Enter and Escape as handled, so the base dialog key handling
            // never sees them.
            if (keyData == Keys.Enter)
            {
                timeLine.b2();
                return true;
            }
            if (keyData == Keys.Escape)
            {
                timeLine.b5();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }
    }
}
