/*
 * UI tests for the booking schedule and the member care, perm and dye records. Each test drives
 * the real screens through the Ui helpers, against a database seeded with one member (M1), one
 * employee (E1) and one service item (S01). A test opens a screen from the main window, fills its
 * controls and clicks save. It then checks the messages recorded by Dialogs, the stored rows, and
 * the record as shown again through the member browse screen or the main window. Screen must run
 * before Browse or OpenRecord, because both read the static main it sets, and every test closes
 * all forms in its finally block.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.Schedule;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>Bookings on the day's schedule and the beauty records (service, perm, dye), opened from the main window's 顾客 menu.</summary>
	public class BookingCareTests
	{
		/// <summary>
		/// Used both to seed rows in the constructor and to read rows back in the assertions.
		/// </summary>
		readonly csDataBaseOperator dBo;

		/// <summary>
		/// xUnit builds a new instance for each fact, so every test starts on a fresh database with
		/// no recorded dialog messages.
		/// </summary>
		public BookingCareTests()
		{
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
			// Each seed insert must affect a row; the SQL text is the assertion message, so a
			// failing insert names itself.
			foreach (string s in new[] {
				"INSERT INTO MemberInfor (顾客编号, 顾客姓名, 手机号码) VALUES ('M1', '顾客M1', '13800000001')",
				"INSERT INTO EmployeeInfor (员工编号, 员工姓名, 工种) VALUES ('E1', '小丽', '美容师')",
				"INSERT INTO ItemInfor (编号, 名称, 单价) VALUES ('S01', '烫发', 80)" })
				Assert.True(dBo.ExecSQLNonQuery(s) > 0, s);
		}

		/// <summary>
		/// Set by Screen through Login and read by the static helpers Browse and OpenRecord, so it
		/// holds the main window of the current test only.
		/// </summary>
		static fmMain main;

		/// <summary>Logs in as admin (the caches the screens read are filled) and opens a screen from the 顾客 menu.</summary>
		static T Screen<T>(string title) where T : Form
		{
			main = Login();
			return Open<T>(main, title);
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
			// Setting Value alone is followed by raising OnCloseUp, so the form's close-up handler
			// runs as if the user had picked the date, and the schedule shows that day.
			var calendar = Find<Janus.Windows.CalendarCombo.CalendarCombo>(f, "calendarCombo1");
			calendar.Value = day;
			Raise(calendar, "OnCloseUp", EventArgs.Empty);
			return Find<Schedule>(f, "schedule1");
		}

		const int FirstSlotY = 24, SlotX = 70;   // inside the first shown slot (09:00), right of the time ruler

		[Fact]
		public void BookingOfAMemberForAServiceWithAnEmployeeIsOnTheDaysScheduleAndMoves()
		{
			// Tomorrow at midnight, so the 09:00 slot clicked below is day.AddHours(9).
			DateTime day = DateTime.Today.AddDays(1);
			// Turns on the booking message with a template; [顾客姓名] becomes 顾客M1 and [项目名称] becomes
			// 烫发, which gives the text asserted after saving.
			Setting("AutoSendBookingMessage", "1", "AutoSendBookingMessageContent", "[顾客姓名]预约了[项目名称]");
			var f = Screen<fmMemberBooking>("顾客预约");
			try
			{
				Schedule schedule = ShowDay(f, day);
				// The right-click lands in the 09:00 slot before the context menu's 新预约 opens the
				// register form for that time.
				Raise(schedule, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, SlotX, FirstSlotY, 0));
				schedule.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "新预约").PerformClick();
				var register = Application.OpenForms.OfType<fmMemberBookingRegister>().Single();
				Find<MultiColumnCombo>(register, "mcc_MemberInfor").Value = "M1";
				Find<MultiColumnCombo>(register, "mcc_ServiceItem").Value = "S01";
				// The choice of E1 is arranged before the mouse-down on mcc_Employee that opens
				// the employee picker.
				PickIn<fmEmployeeSelect>("E1");
				Raise(Find<Control>(register, "mcc_Employee"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
				Find<TextBox>(register, "tb_RoomNumber").Text = "3";
				Save(register);

				Assert.True(Dialogs.Said("您输入的数据已经保存"));
				Assert.True(Dialogs.Said("顾客M1预约了烫发 正在发送短信到【顾客M1-13800000001】"));
				DataTable booked = Rows("SELECT * FROM MemberBooking");
				Assert.Single(booked.Rows);
				// Compares seven columns in order against the values entered or taken from the
				// seeded member and employee.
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
				// 10.5 hours after midnight is 10:30.
				Find<Janus.Windows.CalendarCombo.CalendarCombo>(register, "dt_BookingTime").Value = day.AddHours(10.5);
				Save(register);

				booked = Rows("SELECT * FROM MemberBooking");
				// Still one row: saving the opened booking updates it rather than adding a second.
				Assert.Single(booked.Rows);
				Assert.Equal("M1", booked.Rows[0]["顾客编号"]);
				Assert.Equal("小丽", booked.Rows[0]["预约员工"]);
				Assert.Equal(day.AddHours(10.5), Convert.ToDateTime(booked.Rows[0]["预约时间"]));
				Assert.Equal(day.AddHours(10.5), schedule.Appointments.Single().StartTime);
				// Reloading the day reads the booking back, so the 10:30 start is checked from the
				// database as well as from the edited appointment.
				ShowDay(f, day);
				Assert.Equal(day.AddHours(10.5), schedule.Appointments.Single().StartTime);
				Assert.Equal("小丽", Grid(Browse("tp_Br"), "gridEXBr").Rows.Cast<DataRow>().Single()["预约员工"]);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void ReminderSaysWhenABookingOfTheDayIsDueAndNotForLaterOnes()
		{
			// One booking falls due in ten minutes and one an hour after that. Both use member
			// number M1, and only the name column tells them apart in the message.
			DateTime due = DateTime.Now.AddMinutes(10), later = due.AddHours(1);
			foreach (var b in new[] { Tuple.Create("顾客M1", due), Tuple.Create("顾客M2", later) })
				dBo.ExecSQLNonQuery("INSERT INTO MemberBooking (顾客编号, 顾客姓名, 项目名称, 预约时间, 状态) VALUES ('M1', '" + b.Item1 + "', '烫发', '" + b.Item2 + "', '预约')");
			var f = Screen<fmMemberBooking>("顾客预约");
			try
			{
				Schedule schedule = ShowDay(f, due.Date);
				// Pumps window messages for up to five seconds so the form's reminder can fire,
				// and stops as soon as 预约提醒 has been said.
				DateTime until = DateTime.Now.AddSeconds(5);
				while (!Dialogs.Said("预约提醒") && DateTime.Now < until)
					Application.DoEvents();
				Assert.True(Dialogs.Said("预约提醒"));
				// Exactly one message: the booking an hour later raises no reminder.
				Assert.Single(Dialogs.Messages);
				Assert.Contains("预约到期", Dialogs.Messages[0]);
				Assert.Contains("[顾客M1]", Dialogs.Messages[0]);
			}
			finally { CloseAll(); }
		}

		/// <summary>The member's records as fmMemberAllInforBrowse (顾客资料查看) shows them: find, click the member, choose the tab.</summary>
		static fmMemberAllInforBrowse Browse(string tab)
		{
			var b = Open<fmMemberAllInforBrowse>(main, "顾客资料查看");
			// With chb_All checked, the search lists every member; the mouse-up on the grid then
			// selects the only one, M1, so the tabs show M1's records.
			Find<RadioButton>(b, "chb_All").Checked = true;
			Find<Button>(b, "btn_Find").PerformClick();
			Raise(Find<Control>(b, "gridEX1"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
			var tabs = Find<Janus.Windows.UI.Tab.UITab>(b, "tabControl1");
			tabs.SelectedTab = Find<Janus.Windows.UI.Tab.UITabPage>(b, tab);
			return b;
		}

		static DataTable Grid(Control f, string grid)
		{
			// The grids are bound to DataTables, so callers read shown rows through
			// Rows.Cast<DataRow>().
			return (DataTable)Find<Janus.Windows.GridEX.GridEX>(f, grid).DataSource;
		}

		/// <summary>Opens a record through fmMain.openMemberWarmHairRecord/openMemberDyeHairRecord, as fmMemberAllInforBrowse's 查看 buttons do
		/// (their 美发资料 tab is hidden: TabVisible false) and gives the screen shown.</summary>
		static T OpenRecord<T>(Action<string> open, string number) where T : Form
		{
			// Taking the forms owned before the call lets Except yield just the screen it opened;
			// Single fails if none or more than one appeared.
			var before = main.OwnedForms.OfType<T>().ToList();
			open(number);
			return main.OwnedForms.OfType<T>().Except(before).Single();
		}

		[Fact]
		public void CareSuggestionIsSavedWithThePhotoFromAFileAndTheOneFromTheCameraAndSeenInTheMembersRecords()
		{
			// outside the folder the dialog lists, where Mono would still be making thumbnails when the dialog is answered
			string jpg = Path.Combine(Directory.CreateDirectory(Path.Combine(Application.StartupPath, "photos")).FullName, "before.jpg");
			// A 400x300 red image saved as JPEG serves as the before photo.
			using (var b = new Bitmap(400, 300))
			{
				using (Graphics g = Graphics.FromImage(b)) g.Clear(Color.Red);
				b.Save(jpg, ImageFormat.Jpeg);
			}
			var f = Screen<fmMemberCareSuggestion>("顾客服务记录");
			try
			{
				Find<MultiColumnCombo>(f, "mcc_MemberInfor").Value = "M1";
				PickIn<fmServiceItemSelect>("S01");
				Raise(Find<Control>(f, "mcc_ServiceItem"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
				PickIn<fmEmployeeSelect>("E1");
				Raise(Find<Control>(f, "mcc_Employee"), "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 1, 1, 0));
				Find<TextBox>(f, "rb_ParlorCare").Text = "清洁、按摩";
				Find<TextBox>(f, "rb_HomeCare").Text = "早晚保湿";
				Find<TextBox>(f, "rb_Previous").Text = "干燥";
				Find<TextBox>(f, "rb_After").Text = "滋润";
				// the photo before: from a file whose full path is typed into the open dialog, which Mono opens where the
				// last one was left (~/.mono/mwf_config, kept from earlier runs): here, in the bin folder, which exists and holds no photo
				typeof(Form).Assembly.GetType("System.Windows.Forms.MWFConfig").GetMethod("SetValue").Invoke(null, new object[] { "FileDialog", "LastFolder", Application.StartupPath });
				// The path is arranged before the click on pb_PhotoPre opens the file dialog.
				FileDialog(jpg);
				Raise(Find<PictureBox>(f, "pb_PhotoPre"), "OnClick", EventArgs.Empty);
				// Resets Dialogs.Handle once the file dialog has been answered.
				Dialogs.Handle = null;
				PictureBox before = Find<PictureBox>(f, "pb_PhotoPre");
				// The loaded image takes the picture box's size, not the file's 400x300; the
				// stored photo is checked against the same size below.
				Assert.Equal(before.Size, before.Image.Size);
				// the photo after: the camera's preview, then the capture
				Find<Button>(f, "btnCameraAfter").PerformClick();
				Find<Button>(f, "btnCaptureAfter").PerformClick();
				Assert.NotNull(Find<PictureBox>(f, "pb_PhotoAfter").Image);
				Save(f);

				Assert.True(Dialogs.Said("您输入的数据已经保存"));
				DataRow r = Rows("SELECT * FROM MemberCareSuggestion").Rows.Cast<DataRow>().Single();
				Assert.Equal(new object[] { "M1", "顾客M1", "烫发", "小丽", "清洁、按摩", "早晚保湿", "干燥", "滋润" },
					new[] { "顾客编号", "顾客姓名", "项目名称", "美容师", "美容院护理程序", "家居护理程序", "美容前状态", "美容后状态" }.Select(c => r[c]).ToArray());
				Assert.Equal(DateTime.Today, Convert.ToDateTime(r["日期"]));
				// With no next date entered, the saved 下次日期 is three days after today.
				Assert.Equal(DateTime.Today.AddDays(3), Convert.ToDateTime(r["下次日期"]));
				using (var photo = Image.FromStream(new MemoryStream((byte[])r["美容前照片"])))
				{
					Assert.Equal(before.Size, photo.Size);
					// The before photo is stored as JPEG bytes, read back here through a
					// MemoryStream.
					Assert.Equal(ImageFormat.Jpeg.Guid, photo.RawFormat.Guid);
				}
				Assert.NotEmpty((byte[])r["美容后照片"]);
				// The saved care record appears in the member's 美容 tab grid.
				Assert.Equal("清洁、按摩", Grid(Browse("tp_Cr"), "gridEXCc").Rows.Cast<DataRow>().Single()["美容院护理程序"]);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void PermRecordIsSavedAndOpensAgainThroughTheMainWindow()
		{
			var f = Screen<fmMemberWarmHairRecord>("顾客烫发记录");
			try
			{
				Find<MultiColumnCombo>(f, "mcc_MemberInfor").Value = "M1";
				Find<MultiColumnCombo>(f, "mcc_Beautician").Text = "小丽";
				// Checkbox states are stored as the strings True and False, as the expected values
				// show.
				foreach (string cb in new[] { "cb01", "cb06", "cb13", "cb16", "cb05" })
					Find<CheckBox>(f, cb).Checked = true;
				Find<TextBox>(f, "tb05").Text = "自然卷";
				Find<TextBox>(f, "rb04").Text = "温和型";
				Find<TextBox>(f, "tb20").Text = "15";
				Find<TextBox>(f, "tb23").Text = "40";
				Save(f);

				Assert.True(Dialogs.Said("您输入的数据已经保存"));
				DataRow r = Rows("SELECT * FROM WarmHairRecord").Rows.Cast<DataRow>().Single();
				Assert.Equal(new object[] { "M1", "顾客M1", "小丽", "True", "False", "自然卷", "True", "True", "True", "温和型" },
					new[] { "顾客编号", "顾客姓名", "卷发员", "吹风饰发", "自然干", "希望效果其他", "中等至粗", "短过十", "柔", "烫发剂" }.Select(c => r[c]).ToArray());
				// tb20 and tb23 are stored as numbers: 15 in Climazon and 40 in 总停放时间.
				Assert.Equal(15.0, Convert.ToDouble(r["Climazon"]));
				Assert.Equal(40.0, Convert.ToDouble(r["总停放时间"]));
				Assert.Equal(DateTime.Today, Convert.ToDateTime(r["日期"]));

				// The record is opened by its 编号 through the main window's method, not through the
				// screen that saved it.
				var shown = OpenRecord<fmMemberWarmHairRecord>(main.openMemberWarmHairRecord, r["编号"].ToString());
				Assert.Equal("顾客M1", Find<Label>(shown, "tb_MemberName").Text);
				Assert.Equal("小丽", Find<MultiColumnCombo>(shown, "mcc_Beautician").Text);
				Assert.True(Find<CheckBox>(shown, "cb01").Checked);
				Assert.False(Find<CheckBox>(shown, "cb02").Checked);
				Assert.True(Find<CheckBox>(shown, "cb05").Checked);
				Assert.Equal("自然卷", Find<TextBox>(shown, "tb05").Text);
				Assert.Equal("15", Find<TextBox>(shown, "tb20").Text);
				// saving the opened record changes it: no second row
				Find<TextBox>(shown, "tb05").Text = "大波浪";
				Save(shown);
				// Single proves that saving the opened record updated the row, which now holds the
				// new text.
				Assert.Equal("大波浪", Rows("SELECT * FROM WarmHairRecord").Rows.Cast<DataRow>().Single()["希望效果其他"]);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void DyeRecordIsSavedAndOpensAgainThroughTheMainWindow()
		{
			var f = Screen<fmMemberDyeHairRecord>("顾客染发记录");
			try
			{
				Find<MultiColumnCombo>(f, "mcc_MemberInfor").Value = "M1";
				Find<MultiColumnCombo>(f, "mcc_Beautician").Text = "小丽";
				Find<TextBox>(f, "tb01").Text = "5度";
				Find<TextBox>(f, "tb04").Text = "30%";
				foreach (string cb in new[] { "cb08", "cb15", "cb17" })
					Find<CheckBox>(f, cb).Checked = true;
				Find<TextBox>(f, "tb17").Text = "挑染";
				Find<TextBox>(f, "tb20").Text = "6/0";
				Find<TextBox>(f, "tb23").Text = "30";
				Find<TextBox>(f, "tb28").Text = "6";
				Find<TextBox>(f, "rb02").Text = "护色洗发水";
				Save(f);

				Assert.True(Dialogs.Said("您输入的数据已经保存"));
				DataRow r = Rows("SELECT * FROM DyeHairRecord").Rows.Cast<DataRow>().Single();
				Assert.Equal(new object[] { "M1", "顾客M1", "小丽", "5度", "30%", "False", "True", "True", "挑染", "6/0", "护色洗发水" },
					new[] { "顾客编号", "顾客姓名", "涂放员", "头发色度", "白发成份", "半永久", "氧化性半永久", "一次涂放", "染发技巧其他", "颜色一", "染后护理" }.Select(c => r[c]).ToArray());
				// tb23 30 goes to 份量一 and tb28 6 to 双氧水百分比, while 份量二, left empty, is stored as 0.
				Assert.Equal(new[] { 30, 6, 0 }, new[] { "份量一", "双氧水百分比", "份量二" }.Select(c => Convert.ToInt32(r[c])).ToArray());
				Assert.Equal(DateTime.Today, Convert.ToDateTime(r["日期"]));

				var shown = OpenRecord<fmMemberDyeHairRecord>(main.openMemberDyeHairRecord, r["编号"].ToString());
				Assert.Equal("顾客M1", Find<Label>(shown, "tb_MemberName").Text);
				Assert.Equal("5度", Find<TextBox>(shown, "tb01").Text);
				Assert.True(Find<CheckBox>(shown, "cb08").Checked);
				Assert.False(Find<CheckBox>(shown, "cb07").Checked);
				Assert.True(Find<CheckBox>(shown, "cb17").Checked);
				Assert.Equal("挑染", Find<TextBox>(shown, "tb17").Text);
				Assert.Equal("30", Find<TextBox>(shown, "tb23").Text);
				Assert.Equal("护色洗发水", Find<TextBox>(shown, "rb02").Text);
				Find<TextBox>(shown, "tb01").Text = "6度";
				Save(shown);
				// Again one row, now holding the changed colour depth.
				Assert.Equal("6度", Rows("SELECT * FROM DyeHairRecord").Rows.Cast<DataRow>().Single()["头发色度"]);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void WithNoMemberChosenNothingIsSaved()
		{
			var f = Screen<fmMemberBooking>("顾客预约");
			try
			{
				Schedule schedule = ShowDay(f, DateTime.Today.AddDays(1));
				Raise(schedule, "OnMouseDown", new MouseEventArgs(MouseButtons.Right, 1, SlotX, FirstSlotY, 0));
				schedule.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == "新预约").PerformClick();
				// Saves a new booking with no member chosen.
				Save(Application.OpenForms.OfType<fmMemberBookingRegister>().Single());
				// Only the empty-name error is shown, and no appointment reaches the schedule.
				Assert.Single(Dialogs.Messages);
				Assert.True(Dialogs.Said("顾客姓名不能为空！"));
				Assert.Empty(schedule.Appointments);

				foreach (string title in new[] { "顾客服务记录", "顾客烫发记录", "顾客染发记录" })
				{
					// Reset so each screen's single error message is counted on its own.
					Dialogs.Reset();
					Menu(main, title).PerformClick();
					// The screen just opened from the menu is the last form main owns.
					Save(main.OwnedForms.Last());
					Assert.Single(Dialogs.Messages);
					Assert.True(Dialogs.Said("顾客姓名不能为空！"), title);
				}
				// None of the four tables got a row from any of the empty saves.
				foreach (string table in new[] { "MemberBooking", "MemberCareSuggestion", "WarmHairRecord", "DyeHairRecord" })
					Assert.Empty(Rows("SELECT * FROM " + table).Rows);
			}
			finally { CloseAll(); }
		}
	}
}
