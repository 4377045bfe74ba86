/*
 * Turns mouse, focus and keyboard-driven focus changes into drags, scrolling, range selection and
 * item or group-row selection on the timeline, and exposes the control's appearance and
 * working-time properties. OnMouseMove picks a drag type (Move, StartTimeChange or EndTimeChange)
 * from where the press point dh falls on dj's duration bar and stores it in c6. While dragging,
 * a(DateTime, Point), b(DateTime, Point) and c(DateTime, Point) update only the on-screen geometry
 * of c8 and the items in c5; k() later writes the new times and group values back to their
 * BaseItem objects. a(Point) and j() auto-scroll when the pointer nears an edge, and a(int)
 * converts an x pixel into a date. Range selection keeps dl (the selected range), dm (its anchor)
 * and dk (range drag active) across calls, and OnMouseUp clears dh and dk to end both gestures.
 */
namespace Janus.Windows.TimeLine
{
    public partial class TimeLine : Janus.Windows.TimeLine.ScrollableBase, Janus.Windows.TimeLine.Januso, Janus.Windows.TimeLine.Janusy, Janus.Windows.TimeLine.Janusi, Janus.Windows.TimeLine.Janusg, System.ComponentModel.ISupportInitialize, Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport, Janus.Windows.Common.IJanusControl, Janus.Windows.Common.IJanusFieldOwner, Janus.Windows.Common.ITextBoxOwner
    {
        /// <summary>
        /// Writes a finished drag back to the data items. A Move drag gives each item in c5 the
        /// time under its current w.X and keeps its Duration, raising DroppingItem per item so
        /// handlers can veto single items; group values are written only when a group row lies
        /// under c8's w point. Each resize drag copies just the edge that changed from c8 to its
        /// BaseItem. The row at c8.LayoutRowIndex is looked up before anything changes, because the
        /// move and the group rewrite can alter which row that index refers to.
        /// </summary>
        private void k()
        {
            Janus.Windows.TimeLine.Internal.Janusa prevGroupRow = this.b(this.c8.LayoutRowIndex);
            if (this.c6 == Janus.Windows.TimeLine.ItemDragType.Move)
            {
                Janus.Windows.TimeLine.TimeLineGroupRow groupRow = this.GetGroupRowAt(new System.Drawing.Point((int) this.c8.w.X, (int) this.c8.w.Y));
                this.u();
                foreach (Janus.Windows.TimeLine.TimeLineItem item in this.c5)
                {
                    // Only x matters here: ClientRectangle.Y is always inside the client area
                    // vertically, so MinValue comes back only when the item's x lies left or right
                    // of the client area, and that item is skipped without being moved.
                    System.DateTime startTime = this.GetDateTimeAt((int) item.w.X, base.ClientRectangle.Y);
                    if (startTime == System.DateTime.MinValue)
                    {
                        continue;
                    }
                    // Adding the item's own Duration keeps its length, so a Move shifts the item
                    // in time without resizing it.
                    System.DateTime endTime = startTime + item.Duration;
                    Janus.Windows.TimeLine.DroppingItemEventArgs e = new Janus.Windows.TimeLine.DroppingItemEventArgs(item.BaseItem, startTime, endTime, groupRow);
                    this.OnDroppingItem(e);
                    if (!e.Cancel)
                    {
                        // The Move and the group reassignment happen only when no DroppingItem
                        // handler set Cancel, so a vetoed item keeps both its times and its group
                        // values.
                        item.BaseItem.Move(startTime, endTime);
                        if (groupRow != null)
                        {
                            this.a(groupRow, item.BaseItem);
                        }
                    }
                }
            }
            else if (this.c6 == Janus.Windows.TimeLine.ItemDragType.EndTimeChange)
            {
                this.c8.BaseItem.EndTime = this.c8.EndTime;
            }
            else
            {
                this.c8.BaseItem.StartTime = this.c8.StartTime;
            }
            if ((prevGroupRow != null) && (prevGroupRow.j() != null))
            {
                prevGroupRow.j().b().k().b();
            }
            this.b1();
        }

        /// <summary>
        /// Writes the group value of groupRow and of every ancestor into the item, recursing
        /// through ParentRow until a root row with a null parent. With grouping by Project then
        /// Status, a drop on the row Status=Open under Project=A sets Status to Open and then
        /// Project to A. Whether any of these fields may be changed is checked beforehand by
        /// b(TimeLineGroupRow).
        /// </summary>
        private void a(Janus.Windows.TimeLine.TimeLineGroupRow groupRow, Janus.Windows.TimeLine.TimeLineItem item)
        {
            item.SetValue(groupRow.Group.Field, groupRow.Value);
            if (groupRow.ParentRow != null)
            {
                this.a(groupRow.ParentRow, item);
            }
        }

        /// <summary>
        /// Preview step for an EndTimeChange drag. The event args pair the committed
        /// BaseItem.StartTime with the proposed end, and only the on-screen copy c8 changes. The
        /// value from a(StartTime, endTime) is stored as DurationDays and is multiplied by po, the
        /// same factor a(int) divides pixels by, to give BarWidth; the left edge stays where it is.
        /// </summary>
        private void c(System.DateTime endTime, System.Drawing.Point location)
        {
            Janus.Windows.TimeLine.TimeLineGroupRow groupRow = this.GetGroupRowAt(location);
            Janus.Windows.TimeLine.DraggingItemEventArgs e = new Janus.Windows.TimeLine.DraggingItemEventArgs(this.c8.BaseItem, this.c6, this.c8.BaseItem.StartTime, endTime, groupRow);
            this.OnDraggingItem(e);
            if (!e.Cancel)
            {
                double days = this.a(this.c8.StartTime, endTime);
                this.c8.EndTime = endTime;
                this.c8.DurationDays = days;
                this.c8.BarWidth = days * this.po;
            }
        }

        /// <summary>
        /// Preview step for a StartTimeChange drag. Unlike the end-time case, both edges have to be
        /// recomputed. BarLeft is ClientRectangle.Left + (a(cd, startTime) - cl) × po. For example,
        /// with a value of 5, cl of 2, po of 20 and a left edge of 0, BarLeft is 60. The width is
        /// then measured from the new start to the unchanged EndTime, so the right edge stays fixed
        /// on screen.
        /// </summary>
        private void b(System.DateTime startTime, System.Drawing.Point location)
        {
            Janus.Windows.TimeLine.TimeLineGroupRow groupRow = this.GetGroupRowAt(location);
            Janus.Windows.TimeLine.DraggingItemEventArgs e = new Janus.Windows.TimeLine.DraggingItemEventArgs(this.c8.BaseItem, this.c6, startTime, this.c8.BaseItem.EndTime, groupRow);
            this.OnDraggingItem(e);
            if (!e.Cancel)
            {
                this.c8.StartTime = startTime;
                double val = this.a(this.cd, startTime);
                float x = ((float) this.ClientRectangle.Left) + ((float) ((val - this.cl) * ((double) this.po)));
                this.c8.BarLeft = (int) x;
                val = this.a(startTime, this.c8.EndTime);
                this.c8.DurationDays = val;
                this.c8.BarWidth = val * this.po;
            }
        }

