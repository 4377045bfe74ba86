/*
 * Implements navigation, hit testing, painting and item dragging for the timeline control. Group
 * navigation searches the GroupNode tree for a target, expands its collapsed ancestors, rebuilds
 * rows, then scrolls vertically and shifts FirstDate so the target becomes FocusItem. OnPaint runs
 * each pending layout step in a fixed order before drawing the header tiers and the rows under
 * separate clip regions, and CleanUp then releases the per-paint resources. Hit testing and item
 * lookup read the rowNodes and visibleItems lists that layout produces. Dragging hides the
 * selected originals, works on drag copies during DoDragDrop and makes the originals visible again
 * afterwards.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.TimeLine.Internal;

namespace Janus.Windows.TimeLine
{
	/// <summary>
	/// Provides a control for displaying items in a timeline.
	/// </summary>
	public partial class TimeLine : ScrollableBase, IJanusControl, ITextBoxOwner
	{
		#region Group navigation

		/// <summary>
		/// Depth-first search of the group tree. Nodes that have a ChildGroup are descended into,
		/// and only leaf nodes are compared with item, by reference. It returns the first matching
		/// leaf. A subtree that returns null only moves the loop on to the next sibling, and null
		/// is returned when no leaf in any branch holds the item.
		/// </summary>
		private GroupNode FindGroupNode(GroupNodeCollection nodes, TimeLineItem item)
		{
			foreach (GroupNode rn in nodes)
			{
				if (rn.ChildGroup != null)
				{
					GroupNode node = FindGroupNode(rn.ChildRows, item);
					if (node == null)
					{
						continue;
					}
					else
					{
						return node;
					}
				}
				else if (rn.ItemRow == item)
				{
					return rn;
				}
			}
			return null;
		}

		/// <summary>
		/// Brings a leaf group node into view. It expands every collapsed ancestor, scrolls its row
		/// into the vertical window, moves FirstDate so the start time sits just right of the group
		/// indent, and focuses its item. Nodes without an ItemRow are ignored.
		/// </summary>
		private void EnsureGroupNodeVisible(GroupNode node)
		{
			if (node.ItemRow == null)
			{
				return;
			}
			// The flag limits the row rebuild and item layout to the case where some ancestor's
			// expansion state actually changed. The row indices read below depend on that rebuild.
			bool expanded = false;
			GroupNode rn = node.ParentRow;
			for (; rn != null; rn = rn.ParentRow)
			{
				if (!rn.IsExpanded)
				{
					rn.IsExpanded = true;
					expanded = true;
				}
			}
			if (expanded)
			{
				RebuildRowNodes();
				UpdateItemsLayout();
				base.Invalidate();
			}
			// The absolute row is the layout row offset plus the item's row within it, and the
			// visible window is [value, value + LargeChange). Example: value 10, LargeChange 5,
			// row 17 gives 15 < 18, so value becomes 13 and rows 13 to 17 show.
			int rowIndex = node.ItemRow.LayoutRowIndex + node.ItemRow.RowIndex;
			if (VerticalScroll.GetValue() + VerticalScroll.GetLargeChange() < rowIndex + 1)
			{
				VerticalScroll.SetValue(rowIndex + 1 - VerticalScroll.GetLargeChange());
			}
			else if (VerticalScroll.GetValue() > rowIndex)
			{
				// The row lies above the window, so it becomes the first visible row.
				VerticalScroll.SetValue(rowIndex);
			}
			int offsetSeconds = 0;
			if (node.ItemRow.GroupIndex > 0)
			{
				// The group indent covers part of the time area, so the start is pulled back by
				// the seconds that the indent spans, plus one. Example: indent 20 px, GroupIndex
				// 2, intervalWidth 40 px, secondsPerInterval 3600 gives 40/40*3600 = 3600, so
				// offsetSeconds is 3601.
				offsetSeconds = (int) ((float) (groupIndentWidth * node.ItemRow.GroupIndex) / (float) intervalWidth * secondsPerInterval) + 1;
			}
			DateTime startTime = node.ItemRow.StartTime;
			// An item whose start is DateTime.MinValue cannot be moved earlier, so the view falls
			// back to startDate.
			if (startTime > DateTime.MinValue)
			{
				FirstDate = startTime.AddSeconds((double) -offsetSeconds);
			}
			else
			{
				FirstDate = startDate;
			}
			FocusItem = node.ItemRow;
		}

		/// <summary>
		/// Jumps to the group whose item starts latest before firstDate. It first scans the visible
		/// rows from the bottom for a group row, and stops at one whose parent collection has no
		/// Owner. That collection becomes the search level. Otherwise rootGroups is searched, with
		/// the last group row's parent as the reference node.
		/// </summary>
		protected internal override void OnScrollFindPrevious(EventArgs e)
		{
			TimeLineGroupRow groupRow = null;
			for (int index = visibleRows.Count - 1; index >= 0; index--)
			{
				if (visibleRows[index].GroupRow != null)
				{
					groupRow = visibleRows[index].GroupRow;
					if (groupRow.LayoutRow.GroupParent.ChildRows.Owner == null)
					{
						break;
					}
				}
			}
			GroupNodeCollection level = null;
			GroupNode node = null;
			GroupNode nodeFound = null;

			if (groupRow != null)
			{
				if (groupRow.LayoutRow.GroupParent.ChildRows.Owner == null)
				{
					level = groupRow.LayoutRow.GroupParent.ChildRows;
				}
				else
				{
					node = groupRow.LayoutRow.GroupParent;
					level = rootGroups;
				}
			}
			else
			{
				level = rootGroups;
			}

			if (level != null)
			{
				// The level is walked backward. Without a reference node every entry is a
				// candidate, and the loop stops on the entry after the first match. With one,
				// entries for which IsOtherThan is true are candidates, and reaching a non-other
				// entry after a match stops the loop.
				for (int position = level.Count - 1; position >= 0; position--)
				{
					bool isCandidate = true;
					GroupNode current = level.GetNode(position);
					if (node == null)
					{
						isCandidate = true;
						if (nodeFound != null)
						{
							break;
						}
					}
					else
					{
						if (current.IsOtherThan(node))
						{
							isCandidate = true;
						}
						else
						{
							if (nodeFound != null)
							{
								break;
							}
							isCandidate = false;
						}
					}

					// Only nodes starting strictly before firstDate qualify, and among them the
					// latest start wins, so the view steps to the nearest earlier group.
					if (isCandidate == true
						&& firstDate > current.ItemRow.StartTime)
					{
						if (nodeFound == null || nodeFound.ItemRow.StartTime < current.ItemRow.StartTime)
						{
							nodeFound = current;
						}
					}
				}
				// When nothing starts before firstDate, the view is left unchanged.
				if (nodeFound != null)
				{
					this.EnsureGroupNodeVisible(nodeFound);
				}
			}
		}

		/// <summary>
		/// Fire when the user scrolls horizontally.
		/// </summary>
		/// <param name="eventType">The type of the scroll event.</param>
		protected internal override void OnHorizontalScroll(ScrollEventType eventType)
		{
			// inc is the number of scroll units to move and steps is the pixels per unit. steps
			// equal to intervalWidth means whole-interval moves. ThumbTrack uses 8 px per unit,
			// measured from lastHorizontalValue. ThumbPosition and EndScroll leave inc at 0, so
			// FirstDate stays put.
			int inc = 0;
			int steps = 0;
			switch (eventType)
			{
				case ScrollEventType.SmallDecrement:
					inc = -1;
					steps = intervalWidth;
					break;
				case ScrollEventType.SmallIncrement:
					inc = 1;
					steps = intervalWidth;
					break;
				case ScrollEventType.LargeDecrement:
					inc = -HorizontalScroll.GetLargeChange() / HorizontalScroll.GetSmallChange();
					steps = intervalWidth;
					break;
				case ScrollEventType.LargeIncrement:
					inc = HorizontalScroll.GetLargeChange() / HorizontalScroll.GetSmallChange();
					steps = intervalWidth;
					break;
				case ScrollEventType.ThumbPosition:
				case ScrollEventType.EndScroll:
					steps = intervalWidth;
					break;
				case ScrollEventType.ThumbTrack:
					inc = HorizontalScroll.GetValue() - base.lastHorizontalValue;
					steps = 8;
					break;
			}

			// Years and months vary in length. Moves that cover whole intervals use AddYears or
			// AddMonths, and fractional thumb moves are turned into days using the current year's
			// or month's length. Example: intervalWidth 40 and a thumb move of 3 units give 3*8/40
			// = 0.6 year, which is 219 days in a 365-day year, times BottomTier.Count. When
			// intervalWidth divides 8, thumb moves also take the whole-interval branch.
			if (BottomTier.Interval == TimeLineInterval.Year)
			{
				if (steps % intervalWidth == 0)
				{
					int intervals = inc * steps / intervalWidth;
					FirstDate = firstDate.AddYears(intervals * BottomTier.Count);
				}
				else
				{
					float fraction = inc * ((float) steps / intervalWidth);
					fraction = fraction * DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInYear(firstDate.Year);
					base.lastHorizontalValue = HorizontalScroll.GetValue();
					FirstDate = firstDate.AddDays(fraction * BottomTier.Count);
				}
			}
			else if (BottomTier.Interval == TimeLineInterval.Month)
			{
				if (steps % intervalWidth == 0)
				{
					int intervals = inc * steps / intervalWidth;
					FirstDate = firstDate.AddMonths(intervals * BottomTier.Count);
				}
				else
				{
					float fraction = inc * ((float) steps / intervalWidth);
					fraction = fraction * DateTime.DaysInMonth(firstDate.Year, firstDate.Month);
					base.lastHorizontalValue = HorizontalScroll.GetValue();
					FirstDate = firstDate.AddDays(fraction * BottomTier.Count);
				}
			}
			else
			{
				// Fixed-length intervals convert pixels straight to seconds. With intervalWidth 40
				// and secondsPerInterval 3600, one small increment moves 3600 s, and a thumb move
				// of 2 units moves 2*8/40*3600 = 1440 s.
				float seconds = inc * ((float) steps / intervalWidth * secondsPerInterval);
				base.lastHorizontalValue = HorizontalScroll.GetValue();
				FirstDate = firstDate.AddSeconds(seconds);
			}
		}

		#endregion

		#region Properties.

		/// <summary>
		/// Set or gets the value indicating if themes will be used for the drawing of the control.
		/// </summary>
		internal bool CanUseThemes
		{
			get
			{
				return this.canUseThemes;
			}
			// Only a real change repaints and reloads theme resources. OnPaint assigns this
			// property on every paint, so assigning the same value must stay a no-op.
			set
			{
				if (this.canUseThemes != value)
				{
					this.canUseThemes = value;
					base.Invalidate();
					RefreshThemeResources();
				}
			}
		}
		#endregion

		#region Drawing

		#region OnPaintBackground
		/// <summary>
		/// The base method is not called, so nothing is erased here. OnPaint draws the background
		/// image over the client area itself.
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{

		}
		#endregion

		#region OnPaint
		/// <summary>
		/// A themed border takes its pen from a ThemePainter that is created on demand from the
		/// first two theme images. Otherwise a new pen in the dark control colour is returned. The
		/// painter is shared with OnPaint and released by CleanUp.
		/// </summary>
		internal Pen GetBorderPen()
		{
			if (IsThemedArea(ThemedArea.Border))
			{
				if (this.themePainter == null)
				{
					this.themePainter = new ThemePainter(themeImages.Images[0], themeImages.Images[1], SystemColors.ControlText);
				}
				return this.themePainter.GetPen(GetThemedAreaState(ThemedArea.Border));
			}
			else
			{
				return new Pen(SystemColors.ControlDarkDark);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			// Themes are used only when some area is themed and the platform reports themes as
			// enabled. The painter is created here so that the drawing below and PaintBorder can
			// use it.
			if (ThemedAreas != 0 && PlatformInfo.ThemesEnabled())
			{
				CanUseThemes = true;
				if (this.themePainter == null)
				{
					this.themePainter = new ThemePainter(themeImages.Images[0], themeImages.Images[1], SystemColors.ControlText);
				}
			}
			else
			{
				CanUseThemes = false;
			}

			// Pending layout runs before any drawing, in this order: timescale, rows, scroll bars,
			// items, header. Only the rows and items flags are reset here. The other three are
			// left for the called methods to reset.
			if (timescaleLayoutPending)
			{
				if (!timescaleValidated)
				{
					ResumeTimescaleValidation();
				}
				this.LayoutTimescale(e.Graphics);
			}
			if (rowsLayoutPending)
			{
				LayoutRows();
				rowsLayoutPending = false;
			}
			if (scrollBarsPending)
			{
				this.UpdateScrollBars();
			}
			if (itemsLayoutPending)
			{
				LayoutItems();
				itemsLayoutPending = false;
			}
			if (headerLayoutPending)
			{
				this.MeasureHeader(e.Graphics);
			}

			// Paint background image.
			PaintBackgroundImage(e.Graphics, ClientRectangle, ((Control) this).BackgroundImage, e.ClipRectangle);

			StringFormat stringFormat = new StringFormat();
			stringFormat.FormatFlags |= StringFormatFlags.NoWrap;
			stringFormat.FormatFlags |= StringFormatFlags.FitBlackBox;
			stringFormat.LineAlignment = StringAlignment.Center;
			stringFormat.Trimming = StringTrimming.EllipsisCharacter;

			// The header band is the top HeaderHeight + 1 pixels of the client area.
			Rectangle headerBounds = ClientRectangle;
			headerBounds.Height = HeaderHeight + 1;
			if (GridLines != GridLines.None)
			{
				DrawGridLines(e.Graphics);
			}
			DrawNonWorkingAreas(e.Graphics, e.ClipRectangle, stringFormat);

			// The incoming clip is saved so it can be restored after the header and the rows have
			// each been drawn under their own region.
			Region lastClip = e.Graphics.Clip;
			Region clipRegion;
			clipRegion = new Region(new Rectangle(headerBounds.Left, headerBounds.Top,
				headerBounds.Width, headerBounds.Height + 1));
			e.Graphics.Clip = clipRegion;

			// The top tier is drawn only with three tiers, and the middle tier with two or three.
			// With three tiers a light separator line runs along the middle tier's top edge.
			if (TimescaleTiers == TimescaleTiers.ThreeTiers)
				DrawTier(e.Graphics, TopTier, e.ClipRectangle, ThemedArea.UpperTierScale, true);

			if (TimescaleTiers != TimescaleTiers.OnlyBottom)
			{
				DrawTier(e.Graphics, MiddleTier, e.ClipRectangle, ThemedArea.UpperTierScale,
					timescaleTiers == TimescaleTiers.TwoTiers);

				if (TimescaleTiers == TimescaleTiers.ThreeTiers)
				{
					e.Graphics.DrawLine(SystemPens.ControlLightLight, MiddleTier.Bounds.Left,
						MiddleTier.Bounds.Top, MiddleTier.Bounds.Right, MiddleTier.Bounds.Top);
				}
			}

			DrawTimescale(e.Graphics, e.ClipRectangle);

			clipRegion.Dispose();
			clipRegion = null;

			// The row clip starts right of the group indents: (groups - 1) indent widths past the
			// left edge plus one, plus the row header width when the last group is shown as a
			// header. Example: 3 groups, indent 20, header 100 and left 0 give 40 + 1 + 100 = 141.
			int topOffset = ((layoutGroups.Count - 1)*groupIndentWidth + headerBounds.Left + 1);
			if (ShowLastGroupAsRowHeader && layoutGroups.Count > 0)
			{
				topOffset += RowHeaderWidth;
			}
			// Clip the Background and Groups
			clipRegion = new Region(new
				Rectangle(topOffset, HeaderHeight + headerBounds.Top + 1,
				ClientRectangle.Width - topOffset, ClientRectangle.Height-HeaderHeight));
			e.Graphics.Clip = clipRegion;

			// Paint the row groups background.
			DrawRows(e.Graphics, stringFormat, e.ClipRectangle);

			clipRegion.Dispose();
			clipRegion = null;

			e.Graphics.Clip = lastClip;
			stringFormat.Dispose();
			stringFormat = null;

			// The border is drawn after the clip has been restored, so the row clip does not cut
			// it. CleanUp then releases the painter used for this paint.
			base.PaintBorder(e.Graphics, themePainter);

			CleanUp();

			base.OnPaint(e);
		}

		/// <summary>
		/// Releases the per-paint resources: the theme painter, the four paint objects and the base
		/// paint cache. Each field is nulled so that the next paint or GetBorderPen creates it
		/// again.
		/// </summary>
		private void CleanUp()
		{
			if (this.themePainter != null)
			{
				this.themePainter.Release();
				this.themePainter = null;
			}
			if (this.paintObject1 != null)
			{
				this.paintObject1.Dispose();
				this.paintObject1 = null;
			}
			if (this.paintObject3 != null)
			{
				this.paintObject3.Dispose();
				this.paintObject3 = null;
			}
			if (this.paintObject2 != null)
			{
				this.paintObject2.Dispose();
				this.paintObject2 = null;
			}
			if (this.paintObject4 != null)
			{
				this.paintObject4.Dispose();
				this.paintObject4 = null;
			}
			base.paintCache.Clear();
		}

		#endregion

		#endregion

		protected override void OnClientResize()
		{
			// Any change of client size recomputes the whole layout.
			RecalculateLayout();
		}

		public TimeLineGroupRow GetGroupRowAt()
		{
			// The current mouse position is converted to client coordinates first.
			Point pt = base.PointToClient(Control.MousePosition);
			return GetGroupRowAt(pt);
		}

		public TimeLineGroupRow GetGroupRowAt(Point pt)
		{
			return GetGroupRowAt(pt.X, pt.Y);
		}

		/// <summary>
		/// A group row node is returned directly, and any other non-item row yields its nearest
		/// group-row ancestor. Item rows and empty space give null. Any exception during the lookup
		/// also yields null.
		/// </summary>
		public TimeLineGroupRow GetGroupRowAt(int x, int y)
		{
			RowNode row;
			try
			{
				row = GetRowNodeAt(x,y);
				if (row != null && row.RowType != RowType.ItemRow)
				{
					if (row.RowType == RowType.GroupRow)
					{
						return GetGroupRow(row.LayoutRow.Field, row.GroupIndex);
					}
					else
					{
						row = row.ParentRow;
						for (; row != null; row = row.ParentRow)
						{
							if (row.RowType == RowType.GroupRow)
							{
								return GetGroupRow(row.LayoutRow.Field, row.GroupIndex);
							}
						}
					}
				}

				return null;
			}
			catch
			{
				return null;
			}
		}

		private RowNode GetRowNodeAt(Point pt)
		{
			return GetRowNodeAt(pt.X, pt.Y);
		}

		/// <summary>
		/// Linear scan that returns the first row node whose FullBounds contains the point. It
		/// returns null when rowNodes is not built or nothing matches.
		/// </summary>
		private RowNode GetRowNodeAt(int x, int y)
		{
			if (this.rowNodes != null)
			{
				foreach (RowNode rn in this.rowNodes)
				{
					if (rn.FullBounds.Contains(x, y))
					{
						return rn;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the group-row node whose LayoutRow is this group node, compared by reference, or
		/// null.
		/// </summary>
		private RowNode FindGroupRowNode(GroupNode groupNode)
		{
			foreach (RowNode rn in this.rowNodes)
			{
				if (rn.RowType == RowType.GroupRow && rn.LayoutRow == groupNode)
				{
					return rn;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the first row node with the given layout row index, or null.
		/// </summary>
		private RowNode FindRowNode(int layoutRowIndex)
		{
			foreach (RowNode rn in this.rowNodes)
			{
				if (rn.LayoutRowIndex == layoutRowIndex)
				{
					return rn;
				}
			}
			return null;
		}

		/// <summary>
		/// Performs hit test on this component.
		/// </summary>
		/// <returns>Part of the Timeline where the mouse cursor is.</returns>
		public TimeLineArea HitTest()
		{
			Point mousePosition = Cursor.Position;
			mousePosition = base.PointToClient(mousePosition);
			return HitTest(mousePosition.X, mousePosition.Y);
		}

		/// <summary>
		/// Performs hit test on this component.
		/// </summary>
		/// <param name="pt">The point where the hit test is requested.</param>
		/// <returns>Part of the Timeline at supplied point.</returns>
		public TimeLineArea HitTest(Point pt)
		{
			return HitTest(pt.X, pt.Y);
		}

		/// <summary>
		/// Performs hit test on this component.
		/// </summary>
		/// <param name="x">The x coordinate where the hit test is requested.</param>
		/// <param name="y">The y coordinate where the hit test is requested.</param>
		/// <returns>Part of the Timeline at supplied coordinates.</returns>
		public TimeLineArea HitTest(int x, int y)
		{
			// Regions are checked in priority order: the tier bands (middle, bottom, top), then
			// items, then row nodes. In a group row the expand glyph wins over the row. In other
			// rows that have a header, the glyph wins first, then the header strip, then the
			// background. A point inside the client area that hits nothing else is GroupIndent,
			// and a point outside it is None.
			if (ClientRectangle.Contains(x, y))
			{
				if (MiddleTier.Bounds.Contains(x, y))
				{
					return TimeLineArea.MiddleTier;
				}
				else if (BottomTier.Bounds.Contains(x, y))
				{
					return TimeLineArea.BottomTier;
				}
				else if (TopTier.Bounds.Contains(x, y))
				{
					return TimeLineArea.TopTier;
				}
				else if (GetItemAt(x, y) != null)
				{
					return TimeLineArea.TimeLineItem;
				}
				else if (this.rowNodes != null)
				{
					foreach (RowNode rn in this.rowNodes)
					{
						if (rn.FullBounds.Contains(x, y))
						{
							if (rn.RowType == RowType.GroupRow)
							{
								if (rn.GroupExpandBounds.Contains(x, y))
								{
									return TimeLineArea.ExpandBox;
								}
								else
								{
									return TimeLineArea.GroupRow;
								}
							}
							else
							{
								if (rn.RowHeader != null)
								{
									if (rn.GroupExpandBounds.Contains(x, y))
									{
										return TimeLineArea.ExpandBox;
									}
									else
									{
										// The header strip starts after GroupIndex indents. With
										// indent 20, GroupIndex 2 and header width 100, x values
										// strictly between 40 and 140 count as the header.
										int rowHeaderLeft = ClientRectangle.Left + groupIndentWidth * rn.GroupIndex;
										if (x > rowHeaderLeft && x < rowHeaderLeft + RowHeaderWidth)
										{
											return TimeLineArea.RowHeader;
										}
									}
								}
								return TimeLineArea.Background;
							}
						}
					}
				}

				return TimeLineArea.GroupIndent;
			}
			return TimeLineArea.None;
		}

		#region Next/Prev timeline functions
		/// <summary>
		/// Locates the first item on the timeline.
		/// </summary>
		public void MoveFirst()
		{
			// Picks the earliest StartTime, and the strict comparison keeps the first of equal
			// items in collection order. Focus moves to the items zone even for an empty
			// collection, but CurrentItem is then left unchanged.
			DateTime earliest = DateTime.MaxValue;
			TimeLineItem firstItem = null;
			foreach (TimeLineItem item in timeLineItems)
			{
				if (item.StartTime < earliest)
				{
					earliest = item.StartTime;
					firstItem = item;
				}
			}
			FocusZone = FocusZone.ItemsZone;
			if (firstItem != null)
			{
				base.CurrentItem = firstItem;
			}
		}

		/// <summary>
		/// Locates the last item on the timeline.
		/// </summary>
		public void MoveLast()
		{
			// Mirrors MoveFirst for the latest StartTime, again keeping the first of equal items.
			DateTime latest = DateTime.MinValue;
			TimeLineItem lastItem = null;
			foreach (TimeLineItem item in timeLineItems)
			{
				if (item.StartTime > latest)
				{
					latest = item.StartTime;
					lastItem = item;
				}
			}
			FocusZone = FocusZone.ItemsZone;
			if (lastItem != null)
			{
				base.CurrentItem = lastItem;
			}
		}

		/// <summary>
		/// Locates the previous item in the timeline relative to the current item.
		/// </summary>
		public void MovePrevious()
		{
			if (base.CurrentItem != null)
			{
				this.MovePrevious(base.CurrentItem);
			}
		}

		/// <summary>
		/// Locates the previous item in the timeline relative to the supplied item.
		/// </summary>
		/// <param name="item">The TimeLineItem that establishes the starting point.</param>
		public void MovePrevious(TimeLineItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException();
			}
			// Chooses the candidate with the latest start not after the item's own. Candidates
			// with exactly the same start qualify only when they are another item with a lower
			// RowIndex. Because of >=, a later item in collection order replaces an earlier one of
			// equal time. Example: the item at 10:00 on row 3, A at 10:00 on row 1 and B at 9:00
			// gives A.
			DateTime startTime = item.StartTime;

			// Time comparison variables.
			DateTime closestTime = DateTime.MinValue;
			int rowIndex = item.RowIndex;

			// Store closest item.
			TimeLineItem previousItem = null;

			foreach (TimeLineItem candidate in timeLineItems)
			{
				DateTime candidateTime = candidate.StartTime;
				if (candidateTime <= startTime && candidateTime >= closestTime)
				{
					if (candidateTime != startTime ||
						(!item.Equals(candidate) && candidate.RowIndex < rowIndex))
					{
						closestTime = candidateTime;
						previousItem = candidate;
					}
				}
			}

			FocusZone = FocusZone.ItemsZone;
			if (previousItem != null)
			{
				base.CurrentItem = previousItem;
			}
		}

		/// <summary>
		/// Locates the previous item relative to the supplied item but only within a specified
		/// group.
		/// </summary>
		/// <param name="item">The TimeLineItem that establishes the starting point.</param>
		/// <param name="sameGroup">Whether the new item returned is restricted to the same group as the supplied item passed as parameter.</param>
		public void MovePrevious(TimeLineItem item, bool sameGroup)
		{
			if (item == null)
			{
				throw new ArgumentNullException();
			}

			// With groups present and sameGroup false, the ungrouped search is used. Without
			// groups, the item's row node is found by indexing rowNodes with its RowIndex. With
			// groups, the search starts from each group-row node at the item's group level whose
			// layout index is one below the item's LayoutRowIndex.
			if (sameGroup == false && layoutGroups.Count > 0)
			{
				this.MovePrevious(item);
				return;
			}

			if (layoutGroups.Count == 0)
			{
				FindPreviousItem((RowNode) rowNodes[item.RowIndex],
					item.StartTime, item.groupNode, item.RowIndex);
			}
			else
			{
				foreach (RowNode rn in this.rowNodes)
				{
					if (rn.RowType == RowType.GroupRow
						&& rn.GroupIndex == item.GroupIndex
						&& rn.LayoutRowIndex == item.LayoutRowIndex - 1)
					{
						FindPreviousItem(rn, item.StartTime, item.groupNode, item.RowIndex);
					}
				}
			}
			// Afterwards, whatever currentItem holds once the search has run is scrolled into view
			// and activated.
			FocusZone = FocusZone.ItemsZone;
			if (this.currentItem != null)
			{
				EnsureVisible(this.currentItem);
				this.ActivateItem(this.currentItem);
			}
		}

		/// <summary>
		/// Locates the next item on the timeline.
		/// </summary>
		public void MoveNext()
		{
			if (base.CurrentItem != null)
			{
				this.MoveNext(base.CurrentItem);
			}
		}

		/// <summary>
		/// Locates the next item on the timeline relative to the supplied item.
		/// </summary>
		/// <param name="item">The TimeLineItem that establishes the starting point.</param>
		public void MoveNext(TimeLineItem item)
		{
			if (item == null)
			{
				throw new ArgumentNullException();
			}

			// Mirror of MovePrevious. It takes the earliest start at or after the item's, and
			// same-time candidates need a higher RowIndex. The strict < keeps the first of equal
			// times in collection order.
			DateTime startTime = item.StartTime;
			DateTime closestTime = DateTime.MaxValue;
			TimeLineItem nextItem = null;

			foreach (TimeLineItem candidate in timeLineItems)
			{
				DateTime innerTime = candidate.StartTime;
				if (innerTime >= startTime && innerTime < closestTime)
				{
					if (innerTime != startTime ||
						(!item.Equals(candidate) && candidate.RowIndex > item.RowIndex))
					{
						closestTime = innerTime;
						nextItem = candidate;
					}
				}
			}

			FocusZone = FocusZone.ItemsZone;
			if (nextItem != null)
			{
				base.CurrentItem = nextItem;
			}
		}

		/// <summary>
		/// Locates the next item on the timeline relative to the supplied item but only within a specified
		/// group.
		/// </summary>
		/// <param name="item">The TimeLineItem that establishes the starting point.</param>
		/// <param name="sameGroup">Whether the new item returned is restricted to the same group as the supplied item passed as parameter.</param>
		public void MoveNext(TimeLineItem item, bool sameGroup)
		{
			if (item == null)
			{
				throw new ArgumentNullException();
			}

			// Same dispatch as the grouped MovePrevious, but it searches forward with
			// FindNextItem.
			if (sameGroup == false && layoutGroups.Count > 0)
			{
				this.MoveNext(item);
				return;
			}

			if (layoutGroups.Count == 0)
			{
				FindNextItem((RowNode) rowNodes[item.RowIndex],
					item.StartTime, item.groupNode, item.RowIndex);
			}
			else
			{
				foreach (RowNode rn in this.rowNodes)
				{
					if (rn.RowType == RowType.GroupRow
						&& rn.GroupIndex == item.GroupIndex
						&& rn.LayoutRowIndex == item.LayoutRowIndex - 1)
					{
						FindNextItem(rn, item.StartTime, item.groupNode, item.RowIndex);
					}
				}
			}

			FocusZone = FocusZone.ItemsZone;
			if (this.currentItem != null)
			{
				EnsureVisible(this.currentItem);
				this.ActivateItem(this.currentItem);
			}
		}

		/// <summary>
		/// Gets the next item on the timeline relative to an item.
		/// </summary>
		/// <param name="item">The TimeLineItem that establishes the starting point.</param>
		/// <returns>The next TimeLineItem object.</returns>
		public TimeLineItem GetNextItem(TimeLineItem item)
		{
			// Runs the same row-scoped search as MoveNext(item, true), but does not change the
			// focus zone. It returns currentItem as it stands after the search. With groups and no
			// matching group row, it returns null.
			if (layoutGroups.Count == 0)
			{
				FindNextItem((RowNode) rowNodes[item.RowIndex],
					item.StartTime, item.groupNode, item.RowIndex);
				return currentItem;
			}
			else
			{
				foreach (RowNode rn in this.rowNodes)
				{
					if (rn.RowType == RowType.GroupRow
						&& rn.GroupIndex == item.GroupIndex
						&& rn.LayoutRowIndex == item.LayoutRowIndex - 1)
					{
						FindNextItem(rn, item.StartTime, item.groupNode, item.RowIndex);
						return currentItem;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Gets the previous item on the timeline relative to an item.
		/// </summary>
		/// <param name="item">The TimeLineItem that establishes the starting point.</param>
		/// <returns>The previous TimeLineItem object.</returns>
		public TimeLineItem GetPreviousItem(TimeLineItem item)
		{
			// Backward counterpart of GetNextItem, using FindPreviousItem and the same row
			// selection.
			if (layoutGroups.Count == 0)
			{
				FindPreviousItem((RowNode) rowNodes[item.RowIndex],
					item.StartTime, item.groupNode, item.RowIndex);
				return currentItem;
			}
			else
			{
				foreach (RowNode rn in this.rowNodes)
				{
					if (rn.RowType == RowType.GroupRow
						&& rn.GroupIndex == item.GroupIndex
						&& rn.LayoutRowIndex == item.LayoutRowIndex - 1)
					{
						FindPreviousItem(rn, item.StartTime, item.groupNode, item.RowIndex);
						return currentItem;
					}
				}
			}
			return null;
		}
		#endregion

		#region GetItemAt

		/// <summary>
		/// Locates a timeline item at a specified point in the timeline.
		/// </summary>
		/// <param name="x">The x-coordinate at which the item is retrieved.</param>
		/// <param name="y">The y-coordinate at which the item is retrieved.</param>
		/// <returns>If successful, a TimelineItem object that represents the timeline item at the point useed as argument.
		/// If that point is not located inside a timeline item it returns null.</returns>
		public TimeLineItem GetItemAt(int x, int y)
		{
			// Returns null before layout has produced visibleItems and for points left of the
			// items area. visibleItems is scanned from last to first, so when bounds overlap the
			// item latest in the list wins.
			if (visibleItems == null)
				return null;
			if (x < ItemsAreaLeft)
				return null;

			for (int index = visibleItems.Count - 1; index >= 0; index--)
			{
				TimeLineItem item = (TimeLineItem)visibleItems[index];
				if (item.fullBounds.Contains((float)x, (float)y))
					return item;
			}
			return null;
		}

		/// <summary>
		/// Performs a hit test at a given alocation and returns the item at that location.
		/// </summary>
		/// <param name="pt">The Point to which get the TimeLineItem at.</param>
		/// <returns>The performed TimeLineItem.</returns>
		public TimeLineItem GetItemAt(Point pt)
		{
			return GetItemAt(pt.X, pt.Y);
		}

		/// <summary>
		/// Performs a hit test at a location depending on the Cursor location.
		/// </summary>
		/// <returns>The performed TimeLineItem.</returns>
		public TimeLineItem GetItemAt()
		{
			Point controlMousePosition = base.PointToClient(Control.MousePosition);
			return GetItemAt(controlMousePosition.X, controlMousePosition.Y);
		}
		#endregion

		#region Hover glyph row

		private RowNode HoverGliphRow
		{
			get
			{
				return this._hoverGliphRow;
			}
			set
			{
				// Moves the hover flag from the old row to the new one. It repaints only each
				// row's expand-glyph bounds, and only when group rows are themed. Assigning the
				// same row does nothing.
				if (this._hoverGliphRow != value)
				{
					if (this._hoverGliphRow != null)
					{
						this._hoverGliphRow.IsMouseOverGlyph = false;
						if (IsThemedArea(ThemedArea.GroupRows))
						{
							base.Invalidate(this._hoverGliphRow.GroupExpandBounds);
						}
					}
					this._hoverGliphRow = value;
					if (this._hoverGliphRow != null)
					{
						this._hoverGliphRow.IsMouseOverGlyph = true;
						if (IsThemedArea(ThemedArea.GroupRows))
						{
							base.Invalidate(this._hoverGliphRow.GroupExpandBounds);
						}
					}
				}
			}
		}
		#endregion

		#region ToolTips

		private TimeLineItem ToolTipItem
		{
			get
			{
				return this._toolTipItem;
			}
			set
			{
				// Changing the item first disposes or closes any tooltip shown for the previous
				// item. It then takes the text from the source chosen by itemToolTip and shows it
				// only when the text is non-empty. Any other itemToolTip value leaves the text
				// empty, so nothing is shown.
				if (this._toolTipItem != value)
				{
					if (this._toolTipItem != null)
					{
						if (this._toolTip != null)
						{
							this._toolTip.Dispose();
							this._toolTip = null;
						}
						if (this._toolTipBalloon != null)
						{
							this._toolTipBalloon.Close();
							this._toolTipBalloon = null;
						}
					}

					this._toolTipItem = value;
					if (this._toolTipItem != null)
					{
						string tooltip = "";
						switch (itemToolTip)
						{
							case ItemToolTip.UseToolTipText:
								tooltip = this._toolTipItem.ToolTipText;
								break;
							case ItemToolTip.UseItemText:
								tooltip = this._toolTipItem.Text;
								break;
							case ItemToolTip.UseToolTipMember:
								tooltip = GetToolTipMemberValue(this._toolTipItem);
								break;
						}

						if (tooltip.Length > 0)
						{
							ShowToolTip(this._toolTipItem, tooltip);
						}
					}
				}
			}
		}

		[DefaultValue(Janus.Windows.TimeLine.TimeFormat.TwelveHours)]
		[Category("Timescale")]
		[Localizable(true)]
		[Description("Indicates the hour time format for the TimeLine")]
		public TimeFormat TimeFormat
		{
			get
			{
				return this.timeFormat;
			}
			set
			{
				// Only a real change triggers a repaint.
				if (this.timeFormat != value)
				{
					this.timeFormat = value;
					base.Invalidate();
				}
			}
		}

		[DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		[Browsable(false)]
		public WorkingHoursSchema WorkingHourSchema
		{
			// Read-only. The Content serialization setting makes the designer serialize the schema
			// object's own members rather than replace the object.
			get
			{
				return this.workingHoursSchema;
			}
		}

		private void ShowToolTip(TimeLineItem item, string text)
		{
			// Shown only while the containing form has focus. A balloon is used where the platform
			// supports it, and a standard ToolTip otherwise. In both cases an existing instance
			// prevents a new one, so the text changes only after ToolTipItem has cleared the
			// previous instance.
			Form form = base.FindForm();
			if (form != null && form.ContainsFocus)
			{
				if (PlatformInfo.BalloonsSupported())
				{
					if (this._toolTipBalloon == null)
					{
						if (this._toolTipBalloon == null)
						{
							this._toolTipBalloon = new BalloonToolTip();
						}
						this._toolTipBalloon.SetOffset(new Size(0, 0));
						this._toolTipBalloon.Show(text, this);
					}
				}
				else if (this._toolTip == null)
				{
					this._toolTip = new ToolTip();
					this._toolTip.ShowAlways = true;
					this._toolTip.SetToolTip(this, text);
				}
			}
		}
		#endregion

		#region Edit time methods

		/// <summary>
		/// Rounds a time down to the start of the block of count units that contains it. Each case
		/// truncates the smaller fields, then, for counts other than one, subtracts the unit number
		/// modulo count. Example: Second with count 15 turns 10:37:20 into 10:37:15, because 20 %
		/// 15 = 5. A count of 0 throws DivideByZeroException in every case that reaches a modulo.
		/// </summary>
		private DateTime RoundToInterval(DateTime time, TimeLineInterval interval, int count)
		{
			int secondRemainder;
			int dayRemainder;
			int hourRemainder;
			int minuteRemainder;
			int yearRemainder;
			int weekOfYear;
			int weekRemainder;
			int monthRemainder;

			switch (interval)
			{
				case TimeLineInterval.Second:
					if (count != 1)
					{
						secondRemainder = time.Second % count;
						if (secondRemainder > 0)
						{
							time = time.AddSeconds((double)-secondRemainder);
						}
					}
					break;
				case TimeLineInterval.Week:
					// Weeks snap to the week start first. The week-of-year number under the
					// configured rule and first day then sets how many whole weeks to step back.
					time = GetWeekStart(time);
					if (count != 1)
					{
						weekOfYear = DateTimeFormatInfo.CurrentInfo.Calendar.GetWeekOfYear(time, WeekRule,
							Conversions.ToDayOfWeek(FirstDayOfWeek));
						weekRemainder = weekOfYear % count;
						if (weekRemainder > 0)
						{
							time = time.AddDays((double)(-(weekRemainder * 7)));
						}
					}
					break;
				case TimeLineInterval.Day:
					time = time.Date;
					if (count != 1)
					{
						// Day, hour and minute take their remainder from the time's Ticks divided
						// by a fixed constant, modulo count, after truncation.
						dayRemainder = (int)(time.Ticks / 0xc92a69c000L) % count;
						if (dayRemainder > 0)
						{
							time = time.AddDays((double)-dayRemainder);
						}
					}
					break;
				case TimeLineInterval.Hour:
					time = new DateTime(time.Year, time.Month, time.Day, time.Hour, 0, 0);
					if (count != 1)
					{
						hourRemainder = (int)(time.Ticks / 0x861c46800L) % count;
						if (hourRemainder > 0)
						{
							time = time.AddHours((double)-hourRemainder);
						}
					}
					break;
				case TimeLineInterval.Minute:
					time = new DateTime(time.Year, time.Month, time.Day, time.Hour, time.Minute, 0);
					if (count != 1)
					{
						minuteRemainder = (int)(time.Ticks / 0x23c34600L) % count;
						if (minuteRemainder > 0)
						{
							time = time.AddMinutes((double)-minuteRemainder);
						}
					}
					break;
				case TimeLineInterval.Year:
					time = new DateTime(time.Year, 1, 1, 0, 0, 0);
					if (count != 1)
					{
						yearRemainder = time.Year % count;
						if (yearRemainder != 0)
						{
							time = time.AddYears(-yearRemainder);
						}
					}
					break;
				case TimeLineInterval.Month:
					time = new DateTime(time.Year, time.Month, 1, 0, 0, 0);
					if (count != 1)
					{
						// Months are numbered as Year * 12 + Month, so blocks of count months run
						// on across year boundaries.
						monthRemainder = ((time.Year * 12) + time.Month) % count;
						if (monthRemainder != 0)
						{
							time = time.AddMonths(-monthRemainder);
						}
					}
					break;
			}
			return time;
		}
		#endregion // Edit time methods

		#region Drag&Drop stuff.

		/// <summary>
		/// The drag box is centred on startPt and spans twice the system drag size. Example: a drag
		/// size of 4x4 around (100,50) covers x 96 to 103 and y 46 to 53, and any point outside it
		/// counts as a drag.
		/// </summary>
		internal bool IsOutsideDragRectangle(int x, int y)
		{
			Size size = SystemInformation.DragSize;
			Rectangle dragRectangle = new Rectangle(this.startPt.X - size.Width, this.startPt.Y - size.Height,
				size.Width * 2, size.Height * 2);
			if (!dragRectangle.Contains(x, y))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Each selected item is offered to OnItemDrag. Items that are not cancelled are replaced
		/// by hidden originals plus drag copies, and the copy of the current item becomes the drag
		/// anchor. If the current item is cancelled, the first copy is used instead. With no copies
		/// at all the drag never starts.
		/// </summary>
		private void BeginItemDrag()
		{
			this.PrepareItemDrag();
			draggedItem = this.currentItem;
			draggedItems = new ArrayList();
			foreach (ITimeLineObject selected in SelectedItems)
			{
				if (selected.ItemType == ItemType.TimeLineItem)
				{
					ItemDragEventArgs dragArgs = new ItemDragEventArgs(selected.Item, this.draggingWhat);
					this.OnItemDrag(dragArgs);
					if (dragArgs.Cancel == false)
					{
						TimeLineItem dragCopy = selected.Item.CreateDragCopy();
						draggedItems.Add(dragCopy);
						if (selected.Item == currentItem)
						{
							draggedItem = dragCopy;
						}
						selected.Item.Visible = false;
					}
					else if (dragArgs.Item == this.currentItem)
					{
						draggedItem = null;
					}
				}
			}
			if (draggedItems.Count == 0)
			{
				return;
			}
			if (draggedItem == null)
			{
				draggedItem = (TimeLineItem)draggedItems[0];
			}
			// dragOffset is the whole number of intervals between the press point and the anchor's
			// left edge. For example, a press at x 250 on an item at 170 with intervalWidth 40
			// gives 2.
			dragOffset = (startPt.X - (int)draggedItem.fullBounds.X) / intervalWidth;
			bool allowDrop = false;
			((Control)this).AllowDrop = true;
			isBeeingDragged = true;
			if (this.draggingWhat == ItemDragType.All)
			{
				// Whole-item moves allow the scroll, copy and move effects, while resizing allows
				// only move.
				base.DoDragDrop(this.draggedItem, DragDropEffects.Scroll | DragDropEffects.Copy | DragDropEffects.Move);
			}
			else
			{
				base.DoDragDrop(this.draggedItem, DragDropEffects.Move);
			}

			// The originals are made visible again through each copy's BaseItem.
			foreach (TimeLineItem item in draggedItems)
			{
				item.BaseItem.Visible = true;
			}

			isBeeingDragged = false;
			((Control)this).AllowDrop = allowDrop;
			draggedItems = null;
			startPt = Point.Empty;

			base.Invalidate();
			base.Update();
		}

		protected override void OnGiveFeedback(GiveFeedbackEventArgs e)
		{
			base.OnGiveFeedback(e);
			// Default cursors are kept only for whole-item drags. Resize drags turn them off.
			if (this.draggingWhat != ItemDragType.All)
			{
				e.UseDefaultCursors = false;
			}
			else
			{
				e.UseDefaultCursors = true;
			}
		}

		protected override void OnDragOver(DragEventArgs e)
		{
			base.OnDragOver(e);
			// While this control's own whole-item drag is running, the effect is forced to Move.
			if (this.isBeeingDragged && this.draggingWhat == ItemDragType.All)
			{
				e.Effect = DragDropEffects.Move;
			}
		}

		protected override void OnDragLeave(EventArgs e)
		{
			base.OnDragLeave(e);
			// Leaving the control during its own drag puts the copies back in their pre-drag state
			// and repaints at once.
			if (this.isBeeingDragged)
			{
				this.RestoreDraggedItems();
				base.Invalidate();
				base.Update();
			}
		}

		protected override void OnQueryContinueDrag(QueryContinueDragEventArgs e)
		{
			// Escape cancels the drag. Otherwise each poll lets ScrollWhileDragging act on the
			// cursor position, converts the cursor to a time and, when limitDragEndTimes is set,
			// snaps the time to the bottom-tier interval. A MinValue time restores the copies.
			// Whole drags move the copies, end drags clamp to no earlier than the start, and start
			// drags clamp to no later than the end.
			if (e.EscapePressed)
			{
				e.Action = DragAction.Cancel;
			}
			else
			{
				Point mousePoint = base.PointToClient(Cursor.Position);
				this.ScrollWhileDragging(mousePoint);
				DateTime dropTime = GetDateTimeAt(mousePoint);
				if (this.limitDragEndTimes)
				{
					dropTime = this.RoundToInterval(dropTime, BottomTier.Interval, BottomTier.Count);
				}
				if (dropTime == DateTime.MinValue)
				{
					RestoreDraggedItems();
				}
				else if (this.draggingWhat == ItemDragType.All)
				{
					this.MoveDraggedItems(dropTime, mousePoint);
					UpdateItemsLayout();
				}
				else if (draggingWhat == ItemDragType.EndTimeChange)
				{
					if (limitDragEndTimes)
					{
						// The snapped time is rounded down, so the seconds GetIntervalSeconds
						// returns for it are added before the clamp is applied.
						dropTime = dropTime.AddSeconds((double)GetIntervalSeconds(dropTime, false));
					}
					if (dropTime < draggedItem.StartTime)
					{
						dropTime = draggedItem.StartTime;
					}
					ResizeDraggedItemEnd(dropTime, mousePoint);
				}
				else
				{
					if (dropTime > draggedItem.EndTime)
					{
						dropTime = draggedItem.EndTime;
					}
					ResizeDraggedItemStart(dropTime, mousePoint);
				}
				base.Invalidate();
			}
			// The drop is applied after this poll's final position update.
			if (e.Action == DragAction.Drop)
			{
				this.DropDraggedItems();
			}
			base.OnQueryContinueDrag(e);
		}

		/// <summary>
		/// Calls RestoreFromDrag on every copy and lays the items out again. draggedItems is
		/// non-null only during a drag, so this is called only while a drag is running.
		/// </summary>
		private void RestoreDraggedItems()
		{
			foreach (TimeLineItem item in this.draggedItems)
			{
				item.RestoreFromDrag();
			}
			UpdateItemsLayout();
		}
		#endregion
	}
}
