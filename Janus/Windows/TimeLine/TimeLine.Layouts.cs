/*
 * Builds the TimeLine's initial state and handles its layouts, data binding and theming. ac
 * creates the item, group, field and filter collections, the three timescales and the named format
 * styles. It then measures a sample date so the bottom-tier column width in po fits the widest day
 * and month names. Layout saving writes a chosen set of parts, picked by Janusr flags, under a
 * "TimeLineLayoutData" key, and loading reads that key back. CurrentLayout, LoadLayout, LayoutData
 * and the layout-file methods all share this path. Data binding goes through one routine,
 * a(object, BindingMemberInfo, bool), which DataSource, DataMember, Refetch, SetDataBinding,
 * layout loading, binding-context changes and the data source's Disposed event all call.
 */
using System;
using System.Drawing;
using System.Drawing.Design;
using System.Collections;
using System.Windows.Forms;
using System.ComponentModel;
using System.Windows.Forms.Design;
using System.Globalization;
using System.Runtime.Serialization;
using System.Xml.Serialization;

using Janus.Windows.TimeLine;
using Janus.Windows.Common;
using Janus.Windows.Common.Layouts;

namespace Janus.Windows.TimeLine
{
    public partial class TimeLine : ScrollableBase, ISupportInitialize, IJanusXmlLayoutsSupport
    {
        private void ac()
        {
            // Item Collections
            this.sj = new TimeLineItemCollection(this, true);
            this.sk = new TimeLineItemCollection(this, false);
            this.sl = new TimeLineSelectedItemCollection(this);
            this.ec = new TimeLineFormatConditionCollection(this);
            this.sa = new TimeLineStoredFilterCollection(this);
            this.pz = new TimeLineLayoutCollection(this);

            // Timescales
            this.dy = new Timescale(this, new Font("Tahoma", 16f), TimeLineInterval.Month);
            // The three timescales start at Month, Week and Day intervals, with a 16-point Tahoma
            // top font and 8-point fonts below; only d0 is marked selected.
            this.dz = new Timescale(this, new Font("Tahoma", 8f), TimeLineInterval.Week);
            this.d0 = new Timescale(this, new Font("Tahoma", 8f), TimeLineInterval.Day);
            this.d0.Selected = true;

            // Other Collections
            this.qi = new TimeLineGroupCollection(this);
            this.c4 = new WorkingHoursSchema(this);
            this.so = new TimeLineFieldCollection(this);
            this.rz = new TimeLineGroupHeaderTotalCollection(this);

            // Passing null makes e create its own Graphics from the control and dispose it
            // afterwards; the call sets po from the measured sample date.
            this.e((Graphics)null);
            this.pn = DateTime.Today;
            // GetHeight returns a float that the cast truncates, so a 14.8-pixel font gives ca =
            // 14 + 13 = 27.
            this.ca = (int)Font.GetHeight() + 13;
            this.UnboundMode = true;

            // Styles
            this.d6 = new TimeLineFormatStyle(this, Janusac.b);
            this.d6.un = "GroupRowsFormatStyle";

            this.d5 = new TimeLineFormatStyle(this, Janusac.c);
            this.d5.un = "RowHeadersFormatStyle";

            this.dv = new TimeLineFormatStyle(this, Janusac.d);
            this.dv.un = "ItemsFormatStyle";

            this.d4 = new TimeLineFormatStyle(this, Janusac.l);
            this.d4.un = "ItemsBarFormatStyle";

            this.ds = new TimeLineFormatStyle(this, Janusac.f);
            this.ds.un = "SelectedFormatStyle";

            this.du = new TimeLineFormatStyle(this, Janusac.g);
            this.du.un = "SelectedInactiveFormatStyle";

            this.d2 = new TimeLineFormatStyle(this, Janusac.j);
            this.d2.un = "LowerScaleTierFormatStyle";

            this.d3 = new TimeLineFormatStyle(this, Janusac.k);
            this.d3.un = "UpperScaleTierFormatStyle";

            this.dw = new TimeLineFormatStyle(this, Janusac.a);
            this.dw.un = "BackgroundFormatStyle";

            this.dx = new TimeLineFormatStyle(this, Janusac.a);
            this.dx.un = "WorkingTimeFormatStyle";
        }

        #region ' Properties '
        
        /// <summary>
        /// Indicates whether edits are allowed
        /// </summary>
        [DefaultValue(true)]
        [Category("Behavior")]
        [Description("Indicates whether edits are allowed")]
        public bool AllowEdit
        {
            get { return this.pp; }
            set
            {
                // b2 runs only on a real change, so setting the same value again does nothing.
                if (this.pp != value)
                {
                    this.pp = value;
                    this.b2();
                }
            }
        }

        public bool ForceDropOnIntervals
        {
            get { return pq; }
            set { pq = value; }
        }