        /// <summary>
        /// Allows a group change only when a row is under the pointer, pr includes GroupChange, and
        /// no group field from this row up through every ParentRow is ReadOnly. A null row, or a
        /// missing GroupChange flag, gives false before the chain is walked.
        /// </summary>
        private bool b(Janus.Windows.TimeLine.TimeLineGroupRow groupRow)
        {
            if ((groupRow != null) && ((this.pr & Janus.Windows.TimeLine.AllowItemDrag.GroupChange) != Janus.Windows.TimeLine.AllowItemDrag.None))
            {
                while (groupRow != null)
                {
                    if (groupRow.Group.Field.ReadOnly)
                    {
                        return false;
                    }
                    groupRow = groupRow.ParentRow;
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Preview step for a Move drag. offset is the distance from MinDate to the proposed start,
        /// given by a(MinDate, startTime), minus c8.Left. Every item in c5 shifts by offset - c7. A
        /// new layout row is picked only when a group change is allowed and the row under the
        /// pointer is of kind Janusf.c.
        /// </summary>
        private void a(System.DateTime startTime, System.Drawing.Point location)
        {
            try
            {
                Janus.Windows.TimeLine.TimeLineGroupRow groupRowAt = this.GetGroupRowAt(location);
                Janus.Windows.TimeLine.DraggingItemEventArgs e = new Janus.Windows.TimeLine.DraggingItemEventArgs(this.c8.BaseItem, this.c6, startTime, startTime.Add(this.c8.Duration), groupRowAt);
                this.OnDraggingItem(e);
                if (!e.Cancel)
                {
                    double offset = this.a(this.MinDate, startTime);
                    offset -= this.c8.Left;
                    // -1 means the items keep their current rows; only the vertical target found
                    // below replaces it.
                    int layoutRowIndex = -1;
                    Janus.Windows.TimeLine.Internal.Janusa targetRow = this.b(location);
                    bool canChangeGroup = this.b(groupRowAt);
                    // The target index comes from the row's j() entry, plus one unless that entry
                    // is itself of kind Janusf.c or the target has an m() value. With no j()
                    // entry, the target's own index is used.
                    if ((canChangeGroup && (targetRow != null)) && (targetRow.e() == Janus.Windows.TimeLine.Janusf.c))
                    {
                        if (targetRow.j() != null)
                        {
                            if ((targetRow.j().e() == Janus.Windows.TimeLine.Janusf.c) || (targetRow.m() != null))
                            {
                                layoutRowIndex = targetRow.j().a();
                            }
                            else
                            {
                                layoutRowIndex = targetRow.j().a() + 1;
                            }
                        }
                        else
                        {
                            layoutRowIndex = targetRow.a();
                        }
                    }
                    foreach (Janus.Windows.TimeLine.TimeLineItem item in this.c5)
                    {
                        // Both edges move by the same amount, so each item's width, and therefore
                        // its duration, stays the same while it is dragged.
                        item.Left += offset - this.c7;
                        item.Right += offset - this.c7;
                        if (layoutRowIndex >= 0)
                        {
                            item.LayoutRowIndex = layoutRowIndex;
                            // RowIndex holds how far the pointer's row lies below the chosen
                            // layout row index, for example 7 - 5 = 2.
                            item.RowIndex = targetRow.a() - layoutRowIndex;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Decides whether the pointer is in an auto-scroll zone and, if so, sets db and da for
        /// j(). Zones are tested in a fixed order: right 20 px, then left, then bottom 20 px, then
        /// the header band. A corner therefore scrolls horizontally first. The first call inside a
        /// zone only records the time in dd. Later calls scroll one step per 50 ms or more, so the
        /// rate does not depend on how often the mouse moves.
        /// </summary>
        private void a(System.Drawing.Point location)
        {
            bool inScrollZone = false;
            System.Drawing.Rectangle clientRectangle = this.ClientRectangle;
            // The hit area takes the control's full Bounds size rather than the client size, so a
            // pointer just past the client edge can still count as inside a zone.
            clientRectangle.Width = this.Bounds.Width;
            clientRectangle.Height = this.Bounds.Height;
            if (clientRectangle.Contains(location))
            {
                // With ClientRectangle.Right at 400, any x from 380 upward lands in the right-hand
                // zone.
                if (location.X >= (this.ClientRectangle.Right - 20))
                {
                    this.db = true;
                    inScrollZone = true;
                    this.da = false;
                }
                else if ((location.X <= this.ClientAreaLeft) || ((this.ClientAreaLeft == this.ClientRectangle.Left) && (location.X <= (this.ClientAreaLeft + 20))))
                {
                    this.db = false;
                    inScrollZone = true;
                    this.da = false;
                }
                else if ((location.Y + 20) >= this.ClientRectangle.Bottom)
                {
                    this.db = true;
                    inScrollZone = true;
                    this.da = true;
                }
                else if (location.Y <= ((this.HeaderHeight + this.ClientRectangle.Top) + 1))
                {
                    this.db = false;
                    inScrollZone = true;
                    this.da = true;
                }
            }
            if (inScrollZone)
            {
                if (!this.dc)
                {
                    this.dc = true;
                    this.dd = System.DateTime.Now.Ticks;
                    return;
                }
                long ticks = System.DateTime.Now.Ticks - this.dd;
                // DateTime ticks are 100 ns, so dividing by 10000 gives milliseconds and this
                // fires once at least 50 ms have passed since the last step.
                if ((ticks / 0x2710L) >= 50L)
                {
                    this.j();
                    this.dd = System.DateTime.Now.Ticks;
                    return;
                }
            }
            else
            {
                // Clearing dc means that re-entering a zone restarts the 50 ms wait instead of
                // scrolling at once.
                this.dc = false;
            }
        }

        /// <summary>
        /// Performs one auto-scroll step as chosen by a(Point): da picks vertical versus
        /// horizontal, and db picks plus one versus minus one on m(). Only the horizontal branch
        /// also raises OnHorizontalScroll with SmallIncrement or SmallDecrement; the vertical
        /// branch passes the changed m() value to f() and nothing more.
        /// </summary>
        private void j()
        {
            if (this.da)
            {
                if (this.db)
                {
                    base.VerticalScroll.f(base.VerticalScroll.m() + 1);
                }
                else
                {
                    base.VerticalScroll.f(base.VerticalScroll.m() - 1);
                }
            }
            else if (this.db)
            {
                base.HorizontalScroll.f(base.HorizontalScroll.m() + 1);
                base.OnHorizontalScroll(System.Windows.Forms.ScrollEventType.SmallIncrement);
            }
            else
            {
                base.HorizontalScroll.f(base.HorizontalScroll.m() - 1);
                base.OnHorizontalScroll(System.Windows.Forms.ScrollEventType.SmallDecrement);
            }
        }

        /// <summary>
        /// Left edge of the timeline area after the row header columns. It adds d7 per header level
        /// except the last, and then adds either qk when qm is set or one more d7. Example: Left 0,
        /// qi.Count 3, d7 20 gives 40, then 60 when qm is false or 140 when qm is true and qk is
        /// 100. With no entries in qi, the client left edge is returned unchanged.
        /// </summary>
        internal int ClientAreaLeft
        {
            get
            {
                int left = base.ClientRectangle.Left;
                if (this.qi.Count > 0)
                {
                    left += (this.qi.Count - 1) * this.d7;
                    if (this.qm)
                    {
                        return (left + this.qk);
                    }
                    left += this.d7;
                }
                return left;
            }
        }

        /// <summary>
        /// First tries to start a drag, then extends a range selection, and otherwise updates hover
        /// state. A drag starts only when the left button is held, a press point dh was recorded
        /// and c(e.X, e.Y) agrees. The first matching gesture returns early, so hover tracking is
        /// skipped during drags and range selection.
        /// </summary>
        protected override void OnMouseMove(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if ((e.Button == System.Windows.Forms.MouseButtons.Left) && (!this.dh.IsEmpty && this.c(e.X, e.Y)))
            {
                bool move = false;
                System.Drawing.Rectangle durationBarRect = this.dj.DurationBarRect;
                bool narrowBar = false;
                // Bars narrower than 10 px get a 10 px hit box so they can still be grabbed. For
                // such bars the grab edge cannot be told apart, so the direction of motion decides
                // instead: moving right from dh resizes the end and any other motion resizes the
                // start.
                if (durationBarRect.Width < 10)
                {
                    durationBarRect.Width = 10;
                    narrowBar = true;
                }
                if (((this.pr & Janus.Windows.TimeLine.AllowItemDrag.Resize) != Janus.Windows.TimeLine.AllowItemDrag.None) && durationBarRect.Contains(this.dh))
                {
                    if (narrowBar)
                    {
                        if (this.dh.X < e.X)
                        {
                            this.c6 = Janus.Windows.TimeLine.ItemDragType.EndTimeChange;
                        }
                        else
                        {
                            this.c6 = Janus.Windows.TimeLine.ItemDragType.StartTimeChange;
                        }
                        move = true;
                    }
                    else if (this.dh.X >= (durationBarRect.Right - 5))
                    {
                        this.c6 = Janus.Windows.TimeLine.ItemDragType.EndTimeChange;
                        move = true;
                    }
                    else if (this.dh.X <= (durationBarRect.X + 5))
                    {
                        this.c6 = Janus.Windows.TimeLine.ItemDragType.StartTimeChange;
                        move = true;
                    }
                    else if ((this.pr & Janus.Windows.TimeLine.AllowItemDrag.Move) != Janus.Windows.TimeLine.AllowItemDrag.None)
                    {
                        this.c6 = Janus.Windows.TimeLine.ItemDragType.Move;
                        move = true;
                    }
                }
                else if ((this.pr & Janus.Windows.TimeLine.AllowItemDrag.Move) != Janus.Windows.TimeLine.AllowItemDrag.None)
                {
                    this.c6 = Janus.Windows.TimeLine.ItemDragType.Move;
                    move = true;
                }
                // m() is called only once a drag type has been chosen, and the return skips the
                // range and hover code for this move.
                if (move)
                {
                    this.m();
                    return;
                }
            }
            // Range selection over the bottom tier. Past the right edge, the time under the edge
            // is extended by one unit of a(false) seconds and FirstDate advances by the same
            // amount. Past the left edge, pn steps back by a(true) seconds and becomes the new
            // FirstDate. Either way, dragging beyond the control scrolls the timeline.
            if (this.dk)
            {
                System.DateTime start = this.a(e.X);
                if (start == System.DateTime.MinValue)
                {
                    if (e.X >= this.ClientRectangle.Right)
                    {
                        start = this.a(this.ClientRectangle.Right).AddSeconds((double) this.a(false));
                        this.FirstDate = this.pn.AddSeconds((double) this.a(false));
                    }
                    else if (e.X <= this.ClientRectangle.Left)
                    {
                        start = this.pn.AddSeconds((double) -this.a(true));
                        this.FirstDate = start;
                    }
                }
                // The pointer time is snapped through a(start, Interval, Count) before comparing
                // it with the anchor dm, so both range ends fall on cell boundaries of BottomTier.
                start = this.a(start, this.BottomTier.Interval, this.BottomTier.Count);
                // The range always spans from the earlier of anchor and pointer to one unit past
                // the later one, so both the anchor cell and the cell under the pointer are
                // included whichever way the mouse moves.
                if (start < this.dm)
                {
                    if (start != this.dl.Start)
                    {
                        this.dl.Start = start;
                        this.dl.End = this.dm.AddSeconds((double) this.a(false));
                    }
                }
                else if ((start != this.dl.Start) || (start != this.dl.End))
                {
                    this.dl.End = start.AddSeconds((double) this.a(false));
                    this.dl.Start = this.dm;
                }
                // Only the bottom tier is repainted, since only it shows the selected range.
                base.Invalidate(this.BottomTier.Bounds);
                return;
            }
            // Hover tracking. ToolTipItem follows the item under the pointer. Over empty space,
            // HoverGliphRow is set only when the pointer is inside the n() rectangle of a row of
            // kind Janusf.b or of a row with an m() value; otherwise it is cleared. When an item
            // is hit, HoverGliphRow is left as it was.
            Janus.Windows.TimeLine.TimeLineItem itemAt = this.GetItemAt(e.X, e.Y);
            this.ToolTipItem = itemAt;
            if (itemAt == null)
            {
                Janus.Windows.TimeLine.Internal.Janusa rowAt = this.b(e.X, e.Y);
                if ((rowAt != null) && ((rowAt.e() == Janus.Windows.TimeLine.Janusf.b) || (rowAt.m() != null)))
                {
                    if (rowAt.n().Contains(e.X, e.Y))
                    {
                        this.HoverGliphRow = rowAt;
                        return;
                    }
                }
                this.HoverGliphRow = null;
            }
        }

        protected override void OnGotFocus(System.EventArgs e)
        {
            base.OnGotFocus(e);
            // The whole control is repainted so that drawing which depends on focus, such as
            // HideSelection, takes effect.
            base.Invalidate();
        }

        protected override void OnLostFocus(System.EventArgs e)
        {
            base.OnLostFocus(e);
            // pm is set by b(bool) when the calendar drop-down opens. Losing focus closes that
            // drop-down, first calling la.a(false) when la exists and its h flag is set.
            if (this.pm)
            {
                if ((this.pf.la != null) && this.pf.la.h)
                {
                    this.pf.la.a(false);
                }
                this.pf.UnDrop(false);
            }
            base.Invalidate();
        }

        protected override void OnMouseLeave(System.EventArgs e)
        {
            base.OnMouseLeave(e);
            // Both hover states are cleared because OnMouseMove stops arriving once the pointer
            // has left the control.
            this.ToolTipItem = null;
            this.HoverGliphRow = null;
        }

        /// <summary>
        /// Changing the focus item resets ev to 0 and gives text drawing back to the old item. The
        /// new item has DrawText turned off, and pd is restarted with an interval of 300. Setting
        /// the current value again does nothing.
        /// </summary>
        private Janus.Windows.TimeLine.TimeLineItem FocusItem
        {
            get
            {
                return this.de;
            }
            set
            {
                if (this.de != value)
                {
                    this.ev = 0;
                    if (this.de != null)
                    {
                        this.de.DrawText = true;
                    }
                    this.de = value;
                    if (this.de != null)
                    {
                        this.de.DrawText = false;
                        this.pd.Interval = 300;
                        this.pd.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Drops the edit without copying its text back to the item. dg is disposed without a null
        /// check, so dg must be non-null when this is called.
        /// </summary>
        internal void b5()
        {
            this.df = null;
            this.dg.Dispose();
            this.dg = null;
        }

        /// <summary>
        /// Ends an open text edit by raising ValidatingItemText with the editor's current text. If
        /// no handler cancels, setting EditedItem to null copies the text into the item and
        /// disposes the editor. If a handler cancels, focus goes back to the editor and false tells
        /// the caller the edit is still open. With no editor open, pd is stopped and true is
        /// returned.
        /// </summary>
        internal bool b2()
        {
            if (this.dg != null)
            {
                string text = this.dg.ig.Text;
                Janus.Windows.TimeLine.ValidatingItemTextEventArgs e = new Janus.Windows.TimeLine.ValidatingItemTextEventArgs(this.df, text);
                this.OnValidatingItemText(e);
                if (!e.Cancel)
                {
                    this.EditedItem = null;
                }
                else
                {
                    this.dg.ig.Focus();
                }
                return !e.Cancel;
            }
            if (this.pd != null)
            {
                this.pd.Stop();
            }
            return true;
        }

        internal Janus.Windows.TimeLine.TimeLineItem EditedItem
        {
            get
            {
                return this.df;
            }
            // Switching items commits the previous edit: the editor text goes into the old item,
            // t() is called on it and the editor is disposed, all before df is replaced, so the
            // text always lands on the item that was being edited. pd starts for the new item only
            // when pp is set.
            set
            {
                if (this.df != value)
                {
                    this.a();
                    if ((this.dg != null) && (this.df != null))
                    {
                        this.df.Text = this.dg.ig.Text;
                        this.t(this.df);
                        this.dg.Dispose();
                        this.dg = null;
                    }
                    this.df = value;
                    if ((this.df != null) && this.pp)
                    {
                        this.pd.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Returns the zone after the given one in the focus cycle, skipping zones whose tier does
        /// not exist. h() pairs zone a with TopTier, c with MiddleTier and b with BottomTier.
        /// ThreeTiers cycles d, a, c, b, d. Two tiers skip a: d, c, b, d. OneTier also skips c: d
        /// goes to b(a), which goes to b(c), which is b. Any other value returns b.
        /// </summary>
        private Janus.Windows.TimeLine.Janusk b(Janus.Windows.TimeLine.Janusk zone)
        {
            switch (zone)
            {
                case Janus.Windows.TimeLine.Janusk.d:
                    if (this.TimescaleTiers == Janus.Windows.TimeLine.TimescaleTiers.ThreeTiers)
                    {
                        return Janus.Windows.TimeLine.Janusk.a;
                    }
                    return this.b(Janus.Windows.TimeLine.Janusk.a);

                case Janus.Windows.TimeLine.Janusk.a:
                    if (this.TimescaleTiers == Janus.Windows.TimeLine.TimescaleTiers.OneTier)
                    {
                        return this.b(Janus.Windows.TimeLine.Janusk.c);
                    }
                    return Janus.Windows.TimeLine.Janusk.c;

                case Janus.Windows.TimeLine.Janusk.c:
                    return Janus.Windows.TimeLine.Janusk.b;

                case Janus.Windows.TimeLine.Janusk.b:
                    return Janus.Windows.TimeLine.Janusk.d;
            }
            return Janus.Windows.TimeLine.Janusk.b;
        }

        /// <summary>
        /// Moves focus to the next zone and prepares its state. In a tier zone, dk is cleared (and
        /// the selection sl too for the top and middle tiers), then b() receives pn snapped to that
        /// tier's interval. In zone d, the selected range is emptied and its anchor dm reset. Focus
        /// then goes to the row ea, or to the row from ae() when ea is not of kind Janusf.b,
        /// scrolling up if needed so that row is visible. The control is then repainted.
        /// </summary>
        private void h()
        {
            Janus.Windows.TimeLine.Janusk newFocusZone = this.b(this.et);
            this.FocusZone = newFocusZone;
            if (newFocusZone == Janus.Windows.TimeLine.Janusk.c)
            {
                this.dk = false;
                this.sl.Clear();
                this.b(this.a(this.pn, this.MiddleTier.Interval, this.MiddleTier.Count));
            }
            else if (newFocusZone == Janus.Windows.TimeLine.Janusk.a)
            {
                this.dk = false;
                this.sl.Clear();
                this.b(this.a(this.pn, this.TopTier.Interval, this.TopTier.Count));
            }
            else if (newFocusZone == Janus.Windows.TimeLine.Janusk.d)
            {
                this.dl.Empty = true;
                this.dm = System.DateTime.MinValue;
                this.dk = false;
                if (this.qi.Count > 0)
                {
                    Janus.Windows.TimeLine.Internal.Janusa row = this.ea;
                    if (row.e() != Janus.Windows.TimeLine.Janusf.b)
                    {
                        this.di = row;
                        row = this.ae();
                        // Scrolls only when the row is above the first visible one; a row further
                        // down does not move the view.
                        if (row.a() < this.VerticalScroll.m())
                        {
                            this.VerticalScroll.f(row.a());
                        }
                    }
                    this.dj = null;
                    this.di = row;
                    this.b(row);
                }
                else
                {
                    // With no entries in qi, a() receives a null cell, pn, ea's index and -1.
                    Janus.Windows.TimeLine.Internal.Janusa cell = null;
                    this.a(cell, this.pn, this.ea.a(), -1);
                }
            }
            else if (newFocusZone == Janus.Windows.TimeLine.Janusk.b)
            {
                this.dk = false;
                this.b(this.a(this.pn, this.BottomTier.Interval, this.BottomTier.Count));
            }
            base.Invalidate();
        }

        /// <summary>
        /// Tests whether a point is in the timescale header band across the full client width. Its
        /// height is d0.Height with one tier and dz's bottom edge otherwise.
        /// </summary>
        private bool a(int x, int y)
        {
            System.Drawing.Rectangle headerRect = new System.Drawing.Rectangle(this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width, 0);
            if (this.TimescaleTiers == Janus.Windows.TimeLine.TimescaleTiers.OneTier)
            {
                headerRect.Height = this.d0.Height;
            }
            else
            {
                headerRect.Height = this.dz.Bounds.Bottom;
            }
            if (headerRect.Contains(x, y))
            {
                return true;
            }
            return false;
        }

        protected override void OnMouseUp(System.Windows.Forms.MouseEventArgs e)
        {
            base.OnMouseUp(e);
            // Clearing the press point stops OnMouseMove from starting a drag. Clearing dk ends
            // range selection; the range keeps the values it has at release.
            this.dh = System.Drawing.Point.Empty;
            this.dk = false;
        }

        /// <summary>
        /// Opens the calendar drop-down 200 px wide at the cursor, with pn as its current date and
        /// theme settings taken from the DropDownCalendar area. pm is set before the drop so that
        /// OnLostFocus knows to close it. capture is passed on to the drop-down's Capture, and
        /// CalendarDropDown is raised last.
        /// </summary>
        private void b(bool capture)
        {
            this.pf.UseThemes = this.c(Janus.Windows.TimeLine.ThemedArea.DropDownCalendar);
            this.pf.VisualStyle = this.b(Janus.Windows.TimeLine.ThemedArea.DropDownCalendar);
            System.Drawing.Rectangle dropDownArea = this.ClientRectangle;
            dropDownArea.Width = 200;
            dropDownArea.Location = base.PointToScreen(System.Windows.Forms.Cursor.Position);
            dropDownArea.Location = System.Windows.Forms.Cursor.Position;
            try
            {
                this.pf.CurrentDate = this.pn;
            }
            catch
            {
            }
            this.pm = true;
            this.pf.Drop(dropDownArea, this);
            this.pf.Capture = capture;
            this.OnCalendarDropDown(System.EventArgs.Empty);
        }

        /// <summary>
        /// Uses the current cursor position, converted from screen to client coordinates, so it can
        /// be called outside mouse events.
        /// </summary>
        public System.DateTime GetDateTimeAt()
        {
            System.Drawing.Point pt = System.Windows.Forms.Cursor.Position;
            pt = base.PointToClient(pt);
            return this.GetDateTimeAt(pt.X, pt.Y);
        }

        public System.DateTime GetDateTimeAt(System.Drawing.Point pt)
        {
            return this.GetDateTimeAt(pt.X, pt.Y);
        }

        /// <summary>
        /// Returns MinValue for any point outside the client area. y matters only for that check;
        /// the time depends on x alone.
        /// </summary>
        public System.DateTime GetDateTimeAt(int x, int y)
        {
            if (!this.ClientRectangle.Contains(x, y))
            {
                return System.DateTime.MinValue;
            }
            return this.a(x);
        }

        /// <summary>
        /// Converts an x pixel into a date. x is made relative to the client left edge and divided
        /// by po to get units counted from pn. Year and month units put the whole part into
        /// AddYears or AddMonths and spread the fraction over the days of the year or month
        /// reached. Example: with month units, po 30 and pn on 1 Jan of a non-leap year, x 45 gives
        /// 1.5, so 1 Feb plus 0.5 × 28 days, which is 15 Feb.
        /// </summary>
        private System.DateTime a(int x)
        {
            if ((x < this.ClientRectangle.Left) || (x > this.ClientRectangle.Right))
            {
                return System.DateTime.MinValue;
            }
            float val = x;
            val -= this.ClientRectangle.Left;
            if (this.BottomTier.Interval == Janus.Windows.TimeLine.TimeLineInterval.Year)
            {
                // Year units get one extra pixel before dividing.
                val += 1f;
            }
            System.DateTime minValue = this.pn;
            val /= this.po;
            if (this.BottomTier.Interval == Janus.Windows.TimeLine.TimeLineInterval.Year)
            {
                minValue = minValue.AddYears((int) val);
                minValue = minValue.AddDays((double) ((val - ((int) val)) * System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInYear(minValue.Year)));
                return minValue;
            }
            if (this.BottomTier.Interval == Janus.Windows.TimeLine.TimeLineInterval.Month)
            {
                minValue = minValue.AddMonths((int) val);
                minValue = minValue.AddDays((double) ((val - ((int) val)) * System.DateTime.DaysInMonth(minValue.Year, minValue.Month)));
                return minValue;
            }
            // Other units have a fixed length of cu seconds. For example, cu 3600 with po 20 and x
            // 50 past the left edge gives 2.5 units, which is 9000 seconds after pn.
            return minValue.AddSeconds((double) (this.cu * val));
        }

        /// <summary>
        /// Finds the item bound to a data object by a linear scan of sk, returning the first match.
        /// An item holding a DataRowView matches either that view or its underlying DataRow, so
        /// callers may pass either. A null argument returns null, and the method throws
        /// InvalidOperationException whenever rx is set.
        /// </summary>
        public Janus.Windows.TimeLine.TimeLineItem GetItem(object dataRow)
        {
            if (this.rx)
            {
                throw new System.InvalidOperationException();
            }
            if (dataRow != null)
            {
                foreach (Janus.Windows.TimeLine.TimeLineItem item in this.sk)
                {
                    object rowObject = item.DataRow;
                    if (rowObject is System.Data.DataRowView)
                    {
                        if (rowObject.Equals(dataRow))
                        {
                            return item;
                        }
                        if (((System.Data.DataRowView) rowObject).Row.Equals(dataRow))
                        {
                            return item;
                        }
                        continue;
                    }
                    if (dataRow.Equals(rowObject))
                    {
                        return item;
                    }
                }
            }
            return null;
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public Janus.Windows.TimeLine.DateRange SelectedRange
        {
            get
            {
                return this.dl;
            }
            // Assigning a range equal in Start and End to the current one does nothing. Otherwise
            // focus moves to zone b, the zone h() pairs with BottomTier, and only the bottom
            // tier's bounds are repainted.
            set
            {
                if ((this.dl.Start != value.Start) || (this.dl.End != value.End))
                {
                    this.dl = value;
                    this.FocusZone = Janus.Windows.TimeLine.Janusk.b;
                    base.Invalidate(this.BottomTier.Bounds);
                }
            }
        }

        /// <summary>
        /// Seconds in one unit at the selected range's Start; previous asks for the unit before it.
        /// The range and edge-scroll code use it to add or remove one unit.
        /// </summary>
        private int a(bool previous)
        {
            return this.b(this.dl.Start, previous);
        }

        /// <summary>
        /// Seconds in one step of the tier that has focus. For zones a and c the top or middle tier
        /// interval decides: Minute, Hour, Day and Week give fixed counts of 60, 3600, 86400 and
        /// 604800, while Month and Year are counted from the current calendar. Intervals not listed
        /// give 1. Other zones use the bottom tier through a(date, previous).
        /// </summary>
        private int b(System.DateTime date, bool previous)
        {
            if ((this.et == Janus.Windows.TimeLine.Janusk.a) || (this.et == Janus.Windows.TimeLine.Janusk.c))
            {
                Janus.Windows.TimeLine.TimeLineInterval interval = this.TopTier.Interval;
                if (this.et == Janus.Windows.TimeLine.Janusk.c)
                {
                    interval = this.MiddleTier.Interval;
                }
                switch (interval)
                {
                    case Janus.Windows.TimeLine.TimeLineInterval.Minute:
                        return 60;

                    case Janus.Windows.TimeLine.TimeLineInterval.Hour:
                        return 0xe10;

                    case Janus.Windows.TimeLine.TimeLineInterval.Day:
                        return 0x15180;

                    case Janus.Windows.TimeLine.TimeLineInterval.Week:
                        return 0x93a80;

                    case Janus.Windows.TimeLine.TimeLineInterval.Month:
                        if (previous)
                        {
                            if (date.Month == 1)
                            {
                                return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInMonth(date.Year - 1, date.Month) * 0x18) * 60 * 60;
                            }
                            return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInMonth(date.Year, date.Month - 1) * 0x18) * 60 * 60;
                        }
                        return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInMonth(date.Year, date.Month) * 0x18) * 60 * 60;

                    case Janus.Windows.TimeLine.TimeLineInterval.Year:
                        if (previous)
                        {
                            return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInYear(date.Year - 1) * 0x18) * 60 * 60;
                        }
                        return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInYear(date.Year) * 0x18) * 60 * 60;
                }
                return 1;
            }
            return this.a(date, previous);
        }

        /// <summary>
        /// Seconds in one bottom-tier unit around date. Year and Month units count days from the
        /// current calendar, so their length varies. previous selects the preceding year or month,
        /// with January stepping back to December of the prior year: 31 × 24 × 3600 = 2678400.
        /// Every other interval uses the fixed cu.
        /// </summary>
        private int a(System.DateTime date, bool previous)
        {
            if (this.BottomTier.Interval == Janus.Windows.TimeLine.TimeLineInterval.Year)
            {
                if (previous)
                {
                    return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInYear(date.Year - 1) * 0x18) * 60 * 60;
                }
                return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInYear(date.Year) * 0x18) * 60 * 60;
            }
            if (this.BottomTier.Interval == Janus.Windows.TimeLine.TimeLineInterval.Month)
            {
                if (previous)
                {
                    if (date.Month == 1)
                    {
                        return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInMonth(date.Year - 1, 12) * 0x18) * 60 * 60;
                    }
                    return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInMonth(date.Year, date.Month - 1) * 0x18) * 60 * 60;
                }
                return (System.Globalization.DateTimeFormatInfo.CurrentInfo.Calendar.GetDaysInMonth(date.Year, date.Month) * 0x18) * 60 * 60;
            }
            return this.cu;
        }

        private int SelectedSeconds
        {
            get
            {
                // An unset range, with Start at MinValue, counts as 0 seconds. Otherwise the
                // length is truncated to whole seconds.
                if (this.dl.Start != System.DateTime.MinValue)
                {
                    return (int) this.dl.End.Subtract(this.dl.Start).TotalSeconds;
                }
                return 0;
            }
        }

        /// <summary>
        /// Selects a group row from a click on its layout row. Every group row with the same group
        /// index k() and a value equal to the clicked one is selected, and each gets this layout
        /// row. The test uses equality on ModifierKeys, so exactly Shift or exactly Control selects
        /// the toggle path, while both together behave like a plain click.
        /// </summary>
        internal void b(Janus.Windows.TimeLine.Internal.Janusa layoutRow)
        {
            Janus.Windows.TimeLine.TimeLineGroupRow selectedRow = this.sl.a(layoutRow.b().m());
            if ((System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift) || (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control))
            {
                if (selectedRow == null)
                {
                    foreach (Janus.Windows.TimeLine.TimeLineGroupRow groupRow in this.ru)
                    {
                        if ((groupRow.Group.Index == layoutRow.k()) && (Janusp.a(groupRow.Value, layoutRow.b().m(), (System.Collections.IComparer) null) == 0))
                        {
                            groupRow.LayoutRow = layoutRow;
                            this.a((Janus.Windows.TimeLine.ITimeLineObject) groupRow);
                        }
                    }
                }
                else
                {
                    // The row is already in sl, so with a modifier it goes to b(), the
                    // ITimeLineObject overload, instead of being added again.
                    this.b((Janus.Windows.TimeLine.ITimeLineObject) selectedRow);
                }
            }
            else
            {
                // A plain click on a row that is already the only selection, with f() true,
                // changes nothing and skips the repaint.
                if ((selectedRow != null) && (layoutRow.f() && (this.sl.Count == 1)))
                {
                    return;
                }
                if (this.sl != null)
                {
                    this.sl.Clear();
                }
                foreach (Janus.Windows.TimeLine.TimeLineGroupRow groupRow in this.ru)
                {
                    if ((groupRow.Group.Index == layoutRow.k()) && (Janusp.a(groupRow.Value, layoutRow.b().m(), (System.Collections.IComparer) null) == 0))
                    {
                        groupRow.LayoutRow = layoutRow;
                        this.a((Janus.Windows.TimeLine.ITimeLineObject) groupRow);
                    }
                }
            }
            base.Invalidate();
        }

        /// <summary>
        /// Handles a click on an item. With exactly Shift or Control, only that item's Selected
        /// state is flipped. A plain click on an item whose y flag is set, while it is the single
        /// selection, starts a text edit when AllowEdit is on. Any other plain click replaces the
        /// whole selection with this item.
        /// </summary>
        internal void r(Janus.Windows.TimeLine.TimeLineItem item)
        {
            if ((System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Shift) || (System.Windows.Forms.Control.ModifierKeys == System.Windows.Forms.Keys.Control))
            {
                item.Selected = !item.Selected;
            }
            else if (item.y && (this.sl.Count == 1))
            {
                if (this.AllowEdit)
                {
                    this.EditedItem = item;
                }
            }
            else
            {
                if (this.sl != null)
                {
                    this.sl.Clear();
                }
                this.a((Janus.Windows.TimeLine.ITimeLineObject) item);
            }
            base.Invalidate();
        }

        protected override void OnDoubleClick(System.EventArgs e)
        {
            // Any open edit is committed first, so its text is saved before the double-click can
            // change the rows.
            if (this.EditedItem != null)
            {
                this.EditedItem = null;
            }
            System.Drawing.Point point = base.PointToClient(System.Windows.Forms.Cursor.Position);
            Janus.Windows.TimeLine.Internal.Janusa emptyCell = this.b(point.X, point.Y);
            // Acts only on rows of kind Janusf.b or rows with an m() value, and only when the
            // click misses the n() glyph, so the glyph itself is left to its own handling.
            if ((emptyCell != null) && ((emptyCell.e() == Janus.Windows.TimeLine.Janusf.b) || (emptyCell.m() != null)))
            {
                if (!emptyCell.n().Contains(point.X, point.Y))
                {
                    if (emptyCell.m() != null)
                    {
                        if (this.AllowExpandRowHeader)
                        {
                            // The header cell for this row's level starts one d7 per level from
                            // the left. With d7 20, k() 2, Left 0 and RowHeaderWidth 100, clicks
                            // at x from 41 to 139 toggle it.
                            int left = this.ClientRectangle.Left + (this.d7 * emptyCell.k());
                            if ((point.X > left) && (point.X < (left + this.RowHeaderWidth)))
                            {
                                emptyCell.j().b().a(!emptyCell.j().b().g());
                                this.bh();
                            }
                        }
                    }
                    else
                    {
                        // Flips the row's c() state through b().a(). y() and u() are then called
                        // before the repaint so that the changed rows are drawn.
                        emptyCell.b().a(!emptyCell.c());
                        this.y();
                        this.u();
                        base.Invalidate();
                    }
                }
            }
            base.OnDoubleClick(e);
        }

        [System.ComponentModel.DefaultValueAttribute(Janus.Windows.TimeLine.GroupMode.Expanded), System.ComponentModel.CategoryAttribute("Groups & Filter"), System.ComponentModel.DescriptionAttribute("Determines whether groups are collapsed or expanded.")]
        public Janus.Windows.TimeLine.GroupMode GroupMode
        {
            get
            {
                return this.dn;
            }
        }

        [System.ComponentModel.DescriptionAttribute("The background color for the TimeLine control.")]
        public new System.Drawing.Color BackColor
        {
            get
            {
                return base.BackColor;
            }
            set
            {
                base.BackColor = value;
            }
        }

        /// <summary>
        /// Chooses the cursor from the same hit rules OnMouseMove uses: a 10 px minimum bar width
        /// and a 5 px grip at each end. When changing those rules, change both places together.
        /// While c9 is set and the drag is a resize, SizeWE is kept even if the pointer leaves the
        /// bar. SizeAll shows wherever a Move is allowed on an item, and outside items the base
        /// cursor is used.
        /// </summary>
        public override System.Windows.Forms.Cursor Cursor
        {
            get
            {
                if (this.c9 && (this.c6 != Janus.Windows.TimeLine.ItemDragType.Move))
                {
                    return System.Windows.Forms.Cursors.SizeWE;
                }
                if (this.pr != Janus.Windows.TimeLine.AllowItemDrag.None)
                {
                    System.Drawing.Point pt = base.PointToClient(System.Windows.Forms.Cursor.Position);
                    Janus.Windows.TimeLine.TimeLineItem itemAt = this.GetItemAt(pt.X, pt.Y);
                    if (itemAt != null)
                    {
                        System.Drawing.Rectangle durationBarRect = itemAt.DurationBarRect;
                        if (durationBarRect.Width < 10)
                        {
                            durationBarRect.Width = 10;
                        }
                        // The non-short-circuit & evaluates both sides.
                        if (durationBarRect.Contains(pt.X, pt.Y) & ((this.pr & Janus.Windows.TimeLine.AllowItemDrag.Resize) != Janus.Windows.TimeLine.AllowItemDrag.None))
                        {
                            if (pt.X >= (durationBarRect.Right - 5))
                            {
                                return System.Windows.Forms.Cursors.SizeWE;
                            }
                            if (pt.X <= (durationBarRect.X + 5))
                            {
                                return System.Windows.Forms.Cursors.SizeWE;
                            }
                        }
                        if ((this.pr & Janus.Windows.TimeLine.AllowItemDrag.Move) != Janus.Windows.TimeLine.AllowItemDrag.None)
                        {
                            return System.Windows.Forms.Cursors.SizeAll;
                        }
                    }
                }
                return base.Cursor;
            }
            set
            {
                base.Cursor = value;
            }
        }

        /// <summary>
        /// Window is the default color: BackColor is written to the designer only when it differs,
        /// and ResetBackColor restores it.
        /// </summary>
        public bool ShouldSerializeBackColor()
        {
            return !this.BackColor.Equals(System.Drawing.SystemColors.Window);
        }

        public void ResetBackColor()
        {
            this.BackColor = System.Drawing.SystemColors.Window;
        }

        [System.ComponentModel.DefaultValueAttribute(Janus.Windows.TimeLine.BackgroundImageDrawMode.Stretch), System.ComponentModel.CategoryAttribute("Appearance"), System.ComponentModel.DescriptionAttribute("Specifies how the background image of the TimeLine is drawn")]
        public Janus.Windows.TimeLine.BackgroundImageDrawMode BackgroundImageDrawMode
        {
            get
            {
                return this.@do;
            }
        }

        [System.ComponentModel.DescriptionAttribute("Indicates the start time of the day for the working hours."), System.ComponentModel.LocalizableAttribute(true), System.ComponentModel.CategoryAttribute("Working Time")]
        public System.TimeSpan WorkStartTime
        {
            get
            {
                return this.dp;
            }
            set
            {
                if (this.dp != value)
                {
                    this.dp = value;
                    base.Invalidate();
                }
            }
        }

        /// <summary>
        /// 08:00 is the default start of working hours; the designer saves WorkStartTime only when
        /// it differs.
        /// </summary>
        public bool ShouldSerializeWorkStartTime()
        {
            return !this.dp.Equals(new System.TimeSpan(8, 0, 0));
        }

        public void ResetWorkStartTime()
        {
            this.WorkStartTime = new System.TimeSpan(8, 0, 0);
        }

        [System.ComponentModel.DescriptionAttribute("Indicates the end time of the day for the working hours."), System.ComponentModel.LocalizableAttribute(true), System.ComponentModel.CategoryAttribute("Working Time")]
        public System.TimeSpan WorkEndTime
        {
            get
            {
                return this.dq;
            }
            set
            {
                if (this.dq != value)
                {
                    this.dq = value;
                    base.Invalidate();
                }
            }
        }

        /// <summary>
        /// 17:00 is the default end of working hours, matching ResetWorkEndTime.
        /// </summary>
        public bool ShouldSerializeWorkEndTime()
        {
            return !this.dq.Equals(new System.TimeSpan(0x11, 0, 0));
        }

        public void ResetWorkEndTime()
        {
            this.WorkEndTime = new System.TimeSpan(0x11, 0, 0);
        }

        [System.ComponentModel.DefaultValueAttribute(Janus.Windows.TimeLine.DayOfWeek.Monday | Janus.Windows.TimeLine.DayOfWeek.Tuesday | Janus.Windows.TimeLine.DayOfWeek.Wednesday | Janus.Windows.TimeLine.DayOfWeek.Thursday | Janus.Windows.TimeLine.DayOfWeek.Friday), System.ComponentModel.LocalizableAttribute(true), System.ComponentModel.CategoryAttribute("Working Time"), System.ComponentModel.DescriptionAttribute("Indicates the working days of the week"), System.ComponentModel.TypeConverterAttribute(typeof(Janus.Windows.TimeLine.Design.FlagsEnumConverter)), System.ComponentModel.EditorAttribute(typeof(Janus.Windows.TimeLine.Design.FlagsEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public Janus.Windows.TimeLine.DayOfWeek WorkWeek
        {
            get
            {
                return this.dr;
            }
            set
            {
                if (this.dr != value)
                {
                    // An empty day set is rejected with ArgumentException, because at least one
                    // working day must stay set. The check runs only when the value actually
                    // changes.
                    if (value == 0)
                    {
                        throw new System.ArgumentException();
                    }
                    this.dr = value;
                    base.Invalidate();
                }
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content), System.ComponentModel.CategoryAttribute("Appearance"), System.ComponentModel.DescriptionAttribute("The TimeLineFormatStyle object used to draw the selected items in the TimeLine."), System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Janus.Windows.TimeLine.TimeLineFormatStyle SelectedFormatStyle
        {
            get
            {
                return this.ds;
            }
        }

        public bool ShouldSerializeSelectedFormatStyle()
        {
            return this.ds.ShouldSerialize();
        }

        /// <summary>
        /// Resets the style and repaints only when it holds values worth saving, so resetting a
        /// default style causes no repaint.
        /// </summary>
        public void ResetSelectedFormatStyle()
        {
            if (this.ds.ShouldSerialize())
            {
                this.ds.Reset();
                base.Invalidate();
            }
        }

        [System.ComponentModel.DefaultValueAttribute(Janus.Windows.TimeLine.HideSelection.HighlightInactive), System.ComponentModel.CategoryAttribute("Appearance"), System.ComponentModel.DescriptionAttribute("Indicates the way the selected item in the control is highlighted when the control loses focus")]
        public Janus.Windows.TimeLine.HideSelection HideSelection
        {
            get
            {
                return this.dt;
            }
            set
            {
                if (this.dt != value)
                {
                    this.dt = value;
                    base.Invalidate();
                }
            }
        }

        [System.ComponentModel.CategoryAttribute("Appearance"), System.ComponentModel.DescriptionAttribute("The TimeLineFormatStyle object used to draw the selected items in the TimeLine when the control does not have the focus."), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content), System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Janus.Windows.TimeLine.TimeLineFormatStyle SelectedInactiveFormatStyle
        {
            get
            {
                return this.du;
            }
        }

        public bool ShouldSerializeSelectedInactiveFormatStyle()
        {
            return this.du.ShouldSerialize();
        }

        public void ResetSelectedInactiveFormatStyle()
        {
            if (this.du.ShouldSerialize())
            {
                this.du.Reset();
                base.Invalidate();
            }
        }

        [System.ComponentModel.CategoryAttribute("Appearance"), System.ComponentModel.DescriptionAttribute("The TimeLineFormatStyle object used to draw the items objects in the TimeLine control."), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content), System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Janus.Windows.TimeLine.TimeLineFormatStyle ItemsFormatStyle
        {
            get
            {
                return this.dv;
            }
        }

        [System.ComponentModel.CategoryAttribute("Appearance"), System.ComponentModel.DescriptionAttribute("The TimeLineFormatStyle object used to draw the background of the TimeLine control."), System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content), System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
        public Janus.Windows.TimeLine.TimeLineFormatStyle BackgroundFormatStyle
        {
            get
            {
                return this.dw;
            }
        }

        [System.ComponentModel.DesignerSerializationVisibilityAttribute(System.ComponentModel.DesignerSerializationVisibility.Content), System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter)), System.ComponentModel.DescriptionAttribute("The TimeLineFormatStyle object used to draw the background of the working time in the TimeLine control."), System.ComponentModel.CategoryAttribute("Working Time")]
        public Janus.Windows.TimeLine.TimeLineFormatStyle WorkingTimeFormatStyle
        {
            get
            {
                return this.dx;
            }
        }

        public bool ShouldSerializeItemsFormatStyle()
        {
            return this.dv.ShouldSerialize();
        }
    }
}
