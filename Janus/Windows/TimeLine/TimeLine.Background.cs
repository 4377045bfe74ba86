/*
 * Paints the TimeLine control's background layers and handles the timed single click that can open
 * an in-place editor. DrawBackground fills the visible client area from a style copied from dw,
 * then paints the background image through DrawBackgroundImage, then the working-time shading of
 * DrawDetailsBand for scales finer than a week, and the watermark last, so each layer covers the
 * one before. DrawBandBackground labels and ticks the lower scale by walking the same columns: it
 * starts at cb and steps po pixels until the right edge of the client area. The tick handler
 * either opens a Janusn editor over df, trimmed to the items area, or toggles de's text, and
 * ActivateEditBox stops pd and clears FocusItem.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Security.Permissions;
using System.Globalization;
using Janus.Windows.Common;
using Janus.Windows.Common.Layouts;
using Janus.Windows.TimeLine.Design;
using Janus.Windows.TimeLine.Internal;

namespace Janus.Windows.TimeLine
{
    public partial class TimeLine : ScrollableBase, ISupportInitialize, IJanusXmlLayoutsSupport, IJanusControl, IJanusFieldOwner, ITextBoxOwner
    {
        #region Event Keys

        /// <summary>
        /// Each key is a separate object with no state, so the keys can only be told apart by
        /// reference identity; their numbering carries no meaning.
        /// </summary>
        private static readonly object eventKey1 = new object();
        private static readonly object eventKey2 = new object();
        private static readonly object eventKey3 = new object();
        private static readonly object eventKey4 = new object();
        private static readonly object eventKey5 = new object();
        private static readonly object eventKey6 = new object();
        private static readonly object eventKey7 = new object();
        private static readonly object eventKey8 = new object();
        private static readonly object eventKey9 = new object();
        private static readonly object eventKey10 = new object();
        private static readonly object eventKey11 = new object();
        private static readonly object eventKey12 = new object();
        private static readonly object eventKey13 = new object();
        private static readonly object eventKey14 = new object();
        private static readonly object eventKey15 = new object();
        private static readonly object eventKey16 = new object();
        private static readonly object eventKey17 = new object();
        private static readonly object eventKey18 = new object();
        private static readonly object eventKey19 = new object();
        private static readonly object eventKey20 = new object();
        private static readonly object eventKey21 = new object();
        private static readonly object eventKey22 = new object();
        private static readonly object eventKey23 = new object();
        private static readonly object eventKey24 = new object();
        private static readonly object eventKey25 = new object();

        #endregion
        #region Events
        /// <summary>
        /// Raises the editing event with a cancellable argument and reports whether editing may go
        /// ahead: the result is true unless Cancel was set while the event ran.
        /// </summary>
        internal bool IsAllowedEdit(TimeLineItem item)
        {
            ItemCancelEventArgs e = new ItemCancelEventArgs(item);
            OnEditingItem(e);
            return !e.Cancel;
        }

        /// <summary>
        /// Wraps the item in ItemEventArgs and forwards it to the OnItemEdited overload that takes
        /// event args.
        /// </summary>
        internal void OnItemEdited(TimeLineItem item)
        {
            ItemEventArgs e = new ItemEventArgs(item);
            OnItemEdited(e);
        }

        /// <summary>
        /// The setter hands focus over in two steps: it releases the old zone before et changes and
        /// claims the new one after, so the losing tier is deselected before the gaining tier is
        /// selected. Assigning the current value does nothing.
        /// </summary>
        private Janusk FocusZone
        {
            get
            {
                return et;
            }
            set
            {
                if (et != value)
                {
                    // deactive previos focused zone.
                    switch (et)
                    {
                        // Janusk.d maps to no tier: leaving it clears dj and di, and entering it
                        // selects nothing.
                        case Janusk.d:
                            dj = null;
                            di = null;
                            break;
                        case Janusk.b:
                            BottomTier.Selected = false;
                            break;
                        case Janusk.c:
                            MiddleTier.Selected = false;
                            break;
                        case Janusk.a:
                            TopTier.Selected = false;
                            break;
                    }

                    et = value;

                    // active new focused zone.
                    switch (et)
                    {
                        case Janusk.b:
                            BottomTier.Selected = true;
                            break;
                        case Janusk.c:
                            MiddleTier.Selected = true;
                            break;
                        case Janusk.a:
                            TopTier.Selected = true;
                            break;
                    }
                }
            }
        }

        [DefaultValue(true), Category("Behavior"), Description("Indicates whether the Tab key is handled by the control to select items.")]
        public bool AcceptsTab
        {
            get
            {
                return eu;
            }
            set
            {
                eu = value;
            }
        }

        // gets the Left position of the area where the items are drawn.
        // because there is a 1 pixel width fore graph of every column,
        // its not exactlly the same as the Left of the ClientRectangle.
        private int ItemsAreaLeft
        {
            get
            {
                if (Groups.Count > 0)
                {
                    // With groups, the left edge moves right by d7 pixels for each entry of qi
                    // after the first, plus the 1-pixel line, plus the row header when the last
                    // group is shown as one; for example, Left 0, d7 20, three entries in qi and
                    // RowHeaderWidth 100 give 0 + 40 + 1 + 100 = 141.
                    int groupsWidth = ClientRectangle.Left +
                        d7 * (qi.Count - 1)
                        // +1: because there is a 1 pixel length graph
                        // at the left of every row header.
                        + 1;

                    if (ShowLastGroupAsRowHeader)
                    {
                        groupsWidth += RowHeaderWidth;
                    }

                    return groupsWidth;
                }

                // Without groups, no offset is applied.
                return ClientRectangle.Left;
            }
        }

        #endregion

        // this handler is called after the doubleclick timer interval expires
        // and the second click of a double click doesn't ocurre, so its asumed
        // that a single click was made.
        private void OnMouseDownTimerTick(object sender, EventArgs e)
        {
            // df is checked before de, so when df is set, de is ignored on that tick.
            if (df != null)
            {
                // think this is a single click, but if another click ocurres
                // before the timer ticks (this handler is called) its assumed it is a double click.
                ActivateEditBox();
                if (AllowEdit)
                {
                    // if edit is allowed, check if it can be edited.
                    if (IsAllowedEdit(df))
                    {
                        // initialize the edit box for editing and dispatch it.
                        dg = new Janusn(this, df, pi);
                        // The editor is added as a child control before it is positioned over the
                        // item bounds given by Janusp.a(df.w), trimmed to the visible items area.
                        this.Controls.Add(dg);
                        Rectangle itemBounds = Janusp.a(df.w);
                        int itemsAreaLeft = ItemsAreaLeft;
                        // An item that starts left of the items area is cut at that edge, and dg.d
                        // is turned off; for example, bounds at X 30 with width 100 and an
                        // items-area left of 41 give a diff of 11, so the editor spans X 41 with
                        // width 89.
                        if (itemBounds.X < itemsAreaLeft)
                        {
                            int diff = itemsAreaLeft - itemBounds.X;
                            dg.d = false;
                            itemBounds.Width -= diff;
                            itemBounds.X = itemsAreaLeft;
                        }
                        // The right side is trimmed the same way against the client's right edge
                        // and turns off dg.e; the left trim runs first, so both can apply to one
                        // wide item.
                        if (itemBounds.Right > ClientRectangle.Right)
                        {
                            int diff = itemBounds.Right - ClientRectangle.Right;
                            dg.e = false;
                            itemBounds.Width -= diff;
                        }
                        dg.Bounds = itemBounds;
                    }
                    else
                    {
                        // A handler cancelled the edit, so only a repaint is requested.
                        Invalidate();
                    }
                }
            }
            else if (de != null)
            {
                // Each tick flips de.DrawText and repaints just that item's bounds; ev counts the
                // flips, and once it exceeds 4, ActivateEditBox stops pd and clears FocusItem.
                de.DrawText = !de.DrawText;
                Invalidate(Janusp.a(de.w));
                ev++;
                if (ev > 4)
                {
                    ActivateEditBox();
                }
            }
        }

        private void ActivateEditBox()
        {
            // pd is stopped and reset only when it is enabled; FocusItem is cleared in every case.
            if (pd.Enabled)
            {
                pd.Stop();
                // must restore the timer interval always because when double-click
                // happens the click event is consumed by the edit box, but it's a double click
                // not a single click, and doesn't raise the mouse down timer to restore its interval.
                pd.Interval = SystemInformation.DoubleClickTime;
            }
            FocusItem = null;
        }

        // draw background of an item band.
        private void DrawBandBackground(Graphics g, Rectangle r, bool isLowerTier,
                                        TimeLineFormatStyle formatStyle)
        {
            // The label brush comes from the style, with ForeColor passed in; when it is null, the
            // labels are skipped, but the ticks and the bottom line are still drawn.
            Brush brush = formatStyle.a(ForeColor);
            StringFormat sf = new StringFormat();
            // Do not wrap the text.
            sf.FormatFlags |= StringFormatFlags.NoWrap;
            sf.LineAlignment = StringAlignment.Far;
            sf.Alignment = StringAlignment.Near;

            DateTimeFormatInfo dtformat = DateTimeFormatInfo.CurrentInfo;
            // Each label cell is po pixels wide and starts at cb, 2 px below the band top, leaving
            // 8 px under it; with r.Top 0 and Height 30 the cell spans 2 to 22, y is 21, the tick
            // runs from 23 to 29, and the closing line sits at 29.
            RectangleF newr = new RectangleF(cb, r.Top + 2, po, r.Height - 10);
            int left = (int)cb;

            // Labels always use the lower tier's font, whichever band is being painted.
            Font font = BottomTier.Font;

            VisualStyle visualStyle = b(ThemedArea.LowerTierScale);
            Pen pen = null;
            // The lower tier takes its pen from the themed LowerTierScale style; other bands use a
            // dark shade of the window color.
            if (isLowerTier)
            {
                pen = cy.a(visualStyle);
            }
            else
            {
                pen = new Pen(ControlPaint.DarkDark(SystemColors.Window));
            }

            int y = (int)newr.Bottom - 1;
            DateTime tempDate;
            string labelString = "";
            string pattern = d();

            // This method and DrawDetailsBand get their first column date from the same call and
            // step it the same way, so labels line up with the shaded columns.
            tempDate = a(pn, BottomTier.Interval, BottomTier.Count);


            while (left < ClientRectangle.Right)
            {
                // A lone "W" is handled separately because ToString would read a one-letter
                // pattern as a standard format and throw; in longer custom patterns, W is copied
                // through literally and then replaced, so "W dd" gives "M 03" for a Monday the 3rd
                // in an English culture.
                if (pattern == "W")
                {
                    labelString = dtformat.GetAbbreviatedDayName(tempDate.DayOfWeek).Substring(0, 1);
                }
                else
                {
                    labelString = tempDate.ToString(pattern);
                    if (labelString.IndexOf("W", 0) >= 0)
                    {
                        string dayAbbr = dtformat.GetAbbreviatedDayName(tempDate.DayOfWeek).Substring(0, 1);
                        labelString = labelString.Replace("W", dayAbbr);
                    }
                }

                if (brush != null)
                {
                    g.DrawString(labelString, font, brush, newr, sf);
                }
                // draw tick
                g.DrawLine(pen, left, y + 2, left, y + 8);

                // Months and years differ in length, so they step with calendar arithmetic by
                // BottomTier.Count; every other interval advances by cu seconds per column.
                if (BottomTier.Interval == TimeLineInterval.Month)
                {
                    tempDate = tempDate.AddMonths(BottomTier.Count);
                }
                else if (BottomTier.Interval == TimeLineInterval.Year)
                {
                    tempDate = tempDate.AddYears(BottomTier.Count);
                }
                else
                {
                    tempDate = tempDate.AddSeconds(cu);
                }

                left += this.po;
                newr.X = left;
            }
            // Closes the band with a line along its bottom edge, where the ticks end.
            g.DrawLine(pen, r.Left, r.Bottom - 1, r.Right - 1, r.Bottom - 1);
        }

        #region Scaling

        /// <summary>
        /// Walks the same columns as the lower-scale labels, builds each column's range from date
        /// to the next step, and shades only the columns judged to be working time; other columns
        /// keep the fill that DrawBackground painted.
        /// </summary>
        private void DrawDetailsBand(Graphics g)
        {
            // the start point.
            DateTime date = a(pn, BottomTier.Interval, BottomTier.Count);
            // current date.
            DateTime tmpDate = date;

            // start p.
            int left = (int)cb;

            int ii = this.cu;

            while (left < this.ClientRectangle.Right)
            {
                if (BottomTier.Interval == TimeLineInterval.Year)
                {
                    tmpDate = date.AddYears(BottomTier.Count);
                }
                else if (BottomTier.Interval == TimeLineInterval.Month)
                {
                    tmpDate = date.AddMonths(BottomTier.Count);
                }
                else
                {
                    tmpDate = date.AddSeconds(ii);
                }

                DateRange range = new DateRange(date, tmpDate);

                // get the working hours for that date.
                // we only need to paint the background
                // only in the cases when there are custom work hours defined.
                // otherwise use the scheduler visual style.
                TimeLineHourRangeCollection hours = WorkingHourSchema.a(range);

                TimeLineFormatStyle WorkStyle = new TimeLineFormatStyle(WorkingTimeFormatStyle);
                TimeLineFormatStyle NonWorkStyle = new TimeLineFormatStyle(BackgroundFormatStyle);

                TimeLineFormatStyle style = null;

                // if this day has custom work hours.
                if (hours.Count > 0)
                {
                    // The shaded area covers the column from the header's bottom to the client's
                    // bottom.
                    Rectangle newr = new Rectangle(left, HeaderHeight, po, ClientRectangle.Bottom - HeaderHeight);

                    // if the last hour is working time.
                    if (hours[hours.Count - 1].IsWorkingTime)
                    {
                        style = hours.a(WorkStyle);
                    }
                    else
                    {
                        style = hours.a(NonWorkStyle);
                    }
                    Brush brush = style.a(newr);
                    if (brush != null)
                    {
                        g.FillRectangle(brush, newr);
                        style.ac();
                    }
                }
                else
                {
                    // Without custom hours, Janusp.a decides from WorkWeek, WorkStartTime and
                    // WorkEndTime whether the range is working time, and only then is the column
                    // filled with the working style.
                    if (Janusp.a(range, WorkWeek, WorkStartTime, WorkEndTime))
                    {
                        Rectangle newr = new Rectangle(left, HeaderHeight, po, ClientRectangle.Bottom - HeaderHeight);

                        // use this day's visual style.
                        Brush brush = WorkStyle.a(newr);
                        if (brush != null)
                        {
                            g.FillRectangle(brush, newr);
                        }
                    }
                }
                WorkStyle.ac();

                // increment to the next iteration on the current band.
                left += this.po;

                // update current date.
                date = tmpDate;
            }
        }

        #endregion

        private void DrawBackground(Graphics g, Rectangle r, Image backgroundImage,
                                     Rectangle rectToBeginPainting)
        {
            // bounds to paint.
            Rectangle r2 = Rectangle.Intersect(rectToBeginPainting, RealClientRectancle);
            if (r2.Width == 0 || r2.Height == 0)
            {
                return;
            }
            TimeLineFormatStyle style = new TimeLineFormatStyle(dw);
            // An empty style back color falls back to the control's BackColor, so the area is
            // filled whenever the style yields a brush.
            if (style.BackColor.IsEmpty)
            {
                style.BackColor = this.BackColor;
            }
            Brush b = style.a(r2);
            if (b != null)
            {
                g.FillRectangle(b, r2);
            }
            r2 = Rectangle.Intersect(rectToBeginPainting, r);
            style.ac();

            if (BackgroundImage != null)
            {
                DrawBackgroundImage(g, r, BackgroundImage, this.@do,
                                    rectToBeginPainting);
            }
            // don't draw details when using years, months or weeks.
            if (BottomTier.Interval != TimeLineInterval.Year &&
                BottomTier.Interval != TimeLineInterval.Month &&
                BottomTier.Interval != TimeLineInterval.Week)
            {
                DrawDetailsBand(g);
            }

            // Reading WatermarkImage creates es when it is missing, so es is set by the time es.a
            // runs; the watermark comes last and covers the shading.
            if (WatermarkImage != null)
            {
                es.a(g, r);
            }
        }

        internal void DrawBackgroundImage(Graphics g, Rectangle rectToPaint, Image backgroundImage,
                                          BackgroundImageDrawMode drawMode,
                                          Rectangle rectToBeginPainting)
        {
            // Only the overlap with rectToBeginPainting is tested for emptiness; the drawing
            // itself targets the whole of rectToPaint.
            Rectangle r2 = Rectangle.Intersect(rectToBeginPainting, rectToPaint);
            if (r2.Width == 0 || r2.Height == 0)
            {
                return;
            }
            // Empty is replaced by the control's @do mode; if that is Empty too, the image is
            // stretched.
            if (drawMode == BackgroundImageDrawMode.Empty)
            {
                drawMode = this.@do;
            }
            if (backgroundImage != null)
            {
                switch (drawMode)
                {
                    case BackgroundImageDrawMode.Empty:
                    case BackgroundImageDrawMode.Stretch:

                        g.DrawImage(backgroundImage, rectToPaint,
                                    new Rectangle(0, 0, backgroundImage.Width, backgroundImage.Height),
                                    GraphicsUnit.Pixel);
                        break;

                    case BackgroundImageDrawMode.Tile:

                        // TextureBrush tiles from the Graphics origin, not from rectToPaint's
                        // corner; the brush is disposed right after the fill.
                        Brush tile = new TextureBrush(backgroundImage, WrapMode.Tile);
                        g.FillRectangle(tile, rectToPaint);
                        tile.Dispose();
                        break;
                    case BackgroundImageDrawMode.Center:

                        // Centering clips to rectToPaint, so an image larger than the area is cut:
                        // an area at X 10 with width 200 and an image width of 50 give cx = 10 +
                        // 75 = 85, while an image width of 300 gives cx = -40, drawn only inside
                        // the clip. The previous clip is restored afterwards.
                        Region region = new Region(rectToPaint);
                        Region oldRegion = g.Clip;
                        g.Clip = region;
                        int cx = rectToPaint.X + (rectToPaint.Width - backgroundImage.Width) / 2;
                        int cy = rectToPaint.Y + (rectToPaint.Height - backgroundImage.Height) / 2;
                        g.DrawImage(backgroundImage, new Rectangle(cx, cy, backgroundImage.Width,
                                                                   backgroundImage.Height),
                                                     new Rectangle(0, 0, backgroundImage.Width,
                                                                   backgroundImage.Height),
                                                     GraphicsUnit.Pixel);
                        g.Clip = oldRegion;
                        region.Dispose();
                        break;                        
                }
            }
        }

        /// <summary>
        /// Draws copies at the image's own size, row by row from the rectangle's top-left corner,
        /// without clipping, so the last row and column can run past rectToPaint; for example, a
        /// 100-wide area with a 30-wide image gets copies at offsets 0, 30, 60 and 90, and the last
        /// one reaches 120.
        /// </summary>
        private void TileBrush(Graphics g, Image image, Rectangle rectToPaint, Rectangle rectToBeginPainting)
        {
            int xx = rectToPaint.X;
            int yy = rectToPaint.Y;

            while (yy < rectToPaint.Bottom)
            {
                while (xx < rectToPaint.Right)
                {
                    Rectangle r = new Rectangle(xx, yy, image.Width, image.Height);
                    g.DrawImage(image, r, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
                    xx += image.Width;
                }
                xx = rectToPaint.X;
                yy += image.Height;
            }
        }
        /// <summary>
        /// Uses the same centering math as the Center mode of DrawBackgroundImage, but without
        /// clipping.
        /// </summary>
        private void CenterBrush(Graphics g, Image image, Rectangle rectToPaint, Rectangle rectToBeginPainting)
        {
            int xx = rectToPaint.X + (rectToPaint.Width - image.Width) / 2;
            int yy = rectToPaint.Y + (rectToPaint.Height - image.Height) / 2;

            g.DrawImage(image, new Rectangle(xx, yy, image.Width, image.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
        }

        /// <summary>
        /// Scales the whole image to fill rectToPaint.
        /// </summary>
        private void StretchBrush(Graphics g, Image image, Rectangle rectToPaint, Rectangle rectToBeginPainting)
        {
            g.DrawImage(image, rectToPaint, 0, 0, image.Width, image.Height, GraphicsUnit.Pixel);
        }

        #region Watermark

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content), TypeConverter(typeof(ExpandableObjectConverter))]
        [Description("Indicates how to draw a watermark image in the background.")]
        [Category("Appearance")]
        public TimeLineWatermarkImage WatermarkImage
        {
            get
            {
                // Created on first read; ShouldSerializeWatermarkImage tests the field rather than
                // the property so that checking does not create it.
                if (this.es == null)
                {
                    this.es = new TimeLineWatermarkImage(this);
                }
                return this.es;
            }
        }

        public bool ShouldSerializeWatermarkImage()
        {
            if (this.es == null)
                return false;
            else
                return this.es.ShouldSerialize();
        }

        public void ResetWatermarkImage()
        {
            // Goes through the property, so a reset creates the object if it was never created.
            this.WatermarkImage.Reset();
        }

        #endregion
    }
}
