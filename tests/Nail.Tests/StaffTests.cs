/*
 * Drives the staff screens through fmMain's menus as a user would, then checks the dialogs they
 * raise and the rows they leave in the data file. Each test starts from a recreated database,
 * seeds its own rows with csDataBaseOperator, logs in and opens screens with the Ui helpers. It
 * then compares EmployeeInfor, UserInfor, WorkCheck, SalaryBill, EmployeeDeduct, EmployeeReward
 * and EmployeeAbility against figures worked by hand. Dialogs records the messages shown, so
 * Dialogs.Reset between steps keeps one step's message from satisfying a later assertion.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>Staff: employees, operators and their rights, attendance, pay, commissions, rewards and ratings, through the screens fmMain opens.</summary>
	public class StaffTests : IDisposable
	{
		/// <summary>
		/// Used by every test for seeding and reading rows; it has to be made only after the data
		/// file has been reset.
		/// </summary>
		readonly csDataBaseOperator dBo;

		public StaffTests()
		{
			// The data file is deleted before the operator below is made, so each test sees only
			// the seed rows and the admin operator.
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
		}

		public void Dispose()
		{
			// Closes every open form, hidden login windows included, so no screen is left over for
			// the next test.
			CloseAll();
		}

		/// <summary>Puts a finger on the stand-in sensor, later, from the message loop of the dialog that waits for it.</summary>
		static bool Press(Form dialog, string finger, int times)
		{
			// BeginInvoke queues the presses rather than running them now: the handler is called
			// while the enrol or identify dialog is still being shown, and the finger has to
			// arrive once that dialog's message loop reads the sensor. Each Ui.Press waits until
			// the finger file has been read, so several presses are taken one after another.
			dialog.BeginInvoke(new Action(() =>
			{
				for (int i = 0; i < times; i++)
					Ui.Press(finger);
			}));
			// Returning true lets the caller latch its flag, so each dialog is pressed only once.
			return true;
		}

		DataTable Rows(string sql)
		{
			return dBo.ExecSQLQuery(sql);
		}

		[Fact]
		public void AddEmployeeAndRefuseADuplicateNumber()
		{
			fmMain main = Login();
			var f = Open<fmEmployeeInforSetting>(main, "员工信息设置");
			Find<TextBox>(f, "tb_Number").Text = "E01";
			Find<TextBox>(f, "tb_Name").Text = "小美";
			Find<TextBox>(f, "comCardNumber").Text = "10000001";
			Find<TextBox>(f, "tb_Salary").Text = "2000";
			Choose(f, "mcc_WorkType", "发型师");
			// Focus enters the card box and then moves on, the same leave a card swipe causes,
			// before saving.
			Find<TextBox>(f, "comCardNumber").Focus();
			Find<TextBox>(f, "tb_Name").Focus();
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("您输入的数据已经保存"));
			DataRow r = Rows("SELECT * FROM EmployeeInfor WHERE 员工编号 = 'E01'").Rows[0];
			Assert.Equal("小美", r["员工姓名"]);
			Assert.Equal("10000001", r["员工卡号"]);
			Assert.Equal("发型师", r["工种"]);
			Assert.Equal(2000f, Convert.ToSingle(r["基本工资"]));

			// Clears the saved message so the duplicate check below is judged on this save alone.
			Dialogs.Reset();
			// Saving the same number E01 under a new name has to be refused, which leaves exactly
			// one employee row.
			Find<TextBox>(f, "tb_Number").Text = "E01";
			Find<TextBox>(f, "tb_Name").Text = "小丽";
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("您输入的员工编号已经存在!"));
			Assert.Single(Rows("SELECT * FROM EmployeeInfor").Rows);
		}

		[Fact]
		public void EditedEmployeeKeepsTheirCardJobAndDepartment()
		{
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名, 员工卡号, 工种, 部门, 基本工资) VALUES ('E01', '小美', '10000001', '发型师', '美发部', 2000)");
			fmMain main = Login();
			var f = Open<fmEmployeeInforSetting>(main, "员工信息设置");
			// Swiping a different card number before the row is picked checks that the edit keeps
			// the stored card 10000001.
			Swipe(f, "10000002");
			// A mouse-up at (5,5) on the grid, which no control path raises, loads the listed
			// employee into the fields.
			Raise(Find<Control>(f, "gridEX1"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Find<TextBox>(f, "tb_Salary").Text = "2500";
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("您输入的数据已经保存"));
			DataRow r = Rows("SELECT * FROM EmployeeInfor WHERE 员工编号 = 'E01'").Rows[0];
			// Only the salary changed, from 2000 to 2500; card, job and department must come back
			// as they were seeded.
			Assert.Equal(new object[] { "10000001", "发型师", "美发部", 2500f },
				new object[] { r["员工卡号"], r["工种"], r["部门"], Convert.ToSingle(r["基本工资"]) });
		}

		[Fact]
		public void OperatorWithLimitedRightsIsRefusedTheOtherScreens()
		{
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名) VALUES ('E01', '小美')");
			fmMain main = Login();
			var f = Open<fmOperatorInforSetting>(main, "操作员设置");
			var tree = Find<TreeListView>(f, "treeListView1");
			// The rights tree has these seven top-level groups in this order, and the indexes used
			// below depend on it.
			Assert.Equal(new[] { "系统管理", "收银管理", "顾客管理", "产品管理", "员工管理", "收支管理", "经营分析" }, tree.Items.Select(i => i.Text));

			// A new operator with a password and one right but no user name is refused, so
			// UserInfor keeps only the seeded admin.
			Click(f, "btnNew");
			Find<TextBox>(f, "tb_Password").Text = "1234";
			tree.Items[4].Items[4].Checked = true;
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("请重新输入用户名称！"));
			Assert.Single(Rows("SELECT * FROM UserInfor").Rows);

			Dialogs.Reset();
			// Choosing employee 小美 as the user name lets the same choices save.
			Choose(f, "mcc_Operator", "小美");
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("用户权限设置成功！"));
			string power = Rows("SELECT 权限 FROM UserInfor WHERE 用户名称 = '小美'").Rows[0][0].ToString();
			// Rights are stored as a 140-character string. Checking node 4.4, 考勤登记, sets position
			// 84 to 1, while the first twelve positions and position 80 stay 0.
			Assert.Equal(140, power.Length);
			Assert.Equal("考勤登记", tree.Items[4].Items[4].Text);
			Assert.Equal("1", power.Substring(84, 1));
			Assert.Equal(new string('0', 12), power.Substring(0, 12));
			Assert.Equal("0", power.Substring(80, 1));

			// Logging in as the new operator loads that same string into
			// csBasicConfig.strUserPower, and the string decides which menu items are enabled.
			main = Login("小美", "1234");
			Assert.Equal(power, csBasicConfig.strUserPower);
			Assert.True(Menu(main, "考勤登记").Enabled);
			Assert.False(Menu(main, "操作员设置").Enabled);
			Assert.False(Menu(main, "生成工资单").Enabled);
			// PerformClick on a disabled item does nothing, so no owned form appears; the allowed
			// screen still opens.
			Menu(main, "生成工资单").PerformClick();
			Assert.Empty(main.OwnedForms);
			Assert.IsType<fmWorkCheckRegister>(Open<fmWorkCheckRegister>(main, "考勤登记"));
		}

		[Fact]
		public void ArrangeRegisterByCardAndCalculateAttendance()
		{
			// Four employees with cards 10000001 to 10000004, all of them scheduled below.
			foreach (string[] e in new[] { new[] { "E01", "小美", "10000001" }, new[] { "E02", "小丽", "10000002" }, new[] { "E03", "小芳", "10000003" }, new[] { "E04", "小红", "10000004" } })
				dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名, 员工卡号) VALUES ('" + e[0] + "', '" + e[1] + "', '" + e[2] + "')");
			DateTime now = DateTime.Now;
			// the data file's own shift (白班 09:00-18:00); a clock-in counts at any hour of the test's day
			dBo.ExecSQLNonQuery("UPDATE CheckSetting SET 无效 = 1440");
			fmMain main = Login();

			var arrange = Open<fmWorkCheckArrange>(main, "考勤排班");
			// Scheduling up to today for all employees makes one 白班 row each for today, which the
			// query matches using Access date syntax.
			Find<Janus.Windows.CalendarCombo.CalendarCombo>(arrange, "dt_To").Value = now;
			Click(arrange, "btn_SelectAllEmployee");
			Click(arrange, "btn_MakeTable");
			Assert.Equal(4, Rows("SELECT * FROM WorkCheck WHERE 班次 = '白班' AND 日期 = #" + now.ToShortDateString() + "#").Rows.Count);

			var register = Open<fmWorkCheckRegister>(main, "考勤登记");
			// With auto record on, a swipe records the time straight away; an unknown card only
			// shows a message.
			Find<CheckBox>(register, "cb_AutoRecord").Checked = true;
			Swipe(register, "99999999");
			Assert.Equal("系统提示：无此员工记录！", Find<Label>(register, "lbInfor").Text);
			Swipe(register, "10000001");
			Assert.Equal("[小美]考勤成功，请继续!", Find<Label>(register, "lbInfor").Text);
			// IIf takes whichever of clock-in or clock-out was filled, and that time has to be the
			// current minute.
			DataTable rows = Rows("SELECT 员工姓名, IIf(上班结果 IS NULL, 下班结果, 上班结果) FROM WorkCheck WHERE 上班结果 IS NOT NULL OR 下班结果 IS NOT NULL");
			Assert.Equal("小美", Assert.Single(rows.Select())[0]);
			Assert.Equal(now.ToString("HH:mm"), Convert.ToDateTime(rows.Rows[0][1]).ToString("HH:mm"));

			// the day's clock times, against the 09:00-18:00 shift and CheckSetting's 10/10/240 minutes
			foreach (string[] t in new[] { new[] { "小美", "09:25", "18:00" }, new[] { "小丽", "09:00", "17:30" }, new[] { "小芳", "09:00", "13:00" }, new[] { "小红", "09:05", "17:55" } })
				dBo.ExecSQLNonQuery("UPDATE WorkCheck SET 上班结果 = '" + t[1] + "', 下班结果 = '" + t[2] + "' WHERE 员工姓名 = '" + t[0] + "'");
			// The assertions expect the following. 小美 is 25 minutes late, and 25/60 gives 0.42
			// hours. 小丽 leaves 30 minutes early, which is 0.5 hours. 小芳 leaves five hours early,
			// past 240 minutes, so she counts as absent. 小红 is 5 minutes off at each end, inside
			// the 10-minute margins, so she has no status and the full 9 hours.
			var calculate = Open<fmWorkArrangeCalculate>(main, "考勤处理");
			Click(calculate, "btn_SelectAllEmployee");
			// The table is displayed before it is processed, as it would be on screen.
			Click(calculate, "btn_DispTable");
			Click(calculate, "btn_MakeTable");
			Assert.True(Dialogs.Said("考勤数据已处理！"));
			DataTable result = Rows("SELECT 员工姓名, 状态, 迟到时间, 早退时间, 标准工时 FROM WorkCheck");
			Func<string, DataRow> of = name => result.Select("员工姓名 = '" + name + "'")[0];
			Assert.Equal("迟到", of("小美")["状态"]);
			Assert.Equal(0.42f, Convert.ToSingle(of("小美")["迟到时间"]));
			Assert.Equal("早退", of("小丽")["状态"]);
			Assert.Equal(0.5f, Convert.ToSingle(of("小丽")["早退时间"]));
			Assert.Equal("缺勤", of("小芳")["状态"]);
			Assert.Equal(DBNull.Value, of("小红")["状态"]);
			Assert.Equal(9f, Convert.ToSingle(of("小红")["标准工时"]));

			var find = Open<fmWorkCheckFind>(main, "考勤查询");
			Find<RadioButton>(find, "radioButton1").PerformClick();
			Click(find, "btn_Find");
			var summary = (DataTable)Find<Janus.Windows.GridEX.GridEX>(find, "gridEX2").DataSource;
			// Each summary row holds the name and then four counts; the first count is 1 for all
			// three employees.
			Func<string, object[]> counts = name => summary.Select("员工姓名 = '" + name + "'")[0].ItemArray.Skip(1).Select(v => (object)Convert.ToInt32(v)).ToArray();
			Assert.Equal(new object[] { 1, 0, 0, 1 }, counts("小美"));
			Assert.Equal(new object[] { 1, 0, 1, 0 }, counts("小丽"));
			Assert.Equal(new object[] { 1, 1, 0, 0 }, counts("小芳"));
		}

		[Fact]
		public void MakeAMonthsSalaryBillAndModifyIt()
		{
			DateTime now = DateTime.Now;
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名, 基本工资) VALUES ('E01', '小美', 2000)");
			// This month's commissions are 100 for service and 50 for product, plus 30 for a card
			// and 20 for a top-up, which the bill shows together as 50 开卡提成.
			foreach (string[] d in new[] { new[] { "服务", "100" }, new[] { "产品", "50" }, new[] { "发卡", "30" }, new[] { "充值", "20" } })
				dBo.ExecSQLNonQuery("INSERT INTO EmployeeDeduct (编号, 员工姓名, 类别, 提成额, 日期) VALUES ('B1', '小美', '" + d[0] + "', " + d[1] + ", '" + now + "')");
			// A 999 commission dated last month must stay out of this month's bill.
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeDeduct (编号, 员工姓名, 类别, 提成额, 日期) VALUES ('B0', '小美', '服务', 999, '" + now.AddMonths(-1) + "')");
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeLoan (员工, 员工借款, 日期) VALUES ('小美', 200, '" + now + "')");
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeFine (员工, 扣款, 日期) VALUES ('小美', 20, '" + now + "')");
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeReward (员工, 金额, 日期) VALUES ('小美', 88, '" + now + "')");
			string month = now.ToString("yyyy年MM月");
			fmMain main = Login();

			var make = Open<fmMakeSalaryBill>(main, "生成工资单");
			Click(make, "btn_AddMonth");
			Click(make, "btn_AddEmployee");
			Click(make, "btnSave");
			Click(make, "btnSave");
			Assert.True(Dialogs.Said("工资单已经生成！"));
			DataRow bill = Assert.Single(Rows("SELECT * FROM SalaryBill").Select());
			Assert.Equal(month, bill["月份"]);
			// 应发工资 2068 = 2000 + 100 + 50 + 50 − 200 loan − 20 fine + 88 reward.
			Assert.Equal(new float[] { 2000, 100, 50, 50, 200, 20, 88, 2068 },
				new[] { "基本工资", "项目提成", "产品提成", "开卡提成", "员工借款", "质量扣款", "员工奖励", "应发工资" }.Select(c => Convert.ToSingle(bill[c])));

			var modify = Open<fmSalaryModify>(main, "工资单修改");
			// With no employee picked, both saving and the loan button are refused.
			Dialogs.Reset();
			Click(modify, "btnSave");
			Assert.True(Dialogs.Said("请选择员工！"));
			Dialogs.Reset();
			Click(modify, "btn_Loan");
			Assert.True(Dialogs.Said("请选择员工！"));
			// Picking the bill row and entering a 300 bonus raises the shown pay from 2068 to 2368
			// before saving.
			Raise(Find<Control>(modify, "gridEX5"), "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
			Find<TextBox>(modify, "tb_Prize").Text = "300";
			Assert.Equal("2368", Find<TextBox>(modify, "tb_SalaryPay").Text);
			Click(modify, "btnSave");
			Assert.True(Dialogs.Said("工资修改成功！"));
			bill = Rows("SELECT * FROM SalaryBill").Rows[0];
			Assert.Equal(300f, Convert.ToSingle(bill["奖金"]));
			Assert.Equal(2368f, Convert.ToSingle(bill["应发工资"]));
		}

		[Fact]
		public void RecalculateCommissionsByTheJobsTiers()
		{
			DateTime now = DateTime.Now;
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名, 工种) VALUES ('E01', '小美', '发型师')");
			// Three lines are seeded: a 200 haircut requested by the client with 5 extra, two
			// bottles of shampoo at 100, and a 1000 card.
			string insert = "INSERT INTO EmployeeDeduct (编号, 员工姓名, 类别, 名称, 金额, 数量, 提成比例, 提成系数, 消费提成系数, 点客提成, 是否点客, 提成额, 日期) VALUES ";
			dBo.ExecSQLNonQuery(insert + "('B1', '小美', '服务', '剪发', 200, 1, 0.1, 1.2, 1, 5, '是', 0, '" + now + "')");
			dBo.ExecSQLNonQuery(insert + "('B1', '小美', '产品', '洗发水', 100, 2, 0.1, 1, 0.8, 0, '否', 0, '" + now + "')");
			dBo.ExecSQLNonQuery(insert + "('B2', '小美', '发卡', '金卡', 1000, 1, 0.1, 1.5, 1, 0, '否', 0, '" + now + "')");
			fmMain main = Login();
			var f = Open<fmDeductModify>(main, "业绩提成修改");

			// 业绩提成设置: the tiers of 发型师
			Dialogs.Handle = form =>
			{
				// Only fmDeductClassSetting is answered here; it gets two tiers for 发型师, 0.1 from
				// 0 and 0.15 from 1000, and is then closed.
				if (!(form is fmDeductClassSetting)) return false;
				foreach (string[] tier in new[] { new[] { "0", "0.1" }, new[] { "1000", "0.15" } })
				{
					Find<Janus.Windows.EditControls.UIComboBox>(form, "cb_Type").Text = "发型师";
					Find<TextBox>(form, "tb_Money").Text = tier[0];
					Find<TextBox>(form, "tb_Rate").Text = tier[1];
					Click(form, "btn_Add");
				}
				form.Close();
				return true;
			};
			Click(f, "btnSetting");
			Assert.Equal(2, Rows("SELECT * FROM DeductTable WHERE 工种 = '发型师'").Rows.Count);

			Find<CheckBox>(f, "chb_Employee").Checked = true;
			Choose(f, "mcc_Employee", "小美");
			Click(f, "btn_Find");
			// The total is 200 + 100 + 1000 = 1300, taken from 金额 without 数量, which reaches the
			// 1000 tier.
			Assert.Contains("【 1300 】元", Find<RichTextBox>(f, "rb_Infor").Text);
			Click(f, "btnReCal");
			Assert.True(Dialogs.Said("该员工的提成比例应该调整为\n『0.15』"));
			Click(f, "btnCalculate");
			Click(f, "btnSave");
			DataTable rows = Rows("SELECT 类别, 提成比例, 提成额 FROM EmployeeDeduct ORDER BY 序号");
			// After recalculation every line uses 0.15. The amounts fit 金额 × 0.15 × 提成系数 × 消费提成系数,
			// plus 点客提成 when 是否点客 is 是: 200×0.15×1.2+5 = 41, 100×0.15×0.8 = 12 and 1000×0.15×1.5 =
			// 225.
			Assert.Equal(new float[] { 0.15f, 0.15f, 0.15f }, rows.Select().Select(r => Convert.ToSingle(r["提成比例"])));
			Assert.Equal(new float[] { 41, 12, 225 }, rows.Select().Select(r => Convert.ToSingle(r["提成额"])));
		}

		[Fact]
		public void RewardAndRateEmployees()
		{
			DateTime now = DateTime.Now;
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名) VALUES ('E01', '小美')");
			// 小美 gets three ratings this month; 小丽 gets one this month and one three months back,
			// which the score grid leaves out.
			foreach (string[] a in new[] { new[] { "小美", "非常满意", "0" }, new[] { "小美", "非常满意", "0" }, new[] { "小美", "一般", "0" }, new[] { "小丽", "不满意", "0" }, new[] { "小丽", "非常满意", "-3" } })
				dBo.ExecSQLNonQuery("INSERT INTO EmployeeAbility (员工姓名, 评定人, 顾客满意度, 日期) VALUES ('" + a[0] + "', 'M01', '" + a[1] + "', '" + now.AddMonths(int.Parse(a[2])) + "')");
			fmMain main = Login();

			var reward = Open<fmEmployeeReward>(main, "员工奖励");
			// With no employee chosen the reward is refused and nothing is written.
			Find<TextBox>(reward, "tb_Money").Text = "100";
			Click(reward, "btnSave");
			Assert.True(Dialogs.Said("员工姓名不能为空！"));
			Assert.Empty(Rows("SELECT * FROM EmployeeReward").Rows);
			Choose(reward, "mcc_Employee", "小美");
			Find<TextBox>(reward, "tb_Money").Text = "100";
			Find<TextBox>(reward, "tb_Memo").Text = "全勤";
			Click(reward, "btnSave");
			Assert.True(Dialogs.Said("您输入的数据已经保存"));
			DataRow r = Assert.Single(Rows("SELECT * FROM EmployeeReward").Select());
			Assert.Equal("小美", r["员工"]);
			Assert.Equal(100f, Convert.ToSingle(r["金额"]));
			Assert.Equal("全勤", r["备注"]);

			var ability = Open<fmEmployeeAbility>(main, "员工测评");
			var scores = (DataTable)Find<Janus.Windows.GridEX.GridEX>(ability, "gridEX2").DataSource;
			// Each score row holds the name, total, count and average to two places: 13 over 3
			// ratings gives 4.33, and 小丽's single rating gives 2.
			Assert.Equal(new object[] { "小美", 13, 3, 4.33m }, scores.Select("员工姓名 = '小美'")[0].ItemArray);
			Assert.Equal(new object[] { "小丽", 2, 1, 2m }, scores.Select("员工姓名 = '小丽'")[0].ItemArray);
		}

		[Fact]
		public void FingerprintEnrolledOnTheEmployeeRegistersAttendance()
		{
			// Fingerprint enrolment and direct fingerprint attendance are switched on in
			// BasicSettings.xml before login reads them.
			Setting("FingerRegister", "1", "DirectWorkCheckRegister", "1");
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名) VALUES ('E01', '小丽')");
			fmMain main = Login();
			var f = Open<fmEmployeeInforSetting>(main, "员工信息设置");
			Find<TextBox>(f, "tb_Number").Text = "E02";
			Find<TextBox>(f, "tb_Name").Text = "小美";
			bool pressed = false;
			// The flag stops a second press if the same dialog reaches the handler again; three
			// presses enrol the finger, and the new employee is saved with it.
			Dialogs.Handle = form => form is fmBeginEnroll && (pressed || (pressed = Press(form, "小美 右手食指", 3)));
			Click(f, "btnBeginEnroll");
			Assert.True(Dialogs.Said("您输入的数据已经保存"));
			Assert.NotEqual("", Rows("SELECT 指纹1 FROM EmployeeInfor WHERE 员工编号 = 'E02'").Rows[0][0].ToString());

			// The cached employee table is reloaded so the register screen can see the newly
			// enrolled E02.
			csBasicConfig.dtEmployeeInfor = Rows("SELECT * FROM EmployeeInfor");
			var register = Open<fmWorkCheckRegister>(main, "考勤登记");
			// With fingerprint attendance the card box is disabled, and one press in the identify
			// dialog records 小美's clock-in.
			Assert.False(Find<TextBox>(register, "comCardNumber").Enabled);
			pressed = false;
			Dialogs.Handle = form => form is fmIdentification && (pressed || (pressed = Press(form, "小美 右手食指", 1)));
			Click(register, "btnIdentification");
			Assert.Equal("[小美]考勤成功，请继续!", Find<Label>(register, "lbInfor").Text);
			Assert.Equal("小美", Assert.Single(Rows("SELECT 员工姓名 FROM WorkCheck WHERE 上班结果 IS NOT NULL").Select())[0]);
		}
	}
}
