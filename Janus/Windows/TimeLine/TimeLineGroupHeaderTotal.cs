/*
 * A group header aggregate that summarizes one TimeLineField, with prefix, suffix, format and
 * filter settings. It reaches its TimeLine only through the owning collection, so a detached total
 * stores changes without refreshing anything. Setters that affect the shown value call Update,
 * which asks the TimeLine to recompute totals. The aggregate function and format mode are writable
 * only through IJanusGroupHeaderTotal, which converts between the Janus enums and the local ones.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;

using Janus.Windows.Common;
using Janus.Windows.Common.Layouts;
using Janus.Windows.TimeLine.Design;
using Janus.Windows.TimeLine.Internal;

namespace Janus.Windows.TimeLine
{
	/// <summary>
	/// Represents a group header aggregate function.
	/// </summary>
    public class TimeLineGroupHeaderTotal : IJanusXmlLayoutsSupport, ITimeLineProvider, IJanusGroupHeaderTotal
    {
        #region IJanusXmlLayoutsSupport Members

		string IJanusXmlLayoutsSupport.Identifier
		{
			get
			{
				// The key is returned as is, with no index-based fallback such as the one
				// TimeLineGroup uses.
				return this.key;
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

		#region Editor fields

		/// <summary>
		/// Set by the collection when the total is inserted and cleared on removal or clear; while
		/// null, TimeLine returns null and Update does nothing.
		/// </summary>
		TimeLineGroupHeaderTotalCollection owner = null;
		TimeLineField field = null;
		AggregateFunction function = AggregateFunction.None;
		string totalSuffix = ")";
		/// <summary>
		/// Assigned from the insert position by the collection and renumbered after a removal; -1
		/// while detached.
		/// </summary>
		internal int index = -1;
		string totalPrefix = "(";
		FormatMode totalFormatMode = FormatMode.UseIFormattable;
		string totalFormatString = "";
		TimeLineFilterCondition filterCondition = null;
		string key = "";

		#endregion

		#region Editor properties

		internal TimeLineGroupHeaderTotalCollection Owner
		{
			get { return owner; }
			// Only the collection assigns this; the setter does no validation or refresh.
			set { owner = value; } 
		}

		/// <summary>
		/// The TimeLine object that owns this TimeLineGroupHeaderTotal.
		/// </summary>
		[Browsable(false)]
		public TimeLine TimeLine
		{
			get
			{
				// The result can still be null when the collection itself has no TimeLine
				// attached.
				if (owner != null)
					return owner.TimeLine;

				return null;
			}
		}

		TimeLine ITimeLineProvider.GetTimeLine()
		{
			return TimeLine;
		}
		#endregion

		/// <summary>
		/// The TimeLineField object to summarize.
		/// </summary>
		[DefaultValue(null), Description("The TimeLineField object to summarize."), TypeConverter(typeof(FieldConverter)), Editor(typeof(FieldEditor), typeof(UITypeEditor))]
		public TimeLineField Field
		{
			get { return field; }
			// No equality check, so assigning the same field still triggers a refresh; null is
			// accepted, which IsValid allows only for Count.
			set { field = value; Update(); }
		}

		/// <summary>
		/// Indicates the aggregate function whose result will be shown in the total row.
		/// </summary>
		[DefaultValue(AggregateFunction.None), Description("Indicates the aggregate function whose result will be shown in the total row.")]
		public AggregateFunction AggregateFunction
		{
			// Read-only here; the value is changed through the
			// IJanusGroupHeaderTotal.AggregateFunction setter.
			get { return function; }
		}

		/// <summary>
		/// Indicates the string displayed after the total value.
		/// </summary>
		[DefaultValue(")"), Description("Indicates the string displayed after the total value.")]
		public string TotalSuffix
		{
			get { return totalSuffix; }
			set 
			{
				if (totalSuffix != value)
				{
					totalSuffix = value;
					Update();
				}
			}
		}

		/// <summary>
		/// The zero-based index of the group total in its collection. A value of -1 indicates that this object doesn't belong to a GroupTotal.
		/// </summary>
		[DefaultValue(-1), Browsable(false)]
		public int Index
		{
			get { return index; }
		}

		/// <summary>
		/// Indicates the string displayed before the total value
		/// </summary>
		[DefaultValue("("), Description("Indicates the string displayed before the total value")]
		public string TotalPrefix
		{
			get { return totalPrefix; }
			set { 
				// Null is rejected, but an empty prefix is allowed.
				if (value == null)
					throw new ArgumentException("TotalPrefix can not be null.");

				if (totalPrefix != value)
				{
					totalPrefix = value;
					Update();
				}
			}
		}

		/// <summary>
		/// Determines how values will be formatted.
		/// </summary>
		[DefaultValue(FormatMode.UseIFormattable), Description("Determines how values will be formatted.")]
		public FormatMode TotalFormatMode
		{
			get { return totalFormatMode; }
		}

		private void Update()
		{
			// Recalculation runs only when the total is attached through a collection to a
			// TimeLine.
			if (TimeLine != null)
				TimeLine.UpdateTotals();
		}

		/// <summary>
		/// Indicates the format to use when rendering total values.
		/// </summary>
		[DefaultValue(""), Description("Indicates the format to use when rendering total values.")]
		public string TotalFormatString
		{
			get { return totalFormatString; }
			set 
			{
				if (value == null)
					throw new ArgumentException("TotalFormatString can not be null.");

				if (value != totalFormatString)
				{
					totalFormatString = value;
					Update();
				}
			}
		}

		/// <summary>
		/// Represents the TimeLineFilterCondition that rows need to meet in order to include them in the summary operation.
		/// </summary>
		[Description("Represents the TimeLineFilterCondition that rows need to meet in order to include them in the summary operation.")]
		[DefaultValue(null)]
		[TypeConverter(typeof(FilterConditionConverter)), Editor(typeof(FilterConditionEditor), typeof(UITypeEditor))]
		public TimeLineFilterCondition FilterCondition
		{
			get	{return filterCondition;}
			set 
			{
				if (value != filterCondition)
				{
					filterCondition = value;
					Update();
				}
			}
		}

		/// <summary>
		/// A total is valid when it has a function, a field unless the function is Count, and a
		/// filter that is valid for the relevant TimeLine. Example: Count with no field and no
		/// filter is valid, while Sum with no field is not.
		/// </summary>
		internal bool IsValid(TimeLine TL)
		{
			if (this.function == AggregateFunction.None)
				return false;

			if (field == null)
			{
				if (this.function != AggregateFunction.Count)
					return false;
				else
				{
					// Without a field, the filter is checked against the TimeLine passed in.
					if (filterCondition != null && ! filterCondition.IsValid(TL))
						return false;
				}
			}
			else
			{
				// With a field, the filter is checked against the field's own TimeLine instead of
				// the argument.
				if (filterCondition != null && !filterCondition.IsValid(field.TimeLine))
					return false;
			}
			return true;
		}
	

		/// <summary>The key used to identify an object in a colletion.</summary>
		[Description("The key used to identify an object in a colletion.")]
		[DefaultValue("")]
		public string Key
		{
			get { return key; }
			set 
			{
				// Null is rejected; the collection's string indexer matches keys
				// case-insensitively, so keys differing only in case will collide there.
				if (value == null)
					throw new ArgumentException("Key can not be null.");

				if (value != key)
				{
					key = value;
				}
			}
		}

        #region IJanusGroupHeaderTotal Members

        IJanusFieldOwner IJanusGroupHeaderTotal.Owner
        {
            get
            {
                return TimeLine;
            }
        }

        IJanusField IJanusGroupHeaderTotal.Field
        {
            get
            {
                return field;
            }
            set
            {
                // Any IJanusField that is not a TimeLineField is refused; null passes through and
                // clears the field.
                if (value != null && !(value is TimeLineField))
                    throw new ArgumentException();

                Field = (TimeLineField)value;
            }
        }

        JanusAggregateFunction IJanusGroupHeaderTotal.AggregateFunction
        {
            get
            {
                return function.ToJanusAggregateFunction();
            }
            set
            {
                // No change check, so every assignment converts the value and refreshes the
                // totals.
                function = value.FromJanusAggregateFunction();
                Update();
            }
        }

        string IJanusGroupHeaderTotal.FormatString
        {
            get
            {
                return TotalFormatString;
            }
            set
            {
                TotalFormatString = value;
            }
        }

        JanusFormatMode IJanusGroupHeaderTotal.FormatMode
        {
            get
            {
                return totalFormatMode.ToJanusFormatMode();
            }
            set
            {
                // The converted mode is stored directly, because TotalFormatMode has no public
                // setter.
                totalFormatMode = value.FromJanusFormatMode();
                Update();
            }
        }

        string IJanusGroupHeaderTotal.Prefix
        {
            get
            {
                return totalPrefix;
            }
            set
            {
                // Routing through TotalPrefix applies its null check and skips the refresh when
                // the value is unchanged.
                TotalPrefix = value;
            }
        }

        string IJanusGroupHeaderTotal.Suffix
        {
            get
            {
                return TotalSuffix;
            }
            set
            {
                TotalSuffix = value;
            }
        } 
        #endregion
    }
}
