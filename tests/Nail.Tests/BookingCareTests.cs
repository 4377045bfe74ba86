using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.Schedule;
using Xunit;

namespace elvetra.Tests
{
	/// <summary>Bookings on the day's schedule and the beauty records (service, perm, dye), opened from the main window's 顾客 menu.</summary>
	public class BookingCareTests
	{
		readonly csDataBaseOperator dBo;

		public BookingCareTests()
		{
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
			foreach (string s in new[] {
				"INSERT INTO MemberInfor (顾客编号, 顾客姓名, 手机号码) VALUES ('M1', '顾客M1', '13800000001')",
				"INSERT INTO EmployeeInfor (员工编号, 员工姓名, 工种) VALUES ('E1', '小丽', '美容师')",
				"INSERT INTO ItemInfor (编号, 名称, 单价) VALUES ('S01', '烫发', 80)" })
				Assert.True(dBo.ExecSQLNonQuery(s) > 0, s);
		}

		static T Find<T>(Control f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true).Single();
		}

		static fmMain main;

		/// <summary>Logs in as admin (the caches the screens read are filled) and opens a screen from the 顾客 menu.</summary>
		static T Open<T>(string title) where T : Form
		{
			var login = new loginForm();
			login.Show();
			Find<ComboBox>(login, "cb_Name").Text = "admin";
			Find<TextBox>(login, "tb_Password").Text = "1234";
			Find<Button>(login, "btnLogon").PerformClick();
			main = Application.OpenForms.OfType<fmMain>().Single();
			var menu = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "顾客(&C)");
			menu.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == title).PerformClick();
			return main.MdiChildren.OfType<T>().Last();
		}

		static void CloseAll()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
		}

		/// <summary>Raises a protected Control event method (OnMouseDown, OnCloseUp, OnKeyDown ...).</summary>
		static void Raise(Control c, string method, EventArgs e)
		{
			MethodInfo m = null;
			for (Type t = c.GetType(); m == null; t = t.BaseType)
				m = t.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
			m.Invoke(c, new object[] { e });
		}

		/// <summary>Chooses a row in a picker (fmEmployeeSelect, fmMemberSelect ...) by typing its number and pressing Enter in its grid.</summary>
		static void PickIn<TPicker>(string number) where TPicker : Form
		{
			Dialogs.Handle = d =>
			{
				if (!(d is TPicker)) return false;
				Find<TextBox>(d, "txbNumber").Text = number;
				Raise(Find<Control>(d, "gridEX1"), "OnKeyDown", new KeyEventArgs(Keys.Enter));
				return true;
			};
		}

		static void Save(Form f)
		{
			Find<Button>(f, "btnSave").PerformClick();
		}

		DataTable Rows(string sql)
		{
			return dBo.ExecSQLQuery(sql);
		}

		/// <summary>Shows the schedule's day: the date chosen in the calendar, closed up.</summary>
		static Schedule ShowDay(fmMemberBooking f, DateTime day)
		{
			var calendar = Find<Janus.Windows.CalendarCombo.CalendarCombo>(f, "calendarCombo1");
			calendar.Value = day;
			Raise(calendar, "OnCloseUp", EventArgs.Empty);
			return Find<Schedule>(f, "schedule1");
		}

		const int FirstSlotY = 24, SlotX = 70;   // inside the first shown slot (09:00), right of the time ruler

		[Fact]
		public void BookingOfAMemberForAServiceWithAnEmployeeIsOnTheDaysScheduleAndMoves()
		{
			DateTime day = DateTime.Today.AddDays(1);
			var f = Open<fmMemberBooking>("顾客预约");
			try
			{
				Schedule schedule = ShowDay(f, day);
				Raise(schedule, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, SlotX, FirstSlotY, 0));
				schedule.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "新预约").PerformClick();
				var register = Application.OpenForms.OfType<fmMemberBookingRegister>().Single();
				Find<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(register, "mcc_MemberInfor").Value = "M1";
				Find<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(register, "mcc_ServiceItem").Value = "S01";
				PickIn<fmEmployeeSelect>("E1");
				Raise(Find<Control>(register, "mcc_Employee"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
				Find<TextBox>(register, "tb_RoomNumber").Text = "3";
				Save(register);

				Assert.True(Dialogs.Said("您输入的数据已经保存"));
				DataTable booked = Rows("SELECT * FROM MemberBooking");
				Assert.Single(booked.Rows);
				Assert.Equal(new object[] { "M1", "顾客M1", "烫发", "13800000001", "小丽", "3", "预约" },
					new[] { "顾客编号", "顾客姓名", "项目名称", "手机号码", "预约员工", "房号", "状态" }.Select(c => booked.Rows[0][c]).ToArray());
				Assert.Equal(day.AddHours(9), Convert.ToDateTime(booked.Rows[0]["预约时间"]));
				ScheduleAppointment a = schedule.Appointments.Single();
				Assert.Equal(day.AddHours(9), a.StartTime);
				Assert.Equal("[顾客M1][13800000001] 预约项目:烫发 预约员工:小丽", a.Text);

				// move it: double-click the appointment, give it another time, save
				Raise(schedule, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, SlotX, FirstSlotY, 0));
				register = Application.OpenForms.OfType<fmMemberBookingRegister>().Single();
				Assert.Equal("顾客M1", Find<TextBox>(register, "tb_MemberName").Text);
				Find<Janus.Windows.CalendarCombo.CalendarCombo>(register, "dt_BookingTime").Value = day.AddHours(10.5);
				Save(register);

				booked = Rows("SELECT * FROM MemberBooking");
				Assert.Single(booked.Rows);
				Assert.Equal("M1", booked.Rows[0]["顾客编号"]);
				Assert.Equal("小丽", booked.Rows[0]["预约员工"]);
				Assert.Equal(day.AddHours(10.5), Convert.ToDateTime(booked.Rows[0]["预约时间"]));
				Assert.Equal(day.AddHours(10.5), schedule.Appointments.Single().StartTime);
				ShowDay(f, day);
				Assert.Equal(day.AddHours(10.5), schedule.Appointments.Single().StartTime);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void ReminderSaysWhenABookingOfTheDayIsDueAndNotForLaterOnes()
		{
			DateTime due = DateTime.Now.AddMinutes(10), later = due.AddHours(1);
			foreach (var b in new[] { Tuple.Create("顾客M1", due), Tuple.Create("顾客M2", later) })
				dBo.ExecSQLNonQuery("INSERT INTO MemberBooking (顾客编号, 顾客姓名, 项目名称, 预约时间, 状态) VALUES ('M1', '" + b.Item1 + "', '烫发', '" + b.Item2 + "', '预约')");
			var f = Open<fmMemberBooking>("顾客预约");
			try
			{
				Schedule schedule = ShowDay(f, due.Date);
				DateTime until = DateTime.Now.AddSeconds(5);
				while (!Dialogs.Said("预约提醒") && DateTime.Now < until)
					Application.DoEvents();
				Assert.True(Dialogs.Said("预约提醒"));
				Assert.Single(Dialogs.Messages);
				Assert.Contains("预约到期", Dialogs.Messages[0]);
				Assert.Contains("[顾客M1]", Dialogs.Messages[0]);
			}
			finally { CloseAll(); }
		}
	}
}
