// Stands in for the Janus Systems control library (Janus.Windows.Schedule): a day view of
// appointments drawn over a Windows Forms control, with time-slot and appointment selection,
// reminders raised by a timer at StartTime minus the reminder interval, and a print document.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace Janus.Windows.Schedule
{
	public enum Interval { SixtyMinutes, ThirtyMinutes }
	public enum HitTest { None, TimeNavigator, Appointment, TimeSlot }
	public enum TimeFormat { Default, HHMM }
	public enum VisualStyle { Standard, Office2003 }

	public class AppointmentEventArgs : EventArgs
	{
		public AppointmentEventArgs(ScheduleAppointment appointment) { Appointment = appointment; }
		public ScheduleAppointment Appointment { get; }
	}

	public delegate void AppointmentEventHandler(object sender, AppointmentEventArgs e);

	public class ScheduleAppointment
	{
		internal DateTime EndTime;

		public ScheduleAppointment() : this(DateTime.Today, DateTime.Today.AddMinutes(30)) { }

		public ScheduleAppointment(DateTime startTime, DateTime endTime)
		{
			StartTime = startTime;
			EndTime = endTime;
		}

		public DateTime StartTime { get; private set; }
		public TimeSpan Duration { get { return EndTime - StartTime; } }
		public string Text { get; set; } = "";
		public string Description { get; set; } = "";
		public object Tag { get; set; }
		/// <summary>The schedule the appointment was added to, or null.</summary>
		public Schedule Schedule { get; internal set; }
		public AppointmentReminder Reminder { get; } = new AppointmentReminder();
		public AppointmentFormatStyle FormatStyle { get; } = new AppointmentFormatStyle();
		public Color BorderColor { get; set; } = Color.Blue;

		/// <summary>Moves the appointment to a new start and end.</summary>
		public void Move(DateTime startTime, DateTime endTime)
		{
			StartTime = startTime;
			EndTime = endTime;
			Reminder.Fired = false;
			if (Schedule != null) Schedule.Invalidate();
		}
	}

	public class AppointmentReminder
	{
		internal bool Fired;
		public bool Enabled { get; set; }
		public TimeSpan ReminderInterval { get; set; } = TimeSpan.FromMinutes(15);
	}

	public class AppointmentFormatStyle
	{
		public Color BackColor { get; set; } = Color.White;
		public Color ForeColor { get; set; } = Color.Black;
	}

	/// <summary>Appointments of a schedule.</summary>
	public class ScheduleAppointmentCollection : IEnumerable<ScheduleAppointment>
	{
		private readonly Schedule owner;
		internal readonly List<ScheduleAppointment> List = new List<ScheduleAppointment>();

		internal ScheduleAppointmentCollection(Schedule owner) { this.owner = owner; }

		public int Count { get { return List.Count; } }
		public ScheduleAppointment this[int index] { get { return List[index]; } }

		public void Add(ScheduleAppointment a)
		{
			if (owner != null)
			{
				if (a.Schedule != null && a.Schedule != owner) a.Schedule.Appointments.Remove(a);
				a.Schedule = owner;
				owner.Invalidate();
			}
			if (!List.Contains(a)) List.Add(a);
		}

		public void Remove(ScheduleAppointment a)
		{
			List.Remove(a);
			if (owner != null)
			{
				a.Schedule = null;
				owner.SelectedAppointments.List.Remove(a);
				owner.Invalidate();
			}
		}

		public void Clear()
		{
			foreach (ScheduleAppointment a in List.ToArray()) Remove(a);
		}

		public IEnumerator<ScheduleAppointment> GetEnumerator() { return List.GetEnumerator(); }
		IEnumerator IEnumerable.GetEnumerator() { return List.GetEnumerator(); }
	}

	/// <summary>The dates the schedule shows, one column each.</summary>
	public class ScheduleDateCollection
	{
		private readonly Schedule owner;
		internal readonly List<DateTime> List = new List<DateTime>();

		internal ScheduleDateCollection(Schedule owner) { this.owner = owner; }

		public void Add(DateTime date)
		{
			if (!List.Contains(date.Date)) List.Add(date.Date);
			List.Sort();
			owner.Invalidate();
		}

		public void Clear() { List.Clear(); }
	}

	/// <summary>The selected time range.</summary>
	public class ScheduleSelectedDays
	{
		public DateTime Start { get; internal set; }
		public DateTime End { get; internal set; }
	}

	public class Schedule : Control, ISupportInitialize
	{
		private const int RulerWidth = 56, HeaderHeight = 22;
		private readonly VScrollBar scroll = new VScrollBar();
		private readonly Timer reminderTimer = new Timer { Interval = 1000 };
		private Interval interval = Interval.ThirtyMinutes;

		public Schedule()
		{
			SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.ResizeRedraw
				| ControlStyles.UserPaint | ControlStyles.Selectable, true);
			Appointments = new ScheduleAppointmentCollection(this);
			SelectedAppointments = new ScheduleAppointmentCollection(null);
			Dates = new ScheduleDateCollection(this);
			Date = DateTime.Today;
			scroll.Dock = DockStyle.Right;
			scroll.ValueChanged += (s, e) => Invalidate();
			Controls.Add(scroll);
			UpdateScroll();
			reminderTimer.Tick += (s, e) => CheckReminders();
			reminderTimer.Start();
		}

		#region Data

		/// <summary>The (first) date shown; setting it shows that date alone.</summary>
		public DateTime Date
		{
			get { return Dates.List.Count > 0 ? Dates.List[0] : DateTime.Today; }
			set
			{
				Dates.Clear();
				Dates.Add(value);
				SelectedDays.Start = value.Date + FirstVisibleTime;
				SelectedDays.End = SelectedDays.Start.AddMinutes(SlotMinutes);
			}
		}

		public ScheduleDateCollection Dates { get; }
		public ScheduleAppointmentCollection Appointments { get; }
		public ScheduleAppointmentCollection SelectedAppointments { get; }
		public ScheduleSelectedDays SelectedDays { get; } = new ScheduleSelectedDays();

		public Interval Interval
		{
			get { return interval; }
			set
			{
				interval = value;
				UpdateScroll();
				Invalidate();
			}
		}

		private int SlotMinutes { get { return interval == Interval.SixtyMinutes ? 60 : 30; } }

		private TimeSpan firstVisibleTime = TimeSpan.FromHours(8);

		public TimeSpan FirstVisibleTime
		{
			get { return firstVisibleTime; }
			set
			{
				firstVisibleTime = value;
				UpdateScroll();
			}
		}

		public TimeSpan WorkEndTime { get; set; } = TimeSpan.FromHours(17);

		public event AppointmentEventHandler Reminder;
		public event AppointmentEventHandler AppointmentDoubleClick;

		/// <summary>Raises Reminder once for each appointment whose reminder time has come.</summary>
		private void CheckReminders()
		{
			DateTime now = DateTime.Now;
			foreach (ScheduleAppointment a in Appointments.List.ToArray())
			{
				if (!a.Reminder.Enabled || a.Reminder.Fired || now < a.StartTime - a.Reminder.ReminderInterval) continue;
				a.Reminder.Fired = true;
				var h = Reminder;
				if (h != null) h(this, new AppointmentEventArgs(a));
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing) reminderTimer.Dispose();
			base.Dispose(disposing);
		}

		#endregion

		#region Drawing and hit testing

		private int SlotHeight { get { return Font.Height + 10; } }
		private int SlotCount { get { return 24 * 60 / SlotMinutes; } }

		private void UpdateScroll()
		{
			scroll.Minimum = 0;
			scroll.Maximum = SlotCount - 1;
			scroll.LargeChange = Math.Max(1, (Height - HeaderHeight) / SlotHeight);
			int first = (int)(firstVisibleTime.TotalMinutes / SlotMinutes);
			scroll.Value = Math.Max(0, Math.Min(first, SlotCount - 1));
		}

		protected override void OnResize(EventArgs e)
		{
			base.OnResize(e);
			scroll.LargeChange = Math.Max(1, (Height - HeaderHeight) / SlotHeight);
		}

		protected override void OnMouseWheel(MouseEventArgs e)
		{
			base.OnMouseWheel(e);
			scroll.Value = Math.Max(0, Math.Min(scroll.Maximum - scroll.LargeChange + 1, scroll.Value - Math.Sign(e.Delta) * 2));
		}

		private int DayWidth
		{
			get { return Math.Max(1, (ClientSize.Width - scroll.Width - RulerWidth) / Math.Max(1, Dates.List.Count)); }
		}

		private int YOf(DateTime time, DateTime day)
		{
			double minutes = (time - day).TotalMinutes;
			return HeaderHeight + (int)((minutes / SlotMinutes - scroll.Value) * SlotHeight);
		}

		/// <summary>Appointments of a day with the bounds they are drawn in.</summary>
		private List<KeyValuePair<ScheduleAppointment, Rectangle>> AppointmentBounds(int dayIndex)
		{
			DateTime day = Dates.List[dayIndex];
			var items = Appointments.List.FindAll(a => a.StartTime < day.AddDays(1) && a.EndTime > day);
			items.Sort((a, b) => a.StartTime.CompareTo(b.StartTime));
			var laneEnds = new List<DateTime>();
			var lanes = new List<int>();
			foreach (ScheduleAppointment a in items)
			{
				int lane = laneEnds.FindIndex(end => end <= a.StartTime);
				if (lane < 0) { lane = laneEnds.Count; laneEnds.Add(a.EndTime); }
				else laneEnds[lane] = a.EndTime;
				lanes.Add(lane);
			}
			var result = new List<KeyValuePair<ScheduleAppointment, Rectangle>>();
			int laneWidth = (DayWidth - 8) / Math.Max(1, laneEnds.Count);
			int left = RulerWidth + dayIndex * DayWidth + 4;
			for (int i = 0; i < items.Count; i++)
			{
				int top = YOf(items[i].StartTime, day), bottom = YOf(items[i].EndTime, day);
				result.Add(new KeyValuePair<ScheduleAppointment, Rectangle>(items[i],
					new Rectangle(left + lanes[i] * laneWidth, top + 1, laneWidth - 2, Math.Max(bottom - top - 2, SlotHeight - 2))));
			}
			return result;
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			g.Clear(SystemColors.Window);
			using (var grid = new Pen(SystemColors.ActiveBorder))
			using (var work = new SolidBrush(Color.FromArgb(255, 255, 213)))
			using (var selected = new SolidBrush(SystemColors.Highlight))
			{
				for (int d = 0; d < Dates.List.Count; d++)
				{
					DateTime day = Dates.List[d];
					int x = RulerWidth + d * DayWidth;
					for (int s = scroll.Value; s < SlotCount; s++)
					{
						DateTime t = day.AddMinutes(s * SlotMinutes);
						int y = YOf(t, day);
						if (y > Height) break;
						var slot = new Rectangle(x, y, DayWidth, SlotHeight);
						if (t >= SelectedDays.Start && t < SelectedDays.End) g.FillRectangle(selected, slot);
						else if (t.TimeOfDay >= TimeSpan.FromHours(8) && t.TimeOfDay < WorkEndTime) g.FillRectangle(work, slot);
						g.DrawRectangle(grid, slot);
					}
					g.FillRectangle(SystemBrushes.Control, x, 0, DayWidth, HeaderHeight);
					g.DrawRectangle(grid, x, 0, DayWidth, HeaderHeight);
					TextRenderer.DrawText(g, day.ToLongDateString(), Font, new Rectangle(x, 0, DayWidth, HeaderHeight), ForeColor,
						TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
					foreach (KeyValuePair<ScheduleAppointment, Rectangle> item in AppointmentBounds(d))
					{
						ScheduleAppointment a = item.Key;
						using (var back = new SolidBrush(a.FormatStyle.BackColor))
							g.FillRectangle(back, item.Value);
						using (var border = new Pen(a.BorderColor, SelectedAppointments.List.Contains(a) ? 3 : 1))
							g.DrawRectangle(border, item.Value);
						TextRenderer.DrawText(g, a.Text, Font, item.Value, a.FormatStyle.ForeColor,
							TextFormatFlags.WordBreak | TextFormatFlags.EndEllipsis);
					}
				}
				g.FillRectangle(SystemBrushes.Control, 0, 0, RulerWidth, Height);
				for (int s = scroll.Value; s < SlotCount; s++)
				{
					int y = HeaderHeight + (s - scroll.Value) * SlotHeight;
					if (y > Height) break;
					g.DrawLine(grid, 0, y, RulerWidth, y);
					TextRenderer.DrawText(g, TimeSpan.FromMinutes(s * SlotMinutes).ToString(@"hh\:mm"), Font, new Point(4, y + 3), ForeColor);
				}
			}
		}

		/// <summary>What is at a point of the control (TimeNavigator is the time ruler on the left).</summary>
		public HitTest HitTest(int x, int y)
		{
			if (x < RulerWidth) return Janus.Windows.Schedule.HitTest.TimeNavigator;
			if (AppointmentAt(x, y) != null) return Janus.Windows.Schedule.HitTest.Appointment;
			return y >= HeaderHeight ? Janus.Windows.Schedule.HitTest.TimeSlot : Janus.Windows.Schedule.HitTest.None;
		}

		private ScheduleAppointment AppointmentAt(int x, int y)
		{
			for (int d = 0; d < Dates.List.Count; d++)
				foreach (KeyValuePair<ScheduleAppointment, Rectangle> item in AppointmentBounds(d))
					if (item.Value.Contains(x, y)) return item.Key;
			return null;
		}

		/// <summary>A click chooses the appointment or the time slot under the mouse.</summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			Focus();
			ScheduleAppointment a = AppointmentAt(e.X, e.Y);
			if (a != null)
			{
				SelectedAppointments.List.Clear();
				SelectedAppointments.List.Add(a);
				SelectedDays.Start = a.StartTime;
				SelectedDays.End = a.EndTime;
			}
			else if (e.X >= RulerWidth && e.Y >= HeaderHeight && Dates.List.Count > 0)
			{
				int d = Math.Min((e.X - RulerWidth) / DayWidth, Dates.List.Count - 1);
				int s = (e.Y - HeaderHeight) / SlotHeight + scroll.Value;
				SelectedAppointments.List.Clear();
				SelectedDays.Start = Dates.List[d].AddMinutes(s * SlotMinutes);
				SelectedDays.End = SelectedDays.Start.AddMinutes(SlotMinutes);
			}
			Invalidate();
			base.OnMouseDown(e);
		}

		protected override void OnMouseDoubleClick(MouseEventArgs e)
		{
			base.OnMouseDoubleClick(e);
			ScheduleAppointment a = AppointmentAt(e.X, e.Y);
			var h = AppointmentDoubleClick;
			if (a != null && h != null) h(this, new AppointmentEventArgs(a));
		}

		#endregion

		/// <summary>
		/// Empty in this stub: nothing is deferred, so each setting made between BeginInit and
		/// EndInit takes effect at once.
		/// </summary>
		public void BeginInit() { }
		public void EndInit() { }

		// Accepted and not drawn.
		public Font DayFont { get; set; }
		public Color FlatBorderColor { get; set; }
		public Color GridLineColor { get; set; }
		public TimeFormat TimeFormat { get; set; }
		public VisualStyle VisualStyle { get; set; }
	}

	/// <summary>Prints the schedule's day from StartTime to EndTime: one line per time slot with its appointments.</summary>
	public class SchedulePrintDocument : PrintDocument
	{
		public Schedule Schedule { get; set; }
		public TimeSpan StartTime { get; set; } = TimeSpan.FromHours(8);
		public TimeSpan EndTime { get; set; } = TimeSpan.FromHours(17);
		public string FooterLeft { get; set; } = "";
		public string FooterRight { get; set; } = "";
		public Font WeekFont { get; set; }

		protected override void OnPrintPage(PrintPageEventArgs e)
		{
			base.OnPrintPage(e);
			Font font = WeekFont ?? SystemFonts.DefaultFont;
			Rectangle m = e.MarginBounds;
			Graphics g = e.Graphics;
			DateTime day = Schedule == null ? DateTime.Today : Schedule.Date;
			using (var bold = new Font(font, FontStyle.Bold))
				g.DrawString(day.ToLongDateString(), bold, Brushes.Black, m.Left, m.Top);
			float y = m.Top + font.Height * 2;
			int minutes = Schedule != null && Schedule.Interval == Interval.SixtyMinutes ? 60 : 30;
			for (TimeSpan t = StartTime; t < EndTime && y < m.Bottom - font.Height * 2; t += TimeSpan.FromMinutes(minutes))
			{
				DateTime from = day + t, to = from.AddMinutes(minutes);
				var texts = new List<string>();
				if (Schedule != null)
					foreach (ScheduleAppointment a in Schedule.Appointments)
						if (a.StartTime >= from && a.StartTime < to) texts.Add(a.Text);
				g.DrawLine(Pens.Gray, m.Left, y, m.Right, y);
				g.DrawString(t.ToString(@"hh\:mm"), font, Brushes.Black, m.Left, y + 2);
				string text = string.Join("\n", texts.ToArray());
				SizeF size = g.MeasureString(text, font, m.Width - 60);
				g.DrawString(text, font, Brushes.Black, new RectangleF(m.Left + 60, y + 2, m.Width - 60, size.Height));
				y += Math.Max(font.Height + 4, size.Height + 4);
			}
			g.DrawString(FooterLeft, font, Brushes.Black, m.Left, m.Bottom - font.Height);
			SizeF right = g.MeasureString(FooterRight, font);
			g.DrawString(FooterRight, font, Brushes.Black, m.Right - right.Width, m.Bottom - font.Height);
			e.HasMorePages = false;
		}
	}

}

namespace Janus.Windows.Schedule.Design
{
	// The program only names this namespace in a using directive.
	internal static class DesignNamespace { }
}
