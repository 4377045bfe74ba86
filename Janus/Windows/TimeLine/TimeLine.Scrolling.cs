/*
 * Lays out timeline items in rows, converts dates into fractional column positions, sizes the
 * timescale tiers and scroll bars, and handles scrolling and find/navigation for the TimeLine
 * control. When the bottom tier changes, GetTimeScaleTierRange recalculates the tier heights and
 * m_TickSize. ResizeUI then uses m_TickSize and m_ColumnWidth to set the scroll ranges, the pixel
 * shift m_Left and m_LastDate. RenderItems places each group's items into rows using
 * GetItemLeftPosition and MeasureString. Most change notifications only set flags such as
 * m_DoResize or m_NeedToUpdateItemsFromLayout and call Invalidate. Timescale edits can be batched
 * between SuspedTimescaleValidation and ResumeTimescaleValidation, which rolls back and throws if
 * the tiers are out of order.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.TimeLine.Internal;

namespace Janus.Windows.TimeLine
{
	#region TimeLine

	public partial class TimeLine
	{	
	
    #region Private Events

        /// <summary>
        /// Places one group's items into rows, first fit: each item goes into the first existing
        /// slot whose right edge is at or before the item's left position; otherwise a new slot and
        /// a new LayoutRow are created. All positions are in column units. Left comes from
        /// GetItemLeftPosition, and right is the larger of left + text width / column width and
        /// left + duration in days. Example: a slot whose right edge is 3.5 takes an item at left
        /// 4, but an item at left 3 opens a new row. The group row's item count is set to the
        /// number of rows created here.
        /// </summary>
        private void RenderItems(LayoutNodeCollection nodes, Graphics g, LayoutRow groupRow, int groupIndex)
        {
            // Date range ticks are regenerated once, before any position is computed. The flag is
            // then cleared, so later calls skip the regeneration until the bottom tier changes
            // again.
            if(m_BottomTierChanged)
            {
                GenerateDateRangeTicks();            
                m_BottomTierChanged = false;
            }
            
			int rows = 0;
			// Holds one slot per row created in this call, each tracking that row's rightmost
			// occupied position. The set is local, so items from different groups never share a
			// slot.
			RowSlotSet TempRowSet = new RowSlotSet();
			// Pixel text widths are divided by this value to turn them into the same column units
			// as left and duration.
			float ItemWidth = m_ColumnWidth;
			StringFormat text_format = new StringFormat();
			text_format.LineAlignment = StringAlignment.Center;
            text_format.FormatFlags |= StringFormatFlags.NoWrap;        // Disables character wrapping inside the items
            text_format.FormatFlags |= StringFormatFlags.MeasureTrailingSpaces;
           
			
            double left;
            string strTemp = "";
            // Base style passed to MeasureString for cascading item and condition styles; its
            // resources are released at the end of the method.
            TimeLineFormatStyle cell_style = new TimeLineFormatStyle(m_DefaultFormatStyle);

            // When this is true, the first existing slot accepts every later item regardless of
            // overlap, so this group never gets more than one row.
            bool is_most_detail_tier_in_list_view = ShowLastGroupAsRowHeader && Groups.Count > 0 && !groupRow.IsListView();
            // When true, each new row gets a group row header, and after the loop only the group's
            // first row keeps header bounds, which span all of its rows.
            bool is_most_detail_tier_in_cal_view  = ShowLastGroupAsRowHeader && m_RowHeaderGroups.Count > 0;
            
            // Index in m_Layout where this group's rows begin; the header pass after the loop uses
            // it to address only these rows.
            int first_row = m_Layout.Count;
			foreach(LayoutNode itemNode in nodes)
			{
                TimeLineItem item = itemNode.GetItem();
                item.GroupIndex = groupIndex;
                object start = (object) item.StartTime;
                DateTime end = item.EndTime;
				
				if (start != System.DBNull.Value)
				{
						// If the cast below fails, start_time stays DateTime.MinValue, which
						// GetItemLeftPosition maps to 0 because it is not after the origin.
						DateTime start_time = System.DateTime.MinValue;
					    try {
						    start_time = (System.DateTime)start;
					    } catch {}
					    
					    left = GetItemLeftPosition(m_OriginDate, start_time);
                        				    	
					    // Text is only formatted when column width calculation is on. Otherwise
					    // strTemp keeps its earlier value (empty at first), and that value is what
					    // gets measured.
					    if (m_CalculateColumnWidth == true )
					    {
						    strTemp = GetFullFormattedString(item);                      
					    }
					    
					    // Check if the item fits on the same row with any other items
					    // if so, place it there, otherwise create a row and add it.
					    bool addRow = true;
					    // Slots are tried in creation order, so an item lands in the lowest-index
					    // row that has room.
					    foreach(RowSlot node in TempRowSet)
					    {   
                            if ( is_most_detail_tier_in_list_view || node.GetRight() <= left )
						    {
							    addRow = false;
							    double duration = GetItemDurationInDays(start_time, end);
                                // The right edge is set to the text extent and then widened to the
                                // duration extent if that is longer. Example: left 2 with 90 px of
                                // text in 30 px columns gives 5; a 4-day duration gives 6, so the
                                // right edge is 6.
                                node.SetRight(left + MeasureString( g, strTemp, item, text_format, cell_style) / ItemWidth);
							    item.DurationDays = duration;
							    if (duration + left  > node.GetRight())
							    {
								    node.SetRight(duration + left);
							    }
                                
							    // Left, Right and RowIndex record the placement in column units
							    // plus the slot index; FindPrev and FindTop later compare RowIndex
							    // when start times are equal.
							    item.Right = node.GetRight();
							    item.Left = left;
							    item.RowIndex = node.GetRowIndex();
							    break;
						    }
					    }

					    // If the item couldn't be placed in a row, create a new row.
					    if (addRow)
					    {
						    // Only newly created rows are counted, and this count becomes the
						    // group row's item count.
						    rows++;
                            // One LayoutRow of type Item is appended to m_Layout for each new
                            // slot, linked to this group's index and parent row.
                            LayoutRow rowHeader = new LayoutRow(
                                LayoutRowType.Item,
                                groupIndex,
                                groupRow 
                                );
                            
                            // Set the RowHeader
                            if (is_most_detail_tier_in_cal_view && groupRow != null)
                            {
                                // Looks up the header for this group index among the group row
                                // node's items.
                                TimeLineGroupRow layout_group_item_row = GetGroupRow(groupRow.GetNode().GetGroupItems(), groupIndex);
                                rowHeader.SetGroupRow(layout_group_item_row);
                            }
							
							RowSlot newTimeLineRow = TempRowSet.NewSlot();
							double duration = GetItemDurationInDays(start_time, end);

							newTimeLineRow.SetRight(left + MeasureString( g, strTemp, item, text_format, cell_style) / ItemWidth);
							item.DurationDays = duration;
							if (duration + left  > newTimeLineRow.GetRight())
							{
								newTimeLineRow.SetRight(duration + left);
							}
							item.Right = newTimeLineRow.GetRight();
							item.Left = left;
							item.RowIndex = newTimeLineRow.GetRowIndex();
                            
							// Rows are appended in the order their slots are created, so this
							// group's rows form a contiguous run starting at first_row.
							m_Layout.AddRow( rowHeader );
					    }

				}
			}
			// The first row of the group gets header bounds at the group's horizontal offset. Its
			// height covers every row created here at m_RowHeight each, minus one pixel per shared
			// border. Example: 3 rows of height 20 give 60 - 2 = 58. The remaining rows get empty
			// bounds.
			if (is_most_detail_tier_in_cal_view)
			{
				LayoutRow rowHeader2;
				rowHeader2 = m_Layout.RowAt(first_row);
				int width2 = RowHeaderWidth;
				// Each group occupies m_TotalColumnWidth pixels across, so group 2's header starts
				// two group widths right of the client left edge.
				int left2 = ClientRectangle.Left + m_TotalColumnWidth * groupIndex;
				Rectangle rect2 = new Rectangle(left2, 0, width2, m_RowHeight * (m_Layout.Count - first_row) - (m_Layout.Count - (first_row + 1)));
				rowHeader2.SetBounds(rect2);
				
				for (int i = first_row + 1; i < m_Layout.Count; i++ )
				{
					LayoutRow rowHeader3 = m_Layout.RowAt(i);
					rowHeader3.SetBounds(Rectangle.Empty);
				}
			}
            
			groupRow.SetItemCount(rows);
			// Releases the font resources of the base style copy made at the start.
			cell_style.DisposeResources();
		}
#endregion

#region Private Properties

        /// <summary>
        /// Returns ItemSizeMode unchanged; MeasureString reads it to choose between the fixed width
        /// and a measured width.
        /// </summary>
        private ItemSizeMode RealItemSizeMode
        {
            get
            {
                return this.ItemSizeMode;
            }
        }

#endregion

#region Private functions

        /// <summary>
        /// Returns an item's width in pixels. In Default size mode this is the fixed
        /// m_DefaultItemWidth. Otherwise it is the icon width, plus 2 px when icons exist, plus the
        /// text width measured with the cascaded font, plus 4 px. Example: 16 px of icons and 50 px
        /// of text give 16 + 2 + 50 + 4 = 72.
        /// </summary>
        private float MeasureString(Graphics g, string text, TimeLineItem item, StringFormat format, TimeLineFormatStyle style)
        {
            // In the default size mode every item gets the fixed item width
			if (RealItemSizeMode == ItemSizeMode.Default)
			{
				return m_DefaultItemWidth;
			}
            
			float TempWidth = 0.0f;

            // Add up the width of the icons
			TempWidth += GetIconsWidth(item);
            
            // If item is showing icons, add two pixels for padding
			if(TempWidth > 0.0f)
			{
				TempWidth += 2.0f;
			}
            
            // Check the styles applied to this item
			TimeLineFormatStyle best_style = style;
			// The item's own style is cascaded only when it sets a font, because only the font
			// affects the measured width.
			if (!item.FormatStyle.IsFontEmpty)
            {
                best_style = best_style.GetCascadedStyleCopy(item.FormatStyle);
            }

			TimeLineFormatStyle best_appearance = best_style;
            // Matching conditions are applied in collection order, so later conditions override
            // earlier ones.
            foreach (TimeLineFormatCondition condition in m_FormatConditions)
            {
                if (condition.Enabled && condition.Evaluate(item))
                {
                    if (condition.AllowMerge)
                    {
                        best_appearance = best_appearance.GetCascadedStyleCopy(condition.FormatStyle);
                    }
                    else
                    {
                        // A non-merging condition restarts from the item-level style, which drops
                        // the effect of any earlier matching conditions.
                        best_appearance = best_style.GetCascadedStyleCopy(condition.FormatStyle);
                    }
                }
            }

            // With width 0 and NoWrap in the format, the text is measured on a single line; 4 px
            // of margin is added.
            TempWidth += g.MeasureString(text, best_appearance.GetRealFont(this.Font), 0, format).Width + 4;
			
			best_appearance.DisposeResources();
            best_style.DisposeResources();
            
			return TempWidth;
        }

        /// <summary>
        /// Converts a date into a fractional column offset from origin; any date at or before
        /// origin gives 0. The Year, Month and Week cases work from calendar fields, while the
        /// other intervals divide the elapsed seconds by m_TickSize. The result shares its units
        /// with item Left and Right and with the visible range bounds set in ResizeUI.
        /// </summary>
        private double GetItemLeftPosition(DateTime origin, DateTime date)
        {
            if (date <= origin)
                return 0;

            double left = 0;
            switch (BottomTier.Interval)
            {
                case TimeLineInterval.Year:
                    
                    // Example for Year with Count 1: three whole years later, on day 100 versus
                    // the origin's day 40 in a non-leap year, gives 3 + 60/365 ≈ 3.164. With Count
                    // 2 the result is halved.
                    left = (double) ( date.Year - origin.Year ) / BottomTier.Count;
                    
                    double daysDiff = (double)date.DayOfYear - (double)origin.DayOfYear;
                    
                    // The day fraction uses the length of the target date's year, whether 365 or
                    // 366 days.
                    if (DateTime.IsLeapYear(date.Year))
                    {
                        left += daysDiff / 366d / BottomTier.Count;
                    }
                    else
                    {
                        left += daysDiff / 365d / BottomTier.Count;
                    }

                    break;
                case TimeLineInterval.Month:
                    // The origin is snapped to the 1st of its month, so origin.Day is always 1
                    // below and the day fraction is (date.Day - 1) / days in the date's month.
                    origin = new DateTime(origin.Year, origin.Month, 1);

                    left = date.Year - origin.Year;
                    left *= 12d / m_BottomTier.Count;
                    // Total months = year difference × 12 + month difference, divided by Count.
                    // Example: 14 months later on day 16 of a 30-day month with Count 1 gives 14 +
                    // 15/30 = 14.5.
                    left += (double)( date.Month - origin.Month ) / m_BottomTier.Count;

                    int daysInMonth = DateTime.DaysInMonth(date.Year, date.Month);
                    int daysDiff2 = date.Day - origin.Day;
                    left += (double)daysDiff2 / daysInMonth / m_BottomTier.Count;
                    break;
                case TimeLineInterval.Week:
                    origin = origin.Date;
                    TimeSpan diffWeeks = date.Date.Subtract(origin.Date);
                    // After GetTimeScaleTierRange sets m_TickSize to 604800 × Count, m_TickSize /
                    // 7 equals 86400 × Count, so this reduces to days / (7 × Count). Example: 21
                    // days with Count 1 gives 3 columns.
                    left = (diffWeeks.TotalDays / 7d) * (86400d / (m_TickSize / 7d));
                    // The time-of-day difference is added so that partial days count; it is
                    // negative when the date's time is earlier than the origin's.
                    left += ((date.TimeOfDay.TotalDays - origin.TimeOfDay.TotalDays) / 7d) * (86400d / (m_TickSize / 7d));
                    break;
                default:
                    // Day, Hour, Minute and Second all reduce to elapsed seconds / m_TickSize.
                    // Example: 1.5 days is 129600 s, and with Hour × 2 (m_TickSize 7200) that
                    // gives 18 columns.
                    TimeSpan diff = date.Date.Subtract(origin.Date);
                    left = diff.TotalDays * (86400d / m_TickSize);
                    left += (date.TimeOfDay.TotalDays - origin.TimeOfDay.TotalDays) * (86400d / m_TickSize);
                    break;
            }
            return left;
        }

        /// <summary>
        /// Sets each tier's height to its font height + 14, or 0 for a hidden tier, and sets the
        /// header height to the sum of the three. The width of "W" is stored from the top tier
        /// (three tiers) or the middle tier (two tiers) in m_TimescaleTextWidth, and from the
        /// bottom tier in m_TimescaleWidth. Only when the bottom tier has changed does it recompute
        /// the ticks and m_TickSize and request a relayout.
        /// </summary>
        private void GetTimeScaleTierRange(Graphics g)
        {
            if ( m_TimescaleTiers == TimescaleTiers.ThreeTiers )
            {
                TopTier.Height = (int)(m_TopTier.Font.GetHeight(g)) + 14;
                
                //Adding some more width for top tier
                m_TimescaleTextWidth = (int) g.MeasureString("W", m_TopTier.Font, 0).Width ;
            }
            else
            {
                TopTier.Height = 0;
            }
            
            // The middle tier is shown for both two and three tiers; only one tier hides it.
            if (m_TimescaleTiers != TimescaleTiers.OneTier)
            {
                MiddleTier.Height = (int)(m_MiddleTier.Font.GetHeight(g)) + 14;
                if (this.TimescaleTiers == TimescaleTiers.TwoTiers)
                {
                    m_TimescaleTextWidth = (int) g.MeasureString("W", MiddleTier.Font, 0).Width;
                }
            }
            else
            {
                MiddleTier.Height = 0;
            }
            BottomTier.Height = (int)(m_BottomTier.Font.GetHeight(g)) + 14;
            m_TimescaleWidth = (int)g.MeasureString("W", BottomTier.Font, 0).Width;

            base.HeaderHeight = TopTier.Height +  MiddleTier.Height + BottomTier.Height;
            
            // Cleared on every call, because the header tiers have just been re-measured.
            m_TopTierChanged = false;
            if (BottomTier.HasChanged == true)
            {
                // Correct the Datetimes
                if (BottomTier.Interval == TimeLineInterval.Day)
                {
                    // For a Day scale, the start is snapped to midnight and the end is rounded up
                    // to the next midnight only when it has a time part. Example: an end at 10:00
                    // becomes 00:00 of the next day, while an end exactly at midnight stays as it
                    // is.
                    m_RealDateRange.Start = m_RealDateRange.Start.Date;
                    if (m_RealDateRange.End.TimeOfDay != TimeSpan.Zero)
                    {
                        m_RealDateRange.End = m_RealDateRange.End.Date.AddDays(1);
                    }
                }
                // Tick calculation runs before m_TickSize is reset below, so at this point
                // m_TickSize still holds its previous value.
                CalculateTimescaleTicks(g);            
                
                switch (BottomTier.Interval)
                {
                    case TimeLineInterval.Hour:
                        m_TickSize = 3600;
                        break;
                    case TimeLineInterval.Day:
                        m_TickSize = 86400;
                        break;
                    case TimeLineInterval.Week:
                        m_TickSize = 604800;
                        break;
                    case TimeLineInterval.Second:
                        m_TickSize = 1;
                        break;
                    case TimeLineInterval.Minute:
                        m_TickSize = 60;
                        break;
                    // For Year and Month, FirstDate is also reset to midnight of the real start
                    // date. The position and last-date code here works from calendar fields for
                    // these intervals rather than from m_TickSize.
                    case TimeLineInterval.Year:
                    case TimeLineInterval.Month:
                        FirstDate = m_RealStartDate.Date;
                        m_TickSize = 86400;
                        break;
                }
                
                // m_TickSize becomes the number of seconds per bottom-tier column. Example: Hour
                // with Count 4 gives 3600 × 4 = 14400.
                m_TickSize *= BottomTier.Count;
                m_EndDate = m_RealDateRange.End;
                
                // Both calls only set flags and invalidate. HasChanged is cleared afterwards so
                // this block runs once per bottom tier change.
                UpdateItems_From_Layout();
                m_CellsNeedsToBeUpdated();
                
                BottomTier.HasChanged = false;
            }
        }
        
        /// <summary>
        /// Stacks the visible tiers from the client top down, each at full client width with a 1 px
        /// gap between tiers; hidden tiers get empty bounds. Example: top and middle tiers of
        /// height 30 put the bottom tier at top + 62.
        /// </summary>
        private void Validate_Layout()
        {
            int top = ClientRectangle.Top;
            int left = ClientRectangle.Left;
            
            if (m_TimescaleTiers == TimescaleTiers.ThreeTiers)
            {
                TopTier.Bounds = new Rectangle(left, top, ClientRectangle.Width, TopTier.Height);
                top += TopTier.Height + 1;
            }
            else
            {
                TopTier.Bounds = Rectangle.Empty;
            }
            
            if (m_TimescaleTiers != TimescaleTiers.OneTier)
            {
                MiddleTier.Bounds = new Rectangle(left, top, ClientRectangle.Width, MiddleTier.Height);
                top += m_MiddleTier.Height + 1;
            }
            else
            {
                MiddleTier.Bounds = Rectangle.Empty;
            }
            
            BottomTier.Bounds = new Rectangle(left, top, ClientRectangle.Width, BottomTier.Height);
        }
        
        //This is what happens when TimeLine gets resized.
        private void ResizeUI(Graphics g)
        {
            // The horizontal bar is shown first. The number of rows that fit is (client height -
            // header height) / (row height - 1), because neighbouring rows share a one-pixel
            // border. Example: 400 px high, 60 px header and rows of 21 px give 340 / 20 = 17
            // rows.
            base.HScrollVisible = true;
            Validate_Layout();
            
            if(m_Rows != null && m_Rows.Count > 0)
            {
                // The current value passed in is m_BottomRow's index, so m_BottomRow must be set
                // whenever m_Rows has rows.
                UpdateVerticalScrollProperties(0, m_Rows.Count - 1, (this.ClientRectangle.Height - this.HeaderHeight) / (m_RowHeight - 1), m_BottomRow.GetRowIndex());
            }
            else
            {
                UpdateVerticalScrollProperties(0, 0, (ClientRectangle.Height - this.HeaderHeight)/ (m_RowHeight - 1), 0);
            }
            
            // If the vertical bar's visibility does not match whether all rows fit, the bar is
            // toggled and the method restarts, so the rest runs with the client area the bar
            // actually leaves.
            if ( m_Rows == null || (ClientRectangle.Height - this.HeaderHeight) / (m_RowHeight - 1) >= m_Rows.Count )
            {
                if (VScrollVisible)
                {
                    base.VScrollVisible = false;
                    ResizeUI(g);
                    return;
                }
            }
            else
            {
                if (!VScrollVisible)
                {
                    base.VScrollVisible = true;
                    ResizeUI(g);
                    return;
                }
            }
            
			
            // Column offset of the visible start from the origin, in the same units as item Left.
            m_LeftColumnWidth = GetItemLeftPosition(m_OriginDate, m_RealStartDate);
            // Integer division drops any partial column at the right edge.
            int visible_columns = ClientRectangle.Width / m_ColumnWidth;
            m_Left = ClientRectangle.Left;
            // The gap between m_RealStartDate and maxStart, converted to pixels, is subtracted
            // from m_Left below, so drawing begins partway into a column.
            DateTime maxStart = GetStartFromEnd(m_RealStartDate, BottomTier.Interval, BottomTier.Count);

            switch (BottomTier.Interval)
            {
                // Second Timescale
                case TimeLineInterval.Second:
                    // A value of -1 marks the horizontal position as not yet set. The first resize
                    // seeds it from the visible column count and sets the range and large change
                    // to 11, and later resizes keep the scrolled value. Example: 10 visible
                    // columns give (120 + 5) × 11 = 1375.
                    if (m_HorizontalRange == -1)
                    {
                        m_HorizontalRange = (120 + visible_columns / 2) * 11;
                        HorizontalScroll.SetRange(11);
                        HorizontalScroll.SetLargeChange(11);
                    }
                    UpdateHorizontalScrollProperties(0, 180 + visible_columns, ClientRectangle.Width / m_ColumnWidth, m_HorizontalRange);

                    if (maxStart != m_RealStartDate)
                    {
                        // The gap in seconds is converted to columns via m_TickSize and then to
                        // pixels. Example: a 30 s gap with a 60 s tick and 40 px columns shifts
                        // m_Left 20 px to the left.
                        m_Left -= (float)m_RealStartDate.Subtract(maxStart).TotalSeconds / m_TickSize * m_ColumnWidth;
                    }
                    else
                    {
                        // Only the Seconds component (0–59) of the start time is used here, not
                        // the full time of day.
                        m_Left -= (float)m_RealStartDate.TimeOfDay.Seconds / (float)m_TickSize * m_ColumnWidth;
                    }                   
                    break;

                // Minute Timescale
                case TimeLineInterval.Minute:
                    if (m_HorizontalRange == -1)
                    {
                        m_HorizontalRange = (120 + visible_columns / 2) * 11;
                        HorizontalScroll.SetRange(11);
                        HorizontalScroll.SetLargeChange(11);
                    }
                    UpdateHorizontalScrollProperties(0, 180 + visible_columns, ClientRectangle.Width / m_ColumnWidth, m_HorizontalRange);

                    if (maxStart != m_RealStartDate)
                    {
                        m_Left -= (float)m_RealStartDate.Subtract(maxStart).TotalSeconds / m_TickSize * m_ColumnWidth;
                    }
                    else
                    {
                        m_Left -= (float)m_RealStartDate.TimeOfDay.Seconds / (float)m_TickSize * m_ColumnWidth;
                    }
                    break;

                // Hour Timescale
                case TimeLineInterval.Hour:
                    if (m_HorizontalRange == -1)
                    {
                        m_HorizontalRange = (77 + visible_columns / 2) * 11;
                        HorizontalScroll.SetRange(11);
                        HorizontalScroll.SetLargeChange(11);
                    }
                    UpdateHorizontalScrollProperties(0, 154 + visible_columns , ClientRectangle.Width / m_ColumnWidth, m_HorizontalRange);
                    if (maxStart != m_RealStartDate)
                    {
                        m_Left -= (float)m_RealStartDate.Subtract(maxStart).TotalSeconds / m_TickSize * m_ColumnWidth;
                    }
                    else
                    {
                        // Uses the minutes and seconds within the hour, converted to seconds, as
                        // the fraction of an hour tick.
                        m_Left -= (float)(m_RealStartDate.TimeOfDay.Minutes * 60 + m_RealStartDate.TimeOfDay.Seconds) / (float)m_TickSize * m_ColumnWidth;
                    }
                    break;

                // Month Timescale
                case TimeLineInterval.Month:
                    if (m_HorizontalRange == -1)
                    {
                        m_HorizontalRange =  12 + ( visible_columns/2 );

                        HorizontalScroll.SetRange(11);
                        HorizontalScroll.SetLargeChange(11);
                    }
                    UpdateHorizontalScrollProperties(0, 24 + visible_columns, ClientRectangle.Width / m_ColumnWidth, m_HorizontalRange );
                    // The day-of-month shift below divides one column by this month length.
                    int daysInThisMonth = DateTime.DaysInMonth( FirstDate.Year, FirstDate.Month );

                    // Whole months between maxStart and the real start are converted to pixels;
                    // the day-of-month shift is then applied in every case.
                    if (maxStart.Month != m_RealStartDate.Month || maxStart.Year != m_RealStartDate.Year)
                    {
                        m_Left -= (float) ((float)((m_RealStartDate.Year - maxStart.Year) * 12) * (float)m_ColumnWidth) / m_BottomTier.Count;
                        m_Left -= (float) ((float)(m_RealStartDate.Month - maxStart.Month) * (float)m_ColumnWidth) / m_BottomTier.Count;
                    }
                    // Example: day 16 in a 30-day month with 60 px columns and Count 1 shifts
                    // m_Left 15 × 2 = 30 px.
                    m_Left -= (m_RealStartDate.Day - 1) * ((float)m_ColumnWidth / (float)daysInThisMonth) / BottomTier.Count;
                    break;

                // Week Timescale
                case TimeLineInterval.Week:
                    if (m_HorizontalRange == -1)
                    {
                        m_HorizontalRange = (23 + visible_columns / 2) * 11;
                        HorizontalScroll.SetRange(11);
                        HorizontalScroll.SetLargeChange(11);
                    }
                    UpdateHorizontalScrollProperties(0, 46 + visible_columns, ClientRectangle.Width / m_ColumnWidth, m_HorizontalRange);
                    // Unlike the other time-based scales, Week always applies the gap to maxStart,
                    // even when it is zero.
                    m_Left -= (float)m_RealStartDate.Subtract(maxStart).TotalSeconds / m_TickSize * m_ColumnWidth;
                    break;
                
                // Year Timescale
                case TimeLineInterval.Year:
                    if (m_HorizontalRange == -1)
                    {
                        m_HorizontalRange = 12 + ( visible_columns/2 );
                        HorizontalScroll.SetRange(11);
                        HorizontalScroll.SetLargeChange(11);
                    }

                    // For Year, the visible count argument is the client width divided by 300
                    // rather than by m_ColumnWidth.
                    UpdateHorizontalScrollProperties(0, 24 + visible_columns, ClientRectangle.Width / 300, m_HorizontalRange);

                    if (maxStart.Year != m_RealStartDate.Year)
                    {
                        m_Left -= (float)((float)(m_RealStartDate.Year - maxStart.Year) * (float)m_ColumnWidth) / m_BottomTier.Count;
                    }
                    
                    // The day-of-year fraction depends on leap years in the same way as
                    // GetItemLeftPosition, so item positions and the scroll shift agree.
                    if (DateTime.IsLeapYear(m_RealStartDate.Year))
                    {
                        m_Left -= (m_RealStartDate.DayOfYear - 1) * (m_ColumnWidth / 366f) / m_BottomTier.Count;
                    }
                    else
                    {
                        m_Left -= (m_RealStartDate.DayOfYear - 1) * (m_ColumnWidth / 365f) / m_BottomTier.Count;
                    }
                    break;

                // Day (Default) Timescale
                case TimeLineInterval.Day:
                    if (m_HorizontalRange == -1)
                    {
                        m_HorizontalRange = (41 + visible_columns / 2) * 11;
                        HorizontalScroll.SetRange(11);
                        HorizontalScroll.SetLargeChange(11);
                    }
                    UpdateHorizontalScrollProperties(0, 82 + visible_columns, ClientRectangle.Width / m_ColumnWidth, m_HorizontalRange);
                    if (maxStart != m_RealStartDate)
                    {
                        m_Left -= (float)m_RealStartDate.Subtract(maxStart).TotalSeconds / m_TickSize * m_ColumnWidth;
                    }
                    else
                    {
                        // Day uses the full time of day. Example: a start at 06:00 with m_TickSize
                        // 86400 and 48 px columns shifts m_Left 12 px.
                        m_Left -= (float)m_RealStartDate.TimeOfDay.TotalSeconds / m_TickSize * m_ColumnWidth;
                    }
                    break;
            }

			// Year and Month add whole units equal to visible columns × Count, truncated, plus
			// one; other intervals add (visible columns + 1) ticks in seconds. Example: 500 px
			// wide with 50 px columns and Count 2 on Month gives 21 months; on Hour × 1 it gives
			// 11 × 3600 s.
			if ( BottomTier.Interval == TimeLineInterval.Year )
            {
                m_LastDate = m_RealStartDate.AddYears((int) ((float)ClientRectangle.Width / (float)m_ColumnWidth * BottomTier.Count) +1);
            }
            else if (BottomTier.Interval == TimeLineInterval.Month)
            {
                m_LastDate = m_RealStartDate.AddMonths( (int) ((float)ClientRectangle.Width / (float)m_ColumnWidth * BottomTier.Count) +1);
            }
            else
            {
                m_LastDate = m_RealStartDate.AddSeconds ( (double) ((float)((float)ClientRectangle.Width / (float)m_ColumnWidth) * m_TickSize + m_TickSize));
            }

            // The horizontal bar is hidden only when the view already spans everything from
            // MinDate to MaxDate.
            if (FirstDate <= MinDate && m_LastDate >= MaxDate)
            {
                base.HScrollVisible = false;
            }
            else
            {
                base.HScrollVisible = true;
            }
            
            // Together with m_LeftColumnWidth, this brackets the visible range in the same column
            // units as item Left and Right.
            m_RightColumnWidth = GetItemLeftPosition(m_OriginDate, m_LastDate);
            RefreshVisibleRange();

            //Fix the bounds for the EditControl
            if (EditedItem != null && m_ItemEditor != null)
            {
                // The editor is clipped to the edited item's group area on the left and to the
                // client area on the right, and its edge flags record which sides were cut.
                // Example: with the group starting at 101, bounds at X 80 with width 60 become X
                // 101 with width 39.
                Rectangle theBounds = RectangleHelper.ToRectangle(m_EditedItem.DisplayBounds);
                int groupOffset = ClientRectangle.Left + m_TotalColumnWidth * m_EditedItem.GroupIndex + 1;
                if (theBounds.X < groupOffset)
                {
                    int offset = groupOffset - theBounds.X;
                    m_ItemEditor.LeftEdgeVisible = false;
                    theBounds.Width = theBounds.Width - offset;
                    theBounds.X = groupOffset;
                }
                else
                {
                    m_ItemEditor.LeftEdgeVisible = true;
                }
                if (theBounds.Right > ClientRectangle.Right)
                {
                    int right_offset = theBounds.Right - ClientRectangle.Right;
                    m_ItemEditor.RightEdgeVisible = false;
                    theBounds.Width = theBounds.Width - right_offset;
                }
                else
                {
                    m_ItemEditor.RightEdgeVisible = true;
                }
                m_ItemEditor.Bounds = theBounds;
            }
            
            // Marks the pending resize request as handled.
            m_DoResize = false;
        }
        
        /// <summary>
        /// Only flags a relayout of items and invalidates; the relayout itself is not done here.
        /// </summary>
        internal void UpdateItems_From_Layout()
        {
            m_NeedToUpdateItemsFromLayout = true;
            Invalidate();
        }

        /// <summary>
        /// Applies only when data is bound and not initialising. It clears the layout and, unless a
        /// reload from the source is pending, rebuilds the group rows from the root's children with
        /// a temporary Graphics and then updates the date range. A resize is always requested.
        /// </summary>
        internal void UpdateGroups_From_Source()
        {
            if(m_DataIsBound && !m_IsInitializing)
            {
                if(m_Layout != null)
                {
                    m_Layout.Clear();
                }
                if(!m_NeedToUpdateItemsFromSource && m_RootNode != null)
                {
                    // A Group row wrapping the root node with no parent row, used as the parent
                    // row for the top-level groups.
                    LayoutRow fakeRow = new LayoutRow(LayoutRowType.Group, m_RootNode, (LayoutRow) null); 
                    Graphics g = this.CreateGraphics();
                    
                    UpdateGroups_From_Source(g, m_RootNode.GetChildNodes(), fakeRow);
                    UpdateDateRange();                
                    
                    g.Dispose();
					g = null;
                }
				// Any pending item relayout is dropped, since the layout was cleared above.
				m_NeedToUpdateItemsFromLayout = false;
            }
            m_DoResize = true;
            Invalidate();
        }

		/// <summary>
		/// Flags a reload of items from the data source and requests a resize.
		/// </summary>
		internal void UpdateItems_From_Source()
        {
            m_NeedToUpdateItemsFromSource = true;
            m_CellsNeedsToBeUpdated();
        }

        /// <summary>
        /// Mirrors field collection changes onto the unbound table's columns, only in unbound mode
        /// with a table present. Columns are keyed by the field's DataMember; Add uses the field
        /// Type and Clear resets all columns.
        /// </summary>
        internal void UpdateBoundItems(TimeLineField f, CollectionAction action)
        {
            if (this.UnboundMode && m_UnboundTable != null)
            {
                switch (action)
                {
                    case CollectionAction.Add:
                        m_UnboundTable.Columns.Add(f.DataMember, f.Type);
                        break;
                    case CollectionAction.Remove:
                        m_UnboundTable.Columns.Remove(f.DataMember);
                        break;
                    case CollectionAction.Clear:
                        ResetUnboundColumns();
                        break;
                }
            }
        }

        /// <summary>
        /// Turns validation off and snapshots the tier count and each tier's interval values so
        /// that ResumeTimescaleValidation can roll back. It should be paired with a later
        /// ResumeTimescaleValidation call.
        /// </summary>
        public void SuspedTimescaleValidation()
        {
            m_TimescaleValidationEnabled = false;
            StoreCurrentScaleValues();
        }

        /// <summary>
        /// Validation is re-enabled before the check and stays enabled even when the call throws.
        /// On failure, every tier is restored to the snapshot before the ArgumentException is
        /// raised; on success, the top tier is flagged as changed for a resize.
        /// </summary>
        public void ResumeTimescaleValidation()
        {
            m_TimescaleValidationEnabled = true;

            if (ValidateTimescale(m_TimescaleTiers) == false)
            {
                ResetToStoreValues();
                throw new ArgumentException("An upper tier has less time per tick than one of the tiers below it.");
            }
            EnsureTopTierChanged();
        }

        private void StoreCurrentScaleValues()
        {
            m_StoredTimescaleTiers = m_TimescaleTiers;
            m_TopTier.StoreCurrentIntervalValues();
            m_MiddleTier.StoreCurrentIntervalValues();
            m_BottomTier.StoreCurrentIntervalValues();
        }

        private void ResetToStoreValues()
        {
            m_TimescaleTiers = m_StoredTimescaleTiers;
            m_TopTier.ResetStoredIntervalValues();
            m_MiddleTier.ResetStoredIntervalValues();
            m_BottomTier.ResetStoredIntervalValues();
        }


        internal void EnsureTopTierChanged()
        {
            m_TopTierChanged = true;
            m_CellsNeedsToBeUpdated();
        }

        /// <summary>
        /// Returns true while validation is off, while initialising, or with one tier. Otherwise
        /// the bottom tier must not be longer than the middle tier, and with three tiers the middle
        /// tier must not be longer than the top tier.
        /// </summary>
        internal bool ValidateTimescale(TimescaleTiers tiers)
        {
            if (m_TimescaleValidationEnabled && !m_IsInitializing && this.TimescaleTiers != TimescaleTiers.OneTier)
            {
                if(ValidateTierScale(BottomTier, MiddleTier))
                {
                    if (this.TimescaleTiers == TimescaleTiers.ThreeTiers)
                    {
                        if(ValidateTierScale(MiddleTier, TopTier))
                        {
                            return true;
                        }
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        // Checks that the upper tier spans at least as much time per tick as the lower tier
        internal bool ValidateTierScale(Timescale lowerTier, Timescale upperTier)
        {
            int lowerSeconds = 0;       // Lower tier duration
            int upperSeconds = 0;       // Upper tier duration

            // Tick lengths in seconds treat a month as 28 days (2419200) and a year as 365 days
            // (31536000). Example: Day × 7 and Week × 1 are both 604800, so they pass. Counts must
            // keep these products within int range, which for Year means at most 68.
            switch(lowerTier.Interval)
            {
                    case TimeLineInterval.Second:
                        lowerSeconds = lowerTier.Count;
                    break;
                    case TimeLineInterval.Minute:
                        lowerSeconds = 60 * lowerTier.Count;
                    break;
                    case TimeLineInterval.Hour:
                        lowerSeconds = 3600 * lowerTier.Count;
                    break;
                    case TimeLineInterval.Day:
                        lowerSeconds = 86400 * lowerTier.Count;
                    break;
                    case TimeLineInterval.Week:
                        lowerSeconds = 604800 * lowerTier.Count;
                    break;
                    case TimeLineInterval.Month:
                        lowerSeconds = 2419200 * lowerTier.Count;
                    break;
                    case TimeLineInterval.Year:
                        lowerSeconds = 31536000 * lowerTier.Count;
                    break;
            }
            
            switch(upperTier.Interval)
            {
                    case TimeLineInterval.Second:
                        upperSeconds = upperTier.Count;
                    break;
                    case TimeLineInterval.Minute:
                        upperSeconds = 60 * upperTier.Count;
                    break;
                    case TimeLineInterval.Hour:
                        upperSeconds = 3600 * upperTier.Count;
                    break;
                    case TimeLineInterval.Day:
                        upperSeconds = 86400 * upperTier.Count;
                    break;
                    case TimeLineInterval.Week:
                        upperSeconds = 604800 * upperTier.Count;
                    break;
                    case TimeLineInterval.Month:
                        upperSeconds = 2419200 * upperTier.Count;
                    break;
                    case TimeLineInterval.Year:
                        upperSeconds = 31536000 * upperTier.Count;
                    break;
            }

            // Equal durations pass; only a strictly longer lower tier fails. An interval outside
            // the switches counts as 0 seconds.
            if (lowerSeconds > upperSeconds)
            {
                return false;
            }
            return true;
        }

        
        /// <summary>
        /// Sets m_DoResize and invalidates; most change paths in this class go through it.
        /// </summary>
        internal void m_CellsNeedsToBeUpdated()
        {
            m_DoResize = true;
            Invalidate();
        }
		
        /// <summary>
        /// Applies one item collection change to the control, and every action ends with
        /// UpdateItems_From_Layout. On Add from m_ItemDataView, a failing filter removes the item
        /// from that view; the item is then added to m_AllowAttachedItems and inserted either way.
        /// On Clear, editing ends and a reload from the source is flagged.
        /// </summary>
        internal void m_ApplyItemViewChange_to_Control(object sender, TimeLineItem item, CollectionAction action)
        {
            switch (action)
            {
                case CollectionAction.Add:
                    if (sender == (object)m_ItemDataView)
                    {
                        if(FilterConditionApplied != null && !FilterConditionApplied.Evaluate(item))
                        {
                            m_ItemDataView.Remove(item);
                        }
                        m_AllowAttachedItems.Add(item);
                    }
                    InsertFromView(item);
                    break;
                case CollectionAction.Change:
                    UpdateInView(item);
                    break;
                case CollectionAction.Remove:
					if (sender == (object)m_ItemDataView)
					{
						m_AllowAttachedItems.Remove(item);
					}
                    RemoveFromView(item);
                    m_CellsNeedsToBeUpdated();
                    // ViewIndex is reset only after RemoveFromView has run.
                    item.ViewIndex = -1;
                    break;
                case CollectionAction.Clear:
                    EditedItem = null;
                    UpdateItems_From_Source();
                    break;
            }
            UpdateItems_From_Layout();
        }


        /// <summary>
        /// Does nothing while an item is being edited or in unbound mode. When the scroll bar needs
        /// updating, one wheel notch moves FirstDate one column: later for a negative delta,
        /// earlier for a positive one, and not at all for zero. Year moves by the days in the start
        /// year, Month by the days in the start month, and other intervals by m_TickSize seconds.
        /// </summary>
        protected override void OnMouseWheel(MouseEventArgs e)
        {
            if (m_EditedItem == null && !m_UnboundMode)
            {
                base.OnMouseWheel(e);

                if (m_NeedToUpdateScrollBar == true)
                {
                    int scrollingIncrement = m_ColumnWidth;
                    int direction = 0;
                    if (e.Delta < 0)
                    {
                        direction = 1;
                    }
                    else if (e.Delta > 0)
                    {
                        direction = -1;
                    }

                    if (BottomTier.Interval == TimeLineInterval.Year)
                    {
                        float daysMove1 = direction * ((float)scrollingIncrement / (float) m_ColumnWidth);
                        // Year length comes from the current culture's calendar, while the Month
                        // case uses DateTime.DaysInMonth.
                        daysMove1 *= DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInYear(m_RealStartDate.Year);
                        FirstDate = m_RealStartDate.AddDays(daysMove1);
                    }
                    else if (BottomTier.Interval == TimeLineInterval.Month)
                    {
                        float daysMove = direction * ((float)scrollingIncrement / (float) m_ColumnWidth);
                        daysMove *= DateTime.DaysInMonth(m_RealStartDate.Year, m_RealStartDate.Month);
                        FirstDate = m_RealStartDate.AddDays(daysMove);
                    }
                    else
                    {
                        float seconds = direction * ((float)scrollingIncrement / (float)m_ColumnWidth * m_TickSize);
                        FirstDate = m_RealStartDate.AddSeconds(seconds);
                    }

                    // The bar is synced to the new FirstDate, and its value is stored in
                    // m_HorizontalRange so that the next resize keeps it.
                    HorizontalScroll.UpdateScrollBar();
                    m_HorizontalRange = HorizontalScroll.GetValue();
                }
            }
        }

        /// <summary>
        /// The Scroll methods do nothing while their bar is hidden; otherwise they add or subtract
        /// steps from the bar's current value.
        /// </summary>
        public void ScrollUp(int steps)
        {
            if(VerticalScroll.Visible == true)
                VerticalScroll.SetValue(VerticalScroll.GetValue() - steps);
        }

        public void ScrollDown(int steps)
        {
            if(VerticalScroll.Visible == true)
                VerticalScroll.SetValue(VerticalScroll.GetValue() + steps);
        }

        public void ScrollRight(int steps)
        {
            if(HorizontalScroll.Visible == true)
                HorizontalScroll.SetValue(HorizontalScroll.GetValue() + steps);
        }

        public void ScrollLeft(int steps)
        {
            if(HorizontalScroll.Visible == true)
                HorizontalScroll.SetValue(HorizontalScroll.GetValue() - steps);
        }

        /// <summary>
        /// Codes above 6 are treated as horizontal and the rest as vertical. If PrepareLayout
        /// returns false, the bars are put back (horizontal to m_HorizontalRange, vertical to
        /// m_BottomRow's index, or 0) and nothing moves. A vertical move shifts the editor and the
        /// text box items by (old index - new value) × (row height - 1) pixels. Example: moving
        /// from 5 to 8 with 21 px rows gives -60 px. Any exception is shown in a message box.
        /// </summary>
        protected override void OnScrollBarScroll(int scrollCode)
        {
            try
            {
                if (!PrepareLayout())
                {
                    switch (scrollCode)
                    {
                        // Horizontal scroll codes
                        case 7:
                        case 8:
                        case 12:
                            HorizontalScroll.SetPosition(m_HorizontalRange);
                            break;
                        default:
                            int offset = 0;
                            
                            if (m_BottomRow != null)
                            {
                                offset = m_BottomRow.GetRowIndex();
                            }
                            VerticalScroll.SetPosition(offset);
                            break;
                    }
                    return;
                }

                if (scrollCode > 6)
                {
                    // Manual horizontal scroll
                    if (scrollCode == 7)
                    {
                        // At either end of the range, the thumb is pushed one thumb size past that
                        // end and redrawn, before the value is stored.
                        if (HorizontalScroll.GetValue() == HorizontalScroll.GetMaximum())
                        {
                            HorizontalScroll.thumbPosition = HorizontalScroll.GetMaximum() + HorizontalScroll.GetThumbSize();
                            HorizontalScroll.Redraw_Scrollbar();
                        }

                        if (HorizontalScroll.GetValue() == HorizontalScroll.GetMinimum())
                        {
                            HorizontalScroll.thumbPosition = HorizontalScroll.GetMinimum() - HorizontalScroll.GetThumbSize();
                            HorizontalScroll.Redraw_Scrollbar();
                        }
                        m_HorizontalRange = HorizontalScroll.GetValue();
                    }
                    return;
                }

                // The pixel shift is computed from m_BottomRow's old index before m_BottomRow
                // moves to the new row, so m_BottomRow must not be null here.
                int movement = (m_BottomRow.GetRowIndex() - VerticalScroll.GetValue()) * (m_RowHeight - 1);
                m_BottomRow = (LayoutRow)m_Rows[VerticalScroll.GetValue()];

                if (m_ItemEditor != null)
                {
                    // The editor moves with the rows in both branches but is hidden once its top
                    // passes the client bottom or rises above the header.
                    if (m_ItemEditor.Top + movement > this.ClientRectangle.Bottom || m_ItemEditor.Top + movement < this.HeaderHeight)
                    {
                        m_ItemEditor.Visible = false;
                        m_ItemEditor.Top += movement;
                    }
                    else
                    {
                        m_ItemEditor.Top += movement;
                        m_ItemEditor.Visible = true;
                    }
                }

                if (m_TextBoxItems != null)
                {
                    foreach (TimeLineItem item in m_TextBoxItems)
                    {
                        item.DisplayBounds.Y += movement;
                    }
                }

                Invalidate();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.ToString());
            }
        }


        /// <summary>
        /// Scrolls to the earliest item starting at or after m_LastDate. Row headers are scanned
        /// from the last one back, stopping at the first whose node has no child groups. Such a
        /// header limits the search to its own children; a header with child groups limits it to
        /// that node's descendants in m_AllNodes. With no header, the root is the parent node.
        /// </summary>
        protected internal override void OnScrollFindNext(EventArgs e)
        {
            TimeLineGroupRow rowHeader = null;

            int i;
            //Find a rowHeader in the drawing section of the timeline
            for (i = m_RowHeaders.Count - 1; i >= 0; i--)
            {
                if (m_RowHeaders[i].GroupRow != null)
                {
                    rowHeader = m_RowHeaders[i].GroupRow;

                    //Break only when we found something other than a group layout
                    if (rowHeader.LayoutRow.GetNode().GetChildNodes().GetFirstGroupNode() == null)
						break;
                }
            }

            LayoutNodeCollection searchNodes = null;
            LayoutNode parentNode = null;
            LayoutNode bestFit = null;
            //If we found a rowHeader, search the items in it
            if (rowHeader != null)
            {
                if (rowHeader.LayoutRow.GetNode().GetChildNodes().GetFirstGroupNode() == null)
                {
                    searchNodes = rowHeader.LayoutRow.GetNode().GetChildNodes();
                }
                else
                {
                    parentNode = rowHeader.LayoutRow.GetNode();
                    searchNodes = m_AllNodes;
                }
            }
            //Else search all the items in the timeline
            else
            {
                parentNode = m_RootNode;
                searchNodes = m_AllNodes;
            }

            //Find the item with the smallest start time after the last visible date
			if (searchNodes != null)
			{
				foreach (LayoutNode node in searchNodes)
				{
					// Here skip set to true means the node is considered. With no parent node, the
					// scan stops at the next node once a candidate is found, so the first
					// qualifying node in collection order wins.
					bool skip = true;

					if (parentNode == null)
					{
						skip = true;
						if (bestFit != null)
						{
							break;
						}
					}
					else
					{
						// Descendants of the parent node are candidates; a node outside the parent
						// ends the scan once a best fit exists.
						if (node.IsSameOrDescendantOf(parentNode))
						{
							skip = true;
						}
						else
						{
							if (bestFit != null)
							{
								break;
							}
							skip = false;
						}
					}


					if (skip && m_LastDate <= node.GetItem().StartTime)
					{
						if (bestFit == null || bestFit.GetItem().StartTime > node.GetItem().StartTime)
						{
							bestFit = node;
						}
					}
				}
	            if (bestFit != null)
	            {
	                EnsureVisible(bestFit.GetItem());
	            }
			}
        }

        /// <summary>
        /// Scans the nodes backwards for the item starting closest before matchSTime. An item with
        /// an equal start only qualifies when it is in a different view and on a lower row. Row and
        /// header choice work as in OnScrollFindNext. Without an item header, the scan stops at the
        /// next node after the first match, so the first qualifying node from the end wins.
        /// </summary>
        private void FindPrev(LayoutRow searchRow, DateTime matchSTime, int matchWS, int matchRow)
        {
            LayoutNodeCollection all_items = null;
            LayoutNode itemHeader = null;
            LayoutNode match = null;

            //Check if we're searching in a layout collection
            if (searchRow != null)
            {
                if (searchRow.GetNode().GetChildNodes().GetFirstGroupNode() == null)
                {
                    //It's a row we're searching, so only search the sub collection
                    all_items = searchRow.GetNode().GetChildNodes();
                }
                else
                {
                    //The row contains groups, so search all the items
                    //that belong to it
                    itemHeader = searchRow.GetNode();
                    all_items = m_AllNodes;
                }
            }
            //No search row was set, so use the entire items collection
            else
            {
                all_items = m_AllNodes;
            }


            if (all_items != null)
            {
                //Loop through the collection in reverse
                for (int i = all_items.Count - 1; i >= 0; i--)
                {
                    bool skip = true;
                    LayoutNode node = all_items.NodeAt(i);

                    if (itemHeader == null)
                    {
                        skip = true;
                        if (match != null)
                        {
                            break;
                        }
                    }
                    else
                    {
                        //Does this item belong to the searched row?
                        if (node.IsSameOrDescendantOf(itemHeader))
                        {
                            skip = true;
                        }
                        else
                        {
                            //It belongs to another group, and we already
                            //found something to match..so lets break the loop
                            if (match != null) break;

                            skip = false;
                        }
                    }

                    if (skip)
                    {
                        TimeLineItem item = node.GetItem();

                        //item.StartTime smaller or equal to the current time (matchSTime)
                        //and if item.StartTime is equal to our matchSTime,
                        //the item must be in a different view and on an earlier row
                        if (matchSTime >= item.StartTime)
                        {
                            if (matchSTime != item.StartTime || (item.ViewIndex != matchWS && item.RowIndex < matchRow))
                            {
                                if (match == null || match.GetItem().StartTime < item.StartTime)
                                {
                                    match = node;
                                }
                            }
                        }
                    }
                }

                if (match != null)
                {
                    // The match is selected and scrolled into view. Update repaints right away so
                    // that DisplayBounds is current before the hit test gives m_FoundNode.
                    m_FoundItem = match.GetItem();
                    SelectFoundItem(m_FoundItem);
                    EnsureNodeVisible(match);

                    //Give the control a short update, so new coordinates are set
                    Update();

                    //Give the new location of the found item!
                    m_FoundNode = GetNodeAt((int)m_FoundItem.DisplayBounds.Location.X,
                                            (int)m_FoundItem.DisplayBounds.Location.Y);
                    return;
                }

                // With no match, the found item is cleared and the search falls back to the first
                // visible node, making both it and its parent visible.
                m_FoundItem = null;
                m_FoundNode = FindFirstVisibleNode();
                if (m_FoundNode != null)
                {
                    EnsureNodeVisible(m_FoundNode);
                    EnsureNodeVisible(m_FoundNode.GetParent());
                }               
            }
        }

        /// <summary>
        /// Forward counterpart of FindPrev: it finds the item with the earliest start at or after
        /// matchSTime, where an equal start needs a different view and a higher row. Unlike
        /// FindPrev, no search row means the root is the item header. If nothing matches and
        /// matchWS is -1, the search repeats backwards through FindPrev with the same arguments.
        /// </summary>
        private void FindTop(LayoutRow searchRow, DateTime matchSTime, int matchWS, int matchRow)
        {
            LayoutNodeCollection all_items = null;
            LayoutNode itemHeader = null;
            LayoutNode match = null;

            //Check if we're searching in a layout collection
            if (searchRow != null)
            {
                if (searchRow.GetNode().GetChildNodes().GetFirstGroupNode() == null)
                {
                    //It's a row we're searching, so only search the sub collection
                    all_items = searchRow.GetNode().GetChildNodes();
                }
                else
                {
                    //The row contains groups, so search all the items
                    //that belong to it
                    itemHeader = searchRow.GetNode();
                    all_items = m_AllNodes;
                }
            }
            //No search row was set, so use the entire items collection
            else
            {
                itemHeader = m_RootNode;
                all_items = m_AllNodes;
            }

            //Check the collections
            if (all_items != null)
            {
                // Descendants of the item header are candidates, and the scan ends at the first
                // node outside it once a match exists. Example: with matchSTime at 10:00 and
                // candidates at 09:00, 11:00 and 12:00, the 11:00 item wins.
                foreach (LayoutNode node in all_items)
                {
                    bool skip = true;
                   
                        if (itemHeader == null)
                        {
                            skip = true;

                            //If we found a match, stop searching
                            if (match != null) break;
                        }
                        else
                        {
                            //Does this item belong to the searched row?
                            if (node.IsSameOrDescendantOf(itemHeader))
                            {
                                skip = true;
                            }
                            else
                            {
                                //It belongs to another group, and we already
                                //found something to match..so lets break the loop
                                if (match != null) break;

                                skip = false;
                            }
                        }
                    

                    if (skip == true)
                    {
                        TimeLineItem item = node.GetItem();

                        //If matchSTime is smaller or equal to item.StartTime
                        //and if they're equal, the item must be in a different view
                        //and on a later row
                        if ((matchSTime <= item.StartTime))
                        {
                            if (!(matchSTime == item.StartTime) || (item.ViewIndex != matchWS && item.RowIndex > matchRow))
                            {
                                //Found the 'top' item in the group,
                                //Which starts after matchSTime 
                                if (match == null || match.GetItem().StartTime > item.StartTime)
                                {
                                    match = node;
                                }
                            }
                        }
                    }
                }

                if (match != null)
                {
                    m_FoundItem = match.GetItem();
                    SelectFoundItem(m_FoundItem);

                    //Make sure the found item is always visible
                    EnsureVisible(m_FoundItem);

                    //Give the new location of the found item! Must repaint first
                    Update();
                    m_FoundNode = GetNodeAt((int)m_FoundItem.DisplayBounds.Location.X,
                                            (int)m_FoundItem.DisplayBounds.Location.Y);
                    return;
                }

                //Did not find an item after the given time.
                //try again, but search in Reverse order!
                if (matchWS == -1)
                {
                    FindPrev(searchRow, matchSTime, matchWS, matchRow);
                    return;
                }

                m_FoundItem = null;
                m_FoundNode = FindFirstVisibleNode();
                if (m_FoundNode != null)
                {
                    EnsureNodeVisible(m_FoundNode);
                    EnsureNodeVisible(m_FoundNode.GetParent());
                }
            }
        }
        
        /// <summary>
        /// PrepareLayout runs even when item is null. If no node tree exists yet, it is built and
        /// the pending source reload is cleared, since the new tree already reflects the source.
        /// Nothing happens when the item has no node under the root.
        /// </summary>
        public void EnsureVisible(TimeLineItem item)
        {
            PrepareLayout();
            if (item == null)
                return;
            
            if (m_RootNode == null)
            {
                BuildNodeTree();
                m_NeedToUpdateItemsFromSource = false;
            }

            LayoutNode itemNode = FindNode(m_RootNode.GetChildNodes(), item);
            if (itemNode != null)
            {
                EnsureNodeVisible(itemNode);
            }
        }

        #endregion
    
    }		
	#endregion
}
