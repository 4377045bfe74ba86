using System;
using System.Drawing.Design;
using System.ComponentModel;

using Janus.Windows.Common;
using Janus.Windows.Common.Layouts;
using Janus.Windows.TimeLine.Design;

namespace Janus.Windows.TimeLine
{
	/// <summary>
	/// Represents a range of hours that will have a different look.
	/// </summary>
	[TypeConverter(typeof(HourRangeConverter))]
    public class TimeLineHourRange : IJanusObject, IJanusXmlLayoutsSupport
    {
        #region IJanusXmlLayoutsSupport Members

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
    
        #region Editor Methods

		/// <summary>
		/// Represents the key of a TimeLineHourRange.
		/// </summary>
		[DefaultValue(""), Description("The key used to identify an object in a colletion.")]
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

		/// <summary>
		/// The clone is detached: owner and index are not copied, so its changes notify no
		/// collection until it is added. Tag is shared by reference.
		/// </summary>
		internal TimeLineHourRange Clone()
		{
			TimeLineHourRange clone = new TimeLineHourRange();
			clone.dayOfWeek = dayOfWeek;
			clone.endTime = endTime;
            if (formatStyle != null)
            {
                // The style is re-parented to the clone so that the clone's
                // ShouldSerializeFormatStyle treats it as its own.
                clone.formatStyle = formatStyle.Clone();
                clone.formatStyle.parentHourRange = clone;
            }
			clone.key = key;
			clone.startTime = startTime;
			clone.isWorkingTime = isWorkingTime;
			clone.tag = tag;
			return clone;
		}
		#endregion

		#region Editor fields

		string key = "";
		DayOfWeek dayOfWeek = DayOfWeek.Monday;
		/// <summary>
		/// 08:00 to 17:00 are the defaults that ShouldSerializeStartTime, ShouldSerializeEndTime
		/// and the Reset methods compare against; change them together.
		/// </summary>
		TimeSpan startTime = new TimeSpan(8, 0, 0);
		TimeSpan endTime = new TimeSpan(17, 0, 0);
		TimeLineFormatStyle formatStyle = null;
		bool isWorkingTime = true;
        object tag = null;

        internal int index = 0;
        internal HourRangeCollection owner = null;
		
		#endregion

		#region Editor properties
		/// <summary>
		/// Specifies which days will use the formatting options from this <strong>TimeLineHourRange</strong>.
		/// </summary>
		[TypeConverter(typeof(FlagsEnumConverter)), Editor(typeof(FlagsEnumEditor), typeof(UITypeEditor)), DefaultValue(DayOfWeek.Monday)]
        public DayOfWeek DayOfWeek
		{
			get { return dayOfWeek; }
			// Every setter that affects drawing notifies the owning collection, but only when the
			// value really changes.
			set
			{
				if (dayOfWeek != value)
				{
					dayOfWeek = value;
					OnHourRangeChanged();
				}
			}
		}
        
		/// <summary>
		/// Specifies the minimum time for the rows that will be formatted.
		/// </summary>
		[Description("Specifies the minimum time for the rows that will be formatted.")]
		public TimeSpan StartTime
		{
			get { return startTime; }
			set
			{
				if (startTime != value)
				{
					startTime = value;
					OnHourRangeChanged();
				}
			}
		}

		/// <summary>
		/// Determines whether the StartTime should be serialized at design time.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeStartTime()
		{
			// The designer writes StartTime only when it differs from 08:00.
			return ! startTime.Equals(new TimeSpan(8, 0, 0));	
		}

		/// <summary>
		/// Resets the StartTime.
		/// </summary>
		public void ResetStartTime()
		{
			if (ShouldSerializeStartTime())
			{
				// Resets through the setter so that the owning collection is notified.
				StartTime = new TimeSpan(8, 0, 0);
			}
		}

		/// <summary>
		/// Specifies the maximum time for the rows that will be formatted.
		/// </summary>
		[Description("Specifies the maximum time for the rows that will be formatted.")]
		public TimeSpan EndTime
		{
			get { return endTime; }
			set
			{
				if (endTime != value)
				{
					endTime = value;
					OnHourRangeChanged();
				}
			}
		}

		/// <summary>
		/// Determines whether the EndTime should be serialized at design time.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeEndTime()
		{
			return ! endTime.Equals(new TimeSpan(17, 0, 0));	
		}

		/// <summary>
		/// Resets the EndTime.
		/// </summary>
		public void ResetEndTime()
		{
			if (ShouldSerializeEndTime())
			{
				EndTime = new TimeSpan(17, 0, 0);
			}
		}

		/// <summary>
		/// The TimeLineFormatStyle object used to draw the background of the TimeLine in the specified hour range.
		/// </summary>
		[Description("The TimeLineFormatStyle object used to draw the background of the TimeLine in the specified hour range."), TypeConverter(typeof(ExpandableObjectConverter)), DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
		public TimeLineFormatStyle FormatStyle
		{
			get 
			{
				// Created lazily, so this getter never returns null. ShouldSerializeFormatStyle
				// relies on the field staying null until first access.
				if (formatStyle == null)
					formatStyle = new TimeLineFormatStyle(this, FormatStyleDefaults.ActualsPropertyName);
				return formatStyle; 
			}
		}

		/// <summary>
		/// Specifies whether this hour range should be consider as working time.
		/// </summary>
        [Description("Specifies whether this hour range should be consider as working time."), LocalizableAttribute(true), DefaultValue(true)]
        public bool IsWorkingTime
		{
			get { return isWorkingTime; }
			set
			{
				if (isWorkingTime != value)
				{
					isWorkingTime = value;
					OnHourRangeChanged();
				}
			}
		}

        /// <summary>
        /// Gets or sets user informations about this hour range
        /// </summary> 
        [Browsable(false)]
        public object Tag
        {
            get { return this.tag; }
            // Tag is user data, so changing it does not notify the collection or trigger
            // redrawing.
            set 
            {
                if (this.tag != value)
                {
                    this.tag = value;
                }
            }
        }

		/// <summary>
		/// Resets the FormatStyle property.
		/// </summary>
		public void ResetFormatStyle()
		{
			FormatStyle.Reset();
		}

		/// <summary>
		/// Determines whether the FormatStyle object should be serialized.
		/// </summary>
		/// <returns></returns>
		public bool ShouldSerializeFormatStyle()
		{
			if (formatStyle == null)
				return false;

			// An empty style belonging to this range is skipped. A style whose parent is another
			// range is still written, even when empty.
			if (formatStyle.parentHourRange == this && formatStyle.IsEmpty)
				return false;

			return true;
		}

        /// <summary>
        /// No-op while the range is not in an HourRangeCollection.
        /// </summary>
        private void OnHourRangeChanged()
        {
            if (owner != null)
                owner.OnCollectionChanged();
        }
		#endregion

		#region IJanusObject Members

        [System.Runtime.CompilerServices.SpecialName]
        TimeLine IJanusObject.GetTimeLine()
        {
            if (owner != null)
                return owner.GetTimeLine();

            return null;
		}

		#endregion
	}
}
