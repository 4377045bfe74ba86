/*
 * Describes one data field of a TimeLine: where its values come from, how they are compared,
 * grouped and typed, and which image stands for items. A field reaches its TimeLine only through
 * collection, so a field outside a collection only stores its settings and skips every
 * notification. When attached, changes that affect data call back into the TimeLine: bt runs when
 * FilterConditionApplied uses this field, data-member changes go to the collection through
 * InternalDataMemberChanged, and appearance changes invalidate the control. Mapped fields take
 * their data member name from the TimeLine's start, end or description field instead of the stored
 * name. The IJanusField members are explicit, convert enums through Janusg.a, and throw
 * NotSupportedException for settings this field does not carry.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Windows.Forms;
using Janus.Windows.Common;
using Janus.Windows.Common.Layouts;
using Janus.Windows.TimeLine.Internal;

namespace Janus.Windows.TimeLine
{
    public class TimeLineField : IJanusXmlLayoutsSupport, IJanusField
    {
        #region IJanusXmlLayoutsSupport Members

        /// <summary>
        /// Layouts identify the field by its key, so a null key gives a null identifier.
        /// </summary>
        string IJanusXmlLayoutsSupport.Identifier
        {
            get
            {
                return key;
            }
        }
        bool IJanusXmlLayoutsSupport.IsCollection
        {
            get
            {
                return false;
            }
        }

        #endregion
        #region Private members
        private GroupInterval groupInterval;
        private bool compareIgnoreCase;
        private FormatMode defaultGroupFormatMode;
        private string defaultGroupFormat;
        private string defaultGroupPrefix;
        private string dataMember;
        private FieldCompareTarget compareTarget;
        private string groupEmptyString;
        private bool readOnly;
        private DataMemberMapping mapping;
        /// <summary>
        /// Set while the field belongs to a collection, and the TimeLine property is derived from
        /// it; null means detached, which turns most setters into plain stores.
        /// </summary>
        internal TimeLineFieldCollection collection;
        // TypeCode of the stored or unbound data.
        private TypeCode typeCode;
        // type of field when using TypeCode.Object
        private System.Type type;
        // position of the field in its collection.
        internal int localIndex;

        private bool hasValueList;
        private TimeLineValueListItemCollection valueList;
        /// <summary>
        /// -1 means the field has no image of its own; both image methods check for it.
        /// </summary>
        private int imageIndex;
        /// <summary>
        /// When true, the field supplies item images; the ItemsImage setter also registers the
        /// field with the TimeLine.
        /// </summary>
        private bool itemsImage;
        #endregion

        internal PropertyDescriptor PropertyDescriptor
        {
            get
            {
                // Looks up the stored dataMember name among the list manager's item properties,
                // ignoring case; it reads the dataMember field, not the DataMember property, so
                // mapped names are not used. A detached field, or any exception during the lookup,
                // yields null.
                try
                {
                    if (this.TimeLine != null)
                    {
                        return this.TimeLine.ListManager.GetItemProperties().Find(dataMember, true);
                    }

                }
                catch
                {
                    return null;
                }
                return null;
            }
        }

        #region IJanusField Members

        [Description("Determines how groups should be calculated"), DefaultValue(GroupInterval.Value)]
        public GroupInterval DefaultGroupInterval
        {
            // Read-only here; it changes only through the IJanusField.DefaultGroupInterval setter,
            // after conversion by Janusg.a.
            get { return groupInterval; }
        }

        [DefaultValue(true), Description("Indicates whether the casing should be ignored when comparing text.")]
        public bool CompareIgnoreCase
        {
            get { return compareIgnoreCase; }
            set
            {
                // Only a real change does anything. When attached, bt runs only if the applied
                // filter uses this field, while bi and bn run on every change.
                if (compareIgnoreCase != value)
                {
                    compareIgnoreCase = value;
                    if (TimeLine != null)
                    {
                        // reapply the filter.
                        if (TimeLine.FilterConditionApplied != null &&
                            TimeLine.FilterConditionApplied.a(this))
                        {
                            TimeLine.bt();
                        }
                        TimeLine.bi();
                        TimeLine.bn();
                    }
                }
            }
        }

        [Description("Determines how values will be formatted in total rows.")]
        public FormatMode DefaultGroupFormatMode
        {
            // Public read-only; the value is written through the
            // IJanusField.DefaultGroupFormatMode setter.
            get { return defaultGroupFormatMode; }
        }

        /// <summary>
        /// Designer serialization pair: the value is written only when it differs from UseDefault,
        /// and the reset restores UseDefault.
        /// </summary>
        public bool ShouldSerializeDefaultGroupFormatMode()
        {
            return (defaultGroupFormatMode != FormatMode.UseDefault);
        }

        public void ResetDefaultGroupFormatMode()
        {
            defaultGroupFormatMode = FormatMode.UseDefault;
        }

        [Description("The format to use when rendering group row values.")]
        public string DefaultGroupFormatString
        {
            get
            {
                return defaultGroupFormat;
            }
            set
            {
                // Assigning the same string is ignored; a change triggers a repaint only if some
                // group uses this field.
                if (value != defaultGroupFormat)
                {
                    defaultGroupFormat = value;
                    UpdateColumnGrouping();
                }
            }
        }

        public bool ShouldSerializeDefaultGroupFormatString()
        {
            return defaultGroupFormat != null;
        }

        public void ResetDefaultGroupFormatString()
        {
            defaultGroupFormat = null;
        }

        [DefaultValue(null), Description("Represents the string displayed in a group header row before the group row value.")]
        public string DefaultGroupPrefix
        {
            get
            {
                // Null reads back as an empty string, but the setter compares against the stored
                // value, so setting "" over null counts as a change and calls
                // UpdateColumnGrouping.
                if (defaultGroupPrefix == null)
                {
                    return "";
                }
                return defaultGroupPrefix;
            }
            set
            {
                if (value != defaultGroupPrefix)
                {
                    defaultGroupPrefix = value;
                    UpdateColumnGrouping();
                }
            }
        }

        [DefaultValue(""),
        Description("Indicates the name of a property in the data source from which the field gets its data.")]
        public string DataMember
        {
            get
            {
                // For StartTimeMember, EndTimeMember and DescriptionMember on an attached field,
                // the name is read live from the TimeLine, so renaming the TimeLine's field
                // renames this one; detached fields and unlisted mappings fall back to the stored
                // name.
                if (mapping != DataMemberMapping.Custom)
                {
                    if (TimeLine != null)
                    {
                        switch (mapping)
                        {
                            case DataMemberMapping.EndTimeMember:
                                return TimeLine.EndTimeField;
                            case DataMemberMapping.StartTimeMember:
                                return TimeLine.StartTimeField;
                            case DataMemberMapping.DescriptionMember:
                                return TimeLine.DescriptionField;
                        }
                    }
                }
                return dataMember;
            }
            set
            {
                // Assigning a name to a mapped field always switches it to Custom and stores the
                // name, even when it equals the mapped one; for example, setting "Start" on a
                // StartTimeMember field still reads "Start", but now from the stored value.
                if (mapping != DataMemberMapping.Custom)
                {
                    mapping = DataMemberMapping.Custom;
                    dataMember = value;
                    if (TimeLine != null)
                    {
                        if (TimeLine.FilterConditionApplied != null &&
                            TimeLine.FilterConditionApplied.a(this))
                        {
                            TimeLine.bt();
                        }
                        InternalDataMemberChanged();
                    }
                }
                else
                {
                    // In Custom mode only a different name counts, and bt and the collection
                    // notification run before dataMember is updated, so they still see the
                    // previous name; a detached field just stores the new one.
                    if (dataMember != value)
                    {
                        if (TimeLine != null)
                        {
                            if (TimeLine.FilterConditionApplied != null &&
                                TimeLine.FilterConditionApplied.a(this))
                            {
                                TimeLine.bt();
                            }
                            InternalDataMemberChanged();
                        }
                        dataMember = value;
                    }
                }
            }
        }

        private void InternalDataMemberChanged()
        {
            // Reports the change to the owning collection with Janusaa.c; detached fields skip it.
            if (collection != null)
            {
                collection.a(this, Janusaa.c);
            }
        }

        private void UpdateHeaderControl()
        {
            // Invalidates the whole TimeLine, not just a header area.
            if (collection != null)
            {
                collection.TimeLine.Invalidate();
            }
        }

        internal void UpdateColumnGrouping()
        {
            // Repaints once, stopping at the first TimeLine group built on this field; with no
            // such group, nothing happens.
            if (collection != null)
            {

                foreach (TimeLineGroup group in TimeLine.Groups)
                {
                    if (group.Field == this)
                    {
                        UpdateHeaderControl();
                        break;
                    }
                }
            }
        }

        [Description("Indicates whether sort, find and filter operations sholud be done against the value or the display text of an item"),
        DefaultValue(FieldCompareTarget.Value)]
        public FieldCompareTarget CompareTarget
        {
            // Public read-only; the IJanusField.CompareTarget setter changes it after converting
            // through Janusg.a.
            get { return compareTarget; }
        }

        [Description("Represents the text displayed in a group row when the value grouped is an empty string or null."),
        DefaultValue("(none)")]
        public string GroupEmptyString
        {
            get { return groupEmptyString; }
            set
            {
                if (value != groupEmptyString)
                {
                    groupEmptyString = value;
                }
            }
        }

        [DefaultValue(false)]
        public bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
            }
        }

        [Description("Specifies to which property of a TimeLineItem the field is bound to."),
        DefaultValue(DataMemberMapping.Custom)]
        public DataMemberMapping DataMemberMapping
        {
            get { return mapping; }
            set
            {
                // Unlike the DataMember setter, here the filter call and the collection
                // notification are alternatives: when the applied filter uses the field only bt
                // runs, otherwise only InternalDataMemberChanged runs.
                if (mapping != value)
                {
                    mapping = value;
                    if (TimeLine != null)
                    {
                        // if the field is used by the current
                        // filter condition.
                        if (TimeLine.FilterConditionApplied != null &&
                           TimeLine.FilterConditionApplied.a(this))
                        {
                            TimeLine.bt();
                        }
                        else
                        {
                            InternalDataMemberChanged();
                        }
                    }
                }
            }
        }

        JanusAggregateFunction IJanusField.AggregateFunction
        {
            // Always reports Sum; assignment throws NotSupportedException.
            get { return JanusAggregateFunction.Sum; }
            set { throw new NotSupportedException(); }
        }

        JanusCompareTarget IJanusField.CompareTarget
        {
            // Janusg.a converts in both directions between the shared JanusCompareTarget and the
            // TimeLine's own FieldCompareTarget.
            get { return Janus.Windows.TimeLine.Internal.Janusg.a(CompareTarget); }
            set { compareTarget = Janus.Windows.TimeLine.Internal.Janusg.a(value); }
        }

        System.Drawing.Image IJanusField.Image
        {
            // Image, FormatMode and FormatString report fixed values (null, None, empty) and throw
            // NotSupportedException on assignment.
            get { return null; }
            set { throw new NotSupportedException(); }
        }

        JanusFormatMode IJanusField.FormatMode
        {
            get { return JanusFormatMode.None; }
            set { throw new NotSupportedException(); }
        }

        JanusFormatMode IJanusField.DefaultGroupFormatMode
        {
            get { return Janus.Windows.TimeLine.Internal.Janusg.a(DefaultGroupFormatMode); }
            set { this.defaultGroupFormatMode = Janus.Windows.TimeLine.Internal.Janusg.a(value); }
        }

        JanusGroupInterval IJanusField.DefaultGroupInterval
        {
            get { return Internal.Janusg.a(DefaultGroupInterval); }
            set { groupInterval = Internal.Janusg.a(value); }
        }

        string IJanusField.DisplayName
        {
            // Shows Key as the display name; unlike the other unsupported setters, assignments are
            // silently ignored.
            get { return Key; }
            set
            {
                // nothing.
            }
        }

        string IJanusField.FormatString
        {
            get { return ""; }
            set { throw new NotSupportedException(); }
        }

        IJanusFieldOwner IJanusField.Owner
        {
            get { return this.TimeLine; }
        }

        bool IJanusField.Supports(FieldSupportedFeature feature)
        {
            // Only these four features report true; every other feature reports false.
            switch (feature)
            {
                case FieldSupportedFeature.Editable:
                case FieldSupportedFeature.GroupInterval:
                case FieldSupportedFeature.GroupFormatMode:
                case FieldSupportedFeature.GroupFormatString:
                    return true;
                default:
                    return false;
            }
        }

        bool IJanusField.SupportGroupInterval(JanusGroupInterval interval)
        {
            // Ten intervals are accepted; any other JanusGroupInterval value returns false.
            switch (interval)
            {
                case Janus.Windows.Common.JanusGroupInterval.Value:
                case Janus.Windows.Common.JanusGroupInterval.Year:
                case Janus.Windows.Common.JanusGroupInterval.Month:
                case Janus.Windows.Common.JanusGroupInterval.Week:
                case Janus.Windows.Common.JanusGroupInterval.Days:
                case Janus.Windows.Common.JanusGroupInterval.Hour:
                case Janus.Windows.Common.JanusGroupInterval.Minute:
                case Janus.Windows.Common.JanusGroupInterval.Second:
                case Janus.Windows.Common.JanusGroupInterval.Quarter:
                case Janus.Windows.Common.JanusGroupInterval.HalfHour:
                    return true;
                default:
                    return false;
            }
        }

        #endregion

        #region IValueListOwner Members
        [DefaultValue(TypeCode.String), Description("Represents the TypeCode of the values in the field.")]
        public TypeCode TypeCode
        {
            get
            {
                // In bound mode, the code is taken from TimeLine.b on every read and cached in
                // typeCode; detached or unbound fields return whatever was set.
                if (collection != null && !collection.TimeLine.UnboundMode)
                {
                    typeCode = collection.TimeLine.b(this);
                }
                return typeCode;
            }
            set
            {
                // Only unbound or detached fields accept a value; a bound field throws, since any
                // read would replace the value from TimeLine.b.
                if (collection != null && !collection.TimeLine.UnboundMode)
                {
                    throw new InvalidOperationException("This property can only be set in unbound mode");
                }
                typeCode = value;
            }
        }

        [Browsable(false)]
        public System.Type Type
        {
            get
            {
                // Reading TypeCode refreshes typeCode first, so the switch uses the current code.
                // Object returns the stored type, or object when none was set; Empty returns null;
                // the default branch returns string for values outside the named codes.
                if (TypeCode == TypeCode.Object)
                {
                    if (this.type == null) return typeof(System.Object);
                    return type;
                }
                switch (typeCode)
                {
                    case TypeCode.Boolean:
                        return typeof(System.Boolean);
                    case TypeCode.Byte:
                        return typeof(System.Byte);
                    case TypeCode.Char:
                        return typeof(System.Char);
                    case TypeCode.DateTime:
                        return typeof(System.DateTime);
                    case TypeCode.DBNull:
                        return typeof(System.DBNull);
                    case TypeCode.Decimal:
                        return typeof(System.Decimal);
                    case TypeCode.Double:
                        return typeof(System.Double);
                    case TypeCode.Empty:
                        return null;
                    case TypeCode.Int16:
                        return typeof(System.Int16);
                    case TypeCode.Int32:
                        return typeof(Int32);
                    case TypeCode.Int64:
                        return typeof(Int64);
                    case TypeCode.SByte:
                        return typeof(SByte);
                    case TypeCode.Single:
                        return typeof(System.Single);
                    case TypeCode.String:
                        return typeof(System.String);
                    case TypeCode.UInt16:
                        return typeof(System.UInt16);
                    case TypeCode.UInt32:
                        return typeof(UInt32);
                    case TypeCode.UInt64:
                        return typeof(UInt64);
                    default:
                        return typeof(System.String);
                }
            }
            set
            {
                // The check reads the cached typeCode field, so on a bound field it reflects the
                // last TypeCode read; assignment is allowed only for Object.
                if (typeCode != TypeCode.Object)
                {
                    throw new InvalidOperationException("The TypeCode property must be set to TypeCode.Object in order to set this property");
                }
                if (type == null || type != value)
                {
                    type = value;
                }
            }
        }

        public void ResetType()
        {
            if (typeCode == TypeCode.Object)
            {
                type = null;
            }
        }

        /// <summary>
        /// Designer pair for Type: it is serialized only for Object fields that have a type, and
        /// ResetType clears it only in that case.
        /// </summary>
        public bool ShouldSerializeType()
        {
            return (typeCode == TypeCode.Object && type != null);
        }

        [Browsable(false)]
        public TimeLine TimeLine
        {
            get
            {
                if (collection != null)
                {
                    return collection.TimeLine;
                }
                return null;
            }
        }
        [Browsable(false)]
        public int Index
        {
            get { return localIndex; }
        }

        [DefaultValue(false), Description("Indicates whether the field should have a ValueList.")]
        public bool HasValueList
        {
            get { return hasValueList; }
            set { hasValueList = value; }
        }

        [Description("The TimeLineValueListItemCollection associated with the field."),
        DefaultValue(null)]
        public TimeLineValueListItemCollection ValueList
        {
            get
            {
                // The list is created lazily, and only while HasValueList is true; otherwise this
                // returns whatever list exists, possibly null, since turning HasValueList off does
                // not discard it.
                if (hasValueList && valueList == null)
                {
                    valueList = new TimeLineValueListItemCollection(this);
                }
                return valueList;
            }
        }

        [DefaultValue(-1)]
        public int ImageIndex
        {
            get
            {
                return imageIndex;
            }
            set
            {
                // A change repaints the TimeLine; -1 means the field has no image.
                if (imageIndex != value)
                {
                    imageIndex = value;
                    UpdateHeaderControl();
                }
            }
        }

        internal int GetItemImageWidth(TimeLineItem item)
        {
            // Checks sources in the same order as GetItemImage and only when ItemsImage is on: the
            // value-list entry for the item's value comes first, using its Image width, then its
            // ImageIndex against the list from bw. An entry with an index but no usable list
            // returns 0 without falling back; for example, ImageIndex 5 with a 3-image list gives
            // 0. With no matching entry, the field's own imageIndex is used. Any exception gives
            // 0.
            try
            {
                if (itemsImage)
                {
                    if (hasValueList)
                    {
                        object value = TimeLine.a(item, this);
                        TimeLineValueListItem listItem = ValueList[value];
                        if (listItem != null)
                        {
                            if (listItem.Image != null)
                            {
                                return listItem.Image.Width;
                            }
                            if (listItem.ImageIndex != -1)
                            {
                                ImageList ilist = TimeLine.bw();
                                if (ilist != null && listItem.ImageIndex < ilist.Images.Count)
                                {
                                    return ilist.ImageSize.Width;
                                }
                                else
                                {
                                    return 0;
                                }
                            }
                        }
                    }

                    if (imageIndex != -1)
                    {
                        ImageList ilist = TimeLine.bw();
                        if (ilist != null && imageIndex < ilist.Images.Count)
                        {
                            return ilist.ImageSize.Width;
                        }
                    }
                }
                return 0;
            }
            catch
            {
                return 0;
            }
        }

        internal System.Drawing.Image GetItemImage(TimeLineItem item)
        {
            // Indexes the image list directly, so an out-of-range index or a null list from bw
            // throws, is caught and returns null. The field's own image is used only when no
            // value-list entry matched, or the entry had neither an Image nor an index.
            try
            {
                if (itemsImage)
                {
                    if (hasValueList)
                    {
                        object value = TimeLine.a(item, this);
                        TimeLineValueListItem listItem = ValueList[value];
                        if (listItem != null)
                        {
                            if (listItem.Image != null)
                            {
                                return listItem.Image;
                            }
                            if (listItem.ImageIndex != -1)
                            {
                                return TimeLine.bw().Images[listItem.ImageIndex];
                            }
                        }
                    }

                    if (imageIndex != -1)
                    {
                        return TimeLine.bw().Images[imageIndex];
                    }
                }
                return null;
            }
            catch
            {
                return null;
            }
        }

        [DefaultValue(false), Description("Indicates whether the image from this field will be used as the image of the item when the item has no image defined.")]
        public bool ItemsImage
        {
            get
            {
                return itemsImage;
            }
            set
            {
                // Turning the flag on makes this field the TimeLine's ItemImageField, and turning
                // it off sets ItemImageField to null; a detached field only stores the flag.
                if (itemsImage != value)
                {
                    itemsImage = value;
                    if (TimeLine != null)
                    {
                        if (value)
                        {
                            TimeLine.ItemImageField = this;
                        }
                        else
                        {
                            TimeLine.ItemImageField = null;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Backs Key, the layout Identifier and the IJanusField display name.
        /// </summary>
        private string key;

        /// <summary>
        /// Represents the key for this object.
        /// </summary>
        /// <remarks>
        /// These objects are stored in a typed collection that identifies every object with a key.
        /// </remarks>
        /// <seealso cref="TimeLine.Fields">TimeLine.Fields Property</seealso> 
        [DefaultValue(""), Description("Represents the key used to identify this object in a colletion.")]
        public string Key
        {
            get
            {
                return key;
            }
            set
            {
                key = value;
            }
        }
    }
}
