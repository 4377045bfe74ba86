/*
 * Base control that reserves a border, a vertical scroll bar and a horizontal bar inside a bottom
 * panel, and reports the remaining area as its ClientRectangle. RecalcScrolls is the central step:
 * it sets the border thickness through PrepareScrollBars, decides which bars show from the
 * VerticalScrollBar and HorizontalScrollBar modes and the VScrollVisible and HScrollVisible flags,
 * places the bars, and calls OnClientResize when the remaining area changed. Resizing and changes
 * to right-to-left layout, header height, themed areas or the visibility flags rerun it. Scroll
 * bar events and the mouse wheel become calls to virtual hooks such as OnScrollBarScroll,
 * OnVerticalScroll and OnHorizontalScroll.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Drawing.Imaging;
using Janus.Windows.TimeLine.Design;
using Janus.Windows.TimeLine.ThemedWin32;
using Janus.Windows.TimeLine.Printing;
using System.Xml.Serialization;
using System.Resources;
using DesignHelpers;
using DesignHelpers.ComponentModel;
using System.Security;
using System.Security.Permissions;

namespace Janus.Windows.TimeLine
{
	[ToolboxItem(false), EditorBrowsable(EditorBrowsableState.Never)]
	public class ScrollableBase : Control
	{
        /// <summary>
        /// Codes passed to OnScrollBarScroll; this class raises only the value-changed and
        /// thumb-track codes of each bar.
        /// </summary>
        internal const int ScrollCodeVerticalValueChanged = 0;
        internal const int ScrollCodeVerticalThumbTrack = 1;
        internal const int ScrollCode2 = 2;
        internal const int ScrollCode3 = 3;
        internal const int ScrollCode4 = 4;
        internal const int ScrollCode5 = 5;
        internal const int ScrollCode6 = 6;
        internal const int ScrollCodeHorizontalValueChanged = 7;
        internal const int ScrollCodeHorizontalThumbTrack = 8;
        internal const int ScrollCode9 = 9;
        internal const int ScrollCode10 = 10;
        internal const int ScrollCode11 = 11;
        internal const int ScrollCode12 = 12;
        internal const int ScrollCode13 = 13;

		/// <summary>
		/// VScrollBar sits directly on the control, while HScrollBar sits inside
		/// HScrollBottomPanel.
		/// </summary>
		private Janusa VScrollBar;
		internal Panel HScrollBottomPanel;
		private Janusa HScrollBar;
        /// <summary>
        /// Area left after the border and the shown bars, as last set by RecalcScrolls and returned
        /// by ClientRectangle.
        /// </summary>
        private Rectangle clientRectangle;
        /// <summary>
        /// Border thickness in pixels on each side, set by PrepareScrollBars to 0, 1 or 2.
        /// </summary>
        internal int FixedSize;
		internal ScrollBarStyle scrollBarStyle = null;
		private bool recordNavigator = false;
		/// <summary>
		/// Holds the m() reading of HScrollBar taken in HorizontalScroll_ValueChanging.
		/// </summary>
		internal int HScrollBefore;	
		private BorderStyle borderStyle;
		/// <summary>
		/// HScroll and VScroll record whether each bar is shown after RecalcScrolls, while
		/// hScrollVisible and vScrollVisible only ask for a bar in Automatic mode.
		/// </summary>
		private bool HScroll;
		private bool VScroll;
		private int headerHeight;
		internal TimeLineVisualStyleAreas visualStyleAreas;
		private VisualStyle visualStyle;
		private bool vScrollVisible;
		private bool hScrollVisible;
		private Janusv scrollBars;
		private VerticalScrollBar verticalScrollBar;
		private HorizontalScrollBar horizontalScrollBar;
		private Color flatBorderColor;
		private MouseWheelBehavior mouseWheelBehavior;
		internal bool LastScrollbarIsHorizontal;
		private ThemedArea themedAreas;

        /// <summary>
        /// Unlike ClientRectangle, gives the base control's full client area, border and scroll
        /// bars included.
        /// </summary>
        internal Rectangle RealClientRectancle
        {
            get
            {
                return base.ClientRectangle;
            }
        }
		private void ResetScrollBar()
		{
			BackColor = SystemColors.Window;
		}

		internal void RedrawControl()
		{
			// The panel under the horizontal bar takes the current style's ControlColor;
			// Invalidate(true) repaints the child controls too.
			HScrollBottomPanel.BackColor = ScrollBarStyle.ControlColor;
			Invalidate(true);
		}

		private void InitializeComponent()
		{
			//
			// VScrollBar
			//
			this.scrollBarStyle = new ScrollBarStyle(this);
			this.VScrollBar = new Janusa(Janusb.a);
            this.VScrollBar.ah = scrollBarStyle;
			//
			// HScrollBar
			//
			this.HScrollBar = new Janusa(Janusb.b);
            this.HScrollBar.ah = scrollBarStyle;
			this.HScrollBar.af = true;
			//
			// HScrollBottomPanel
			//
			this.HScrollBottomPanel = new Panel();
			//
			// VscrollBar
			//
			this.VScrollBar.Visible = false;
			this.VScrollBar.TabStop = false;
            this.VScrollBar.b(new ScrollEventHandler(verticalScroll_Scroll));
            this.VScrollBar.c(new EventHandler(verticalScroll_ValueChanged));
			//
			// HscrollBar
			//
			this.HScrollBar.TabStop = false;
			HScrollBar.g(new EventHandler(HorizontalScroll_ValueChanging));
            HScrollBar.b(new ScrollEventHandler(horizontalScroll_Scroll));
            HScrollBar.c(new EventHandler(horizontalScroll_ValueChanged));
            HScrollBar.d(new EventHandler(horizontalScroll_ScrollFindPrevious));
            HScrollBar.a(new EventHandler(horizontalScroll_ScrollFindNext));
			//
			// HScrollBottomPanel
			//
			HScrollBottomPanel.TabStop = false;
			HScrollBottomPanel.Resize += new EventHandler(HScrollBottomPanel_Resize);
            HScrollBar.VisibleChanged += new EventHandler(DoOnScrollVisibleChanged);
			VScrollBar.VisibleChanged += new EventHandler(DoOnScrollVisibleChanged);
			this.HScrollBottomPanel.BackColor = System.Drawing.SystemColors.Control;
			this.HScrollBottomPanel.Visible = false;
			BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.HScrollBottomPanel);
			this.HScrollBottomPanel.Controls.Add(this.HScrollBar);
			this.Controls.Add(this.VScrollBar);
		}

		private bool IsRightToLeftLayout()
		{
			return RightToLeft == RightToLeft.Yes;
		}

		[DefaultValue(false)]
		internal bool RecordNavigator
		{
			get
            {
				return recordNavigator;
			}
			set
            {
				// Only a real change is forwarded to HScrollBar.a.
				if(value != recordNavigator)
				{
					recordNavigator = value;
                    HScrollBar.a(value);
				}
			}
		}

		void HScrollBottomPanel_Resize(object sender, EventArgs e)
		{
			// In right-to-left layout the vertical bar sits at the left, so the horizontal bar
			// starts one system scroll bar width in from the panel's left edge.
			if(IsRightToLeftLayout() && VScroll)
			{
				HScrollBar.Location = new Point(HScrollBottomPanel.ClientRectangle.Left + SystemInformation.VerticalScrollBarWidth, HScrollBottomPanel.ClientRectangle.Top);
			}
			else
			{
				HScrollBar.Location = new Point(HScrollBottomPanel.ClientRectangle.X, HScrollBottomPanel.ClientRectangle.Top);
			}
			// Example: a 300-pixel panel and a 17-pixel system bar width give a 283-pixel
			// horizontal bar, leaving the corner free for the vertical bar.
			if (VScroll)
                HScrollBar.Size = new Size(HScrollBottomPanel.ClientRectangle.Width - SystemInformation.VerticalScrollBarWidth, HScrollBottomPanel.ClientRectangle.Height);
			else
                HScrollBar.Size = HScrollBottomPanel.ClientRectangle.Size;
		}

		protected void verticalScroll_ValueChanged(object sender, EventArgs e)
		{
			OnScrollBarScroll(ScrollCodeVerticalValueChanged);
		}
        protected internal virtual void OnVerticalScroll(ScrollEventType eventType)
        {
        }
		protected internal virtual void OnHorizontalScroll(ScrollEventType eventType)
        {
        }
		protected internal virtual void OnScrollFindNext(EventArgs e)
        {
        }
		protected internal virtual void OnScrollFindPrevious(EventArgs e)
        {
        }
		protected void verticalScroll_Scroll(object sender, ScrollEventArgs e)
		{
			// Thumb drags raise an extra OnScrollBarScroll code before OnVerticalScroll, which
			// sees every scroll type.
			if(e.Type == ScrollEventType.ThumbTrack)
			{
				OnScrollBarScroll(ScrollCodeVerticalThumbTrack);
			}
			OnVerticalScroll(e.Type);
		}
		/// <summary>
		/// Wired to HScrollBar through g, so HScrollBefore keeps the m() reading from the latest
		/// time that event fired.
		/// </summary>
		internal void HorizontalScroll_ValueChanging(object sender, EventArgs e)
		{
			HScrollBefore = HScrollBar.m();
		}
		protected void horizontalScroll_ValueChanged(object sender, EventArgs e)
		{
			OnScrollBarScroll(ScrollCodeHorizontalValueChanged);
		}
		protected void horizontalScroll_Scroll(object sender, ScrollEventArgs e)
		{
			if(e.Type == ScrollEventType.ThumbTrack)
			{
				OnScrollBarScroll(ScrollCodeHorizontalThumbTrack);
			}
			OnHorizontalScroll(e.Type);
		}
		private void DoOnScrollVisibleChanged(object sender, EventArgs e)
		{
			Invalidate(true);
		}
		protected void horizontalScroll_ScrollFindNext(object sender, EventArgs e)
		{
			OnScrollFindNext(e);
		}

		protected void horizontalScroll_ScrollFindPrevious(object sender, EventArgs e)
		{
			OnScrollFindPrevious(e);
		}
		[Description("Gets or sets the TimeLine's border style")]
		[Category("Appearance"), DefaultValue(BorderStyle.SunkenLight3D)]
		public BorderStyle BorderStyle
		{
			get
            {
                return borderStyle;
			}
		}

		/// <summary>
		/// Replaces Control.ClientSize: the getter returns the inner area's size, and the setter
		/// adds the border and bar space back before passing the outer size to the base control.
		/// </summary>
		public Size ClientSize
		{
			get
			{
				return this.ClientRectangle.Size;
			}
			set
			{
				//Calculate frame shift 
				Size 
                    frameSize = new Size();
				// PrepareScrollBars refreshes FixedSize first; HScroll and VScroll keep the values
				// from the last RecalcScrolls.
				PrepareScrollBars();
				// Example: asking for 200 x 100 with FixedSize 2, a 17-pixel bottom panel and a
				// 17-pixel vertical bar sets base.ClientSize to 221 x 121.
				frameSize.Width = value.Width + FixedSize * 2;
				frameSize.Height = value.Height + FixedSize * 2;
				if (HScroll)
					frameSize.Height += HScrollBottomPanel.Height;
				if (VScroll)
					frameSize.Width += VScrollBar.Width;
				base.ClientSize = frameSize;
			}
		}

		/// <summary>
		/// Same sum as the ClientSize setter, but returns the outer size instead of applying it.
		/// </summary>
		internal Size GetDesignTimeSize(Size superClientSize)
		{
			Size frameSize = new Size();
			PrepareScrollBars();
			frameSize.Width = superClientSize.Width + FixedSize * 2;
			frameSize.Height = superClientSize.Height + FixedSize * 2;
			if (HScroll)
				frameSize.Height += HScrollBottomPanel.Height;
			if (VScroll)
				frameSize.Width += VScrollBar.Width;
			return frameSize;
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			RecalcScrolls();
		}

		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);			
		}

		private void PrepareScrollBars()
		{
			// Themed branch: with the Border flag set, Januse.c() true and a border present, the
			// Office2003 style (set on ControlBorderStyle or inherited from VisualStyle) gets 1
			// pixel and any other style 2.
			if((themedAreas & ThemedArea.Border) == ThemedArea.Border && Januse.c() && BorderStyle != BorderStyle.None )
			{
				if(VisualStyleAreas.ControlBorderStyle == VisualStyle.Office2003 ||
					(VisualStyleAreas.ControlBorderStyle == VisualStyle.Inherit && VisualStyle == VisualStyle.Office2003))
					FixedSize = 1;
				else
					FixedSize = 2;
			}
			else
			{
				// Unthemed branch maps the effective border: Flat and the light 3D styles take 1
				// pixel, Raised and Sunken 2, anything else 0; RealBorderStyle turns Office2003
				// into Flat, so it lands at 1 here too.
				switch (RealBorderStyle)
				{
				case BorderStyle.Flat:
				case BorderStyle.RaisedLight3D:
				case BorderStyle.SunkenLight3D:
					FixedSize = 1;
					break;
				case BorderStyle.Raised:
				case BorderStyle.Sunken:
					FixedSize = 2;
					break;
				default:
					FixedSize = 0;
					break;
				}
            }
		}

		internal void PaintBorders(Graphics graphics, Janusw appearance)
		{
			Rectangle insideRectangle = base.ClientRectangle;
			// Nothing is drawn for BorderStyle.None.
			if (BorderStyle == BorderStyle.None)
				return;
			// The themed path needs a non-null appearance; without one the scroll bar style and
			// RealBorderStyle are used, even when the Border flag is set.
			if((themedAreas & ThemedArea.Border) == ThemedArea.Border && appearance != null)
			{
				if(VisualStyleAreas.ControlBorderStyle == VisualStyle.Office2003 ||
					(VisualStyleAreas.ControlBorderStyle == VisualStyle.Inherit && VisualStyle == VisualStyle.Office2003))
				{
					// The pen is created for this one call and disposed right after it.
					Pen p = new Pen(appearance.m);
                    insideRectangle = Janusp.a(graphics, p, insideRectangle);
					p.Dispose();
					p = null;
				}
                else
                {
                    insideRectangle = Janusp.a(graphics, appearance.e(), insideRectangle);
                    Janusp.a(graphics, SystemPens.ControlLightLight, insideRectangle);
                }
			}
			else
			{
                Janusp.a(graphics, this.ScrollBarStyle, insideRectangle, RealBorderStyle);
			}
		}

		internal int HeaderHeight
		{
			get
			{
				return this.headerHeight;
			}
			set
			{
				if (this.headerHeight != value)
				{
					this.headerHeight = value;
					this.RecalcScrolls();
				}
			}
		}

        internal void RecalcScrolls()
        {
            // Layout waits until InitializeComponent has created the bottom panel, since setters
            // such as RightToLeft may run earlier.
            if (HScrollBottomPanel == null)
                return;

            // Layout is suspended while the bars move and resumed with a layout pass at the end.
            SuspendLayout();
            PrepareScrollBars();

            int sbWidth = 0, height = 0, hScrollHeight = 0;
            Rectangle bounds = base.ClientRectangle;
            // bounds starts as the full client area shrunk by the border on all four sides; each
            // shown bar then takes space from it.
            bounds.Inflate(-FixedSize, -FixedSize);

            //Obtenemos las barras a partir de su configuracion y de la informacion que deben mostrar
            switch (VerticalScrollBar)
            {
                // Automatic shows a bar only when its visibility flag is set; any value other than
                // Automatic or Never counts as Always.
                case VerticalScrollBar.Automatic:
                    VScroll = VScrollVisible;
                    break;
                case VerticalScrollBar.Never:
                    VScroll = false;
                    break;
                case VerticalScrollBar.Always:
                default:
                    VScroll = true;
                    break;
            }

            switch (HorizontalScrollBar)
            {
                case HorizontalScrollBar.Automatic:
                    HScroll = HScrollVisible;
                    break;
                case HorizontalScrollBar.Never:
                    HScroll = false;
                    break;
                case HorizontalScrollBar.Always:
                default:
                    HScroll = true;
                    break;
            }

            // A bar shown only because of Always mode, with its visibility flag clear, is
            // disabled; a bar that is not shown stays enabled.
            VScrollBar.Enabled = (VScroll ? VScrollVisible : true);
            HScrollBar.Enabled = (HScroll ? HScrollVisible : true);

            // Bar sizes come from system metrics, not from the bars' current sizes.
            if (VScroll)
            {
                sbWidth = SystemInformation.VerticalScrollBarWidth;
            }
            else
            {
                sbWidth = 0;
            }
            if (HScroll)
            {
                hScrollHeight = SystemInformation.HorizontalScrollBarHeight;
                height += hScrollHeight;
            }


            // Example: bounds of 298 x 198 after a 1-pixel border, with a 17-pixel horizontal bar,
            // give a 181-pixel tall vertical bar.
            height = bounds.Height - height;

            if (IsRightToLeftLayout())
            {
                VScrollBar.Location = bounds.Location;
            }
            else
            {
                VScrollBar.Location = new Point(bounds.Right - sbWidth, bounds.Top);
            }
            // When VScroll is false the vertical bar gets zero width.
            VScrollBar.Size = new Size(sbWidth, height);

            if (HScroll)
            {
                // Example: bounds (1, 1, 298, 198) and a 17-pixel bar height put the panel at (1,
                // 182) with size 298 x 17.
                HScrollBottomPanel.Location = new Point(bounds.Left, bounds.Bottom - hScrollHeight);
                HScrollBottomPanel.Size = new Size(bounds.Width, hScrollHeight);
            }
            HScrollBottomPanel.Visible = HScroll;

            if (HScroll)
            {
                bounds.Height -= HScrollBottomPanel.Height;
            }

            // HScroll is worked out again here: Janusv.None turns it off whatever the mode,
            // otherwise it is true when HScrollVisible is set or the mode is Always. This second
            // value drives HScrollBar.Visible, while the panel's visibility and the height taken
            // from bounds used the first one.
            switch (this.ScrollBars)
            {
                case Janusv.None:
                    {
                        HScroll = false;
                        break;
                    }
                default:
                    {
                        if (HScrollVisible || this.HorizontalScrollBar == HorizontalScrollBar.Always)
                            HScroll = true;
                        else
                            HScroll = false;
                        break;
                    }
            }

            HScrollBar.Visible = HScroll;

            // Repositions the horizontal bar inside the panel at once, using the VScroll value
            // decided above.
            HScrollBottomPanel_Resize(HScrollBottomPanel, new EventArgs());

            VScrollBar.Visible = VScroll;

            // In right-to-left layout the inner area starts where the vertical bar ends; otherwise
            // it loses the bar's width on the right.
            if (VScroll)
            {
                if (IsRightToLeftLayout())
                {
                    bounds.X = VScrollBar.Bounds.Right;
                }
                else
                {
                    bounds.Width -= VScrollBar.Width;
                }
            }

            ResumeLayout(true);

            // OnClientResize is raised only when the inner area really changed, so repeated calls
            // with the same layout stay quiet.
            if (!bounds.Equals(clientRectangle))
            {
                clientRectangle = bounds;
                OnClientResize();
            }
        }
        internal virtual void PerformThemedAreaChanged(ThemedArea themedArea)
        {
            // Only the Border area changes layout; other themed areas are ignored here.
            if (themedArea == ThemedArea.Border)
            {
                RecalcScrolls();
            }
        }

        internal virtual void OnIdle(EventArgs e)
        {
        }

        internal BorderStyle RealBorderStyle
        {
            get
            {
                // Office2003, set on ControlBorderStyle or inherited from VisualStyle, is reported
                // as Flat; None stays None.
                if (BorderStyle == BorderStyle.None)
                    return BorderStyle;
                if ((VisualStyleAreas.ControlBorderStyle == VisualStyle.Office2003) ||
                    (VisualStyleAreas.ControlBorderStyle == VisualStyle.Inherit &&
                    VisualStyle == VisualStyle.Office2003))
                {
                    return BorderStyle.Flat;
                }
                else
                {
                    return BorderStyle;
                }
            }
        }

        [Category("Appearance"),
		Description("Returns the TimeLineAreasStyle object used to specify the Style for the areas in the TimeLine control."),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimeLineVisualStyleAreas VisualStyleAreas
		{
			get
            {
				return visualStyleAreas;
			}
		}

		[Category("Appearance"), Description("Specifies the the appearance for the TimeLine control."),
		DefaultValue(VisualStyle.Standard)]
		public VisualStyle VisualStyle
		{
			get
            {
				return visualStyle;
			}
		}

        /// <summary>
        /// Hides Control.ClientRectangle and returns the inner area from RecalcScrolls, an empty
        /// rectangle until the first run.
        /// </summary>
        public Rectangle ClientRectangle
        {
            get
            {
                return clientRectangle;
            }
        }

		public override RightToLeft RightToLeft
		{
			get
			{
				return base.RightToLeft;
			}
			set
			{
				// The base property is set first so IsRightToLeftLayout sees the new value during
				// RecalcScrolls.
				base.RightToLeft = value;
				this.RecalcScrolls();
			}
		}

		/// <summary>
		/// Called by RecalcScrolls after the inner area changes, and by the HScrollVisible setter.
		/// </summary>
		protected virtual void OnClientResize()
		{

		}
		/// <summary>
		/// Get or set if the vertical scrollbar is visible
		/// </summary>
		internal bool VScrollVisible
		{
			get 
			{
				return vScrollVisible;
			}
			set 
			{
				// Only a real change reruns layout.
				if (vScrollVisible != value)
				{
					vScrollVisible = value;
					RecalcScrolls();
				}
			}
		}
		/// <summary>
		/// Get or set if the horizontal scrollbar is visible
		/// </summary>
		internal bool HScrollVisible
		{
			get
			{
				return hScrollVisible;
			}
			set 
			{
				if (hScrollVisible != value)
				{
					hScrollVisible = value;
					RecalcScrolls();
					// Called even when RecalcScrolls already raised it, so a change here always
					// reaches subclasses, possibly twice.
					OnClientResize();
				}
			}
		}

		internal void SetHScrollValues(int minimun, int maximun, int smallChange, int largeChange)
		{
			try
			{
                // The parameters go to i, g, e and f in that order; a smallChange of zero or less
                // leaves e uncalled. If any call throws, the later ones are skipped and the
                // exception goes no further.
                HScrollBar.i(minimun);
                HScrollBar.g(maximun);
                if (smallChange > 0)
                {
                    HScrollBar.e(smallChange);
                }
                HScrollBar.f(largeChange);
			}
			catch
			{
			}
		}

		internal Janusa HorizontalScroll
		{
			get
			{
				return HScrollBar;
			}
		}

		internal void SetVScrollValues(int minimun, int maximun, int smallChange, int largeChange)
		{
			try
			{
                VScrollBar.i(minimun);
                VScrollBar.g(maximun);
                if (smallChange > 0)
                {
                    VScrollBar.e(smallChange);
                }
                else
                {
                    // Unlike SetHScrollValues, a smallChange of zero or less is replaced by 1;
                    // SetVScrollValues(0, 50, 0, 10) passes 1 to e.
                    VScrollBar.e(1);
                }
                VScrollBar.f(largeChange);
			}
			catch
			{
			}
		}

		internal Janusa VerticalScroll
		{
			get
			{
				return VScrollBar;
			}
		}

		private Janusv ScrollBars
		{
			get
			{
				return scrollBars;
			}
			// In RecalcScrolls this value only affects the horizontal bar: Janusv.None hides it.
			set
			{
				if (scrollBars != value)
				{
					scrollBars = value;
					RecalcScrolls();
				}
			}
		}

		[Description("Specifies when the vertical scroll bar will be visible."),
		Category("Behavior"),
		DefaultValue(VerticalScrollBar.Automatic)]
		public VerticalScrollBar VerticalScrollBar
		{
			get
            {
				return this.verticalScrollBar;
			}
		}

		[Description("Specifies when the horizontal scroll bar will be visible."),
		DefaultValue(HorizontalScrollBar.Automatic)]
		public HorizontalScrollBar HorizontalScrollBar
		{
			get
            {
				return this.horizontalScrollBar;
			}
		}

		/// <summary>
		/// Receives one of the ScrollCode constants; the base version does nothing.
		/// </summary>
		protected virtual void OnScrollBarScroll(int ScrollCode)
		{
		}

		[CategoryAttribute("Appearance"),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
		Description("Representes the style used to draw the vertical scroll bar.")]
		public ScrollBarStyle ScrollBarStyle
		{
			get
			{
				return this.scrollBarStyle;
			}
		}
		
		public bool ShouldSerializeScrollBarStyle()
		{
			// The style is written out by the designer only when it reports non-default content.
			return this.scrollBarStyle.ShouldSerialize();
		}
		
		public void ResetScrollBarStyle()
		{
			// The current style is swapped for a fresh one only when it differs from the default.
			if(this.scrollBarStyle.ShouldSerialize())
			this.SetScrollBarStyle(new ScrollBarStyle(this));
		}

		internal void SetScrollBarStyle(ScrollBarStyle scrollBarStyle)
		{
			// The field is set before the try block, so the new style sticks even if updating the
			// panel or bars throws, as when HScrollBottomPanel is still null.
			this.scrollBarStyle = scrollBarStyle;
			try
			{
				HScrollBottomPanel.BackColor = ScrollBarStyle.ControlColor;
                VScrollBar.ah = scrollBarStyle;
                HScrollBar.ah = scrollBarStyle;
			}
			catch
			{}
		}
		
		protected override void OnSystemColorsChanged(EventArgs e)
		{
			base.OnSystemColorsChanged(e);
		}

		[CategoryAttribute("Appearance"),
		Description("The color of the border of the headers and the control when its border is Flat.")]
		public Color FlatBorderColor
		{
			get
			{
				return this.flatBorderColor;
			}
			set
			{
				if (!this.flatBorderColor.Equals(value))
				{
					this.flatBorderColor = value;
					Invalidate(true);
				}
			}
		}

		public bool ShouldSerializeFlatBorderColor()
		{
			// SystemColors.ControlDark is the default: it is not serialized, and
			// ResetFlatBorderColor restores it.
			return (!this.flatBorderColor.Equals(SystemColors.ControlDark));
		}

		public void ResetFlatBorderColor()
		{
			this.FlatBorderColor = SystemColors.ControlDark;
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			this.DoMouseWheel(e.Delta);
		}

		[CategoryAttribute("Behavior"),
		Description("Indicates which scroll bar will recive the action when the mouse wheel is rotated."),
		DefaultValue(MouseWheelBehavior.Automatic)]
		public MouseWheelBehavior MouseWheelBehavior
		{
			get
			{
				return this.mouseWheelBehavior;
			}
			set
			{
				this.mouseWheelBehavior = value;
			}
		}

		/// <summary>
		/// Negative delta adds to m() and positive delta subtracts; zero does nothing. The vertical
		/// bar takes the wheel unless the behavior is Horizontal or VScrollVisible is false; only
		/// then does the horizontal bar take it, and only when HScrollVisible is set and the
		/// behavior is not Vertical.
		/// </summary>
		internal void DoMouseWheel(int delta)
		{
			if (delta < 0)
			{
				if (mouseWheelBehavior != MouseWheelBehavior.Horizontal && VScrollVisible)
				{
					// Example: delta -120, m() of 10, j() of 2 and three wheel lines pass 16 to f.
					VScrollBar.f(VScrollBar.m() + VScrollBar.j() * SystemInformation.MouseWheelScrollLines);
					// LastScrollbarIsHorizontal records which bar took the last wheel step.
					this.LastScrollbarIsHorizontal = false;
				}
				else
				{
					if (HScrollVisible && this.MouseWheelBehavior != MouseWheelBehavior.Vertical)
					{
						HScrollBar.f(HScrollBar.m() + HScrollBar.j() * SystemInformation.MouseWheelScrollLines);
						this.LastScrollbarIsHorizontal = true;
					}
				}
			}
			else
			{
				if (delta > 0)
				{
					if (mouseWheelBehavior != MouseWheelBehavior.Horizontal && VScrollVisible)
					{
						VScrollBar.f(VScrollBar.m() - VScrollBar.j() * SystemInformation.MouseWheelScrollLines);
						this.LastScrollbarIsHorizontal = false;
					}
					else
					{
						if (HScrollVisible && this.MouseWheelBehavior != MouseWheelBehavior.Vertical)
						{
							HScrollBar.f(HScrollBar.m() - HScrollBar.j() * SystemInformation.MouseWheelScrollLines);
							this.LastScrollbarIsHorizontal = true;
						}
					}
				}
			}
		}

		[Description("Specifies which parts of the TimeLine will be draw using Windows XP visual styles."), DefaultValue(ThemedArea.All), Category("Appearance"),
		Editor(typeof(FlagsEnumEditor), typeof(System.Drawing.Design.UITypeEditor)),
		TypeConverter(typeof(FlagsEnumConverter))]
		public ThemedArea ThemedAreas
		{
			get
			{
				return themedAreas;
			}
			set
			{
				// A change reruns layout, because the border thickness depends on the Border flag,
				// and then repaints the control and its children.
				if (themedAreas != value)
				{
					themedAreas = value;
					this.RecalcScrolls();
					this.Invalidate(true);
				}
			}
		}
	}
}
