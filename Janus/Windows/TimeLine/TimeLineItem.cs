/*
 * Models one entry on a timeline: its start and end, text, image, styles, tag and the layout
 * values used when it is drawn. While the item sits in a collection that has a timeline, its time
 * and text getters pull values from the bound data, and its setters push values back through the
 * timeline. Those setters raise a cancelable changing notification, then request a layout update
 * and raise a changed notification. Grouping code reads field values through GetGroupValue and
 * turns them into keys with GetGroupKey and FormatGroupValue. CreateCopy and SyncWithBaseItem keep
 * display copies linked to their original item, and the layout interface stores and restores the
 * non-default values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.Common.Layouts;
using Janus.Windows.TimeLine;

namespace Janus.Windows.TimeLine
{
    /// <summary>Represents a timeline item.</summary>
    
	public partial class TimeLineItem : ITimeLineElement, ITimeLineObject, Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport
	{
		/// <summary>
		/// Created on first access through ItemBarFomatStyle and dropped by
		/// ResetItemBarFormatStyle; null means no item bar style has been set.
		/// </summary>
		private Janus.Windows.TimeLine.TimeLineFormatStyle itemBarFormatStyle;
		private Janus.Windows.TimeLine.TimeLineFormatStyle formatStyle;
		string Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport.Identifier
		{
			get
			{
				return this.key;
			}
		}

		bool Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport.IsCollection
		{
			get
			{
				return false;
			}
		}

		void Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport.Serialize(JanusLayoutWriter writer)
		{
			// Calling the Text, EndTime and StartTime getters first refreshes the matching fields
			// from bound data, so the field values written afterwards are current.
			if (this.Text != "")
			{
				writer.AddValue("Text", this.text);
			}
			if (this.allDayEvent)
			{
				writer.AddValue("AllDayEvent", this.allDayEvent);
			}
			if (this.EndTime != System.DateTime.MinValue)
			{
				writer.AddValue("EndTime", this.endTime);
			}
			if (this.ShouldSerializeFormatStyle())
			{
				writer.AddValue("FormatStyle", this.formatStyle);
			}
			if (this.image != null)
			{
				writer.AddValue("Image", this.image);
			}
			if (this.imageIndex != -1)
			{
				writer.AddValue("ImageIndex", this.imageIndex);
			}
			if (this.toolTipText != "")
			{
				writer.AddValue("ToolTipText", this.toolTipText);
			}
			if (this.ShouldSerializeItemBarFormatStyle())
			{
				writer.AddValue("ItemBarFormatStyle", this.itemBarFormatStyle);
			}
			if (this.key != "")
			{
				writer.AddValue("Key", this.key);
			}
			if (this.StartTime != System.DateTime.MinValue)
			{
				writer.AddValue("StartTime", this.startTime);
			}
			if (this.comments != "")
			{
				writer.AddValue("Comments", this.comments);
			}
			if (this.TimeLine != null)
			{
				// Counts every field, not only the custom ones, so each key number is the field's
				// position in TimeLine.Fields.
				int fieldIndex = 0;
				foreach (Janus.Windows.TimeLine.TimeLineField timeLineField in this.TimeLine.Fields)
				{
					if (timeLineField.DataMemberMapping == Janus.Windows.TimeLine.DataMemberMapping.Custom)
					{
						object fieldValue = this.TimeLine.GetFieldValue(this, timeLineField);
						if (fieldValue != null)
						{
							writer.AddValue("Field" + fieldIndex, fieldValue);
						}
					}
					fieldIndex++;
				}
			}
			if (this.tag != null)
			{
				// A non-string tag is stored with its type name so that Deserialize can convert
				// the text back to that type.
				if (!(this.tag is string))
				{
					writer.AddValue("TagTypeName", this.tag.GetType().FullName);
				}
				writer.AddValue("Tag", this.tag);
			}
		}

		void Janus.Windows.Common.Layouts.IJanusXmlLayoutsSupport.Deserialize(JanusLayoutReader reader)
		{
			// Each value that is absent falls back to the same default that Serialize skips
			// writing.
			this.text = (string)JanusLayoutReader.GetPropertyValue(reader, "Text", typeof(string), "");
			this.allDayEvent = (bool)JanusLayoutReader.GetPropertyValue(reader, "AllDayEvent", typeof(bool), false);
			this.endTime = (System.DateTime)JanusLayoutReader.GetPropertyValue(reader, "EndTime", typeof(System.DateTime), System.DateTime.MinValue);
			this.toolTipText = (string)JanusLayoutReader.GetPropertyValue(reader, "ToolTipText", typeof(string), "");
			// Goes through the property, so the style object is created if needed before it is
			// filled.
			reader.DeserializeObject("FormatStyle", this.FormatStyle);
			this.image = (System.Drawing.Image)JanusLayoutReader.GetPropertyValue(reader, "Image", typeof(System.Drawing.Image), null);
			this.imageIndex = (int)JanusLayoutReader.GetPropertyValue(reader, "ImageIndex", typeof(int), -1);
			this.comments = (string)JanusLayoutReader.GetPropertyValue(reader, "Comments", typeof(string), "");
			reader.DeserializeObject("ItemBarFormatStyle", this.itemBarFormatStyle);
			this.key = (string)JanusLayoutReader.GetPropertyValue(reader, "Key", typeof(string), "");
			this.startTime = (System.DateTime)JanusLayoutReader.GetPropertyValue(reader, "StartTime", typeof(System.DateTime), System.DateTime.MinValue);
			// The cached duration is rebuilt from the restored times; it is negative when the end
			// comes before the start.
			this.duration = this.endTime.Subtract(this.startTime);
			string tagText = (string)JanusLayoutReader.GetPropertyValue(reader, "Tag", typeof(string), null);
			if (tagText != null)
			{
				string tagTypeName = (string)JanusLayoutReader.GetPropertyValue(reader, "TagTypeName", typeof(string), null);
				if (tagTypeName != null)
				{
					// If the type lookup or the conversion throws, the tag keeps the raw text
					// instead.
					try
					{
						System.Type tagType = System.Type.GetType(tagTypeName);
						this.tag = Janus.Windows.Common.Layouts.PropertyValue.ConvertValue(tagText, tagType);
					}
					catch
					{
						this.tag = tagText;
					}
					return;
				}
				this.tag = tagText;
			}
		}

		[System.ComponentModel.DescriptionAttribute("Specifies whether the TimeLineItem is an all-day event.")]
		public bool AllDayEvent
		{
			get
			{
				// Reports true only when the flag is set and both times fall exactly at midnight;
				// for example, a start of 09:00 makes this false even though the flag is set.
				if (this.allDayEvent && (this.StartTime.TimeOfDay != TimeSpan.Zero || this.EndTime.TimeOfDay != TimeSpan.Zero))
				{
					return false;
				}
				return this.allDayEvent;
			}
			set
			{
				// Compares against the computed getter, not the raw flag.
				if (this.AllDayEvent != value)
				{
					this.allDayEvent = value;
					if (this.allDayEvent)
					{
						// Snaps to whole days: a start of 10:00 and an end of 15:00 on the same
						// day become midnight to midnight of the next day. Both setters raise
						// their own change notifications.
						System.DateTime date = this.StartTime;
						this.StartTime = date.Date;
						date = this.EndTime.Date;
						this.EndTime = date.AddDays(1.0);
						return;
					}
					// Turning the flag off collapses the item to zero length at its start.
					this.EndTime = this.startTime;
				}
			}
		}

		private bool allDayEvent;
		private object tag;
		/// <summary>
		/// Position of this item's row in TimeLine.ListManager.List, which DataRow reads; a
		/// negative value means there is no bound row.
		/// </summary>
		internal int listIndex;
		internal int index;
		private System.Drawing.Image image;
		private int imageIndex;
		private bool drawText;
		private int groupIndex;
		/// <summary>
		/// When this is set, GetGroupValue returns these cached values instead of reading the
		/// grouping fields.
		/// </summary>
		internal object[] groupValues;
		/// <summary>
		/// Cached length, refreshed by the Duration getter and by Deserialize.
		/// </summary>
		internal TimeSpan duration;
		private System.DateTime startTime;
		private System.DateTime endTime;
		private string text;
		private string toolTipText;
		private string comments;
		private bool visible;
		private Janus.Windows.TimeLine.TimeLineItem baseItem;
		private string key;

		/// <summary>
		/// Owning collection; TimeLine and InvalidateTimeLine reach the timeline only through it,
		/// so a detached item has no timeline.
		/// </summary>
		internal Janus.Windows.TimeLine.TimeLineItemCollection collection;
		private double left;
		internal System.Drawing.RectangleF layoutBounds;
		private int layoutRowIndex;
		internal bool selected;
		private double barWidth;
		private int barLeft;
		private double durationDays;
		private double right;
		private int rowIndex;

		public TimeLineItem(System.DateTime startTime, System.DateTime endTime, string text) : this(startTime, endTime, text, -1)
		{
		}

		public TimeLineItem(System.DateTime startTime, System.DateTime endTime) : this(startTime, endTime, "", -1)
		{
		}

		[System.ComponentModel.BrowsableAttribute(false)]
		public object Tag
		{
			get
			{
				return this.tag;
			}
			set
			{
				this.tag = value;
			}
		}

		[System.ComponentModel.BrowsableAttribute(false), System.ComponentModel.DefaultValueAttribute(-1)]
		public int Index
		{
			get
			{
				return this.index;
			}
		}

		/// <summary>
		/// Does nothing when the item is not attached to a timeline; the same holds for the other
		/// SetValue overloads.
		/// </summary>
		public void SetValue(TimeLineField field, object value)
		{
			if (this.TimeLine != null)
			{
				this.TimeLine.SetFieldValue(this, field, value);
			}
		}

		public System.Drawing.Image Image
		{
			get
			{
				return this.image;
			}
			set
			{
				// Repaints only when the image actually changes.
				if (this.image != value)
				{
					this.image = value;
					this.InvalidateTimeLine();
				}
			}
		}

		public int ImageIndex
		{
			get
			{
				return this.imageIndex;
			}
			set
			{
				if (this.imageIndex != value)
				{
					this.imageIndex = value;
					this.InvalidateTimeLine();
				}
			}
		}

		internal bool DrawText
		{
			get
			{
				return this.drawText;
			}
			set
			{
				this.drawText = value;
			}
		}

		public void SetValue(string fieldKey, object value)
		{
			if (this.TimeLine != null)
			{
				this.TimeLine.SetFieldValue(this, fieldKey, value);
			}
		}

		Janus.Windows.TimeLine.ItemType Janus.Windows.TimeLine.ITimeLineObject.ItemType
		{
			get
			{
				return Janus.Windows.TimeLine.ItemType.TimeLineItem;
			}
		}

		Janus.Windows.TimeLine.TimeLineGroupRow Janus.Windows.TimeLine.ITimeLineObject.GroupRow
		{
			get
			{
				return null;
			}
		}

		Janus.Windows.TimeLine.TimeLineItem Janus.Windows.TimeLine.ITimeLineObject.Item
		{
			get
			{
				return this;
			}
		}

		internal int GroupIndex
		{
			get
			{
				return this.groupIndex;
			}
			set
			{
				this.groupIndex = value;
			}
		}

		public void SetValue(int fieldIndex, object value)
		{
			if (this.TimeLine != null)
			{
				this.TimeLine.SetFieldValue(this, fieldIndex, value);
			}
		}

		/// <summary>
		/// Cached group values take priority. Otherwise the field of the group at this position is
		/// read, and any exception, such as having no timeline, yields null.
		/// </summary>
		internal object GetGroupValue(int position)
		{
			if (this.groupValues != null)
			{
				return this.groupValues[position];
			}
			object result;
			try
			{
				Janus.Windows.TimeLine.TimeLineField field = this.TimeLine.Groups[position].Field;
				result = this.GetValue(field);
			}
			catch
			{
				result = null;
			}
			return result;
		}

		internal object GetGroupKey(Janus.Windows.TimeLine.TimeLineGroup group)
		{
			object result;
			// Date-based intervals cut the value down to the start of its period, and they give
			// null when the value can't become a DateTime. Intervals not listed here fall through
			// and use the raw value.
			switch (group.GroupInterval)
			{
			case Janus.Windows.TimeLine.GroupInterval.Text:
				result = this.FormatGroupValue(this.GetGroupValue(group.position), group);
				return result;
			case Janus.Windows.TimeLine.GroupInterval.Alphabetical:
			{
				object value = this.GetGroupValue(group.position);
				if (!Utils.IsEmptyValue(value))
				{
					string groupText = this.FormatGroupValue(value, group);
					// Alphabetical grouping keeps only the first character of the formatted text;
					// an empty value gives an empty key.
					if (groupText.Length > 1)
					{
						groupText = groupText.Substring(0, 1);
					}
					result = groupText;
					return result;
				}
				result = "";
				return result;
			}
			case Janus.Windows.TimeLine.GroupInterval.Date:
			{
				object value = this.ToDateTime(this.GetGroupValue(group.position));
				object obj;
				if (value != null)
				{
					obj = ((System.DateTime)value).Date;
				}
				else
				{
					obj = null;
				}
				result = obj;
				return result;
			}
			case Janus.Windows.TimeLine.GroupInterval.Month:
			{
				object value = this.ToDateTime(this.GetGroupValue(group.position));
				if (value != null)
				{
					System.DateTime dateTime = (System.DateTime)value;
					result = new System.DateTime(dateTime.Year, dateTime.Month, 1);
					return result;
				}
				result = null;
				return result;
			}
			case Janus.Windows.TimeLine.GroupInterval.Quarter:
			{
				object value = this.ToDateTime(this.GetGroupValue(group.position));
				if (value != null)
				{
					System.DateTime dateTime = (System.DateTime)value;
					// Maps a month to the first month of its quarter: August gives (8 - 1) / 3 * 3
					// + 1 = 7, so the key is the first of July.
					result = new System.DateTime(dateTime.Year, (dateTime.Month - 1) / 3 * 3 + 1, 1);
					return result;
				}
				result = null;
				return result;
			}
			case Janus.Windows.TimeLine.GroupInterval.Year:
			{
				object value = this.ToDateTime(this.GetGroupValue(group.position));
				if (value != null)
				{
					System.DateTime dateTime = (System.DateTime)value;
					result = new System.DateTime(dateTime.Year, 1, 1);
					return result;
				}
				result = null;
				return result;
			}
			case Janus.Windows.TimeLine.GroupInterval.Hour:
			{
				object value = this.ToDateTime(this.GetGroupValue(group.position));
				if (value != null)
				{
					System.DateTime dateTime = (System.DateTime)value;
					result = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, 0, 0);
					return result;
				}
				result = null;
				return result;
			}
			case Janus.Windows.TimeLine.GroupInterval.Minute:
			{
				object value = this.ToDateTime(this.GetGroupValue(group.position));
				if (value != null)
				{
					System.DateTime dateTime = (System.DateTime)value;
					result = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0);
					return result;
				}
				result = null;
				return result;
			}
			case Janus.Windows.TimeLine.GroupInterval.Second:
			{
				object value = this.ToDateTime(this.GetGroupValue(group.position));
				if (value != null)
				{
					System.DateTime dateTime = (System.DateTime)value;
					result = new System.DateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, dateTime.Second);
					return result;
				}
				result = null;
				return result;
			}
			}
			result = this.GetGroupValue(group.position);
			return result;
		}

		internal string FormatGroupValue(object value, Janus.Windows.TimeLine.TimeLineGroup group)
		{
			// The order of precedence is: no group gives empty text, then value-list replacement,
			// then the empty-value text, then IFormattable with the group format, then a composite
			// format string, and finally plain ToString.
			if (group == null)
			{
				return "";
			}
			Janus.Windows.TimeLine.TimeLineField field = group.Field;
			if (field.ValueList != null && field.ValueList.ReplaceValues)
			{
				// When replacement is on, a value with no list entry shows its own text, or the
				// field's empty-group text when it is empty.
				Janus.Windows.TimeLine.TimeLineValueListItem timeLineValueListItem = field.ValueList[value];
				string result;
				if (timeLineValueListItem == null)
				{
					if (Utils.IsEmptyValue(value))
					{
						result = field.GroupEmptyString;
					}
					else
					{
						result = value.ToString();
					}
				}
				else
				{
					result = timeLineValueListItem.Text;
				}
				return result;
			}
			if (Utils.IsEmptyValue(value))
			{
				return field.GroupEmptyString;
			}
			if (group.GroupFormatMode == Janus.Windows.TimeLine.FormatMode.UseIFormattable)
			{
				string result;
				if (typeof(System.IFormattable).IsAssignableFrom(value.GetType()))
				{
					// Uses the format string as an IFormattable format, with the application's
					// current culture.
					result = ((System.IFormattable)value).ToString(group.GroupFormatString, System.Windows.Forms.Application.CurrentCulture);
				}
				else
				{
					result = value.ToString();
				}
				return result;
			}
			if (group.GroupFormatString.Length > 0)
			{
				// Here the format string is a composite pattern, such as one containing {0}.
				return string.Format(group.GroupFormatString, value);
			}
			return value.ToString();
		}

		/// <summary>
		/// Returns a DateTime unchanged and empty values as null. Other values are passed to
		/// Convert.ToDateTime, and a failed conversion is swallowed, so the result is null.
		/// </summary>
		internal object ToDateTime(object value)
		{
			if (value is System.DateTime)
			{
				return value;
			}
			object result = null;
			if (!Utils.IsEmptyValue(value) && !(value is System.DateTime))
			{
				try
				{
					result = System.Convert.ToDateTime(value);
				}
				catch
				{
				}
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Returns null when the item is not attached to a timeline; the other GetValue overloads
		/// behave the same way.
		/// </summary>
		public object GetValue(TimeLineField field)
		{
			if (this.TimeLine != null)
			{
				return this.TimeLine.GetFieldValue(this, field);
			}
			return null;
		}

		public object GetValue(string fieldKey)
		{
			if (this.TimeLine != null)
			{
				return this.TimeLine.GetFieldValue(this, fieldKey);
			}
			return null;
		}

		public object GetValue(int fieldIndex)
		{
			if (this.TimeLine != null)
			{
				return this.TimeLine.GetFieldValue(this, fieldIndex);
			}
			return null;
		}

		/// <summary>
		/// Created on first access. ShouldSerializeItemBarFormatStyle is true only once the style
		/// exists and is not empty, and resetting it makes the next access build a fresh one.
		/// </summary>
		public TimeLineFormatStyle ItemBarFomatStyle
		{
			get
			{
				if (this.itemBarFormatStyle == null)
				{
					this.itemBarFormatStyle = new TimeLineFormatStyle(this, FormatStyleOwner.Item);
				}
				return this.itemBarFormatStyle;
			}
		}

		public void ResetItemBarFormatStyle()
		{
			if (this.itemBarFormatStyle != null)
			{
				this.itemBarFormatStyle = null;
			}
		}

		public bool ShouldSerializeItemBarFormatStyle()
		{
			return this.itemBarFormatStyle != null && !this.itemBarFormatStyle.IsEmpty;
		}

		/// <summary>
		/// Same lazy creation and reset rules as the item bar style.
		/// </summary>
		public Janus.Windows.TimeLine.TimeLineFormatStyle FormatStyle
		{
			get
			{
				if (this.formatStyle == null)
				{
                    var style = new Janus.Windows.TimeLine.TimeLineFormatStyle(this, FormatStyleOwner.Item);
                    this.formatStyle = style;
				}
				return this.formatStyle;
			}
		}

		public void ResetFormatStyle()
		{
			if (this.formatStyle != null)
			{
				this.formatStyle = null;
			}
		}

		public bool ShouldSerializeFormatStyle()
		{
			return this.formatStyle != null && !this.formatStyle.IsEmpty;
		}

		public TimeSpan Duration
		{
			get
			{
				TimeSpan result;
				try
				{
					// An end time at or before the start gives zero rather than a negative length.
					// The calculation reads the fields directly, not the bound getters.
					if (this.endTime <= this.startTime)
					{
						result = TimeSpan.Zero;
					}
					else
					{
						this.duration = this.endTime.Subtract(this.startTime);
						result = this.duration;
					}
				}
				catch
				{
					result = System.TimeSpan.MinValue;
				}
				return result;
			}
			set
			{
				// Compares against the cached length, then moves the end through the EndTime
				// setter, which raises its own notifications; for example, a start of 10:00 with
				// 90 minutes gives an end of 11:30.
				if (this.duration != value)
				{
					this.duration = value;
					this.EndTime = this.startTime.AddTicks(this.duration.Ticks);
					this.InvalidateTimeLine();
				}
			}
		}

		public System.DateTime StartTime
		{
			get
			{
				// When a start-time member is bound, the value from the data source replaces the
				// cached field, unless the source returns DateTime.MinValue.
				if (this.TimeLine != null && this.TimeLine.StartTimeMember != "")
				{
					System.DateTime dateTime = this.TimeLine.GetStartTime(this);
					if (dateTime != System.DateTime.MinValue)
					{
						this.startTime = dateTime;
					}
				}
				return this.startTime;
			}
			set
			{
				if (this.startTime != value)
				{
					// The changing handler may cancel the change or replace ProposedValue, and the
					// replaced value is the one applied.
					Janus.Windows.TimeLine.ItemChangeCancelEventArgs itemChangeCancelEventArgs = new Janus.Windows.TimeLine.ItemChangeCancelEventArgs(this, Janus.Windows.TimeLine.ItemChange.StartTime, value);
					this.OnItemChanging(itemChangeCancelEventArgs);
					if (!itemChangeCancelEventArgs.Cancel)
					{
						value = (System.DateTime)itemChangeCancelEventArgs.ProposedValue;
						// A start that moves past the end pushes the end forward to the same
						// instant: with a start of 9:00 and an end of 10:00, setting 11:00 makes
						// both 11:00.
						if (value <= this.endTime)
						{
							this.startTime = value;
						}
						else
						{
							this.startTime = value;
							this.EndTime = value;
						}
						if (this.TimeLine != null)
						{
							// The value is written back to the bound start field before the layout
							// is recalculated and the changed notification is raised.
							this.TimeLine.SetFieldValue(this, this.TimeLine.StartTimeField, value);
							this.TimeLine.UpdateItemLayout(this.collection, this, LayoutChange.ItemChanged);
						}
						this.OnItemChanged(Janus.Windows.TimeLine.ItemChange.StartTime);
					}
				}
			}
		}

		internal void OnItemChanged(Janus.Windows.TimeLine.ItemChange change)
		{
			if (this.TimeLine != null)
			{
				this.TimeLine.OnItemChanged(this, change);
			}
		}

		internal void OnItemChanging(Janus.Windows.TimeLine.ItemChangeCancelEventArgs e)
		{
			if (this.TimeLine != null)
			{
				this.TimeLine.OnItemChanging(e);
			}
		}

		public System.DateTime EndTime
		{
			get
			{
				// Mirrors StartTime: bound data overrides the cache unless it returns
				// DateTime.MinValue.
				if (this.TimeLine != null && this.TimeLine.EndTimeMember != "")
				{
					System.DateTime dateTime = this.TimeLine.GetEndTime(this);
					if (dateTime != System.DateTime.MinValue)
					{
						this.endTime = dateTime;
					}
				}
				return this.endTime;
			}
			set
			{
				if (this.endTime != value)
				{
					Janus.Windows.TimeLine.ItemChangeCancelEventArgs itemChangeCancelEventArgs = new Janus.Windows.TimeLine.ItemChangeCancelEventArgs(this, Janus.Windows.TimeLine.ItemChange.EndTime, value);
					this.OnItemChanging(itemChangeCancelEventArgs);
					if (!itemChangeCancelEventArgs.Cancel)
					{
						value = (System.DateTime)itemChangeCancelEventArgs.ProposedValue;
						// An end before the start pulls the start back to the same instant through
						// the StartTime setter.
						if (value >= this.startTime)
						{
							this.endTime = value;
						}
						else
						{
							this.endTime = value;
							this.StartTime = value;
						}
						if (this.TimeLine != null)
						{
							this.TimeLine.SetFieldValue(this, this.TimeLine.EndTimeField, value);
							this.TimeLine.UpdateItemLayout(this.collection, this, LayoutChange.ItemChanged);
						}
						this.OnItemChanged(Janus.Windows.TimeLine.ItemChange.EndTime);
					}
				}
			}
		}

		public string Text
		{
			get
			{
				if (this.TimeLine != null && this.TimeLine.TextMember != "")
				{
					// Bound text replaces the cached text only when it is not empty.
					string boundText = this.TimeLine.GetText(this);
					if (boundText != string.Empty)
					{
						this.text = boundText;
					}
				}
				return this.text;
			}
			set
			{
				if (this.text != value)
				{
					Janus.Windows.TimeLine.ItemChangeCancelEventArgs itemChangeCancelEventArgs = new Janus.Windows.TimeLine.ItemChangeCancelEventArgs(this, Janus.Windows.TimeLine.ItemChange.Text, value);
					this.OnItemChanging(itemChangeCancelEventArgs);
					if (!itemChangeCancelEventArgs.Cancel)
					{
						value = (string)itemChangeCancelEventArgs.ProposedValue;
						this.text = value;
						if (this.TimeLine != null)
						{
							// The text is written back through the timeline's DescriptionField.
							this.TimeLine.SetFieldValue(this, this.TimeLine.DescriptionField, value);
							this.TimeLine.UpdateItemLayout(this.collection, this, LayoutChange.ItemChanged);
						}
						this.OnItemChanged(Janus.Windows.TimeLine.ItemChange.Text);
					}
				}
			}
		}

		[System.ComponentModel.DefaultValueAttribute(""), System.ComponentModel.LocalizableAttribute(true), System.ComponentModel.DescriptionAttribute("The text that is shown when the mouse hovers over this item")]
		public string ToolTipText
		{
			get
			{
				return this.toolTipText;
			}
			set
			{
				this.toolTipText = value;
			}
		}

		[System.ComponentModel.DefaultValueAttribute("")]
		public string Comments
		{
			get
			{
				return this.comments;
			}
			set
			{
				if (this.comments != value)
				{
					this.comments = value;
				}
			}
		}

		/// <summary>
		/// Builds a detached copy whose BaseItem is this item, so its DataRow resolves through the
		/// original. Values are read through the getters, so bound times and text are current. The
		/// copy has no collection, so setting Text on it raises no timeline notifications.
		/// </summary>
		internal Janus.Windows.TimeLine.TimeLineItem CreateCopy()
		{
			Janus.Windows.TimeLine.TimeLineItem copy = new Janus.Windows.TimeLine.TimeLineItem
			{
				listIndex = this.listIndex,
				Left = this.Left,
				Right = this.Right,
				layoutBounds = this.layoutBounds,
				LayoutRowIndex = this.LayoutRowIndex,
				RowIndex = this.RowIndex,
				allDayEvent = this.AllDayEvent,
				comments = this.Comments,
				DurationDays = this.DurationDays,
				duration = this.Duration,
				endTime = this.EndTime,
				formatStyle = new Janus.Windows.TimeLine.TimeLineFormatStyle(this.formatStyle),
				image = this.Image,
				imageIndex = this.ImageIndex,
				itemBarFormatStyle = new Janus.Windows.TimeLine.TimeLineFormatStyle(this.itemBarFormatStyle),
				key = this.Key,
				selected = this.Selected,
				startTime = this.StartTime,
				tag = this.Tag,
				Text = this.Text,
				BarWidth = this.BarWidth,
				toolTipText = this.ToolTipText,
				BaseItem = this
			};
			// The styles were built from this item's styles and are then given the copy as their
			// owner.
			copy.formatStyle.owner = copy;
			copy.itemBarFormatStyle.owner = copy;
			return copy;
		}

		internal bool Visible
		{
			get
			{
				return this.visible;
			}
			set
			{
				this.visible = value;
			}
		}

		internal Janus.Windows.TimeLine.TimeLineItem BaseItem
		{
			get
			{
				return this.baseItem;
			}
			set
			{
				this.baseItem = value;
			}
		}

		/// <summary>
		/// Refreshes the copy's layout values and times from its base item by writing the fields
		/// directly, so no change notifications or layout updates happen.
		/// </summary>
		internal void SyncWithBaseItem()
		{
			if (this.baseItem != null)
			{
                Left = baseItem.Left;
			    Right = baseItem.Right;
			    layoutBounds = baseItem.layoutBounds;
			    LayoutRowIndex = baseItem.LayoutRowIndex;
			    RowIndex = baseItem.RowIndex;
			    startTime = baseItem.StartTime;
			    endTime = baseItem.EndTime;
			}
		}

		public void Move(System.DateTime startTime, System.DateTime endTime)
		{
			// Equal start and end times are accepted; an end earlier than the start throws.
			if (endTime < startTime)
			{
				throw new System.InvalidOperationException();
			}
			Janus.Windows.TimeLine.ItemChange itemChange = Janus.Windows.TimeLine.ItemChange.StartTimeEndTime;
			// A single changing notification covers both times, and its proposed value is the new
			// start.
			Janus.Windows.TimeLine.ItemChangeCancelEventArgs itemChangeCancelEventArgs = new Janus.Windows.TimeLine.ItemChangeCancelEventArgs(this, itemChange, startTime);
			this.OnItemChanging(itemChangeCancelEventArgs);
			if (!itemChangeCancelEventArgs.Cancel)
			{
                // The fields are set directly, which bypasses the push-forward rules of the
                // setters and leads to one layout update and one changed notification.
                this.startTime = startTime;
			    if (this.TimeLine != null)
			    {
			        this.TimeLine.SetFieldValue(this, this.TimeLine.StartTimeField, startTime);
			    }
			    this.endTime = endTime;
			    if (this.TimeLine != null)
			    {
			        this.TimeLine.SetFieldValue(this, this.TimeLine.EndTimeField, endTime);
			        this.TimeLine.UpdateItemLayout(this.collection, this, LayoutChange.ItemChanged);
			    }
			    this.OnItemChanged(itemChange);
			}
		}

		public object DataRow
		{
			get
			{
				object result;
				// A copy delegates to its base item; otherwise the row comes from the bound list
				// at listIndex, and it is null when unbound.
				if (this.BaseItem != null)
				{
					result = this.BaseItem.DataRow;
				}
				else
				{
					if (this.listIndex >= 0 && this.TimeLine != null && this.TimeLine.ListManager != null)
					{
						result = this.TimeLine.ListManager.List[this.listIndex];
					}
					else
					{
						result = null;
					}
				}
				return result;
			}
		}

		public string Key
		{
			get
			{
				return this.key;
			}
			set
			{
				this.key = value;
			}
		}

		public Janus.Windows.TimeLine.TimeLine TimeLine
		{
			get
			{
				if (this.collection != null)
				{
					return this.collection.TimeLine;
				}
				return null;
			}
		}

		Janus.Windows.TimeLine.TimeLine ITimeLineElement.GetTimeLine()
		{
			return this.TimeLine;
		}

		/// <summary>
		/// Left, Right, LayoutRowIndex, RowIndex, DurationDays and BarWidth are plain storage; in
		/// this file they are only copied by CreateCopy, and some of them by SyncWithBaseItem.
		/// </summary>
		internal double Left
		{
			get
			{
				return this.left;
			}
			set
			{
				this.left = value;
			}
		}

		internal System.Drawing.Rectangle DurationBarRect
		{
			get
			{
				// Starts from the layout bounds and uses BarLeft as the x position only when it is
				// positive; the bar has a fixed height of 7 and a width of BarWidth.
				System.Drawing.RectangleF bounds = this.layoutBounds;
				if (this.BarLeft > 0)
				{
					bounds.X = (float)this.BarLeft;
				}
				bounds.Height = 7f;
				bounds.Width = (float)this.BarWidth;
				System.Drawing.Rectangle result = Utils.RoundOutRectangle(bounds);
				// After rounding outward, the width is at least 1, so a zero-length item still
				// shows a bar.
				if (result.Width <= 0)
				{
					result.Width = 1;
				}
				return result;
			}
		}

		internal int LayoutRowIndex
		{
			get
			{
				return this.layoutRowIndex;
			}
			set
			{
				this.layoutRowIndex = value;
			}
		}

		public bool Selected
		{
			get
			{
				return this.selected;
			}
			set
			{
				if (this.selected != value)
				{
					// Keeps the timeline's selection list in step: the item is removed before the
					// flag clears and added after it is set. A detached item only changes the
					// flag.
					if (this.TimeLine != null && this.selected)
					{
						this.TimeLine.RemoveSelectedObject(this);
					}
					this.selected = value;
					if (this.TimeLine != null && this.selected)
					{
						this.TimeLine.AddSelectedObject(this);
					}
				}
			}
		}

		private void InvalidateTimeLine()
		{
			// Does nothing when the item is detached.
			if (this.collection != null)
			{
				this.collection.TimeLine.Invalidate();
			}
		}

		internal double BarWidth
		{
			get
			{
				return this.barWidth;
			}
			set
			{
				this.barWidth = value;
			}
		}

		internal int BarLeft
		{
			get
			{
				return this.barLeft;
			}
			set
			{
				this.barLeft = value;
			}
		}

		internal double DurationDays
		{
			get
			{
				return this.durationDays;
			}
			set
			{
				this.durationDays = value;
			}
		}

		internal double Right
		{
			get
			{
				return this.right;
			}
			set
			{
				this.right = value;
			}
		}

		internal int RowIndex
		{
			get
			{
				return this.rowIndex;
			}
			set
			{
				this.rowIndex = value;
			}
		}
	}
}