        /// <summary>
        /// Indicates which options the user has when dragging items.
        /// </summary>
        [Description("Indicates which options the user has when dragging items.")]
        [DefaultValue(AllowItemDrag.All)]
        [TypeConverter(typeof(Janus.Windows.TimeLine.Design.FlagsEnumConverter))]
        [Editor(typeof(Janus.Windows.TimeLine.Design.FlagsEnumEditor), typeof(UITypeEditor))]
        [Category("Behavior")]
        public AllowItemDrag AllowItemDrag
        {
            get { return this.pr; }
            set { this.pr = value; }
        }

        /// <summary>
        /// Indicates whether the DropDrowCalendar should be displayed when the user press the timescale.
        /// </summary>
        [Category("Timescale")]
        [DefaultValue(true)]
        [Description("Indicates whether the DropDrowCalendar should be displayed when the user press the timescale.")]
        public bool DropDownNavigator
        {
            get { return pu; }
            set { pu = value; }
        }
		#endregion

        #region Data Members

        /// <summary>
		/// Represent the data source that the TimeLine is displaying data for
		/// </summary>
		[DefaultValue(null)]
        [Description("Represent the data source that the TimeLine is displaying data for")]
		[RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
		[TypeConverter("System.Windows.Forms.Design.DataSourceConverter, System.Design")]
        [Category("Data")]
		public object DataSource
		{
			get
			{
				return this.pv;
			}
			set
			{
				// UnboundMode is set before calling a, so a non-null source takes the bound branch
				// there. A null source leaves the control unbound.
				this.UnboundMode = (value == null);
				// Passing the current qg keeps the existing member; a itself stores the new source
				// in pv on the bound path.
				this.a(value, this.qg, false);
				this.pv = value;
				if (value == null)
				{
					// Clearing DataMember runs a again with an empty member through that setter.
					this.DataMember = "";
				}
			}
		}

	    public void Refetch()
	    {
	        // force = true rebinds even when the source and member are unchanged, so the list
	        // manager is refreshed from the same data.
	        this.a(this.pv, this.qg, true);
	    }

        public void SetDataBinding(object dataSource, string dataMember)
		{
			// The binding is forced whatever the current state, and only after that does bn run.
			this.a(dataSource, new BindingMemberInfo(dataMember), true);
			this.bn();
		}
        #endregion

        #region ' Combined Layout Serialization '

        /// <summary>
        /// Each writer helper below adds its part only when it has content, so empty collections
        /// leave no key in the output at all.
        /// </summary>
        private void k(JanusLayoutWriter writer)
		{
            if (this.qi.Count > 0)
			{
                writer.AddValue("Groups", this.qi);
			}
		}

        private void j(JanusLayoutWriter writer)
        {
            if (this.so.Count > 0)
            {
                writer.AddValue("Fields", this.so);
            }
        }

        private void i(JanusLayoutWriter writer)
        {
            if (this.ec.Count > 0)
            {
                writer.AddValue("FormatConditions", this.ec);
            }
        }

        private void h(JanusLayoutWriter writer)
        {
            if (this.sk.Count > 0)
            {
                writer.AddValue("Items", this.sk);
            }
        }

        private void g(JanusLayoutWriter writer)
		{
			if (this.rz.Count > 0)
			{
				writer.AddValue("GroupHeaderTotals", this.rz);
			}
		}

		private void f(JanusLayoutWriter writer)
		{
			if (this.sa.Count > 0)
			{
				writer.AddValue("StoredFilters", this.sa);
			}
		}

		/// <summary>
		/// The filter is written only when sb is a TimeLineFilterCondition; any other non-null
		/// value is left out.
		/// </summary>
		private void e(JanusLayoutWriter writer)
		{
			if (this.sb != null && this.sb is TimeLineFilterCondition)
			{
				writer.AddValue("FilterCondition", this.sb);
			}
		}

		/// <summary>
		/// Writes the layout parts in a fixed order, each gated by its own flag: Fields (a), Groups
		/// (k), GroupHeaderTotals (d), StoredFilters (b), FilterCondition (c), FormatConditions
		/// (j), ImageList (f), then the a and c writer overloads for g and i. A mode of 0 writes
		/// nothing.
		/// </summary>
		internal void a(JanusLayoutWriter writer, Janusr persistenceMode)
		{
			if ((persistenceMode & Janusr.a) != 0)
			{
				this.j(writer);
			}
			if ((persistenceMode & Janusr.k) != 0)
			{
				this.k(writer);
			}
			if ((persistenceMode & Janusr.d) != 0)
			{
				this.g(writer);
			}
			if ((persistenceMode & Janusr.b) != 0)
			{
				this.f(writer);
			}
			if ((persistenceMode & Janusr.c) != 0)
			{
				this.e(writer);
			}
			if ((persistenceMode & Janusr.j) != 0)
			{
				this.i(writer);
			}
			if ((persistenceMode & Janusr.f) != 0)
			{
				this.d(writer);
			}
			if ((persistenceMode & Janusr.g) != 0)
			{
				this.a(writer);
			}
			if ((persistenceMode & Janusr.i) != 0)
			{
				this.c(writer);
			}
		}

        /// <summary>
        /// Replaces any existing image list with a new one rather than reusing it. Each property
        /// falls back to the new list's own default when its key is absent.
        /// </summary>
        private void c(JanusLayoutReader reader)
		{
			if (this.ei != null)
			{
				this.ei.Dispose();
				this.ei = null;
			}
			this.ei = new ImageList();
			// ColorDepth and ImageSize are set before ImageStream, because changing either on an
			// ImageList that already holds images discards those images.
			this.ei.ColorDepth = (ColorDepth)JanusLayoutReader.GetPropertyValue(reader, "ImageList.ColorDepth", typeof(ColorDepth), this.ei.ColorDepth);
			this.ei.ImageSize = (Size)JanusLayoutReader.GetPropertyValue(reader, "ImageList.ImageSize", typeof(Size), this.ei.ImageSize);
			this.ei.ImageStream = (ImageListStreamer)JanusLayoutReader.GetPropertyValue(reader, "ImageList.ImageStream", typeof(ImageListStreamer), this.ei.ImageStream);
			this.ei.TransparentColor = (Color)JanusLayoutReader.GetPropertyValue(reader, "ImageList.TransparentColor", typeof(Color), this.ei.TransparentColor);
		}

		private void d(JanusLayoutWriter writer)
		{
			// Writes the same four keys that c(JanusLayoutReader) reads, but only when the list
			// holds at least one image.
			if (this.ei != null && this.ei.Images.Count > 0)
			{
				writer.AddValue("ImageList.ColorDepth", this.ei.ColorDepth);
				writer.AddValue("ImageList.ImageSize", this.ei.ImageSize);
				writer.AddValue("ImageList.ImageStream", this.ei.ImageStream);
				writer.AddValue("ImageList.TransparentColor", this.ei.TransparentColor);
			}
		}

		private void b(JanusLayoutWriter writer)
		{
			writer.AddValue("DropDownCalendar", this.pf);
		}

		private void a(JanusLayoutReader reader, string key, TimeLineFormatStyle style)
		{
            // Reset runs first, and the values stored under key are then read into the same style
            // object.
            style.Reset();
			reader.DeserializeObject(key, style);
		}

        #endregion ' Combined Layout Serialization '

        #region ' Layout Properties '

        [Browsable(false)]
        [DefaultValue(null)]
        public TimeLineItem CurrentItem
        {
            get
            {
                return this.dj;
            }
            set
            {
                // Setting null is allowed and clears the current item; any other value must be in
                // sj, or nothing changes and an exception is thrown.
                if (value != null && !this.sj.Contains(value))
                {
                    throw new ArgumentException("The value must be in the Items collection");
                }
                this.FocusZone = Janusk.d;
                // di is cleared first and recomputed at the end only for a non-null item. A null
                // value therefore leaves di null.
                this.di = null;
                this.dj = value;
                if (value != null)
                {
                    this.EnsureVisible(value);
                    this.r(value);
                }
                this.Update();
                if (value != null)
                {
                    // This runs after Update(), so b sees the item's location as it is after the
                    // visible area has been adjusted by EnsureVisible and r.
                    this.di = this.b((int)this.dj.w.Location.X, (int)this.dj.w.Location.Y);
                }
            }
        }

        [Browsable(false)]
        [DefaultValue(null)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeLineLayout CurrentLayout
        {
            get
            {
                return this.px;
            }
            set
            {
                // The layout must report this control through j() and be loadable; both checks run
                // before any event, so a rejected value leaves the state untouched.
                if (value != null && value.j() != this)
                {
                    throw new InvalidOperationException("The layout must belong to the Layouts collection of the control");
                }
                if (value != null && !value.CanBeLoaded)
                {
                    throw new InvalidOperationException("Incremental layouts can be loaded only when they are contained in the layout collection of a standalone layout.");
                }
                if (this.px != value)
                {
                    CancelEventArgs cancelArgs = new CancelEventArgs(false);
                    // Handlers can veto the switch through Cancel, in which case the old layout
                    // stays attached and nothing is reloaded.
                    this.OnCurrentLayoutChanging(cancelArgs);
                    if (!cancelArgs.Cancel)
                    {
                        if (this.px != null)
                        {
                            // The old layout is detached and its xs flag cleared before the new
                            // one is attached, so at most one layout points at this control.
                            this.px.TimeLine = null;
                            this.px.xs = false;
                        }
                        this.px = value;
                        if (this.px != null)
                        {
                            this.px.TimeLine = this;
                        }
                        // When ek is set, the layout is attached but not applied; ab and bi are
                        // skipped.
                        if (!this.ek)
                        {
                            this.ab();
                            this.bi();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Applies the current layout: py records it, and the data comes from px.k(). A null or
        /// empty result resets every part with mode 0 and unbinds; otherwise the stored data is
        /// read into the control and the layout's own data source and member are bound with force.
        /// CurrentLayoutChanged is raised in both cases.
        /// </summary>
        private void ab()
        {
            this.py = this.px;
            TimeLineLayout sourceLayout = null;
            if (this.px != null)
            {
                sourceLayout = this.px.k();
            }
            if (sourceLayout == null || sourceLayout.LayoutString == "")
            {
                // A reader with no data and mode 0 resets the control's layout parts, and binding
                // to null with an empty member leaves the control unbound.
                this.a(new JanusLayoutReader(), (Janusr)0);
                this.a(null, new BindingMemberInfo(""), true);
            }
            else
            {
                JanusLayoutReader reader = JanusLayoutReader.FromLayout(sourceLayout);
                PropertyValue layoutData = reader["TimeLineLayoutData"];
                if (layoutData != null)
                {
                    layoutData.DeserializeObject(this);
                }
                this.a(this.px.DataSource, new BindingMemberInfo(this.px.DataMember), true);
                if (!this.ek)
                {
                    // LayoutLoad is raised only on the non-empty path and only when ek is clear;
                    // the empty path never raises it.
                    this.OnLayoutLoad(EventArgs.Empty);
                }
            }
            this.OnCurrentLayoutChanged(EventArgs.Empty);
        }

        /// <summary>
        /// Unlike CurrentLayout, this applies a layout's data without making it current. Only the
        /// parts selected by the layout's own PersistenceMode are read, and the control then
        /// rebinds to its existing source.
        /// </summary>
        public void LoadLayout(TimeLineLayout layout)
        {
            if (layout == null || layout.LayoutString == "")
            {
                // An empty LayoutString is rejected with ArgumentNullException, the same as a null
                // layout.
                throw new ArgumentNullException();
            }
            if (!layout.CanBeLoaded)
            {
                throw new InvalidOperationException("Incremental layouts can be loaded only when they are contained in the layout collection of a standalone layout.");
            }
            // k() returns the layout whose data is actually read; its result replaces the
            // argument.
            layout = layout.k();
            JanusLayoutReader reader = JanusLayoutReader.FromLayout(layout);
            PropertyValue layoutData = reader["TimeLineLayoutData"];
            if (layoutData != null)
            {
                this.a(layoutData.GetLayoutReader(), layout.PersistenceMode);
                // The rebind uses the control's current pv and qg, not the layout's DataSource and
                // DataMember.
                this.a(this.pv, this.qg, true);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        [Localizable(true)]
        public string LayoutData
        {
            get
            {
                if (this.px != null)
                {
                    // While a layout is current, the getter saves into that layout through
                    // Update() and returns an empty string instead of a serialized form.
                    this.px.Update();
                    return "";
                }
                // The seven flags a, b, c, d, f, j and k are the same set DesignTimeLayout uses,
                // so Groups, Fields, filters, totals, format conditions and images are included; g
                // and i are not.
                return this.a(Janusr.a | Janusr.b | Janusr.c | Janusr.d | Janusr.f | Janusr.j | Janusr.k);
            }
            set
            {
                if (value != null && value != "")
                {
                    try
                    {
                        // Expects the wrapper produced by a(Janusr): an outer document whose
                        // "TimeLineLayoutData" value holds the inner layout data.
                        JanusLayoutReader reader = JanusLayoutReader.FromString(value);
                        PropertyValue layoutData = reader["TimeLineLayoutData"];
                        this.a(layoutData.GetLayoutReader(), (Janusr.a | Janusr.b | Janusr.c | Janusr.d | Janusr.f | Janusr.j | Janusr.k));
                    }
                    catch (Exception ex)
                    {
                        // Any failure while parsing or applying is rethrown as ArgumentException,
                        // with the cause kept as the inner exception.
                        throw new ArgumentException("LayoutData stream is invalid or corrupted.", "value", ex);
                    }
                    return;
                }
                // A null or empty string resets the layout parts through mode 0 instead of
                // throwing.
                this.a(new JanusLayoutReader(), 0);
            }
        }

        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TimeLineLayoutCollection Layouts
        {
            get
            {
                return this.pz;
            }
        }

        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        public TimeLineLayout DesignTimeLayout
        {
            get
            {
                // The getter returns null whenever ShouldSerializeDesignTimeLayout finds nothing
                // to save, so an empty control produces no design-time layout.
                if (this.ShouldSerializeDesignTimeLayout())
                {
                    TimeLineLayout layout = new TimeLineLayout();
                    layout.PersistenceMode = (Janusr.a | Janusr.b | Janusr.c | Janusr.d | Janusr.f | Janusr.j | Janusr.k);
                    JanusLayoutWriter writer = new JanusLayoutWriter();
                    this.a(writer, layout.PersistenceMode);
                    JanusLayoutWriter.StoreInLayout("TimeLineLayoutData", writer, layout);
                    // DataMember and DataSource travel with the layout object itself rather than
                    // inside its serialized data.
                    layout.DataMember = this.DataMember;
                    layout.DataSource = this.DataSource;
                    return layout;
                }
                return null;
            }
            set
            {
                if (value != null)
                {
                    // Whatever mode the incoming layout carries, it is overwritten with the fixed
                    // seven-flag set before loading.
                    value.PersistenceMode = (Janusr.a | Janusr.b | Janusr.c | Janusr.d | Janusr.f | Janusr.j | Janusr.k);
                }
                this.LoadLayout(value);
            }
        }

        /// <summary>
        /// Returns true as soon as any non-empty part is not already covered by the current
        /// layout's PersistenceMode, or when there is no current layout. For example, with three
        /// fields and a current layout whose mode includes a, the first test is false and checking
        /// moves on.
        /// </summary>
        public bool ShouldSerializeDesignTimeLayout()
        {
            if (this.so.Count > 0 && (this.px == null || (this.px.PersistenceMode & Janusr.a) == 0))
            {
                return true;
            }
            // Items are checked against flag e, a flag that the combined writer above never tests.
            if (this.sk.Count > 0 && (this.px == null || (this.px.PersistenceMode & Janusr.e) == 0))
            {
                return true;
            }
            if (this.rz.Count > 0 && (this.px == null || (this.px.PersistenceMode & Janusr.d) == 0))
            {
                return true;
            }
            if (this.sa.Count > 0 && (this.px == null || (this.px.PersistenceMode & Janusr.b) == 0))
            {
                return true;
            }
            if (this.sb != null && (this.px == null || (this.px.PersistenceMode & Janusr.c) == 0))
            {
                return true;
            }
            if (this.ei != null && this.ei.Images.Count > 0 && (this.px == null || (this.px.PersistenceMode & Janusr.f) == 0))
            {
                return true;
            }
            return false;
        }

        public TimeLineLayout GetLayout()
        {
            // Janusr.l selects which parts are captured, as passed to b.
            return this.b(Janusr.l);
        }

        /// <summary>
        /// The layout gets the mode, the data written for that mode under "TimeLineLayoutData", and
        /// the control's current DataMember and DataSource.
        /// </summary>
        internal TimeLineLayout b(Janusr persistenceMode)
        {
            TimeLineLayout layout = new TimeLineLayout();
            layout.PersistenceMode = persistenceMode;
            JanusLayoutWriter writer = new JanusLayoutWriter();
            this.a(writer, layout.PersistenceMode);
            JanusLayoutWriter.StoreInLayout("TimeLineLayoutData", writer, layout);
            layout.DataMember = this.DataMember;
            layout.DataSource = this.DataSource;
            return layout;
        }

        /// <summary>
        /// The inner writer's text is wrapped as RawXML under "TimeLineLayoutData" and written by a
        /// second writer. This nesting is what the LayoutData setter unwraps through
        /// reader["TimeLineLayoutData"].GetLayoutReader().
        /// </summary>
        internal string a(Janusr persistenceMode)
        {
            JanusLayoutWriter writer = new JanusLayoutWriter();
            this.a(writer, persistenceMode);
            PropertyValue layoutData = new PropertyValue("TimeLineLayoutData", new RawXML(writer.ToString()));
            JanusLayoutWriter outerWriter = new JanusLayoutWriter(layoutData, false);
            return outerWriter.ToString();
        }

        public void LoadLayoutFile(System.IO.Stream stream)
        {
            JanusLayoutReader reader = JanusLayoutReader.FromStream(stream);
            // A stream without a "TimeLineLayoutFile" entry is ignored and the control is left as
            // it was.
            PropertyValue property = reader["TimeLineLayoutFile"];
            if (property != null)
            {
                // The current layout is cleared first, so the control-level data read next does
                // not come from a layout about to be replaced.
                this.CurrentLayout = null;
                JanusLayoutReader fileReader = property.GetLayoutReader();
                this.a(fileReader, (Janusr)0);
                // Existing layouts are always removed, even when the file has no "Layouts" entry,
                // which leaves the collection empty.
                this.pz.Clear();
                property = fileReader["Layouts"];
                if (property != null)
                {
                    property.DeserializeObject(this.pz);
                }
                // The layout returned by pz.f() becomes current, and the layout-change path then
                // raises its own events. When there is none, LayoutLoad is raised here directly.
                TimeLineLayout defaultLayout = this.pz.f();
                if (defaultLayout != null)
                {
                    this.CurrentLayout = defaultLayout;
                    return;
                }
                this.CurrentLayout = null;
                this.OnLayoutLoad(EventArgs.Empty);
            }
        }

        public void SaveLayoutFile(System.IO.Stream stream)
        {
            if (this.px != null)
            {
                // Update() runs first, so the current layout's changes are stored in it before the
                // whole control is written.
                this.px.Update();
            }
            PropertyValue property = new PropertyValue("TimeLineLayoutFile", this);
            property.LayoutType = "Janus.Windows.TimeLine.TimeLine";
            JanusLayoutWriter writer = new JanusLayoutWriter(property, true);
            writer.FillStream(stream);
        }

        public void SaveItems(System.IO.Stream stream)
        {
            // qa is false only while this control is written under the "TimeLine" key and is set
            // back to true afterwards.
            this.qa = false;
            PropertyValue property = new PropertyValue("TimeLine", this);
            JanusLayoutWriter writer = new JanusLayoutWriter(property, true);
            writer.FillStream(stream);
            this.qa = true;
        }

        public void LoadItems(System.IO.Stream stream)
        {
            // Defaults to replacing the existing fields with those stored in the stream.
            this.LoadItems(stream, true);
        }

        public void LoadItems(System.IO.Stream stream, bool overwriteFields)
        {
            // qc, qb and qd hold their load-time values while the stream is deserialized into this
            // control, and qb and qc are restored at the end.
            this.qc = true;
            this.qb = false;
            this.qd = overwriteFields;
            // Setting DataSource to null switches the control to unbound mode before items are
            // read.
            this.DataSource = null;
            if (this.qd)
            {
                // Fields are cleared only when overwriteFields is true; otherwise the stored
                // fields are read on top of the existing ones.
                this.so.Clear();
            }
            JanusLayoutReader reader = JanusLayoutReader.FromStream(stream);
            PropertyValue property = reader["TimeLine"];
            if (property != null)
            {
                property.DeserializeObject(this);
            }
            // bi, the repaint request and ItemsLoaded follow deserialization even when the stream
            // had no "TimeLine" entry.
            this.bi();
            this.Invalidate();
            this.OnItemsLoaded(EventArgs.Empty);
            this.qb = true;
            this.qc = false;
        }

        [Description("Specifies how the width of the items will be calculated")]
        [DefaultValue(ItemSizeMode.TextBased)]
        [Category("TimeLine Items")]
        public ItemSizeMode ItemSizeMode
        {
            get { return this.qe; }
        }

        public TimeLineLayout FindLayout(string key)
        {
            return this.a(this.Layouts, key);
        }

        /// <summary>
        /// Searches depth-first and checks each layout before its ChildLayouts, using a
        /// case-insensitive invariant-culture key comparison. The first match in that order wins,
        /// and null means no match.
        /// </summary>
        private TimeLineLayout a(TimeLineLayoutCollection layouts, string key)
        {
            foreach (TimeLineLayout layout in layouts)
            {
                if (string.Compare(layout.Key, key, true, CultureInfo.InvariantCulture) == 0)
                {
                    return layout;
                }
                TimeLineLayout found = this.a(layout.ChildLayouts, key);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Computes po, the column width for the bottom tier, by building the widest likely date
        /// label. It finds the weekday and month whose full names measure widest in
        /// BottomTier.Font, then formats a date with that weekday in that month using the pattern
        /// from d().
        /// </summary>
        private void e(Graphics graphics)
        {
            bool disposeGraphics = false;
            if (graphics == null)
            {
                graphics = base.CreateGraphics();
                disposeGraphics = true;
            }
            DateTimeFormatInfo formatInfo = DateTimeFormatInfo.CurrentInfo;
            StringFormat format = new StringFormat();
            format.FormatFlags |= StringFormatFlags.NoWrap;
            string text = "";
            string dateFormat = this.d();
            float maxWidth = 0f;
            int widestDay = 1;
            int widestMonth = 1;
            DateTime date = new DateTime(8888, 1, 1);
            // Seven consecutive days cover each weekday once. The strict > keeps the first of any
            // equally wide names.
            for (int dayIndex = 0; dayIndex < 7; dayIndex++)
            {
                text = date.ToString("dddd");
                float dayWidth = graphics.MeasureString(text, this.BottomTier.Font, 0, format).Width + 1f;
                if (dayWidth > maxWidth)
                {
                    maxWidth = dayWidth;
                    widestDay = (int)date.DayOfWeek;
                }
                date = date.AddDays(1.0);
            }
            maxWidth = 0f;
            // Twelve consecutive AddMonths steps, starting from the date the day loop left, cover
            // each month once.
            for (int monthIndex = 0; monthIndex < 12; monthIndex++)
            {
                text = date.ToString("MMMM");
                float monthWidth = graphics.MeasureString(text, this.BottomTier.Font, 0, format).Width + 1f;
                if (monthWidth > maxWidth)
                {
                    maxWidth = monthWidth;
                    widestMonth = date.Month;
                }
                date = date.AddMonths(1);
            }
            // Starting on the 20th leaves room to step forward up to six days within the same
            // month to reach the widest weekday. Two-digit time parts make any time fields in the
            // pattern render at full width.
            date = new DateTime(8888, widestMonth, 20, 10, 58, 58, 58);
            int step;
            for (step = 0; step < 7; step++)
            {
                if ((int)date.DayOfWeek == widestDay)
                {
                    break;
                }
                date = date.AddDays(1.0);
            }
            string sample = "";
            // A pattern of just "W" is measured as the first letter of the abbreviated day name.
            // In a longer pattern, each W in the formatted text is replaced by that letter.
            if (dateFormat == "W")
            {
                sample = formatInfo.GetAbbreviatedDayName(date.DayOfWeek).Substring(0, 1);
            }
            else
            {
                sample = date.ToString(dateFormat);
                if (sample.IndexOf("W", 0) >= 0)
                {
                    string dayInitial = formatInfo.GetAbbreviatedDayName(date.DayOfWeek).Substring(0, 1);
                    sample = sample.Replace("W", dayInitial);
                }
            }
            // Width plus 4, plus a tenth (integer), scaled by er as a percentage: a 50-pixel
            // sample gives 54, then 54 + 5 = 59, and with er at 150, 59 × 150 / 100 = 88.
            this.po = (int)(graphics.MeasureString(sample, this.BottomTier.Font, 0, format).Width + 4f);
            this.po += this.po / 10;
            this.po = (int)((double)this.po * (double)this.er / 100.0);
            format.Dispose();
            format = null;
            if (disposeGraphics)
            {
                graphics.Dispose();
                graphics = null;
            }
        }
        #endregion ' Layout Properties '

        #region TimeLine DataBinding Properties
        /// <summary>
        /// The name of a list in a data source from which the control displays its data.
        /// </summary>
        [DefaultValue("")]
        [Description("The name of a list in a data source from which the control displays its data.")]
        [Category("Data")]
		[Editor("System.Windows.Forms.Design.DataMemberListEditor, System.Design", typeof(UITypeEditor))]
		public string DataMember
		{
			get
			{
				return this.qg.BindingMember;
			}
			set
			{
				// a runs before qg is replaced, so it can compare the new member with the old one;
				// on the bound path it also stores the new member itself.
				this.a(this.pv, new BindingMemberInfo(value), false);
				this.qg = new BindingMemberInfo(value);
			}
		}

        /// <summary>
        /// Binds the control to a source and member. UnboundMode can only be switched off here,
        /// never on. A missing ListManager forces the rebind. On the bound path, a change of source
        /// or member, or force, re-registers the Disposed handler and resolves a CurrencyManager.
        /// On the unbound path, ry is used instead.
        /// </summary>
        private void a(object dataSource, BindingMemberInfo dataMember, bool force)
        {
            if (this.UnboundMode)
            {
                this.UnboundMode = (dataSource == null);
            }
            if (this.ListManager == null)
            {
                force = true;
            }
            if (!this.UnboundMode)
            {
                bool sourceChanged = this.pv != dataSource;
                bool memberChanged = !this.qg.Equals(dataMember);
                if (force || sourceChanged || memberChanged)
                {
                    // The Disposed handler moves from the old source to the new one, so disposing
                    // a source the control no longer uses does not unbind it.
                    if (this.pv is IComponent)
                    {
                        ((IComponent)this.pv).Disposed -= new EventHandler(this.b);
                    }
                    this.pv = dataSource;
                    this.qg = dataMember;
                    if (this.pv is IComponent)
                    {
                        ((IComponent)this.pv).Disposed += new EventHandler(this.b);
                    }
                    CurrencyManager manager = null;
                    // No manager is resolved for a null source, a missing BindingContext or
                    // DBNull; qh then becomes null.
                    if (dataSource != null && this.BindingContext != null && dataSource != Convert.DBNull)
                    {
                        manager = (CurrencyManager)this.BindingContext[dataSource, dataMember.BindingMember];
                    }
                    if (this.qh != manager)
                    {
                        this.qh = manager;
                    }
                    if (sourceChanged || memberChanged || force)
                    {
                        // Assigning a different manager ends the call there. When the manager is
                        // unchanged, b4 runs only under force, so a plain source change that
                        // yields the same manager does nothing more.
                        if (this.ListManager != this.qh)
                        {
                            this.ListManager = this.qh;
                            return;
                        }
                        if (force)
                        {
                            this.b4();
                            return;
                        }
                    }
                }
                return;
            }
            // When ry is null, x() is called and the rebind forced. ListManager is assigned only
            // if ry and BindingContext are then both non-null.
            if (this.ry == null)
            {
                force = true;
                this.x();
            }
            if (this.ry != null && this.BindingContext != null)
            {
                if (force)
                {
                    this.ListManager = (CurrencyManager)this.BindingContext[this.ry];
                }
            }
        }

        /// <summary>
        /// Applies the current VisualStyle to five styles (upper and lower scale tiers, group rows,
        /// row headers and selected) and then calls ah on pf when it exists.
        /// </summary>
        private void aa()
        {
            this.d3.a(this.VisualStyle);
            this.d2.a(this.VisualStyle);
            this.d6.a(this.VisualStyle);
            this.d5.a(this.VisualStyle);
            this.ds.a(this.VisualStyle);
            if (this.pf != null)
            {
                this.pf.ah();
            }
        }

        internal override void a(EventArgs e)
        {
            this.aa();
            this.bh();
        }

        private void a(TimeLineFormatStyle style, VisualStyle visualStyle)
        {
            // The style is changed only when vn differs, so repeated theme notifications leave
            // matching styles alone.
            if (style.vn != visualStyle)
            {
                style.a(visualStyle);
            }
        }

        internal override void a(ThemedArea area)
        {
            // Border changes go to the base class and bh and return early, skipping the full
            // Invalidate below.
            if (area == ThemedArea.Border)
            {
                base.a(area);
                this.bh();
                return;
            }
            VisualStyle visualStyle = this.b(area);
            // Areas not listed here still cause a full invalidate, but no style changes.
            switch (area)
            {
                case ThemedArea.LowerTierScale:
                    this.a(this.LowerScaleTierFormatStyle, visualStyle);
                    break;
                case ThemedArea.UpperTierScale:
                    this.a(this.UpperScaleTiersFormatStyle, visualStyle);
                    break;
                case ThemedArea.DropDownCalendar:
                    this.pf.VisualStyle = visualStyle;
                    break;
                case ThemedArea.GroupRows:
                    this.a(this.d6, visualStyle);
                    break;
            }
            this.Invalidate(true);
        }

        protected override void OnSystemColorsChanged(EventArgs e)
        {
            base.OnSystemColorsChanged(e);
            this.aa();
            if (this.pf != null)
            {
                this.pf.ah();
            }
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Rebinds without force, so nothing changes unless the source or member differ or
            // ListManager is still null.
            this.a(this.pv, this.qg, false);
            base.OnBindingContextChanged(e);
        }

        private void b(object sender, EventArgs e)
        {
            // Raised when the bound source component is disposed; the control then unbinds with
            // force.
            this.a(null, new BindingMemberInfo(""), true);
        }

        /// <summary>
        /// Returns true when the current manager exposes a property, other than an IList-typed one,
        /// whose name matches member.BindingField ignoring case. Returns false when there is no
        /// manager.
        /// </summary>
        private bool a(BindingMemberInfo member)
        {
            if (this.qh == null)
            {
                return false;
            }
            PropertyDescriptorCollection properties = this.qh.GetItemProperties();
            int count = properties.Count;
            bool found = false;
            for (int index = 0; index < count; index++)
            {
                if (!typeof(IList).IsAssignableFrom(properties[index].PropertyType) && string.Compare(properties[index].Name, member.BindingField, true) == 0)
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// <summary>
        /// Exposes qh, the CurrencyManager resolved by the most recent binding, which is null when
        /// unbound.
        /// </summary>
        protected CurrencyManager CurrencyManager
        {
            get
            {
                return this.qh;
            }
        }
        #endregion ' TimeLine DataBinding Properties '

        #region Groups & Filter properties

        [Localizable(true)]
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TimeLineGroupCollection Groups
        {
            get { return this.qi; }
        }

        [DefaultValue(true)]
        [Description("Specifies whether the last group in the TimeLine can be expanded and collapsed.")]
        [Category("Groups & Filter")]
        public bool AllowExpandRowHeader
        {
            get { return qj; }
            set
            {
                if (qj != value)
                {
                    this.qj = value;
                    this.bh();
                }
            }
        }
        [Description("Specifies the width of the row headers.")]
        [DefaultValue(120)]
        [Category("Groups & Filter")]
        public int RowHeaderWidth
        {
            get { return this.qk; }
            set
            {
                if (this.qk != value)
                {
                    this.qk = value;
                    this.bh();
                }
            }
        }

        [DefaultValue(GroupMode.Default)]
        [Category("Groups & Filter")]
        [Description("Determines whether row headers are collapsed or expanded.")]
        public GroupMode RowHeaderGroupMode
        {
            get { return this.ql; }
            set
            {
                if (this.ql != value)
                {
                    this.ql = value;
                    // Unlike the other row-header setters, which call bh, a change here calls bi.
                    this.bi();
                }
            }
        }

        internal GroupMode RealRowHeaderGroupMode
        {
            get
            {
                // Default defers to dn; any other value is returned as set.
                return (ql == GroupMode.Default) ? dn : ql;
            }
        }

        [DefaultValue(false)]
        [Description("Specifies whether the last group of the TimeLine should be displayed as a row header or as a group row.")]
        [Category("Groups & Filter")]
        public bool ShowLastGroupAsRowHeader
        {
            get { return qm; }
            set
            {
                if (qm != value)
                {
                    this.qm = value;
                    this.bh();
                }
            }
        }

        #endregion Groups & Filter properties
    }
}
