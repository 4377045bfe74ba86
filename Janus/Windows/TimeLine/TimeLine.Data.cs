/*
 * Binds the TimeLine control to its data and keeps the item collections, filter, member mappings,
 * colours, item text and date limits in step. Items are read through TemporaryPutItems, which
 * builds one TimeLineItem per entry of qn, adds each to sk, calls OnItemRead, and then lets
 * FilterItems hand to sj (what Items returns) only the items that pass the applied filter. Setting
 * FilterCondition, or setting StartTimeMember, EndTimeMember or TextMember outside UnboundMode,
 * can rerun that pass, so those setters can throw whatever reading or filtering throws. Accessors
 * such as GetStartTime and GetVal find properties by name, ignoring case, read the entry at the
 * item's ws index, and turn failures into default values. Most display setters act only on a real
 * change and then call Invalidate or bh, while MinDate and MaxDate check each other and may move
 * FirstDate.
 */
using Janus.Windows.TimeLine.Design;
using Janus.Windows.TimeLine.Internal;
using Janus.Windows.Common;
using Janus.Windows.Common.Layouts;
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Janus.Windows.TimeLine
{
    public partial class TimeLine : ScrollableBase, Januso, Janusy, Janusi, Janusg, ISupportInitialize, IJanusXmlLayoutsSupport, IJanusControl, IJanusFieldOwner, ITextBoxOwner
    {
        #region DataSource and related members

        /// <summary>
        /// Represents the collection of the items contained in the TimeLine control
        /// </summary>
        [Browsable(false)]
        [Description("Represents the collection of the items contained in the TimeLine control")]
        public TimeLineItemCollection Items
        {
            // Returns sj, the collection FilterItems fills from sk, so while a filter is applied
            // it can hold fewer items than were read.
            get { return sj; }
        }

        [Browsable(false)]
        public TimeLineSelectedItemCollection SelectedItems
        {
            get { return sl; }
        }

        /// <summary>
        /// Builds a DataTable whose three fixed column names are the same names StartTimeField,
        /// EndTimeField and DescriptionField return when rx is set, followed by one column per
        /// field.
        /// </summary>
        private void CreateUnboundTable()
        {
            // Any earlier table is disposed first, which also sets ListManager to null.
            if (ry != null)
                DisposeUnboundTable();
            ry = new DataTable("UnboundTable");
            ry.Columns.Add("___StartTimeMember", typeof(DateTime));
            ry.Columns.Add("___EndTimeMember", typeof(DateTime));
            ry.Columns.Add("___DescriptionMember", typeof(string));
            foreach (TimeLineField tf in Fields)
            {
                // Each field adds a column named by its DataMember, so two fields with the same
                // DataMember, or a DataMember equal to one of the fixed names, make Columns.Add
                // throw a DuplicateNameException.
                ry.Columns.Add(new DataColumn(tf.DataMember, tf.Type));
            }
            // Called with a null first argument, an empty BindingMemberInfo and true once all
            // columns exist.
            a(null, new BindingMemberInfo(""), true);
        }

        [Browsable(false)]
        public TimeLineGroupHeaderTotalCollection GroupHeaderTotals { get { return rz; } }
        /// <summary>
        /// Does nothing when ry is null; otherwise disposes the table, sets ry to null and sets
        /// ListManager to null.
        /// </summary>
        private void DisposeUnboundTable()
        {
            if (ry != null)
            {
                ry.Dispose();
                ry = null;
                this.ListManager = null;
            }
        }

        /// <summary>
        /// Reruns item reading: runs sk.c() and sj.c(), then builds one new TimeLineItem per entry
        /// of qn, for example five items when qn.Count is 5.
        /// </summary>
        internal void TemporaryPutItems()
        {
            sk.c();
            sj.c();

            // With no qn there is nothing to read, so ListManager is set to null and the method
            // returns before any item is built.
            if (qn == null)
            {
                this.ListManager = null;
                return;
            }
            try
            {
                for (int i = 0; i < qn.Count; i++)
                {
                    TimeLineItem item = new TimeLineItem();
                    // The item goes into sk before OnItemRead, so handlers of that event already
                    // find it in sk.
                    sk.e(item);
                    ItemEventArgs iea = new ItemEventArgs(item);
                    OnItemRead(iea);
                }
                // Filtering runs only after every item has been read, so sj is filled from the
                // complete contents of sk.
                FilterItems();
                bi();
            }
            catch (Exception ex)
            {
                // On any failure ListManager is set to null before the exception is thrown again
                // to the caller.
                this.ListManager = null;
                throw ex;
            }
        }

        /// <summary>
        /// A list of TimeLineStoredFilters objects.
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public TimeLineStoredFilterCollection StoredFilters
        {
            // Returns sa as it is.
            get { return sa; }
        }

        /// <summary>
        /// The criteria used to filter the items in the TimeLine.
        /// </summary>
        [Editor(typeof(FilterConditionEditor), typeof(UITypeEditor))]
        [DefaultValue(null), Category("Groups & Filter")]
        [Description("Represents the criteria used to filter the items in the TimeLine.")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [TypeConverter(typeof(FilterConditionConverter))]
        public IFilterCondition FilterCondition
        {
            get { return sb; }
            // Checks the new value, then swaps filters only when it differs from sb and the
            // ApplyingFilter step is not cancelled.
            set
            {
                if (value != null)
                {
                    // A non-null inner FilterCondition must pass its a(this) check, or the setter
                    // throws before anything changes.
                    if (value.FilterCondition != null && !value.FilterCondition.a(this))
                    {
                        throw new InvalidOperationException("Filter is not properly set or is using fields that doesn't belong to the TimeLine.");
                    }

                    // A TimeLineStoredFilter is accepted only when its TimeLine property is this
                    // control.
                    if (value is TimeLineStoredFilter && ((TimeLineStoredFilter)value).TimeLine != this)
                    {
                        throw new InvalidOperationException("The stored filter must belong to the TimeLine.");
                    }

                    if (value.FilterCondition != null && !value.FilterCondition.a(this))
                    {
                        throw new InvalidOperationException("Filter is not properly set or is using fields that doesn't belong to the TimeLine.");
                    }
                }

                // Assigning the filter that is already current does nothing and raises no events.
                if (sb != value)
                {
                    CancelEventArgs a = new CancelEventArgs();
                    // Handlers can set Cancel on these arguments; when they do, sb, the items and
                    // the IsCurrent flags all stay as they were.
                    OnApplyingFilter(a);
                    
                    if (!a.Cancel)
                    {
                        // The old filter is detached before the swap: a TimeLineFilterCondition
                        // gets tx set to null and anything else is cast to TimeLineStoredFilter
                        // and loses IsCurrent.
                        if (sb != null)
                        {
                            // Because the else branch casts, any IFilterCondition that is neither
                            // a TimeLineFilterCondition nor a TimeLineStoredFilter makes this cast
                            // throw InvalidCastException.
                            if (sb is TimeLineFilterCondition)
                            {
                                ((TimeLineFilterCondition)sb).tx = null;
                            }
                            else 
                            {
                                ((TimeLineStoredFilter)sb).IsCurrent = false;
                            }
                        }

                        sb = value;

                        // The new filter is attached the same way, with tx set to this control or
                        // IsCurrent set to true.
                        if (sb != null)
                        {
                            if (sb is TimeLineFilterCondition)
                            {
                                ((TimeLineFilterCondition)sb).tx = this;
                            }
                            else
                            {
                                ((TimeLineStoredFilter)sb).IsCurrent = true;
                            }
                        }

                        // Items are read and filtered again only when qn exists; OnFilterApplied
                        // is called in either case.
                        if (qn != null)
                            TemporaryPutItems();

                        OnFilterApplied(EventArgs.Empty);
                    }
                    
                }
            }
        }
        [Browsable(false)]
        public TimeLineFilterCondition FilterConditionApplied
        {
            // Gives the inner FilterCondition of sb, so a stored filter with no inner condition
            // counts as no filter.
            get { return sb != null ? sb.FilterCondition : null; }
        }

        /// <summary>
        /// Runs sj.c(), then hands each item of sk to sj.e when it passes FilterConditionApplied.c,
        /// or every item when no filter is applied.
        /// </summary>
        internal void FilterItems()
        {
            sj.c();
            foreach (TimeLineItem item in sk)
            {
                // The property is read again for each item, so every item is tested against the
                // current sb.
                if (FilterConditionApplied != null)
                {
                    if (FilterConditionApplied.c(item))
                        sj.e(item);
                }
                else
                {
                    sj.e(item);
                }
            }
        }

        /// <summary>
        /// Goes through the FilterCondition setter, so removing a filter raises the same events and
        /// can be cancelled the same way.
        /// </summary>
        public void RemoveFilter()
        {
            if (sb != null) FilterCondition = null;
        }

        /// <summary>
        /// When rx is set this returns the fixed column name from CreateUnboundTable; otherwise it
        /// returns sc, which StartTimeMember sets.
        /// </summary>
        internal string StartTimeField
        {
            get { return rx ? "___StartTimeMember" : sc; }
        }

        /// <summary>
        /// Same choice as StartTimeField, using sd, which EndTimeMember sets.
        /// </summary>
        internal string EndTimeField
        {
            get { return rx ? "___EndTimeMember" : sd; }
        }

        /// <summary>
        /// Same choice as StartTimeField, using se, which TextMember sets.
        /// </summary>
        internal string DescriptionField
        {
            get { return rx ? "___DescriptionMember" : se; }
        }

        /// <summary>
        /// Specifies the field to use as starttime
        /// </summary>
        [Editor(typeof(DataSourceFieldsEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(DataSourceFieldsConverter))]
        [DefaultValue(""), Category("Data")]
        [Description("Specifies the property of the data source to map to the StartTime property of the TimeLineItem objects.")]
        public string StartTimeMember
        {
            get { return sf.BindingMember; }
            // A null value is stored as an empty string, and nothing happens when the new
            // BindingMemberInfo equals sf.
            set
            {
                value = value ?? "";
                // BindingMemberInfo splits at the last dot, so "Orders.StartDate" gives
                // BindingPath "Orders" and BindingField "StartDate".
                BindingMemberInfo bmi = new BindingMemberInfo(value);
                if (!bmi.Equals(sf))
                {
                    if (!UnboundMode)
                    {
                        // While DataMember is empty it is taken from the path, so in the example
                        // above DataMember becomes "Orders".
                        if (DataMember == "")
                        {
                            DataMember = bmi.BindingPath;
                        }
                        // The a(bmi) check runs only when qn exists and the value is not empty;
                        // when it fails the setter throws before sf is changed.
                        if (qn != null && !"".Equals(value))
                        {
                            if (!a(bmi))
                                throw new Exception("The StartTimeMember is not a property on the DataSource");
                        }
                        sf = bmi;
                        sc = sf.BindingField;

                        // Items are read again so GetStartTime uses the new field.
                        TemporaryPutItems();
                    }
                    else
                    {
                        // In UnboundMode the mapping is only stored and no items are read again.
                        sf = bmi;
                        sc = sf.BindingField;
                    }

                }
            }
        }

        /// <summary>
        /// Specifies the field to use as endtime
        /// </summary>
        [DefaultValue(""), Category("Data")]
        [Editor(typeof(DataSourceFieldsEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(DataSourceFieldsConverter))]
        [Description("Specifies the property of the data source to map to the EndTime property of the TimeLineItem objects.")]
        public string EndTimeMember
        {
            get { return sg.BindingMember; }
            // Follows the same steps as StartTimeMember, storing into sg and sd.
            set
            {
                value = value ?? "";
                BindingMemberInfo bmi = new BindingMemberInfo(value);
                if (!bmi.Equals(sg))
                {
                    if (!UnboundMode)
                    {
                        if (DataMember == "")
                        {
                            DataMember = bmi.BindingPath;
                        }
                        if (qn != null && !"".Equals(value))
                        {
                            if (!a(bmi))
                                throw new Exception("The EndTimeMember is not a property on the DataSource");
                        }
                        sg = bmi;
                        sd = sg.BindingField;

                        TemporaryPutItems();
                    }
                    else
                    {
                        sg = bmi;
                        sd = sg.BindingField;
                    }
                }
            }
        }
        /// <summary>
        /// Specifies the field to use as text
        /// </summary>
        [DefaultValue(""), Category("Data")]
        [Editor(typeof(DataSourceFieldsEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(DataSourceFieldsConverter))]
        [Description("Specifies the property of the data source to map to the Text property of the TimeLineItem objects.")]
        public string TextMember
        {
            get { return sh.BindingMember; }
            // Follows the same steps as StartTimeMember, storing into sh and se; se is what
            // DescriptionField and GetDescription use.
            set
            {
                value = value ?? "";
                BindingMemberInfo bmi = new BindingMemberInfo(value);
                if (!bmi.Equals(sh))
                {
                    if (!UnboundMode)
                    {
                        if (DataMember == "")
                        {
                            DataMember = bmi.BindingPath;
                        }
                        if (qn != null && !"".Equals(value))
                        {
                            if (!a(bmi))
                                throw new Exception("The DescriptionMember is not a property on the DataSource");
                        }
                        sh = bmi;
                        se = sh.BindingField;

                        TemporaryPutItems();
                    }
                    else
                    {
                        sh = bmi;
                        se = sh.BindingField;
                    }
                }

            }
        }

        [Editor(typeof(DataSourceFieldsEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(DataSourceFieldsConverter))]
        [Description("Specifies the property of the data source to use as tooltip for the item when the ItemToolTip property is set as UseToolTipMember.")]
        [DefaultValue(""), Category("Data")]
        public string ToolTipMember
        {
            get
            {
                return si.BindingMember;
            }
            // Unlike the other member setters this one has no UnboundMode branch and does not read
            // items again; GetToolTip takes si when it needs the field.
            set
            {
                value = value ?? "";
                BindingMemberInfo bmi = new BindingMemberInfo(value);
                if (!bmi.Equals(si))
                {

                    // As with the other members, an empty DataMember is filled from the path of
                    // the new value.
                    if (DataMember == "")
                    {
                        DataMember = bmi.BindingPath;
                    }

                    // The value is checked through a(bmi) only when qn exists and the value is not
                    // empty.
                    if (qn != null && !"".Equals(value))
                    {
                        if (!a(bmi))
                            throw new Exception("The ToolTipMember is not a property on the DataSource");

                    }
                    si = bmi;
                }
            }
        }
        #endregion

        #region Fields

        /// <summary>
        /// Represents the visible timeline fields
        /// </summary>
        [Browsable(false)]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public TimeLineFieldCollection Fields
        {
            // Returns so; RetrieveFields replaces its contents from the data source.
            get { return so; }
        }

        #endregion

        #region Styles

        /// <summary>
        /// Maps each themed area to its own style, with LowerTierScale using BottomTierScaleStyle.
        /// </summary>
        internal VisualStyle ResolveVisualStyle(ThemedArea area)
        {
            VisualStyle s = VisualStyle.Default;
            switch (area)
            {
                case ThemedArea.GroupRows:
                    s = VisualStyleAreas.GroupRowsStyle;
                    break;
                case ThemedArea.Border:
                    s = VisualStyleAreas.ControlBorderStyle;
                    break;
                case ThemedArea.DropDownCalendar:
                    s = VisualStyleAreas.DropDownCalendarStyle;
                    break;
                case ThemedArea.UpperTierScale:
                    s = VisualStyleAreas.UpperTierScaleStyle;
                    break;
                case ThemedArea.LowerTierScale:
                    s = VisualStyleAreas.BottomTierScaleStyle;
                    break;
            }
            // An area style left at Default, or an area not named in the switch, falls back to the
            // control's VisualStyle.
            return (s == VisualStyle.Default) ? VisualStyle : s;
        }


        #endregion

        #region Selected Item stuff

        /// <summary>
        /// SelectedItem creates sl on first use if it is still null, then adds the object.
        /// </summary>
        internal void SelectedItem(ITimeLineObject it)
        {
            if (sl == null)
                sl = new TimeLineSelectedItemCollection(this);

            sl.Add(it);
        }

        /// <summary>
        /// Acts only when sl exists and holds the object; it sets it.Item.y to false when Item is
        /// not null, then removes the object.
        /// </summary>
        internal void UnSelectedItem(ITimeLineObject it)
        {
            if (sl != null)
                if (sl.Contains(it))
                {
                    if (it.Item != null)
                        it.Item.y = false;
                    sl.Remove(it);
                }
        }

        #endregion

        #region Internal Helper Functions

        /// <summary>
        /// Looks up the field named by StartTimeField among qn's item properties, ignoring case,
        /// and reads it from the entry at it.ws.
        /// </summary>
        internal DateTime GetStartTime(TimeLineItem it)
        {
            try
            {
                string field = StartTimeField;

                PropertyDescriptorCollection pdc = qn.GetItemProperties();
                // An empty field name, a null or DBNull value, or any exception (no property
                // found, a value that is not a DateTime, a bad index) all give DateTime.MinValue.
                if (field != string.Empty)
                {
                    PropertyDescriptor prop = pdc.Find(field, true);

                    object value = prop.GetValue(qn.List[it.ws]);

                    if (value == null || value == System.DBNull.Value) return DateTime.MinValue;
                    return (DateTime)value;
                }
                else
                {
                    return DateTime.MinValue;
                }

            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Same lookup as GetStartTime, using EndTimeField, with DateTime.MinValue for every
        /// failure case.
        /// </summary>
        internal DateTime GetEndTime(TimeLineItem it)
        {
            try
            {
                string field = EndTimeField;

                PropertyDescriptorCollection pdc = qn.GetItemProperties();
                if (field != string.Empty)
                {
                    PropertyDescriptor prop = pdc.Find(field, true);

                    object value = prop.GetValue(qn.List[it.ws]);
                    if (value == null || value == System.DBNull.Value) return DateTime.MinValue;
                    return (DateTime)value;
                }
                else
                {
                    return DateTime.MinValue;
                }

            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        /// <summary>
        /// Reads si.BindingField as is, without the rx switch used by the other getters, and
        /// returns "" when ToolTipMember is empty.
        /// </summary>
        internal string GetToolTip(TimeLineItem it)
        {
            try
            {
                if (ToolTipMember.Length > 0)
                {
                    string field = si.BindingField;
                    PropertyDescriptorCollection pdc = qn.GetItemProperties();

                    if (field != string.Empty)
                    {
                        PropertyDescriptor prop = pdc.Find(field, true);
                        object value = prop.GetValue(qn.List[it.ws]);
                        // A null value makes ToString throw, and the catch below turns that into
                        // "".
                        return value.ToString();
                    }
                }
                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Uses DescriptionField, so the text comes from the fixed description column when rx is
        /// set, or from the TextMember field otherwise.
        /// </summary>
        internal string GetDescription(TimeLineItem it)
        {
            try
            {
                string field = DescriptionField;

                PropertyDescriptorCollection pdc = qn.GetItemProperties();
                if (field != string.Empty)
                {
                    PropertyDescriptor prop = pdc.Find(field, true);

                    object value = prop.GetValue(qn.List[it.ws]);
                    // As in GetToolTip, a missing property or a null value throws here and the
                    // caller gets "".
                    return value.ToString();
                }
                else
                {
                    return "";
                }

            }
            catch
            {
                return "";
            }
        }


        /// <summary>
        /// Writes a value through qn's property descriptors; it does nothing when qn is null or
        /// when no property matches the name, ignoring case.
        /// </summary>
        private void SetVal(object obj, string fi, object value)
        {
            if (qn != null)
            {
                // null is written as DBNull.Value.
                if (value == null) value = System.DBNull.Value;

                PropertyDescriptorCollection pdc = qn.GetItemProperties();
                PropertyDescriptor prop = pdc.Find(fi, true);
                if (prop != null)
                {
                    prop.SetValue(obj, value);
                }
            }
        }

        /// <summary>
        /// These overloads write to item.DataRow; the int overload takes the field name from Fields
        /// at that index.
        /// </summary>
        internal void SetVal(TimeLineItem item, string fi, object value)
        {
            SetVal(item.DataRow, fi, value);
        }
        internal void SetVal(TimeLineItem item, int fieldIndex, object value)
        {
            SetVal(item.DataRow, Fields[fieldIndex].DataMember, value);
        }
        internal void SetVal(TimeLineItem item, TimeLineField field, object value)
        {
            SetVal(item.DataRow, field.DataMember, value);
        }

        /// <summary>
        /// Looks the field up by name in Fields; any exception, such as an unknown name, gives
        /// null.
        /// </summary>
        internal object GetVal(TimeLineItem item, string Value)
        {
            try
            {
                return GetVal(item, Fields[Value]);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Same as the name overload, using a position in Fields.
        /// </summary>
        internal object GetVal(TimeLineItem item, int Value)
        {
            try
            {
                return GetVal(item, Fields[Value]);
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Returns null when qn is null, the DataMember is empty, no property matches, or reading
        /// throws.
        /// </summary>
        internal object GetVal(TimeLineItem item, TimeLineField Value)
        {
            try
            {
                if (qn != null)
                {
                    PropertyDescriptorCollection pdc = qn.GetItemProperties();
                    if (Value.DataMember != string.Empty)
                    {
                        PropertyDescriptor prop = pdc.Find(Value.DataMember, true);

                        if (prop != null)
                        {
                            // The value is read from the entry of qn.List at the item's ws index,
                            // not from item.DataRow, which the SetVal overloads write to.
                            object val = prop.GetValue(qn.List[item.ws]);
                            return val;
                        }
                        else
                        {
                            return null;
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

        /// <summary>
        /// With a value list that replaces values, the matching entry's Text is shown; otherwise
        /// the raw value's ToString is used.
        /// </summary>
        internal string GetValueAsString(object rawValue, TimeLineField field)
        {
            if (field.ValueList != null && field.ValueList.ReplaceValues)
            {
                TimeLineValueListItem tvlItem = field.ValueList[rawValue];
                if (tvlItem == null)
                    return Janusp.a(rawValue) ? field.GroupEmptyString : rawValue.ToString();
                return tvlItem.Text;

            }
            else
            {
                return Janusp.a(rawValue) ? field.GroupEmptyString : rawValue.ToString();
            }
        }

        /// <summary>
        /// Gives the TypeCode of the bound property's type, or TypeCode.String when qn is null,
        /// DataMember is empty or the lookup throws.
        /// </summary>
        internal TypeCode GetDataType(TimeLineField field)
        {
            try
            {
                if (qn != null)
                {
                    PropertyDescriptorCollection pdc = qn.GetItemProperties();
                    if (field.DataMember != string.Empty)
                    {
                        PropertyDescriptor prop = pdc.Find(field.DataMember, true);
                        TypeCode t = System.Type.GetTypeCode(prop.PropertyType);
                        return t;
                    }
                }
                return System.TypeCode.String;
            }
            catch
            {
                return System.TypeCode.String;
            }
        }
        /// <summary>
        /// Only when qn exists and UnboundMode is off, clears so and adds one TimeLineField per
        /// item property, in the order the properties come.
        /// </summary>
        public void RetrieveFields()
        {
            if (qn != null && !UnboundMode)
            {
                so.Clear();

                PropertyDescriptorCollection pdc = qn.GetItemProperties();
                TimeLineField tf;
                foreach (PropertyDescriptor pd in pdc)
                {
                    tf = new TimeLineField(pd.Name);
                    so.Add(tf);
                }
            }
        }

        /// <summary>
        /// Specifies the image list index value of the image displayed in the items.
        /// </summary>
        [DefaultValue(-1)]
        [Description("Specifies the default image list index value of the image displayed in the items.")]
        [Category("TimeLine Items")]
        public int DefaultItemsImageIndex
        {
            get { return sm; }
            // Invalidate runs only when the index really changes.
            set
            {
                if (sm != value)
                {
                    sm = value;
                    Invalidate();

                }
            }
        }

        internal TimeLineField ItemImageField
        {
            get { return sn; }
            // Sets ItemsImage to false on the old field before replacing it; the new field's
            // ItemsImage flag is not touched here.
            set
            {
                if (sn != value)
                {
                    if (sn != null)
                        sn.ItemsImage = false;

                    sn = value;
                    Invalidate();
                }
            }
        }
        #endregion

        #region Color & Blending settings

        /// <summary>
        /// Determines the default AlphaMode used in format styles with AlphaMode empty.
        /// </summary>
        [Category("Appearance")]
        [DefaultValue(AlphaMode.Opaque)]
        [Description("Determines the default AlphaMode used in format styles with AlphaMode empty.")]
        public AlphaMode DefaultAlphaMode
        {
            // These three alpha-mode properties are read-only here and return sp, sq and sr.
            get { return sp; }
        }

        /// <summary>
        /// Represents the default BackColorAlphaMode used in format styles with BackColorAlphaMode empty.
        /// </summary>
        [Description("Represents the default BackColorAlphaMode used in format styles with BackColorAlphaMode empty.")]
        [DefaultValue(AlphaMode.Empty), Category("Appearance")]
        public AlphaMode DefaultBackColorAlphaMode
        {
            get { return sq; }
        }

        /// <summary>
        /// Represents the default ForeColorAlphaMode used in format styles with ForeColorAlphaMode empty.
        /// </summary>
        [Category("Appearance")]
        [Description("Represents the default ForeColorAlphaMode used in format styles with ForeColorAlphaMode empty.")]
        [DefaultValue(AlphaMode.Empty)]
        public AlphaMode DefaultForeColorAlphaMode
        {
            get { return sr; }
        }

        /// <summary>
        /// Determines the default alpha level used in format styles with Alpha property empty.
        /// </summary>
        [DefaultValue(255), Category("Appearance")]
        [Description("Determines the default alpha level used in format styles with Alpha property empty.")]
        public int DefaultAlpha
        {
            get { return ss; }
            // The range check runs before the equality check, so any value outside 0 to 255
            // throws, even with no change.
            set
            {
                if (value < 0 || value > 255) throw new ArgumentOutOfRangeException();
                if (ss != value)
                {
                    ss = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Returns the BackColorAlphaMode resolved against the default AlphaMode.
        /// </summary>
        internal AlphaMode ResolveItemsBackColorAlphaMode()
        {
            // An Empty back colour mode falls back to sp, the default AlphaMode.
            return (sq == AlphaMode.Empty) ? this.sp :
            this.sq;

        }

        internal AlphaMode ResolveItemsForeColorAlphaMode()
        {
            // Same fallback as the back colour mode, for sr.
            return (sr == AlphaMode.Empty) ? this.sp :
            this.sr;

        }

        /// <summary>
        /// Returns the actual alpha level given the DefaultAlphaMode and the Alpha property.
        /// </summary>
        internal int AlphaLevel
        {
            // UseAlpha gives ss (DefaultAlpha), Transparent gives 0, and every other mode gives
            // 255.
            get
            {
                if (this.sp == AlphaMode.UseAlpha)
                    return ss;
                else if (this.sp == AlphaMode.Transparent)
                    return 0;
                else
                    return 255;
            }
        }

        /// <summary>
        /// The default percentage used in format styles with Blend empty. Valid values are from 0 to 1
        /// </summary>
        [Description("The default percentage used in format styles with Blend empty. Valid values are from 0 to 1")]
        [DefaultValue(typeof(float), "0"),
        Category("Appearance")]
        public float DefaultBlend
        {
            get { return st; }
            // Here the equality check comes first, so assigning the current value never throws; a
            // new value outside 0 to 1 throws before st changes.
            set
            {
                if (st != value)
                {
                    if (value < 0 || value > 1)
                        throw new ArgumentOutOfRangeException("DefaultBlend", "The value must be between 0 and 1");

                    st = value;
                    // Invalidate(true) also repaints child controls.
                    Invalidate(true);
                }
            }
        }

        /// <summary>
        /// The color that blends with the BackColor of format styles with Blend greater than 0
        /// </summary>
        [Description("The color that blends with the BackColor of format styles with Blend greater than 0")]
        [Category("Appearance")]
        public Color BlendColor
        {
            get { return b9; }
            // Only a different colour is stored and causes a repaint.
            set
            {
                if (!b9.Equals(value))
                {
                    b9 = value;
                    Invalidate(true);
                }
            }
        }
        /// <summary>
        /// Resets the BlendColor property to its default value.
        /// </summary>
        public void ResetBlendColor()
        {
            // SystemColors.Window is the default, matching ShouldSerializeBlendColor, so the
            // designer saves only a changed colour.
            BlendColor = SystemColors.Window;
        }

        /// <summary>
        /// Indicates if the BlendColor property has changed from its default value.
        /// </summary>
        public bool ShouldSerializeBlendColor()
        {
            return !this.b9.Equals(SystemColors.Window);
        }


        #endregion

        #region ItemText stuff
        /// <summary>
        /// Specifies if a bar indicating the duration should be displayed on top of the items.
        /// </summary>
        [DefaultValue(true)]
        [Category("TimeLine Items")]
        [Description("Specifies if a bar indicating the duration should be displayed on top of the items.")]
        public bool ShowItemsDurationBar
        {
            // Invalidate runs only when the flag changes.
            get { return ch; }
            set
            {
                if (ch != value)
                {
                    ch = value;
                    Invalidate();
                }
            }
        }

        /// <summary>
        /// Sets ca from the new font height plus 13, for example 28 for a 15-pixel font, then calls
        /// bh.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            ca = (int)Font.GetHeight() + 13;
            bh();
        }

        /// <summary>
        /// Specifies if the text of the items should be displayed.
        /// </summary>
        [DefaultValue(true), Category("TimeLine Items")]
        [Description("Specifies if the text of the items should be displayed.")]
        public bool ShowLabel
        {
            // A change calls bh rather than only Invalidate.
            get { return ci; }
            set
            {
                if (ci != value)
                {
                    ci = value;
                    bh();
                }
            }
        }

        /// <summary>
        /// Indicates maximum number of characters displayed in an item.
        /// </summary>
        [Category("TimeLine Items")]
        [DefaultValue(-1)]
        [Description("Indicates maximum number of characters displayed in an item.")]
        public int MaximumLabelLength
        {
            // Any negative value, such as the default -1, means composeText does not shorten the
            // text; changes call bh.
            get { return cj; }
            set
            {
                if (cj != value)
                {
                    cj = value;
                    bh();
                }
            }
        }

        /// <summary>
        /// Indicates the minimum allowed width for the items
        /// </summary>
        [Category("TimeLine Items")]
        [DefaultValue(20)]
        [Description("Indicates the minimum allowed width for the items")]
        public int MinItemWidth
        {
            get { return ck; }
            // Values below 2 are stored as 2; the change check runs before that, so setting 1
            // while ck is already 2 still calls bh.
            set
            {
                if (ck != value)
                {
                    if (value < 2) value = 2;
                    ck = value;
                    bh();
                }
            }
        }

        /// <summary>
        /// Builds the label as rr, a space, the item text, a space and rs, adding each part and its
        /// space only when that part is not empty.
        /// </summary>
        private string composeText(TimeLineItem item)
        {
            string text1 = "";
            if (this.rr != String.Empty)
            {
                text1 = this.rr + " ";
            }
            text1 = text1 + item.Text;
            if (this.rs != String.Empty)
            {
                text1 = text1 + " " + this.rs;
            }
            // Each "\r\n" becomes a space so the label stays on one line.
            text1 = text1.Replace("\r\n", " ");
            // With cj at 5, "Due: Report" (11 characters) becomes "Due: " plus "...", giving "Due:
            // ..."; with cj at 0 the label is only "...".
            if ((this.cj >= 0) && (text1.Length > this.cj))
            {
                text1 = text1.Remove(this.cj, (text1.Length - this.cj)) + "...";
            }
            return text1;
        }
        #endregion

        #region To Populate All Items And Display

        /// <summary>
        /// Sets ru to an empty array when qi is empty, ro is null or ro.k() is null, so ru is never
        /// null after this call.
        /// </summary>
        private void ComputeMaxGroups()
        {
            if (qi.Count == 0 || ro == null || ro.k() == null)
            {
                ru = new TimeLineGroupRow[] { };
                return;
            }

            // The groups are first gathered in depth-first order into the list, then copied into a
            // new array of the same length.
            ArrayList groupsList = new ArrayList();
            BuildGroupsList(ro.k(), groupsList, null);
            ru = new TimeLineGroupRow[groupsList.Count];
            for (int i = 0; i < groupsList.Count; i++)
            {
                TimeLineGroupRow item = (TimeLineGroupRow)groupsList[i];
                ru.SetValue(item, i);
            }
        }

        /// <summary>
        /// For each element whose d() equals Janusf.b, a TimeLineGroupRow is added, with the row
        /// built for its parent passed as the last argument, and then its children from item.k()
        /// are walked.
        /// </summary>
        private void BuildGroupsList(Janusb grsc, ArrayList groupsList, TimeLineGroupRow prevGroup)
        {
            foreach (Janusc item in grsc)
            {
                if (item.d() == Janusf.b)
                {
                    TimeLineGroupRow group = new TimeLineGroupRow(item.p(), item.m(), item.k(), null, this, prevGroup);
                    groupsList.Add(group);
                    this.BuildGroupsList(item.k(), groupsList, group);
                }
            }
        }

        /// <summary>
        /// Walks the nested collection, adding one Janusa row to cc per element and going down
        /// through item.k().
        /// </summary>
        private void AddGroupRows(Graphics g, Janusb grsc, Janusa parentRow)
        {
            // When grsc.f() is null, a(...) is called with an offset taken from the parent row's
            // p().vr, or 0 when p() is null, and no rows are added here.
            if (grsc.f() == null)
            {
                if (parentRow.b().p() != null)
                {
                    a(grsc, g, parentRow, parentRow.b().p().vr);
                    return;
                }
                a(grsc, g, parentRow, 0);
                return;
            }

            foreach (Janusc item in grsc)
            {
                Janusa row = new Janusa(Janusf.b, item, parentRow);
                // Each row takes its value from grsc.f().vr before it is handed to cc.a.
                row.a(grsc.f().vr);
                cc.a(row);
                if (item.k() != null)
                {
                    AddGroupRows(g, item.k(), row);
                }
            }
        }

        /// <summary>
        /// The minimum allowable date.
        /// </summary>
        [Editor(typeof(DateTimeEditor), typeof(UITypeEditor))]
        [TypeConverter(typeof(Design.DateTimeConverter))]
        [Category("Dates")]
        [Description("The minimum allowable date.")]
        public DateTime MinDate
        {
            get { return cd; }
            // Checks only the date part against ce and against the lower bound, but stores the
            // value with its time.
            set
            {
                if (cd != value)
                {
                    if (value.Date > ce)
                    {
                        throw new ArgumentOutOfRangeException("The MinDate must be lower or equal than the MaxDate");
                    }

                    // The lower bound is 1 February 0001, the same date ResetMinDate and
                    // ShouldSerializeMinDate use (DateTime.MinValue plus one month).
                    if (value.Date < new DateTime(1, 2, 1))
                    {
                        throw new ArgumentOutOfRangeException(value.ToShortDateString() + " is not a valid value for 'MinDate'.  'MinDate' must be greater than or equal to 2/1/0001");
                    }

                    cd = value;

                    // A FirstDate earlier than the new MinDate is moved up to it, then bn is
                    // called.
                    if (cd > FirstDate)
                    {
                        FirstDate = cd;
                    }

                    bn();
                }
            }
        }
        /// <summary>
        ///		This method indicates to the design environment (Visual Studio.Net) whether or not to persist
        ///		the MinDate value. 
        /// </summary>
        public bool ShouldSerializeMinDate()
        {
            // The default, DateTime.MinValue.Date.AddMonths(1), is 1 February 0001.
            return !cd.Equals(DateTime.MinValue.Date.AddMonths(1));
        }

        /// <summary>
        ///    Resets the MinDate property to its default value.
        /// </summary>
        public void ResetMinDate()
        {
            MinDate = DateTime.MinValue.Date.AddMonths(1);
        }

        /// <summary>
        /// The maximum allowable date
        /// </summary>
        [Category("Dates")]
        [Description("The maximum allowable date")]
        public DateTime MaxDate
        {
            get { return ce; }
            // The date part must lie between cd and 31 December 9998, or the setter throws before
            // ce changes.
            set
            {
                if (ce != value)
                {
                    if (value.Date < cd)
                    {
                        throw new ArgumentOutOfRangeException("The MaxDate must be greater or equal than the MinDate");
                    }
                    if (value.Date > new DateTime(9998, 12, 31))
                    {
                        throw new ArgumentOutOfRangeException(value.ToShortDateString() + " is not a valid value for 'MaxDate'.  'MaxDate' must be lower than or equal to 12/31/9998");
                    }

                    ce = value;

                    // When the new MaxDate falls before pn, FirstDate is set to ce; bn is called
                    // in every case.
                    if (ce < this.pn)
                    {
                        FirstDate = ce;
                    }

                    bn();
                }
            }
        }

        /// <summary>
        ///    Resets the MaxDate property to its default value.
        /// </summary>
        public void ResetMaxDate()
        {
            // DateTime.MaxValue.Date.AddYears(-1) is 31 December 9998, the same upper bound the
            // MaxDate setter enforces.
            MaxDate = DateTime.MaxValue.Date.AddYears(-1);
        }

        /// <summary>
        ///	This method indicates to the design environment (Visual Studio.Net) whether or not to persist
        ///	the MaxDate value. 
        /// </summary>
        public bool ShouldSerializeMaxDate()
        {
            return !ce.Equals(DateTime.MaxValue.Date.AddYears(-1));
        }

        /// <summary>
        /// True when minimum lies in [cl, cm], or when the span strictly crosses into it; with cl
        /// 10 and cm 20, (5, 15) and (20, 30) overlap but (5, 10) does not.
        /// </summary>
        private bool OverlapsFirstDateRange(double minimum, double maximum)
        {
            if (minimum >= cl && minimum <= cm)
            {
                return true;
            }
            else
            {
                if (maximum > cl && minimum < cm)
                {
                    return true;
                }
            }
            return false;
        }

        #endregion
    }

}
