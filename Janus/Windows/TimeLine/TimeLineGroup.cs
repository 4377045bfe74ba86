using System;
using System.Drawing.Design;
using System.ComponentModel;

using Janus.Windows.Common;
using Janus.Windows.Common.Layouts;
using Janus.Windows.TimeLine.Internal;
using Janus.Windows.TimeLine.Design;

namespace Janus.Windows.TimeLine
{
	/// <summary>
	/// Represents a group in a TimeLine.
	/// </summary>
	public class TimeLineGroup : IJanusObject, IJanusXmlLayoutsSupport, IJanusGroup
	{
		#region IJanusXmlLayoutsSupport Members

		string IJanusXmlLayoutsSupport.Identifier
		{
			get
			{
				// Without a Key, the layout identifier falls back to the position, e.g. index 2
				// gives "Group2", the same name the collection's layout reader and writer use.
				if (key == string.Empty)
					return "Group" + index;
				else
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

		#region IJanusObject Members

		[Browsable(false)]
		public TimeLine TimeLine
		{
			get
			{
				// A group reaches its TimeLine only through the owning collection, so a detached
				// group reports null.
				return owner != null ? owner.timeLine : null;
			}
		}

		TimeLine IJanusObject.GetTimeLine()
		{
			return TimeLine;
		}
		#endregion

		#region Public fields

		TimeLineFormatStyle formatStyle = null;

		#endregion

		#region Editor fields

		internal TimeLineGroupCollection owner = null;
		TimeLineField field = null;
		internal int index = -1;
		string groupFormatString = "";
		FormatMode groupFormatMode = FormatMode.Automatic;
		GroupInterval groupInterval = GroupInterval.Default;
		string key = "";
		SortOrder sortOrder = SortOrder.Ascending;
		string groupPrefix = "- ";

		#endregion

		#region Editor properties

		/// <summary>
		/// Represents the TimeLineField in which the grouping occurs.
		/// </summary>
		[DefaultValue(null), Description("Represents the TimeLineField in which the grouping occurs."), TypeConverter(typeof(FieldConverter)), Editor(typeof(FieldEditor), typeof(UITypeEditor))]
		public TimeLineField Field
		{
			get { return field; }
			set 
			{
				// A null Field is accepted only while the group is not attached to a TimeLine.
				if (value == null && TimeLine != null)
					throw new ArgumentNullException();

				if (value != field)
				{
					// The field must come from the same TimeLine as this group. When the group is
					// detached, no check is made and value may be null.
					if (TimeLine != null && value.TimeLine != TimeLine)
						throw new InvalidOperationException();

					field = value;

                    // Changing the field regroups the owning TimeLine, if there is one.
                    OnGroupChanged();
				}
			}
		}

		/// <summary>
		/// The TimeLineFormatStyle object that will be applied to the group rows of this group.
		/// </summary>
		[DefaultValue(null), Description("The TimeLineFormatStyle object that will be applied to the group rows of this group."), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimeLineFormatStyle FormatStyle
		{
			get
			{
				// Created on first read. ShouldSerializeFormatStyle reads the field, not this
				// property, so that checking does not create a style.
				if (formatStyle == null)
					formatStyle = new TimeLineFormatStyle(this, FormatStyleDefaults.ActualsPropertyName);
				return formatStyle;
			}
		}

		/// <summary>
		/// Resets the FormatStyle.
		/// </summary>
		public void ResetFormatStyle()
		{
			// Dropping the instance means the next FormatStyle read builds a fresh one.
			if (formatStyle != null)
				formatStyle = null;
		}

		/// <summary>
		/// Determines whether the FormatStyle object should be serialized.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeFormatStyle()
		{
			return formatStyle != null && !formatStyle.IsEmpty;
		}

		internal void OnGroupChanged()
		{
			// A detached group has nothing to regroup, so changes are only stored.
			if (TimeLine != null)
				TimeLine.UpdateGrouping();
		}

		/// <summary>
		/// The zero-based index of the group in the collection. A value of -1 indicates that the group doesn't belong to a TimeLine.
		/// </summary>
		[DefaultValue(-1), Browsable(false)]
		public int Index
		{
			get { return index; }
		}

		/// <summary>
		/// Indicates the format to use when rendering group row values.
		/// </summary>
		[DefaultValue(""), Description("Indicates the format to use when rendering group row values.")]
		public string GroupFormatString
		{
			get { return groupFormatString; }
			set
			{
				// Changing the format string does not call OnGroupChanged, so grouping is not
				// recomputed.
				if (groupFormatString != value)
				{
					groupFormatString = value;
				}
			}
		}

		/// <summary>
		/// Determines how values will be formatted in group header rows.
		/// </summary>
		[Description("Determines how values will be formatted in group header rows.")]
		public FormatMode GroupFormatMode
		{
			get
			{
				// Automatic defers to the field's default, so while a field is set this never
				// returns Automatic.
				if (groupFormatMode == FormatMode.Automatic && field != null)
					return field.DefaultGroupFormatMode;
				else
					return groupFormatMode;
			}
		}

		/// <summary>
		/// Determines thow groups should be calculated
		/// </summary>
		[Description("Determines thow groups should be calculated"), DefaultValue(GroupInterval.Default)]
		public GroupInterval GroupInterval
		{
			get
			{
				// Default defers to the field's interval, so the getter can differ from the stored
				// value. Serialization and reset work on the stored value.
				if (groupInterval == GroupInterval.Default && field != null)
					return field.DefaultGroupInterval;
				else
					return groupInterval;
			}
			set
			{
				if (value != groupInterval)
				{
					groupInterval = value;
                    OnGroupChanged();
				}
			}
		}

		/// <summary>
		/// Determines whether the GroupInterval has to be serialized at design time.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeGroupInterval()
		{
			return groupInterval != GroupInterval.Default;
		}

		/// <summary>
		/// Resets the GroupInterval.
		/// </summary>
		public void ResetGroupInterval()
		{
			groupInterval = GroupInterval.Default;
		}

		internal bool IsValid(TimeLine TL)
		{
			// A collection not yet bound to a TimeLine accepts any group, even one with no field.
			// Otherwise the field must belong to that TimeLine.
			if (TL == null)
				return true;

			if (field == null)
				return false;

			if (TL == field.TimeLine)
				return true;
			else
				return false;
		}


		/// <summary>Represents the key used to identify an object in a colletion.</summary>
		[Description("Represents the key used to identify an object in a colletion.")]
		[DefaultValue("")]
		public string Key
		{
			get { return key; }
			set { key = value; }
		}

		/// <summary>
		/// Indicates the order in which groups will be sorted.
		/// </summary>
		[DefaultValue(SortOrder.Ascending), Description("Indicates the order in which groups will be sorted.")]
        public SortOrder SortOrder
		{
			get { return sortOrder; }
			set
			{
				if (sortOrder != value)
				{
					sortOrder = value;
                    OnGroupChanged();
				}
			}
        }

        /// <summary>
        /// Represents the string displayed in a group header row before the group row value.
        /// </summary>
        [DefaultValue(""), Description("Represents the string displayed in a group header row before the group row value.")]
        public string GroupPrefix
        {
            get { return groupPrefix; }
            set
            {
                if (value != groupPrefix)
                {
                    groupPrefix = value;
                }
            }
        }
        #endregion

        #region IJanusGroup Members

        IJanusField IJanusGroup.Field
        {
            get
            {
                return field;
            }
            set
            {
                // Null passes through to Field, which throws only when the group is attached.
                if (value != null && !(value is TimeLineField))
                    throw new ArgumentException();

                Field = (TimeLineField)value;
            }
        }

        JanusFormatMode IJanusGroup.FormatMode
        {
            get
            {
                return GroupFormatMode.ToJanusFormatMode();
            }
            set
            {
                // Writes the stored mode directly, without OnGroupChanged, so no regrouping
                // happens here.
                groupFormatMode = value.FromJanusFormatMode();
            }
        }

        string IJanusGroup.FormatString
        {
            get
            {
                return GroupFormatString;
            }
            set
            {
                GroupFormatString = value;
            }
        }

        JanusGroupInterval IJanusGroup.GroupInterval
        {
            get
            {
                return GroupInterval.ToJanusGroupInterval();
            }
            set
            {
                GroupInterval = value.FromJanusGroupInterval();
            }
        }

        IJanusFieldOwner IJanusGroup.Owner
        {
            get { return TimeLine; }
        }

        JanusSortOrder IJanusGroup.SortOrder
        {
            get
            {
                return SortOrder.ToJanusSortOrder();
            }
            set
            {
                SortOrder = value.FromJanusSortOrder();
            }
        }

        bool IJanusGroup.Supports(JanusGroupInterval interval)
        {
            // Intervals not listed here report false.
            switch ((JanusGroupInterval)interval)
            {
                case JanusGroupInterval.Days:
                case JanusGroupInterval.Default:
                case JanusGroupInterval.Equal:
                case JanusGroupInterval.Hours:
                case JanusGroupInterval.Minutes:
                case JanusGroupInterval.Months:
                case JanusGroupInterval.Quarters:
                case JanusGroupInterval.Seconds:
                case JanusGroupInterval.Weeks:
                case JanusGroupInterval.WorkDays:
                case JanusGroupInterval.Year:
                    return true;
                default:
                    return false;
            }
        }

        #endregion
    }
}
