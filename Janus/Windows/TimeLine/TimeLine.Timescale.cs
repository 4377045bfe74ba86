/*
 * Paints the TimeLine's group-row headers and its timescale tiers, and holds the timescale, week
 * and grid-line properties that feed that painting. Each tier is drawn in layers: DrawTimescale or
 * DrawBottomTimescale fills the background, overlays the selected range measured by
 * GetSelectedRangeInternalBounds, then draws labels through DrawTextInTimeScale or
 * DrawBottomTierText, using patterns from GetTimescaleFormat or GetBottomTierFormat. Group headers
 * build a format style from the caller's style, the group, the row and the selection, and store
 * their bounds and expand-square rectangles back into the section. Every selection highlight here
 * follows the same rule, driven by focus and HideSelection, which picks du or ds. The theme
 * renderer cy is created lazily in DrawTimescale and read by the themed branches of the other
 * methods. Most property setters repaint on change, and IntervalSize also rebuilds the layout and
 * scrollbars.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.TimeLine
{
    #region TimeLine Class

    public partial class TimeLine
    {
        #region Properties

        /// <summary>
        /// Paints one group-row header section at vertical position y and records its geometry back
        /// into the section. A y above minimumY is painted at minimumY, while the stored bounds
        /// keep the original y. When AllowExpandRowHeader is set, a 16-pixel strip on the left is
        /// reserved for the expand square, which drawSquare paints last using the parent's expanded
        /// state.
        /// </summary>
        private void DrawTierSections(Graphics g, int y, int minimumY, Janus.Windows.TimeLine.Internal.TimeLineGroupHeaderSection section, TimeLineGroupRow row, Janus.Windows.TimeLine.Internal.TimeLineGroupHeaderSection previousSection, StringFormat format, bool flat, TimeLineFormatStyle cellStyle, Rectangle clipRectangle)
        {
            // The group index both shifts the expand square right by one pixel per level and is
            // needed before any drawing starts.
            int rowIndex = row.Group.Index;

            // Bounds are written before the y clamp below, so the section's stored top is the
            // unclamped y even when the header is painted lower.
            Rectangle rect = section.GetBounds();
            rect.Y = y;
            section.SetBounds(rect);

            if (y < minimumY)
                y = minimumY;

            Rectangle expandRect = Rectangle.Empty;
            int squareWidth = 0;
            // The 14x14 square is centred in a d7-wide, ca-tall cell and nudged right by rowIndex;
            // with d7 = 20, ca = 22 and rowIndex 1 it sits 4 pixels in from rect.Left and 4 pixels
            // below y. Without AllowExpandRowHeader, expandRect stays empty and no width is
            // reserved.
            if (this.AllowExpandRowHeader)
            {
                // Get the square location.
                expandRect = new Rectangle(rect.Left + (this.d7 - 14) / 2 + rowIndex, y + (this.ca - 14) / 2, 14, 14);
                // Reserves 16 pixels, two more than the square, so the caption starts just past
                // it.
                squareWidth = 16;
            }

            // An empty rectangle is stored when no square is drawn, so the section never keeps
            // square bounds from an earlier paint while expanding is off.
            section.SetExpandSquareBounds(expandRect);

            // Style layers are applied in a fixed order: the caller's cellStyle, then the group's
            // style, then the row's, then the selection style, each one over the result so far.
            // Empty layers are skipped.
            TimeLineFormatStyle headerStyle = cellStyle;
            if (!row.Group.FormatStyle.IsEmpty)
                // Update not empty attributes of cell style.
                headerStyle = headerStyle.Inherit(row.Group.FormatStyle);

            if (!row.FormatStyle.IsEmpty)
                // Update not empty attributes of cell style.
                headerStyle = headerStyle.Inherit(row.FormatStyle);

            if (section.IsSelected())
            {
                // A selected header only loses its normal highlight when the control lacks focus
                // and HideSelection is not Normal; then HighlightInactive applies du and any other
                // mode leaves the header unhighlighted. With focus, or with HideSelection.Normal,
                // ds is applied.
                if (!ContainsFocus && this.HideSelection != HideSelection.Normal)
                {
                    if (this.HideSelection == HideSelection.HighlightInactive)
                        // Update not empty attributes of cell style.
                        headerStyle = headerStyle.Inherit(du);
                }
                else
                    // Update not empty attributes of cell style.
                    headerStyle = headerStyle.Inherit(
                        ds);
            }

            // Create the Column Rect.
            // Reduce it by the expand square width located before the column caption.
            Rectangle columnRect = new Rectangle(rect.Left + squareWidth, y, rect.Width - squareWidth, this.ca);
            // captionRect starts as a copy of columnRect and positions the image, while columnRect
            // is later narrowed past the image to hold the caption text.
            Rectangle captionRect = columnRect;

            // The border pen comes from the theme for flat headers; otherwise it is a dark shade
            // of the gradient colour when one is set, falling back to the plain back colour.
            var borderPen = (Pen)null;
            VisualStyle border = GetVisualStyle(ThemedArea.RowHeader);
            
            // Common Draw.
            if (flat)
            {
                borderPen = this.cy.GetBorderPen(border);
            }
            else if (!headerStyle.BackColorGradient.IsEmpty)
            {
                borderPen = new Pen(ControlPaint.Dark(headerStyle.BackColorGradient, 0f));
            }
            else
            {
                borderPen = new Pen(ControlPaint.Dark(headerStyle.BackColor, 0f));
            }

            // Draw Flat Interior.
            if (flat && !section.IsSelected())
            {
                // Themed, unselected headers get the theme's header background with no text; the
                // caption is drawn separately below.
                this.cy.DrawHeader(g, rect, (Font)null, "", false, false, (StringFormat)null, false, (Brush)null, border);

                // Border for flat FlatInterior Header
                if (border == Janus.Windows.TimeLine.VisualStyle.Office2003)
                {
                    // For Office2003 the rectangle is shrunk one pixel at top and bottom and one
                    // on the right to draw a light highlight along the left and top edges, then
                    // restored by the reverse steps so later drawing uses the full rectangle.
                    rect.Inflate(0, -1);
                    rect.Width = rect.Width - 1;
                    g.DrawLine(SystemPens.ControlLightLight, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);
                    g.DrawLine(SystemPens.ControlLightLight, rect.Left, rect.Top, rect.Right - 1, rect.Top);
                    rect.Inflate(0, 1);
                    rect.Width = rect.Width + 1;
                }
            }
            else
            {
                // Selected or non-themed headers are painted through the header renderer with the
                // composed style's background brush.
                Brush backBlush = headerStyle.GetWorkingBackgroundBrush(rect);

                // The gradient colour, when set, takes over from the back colour as the border
                // colour passed to the renderer.
                Color borderColor = headerStyle.BackColor;
                if (!headerStyle.BackColorGradient.IsEmpty)
                    borderColor = headerStyle.BackColorGradient;
                base.HeaderRenderer.DrawHeader(g, rect, false, false, d8, borderColor, backBlush);
            }

            // Draw the header top line.
            if (previousSection != null)
                g.DrawLine(borderPen, rect.Left, rect.Top, rect.Right - 1, rect.Top);

            // A negative width stops drawing before the image, caption and square; the background
            // and top line have already been drawn.
            if (rect.Width < 0)
                return;

            // Draw the column image to header caption.
            Image img = this.getGroupRowImage(row);
            if (img != null)
            {
                Size imageSize = img.Size;
                // The image is inset 4 pixels from the column's left edge and centred vertically.
                captionRect.Inflate(-4, 0);
                g.DrawImage(img, captionRect.X, captionRect.Y + (captionRect.Height - imageSize.Height) / 2, imageSize.Width, imageSize.Height);

                // Update the column caption rect.
                columnRect.X = columnRect.X + (imageSize.Width + 8);
                // The text area moves right by the image width plus 8, leaving 4 pixels on each
                // side of the image; a 16-pixel image pushes the caption 24 pixels right.
                columnRect.Width = columnRect.Width - (imageSize.Width + 8);
            }

            headerStyle.GetFont(this.Font);

            Brush foreBrush = headerStyle.GetForeBrush(this.ForeColor);

            string caption = row.GroupCaption;
            // Line breaks become spaces so a multi-line caption renders on one line inside the
            // single-row area.
            caption = caption.Replace("\r\n", " ");
            // Nothing is drawn for an empty caption or when the style yields no fore brush.
            if (caption.Length > 0 && foreBrush != null)
                // Draw the column caption.
                g.DrawString(caption, headerStyle.GetFont(this.Font), foreBrush, columnRect, format);

            if (this.AllowExpandRowHeader)
            {
                // The square is painted last so it sits over the header background, and it shows
                // the parent section's expanded state rather than this section's.
                this.drawSquare(g, expandRect, d8, headerStyle, border, section.GetParent().IsExpanded(), true, flat,
                    section.GetExplorerBarState());
            }
        }

        /// <summary>
        /// Draws a square in the left of the row;
        /// </summary>
        private void DrawExpandSquare(Graphics g, int y, Janus.Windows.TimeLine.Internal.TimeLineGroupHeaderSection section, StringFormat format, Janus.Windows.TimeLine.Internal.TimeLineGroupHeaderSection previousSection, bool notFlat, TimeLineGroup group, TimeLineFormatStyle backgroundStyle, Rectangle clipRectangle)
        {
           
            // Paints a full-width group row indented by one d7 step per group level, with the
            // expand square at the start of the indent and the caption after it. The
            // TimeLineGroupRow whose caption, image and style are used is found from the header
            // row's value and the group's index.
            object rowValue = section.GetHeaderRow().GetValue();

            int rowIndex = group.Index;

            TimeLineGroupRow headerRow = GetGroupRow(rowValue, rowIndex);

            // Indentation grows linearly with the group index: with d7 = 20, ca = 22 and rowIndex
            // 2, x is Left + 40 and the square sits at x + 3 + 2 horizontally and 4 pixels below
            // y.
            int x = this.ClientRectangle.Left + this.d7 * rowIndex;

            // The row rectangle starts at x and spans ClientRectangle.Width + 1, so with any
            // indent it extends beyond the client's right edge.
            Rectangle rect = new Rectangle(x, y, this.ClientRectangle.Width + 1, this.ca);

            Rectangle squareRect = new Rectangle(x + (this.d7 - 14) / 2 + rowIndex, y + (this.ca - 14) / 2, 14, 14);

            // Draw the column rect.
            section.SetCellBounds(rect);
            // Both the row and square rectangles are stored on the section before anything is
            // painted.
            section.SetExpandSquareBounds(squareRect);

            TimeLineFormatStyle cellHeaderStyle = backgroundStyle;

            if (!group.FormatStyle.IsEmpty)
                // Update not empty attributes of cell style.
                cellHeaderStyle= cellHeaderStyle.Inherit(group.FormatStyle);

            if (!headerRow.FormatStyle.IsEmpty)
                // Update not empty attributes of cell style.
                cellHeaderStyle = cellHeaderStyle.Inherit(headerRow.FormatStyle);

            // squareStyle is captured before the selection layer, so the expand square keeps the
            // unselected colours while the row itself is highlighted.
            TimeLineFormatStyle squareStyle = cellHeaderStyle;

            if (section.IsSelected())
            {
                // Same selection rule as the tier sections: without focus and with HideSelection
                // other than Normal, only HighlightInactive highlights, using du; otherwise ds
                // applies.
                if (!ContainsFocus && this.HideSelection != HideSelection.Normal)
                {
                    if (this.HideSelection == HideSelection.HighlightInactive)
                        // Update not empty attributes of cell style.
                        cellHeaderStyle = cellHeaderStyle.Inherit(du);
                }
                else
                    // Update not empty attributes of cell style.
                    cellHeaderStyle= cellHeaderStyle.Inherit(this.ds);
            }

            // The caption starts five pixels past the square's d7-wide column, and its width
            // rect.Width - x + 1 shrinks as the indent grows; with x = 40 and d7 = 20 it begins at
            // 65.
            Rectangle captionRect = new Rectangle(x + this.d7 + 5, rect.Top, rect.Width - x + 1, this.ca);
            // imageRect keeps the caption's original start so the image is drawn there even after
            // captionRect is shifted.
            Rectangle imageRect = captionRect;

            var borderPen = (Pen)null;
            // Group rows use the GroupRows theme area; the pen comes from the theme when notFlat
            // is true, otherwise from a dark shade of the composed style's gradient or back
            // colour.
            VisualStyle border = GetVisualStyle(ThemedArea.GroupRows);
            
            // Common Draw.
            if (notFlat)
            {
                borderPen = cy.GetBorderPen(border);
            }
            else if (!cellHeaderStyle.BackColorGradient.IsEmpty)
            {
                borderPen = new Pen(ControlPaint.Dark(cellHeaderStyle.BackColorGradient, 0f));
            }
            else
            {
                borderPen = new Pen(ControlPaint.Dark(cellHeaderStyle.BackColor, 0f));
            }

            // Draws the background until current column header.
            if (rowIndex > 0)
            {
                // For indented rows, the strip left of x is filled separately before the row
                // itself, using either the style of the parent section's group or the theme header
                // brush.
                Rectangle rectBeforeCurrent = new Rectangle(
                this.ClientRectangle.Left,
                rect.Top, x, this.ca);

                // Draw the rows grid lines.
                if (!notFlat)
                {
                    // The brush is sized to the full client width while only the indent strip is
                    // filled, so a gradient lines up with the one painted across a full-width row.
                    Rectangle backRect = rectBeforeCurrent;
                    backRect.Width = this.ClientRectangle.Width;

                    // Get the previous column header style.
                    TimeLineGroup previousGroup = section.GetParent().GetHeaderRow().GetGroup();

                    // Compose the back style of group.
                    TimeLineFormatStyle style = backgroundStyle;
                    if (!previousGroup.FormatStyle.IsEmpty)
                        // Update not empty attributes of cell style.
                        style = style.Inherit(previousGroup.FormatStyle);

                    Brush backBrush = style.GetWorkingBackgroundBrush(backRect);
                    if (backBrush != null)
                        g.FillRectangle(backBrush, rectBeforeCurrent);

                    if (style.BackgroundImage != null)
                        this.DrawBackgroundImage(g, backRect, style.BackgroundImage, style.BackgroundImageDrawMode, rectBeforeCurrent);
                    // A style produced by Inherit is disposed here, while the caller's
                    // backgroundStyle is left untouched when no layer was applied.
                    if (style != backgroundStyle)
                        style.Dispose();
                }
                else
                {
                    Rectangle backRect = rectBeforeCurrent;
                    backRect.Width = this.ClientRectangle.Width;

                    // Themed rows fill the indent with the theme header brush, also sized to the
                    // full width.
                    g.FillRectangle(this.cy.GetHeaderBrush(backRect, border), rectBeforeCurrent);
                }

                // Draw the prefixed vertical grid lines.
                for (int i = rowIndex - 1; i > 0; i--)
                {
                    // One vertical line per inner indent boundary, from rowIndex - 1 down to 1;
                    // for rowIndex 3 lines fall at Left + 2*d7 and Left + d7, none at the client's
                    // left edge, and rowIndex 1 draws none.
                    int xx = ClientRectangle.Left + i * this.d7;
                    g.DrawLine(borderPen, xx, y, xx, y + this.ca - 1);
                }
            }

            // Draw the column rect.
            if (notFlat && !section.IsSelected())
            {
                // A themed, unselected row uses the theme header brush; a selected or non-themed
                // row uses the composed style's brush and background image.
                g.FillRectangle(this.cy.GetHeaderBrush(rect, border), rect);
            }
            else
            {
                Brush backBrush = cellHeaderStyle.GetWorkingBackgroundBrush(rect);

                if (backBrush != null)
                    g.FillRectangle(backBrush, rect);

                if (cellHeaderStyle.BackgroundImage != null)
                    this.DrawBackgroundImage(g, rect, cellHeaderStyle.BackgroundImage, cellHeaderStyle.BackgroundImageDrawMode, clipRectangle);
            }


            // Draw the header top line.
            if (previousSection != null)
                g.DrawLine(borderPen, rect.Left, rect.Top, rect.Right, rect.Top);

            // The bottom line is always drawn; the top line only follows a previous section and
            // the left line only appears for indented rows.
            g.DrawLine(borderPen, rect.Left, rect.Bottom - 1, rect.Right, rect.Bottom - 1);

            // If is not the first columns should the left border line.
            if (rowIndex > 0)
                g.DrawLine(borderPen, rect.Left, rect.Top, rect.Left, rect.Bottom - 1);

            // A negative width ends drawing before the image, caption and square.
            if (rect.Width < 0)
                return;

            // Draw the column image to header caption.
            Image img = this.getGroupRowImage(headerRow);
            if (img != null)
            {
                Size imgSize = img.Size;

                // The image sits at the original caption start, centred vertically; the caption
                // then shifts right by the image width plus 2.
                g.DrawImage(img, imageRect.X, imageRect.Y + (imageRect.Height - imgSize.Height) / 2, imgSize.Width, imgSize.Height);

                // Update the column caption rect.
                captionRect.X = captionRect.X + (imgSize.Width + 2);
            }

            cellHeaderStyle.GetFont(this.Font);
            Brush foreBrush = cellHeaderStyle.GetForeBrush(this.ForeColor);

            string caption = headerRow.GroupCaption;
            caption = caption.Replace("\r\n", " ");
            // As with tier sections, line breaks become spaces and nothing is drawn for an empty
            // caption or a missing fore brush.
            if (caption.Length > 0 && foreBrush != null)
                g.DrawString(caption, cellHeaderStyle.GetFont(this.Font), foreBrush, captionRect, format);

            // An empty fore colour on the square style is filled from the control's ForeColor
            // before drawSquare is called, so the glyph has a colour to paint with.
            if (squareStyle.ForeColor.IsEmpty)
                squareStyle.ForeColor = this.ForeColor;

            // Unlike the tier sections, the square shows this section's own expanded state and
            // passes false where DrawTierSections passes true.
            this.drawSquare(g, squareRect, d8, squareStyle, border, section.IsExpanded(), false, notFlat,
                section.GetExplorerBarState());

            // Derived styles are disposed once each: cellHeaderStyle if it differs from the
            // caller's, and squareStyle only if it is neither the caller's style nor the same
            // object as cellHeaderStyle, avoiding a double dispose.
            if (cellHeaderStyle != backgroundStyle)
                cellHeaderStyle.Dispose();
            if (squareStyle != backgroundStyle && squareStyle != cellHeaderStyle)
                squareStyle.Dispose();
        }

        /// <summary>
        /// Assigning a different rule stores it in el and calls Invalidate; assigning the current
        /// value does nothing.
        /// </summary>
        [Description("Specifies which rule is used to determine the first calendar week of the year.")]
        [Category("Timescale")]
        [DefaultValue(CalendarWeekRule.FirstDay)]
        public CalendarWeekRule WeekRule
        {
            get { return el; }
            set
            {
                if (el != value)
                {
                    el = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Gets or sets the day that indicates the first day of week in the calendar.
        /// </summary>
        [Description("The first day of the week displayed in the DropDownCalendar.")]
        [DefaultValue(DayOfWeek.Sunday)]
        [Category("Working Time")]
        public DayOfWeek FirstDayOfWeek
        {
            get { return this.em; }
            set
            {
                // The value is stored in em only when it differs; GetDateFirstDayOfWeek reads it
                // back to find the start of a week.
                if (this.em != value)
                {
                    this.em = value;
                }
            }
        }

        /// <summary>
        /// Maps the framework's System.DayOfWeek to a 1-based index starting at Sunday: Sunday 1,
        /// Monday 2, through Saturday 7. Sunday is reached through the default branch, as is any
        /// value outside the enum's named members.
        /// </summary>
        private int CalendarFirstDayOfWeek(System.DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case System.DayOfWeek.Monday:
                    return 2;
                case System.DayOfWeek.Tuesday:
                    return 3;
                case System.DayOfWeek.Wednesday:
                    return 4;
                case System.DayOfWeek.Thursday:
                    return 5;
                case System.DayOfWeek.Friday:
                    return 6;
                case System.DayOfWeek.Saturday:
                    return 7;
                default:
                    return 1;
            }
        }

        /// <summary>
        /// Converts the control's DayOfWeek value to the System.DayOfWeek member of the same name;
        /// a value matching none of the seven cases falls back to the current culture's
        /// FirstDayOfWeek from DateTimeFormatInfo.CurrentInfo.
        /// </summary>
        private System.DayOfWeek GetCalendarDateValue(DayOfWeek dayOfWeek)
        {
            switch (dayOfWeek)
            {
                case DayOfWeek.Monday:
                    return System.DayOfWeek.Monday;

                case DayOfWeek.Tuesday:
                    return System.DayOfWeek.Tuesday;

                case DayOfWeek.Wednesday:
                    return System.DayOfWeek.Wednesday;

                case DayOfWeek.Thursday:
                    return System.DayOfWeek.Thursday;

                case DayOfWeek.Friday:
                    return System.DayOfWeek.Friday;

                case DayOfWeek.Saturday:
                    return System.DayOfWeek.Saturday;

                case DayOfWeek.Sunday:
                    return System.DayOfWeek.Sunday;

                default:
                    return DateTimeFormatInfo.CurrentInfo.FirstDayOfWeek;
            }
        }

        /// <summary>
        /// Same 1-to-7 numbering as the System.DayOfWeek overload, but for the control's DayOfWeek
        /// type, which must differ from System.DayOfWeek for both overloads to coexist; unmatched
        /// values also give 1. The shared numbering lets GetDateFirstDayOfWeek compare a date's
        /// weekday with the configured first day.
        /// </summary>
        private int CalendarFirstDayOfWeek(DayOfWeek firstDayOfWeek)
        {
            switch (firstDayOfWeek)
            {
                case DayOfWeek.Sunday:
                    return 1;
                case DayOfWeek.Monday:
                    return 2;
                case DayOfWeek.Tuesday:
                    return 3;
                case DayOfWeek.Wednesday:
                    return 4;
                case DayOfWeek.Thursday:
                    return 5;
                case DayOfWeek.Friday:
                    return 6;
                case DayOfWeek.Saturday:
                    return 7;
            }
            return 1;
        }
        /// <summary>
        /// Gets the date first day of week of a specified date.
        /// </summary>
        /// <param name="date">The date.</param>
        private DateTime GetDateFirstDayOfWeek(DateTime date)
        {
            // Both days are put on the same 1-7 scale and the number of days back to the week
            // start is computed. With Monday (2) as first day, a Wednesday (4) subtracts 2 and
            // lands on Monday, a Sunday (1) subtracts 7 - (2 - 1) = 6 to reach the Monday before
            // it, and a Monday subtracts 0.
            int index = CalendarFirstDayOfWeek(date.DayOfWeek);
            int firstDayIndex = CalendarFirstDayOfWeek(this.FirstDayOfWeek);
            int numToSubtract = 7;
            if (index > firstDayIndex)
                numToSubtract = index - firstDayIndex;
            else if (index == firstDayIndex)
                numToSubtract = 0;
            else numToSubtract = 7 - (firstDayIndex - index);
            // Date drops the time of day, so the result is midnight at the start of the week;
            // subtracting past DateTime.MinValue throws ArgumentOutOfRangeException, which only
            // dates in the first week of year 1 can trigger.
            return date.Subtract(new TimeSpan(numToSubtract, 0, 0, 0)).Date;
        }


        /// <summary>
        /// Draws one timescale tier's labels from left to right, one cell per Interval × Count
        /// step, beginning at the date AddIntervals derives from pn, until the running x reaches
        /// the client's right edge. The do-while draws at least one cell even when the tier already
        /// starts at or past that edge.
        /// </summary>
        private void DrawTextInTimeScale(Graphics g, Timescale timeScale, StringFormat format, TimeLineFormatStyle textStyle, bool upperScale)
        {
            float currentPos = timeScale.Bounds.Left, currentPos1 = 0;
            DateTime previousDate = pn;
            DateTime currentDate = AddIntervals(pn, timeScale.Interval, timeScale.Count);
            var lastCell = Rectangle.Empty;
            DateTime nextDate = currentDate;
            RectangleF rect;
            Rectangle rect2 = timeScale.Bounds;
            string str;
            string dateFormat = GetTimescaleFormat(timeScale);
            Brush foreBrush = textStyle.GetForeBrush(this.ForeColor);

            // Every x offset below is a span in seconds divided by this visible-seconds count and
            // multiplied by po.
            int seconds = GetVisibleSeconds(pn, false);
            float postionWidth = 0f;
            do
            {
                // postionWidth is a nominal cell width used only to decide whether the label fits;
                // months count as 30 days (2592000 s) and years as 365 days (31536000 s). Example:
                // Hour with Count 1, seconds = 86400 and po = 1000 gives 3600 / 86400 × 1000 ≈
                // 41.7.
                switch (timeScale.Interval)
                {
                    case TimeLineInterval.Second:
                        nextDate = currentDate.AddSeconds(timeScale.Count);
                        postionWidth = (float)timeScale.Count / seconds * po;
                        break;
                    case TimeLineInterval.Minute:
                        nextDate = currentDate.AddMinutes(timeScale.Count);
                        postionWidth = (float)(60 * timeScale.Count) / seconds * po;
                        break;
                    case TimeLineInterval.Hour:
                        nextDate = currentDate.AddHours(timeScale.Count);
                        postionWidth = (float)(3600 * timeScale.Count) / seconds * po;

                        break;
                    case TimeLineInterval.Day:
                        nextDate = currentDate.AddDays(timeScale.Count);
                        postionWidth = (float)(86400 * timeScale.Count) / seconds * po;
                        break;
                    case TimeLineInterval.Week:
                        nextDate = currentDate.AddDays(7 * timeScale.Count);
                        postionWidth = (float)(604800 * timeScale.Count) / seconds * po;

                        break;
                    case TimeLineInterval.Month:
                        nextDate = currentDate.AddMonths(timeScale.Count);

                        postionWidth = (float)(2592000 * timeScale.Count) / seconds * po;
                        break;
                    case TimeLineInterval.Year:
                        nextDate = currentDate.AddYears(timeScale.Count);
                        postionWidth = (float)(31536000 * timeScale.Count) / seconds * po;
                        break;
                }
                // The cell's right edge comes from the real elapsed time between previousDate and
                // nextDate, so calendar months and leap years keep their true length even though
                // the fit test uses fixed lengths.
                float elapsed = (float)nextDate.Subtract(previousDate).TotalSeconds;
                currentPos1 = currentPos + elapsed / seconds * po;
                // Labels are formatted with the application's current culture, so month and day
                // names follow it.
                str = currentDate.ToString(dateFormat, System.Windows.Forms.Application.CurrentCulture);
                var strWidth = g.MeasureString(str, timeScale.Font, 0, format).Width + 1f;
                // A label wider than the nominal width is laid out across the whole cell and gets
                // no tier-end marker, since lastCell is set empty.
                if (strWidth > postionWidth)
                {
                    rect = new RectangleF(currentPos, (float)rect2.Top, currentPos1 - currentPos, (float)rect2.Height);
                    lastCell = Rectangle.Empty;
                }
                else
                {
                    // For a label that fits, when strWidth is not less than currentPos1 - cx the
                    // start moves to currentPos1 - strWidth - cx, so the label ends cx before the
                    // cell's right edge.
                    if (strWidth >= currentPos1 - cx)
                        currentPos = currentPos1 - strWidth - cx;

                    rect = new RectangleF(currentPos, rect2.Top, strWidth, (float)rect2.Height);

                    // The marker is a square of side Height / 2 + 2 placed right after the label;
                    // for a 20-pixel tier that is 12 pixels, with its top 10 pixels above the
                    // tier's bottom.
                    int endSize = rect2.Height / 2 + 2;
                    lastCell = new Rectangle((int)rect.Right, rect2.Bottom - endSize / 2 - 4, endSize, endSize);
                }

                if (foreBrush != null)
                {
                    g.DrawString(str, timeScale.Font, foreBrush, rect, format);
                }

                // The next cell starts where this one ended, and previousDate and currentDate both
                // advance to nextDate.
                currentPos = currentPos1;
                previousDate = nextDate;
                currentDate = nextDate;

                // Only the upper tier draws tier-end markers, through the header renderer in the
                // style's back colour; lastCell is passed even when it is empty.
                if (upperScale)
                    base.HeaderRenderer.DrawTierEnd(g, lastCell, textStyle.GetBackColor(this.ForeColor));
            }
            while ((int)currentPos < ClientRectangle.Right);
        }
        /// <summary>
        ///     Gets or sets the style of grid lines in the TimeLine.
        /// </summary>
        [Description("Indicates whether lines lines between intervals and rows are drawn.")]
        [Category("Appearance")]
        [DefaultValue(GridLines.None)]
        public GridLines GridLines
        {
            get { return en; }
            set
            {
                // A different value is stored in en and the control is repainted; the same value
                // does nothing.
                if (value != en)
                {
                    en = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        ///     Gets or sets how the grid lines are drawn.
        /// </summary>
        [Description("Determines how grid lines are drawn.")]
        [Category("Appearance")]
        [DefaultValue(GridLineStyle.SmallDots)]
        public GridLineStyle GridLineStyle
        {
            // Read-only here: returns the value held in eo.
            get { return this.eo; }
        }
        /// <summary>
        ///     Gets or sets the color used to draw the grid lines in the TimeLine.
        /// </summary>
        [Description("The color used to draw grid lines.")]
        [Category("Appearance")]
        public Color GridLineColor
        {
            get { return ep; }
            set
            {
                // Only fully opaque colours are accepted; any alpha below 255 throws
                // ArgumentException before anything is stored.
                if (value.A != 255)
                    throw new ArgumentException();

                // Color.Equals also compares how a colour was created, so a named system colour
                // and an ARGB colour with the same components count as different and trigger a
                // repaint.
                if (!ep.Equals(value))
                {
                    ep = value;
                    this.Invalidate();
                }
            }
        }
        /// <summary>
        /// Resets the <see cref="GridLineColor"/> property value.
        /// </summary>
        public void ResetGridLineColor()
        {
            // Goes through the setter, so the opacity check runs and the control repaints if the
            // colour changes.
            GridLineColor = SystemColors.ControlDark;
        }
        /// <summary>
        /// Determines whether the GridLineColor property value should be serialized at runtime.
        /// </summary>
        /// <returns>True if the value of the GridLineColor property is different than SystemColors.ControlDark, false otherwise.</returns>
        public bool ShouldSerializeGridLineColor()
        {
            // Uses the same Equals comparison as the setter, so a colour with ControlDark's
            // components but built from ARGB values is still serialized.
            return !ep.Equals(SystemColors.ControlDark);
        }
        /// <summary>
        /// Gets or sets a header's Year#### text of the TimeLine if Interval property set to Year.
        /// </summary>
        [Description("The text used before the year in the upper header when the Interval property is set to Year.")]
        [Category("Timescale")]
        [DefaultValue("Year")]
        [Localizable(true)]
        public string YearText
        {
            get { return this.eq; }
            set
            {
                // A changed text is stored in eq and the control repaints; GetTimescaleFormat puts
                // it in front of the year pattern for Year tiers.
                if (this.eq != value)
                {
                    this.eq = value;
                    Invalidate();

                }
            }
        }

        /// <summary>
        /// Computes the selection's highlight rectangle on a tier: X from the selection start,
        /// width from the selection's length, with only Y and Height taken from internalRange. Year
        /// and Month bottom tiers measure length in calendar units so uneven month and year lengths
        /// still map to whole steps of po; other intervals divide SelectedSeconds by cu.
        /// </summary>
        private System.Drawing.RectangleF GetSelectedRangeInternalBounds(Rectangle internalRange)
        {
            // The start x is the SubtractDates result from cd to the selection start, minus cl,
            // scaled by po and offset by the client's left edge.
            double panelTick = (SubtractDates(cd, dl.Start) - cl) * po + ClientRectangle.Left;
            double recTick = 0;
            if (this.BottomTier.Interval == TimeLineInterval.Year)
            {
                // Whole years count po each; a differing day of year adds the inclusive day count
                // over the days in the end year. Example: within one 365-day year, start day 10
                // and end day 40 add (40 - 9) / 365 ≈ 0.085 of po; matching days add nothing.
                recTick = (SelectedRange.End.Year - SelectedRange.Start.Year) * po;
                if (SelectedRange.End.DayOfYear != SelectedRange.Start.DayOfYear)
                {
                    recTick = recTick + ((double)(SelectedRange.End.DayOfYear - (SelectedRange.Start.DayOfYear - 1)) / DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInYear(SelectedRange.End.Year)) * po;
                }
            }
            else if (this.BottomTier.Interval == TimeLineInterval.Month)
            {
                // Months count as years × 12 plus the month difference, each worth po; a differing
                // day adds the inclusive day count over the end month's length. Example: start
                // month 3 day 5 and end month 4 day 20, in a 30-day end month, give po + (20 - 4)
                // / 30 × po.
                recTick = (SelectedRange.End.Year - SelectedRange.Start.Year) * 12 * po;
                recTick = recTick + ((double)(SelectedRange.End.Month - SelectedRange.Start.Month) * po);
                if (SelectedRange.End.Day != SelectedRange.Start.Day)
                {
                    recTick = recTick + ((double)(SelectedRange.End.Day - (SelectedRange.Start.Day - 1)) / DateTime.DaysInMonth(SelectedRange.End.Year, SelectedRange.End.Month)) * po;
                }
            }
            else
            {
                // All other bottom-tier intervals scale linearly with the selected seconds.
                recTick = SelectedSeconds / cu * po;
            }

            RectangleF rect = new RectangleF((float)panelTick, internalRange.Y, (float)recTick, internalRange.Height);
            return rect;
        }

        /// <summary>
        /// Paints one timescale tier: background from a theme gradient or the style's brush and
        /// image, then the selection highlight, then labels through DrawTextInTimeScale, and
        /// finally a bottom border line. The text style starts from d3, AlphaLevel and the
        /// data-area font and colour, then takes the tier's own FormatStyle.
        /// </summary>
        private void DrawTimescale(Graphics g, Timescale scale, Rectangle clipRectangle, ThemedArea thmdArea, bool upperScale)
        {
            // Labels are single-line, vertically centred and left-aligned; trailing spaces are
            // measured so MeasureString in DrawTextInTimeScale matches what is drawn, and
            // FitBlackBox lets glyphs overhang the layout rectangle.
            StringFormat format = new StringFormat();
            format.FormatFlags = format.FormatFlags | StringFormatFlags.NoWrap;
            format.LineAlignment = StringAlignment.Center;
            format.Alignment = StringAlignment.Near;
            format.FormatFlags = format.FormatFlags | StringFormatFlags.FitBlackBox;
            format.FormatFlags = format.FormatFlags | StringFormatFlags.MeasureTrailingSpaces;

            bool flat = IsThemed(thmdArea);
            TimeLineFormatStyle timeScaleTextStyle = new TimeLineFormatStyle(d3, AlphaLevel, GetDataAreaFont(), GetDataAreaForeColor());
            timeScaleTextStyle = timeScaleTextStyle.Inherit(scale.FormatStyle);

            var backBrush = (Brush)null;
            if (flat)
            {
                // In themed mode painting stops when the clip rectangle misses the tier entirely,
                // which also skips the selection, labels and border.
                Rectangle fillRect = Rectangle.Intersect(clipRectangle, Rectangle.Ceiling(scale.Bounds));
                if (fillRect.Width == 0 || fillRect.Height == 0)
                    return;

                // cy is created here on first use from the first two images of pw, and the themed
                // branches of the other drawing methods read it afterwards.
                if (cy == null)
                {
                    cy = new ThemeRenderer(pw.Images[0], pw.Images[1], SystemColors.ControlText);
                }

                // The 90-degree angle runs the gradient top to bottom; Office2003 uses the
                // renderer's own gradient colours, other styles use Util.GetMixedColor results
                // from the renderer's light, base and dark colours.
                if (GetVisualStyle(thmdArea) == Janus.Windows.TimeLine.VisualStyle.Office2003)
                {
                    backBrush = new LinearGradientBrush(scale.Bounds, cy.Office2003GradientBegin, cy.Office2003GradientEnd, 90.0f);
                }
                else
                {
                    backBrush = new LinearGradientBrush(scale.Bounds, Util.GetMixedColor(cy.LightColor, cy.BaseColor, 0.75f), Util.GetMixedColor(cy.BaseColor, cy.DarkColor, 0.95f), 90.0f);
                }

                g.FillRectangle(backBrush, fillRect);

                // The themed brush is disposed at once and backBrush reset to null, so the
                // selection step fills only when a selection style supplies a brush.
                backBrush.Dispose();
                backBrush = null;
            }
            else
            {
                backBrush = timeScaleTextStyle.GetWorkingBackgroundBrush(Rectangle.Ceiling(scale.Bounds));

                // Draw the time scale background.
                if (backBrush != null)
                    g.FillRectangle(backBrush, scale.Bounds);

                //Draw the background image
                if (timeScaleTextStyle.BackgroundImage != null)
                    this.DrawBackgroundImage(g, Rectangle.Ceiling(scale.Bounds), timeScaleTextStyle.BackgroundImage, timeScaleTextStyle.BackgroundImageDrawMode, clipRectangle);
            }

            // Draw the time scale selection.
            if (dl.Start != DateTime.MinValue && scale.Selected)
            {
                // A selection is painted only when dl.Start is set (not DateTime.MinValue) and
                // this tier is Selected; style stays null when the control lacks focus under a
                // HideSelection other than Normal and HighlightInactive, and then no highlight is
                // drawn.
                TimeLineFormatStyle style = null;
                if (!ContainsFocus && this.HideSelection != HideSelection.Normal)
                {
                    if (this.HideSelection == HideSelection.HighlightInactive)
                        // Update not empty attributes of cell style.
                        style = timeScaleTextStyle.Inherit(du);
                }
                else
                    // Update not empty attributes of cell style.
                    style = timeScaleTextStyle.Inherit(ds);
                var rect = this.GetSelectedRangeInternalBounds(scale.Bounds);

                if (style != null)
                    backBrush = style.GetWorkingBackgroundBrush(Rectangle.Ceiling(rect));
                if (backBrush != null)
                    g.FillRectangle(backBrush, rect);

                //Draw the background image
                if (style != null && style.BackgroundImage != null)
                    this.DrawBackgroundImage(g, Rectangle.Ceiling(rect), style.BackgroundImage,
                        style.BackgroundImageDrawMode, clipRectangle);

                if (style != null)
                    style.Dispose();
            }

            // Labels are drawn after the selection so they stay visible over the highlight.
            this.DrawTextInTimeScale(g, scale, format, timeScaleTextStyle, upperScale);
            
            var borderPen = (Pen)null;
            // Themed tiers take the border pen from the renderer for the area's visual style;
            // others use a new ControlDark pen.
            if (flat)
            {
                VisualStyle border = this.GetVisualStyle(thmdArea);
                borderPen = this.cy.GetBorderPen(border);
            }
            else
            {
                borderPen = new Pen(SystemColors.ControlDark);                
            }

            // Draw Border Line.
            g.DrawLine(borderPen, scale.Bounds.Left, scale.Bounds.Bottom, scale.Bounds.Right - 1, scale.Bounds.Bottom);

            borderPen.Dispose();
            borderPen = null;

            format.Dispose();
            format = null;

            // The text style created at the top is released after the last draw that uses it.
            timeScaleTextStyle.Dispose();
        }

        /// <summary>
        /// Paints the bottom tier the same way as DrawTimescale, but with its own background rules
        /// and DrawBottomTierText for labels. An empty bounds rectangle ends it at once.
        /// </summary>
        private void DrawBottomTimescale(Graphics g, Rectangle clipRectangle)
        {
            if (this.BottomTier.Bounds.Height == 0 || BottomTier.Bounds.Width == 0)
                return;

            var backBrush = (Brush)null;
            var highlightGridBrush = false;
            // highlightGridBrush is whether the LowerTierScale area is themed; it picks the
            // background, is passed to DrawBottomTierText, and adds a light top line at the end.
            highlightGridBrush = IsThemed(ThemedArea.LowerTierScale);

            // The tier style starts from d2 rather than d3, then takes BottomTier.FormatStyle.
            TimeLineFormatStyle bottomTierStyle = new TimeLineFormatStyle(d2, AlphaLevel, GetDataAreaFont(), GetDataAreaForeColor());
            bottomTierStyle = bottomTierStyle.Inherit(this.BottomTier.FormatStyle);
            TimeLineFormatStyle style = null;

            VisualStyle themeStyle = GetVisualStyle(ThemedArea.LowerTierScale);

            // Themed: Office2003 fills with the window colour, other styles with a vertical
            // gradient from a 0.1 mix of window and cy.BaseColor to the window colour; this branch
            // reads cy, which DrawTimescale creates.
            if (highlightGridBrush)
            {
                if (themeStyle == Janus.Windows.TimeLine.VisualStyle.Office2003)
                    backBrush = new SolidBrush(SystemColors.Window);
                else
                    backBrush = new LinearGradientBrush(BottomTier.Bounds, Util.GetMixedColor(SystemColors.Window, cy.BaseColor, 0.1f), SystemColors.Window, 90f);
            }
            else
            {
                backBrush = bottomTierStyle.GetWorkingBackgroundBrush(BottomTier.Bounds);
            }

            if (backBrush != null)
                // Draw the bottom tier background.
                g.FillRectangle(backBrush, BottomTier.Bounds);

            //Draw the background image
            if (bottomTierStyle.BackgroundImage != null)
                this.DrawBackgroundImage(g, BottomTier.Bounds, bottomTierStyle.BackgroundImage,
                    bottomTierStyle.BackgroundImageDrawMode, clipRectangle);

            // Draw the bottom tier selection.
            if (dl.Start != DateTime.MinValue && BottomTier.Selected)
            {
                // Selection follows the same focus and HideSelection rule as the upper tiers, over
                // the rectangle from GetSelectedRangeInternalBounds.
                if (!ContainsFocus && this.HideSelection != HideSelection.Normal)
                {
                    if (this.HideSelection == HideSelection.HighlightInactive)
                        // Update not empty attributes of cell style.
                        style = bottomTierStyle.Inherit(du);
                }
                else
                    // Update not empty attributes of cell style.
                    style = bottomTierStyle.Inherit(ds);
                var rect = this.GetSelectedRangeInternalBounds(BottomTier.Bounds);

                if (style != null)
                    backBrush = style.GetWorkingBackgroundBrush(Rectangle.Ceiling(rect));
                if (backBrush != null)
                    g.FillRectangle(backBrush, rect);

                //Draw the background image
                if (style != null && style.BackgroundImage != null)
                    this.DrawBackgroundImage(g, Rectangle.Ceiling(rect), style.BackgroundImage,
                        style.BackgroundImageDrawMode, clipRectangle);

                if (style != null)
                    style.Dispose();
            }

            // Labels go on top of the background and selection.
            this.DrawBottomTierText(g, BottomTier.Bounds, highlightGridBrush, bottomTierStyle);

            // Draw Border Line.
            if (highlightGridBrush)
            {
                // Themed bottom tiers get a light line along their top edge.
                g.DrawLine(SystemPens.ControlLightLight, BottomTier.Bounds.Left, BottomTier.Bounds.Top, BottomTier.Bounds.Right - 1, BottomTier.Bounds.Top);
            }
            bottomTierStyle.Dispose();
        }

        [Description("Specifies the size (in percentage) of the time slot in the TimeScale. Valid values: 25-1000 (%)")]
        [Category("Timescale")]
        [DefaultValue(100)]
        public int IntervalSize
        {
            get { return er; }
            set
            {
                if (er != value)
                {
                    // The 25-1000 range is checked only when the value changes; an out-of-range
                    // value throws ArgumentOutOfRangeException and leaves er unchanged.
                    if (value < 25 || value > 1000)
                        throw new ArgumentOutOfRangeException("The IntervalSize must be between 25 and 1000");
                    er = value;
                    // A valid change recomputes the layout, then the scrollbars, then refreshes,
                    // in that order.
                    UpdateLayout((Graphics)null);
                    SetupScrollbars();
                    RefreshLayout();
                }
            }
        }

        /// <summary>
        /// Returns the label pattern for an upper tier: a non-empty CustomFormat wins; otherwise
        /// the pattern follows Interval and, for seconds, minutes and hours, the c3 clock setting.
        /// Intervals outside the listed cases give an empty string.
        /// </summary>
        private string GetTimescaleFormat(Timescale timeScale)
        {
            if (timeScale.CustomFormat.Length > 0)
                return timeScale.CustomFormat;

            switch (timeScale.Interval)
            {
                case TimeLineInterval.Second:
                    if (c3 == TimeFormat.TwentyFourHours)
                        return "HH:mm:ss";
                    return "h:mm:ss tt";
                case TimeLineInterval.Minute:
                    if (c3 == TimeFormat.TwentyFourHours)
                        return "HH:mm";
                    return "h:mm tt";
                case TimeLineInterval.Hour:
                    // The % prefix makes a lone H a custom hour specifier instead of a standard
                    // format string.
                    if (c3 == TimeFormat.TwentyFourHours)
                        return "%H";
                    return "h tt";
                case TimeLineInterval.Week:
                    // D is the culture's long date pattern.
                    return "D";
                case TimeLineInterval.Year:
                    // YearText becomes part of the format string itself, followed by yyy, which
                    // prints at least three year digits.
                    return YearText + " yyy";
                case TimeLineInterval.Month:
                    return "MMMM yyy";
                case TimeLineInterval.Day:
                    // Abbreviated day name, abbreviated month name and two-digit day of month.
                    return "ddd MMM dd";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Same scheme for the bottom tier with shorter patterns: a non-empty CustomFormat wins,
        /// otherwise just seconds, minutes, hour, day, month name or year according to
        /// BottomTier.Interval.
        /// </summary>
        private string GetBottomTierFormat()
        {
            if (BottomTier.CustomFormat.Length > 0)
                return BottomTier.CustomFormat;

            switch (BottomTier.Interval)
            {
                case TimeLineInterval.Second:
                    return "ss";
                case TimeLineInterval.Minute:
                    return "mm";
                case TimeLineInterval.Hour:
                    // The hour pattern honours the same c3 clock setting as the upper tiers.
                    if (c3 == TimeFormat.TwentyFourHours)
                        return "%H";
                    return "h tt";
                case TimeLineInterval.Week:
                    return "d";
                case TimeLineInterval.Year:
                    return "yyy";
                case TimeLineInterval.Month:
                    return "MMMM";
                case TimeLineInterval.Day:
                    return "W dd";
                default:
                    return "";
            }
        }

        #endregion
    }
    #endregion
}
