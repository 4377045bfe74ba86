/*
 * Shows a text tooltip in a borderless, topmost popup window that never takes focus and lets mouse
 * hit-tests pass through it. ShowTip records the text and position and either opens the tip at
 * once or after InitialDelay. On opening, ToggleTip re-arms the same delay timer with AutoPopDelay
 * so its next tick hides the tip again. When layered windows are available, the tip is drawn into
 * an ARGB bitmap with a soft drop shadow and pushed with UpdateLayeredWindow, fading in on a 70 ms
 * timer. Otherwise it paints through WM_PAINT. A message filter is added on every open and removed
 * when the tip is hidden or closed.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Windows.Forms;
namespace Janus.Windows.TimeLine
{
    /// <summary>
    /// Wraps a raw Win32 popup handle rather than a Form, so creation, showing, hit-testing and
    /// painting are all driven by the window messages handled in WndProc.
    /// </summary>
    internal class ToolTipWindow : NativeWindow
    {
        private const int WM_PAINT = 0x000F;
        private const int WM_ACTIVATEAPP = 0x001C;
        private const int WM_SETCURSOR = 0x0020;
        private const int WM_MOUSEACTIVATE = 0x0021;
        private const int WM_NCHITTEST = 0x0084;
        private const int WM_NCLBUTTONDOWN = 0x00A1;
        private const int WM_NCRBUTTONDOWN = 0x00A4;
        private const int WM_NCMBUTTONDOWN = 0x00A7;
        private const int WM_LBUTTONDOWN = 0x0201;
        private const int WM_RBUTTONDOWN = 0x0204;
        private const int WM_MBUTTONDOWN = 0x0207;
        private const int WM_HIDETIP = 0x0401;
        private const int MA_NOACTIVATE = 3;
        /// <summary>
        /// Returned from WM_NCHITTEST so the mouse acts on whatever window lies under the tip.
        /// </summary>
        private const int HTTRANSPARENT = -1;
        private const int SW_HIDE = 0;
        private const int SW_SHOWNOACTIVATE = 4;
        private const uint IDC_ARROW = 32512;
        private const int SWP_FLAGS = 0x0211;
        private const int WS_POPUP = unchecked((int)0x80000000);
        private const int WS_EX_TOPMOST_TOOLWINDOW = 0x0088;
        private const int WS_EX_LAYERED = 0x00080000;
        private const int ULW_ALPHA = 2;
        private const int AC_SRC_ALPHA = 1;

        /// <summary>
        /// When false, DrawTip adds NoWrap so the text stays on one line and is clipped to the tip
        /// rectangle.
        /// </summary>
        public bool WordWrap;
        public string TipText;
        internal Control OwnerControl;
        /// <summary>
        /// Delay in milliseconds before the tip opens after ShowTip; zero or less opens it
        /// immediately.
        /// </summary>
        private int initialDelay;
        /// <summary>
        /// Milliseconds the tip stays open before the delay timer's next tick hides it; assigned to
        /// Timer.Interval, so it must be at least 1.
        /// </summary>
        private int autoPopDelay;
        /// <summary>
        /// Set by ShowTip before any delay has run, so it is already true while the tip is still
        /// waiting to appear; cleared by HideTip and CloseTip.
        /// </summary>
        public bool IsActive;
        /// <summary>
        /// Chooses the branch in ToggleTip: false opens the tip, true hides it.
        /// </summary>
        private bool tipVisible;
        /// <summary>
        /// 4x4 alpha ramps that join the gradient shadow bands; built lazily on first use and then
        /// reused.
        /// </summary>
        private Bitmap rightShadowStart, bottomShadowStart, cornerShadow;
        private bool layeredWindows;
        private Janusae messageFilter;
        private Timer filterRemovalTimer, delayTimer, fadeTimer;
        /// <summary>
        /// requestedSize comes from TipSize, where a zero width or height means "measure it".
        /// actualSize is the measured size plus padding and is the real window size.
        /// </summary>
        private Size requestedSize, actualSize;
        private Font font;
        /// <summary>
        /// Read only by CreateTipWindow. MoveTo sets it to true after moving an open tip, so a
        /// later open through ToggleTip starts the fade timer.
        /// </summary>
        private bool fadeIn;
        /// <summary>
        /// Screen position of the tip's top-left corner; AdjustLocation rewrites it to keep the tip
        /// on the working area.
        /// </summary>
        private Point location;
        /// <summary>
        /// Never reset to false after it is first set, so MoveTo also checks for a zero Handle to
        /// detect a hidden tip.
        /// </summary>
        private bool handleCreated;
        /// <summary>
        /// Global alpha for the layered window, from 0 to 255. Hiding sets it to 20, so the next
        /// open fades in; MoveTo forces 255.
        /// </summary>
        private int opacity;

        public Size TipSize
        {
            get
            {
                return requestedSize;
            }
            set
            {
                // Storing a new size does not resize a tip that is already shown; it only takes
                // effect at the next MeasureTip, during CreateTipWindow.
                if (requestedSize != value)
                {
                    requestedSize = value;
                }
            }
        }

        public Font TipFont
        {
            get
            {
                if (font == null)
                    return Control.DefaultFont;
                return font;
            }
            set
            {
                font = value;
            }
        }

        public int InitialDelay
        {
            get
            {
                return initialDelay;
            }
            set
            {
                initialDelay = value;
            }
        }

        public int AutoPopDelay
        {
            get
            {
                return autoPopDelay;
            }
            set
            {
                autoPopDelay = value;
            }
        }

        private Image RightShadowStart
        {
            get
            {
                if (rightShadowStart == null)
                {
                    CreateRightShadowStart();
                }
                return rightShadowStart;
            }
        }

        private Image BottomShadowStart
        {
            get
            {
                if (bottomShadowStart == null)
                {
                    CreateBottomShadowStart();
                }
                return bottomShadowStart;
            }
        }

        private Image CornerShadow
        {
            get
            {
                if (cornerShadow == null)
                {
                    CreateCornerShadow();
                }
                return cornerShadow;
            }
        }

        /// <summary>
        /// Pixel x is the row index and y is the column index. Per-x alpha starts at 8, 32, 56, 80,
        /// and each y step removes a quarter of it. For x=3 that gives 80, 60, 40, 20 going down:
        /// the ramp brightens to the right and fades downward.
        /// </summary>
        private void CreateBottomShadowStart()
        {
            var bmp = new Bitmap(4, 4);
            var alpha = 8;
            for (var row = 0; row < 4; row++)
            {
                for (var col = 0; col < 4; col++)
                {
                    var current = alpha - ((alpha / 4) * col);
                    var color = Color.FromArgb(current, Color.Black);
                    bmp.SetPixel(row, col, color);
                }
                alpha = alpha + 24;
            }
            bottomShadowStart = bmp;
        }

        /// <summary>
        /// Transposed version of the bottom ramp: alpha rises with y (8, 32, 56, 80) and fades with
        /// x. At y=3 the values are 80, 60, 40, 20 from left to right.
        /// </summary>
        private void CreateRightShadowStart()
        {
            var bmp = new Bitmap(4, 4);
            var alpha = 8;
            for (var row = 0; row < 4; row++)
            {
                for (var col = 3; col >= 0; col--)
                {
                    var current = alpha - ((alpha / 4) * col);
                    var color = Color.FromArgb(current, Color.Black);
                    bmp.SetPixel(col, row, color);
                }
                alpha = alpha + 24;
            }
            rightShadowStart = bmp;
        }

        /// <summary>
        /// Starts at 96, the gradient bands' front alpha, and falls by 24 per row and by a quarter
        /// of the row value per column. Row 0 is 96, 72, 48, 24 and row 3 is 24, 18, 12, 6, fading
        /// toward the bottom-right.
        /// </summary>
        private void CreateCornerShadow()
        {
            var bmp = new Bitmap(4, 4);
            var alpha = 96;
            for (var row = 0; row < 4; row++)
            {
                for (var col = 3; col >= 0; col--)
                {
                    var current = alpha - ((alpha / 4) * col);
                    var color = Color.FromArgb(current, Color.Black);
                    bmp.SetPixel(col, row, color);
                }
                alpha = alpha - 24;
            }
            cornerShadow = bmp;
        }

        private void DrawTip(Graphics graphics, Rectangle rect)
        {
            var sf = new StringFormat();
            // The layered bitmap is the full actualSize. This shrink keeps a 4-pixel band on the
            // right and bottom free for the shadow.
            if (layeredWindows)
            {
                rect.Width = rect.Width - 4;
                rect.Height = rect.Height - 4;
            }
            rect = Janusp.a(graphics, SystemPens.ControlDarkDark, rect);
            sf.Alignment = StringAlignment.Near;
            sf.LineAlignment = StringAlignment.Center;
            if (!WordWrap)
            {
                sf.FormatFlags = sf.FormatFlags | StringFormatFlags.NoWrap;
            }
            graphics.FillRectangle(SystemBrushes.Info, rect);
            Brush brush = new SolidBrush(SystemColors.InfoText);
            graphics.DrawString(TipText, TipFont, brush, rect, sf);
            brush.Dispose();
            // The shadow is placed from the rectangle returned by Janusp.a, grown by one pixel on
            // each side.
            rect.Inflate(1, 1);
            if (layeredWindows)
            {
                DrawShadow(graphics, rect);
            }
        }

        /// <summary>
        /// Each shadow side starts 4 pixels in from the tip's corner with a 4x4 ramp image, then
        /// continues as a gradient band from 96 down to 0 alpha. The right band runs horizontally
        /// (angle 0) and the bottom band runs vertically (angle 90). The corner image goes at
        /// (Right, Bottom).
        /// </summary>
        private void DrawShadow(Graphics graphics, Rectangle rect)
        {
            var front = Color.FromArgb(96, Color.Black);
            var back = Color.FromArgb(0, Color.Black);
            LinearGradientBrush brush;
            Rectangle rectangle;
            // A side shorter than one 4x4 start image gets no right shadow; the gradient band
            // below the image needs at least 8 pixels.
            if (rect.Height >= 4)
            {
                rectangle = new Rectangle(rect.Right, rect.Top + 4, 4, 4);
                graphics.DrawImageUnscaled(RightShadowStart, rectangle);
                if (rect.Height >= 8)
                {
                    rectangle = new Rectangle(rect.Right, rect.Top + 8, 4, rect.Height - 8);
                    brush = new LinearGradientBrush(rectangle, front, back, (float)0);
                    graphics.FillRectangle(brush, rectangle);
                    brush.Dispose();
                }
            }
            if (rect.Width >= 4)
            {
                rectangle = new Rectangle(rect.Left + 4, rect.Bottom, 4, 4);
                graphics.DrawImageUnscaled(BottomShadowStart, rectangle);
                rectangle = new Rectangle(rect.Left + 8, rect.Bottom, rect.Width - 8, 4);
                brush = new LinearGradientBrush(rectangle, front, back, 90);
                graphics.FillRectangle(brush, rectangle);
                brush.Dispose();
            }
            rectangle = new Rectangle(rect.Right, rect.Bottom, 4, 4);
            graphics.DrawImageUnscaled(CornerShadow, rectangle);
        }

        /// <summary>
        /// Width 0 measures the text with a width argument of 0. Width only, with height 0,
        /// measures the height with wrapping at that width. Both set: the requested size is used.
        /// Every case then adds 6 and 8 pixels of padding. Example: text measuring 100x15 becomes
        /// 101x16, then 107x24.
        /// </summary>
        private Size MeasureTip()
        {
            actualSize = requestedSize;
            // Measurement uses a Graphics on the screen DC, because the tip window may not exist
            // yet when this runs.
            if (actualSize.Width == 0)
            {
                var hdc = Januss.GetDC(IntPtr.Zero);
                var h = Graphics.FromHdc(hdc);
                actualSize = h.MeasureString(TipText, TipFont, 0).ToSize();
                actualSize.Height = actualSize.Height + 1;
                actualSize.Width = actualSize.Width + 1;
                h.Dispose();
                Januss.ReleaseDC(IntPtr.Zero, hdc);
            }
            else if (actualSize.Height == 0)
            {
                var hdc = Januss.GetDC(IntPtr.Zero);
                var h = Graphics.FromHdc(hdc);
                actualSize.Height = (int)h.MeasureString(TipText, TipFont, actualSize.Width).Height + 1;
                h.Dispose();
                Januss.ReleaseDC(IntPtr.Zero, hdc);
            }
            actualSize.Width = actualSize.Width + 6;
            actualSize.Height = actualSize.Height + 8;
            return actualSize;
        }

        /// <summary>
        /// Must run after MeasureTip, since it uses actualSize. X is pulled left to fit the right
        /// edge, and the left-edge check runs second, so a tip wider than the screen aligns to the
        /// left. Vertically, the tip flips to end at y: with bottom 1040, y=1030 and height 24, y
        /// becomes 1006.
        /// </summary>
        private void AdjustLocation()
        {
            var x = location.X;
            var y = location.Y;
            var screenBounds = Screen.GetWorkingArea(new Point(x, y));
            if (x + actualSize.Width > screenBounds.Right)
            {
                x = screenBounds.Right - actualSize.Width;
            }
            if (x < screenBounds.X)
            {
                x = screenBounds.X;
            }
            if (y + actualSize.Height > screenBounds.Bottom)
            {
                y = y - actualSize.Height;
            }
            location.X = x;
            location.Y = y;
        }

        private void CreateTipWindow()
        {
            // Must be set before UpdateLayered or DrawTip, which both branch on it.
            layeredWindows = OSFeature.Feature.IsPresent(OSFeature.LayeredWindows);
            var psize = MeasureTip();
            AdjustLocation();
            var p = location;
            var cp = new CreateParams();
            cp.X = p.X;
            cp.Y = p.Y;
            cp.Height = psize.Height;
            cp.Width = psize.Width;
            cp.Parent = IntPtr.Zero;
            cp.Style = WS_POPUP;
            cp.ExStyle = WS_EX_TOPMOST_TOOLWINDOW;
            if (layeredWindows)
            {
                cp.ExStyle = cp.ExStyle | WS_EX_LAYERED;
            }
            // The handle exists only from here on. UpdateLayered below needs it, so the order of
            // these steps matters.
            CreateHandle(cp);
            Januss.ShowWindow(Handle, SW_SHOWNOACTIVATE);
            if (layeredWindows)
            {
                UpdateLayered(location);
                // The first UpdateLayered draws at the current opacity. The fade timer then raises
                // it in steps. It is skipped when MoveTo has already forced opacity to 255 with
                // fadeIn false.
                if (fadeIn || opacity < 255)
                {
                    if (fadeTimer == null)
                    {
                        fadeTimer = new Timer();
                        fadeTimer.Interval = 70;
                        fadeTimer.Tick += OnFadeTick;
                    }
                    fadeTimer.Start();
                }
            }
        }

        /// <summary>
        /// Places the tip 16 pixels below the current cursor position.
        /// </summary>
        public void ShowTip(string text, Control control)
        {
            var p = Cursor.Position;
            p.Y = p.Y + 16;
            ShowTip(text, p, control);
        }

        /// <summary>
        /// Needs delayTimer to exist, since it is used without a null check; after CloseTip it is
        /// null. Stopping it first discards any pending open or auto-hide from an earlier call.
        /// </summary>
        public void ShowTip(string text, Point position, Control control)
        {
            IsActive = true;
            delayTimer.Stop();
            OwnerControl = control;
            TipText = text;
            location = position;
            if (InitialDelay > 0)
            {
                delayTimer.Interval = InitialDelay;
                delayTimer.Start();
            }
            else
            {
                ToggleTip();
            }
        }

        /// <summary>
        /// A new filter is added each time the tip opens. It is removed later by
        /// OnFilterRemovalTick or CloseTip.
        /// </summary>
        private void OpenTip()
        {
            messageFilter = new Janusae(this);
            Application.AddMessageFilter(messageFilter);
            CreateTipWindow();
            Januss.SetCursor(Januss.LoadCursor(IntPtr.Zero, IDC_ARROW));
            handleCreated = true;
        }

        public void MoveToCursor()
        {
            var p = Cursor.Position;
            p.Y = p.Y + 16;
            MoveTo(p);
        }

        /// <summary>
        /// On a hidden tip, this cancels any pending delay and opens at once at full opacity with
        /// no fade. On an open tip, it moves the window and redraws it. A move to the same point
        /// returns early without redrawing.
        /// </summary>
        public void MoveTo(Point p)
        {
            opacity = 255;
            fadeIn = false;
            if (Handle.Equals(IntPtr.Zero) || !handleCreated)
            {
                delayTimer.Stop();
                location = p;
                OpenTip();
            }
            else
            {
                if (p.Equals(location))
                {
                    return;
                }
                location = p;
                // Width and height of 0 are passed to SetWindowPos, so only the position is meant
                // to change.
                Januss.SetWindowPos(Handle, IntPtr.Zero, p.X, p.Y, 0, 0, SWP_FLAGS);
                if (layeredWindows)
                {
                    UpdateLayered(location);
                }
                fadeIn = true;
            }
        }

        /// <summary>
        /// Hides and destroys the window but keeps delayTimer for reuse. The message filter is not
        /// removed here: it is removed on a 10 ms timer tick, and WndProc is one of this method's
        /// callers.
        /// </summary>
        internal void HideTip()
        {
            IsActive = false;
            if (delayTimer != null)
            {
                delayTimer.Stop();
            }
            opacity = 20;
            tipVisible = false;
            if (fadeTimer != null)
            {
                try
                {
                    fadeTimer.Stop();
                    fadeTimer.Dispose();
                    fadeTimer = null;
                }
                catch
                {
                }
            }
            if (handleCreated)
            {
                Januss.ShowWindow(Handle, SW_HIDE);
                DestroyHandle();
                filterRemovalTimer = new Timer {
                    Interval = 10
                };
                filterRemovalTimer.Tick += OnFilterRemovalTick;
                filterRemovalTimer.Start();
            }
        }

        /// <summary>
        /// Full teardown: delayTimer and fadeTimer are disposed and set to null. The filter is
        /// removed at once, and any pending filter-removal timer is cancelled so it does not remove
        /// the filter a second time.
        /// </summary>
        internal void CloseTip()
        {
            IsActive = false;
            if (delayTimer != null)
            {
                delayTimer.Stop();
                if (delayTimer != null)
                {
                    delayTimer.Dispose();
                    delayTimer = null;
                }
            }
            if (fadeTimer != null)
            {
                fadeTimer.Stop();
                if (fadeTimer != null)
                {
                    fadeTimer.Dispose();
                    fadeTimer = null;
                }
            }
            opacity = 20;
            tipVisible = false;
            if (handleCreated)
            {
                Januss.ShowWindow(Handle, SW_HIDE);
                DestroyHandle();
                Application.RemoveMessageFilter(messageFilter);
                messageFilter = null;
                if (filterRemovalTimer != null)
                {
                    try
                    {
                        filterRemovalTimer.Stop();
                        filterRemovalTimer.Dispose();
                        filterRemovalTimer = null;
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Fires once: it removes the filter that HideTip left in place and disposes of its own
        /// timer.
        /// </summary>
        private void OnFilterRemovalTick(object sender, EventArgs e)
        {
            Application.RemoveMessageFilter(messageFilter);
            messageFilter = null;
            if (filterRemovalTimer != null)
            {
                try
                {
                    filterRemovalTimer.Stop();
                    filterRemovalTimer.Dispose();
                    filterRemovalTimer = null;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Clicks, app activation changes and WM_HIDETIP all hide the tip. Mouse activation is
        /// refused, so the tip never takes focus from the owner.
        /// </summary>
        protected override void WndProc(ref Message m)
        {
            switch (m.Msg)
            {
                case WM_ACTIVATEAPP:
                case WM_NCLBUTTONDOWN:
                case WM_NCRBUTTONDOWN:
                case WM_NCMBUTTONDOWN:
                case WM_LBUTTONDOWN:
                case WM_RBUTTONDOWN:
                case WM_MBUTTONDOWN:
                case WM_HIDETIP:
                    HideTip();
                    break;
                case WM_MOUSEACTIVATE:
                    m.Result = (IntPtr)MA_NOACTIVATE;
                    break;
                // Only reached for non-layered tips. A layered window's content comes from
                // UpdateLayeredWindow instead.
                case WM_PAINT:
                    PaintTip(m);
                    break;
                case WM_SETCURSOR:
                    Januss.SetCursor(Januss.LoadCursor(IntPtr.Zero, IDC_ARROW));
                    break;
                case WM_NCHITTEST:
                    m.Result = new IntPtr(HTTRANSPARENT);
                    break;
                default:
                    base.WndProc(ref m);
                    break;
            }
        }

        /// <summary>
        /// Renders the tip and its shadow into a 32-bit ARGB bitmap and hands it to
        /// UpdateLayeredWindow with ULW_ALPHA and AC_SRC_ALPHA. The bitmap's own alpha shapes the
        /// shadow, while opacity, written into field c, scales the whole window. The same call also
        /// moves the window to position.
        /// </summary>
        private void UpdateLayered(Point position)
        {
            Bitmap bitmap = new Bitmap(actualSize.Width, actualSize.Height, PixelFormat.Format32bppArgb);
            Graphics gr = Graphics.FromImage(bitmap);
            Rectangle bounds = new Rectangle(0, 0, actualSize.Width, actualSize.Height);
            DrawTip(gr, bounds);
            IntPtr screenDc = Januss.GetDC(IntPtr.Zero);
            IntPtr memDc = Januss.CreateCompatibleDC(screenDc);
            IntPtr hBitmap = bitmap.GetHbitmap(Color.FromArgb(0));
            IntPtr oldBitmap = Januss.SelectObject(memDc, hBitmap);
            Januss.f pointDst;
            pointDst.a = position.X;
            pointDst.b = position.Y;
            Januss.f pointSrc;
            pointSrc.a = 0;
            pointSrc.b = 0;
            Januss.e windowSize;
            windowSize.a = actualSize.Width;
            windowSize.b = actualSize.Height;
            Januss.b blend = new Januss.b();
            blend.a = (byte)0;
            blend.c = (byte)opacity;
            blend.od = (byte)0;
            blend.d = (byte)AC_SRC_ALPHA;
            Januss.UpdateLayeredWindow(Handle, screenDc, ref pointDst, ref windowSize, memDc, ref pointSrc, 0, ref blend, ULW_ALPHA);
            // The old bitmap is selected back before DeleteObject, because GDI does not delete a
            // bitmap while it is selected into a DC.
            Januss.SelectObject(memDc, oldBitmap);
            Januss.ReleaseDC(IntPtr.Zero, screenDc);
            Januss.DeleteObject(hBitmap);
            Januss.DeleteDC(memDc);
            gr.Dispose();
            bitmap.Dispose();
        }

        /// <summary>
        /// Draws into an off-screen bitmap the size of the window, then copies it in one call.
        /// BeginPaint and EndPaint bracket the drawing so that Windows marks the area as painted.
        /// </summary>
        protected void PaintTip(Message m)
        {
            Januss.a ps = new Januss.a();
            IntPtr hdc = Januss.BeginPaint(m.HWnd, ref ps);
            Januss.d crect = new Januss.d();
            Januss.GetWindowRect(m.HWnd, ref crect);
            // The window rectangle is in screen coordinates, so the differences of its fields give
            // the width and height used as a zero-based client rectangle.
            System.Drawing.Rectangle rect = new System.Drawing.Rectangle(0, 0, crect.c - crect.a, crect.oe - crect.b);
            Graphics gr = Graphics.FromHdc(hdc);
            System.Drawing.Bitmap buffer = new System.Drawing.Bitmap(rect.Width, rect.Height);
            Graphics g = Graphics.FromImage(buffer);
            DrawTip(g, rect);
            gr.DrawImageUnscaled(buffer, 0, 0);
            g.Dispose();
            buffer.Dispose();
            gr.Dispose();
            Januss.EndPaint(m.HWnd, ref ps);
        }

        private void InitializeTimers()
        {
            delayTimer = new Timer();
            delayTimer.Tick += OnDelayTick;
            fadeTimer = new Timer();
            fadeTimer.Interval = 70;
            fadeTimer.Tick += OnFadeTick;
        }

        /// <summary>
        /// Each 70 ms tick adds 80 alpha, capped at 255. Starting from 20 after a hide, that gives
        /// 100, 180, 255: three ticks, and the timer stops on the one that reaches 255.
        /// </summary>
        private void OnFadeTick(object sender, EventArgs e)
        {
            if (opacity + 80 < 255)
            {
                opacity += 80;
            }
            else
            {
                opacity = 255;
            }
            UpdateLayered(location);
            if (opacity >= 255)
            {
                fadeTimer.Stop();
            }
        }

        /// <summary>
        /// A single tick serves both roles. It opens the tip after InitialDelay, or hides it after
        /// AutoPopDelay, depending on tipVisible.
        /// </summary>
        private void OnDelayTick(object sender, EventArgs e)
        {
            delayTimer.Stop();
            ToggleTip();
        }

        private void ToggleTip()
        {
            if (!tipVisible)
            {
                OpenTip();
                // The timer is reused as the auto-hide timer. Its next tick calls ToggleTip again,
                // which now goes to HideTip.
                delayTimer.Interval = AutoPopDelay;
                tipVisible = true;
                delayTimer.Start();
            }
            else
            {
                HideTip();
            }
        }
    }
}
