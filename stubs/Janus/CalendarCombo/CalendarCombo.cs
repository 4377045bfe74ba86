// Stands in for the Janus Systems control library (Janus.Windows.CalendarCombo): a date box with a
// drop-down calendar over the Windows Forms DateTimePicker. Text is the Value formatted by
// DateFormat/CustomFormat in the current culture; setting Text parses it back.
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public enum DateFormat { ShortDate, LongDate, DateTime, ShortDateWithTime, LongDateWithLongTime, Time, YearMonthDay, Custom, CustomFormat }
	public enum VisualStyle { Standard, Office2000, Office2003, Office2007, OneNote2007, VisualStudio2005 }

	public class CalendarCombo : DateTimePicker
	{
		private DateFormat dateFormat = DateFormat.ShortDate;
		private string customFormat = "";

		public CalendarCombo()
		{
			Format = DateTimePickerFormat.Custom;
			ApplyFormat();
		}

		public DateFormat DateFormat
		{
			get { return dateFormat; }
			set
			{
				dateFormat = value;
				ApplyFormat();
			}
		}

		public new string CustomFormat
		{
			get { return customFormat; }
			set
			{
				customFormat = value ?? "";
				ApplyFormat();
			}
		}

		/// <summary>The .NET date pattern of the DateFormat in the current culture.</summary>
		private string Pattern
		{
			get
			{
				DateTimeFormatInfo f = CultureInfo.CurrentCulture.DateTimeFormat;
				switch (dateFormat)
				{
					case DateFormat.LongDate: return f.LongDatePattern;
					case DateFormat.DateTime: return f.ShortDatePattern + " " + f.LongTimePattern;
					case DateFormat.ShortDateWithTime: return f.ShortDatePattern + " " + f.ShortTimePattern;
					case DateFormat.LongDateWithLongTime: return f.LongDatePattern + " " + f.LongTimePattern;
					case DateFormat.Time: return f.LongTimePattern;
					case DateFormat.YearMonthDay: return "yyyy-MM-dd";
					case DateFormat.Custom:
					case DateFormat.CustomFormat: return customFormat != "" ? customFormat : f.ShortDatePattern;
					default: return f.ShortDatePattern;
				}
			}
		}

		private void ApplyFormat()
		{
			base.CustomFormat = Pattern;
		}

		public override string Text
		{
			get { return Value.ToString(Pattern, CultureInfo.CurrentCulture); }
			set
			{
				DateTime d;
				if (!string.IsNullOrEmpty(value) && DateTime.TryParse(value, CultureInfo.CurrentCulture, DateTimeStyles.None, out d)
					&& d >= MinDate && d <= MaxDate)
					Value = d;
			}
		}

		/// <summary>The value as the designer gives it.</summary>
		public object BindableValue
		{
			get { return Value; }
			set { if (value is DateTime) Value = (DateTime)value; }
		}

		/// <summary>Read-only boxes take no input.</summary>
		public bool ReadOnly
		{
			get { return !Enabled; }
			set { Enabled = !value; }
		}

		// Accepted and not drawn.
		public bool ShowDropDown { get; set; } = true;
		public VisualStyle VisualStyle { get; set; }
		public CalendarDropDown DropDownCalendar { get; } = new CalendarDropDown();
	}

	/// <summary>Settings of the drop-down calendar (accepted, not used).</summary>
	public class CalendarDropDown
	{
		public Point Location { get; set; }
		public string Name { get; set; }
		public Size Size { get; set; }
		public int TabIndex { get; set; }
		public VisualStyle VisualStyle { get; set; }
	}
}
