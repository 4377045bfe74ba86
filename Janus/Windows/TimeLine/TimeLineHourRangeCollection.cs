/*
 * Holds the hour ranges that belong to one owner and repaints the owner's timeline whenever the
 * list changes through Add, AddRange, Remove or Clear. Each range that is added gets the
 * collection's owner, so it can reach the same timeline, and Remove detaches it again. The layout
 * interface writes each range under a numbered key. It reads them back in two passes, first
 * creating empty entries and then filling them. Queries can pick out the ranges for a day or fold
 * their format styles into one.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using Janus.Windows.Common.Layouts;
using Janus.Windows.TimeLine;

namespace Janus.Windows.TimeLine
{
/// <summary>Represents a collection of <see cref="TimeLineHourRange"/> classes.</summary>
	
	public partial class TimeLineHourRangeCollection : System.Collections.CollectionBase, Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport
	{
		string Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport.Identifier
		{
			get
			{
				return null;
			}
		}

		bool Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport.IsCollection
		{
			get
			{
				return true;
			}
		}

		void Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport.Deserialize(JanusLayoutReader reader)
		{
			Janus.Windows.Common.Layouts.PropertyValue propertyValue;
			// Clear runs OnClearComplete, so the timeline is repainted before loading starts.
			base.Clear();
			int index = 0;
			// Keys run HourRange0, HourRange1 and so on, and the first missing index ends the
			// loop, so a gap drops every later range. New ranges go into InnerList, which skips
			// CollectionBase's insert hooks and the repaint that Add performs.
			for (propertyValue = reader["HourRange" + index]; propertyValue != null; propertyValue = reader["HourRange" + index])
			{
				Janus.Windows.TimeLine.TimeLineHourRange timeLineHourRange = new Janus.Windows.TimeLine.TimeLineHourRange();
				base.InnerList.Add(timeLineHourRange);
				timeLineHourRange.owner = this.owner;
				timeLineHourRange.index = index;
				index++;
			}
			index = 0;
			// Second pass: every entry exists now, so each stored value fills the range at the
			// same index.
			for (propertyValue = reader["HourRange" + index]; propertyValue != null; propertyValue = reader["HourRange" + index])
			{
				propertyValue.DeserializeObject(this[index]);
				index++;
			}
		}

		void Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport.Serialize(JanusLayoutWriter writer)
		{
			Janus.Windows.TimeLine.TimeLineHourRange timeLineHourRange;
			int index = 0;
			System.Collections.IEnumerator enumerator = base.GetEnumerator();
			try
			{
				while (enumerator.MoveNext())
				{
					timeLineHourRange = (Janus.Windows.TimeLine.TimeLineHourRange)enumerator.Current;
					// The numbering matches what Deserialize reads: contiguous from zero, in list
					// order.
					writer.AddValue("HourRange" + index, timeLineHourRange);
					index++;
				}
			}
			finally
			{
				System.IDisposable disposable = enumerator as System.IDisposable;
				if (disposable != null)
				{
					disposable.Dispose();
				}
			}
		}

		/// <summary>
		/// Source of the timeline; it is handed to every added range and to the collection built by
		/// GetRangesForDay.
		/// </summary>
		private IHourRangeOwner owner;
		public TimeLine TimeLine
		{
			get
			{
				if (this.owner != null)
				{
					return this.owner.GetTimeLine();
				}
				return null;
			}
		}

		public void Add(TimeLineHourRange hourRange)
		{
			hourRange.owner = this.owner;
			// List, unlike InnerList, runs CollectionBase's insert hooks.
			base.List.Add(hourRange);
			this.InvalidateTimeLine();
		}

		/// <summary>
		/// Sets the owner on each range and adds it, then repaints once for the whole batch.
		/// </summary>
		public void AddRange(TimeLineHourRange[] hourRanges)
		{
			Janus.Windows.TimeLine.TimeLineHourRange[] array = hourRanges;
			for (int i = 0; i < array.Length; i++)
			{
				Janus.Windows.TimeLine.TimeLineHourRange timeLineHourRange = array[i];
				timeLineHourRange.owner = this.owner;
				base.List.Add(timeLineHourRange);
			}
			this.InvalidateTimeLine();
		}

		public void Remove(TimeLineHourRange hourRange)
		{
			// The range is detached first, even if it turns out not to be in the list.
			hourRange.owner = null;
			base.List.Remove(hourRange);
			this.InvalidateTimeLine();
		}

		protected override void OnClearComplete()
		{
			base.OnClearComplete();
			this.InvalidateTimeLine();
		}

		public TimeLineHourRange this[int index]
		{
			get
			{
				return (TimeLineHourRange)base.List[index];
			}
		}

		/// <summary>
		/// A linear scan returns the first range whose Key equals the argument and throws when none
		/// match.
		/// </summary>
		public TimeLineHourRange this[string key]
		{
			get
			{
				foreach (Janus.Windows.TimeLine.TimeLineHourRange timeLineHourRange in base.List)
				{
					if (timeLineHourRange.Key == key)
					{
						return timeLineHourRange;
					}
				}
				throw new System.ArgumentOutOfRangeException("There is no object with '" + key + "' key in the collection.");
			}
		}

		/// <summary>
		/// Folds each range's style into the given one in list order and returns the last result;
		/// an empty collection returns the argument unchanged.
		/// </summary>
		internal Janus.Windows.TimeLine.TimeLineFormatStyle MergeFormatStyles(Janus.Windows.TimeLine.TimeLineFormatStyle formatStyle)
		{
			foreach (Janus.Windows.TimeLine.TimeLineHourRange timeLineHourRange in base.List)
			{
				formatStyle = formatStyle.Merge(timeLineHourRange.FormatStyle);
			}
			return formatStyle;
		}

		/// <summary>
		/// Treats the day value as bit flags: a range is included when its DayOfWeek shares any bit
		/// with the argument. Each Add also repaints the timeline and sets the range's owner, which
		/// is the same owner.
		/// </summary>
		internal Janus.Windows.TimeLine.TimeLineHourRangeCollection GetRangesForDay(DayOfWeek dayOfWeek)
		{
			Janus.Windows.TimeLine.TimeLineHourRangeCollection timeLineHourRangeCollection = new Janus.Windows.TimeLine.TimeLineHourRangeCollection(this.owner);
			foreach (Janus.Windows.TimeLine.TimeLineHourRange timeLineHourRange in base.List)
			{
				if ((timeLineHourRange.DayOfWeek & dayOfWeek) != 0)
				{
					timeLineHourRangeCollection.Add(timeLineHourRange);
				}
			}
			return timeLineHourRangeCollection;
		}

		/// <summary>
		/// Does nothing when neither an owner nor a timeline can be reached.
		/// </summary>
		internal void InvalidateTimeLine()
		{
			if (this.TimeLine != null)
			{
				this.TimeLine.Invalidate();
			}
		}
	}
}
