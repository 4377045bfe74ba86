/*
 * Drives each report screen end to end against a fresh database. Each test seeds rows with raw
 * SQL, often built by the Receipt and Deduct string helpers. It then opens the screen after
 * logging in, clicks 生成报表 through Make, and reads back either named text objects of the Crystal
 * report or the DataTable behind the viewer's grid. Seed dates are placed so that some rows fall
 * inside the screen's default or chosen range and others just outside, which makes the filtering
 * visible. Every test closes all forms in finally, so a failed assertion leaves no window open for
 * the next one.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>The report screens: opened from the main window's 报表 menu, made through their own 生成报表 button.</summary>
	public class ReportTests
	{
		/// <summary>
		/// Made per test instance and used only to run the seeding SQL.
		/// </summary>
		readonly csDataBaseOperator dBo;

		/// <summary>
		/// xUnit builds a new instance for every test, so each fact starts from a fresh database
		/// and an empty dialog log before its own rows go in.
		/// </summary>
		public ReportTests()
		{
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
		}

		/// <summary>
		/// Passes the statement itself as the failure message, so a seed row the database rejects
		/// (a negative result) names itself in the failing test.
		/// </summary>
		void Sql(params string[] statements)
		{
			foreach (string s in statements)
				Assert.True(dBo.ExecSQLNonQuery(s) >= 0, s);
		}

		static CrystalReportViewer Viewer(Form f)
		{
			// Single throws if the form holds no CrystalReportViewer or more than one.
			return f.Controls.OfType<CrystalReportViewer>().Single();
		}

		/// <summary>The table the report shows (the viewer's grid).</summary>
		static DataTable Shown(Form f)
		{
			// Takes the viewer's first child control as a DataGridView bound to a DataTable; if
			// that control or its source has another type, the cast throws.
			return (DataTable)((DataGridView)Viewer(f).Controls[0]).DataSource;
		}

		static string TextOf(Form f, string name)
		{
			// Reads the report that the last Make put into ReportSource, so it is only meaningful
			// after Make; a null source throws here.
			return ((ReportDocument)Viewer(f).ReportSource).ReportDefinition.ReportObjects[name].Text;
		}

		static void Make(Form f)
		{
			// Clicks the button rather than calling a handler, so the screen's own validation and
			// dialogs run as they would for a user.
			Find<Button>(f, "btn_Make").PerformClick();
		}

		/// <summary>A receipt row (INSERT text): number, time, member, card, total, cash, member card, bank card.</summary>
		static string Receipt(string no, DateTime when, string member, string card, float total, float cash, float memberCard, float bank,
			string type = "消费", string state = "已结帐", string note = "", string sex = "")
		{
			// Builds the INSERT by concatenation, with dates and floats formatted by the current
			// culture and 免单 and 欠款 fixed at 0. 顾客姓名 is "顾客" plus the member number, or empty for
			// a walk-in. For example, Receipt("B1", t, "", "", 150, 100, 50, 0) gives a settled 消费
			// receipt with no customer, total 150, cash 100 and member card 50.
			return "INSERT INTO ReceiptBill (编号, 顾客编号, 顾客姓名, 性别, 卡号, 总金额, 现金, 会员卡, 银行卡, 免单, 欠款, 日期, 状态, 类型, 备注) VALUES ('"
				+ no + "', '" + member + "', '" + (member == "" ? "" : "顾客" + member) + "', '" + sex + "', '" + card + "', " + total + ", " + cash + ", "
				+ memberCard + ", " + bank + ", 0, 0, '" + when + "', '" + state + "', '" + type + "', '" + note + "')";
		}

		static object[] Column(DataTable t, string name)
		{
			// Keeps the rows in the table's order, so callers that cannot rely on the report's
			// ordering sort the result first.
			return t.Rows.Cast<DataRow>().Select(r => r[name]).ToArray();
		}

		[Fact]
		public void BusinessReportGivesTheDaysFiguresAndSendsThemBySms()
		{
			// Today at 10:00 keeps today's receipts inside the daily report and puts B3 on the
			// previous day.
			DateTime t = DateTime.Today.AddHours(10);
			Sql(Receipt("B1", t, "", "", 150, 100, 50, 0),
				Receipt("B2", t, "M1", "C1", 300, 300, 0, 0, "发卡"),
				Receipt("B3", t.AddDays(-1), "", "", 999, 999, 0, 0),
				Receipt("B4", t, "", "", 77, 77, 0, 0, "消费", "挂单"),
				"INSERT INTO ItemReceiptDetail (单据号, 项目名称, 项目次数, 项目金额) VALUES ('B1', '洗发', 2, 100)",
				"INSERT INTO ItemReceiptDetail (单据号, 项目名称, 项目次数, 项目金额) VALUES ('B3', '洗发', 5, 500)",
				"INSERT INTO ProductReceiptDetail (单据号, 产品名称, 产品数量, 产品金额) VALUES ('B1', '护发素', 1, 50)",
				"INSERT INTO MemberInfor (顾客编号, 顾客姓名, 开户日期) VALUES ('M1', '顾客M1', '" + t + "')",
				"INSERT INTO ConsumptionCardInfor (卡号, 顾客编号, 办卡日期) VALUES ('C1', 'M1', '" + t + "')",
				"INSERT INTO ConsumptionCardFill (单号, 类别, 卡号, 日期) VALUES ('B5', '充值', 'C1', '" + t + "')");
			var f = Open<fmReportBusiness>(Login(), "营业总表");
			try
			{
				Make(f);
				Assert.EndsWith("营业日报", TextOf(f, "txtTitle2"));
				// Cash 400 is B1's 100 plus B2's 300. B3 from yesterday and B4, left 挂单 and not
				// settled, add nothing.
				Assert.Equal("400元", TextOf(f, "txtXJData"));
				Assert.Equal("50元", TextOf(f, "txtHYKData"));
				Assert.Equal("300元", TextOf(f, "txtFKJEData"));
				// 充值 is 0 because the B5 top-up row is seeded without a 存入金额. It still counts as
				// the one new top-up asserted below.
				Assert.Equal("0元", TextOf(f, "txtCZJEData"));
				Assert.Equal("50元", TextOf(f, "txtCPXFZEData"));
				// Only B1's item line counts: 100 yuan and 2 uses. B3's 500 and 5 are yesterday's.
				Assert.Equal("100元", TextOf(f, "txtXMXFZEData"));
				Assert.Equal("2个", TextOf(f, "txtXMXFZSData"));
				Assert.Equal("1个", TextOf(f, "txtXZGKSData"));
				Assert.Equal("1张", TextOf(f, "txtXZFKSData"));
				Assert.Equal("1个", TextOf(f, "txtXZCZSData"));
				// 150 is B1's total, the only settled receipt of the day with no customer.
				Assert.Equal("150元", TextOf(f, "txtSKXFData"));

				Find<Button>(f, "btnSend").PerformClick();
				// Only the confirmation text is checked; the send itself is covered in SmsTests.
				Assert.True(Dialogs.Said("要发送的手机号码是"));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void BusinessReportRefusesDatesOlderThanThreeDaysWithoutTheRight()
		{
			// Sets admin's 权限 to 140 flags with only index 131 off. With that position off, a date
			// five days back must be refused and two days back accepted.
			Sql("UPDATE UserInfor SET 权限 = '" + new string('1', 131) + "0" + new string('1', 8) + "' WHERE 用户名称 = 'admin'");
			var f = Open<fmReportBusiness>(Login(), "营业总表");
			try
			{
				Find<DateTimePicker>(f, "dt_Day").Value = DateTime.Today.AddDays(-5);
				Make(f);
				Assert.True(Dialogs.Said("没有查询权限，请调整日期！"));
				// A refused date must leave the viewer with no report at all.
				Assert.Null(Viewer(f).ReportSource);

				// Clears the refusal message so the empty-dialog check below sees only the second
				// attempt.
				Dialogs.Reset();
				Find<DateTimePicker>(f, "dt_Day").Value = DateTime.Today.AddDays(-2);
				Make(f);
				Assert.Empty(Dialogs.Messages);
				// 0元 here only shows that a report was made for the two-day-old date, since no
				// receipts were seeded.
				Assert.Equal("0元", TextOf(f, "txtFKJEData"));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void ReceiptDetailReportListsTheSettledReceiptsInsideTheRange()
		{
			// Range is three days ago through today minus one second. IN and OPEN at -2 days fall
			// inside, BEFORE at -4 days falls outside, and AFTER at today 10:00 is past the end.
			DateTime t = DateTime.Today.AddHours(10);
			Sql(Receipt("IN", t.AddDays(-2), "", "", 100, 100, 0, 0),
				Receipt("OPEN", t.AddDays(-2), "", "", 60, 60, 0, 0, "消费", "挂单"),
				Receipt("BEFORE", t.AddDays(-4), "", "", 10, 10, 0, 0),
				Receipt("AFTER", t, "", "", 20, 20, 0, 0),
				"INSERT INTO ItemReceiptDetail (单据号, 项目名称, 其他金额) VALUES ('IN', '洗发', 20)",
				"INSERT INTO ProductReceiptDetail (单据号, 产品名称, 其他金额) VALUES ('IN', '护发素', 5)");
			var f = Open<fmReportInOutDetail>(Login(), "收支明细表");
			try
			{
				Find<DateTimePicker>(f, "dt_From").Value = DateTime.Today.AddDays(-3);
				Find<DateTimePicker>(f, "dt_To").Value = DateTime.Today.AddSeconds(-1);
				Make(f);
				DataTable shown = Shown(f);
				// Only IN remains, because OPEN is still 挂单.
				Assert.Equal(new object[] { "IN" }, Column(shown, "编号"));
				// 25 is the item line's 其他金额 20 plus the product line's 5, returned as a decimal.
				Assert.Equal(25m, shown.Rows[0]["其他支付金额"]);
			}
			finally { CloseAll(); }
		}

		static double Sum(DataTable t, string column)
		{
			// DBNull cells count as 0, so grouped rows that lack a value do not break the total.
			return t.Rows.Cast<DataRow>().Sum(r => r[column] is DBNull ? 0 : Convert.ToDouble(r[column]));
		}

		[Fact]
		public void ConsumptionReportsGiveCardsWalkInSpendAndTheChosenItemsTopUps()
		{
			// Today minus 14 hours is yesterday at 10:00, inside the report's default range.
			DateTime t = DateTime.Today.AddHours(-14);
			Sql("INSERT INTO ConsumptionCardInfor (卡号, 顾客编号, 顾客姓名, 卡级, 金额, 余额, 办卡日期) VALUES ('C1', 'M1', '顾客M1', '金卡', 500, 300, '" + t + "')",
				"INSERT INTO ConsumptionCardInfor (卡号, 顾客编号, 顾客姓名, 卡级, 金额, 余额, 办卡日期) VALUES ('C2', 'M2', '顾客M2', '银卡', 200, 200, '" + t + "')",
				"INSERT INTO ConsumptionCardFill (单号, 类别, 卡号, 存入金额, 日期) VALUES ('F1', '充值', 'C1', 200, '" + t + "')",
				"INSERT INTO ConsumptionCardFill (单号, 类别, 卡号, 存入金额, 日期) VALUES ('F2', '发卡', 'C1', 500, '" + t + "')",
				"INSERT INTO MemberInfor (顾客编号, 顾客姓名) VALUES ('M1', '顾客M1')",
				"INSERT INTO MemberInfor (顾客编号, 顾客姓名) VALUES ('M3', '顾客M3')",
				Receipt("R1", t, "M1", "C1", 150, 0, 150, 0),
				Receipt("R2", t, "M1", "C1", 50, 0, 50, 0),
				Receipt("R3", t, "M3", "", 80, 80, 0, 0),
				Receipt("R4", t, "", "", 40, 40, 0, 0),
				"INSERT INTO ItemReceiptDetail (单据号, 项目名称, 项目金额) VALUES ('R3', '洗发', 80)",
				"INSERT INTO ProductReceiptDetail (单据号, 产品名称, 产品金额) VALUES ('R4', '护发素', 40)",
				"INSERT INTO ItemInfor (编号, 名称, 单价) VALUES ('S01', '烫发', 80)",
				"INSERT INTO ItemInfor (编号, 名称, 单价) VALUES ('S02', '洗发', 20)",
				"INSERT INTO CardTimesHistory (卡号, 名称, 单据号, 次数, 金额) VALUES ('C1', '烫发', 'R1', 10, 150)",
				"INSERT INTO CardTimesHistory (卡号, 名称, 单据号, 次数, 金额) VALUES ('C1', '洗发', 'R2', 5, 50)");
			var f = Open<fmReportConsumption>(Login(), "顾客消费报表");
			try
			{
				Make(f);
				DataTable cards = Shown(f);
				Assert.Equal(new object[] { "C1", "C2" }, Column(cards, "卡号"));
				// Only F1 of type 充值 counts as top-up (200). F2's 500 of type 发卡 is left out.
				Assert.Equal(200.0, Convert.ToDouble(cards.Rows[0]["累计充值金额"]));
				// 200 is R1's 150 plus R2's 50, both paid by member card on C1.
				Assert.Equal(200.0, Convert.ToDouble(cards.Rows[0]["累计消费金额"]));

				Find<RadioButton>(f, "rb_NoCardInfor").Checked = true;
				Make(f);
				DataTable noCard = Shown(f);
				// M3 is a member without a card, and R4 has no customer and shows as 散客. The
				// OrderBy puts 散客 last (false sorts before true), so the report's own row order
				// does not matter.
				Assert.Equal(new object[] { "顾客M3", "散客" }, Column(noCard, "顾客姓名").OrderBy(x => x.ToString() == "散客").ToArray());
				Assert.Equal(80.0, Sum(noCard, "服务消费"));
				Assert.Equal(40.0, Sum(noCard, "产品消费"));
				// 小计 120 is R3's item 80 plus R4's product 40.
				Assert.Equal(120.0, Sum(noCard, "小计"));

				Find<RadioButton>(f, "rb_TimesHistory").Checked = true;
				Find<CheckBox>(f, "uicb_Item").Checked = true;
				// S01 is set up to be picked in fmServiceItemSelect before the text box's click is
				// raised. The box must then show S01's name, and only R1, the CardTimesHistory row
				// for 烫发, is listed.
				PickIn<fmServiceItemSelect>("S01");
				Raise(Find<TextBox>(f, "tb_ServiceSelect"), "OnClick", EventArgs.Empty);
				Assert.Equal("烫发", Find<TextBox>(f, "tb_ServiceSelect").Text);
				Make(f);
				Assert.Equal(new object[] { "R1" }, Column(Shown(f), "单据号"));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void MemberAmountReportsSumEachCustomersSpendAndCountTheDaysCustomers()
		{
			// Yesterday at 10:00. R5 at nine days back falls outside the default range.
			DateTime t = DateTime.Today.AddHours(-14);
			Sql("INSERT INTO ConsumptionCardInfor (卡号, 顾客编号, 办卡日期) VALUES ('C1', 'M1', '" + t + "')",
				Receipt("R1", t, "M1", "C1", 150, 100, 50, 0, sex: "男"),
				Receipt("R2", t, "M1", "", 30, 0, 0, 30, sex: "男"),
				Receipt("R3", t, "", "", 500, 500, 0, 0, sex: "女"),
				Receipt("R4", t, "M1", "", 70, 70, 0, 0, note: "补款"),
				Receipt("R5", t.AddDays(-9), "M1", "", 90, 90, 0, 0));
			var f = Open<fmReportMemberAmount>(Login(), "顾客总量报表");
			try
			{
				Make(f);
				DataTable spend = Shown(f);
				// Grouped by name: the walk-in R3 under "" with 500, and 顾客M1 with R1's 150 plus
				// R2's 30 = 180. R4, noted 补款, is not counted in this spend view.
				Assert.Equal(new object[] { "", "顾客M1" }, Column(spend, "顾客姓名"));
				Assert.Equal(new[] { 1.0, 2.0 }, Column(spend, "总数").Select(Convert.ToDouble).ToArray());
				Assert.Equal(new[] { 500.0, 180.0 }, Column(spend, "总金额").Select(Convert.ToDouble).ToArray());

				Find<RadioButton>(f, "rb_ServiceAmount").Checked = true;
				Make(f);
				DataTable days = Shown(f);
				// All rows must carry the one day of t in yy-MM-dd form.
				Assert.Equal(new object[] { t.ToString("yy-MM-dd") }, Column(days, "日期").Distinct().ToArray());
				// The day view does count R4. That gives 4 customers, 3 of them member receipts
				// (R1, R2, R4) and 1 guest (R3), 2 men (R1, R2) and 1 woman (R3), with one new
				// member and no old ones.
				Assert.Equal(new[] { 4.0, 3.0, 1.0, 2.0, 1.0, 1.0, 0.0 },
					new[] { "总顾客数", "会员数", "客人数", "男顾客数", "女顾客数", "新会员数", "老会员数" }.Select(c => Sum(days, c)).ToArray());
			}
			finally { CloseAll(); }
		}

		static DataRow Row(DataTable t, string column, string value)
		{
			// Single throws unless exactly one row has that value in the column.
			return t.Rows.Cast<DataRow>().Single(r => r[column].ToString() == value);
		}

		static string Deduct(string no, string employee, string kind, float amount, DateTime when, string pick = "")
		{
			// 是否点客 defaults to empty for kinds where picking a customer does not apply, such as 发卡
			// and 产品.
			return "INSERT INTO EmployeeDeduct (编号, 员工姓名, 类别, 金额, 是否点客, 日期) VALUES ('" + no + "', '" + employee + "', '" + kind + "', "
				+ amount + ", '" + pick + "', '" + when + "')";
		}

		[Fact]
		public void AchievementReportRanksEachEmployeesWorkCustomersAndSales()
		{
			// Yesterday at 10:00. R9, two months back, falls outside the default period.
			DateTime t = DateTime.Today.AddHours(-14);
			Sql("INSERT INTO EmployeeInfor (员工编号, 员工姓名) VALUES ('E1', '王五')",
				"INSERT INTO EmployeeInfor (员工编号, 员工姓名) VALUES ('E2', '赵六')",
				Receipt("R1", t, "M1", "", 150, 150, 0, 0, sex: "男"),
				Receipt("R2", t, "", "", 80, 80, 0, 0, sex: "女"),
				Deduct("R1", "王五", "服务", 100, t, "是"),
				Deduct("R1", "王五", "服务", 50, t, "是"),
				Deduct("R2", "王五", "服务", 80, t, "否"),
				Deduct("C1", "王五", "发卡", 300, t),
				Deduct("P1", "王五", "产品", 40, t),
				Deduct("X1", "王五", "还款", 20, t),
				Deduct("R9", "王五", "服务", 999, t.AddMonths(-2), "是"));
			var f = Open<fmReportAchievement>(Login(), "员工业绩排名");
			try
			{
				Make(f);
				DataTable shown = Shown(f);
				// 赵六 has no deductions but must still get a row, so every employee is listed.
				Assert.Equal(2, shown.Rows.Count);
				DataRow w = Row(shown, "员工姓名", "王五");
				string[] columns = { "总业绩", "项目业绩", "客数", "指定客数", "非指定客数", "男客数", "女客数", "会员", "非会员", "卡销售业绩", "卡数", "产品销售业绩", "还款" };
				// 总业绩 590 = service 100 + 50 + 80 (230) + card 300 + product 40 + repayment 20.
				// R1's two rows count as one customer, so there are 2 customers: R1 picked and
				// male with member M1, R2 not picked, female and a walk-in. The (double) unboxing
				// requires these columns to be double.
				Assert.Equal(new[] { 590.0, 230, 2, 1, 1, 1, 1, 1, 1, 300, 1, 40, 20 }, columns.Select(c => (double)w[c]).ToArray());
				Assert.Equal(0.0, (double)Row(shown, "员工姓名", "赵六")["总业绩"]);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void DeductReportListsTheDaysCommissionsOfSettledReceiptsAndOnlyCardOnesWhenAsked()
		{
			// Today at 10:00. The yesterday R1 row is outside the day.
			DateTime t = DateTime.Today.AddHours(10);
			Sql("INSERT INTO EmployeeInfor (员工编号, 员工姓名) VALUES ('E1', '王五')",
				Receipt("R1", t, "M1", "C1", 100, 0, 100, 0),
				Receipt("R2", t, "", "", 50, 50, 0, 0),
				Deduct("R1", "王五", "服务", 100, t),
				Deduct("R2", "王五", "产品", 50, t),
				Deduct("R3", "王五", "服务", 70, t),
				Deduct("R1", "王五", "服务", 10, t.AddDays(-1)));
			var f = Open<fmReportDeduct>(Login(), "提成报表");
			try
			{
				Make(f);
				DataTable shown = Shown(f);
				// R3 has no receipt, so it is dropped, which keeps only commissions of settled
				// receipts.
				Assert.Equal(new object[] { "R1", "R2" }, Column(shown, "编号").OrderBy(x => x).ToArray());
				Assert.Equal(2.0, Sum(shown, "次数"));

				Find<ComboBox>(f, "cb_Type").Text = "只看划卡";
				Make(f);
				// Only R1, the receipt paid by member card on C1, remains.
				Assert.Equal(new object[] { "R1" }, Column(Shown(f), "编号"));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void SalaryReportGivesThisMonthsBillsOfCurrentEmployees()
		{
			// Month key in the same yyyy年MM月 form that SalaryBill rows are seeded with.
			string month = DateTime.Now.ToString("yyyy年MM月");
			Sql("INSERT INTO EmployeeInfor (员工编号, 员工姓名) VALUES ('E1', '王五')",
				"INSERT INTO SalaryBill (月份, 员工姓名, 应发工资) VALUES ('" + month + "', '王五', 3000)",
				"INSERT INTO SalaryBill (月份, 员工姓名, 应发工资) VALUES ('" + month + "', '离职员工', 2000)",
				"INSERT INTO SalaryBill (月份, 员工姓名, 应发工资) VALUES ('" + DateTime.Now.AddMonths(-1).ToString("yyyy年MM月") + "', '王五', 2800)");
			var f = Open<fmReportSalary>(Login(), "工资报表");
			try
			{
				Make(f);
				DataTable shown = Shown(f);
				// 离职员工 has no EmployeeInfor row and last month's bill is outside the month, so
				// only 王五's current bill shows.
				Assert.Equal(new object[] { "王五" }, Column(shown, "员工姓名"));
				// Compared as a float, so the column must come back as Single.
				Assert.Equal(3000f, shown.Rows[0]["应发工资"]);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void StockReportSumsEachProductOverTheWarehouses()
		{
			Sql("INSERT INTO ProductInfor (产品编号, 产品名称, 产品系列, 产品类别) VALUES ('P1', '甲', '系列A', '护肤')",
				"INSERT INTO ProductInfor (产品编号, 产品名称, 产品系列, 产品类别) VALUES ('P2', '乙', '系列A', '护肤')",
				"INSERT INTO StockLeft (仓库, 产品编号, 数量, 金额) VALUES ('总店', 'P1', 10, 100)",
				"INSERT INTO StockLeft (仓库, 产品编号, 数量, 金额) VALUES ('分店', 'P1', 5, 50)",
				"INSERT INTO StockLeft (仓库, 产品编号, 数量, 金额) VALUES ('仓库', 'P1', 0, 0)",
				"INSERT INTO StockLeft (仓库, 产品编号, 数量, 金额) VALUES ('总店', 'P2', 0, 0)",
				"INSERT INTO StockLeft (仓库, 产品编号, 数量, 金额) VALUES ('总店', 'P9', 3, 30)");
			var f = Open<fmReportStock>(Login(), "库存总量分析");
			try
			{
				Make(f);
				DataTable shown = Shown(f);
				Assert.Equal(new object[] { "P1" }, Column(shown, "产品编号"));
				// P1 sums to 10 + 5 + 0 = 15 pieces and 150 yuan, and 库存价 is 150 / 15 = 10. P2 has
				// no stock and P9 has no ProductInfor row, so both are left out.
				Assert.Equal(new[] { 15.0, 150.0, 10.0 }, new[] { "数量", "库存金额", "库存价" }.Select(c => Convert.ToDouble(shown.Rows[0][c])).ToArray());
				// only the products with no stock in all: not P1, empty in one warehouse only
				Find<CheckBox>(f, "cb_DispNull").Checked = true;
				Make(f);
				Assert.Equal(new object[] { "P2" }, Column(Shown(f), "产品编号"));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void InOutSummaryCountsAnItemPaidInCashAndByCardOnce()
		{
			// Now rather than a fixed hour keeps both receipts inside the current summary period.
			DateTime now = DateTime.Now;
			Sql(Receipt("B1", now, "", "", 50, 50, 0, 0), Receipt("B2", now, "M1", "C1", 50, 0, 50, 0),
				"INSERT INTO ItemReceiptDetail (单据号, 项目名称, 项目次数, 项目金额) VALUES ('B1', '洗剪吹', 1, 50)",
				"INSERT INTO ItemReceiptDetail (单据号, 项目名称, 项目次数, 项目金额) VALUES ('B2', '洗剪吹', 2, 50)");
			var f = Open<fmReportInOut>(Login(), "收支汇总表");
			try
			{
				Find<RadioButton>(f, "rb_SingleCollect").Checked = true;
				Make(f);
				DataRow item = Shown(f).Rows.Cast<DataRow>().Single(r => r["名称"].Equals("洗剪吹"));
				// Both receipts land on one 洗剪吹 row: quantity 1 + 2 = 3, B1's 50 as cash and B2's
				// 50 as card income, with neither counted twice.
				Assert.Equal(new[] { 3.0, 50.0, 50.0 }, new[] { "数量", "现金收入", "卡收入" }.Select(c => Convert.ToDouble(item[c])).ToArray());
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void ProductBillReportGivesTheLinesOfTheChosenBillTypeInTheWeek()
		{
			// Yesterday at 10:00. PB3 at -10 days falls outside the week.
			DateTime t = DateTime.Today.AddHours(-14);
			Sql("INSERT INTO ProductInfor (产品编号, 产品名称) VALUES ('P1', '甲')",
				"INSERT INTO ProductInfor (产品编号, 产品名称) VALUES ('P2', '乙')",
				"INSERT INTO ProductBill (单据号, 单据类型, 存放仓库, 日期) VALUES ('PB1', '采购单', '总店', '" + t + "')",
				"INSERT INTO ProductBill (单据号, 单据类型, 存放仓库, 日期) VALUES ('PB2', '出库单', '总店', '" + t + "')",
				"INSERT INTO ProductBill (单据号, 单据类型, 存放仓库, 日期) VALUES ('PB3', '采购单', '总店', '" + t.AddDays(-10) + "')");
			foreach (string bill in new[] { "PB1", "PB2", "PB3" })
				Sql("INSERT INTO ProductBillDetail (单据号, 产品编号, 产品名称, 数量, 单价, 金额) VALUES ('" + bill + "', 'P1', '甲', 2, 10, 20)",
					"INSERT INTO ProductBillDetail (单据号, 产品编号, 产品名称, 数量, 单价, 金额) VALUES ('" + bill + "', 'P2', '乙', 1, 5, 5)");
			var f = Open<fmReportProductBill>(Login(), "产品单据报表");
			try
			{
				Find<ComboBox>(f, "cb_Type").Text = "采购单";
				Make(f);
				DataTable shown = Shown(f);
				// Two lines of PB1 only: PB2 is an 出库单 and PB3 is too old.
				Assert.Equal(new object[] { "PB1", "PB1" }, Column(shown, "单据号"));
				Assert.Equal(new object[] { "P1", "P2" }, Column(shown, "产品编号").OrderBy(x => x).ToArray());
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void ChangeWorkReportGivesTheDaysHandOversOfAllOrOneCashier()
		{
			// Today at 10:00: admin's shift from 08:00 to 10:00 and cashier's from 10:00 to 12:00
			// fall today, and yesterday's admin shift does not.
			DateTime t = DateTime.Today.AddHours(10);
			Sql("INSERT INTO UserInfor (用户名称, 密码, 权限, 仓库) VALUES ('cashier', '', '', '所有')",
				"INSERT INTO ChangeWork (收银员, 接班时间, 交班时间, 状态) VALUES ('admin', '" + t.AddHours(-2) + "', '" + t + "', '交班')",
				"INSERT INTO ChangeWork (收银员, 接班时间, 交班时间, 状态) VALUES ('cashier', '" + t + "', '" + t.AddHours(2) + "', '交班')",
				"INSERT INTO ChangeWork (收银员, 接班时间, 交班时间, 状态) VALUES ('admin', '" + t.AddDays(-1) + "', '" + t.AddDays(-1).AddHours(2) + "', '交班')");
			var f = Open<fmReportChangeWork>(Login(), "交接班报表");
			try
			{
				Make(f);
				Assert.Equal(new object[] { "admin", "cashier" }, Column(Shown(f), "收银员").OrderBy(x => x).ToArray());

				// rb_Select is looked up as a CheckBox, and checking it limits the report to the
				// cashier typed in cb_Operator.
				Find<CheckBox>(f, "rb_Select").Checked = true;
				Find<ComboBox>(f, "cb_Operator").Text = "cashier";
				Make(f);
				Assert.Equal(new object[] { "cashier" }, Column(Shown(f), "收银员"));
			}
			finally { CloseAll(); }
		}
	}
}
