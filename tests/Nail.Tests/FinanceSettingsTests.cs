/*
 * Runs the finance and settings screens opened from fmMain's menu against a fresh database with
 * one employee, logging in once per test. The constructor deletes ErrorLog.txt and Dispose fails
 * the test if the file exists again, so a statement that failed inside a screen fails the test
 * even when the screen carried on. Results are read back with plain queries. Dialogs both answers
 * confirmations and, through Handle, fills the class dialog. The restore and clear tests end with
 * the program exiting, so their last checks run after Application.DoEvents.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>Finance and settings: expenses, income and their classes, the in/out query, cashier shifts,
	/// equipment, basic settings, and backup/restore/clearing/archiving, each opened from fmMain's menu.</summary>
	public class FinanceSettingsTests : IDisposable
	{
		readonly csDataBaseOperator dBo;
		readonly fmMain main;
		static readonly string ErrorLog = Path.Combine(Application.StartupPath, "ErrorLog.txt");

		public FinanceSettingsTests()
		{
			TestDb.Fresh();
			// Deleting it first means that only a failure during this test can leave the file for
			// Dispose to find.
			File.Delete(ErrorLog);
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名, 工种) VALUES ('E1', '王芳', '发型师')");
			main = Login();
		}

		/// <summary>Closes the windows; every statement the job ran went through (csDataBaseOperator logs a failed one).</summary>
		public void Dispose()
		{
			CloseAll();
			// The log's text is the assertion message, so a failing test shows the statement that
			// failed.
			Assert.False(File.Exists(ErrorLog), File.Exists(ErrorLog) ? File.ReadAllText(ErrorLog) : "");
		}

		static DataTable Grid(Control f)
		{
			return (DataTable)Find<GridEX>(f, "gridEX1").DataSource;
		}

		DataTable Query(string sql)
		{
			return dBo.ExecSQLQuery(sql);
		}

		[Fact]
		public void ClassAddedInItsDialogIsOfferedToExpensesOnly()
		{
			// The class dialog is modal, so it is filled from Handle: it adds 水电费 as 支出 and
			// closes. Returning true keeps Dialogs from recording and closing the dialog itself.
			Dialogs.Handle = f =>
			{
				if (!(f is fmInOutClassSetting)) return false;
				Find<EditBox>(f, "tb_Name").Text = "水电费";
				Find<UIComboBox>(f, "cb_Class").Text = "支出";
				Click(f, "btn_Add");
				Click(f, "btn_Close");
				return true;
			};
			Menu(main, "收支科目设置").PerformClick();
			Assert.Equal("支出", Query("SELECT 类别 FROM InOutClass WHERE 名称 = '水电费'").Rows[0][0]);

			var fare = Open<fmCompanyFare>(main, "公司支出");
			Choose(fare, "mcc_FareClass", "水电费");
			Assert.Equal("水电费", Find<MultiColumnCombo>(fare, "mcc_FareClass").Text);
			var income = Open<fmCompanyIncome>(main, "公司收入");
			// After the combo is dropped down its list is empty, because the only class is an
			// expense and the income form offers income classes only.
			Find<MultiColumnCombo>(income, "mcc_FareClass").DroppedDown = true;
			Assert.Empty(((DataTable)Find<MultiColumnCombo>(income, "mcc_FareClass").DataSource).Rows);
		}

		[Fact]
		public void ExpenseAndIncomeAreRecordedAndFound()
		{
			dBo.ExecSQLNonQuery("INSERT INTO InOutClass (名称, 类别) VALUES ('房租', '支出')");
			dBo.ExecSQLNonQuery("INSERT INTO InOutClass (名称, 类别) VALUES ('培训收入', '收入')");

			var fare = Open<fmCompanyFare>(main, "公司支出");
			Choose(fare, "mcc_FareClass", "房租");
			Choose(fare, "mcc_SubCompany", "美发部");
			Choose(fare, "mcc_Operator", "王芳");
			Find<NumericEditBox>(fare, "tb_Money").Text = "1200";
			Find<EditBox>(fare, "tb_Number").Text = "PZ001";
			Click(fare, "btnSave");
			Assert.True(Dialogs.Said("您输入的数据已经保存"));
			DataRow row = Query("SELECT * FROM CompanyFare").Rows.Cast<DataRow>().Single();
			Assert.Equal("房租", row["科目"]);
			// Convert.ToSingle lets the check hold whichever numeric type the column comes back
			// as.
			Assert.Equal(1200f, Convert.ToSingle(row["金额"]));
			Assert.Equal("美发部", row["部门"]);
			Assert.Equal("王芳", row["经办人"]);
			Assert.Equal(DateTime.Today, Convert.ToDateTime(row["日期"]).Date);

			var income = Open<fmCompanyIncome>(main, "公司收入");
			Choose(income, "mcc_FareClass", "培训收入");
			Find<NumericEditBox>(income, "tb_Money").Text = "300";
			Click(income, "btnSave");
			Assert.Equal(300f, Convert.ToSingle(Query("SELECT * FROM CompanyIncome").Rows[0]["金额"]));

			var find = Open<fmInOutFind>(main, "收支查询");
			// The query opens on expenses and shows the one fare with its voucher number.
			Assert.Equal("PZ001", Grid(find).Rows.Cast<DataRow>().Single()["凭证编号"]);
			Find<UICheckBox>(find, "cbb_Date").Checked = true;
			Find<UICheckBox>(find, "cbb_Class").Checked = true;
			// Filtering by date and by the income class while the expense radio is on finds
			// nothing. Switching to income finds the 300.
			Find<UIComboBox>(find, "cb_Class").Text = "培训收入";
			Click(find, "btn_Find");
			Assert.Empty(Grid(find).Rows);
			Find<UIRadioButton>(find, "rb_Income").Checked = true;
			Click(find, "btn_Find");
			Assert.Equal(300f, Convert.ToSingle(Grid(find).Rows.Cast<DataRow>().Single()["金额"]));
			// the radio switched back without a new find: the row shown is still the one deleted
			Find<UIRadioButton>(find, "rb_Out").Checked = true;
			Click(find, "btnDelete");
			Assert.True(Dialogs.Said("是否删除，是选确定，否选取消？"));
			Assert.Empty(Query("SELECT * FROM CompanyIncome").Rows);
			// The fare is left alone, because the delete went to the income table only.
			Assert.Single(Query("SELECT * FROM CompanyFare").Rows);
		}

		[Fact]
		public void RequiredFieldsAreCheckedAndAnEmptyAmountIsZero()
		{
			dBo.ExecSQLNonQuery("INSERT INTO InOutClass (名称, 类别) VALUES ('房租', '支出')");
			var fare = Open<fmCompanyFare>(main, "公司支出");
			// Saving with no class chosen is refused before anything is written.
			Click(fare, "btnSave");
			Assert.True(Dialogs.Said("科目不能为空！"));
			Choose(fare, "mcc_FareClass", "房租");
			// An empty amount box saves as 0 instead of failing.
			Find<NumericEditBox>(fare, "tb_Money").Text = "";
			Click(fare, "btnSave");
			Assert.Equal(0f, Convert.ToSingle(Query("SELECT * FROM CompanyFare").Rows.Cast<DataRow>().Single()["金额"]));

			// The equipment form refuses to save without a name, and no row is written.
			Click(Open<fmEquipmentSetting>(main, "固定资产设置"), "btnSave");
			Assert.True(Dialogs.Said("请重新输入品名！"));
			Assert.Empty(Query("SELECT * FROM Equipment").Rows);
		}

		[Fact]
		public void CashierGoesOnAndOffDuty()
		{
			var on = Open<fmChangeWork>(main, "收银员交接班");
			// With no shift open, the form opens for taking over the shift.
			Assert.EndsWith("--接班（请仔细核对期初金额）", on.Text);
			Find<NumericEditBox>(on, "tb_StartMoney").Text = "100";
			Click(on, "btnSave");
			Assert.True(Dialogs.Said("接班成功！"));
			Assert.Equal(1, csBasicConfig.iChangeWorkStatue);
			DataRow shift = Query("SELECT * FROM ChangeWork").Rows.Cast<DataRow>().Single();
			Assert.Equal("在岗", shift["状态"]);
			Assert.Equal(100f, Convert.ToSingle(shift["期初现金"]));

			// The flag is cleared by hand and Login is run again, and it comes back as 1 while the
			// shift row is 在岗.
			csBasicConfig.iChangeWorkStatue = 0;
			Login();
			Assert.Equal(1, csBasicConfig.iChangeWorkStatue);

			// A settled bill by admin with 58.5 in cash, dated now, is what the handover form
			// totals as cash received.
			dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 现金, 日期, 状态, 操作员) VALUES ('B1', 58.5, '" + DateTime.Now + "', '已结帐', 'admin')");
			var off = Open<fmChangeWork>(main, "收银员交接班");
			Assert.EndsWith("--交班", off.Text);
			Assert.Equal("58.5", Find<EditBox>(off, "tb_ReceiveMoney").Text);
			Click(off, "btnSave");
			Assert.True(Dialogs.Said("交班成功！"));
			Assert.Equal(0, csBasicConfig.iChangeWorkStatue);
			shift = Query("SELECT * FROM ChangeWork").Rows.Cast<DataRow>().Single();
			Assert.Equal("离岗", shift["状态"]);
			Assert.Equal(58.5f, Convert.ToSingle(shift["本期实收现金"]));
			// The handover also stamps 交班时间 on the shift row.
			Assert.False(shift["交班时间"] is DBNull);
		}

		[Fact]
		public void EquipmentAddedIsFoundByDepartmentAndDate()
		{
			var set = Open<fmEquipmentSetting>(main, "固定资产设置");
			Find<EditBox>(set, "tb_Name").Text = "收银台";
			Find<EditBox>(set, "tb_Type").Text = "KX-2";
			Find<NumericEditBox>(set, "tb_Price").Text = "2500";
			Find<NumericEditBox>(set, "tb_Number").Text = "2";
			Choose(set, "mcc_SubCompany", "美发部");
			Click(set, "btnSave");
			Assert.True(Dialogs.Said("您输入的数据已经保存"));

			var find = Open<fmEquipmentFind>(main, "固定资产查询");
			// With no filter, the query lists the one item. Filtering by 美容部 finds nothing, and
			// 美发部 with today's date finds the item again.
			Assert.Single(Grid(find).Rows);
			Find<UICheckBox>(find, "cbb_Dept").Checked = true;
			Find<UIComboBox>(find, "cb_Dept").Text = "美容部";
			Click(find, "uiButton1");
			Assert.Empty(Grid(find).Rows);
			Find<UIComboBox>(find, "cb_Dept").Text = "美发部";
			Find<UICheckBox>(find, "cbb_Date").Checked = true;
			Click(find, "uiButton1");
			DataRow row = Grid(find).Rows.Cast<DataRow>().Single();
			Assert.Equal("KX-2", row["型号"]);
			Assert.Equal(2500f, Convert.ToSingle(row["价格"]));
			Assert.Equal(2f, Convert.ToSingle(row["数量"]));
		}

		[Fact]
		public void BasicSettingSavedIsReadByCsMakeLog()
		{
			var set = Open<fmBasicDataSetting>(main, "基本数据设置");
			// A fresh database starts with the branch name 总店.
			Assert.Equal("总店", Find<EditBox>(set, "tb_SubCompanyName").Text);
			Find<EditBox>(set, "tb_SubCompanyName").Text = "城东店";
			Find<IntegerUpDown>(set, "nu_CardNumberLenth").Text = "10";
			Find<UICheckBox>(set, "chb_AutoBackDatabase").Checked = true;
			Click(set, "btnSave");
			Assert.True(Dialogs.Said("您输入的数据已经保存"));

			// A new csMakeLog reads the saved values back, so the save writes them where csMakeLog
			// looks. The company name, which this form does not edit, is unchanged.
			var ml = new csMakeLog();
			Assert.Equal("城东店", ml.GetSubCompanyName());
			Assert.Equal(10, ml.iCardNumberLenth);
			Assert.Equal(1, ml.iAutoBackDatabase);
			Assert.Equal("美甲美容店", ml.GetCompanyName());
			Assert.Equal("城东店", Find<EditBox>(Open<fmBasicDataSetting>(main, "基本数据设置"), "tb_SubCompanyName").Text);
		}

		[Fact]
		public void BackupRestoredBringsDataAndSettingsBackAndExits()
		{
			// A unique temp name keeps runs from sharing a backup. The backup also writes a .xml
			// beside the .mdb, and finally deletes both.
			string backup = Path.Combine(Path.GetTempPath(), "NailTest" + Guid.NewGuid().ToString("N") + ".mdb");
			string settings = Path.Combine(Application.StartupPath, "BasicSettings.xml");
			dBo.ExecSQLNonQuery("INSERT INTO CompanyIncome (科目, 金额) VALUES ('备份前', 10)");
			try
			{
				var manage = Open<fmDataManage>(main, "数据备份恢复");
				FileDialog(backup);
				Click(manage, "btn_Bakup");
				Assert.True(Dialogs.Said("数据已备份！"));
				Assert.True(File.Exists(backup + ".xml"));

				dBo.ExecSQLNonQuery("DELETE FROM CompanyIncome");
				// Data and the company name are both changed after the backup, so the restore has
				// to bring both back.
				File.WriteAllText(settings, File.ReadAllText(settings).Replace("美甲美容店", "改过的店"));
				Dialogs.Reset();
				// Restoring from a missing file fails: a dialog containing Open is shown, the data
				// stays deleted, and the form stays open.
				FileDialog(backup + "-missing.mdb");
				Click(manage, "btn_Restore");
				Assert.True(Dialogs.Said("Open"));
				Assert.False(Dialogs.Said("数据已恢复"));
				Assert.Empty(Query("SELECT * FROM CompanyIncome").Rows);
				Assert.True(manage.Visible);

				FileDialog(backup);
				Click(manage, "btn_Restore");
				Assert.True(Dialogs.Said("数据已恢复！请重新启动软件"));
				// A good restore closes every form.
				Assert.Empty(Application.OpenForms);
				Application.DoEvents();    // the quit Application.Exit left for the next message loop
				Assert.Equal("备份前", Query("SELECT 科目 FROM CompanyIncome").Rows[0][0]);
				// The company name comes back from the backup's .xml.
				Assert.Equal("美甲美容店", new csMakeLog().GetCompanyName());
			}
			finally
			{
				File.Delete(backup);
				File.Delete(backup + ".xml");
			}
		}

		[Fact]
		public void OptimiseMovesRowsOlderThanTheDateIntoTheBakTables()
		{
			// The dates are quoted strings built from DateTime's default text: one two years back
			// and one now.
			string old = "'" + DateTime.Now.AddYears(-2) + "'", now = "'" + DateTime.Now + "'";
			foreach (string bill in new[] { "OLD", "NEW" })
			{
				string date = bill == "OLD" ? old : now;
				dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 日期) VALUES ('" + bill + "', " + date + ")");
				dBo.ExecSQLNonQuery("INSERT INTO ItemReceiptDetail (单据号, 项目名称) VALUES ('" + bill + "', '洗剪吹')");
				dBo.ExecSQLNonQuery("INSERT INTO ProductReceiptDetail (单据号, 产品名称) VALUES ('" + bill + "', '护发素')");
				dBo.ExecSQLNonQuery("INSERT INTO EmployeeDeduct (编号, 员工姓名, 日期) VALUES ('" + bill + "', '王芳', " + date + ")");
			}
			dBo.ExecSQLNonQuery("INSERT INTO Log (操作员, 操作时间, 操作内容) VALUES ('admin', " + old + ", '旧日志')");

			var manage = Open<fmDataManage>(main, "数据备份恢复");
			Find<EditBox>(manage, "tb_Pass").Text = "ADMIN_PASSWORD_PLACEHOLDER";
			var to = Find<Janus.Windows.CalendarCombo.CalendarCombo>(manage, "dt_To");
			// Choosing a date within the last year is refused with a message, and the date is
			// pushed back to a year ago, which the next check allows within a minute.
			to.Value = DateTime.Now.AddMonths(-1);
			Assert.True(Dialogs.Said("不允许优化一年内的数据！"));
			Assert.True(to.Value < DateTime.Now.AddYears(-1).AddMinutes(1));
			// Rows dated before the cut-off move into the matching Bak table, and today's rows
			// stay where they are.
			Click(manage, "btnOptimize");

			foreach (string table in new[] { "ReceiptBill", "ItemReceiptDetail", "ProductReceiptDetail", "EmployeeDeduct" })
			{
				// ReceiptBill and EmployeeDeduct hold the bill number in 编号, and the detail tables
				// in 单据号.
				string key = table == "ReceiptBill" || table == "EmployeeDeduct" ? "编号" : "单据号";
				Assert.Equal("NEW", Query("SELECT " + key + " FROM " + table).Rows.Cast<DataRow>().Single()[0]);
				Assert.Equal("OLD", Query("SELECT " + key + " FROM " + table + "Bak").Rows.Cast<DataRow>().Single()[0]);
			}
			Assert.Equal("旧日志", Query("SELECT 操作内容 FROM LogBak").Rows.Cast<DataRow>().Single()[0]);
			Assert.Empty(Query("SELECT * FROM Log WHERE 操作内容 = '旧日志'").Rows);
			// Log is not emptied, because only entries older than the cut-off move to LogBak.
			Assert.NotEmpty(Query("SELECT * FROM Log").Rows);
		}

		[Fact]
		public void ClearDataEmptiesTheChosenGroupOnlyWhenConfirmedAndExits()
		{
			dBo.ExecSQLNonQuery("INSERT INTO CompanyFare (科目, 金额) VALUES ('房租', 1200)");
			dBo.ExecSQLNonQuery("INSERT INTO Equipment (品名) VALUES ('收银台')");
			dBo.ExecSQLNonQuery("INSERT INTO InOutClass (名称, 类别) VALUES ('房租', '支出')");
			var manage = Open<fmDataManage>(main, "数据备份恢复");
			// The finance group empties CompanyFare and Equipment but keeps InOutClass, as the
			// checks below show.
			Find<UICheckBox>(manage, "rb_FinanceData").Checked = true;
			// With Answer 0, Dialogs closes the confirmation without its accept button, so the
			// clear is cancelled and the fare remains.
			Dialogs.Reset(0);
			Click(manage, "btnDelete");
			Assert.True(Dialogs.Said("是否清除指定数据(请谨慎操作)？"));
			Assert.Single(Query("SELECT * FROM CompanyFare").Rows);

			// Reset() puts Answer back to 1, so the confirmation is accepted, the group is cleared
			// and the program exits.
			Dialogs.Reset();
			Click(manage, "btnDelete");
			Assert.True(Dialogs.Said("数据已经成功清除，系统将自动退出，请重新运行管理系统！"));
			Assert.Empty(Application.OpenForms);
			Application.DoEvents();    // the quit Application.Exit left for the next message loop
			Assert.Empty(Query("SELECT * FROM CompanyFare").Rows);
			Assert.Empty(Query("SELECT * FROM Equipment").Rows);
			Assert.Single(Query("SELECT * FROM InOutClass").Rows);
			// The clear writes its own entry to Log.
			Assert.NotEmpty(Query("SELECT * FROM Log WHERE 操作内容 = '收支相关数据清除'").Rows);
		}

		[Fact]
		public void OneKeyClearKeepsTheRowsInRecDllAndOneKeyRestorePutsThemBack()
		{
			// These are the six tables that one-key clear empties and one-key restore refills.
			string[] tables = { "ConsumptionCardInfor", "ReceiptBill", "ConsumptionCardFill", "ItemReceiptDetail", "ProductReceiptDetail", "ShortMoneyTable" };
			dBo.ExecSQLNonQuery("INSERT INTO ConsumptionCardInfor (卡号, 顾客姓名, 余额) VALUES ('C1', '李四', 88.5)");
			dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 现金) VALUES ('B1', 30)");
			dBo.ExecSQLNonQuery("INSERT INTO ConsumptionCardFill (单号, 卡号, 存入金额) VALUES ('F1', 'C1', 100)");
			dBo.ExecSQLNonQuery("INSERT INTO ItemReceiptDetail (单据号, 项目名称) VALUES ('B1', '洗剪吹')");
			dBo.ExecSQLNonQuery("INSERT INTO ProductReceiptDetail (单据号, 产品名称) VALUES ('B1', '护发素')");
			dBo.ExecSQLNonQuery("INSERT INTO ShortMoneyTable (业务单号, 欠款) VALUES ('B1', 5)");

			var manage = Open<fmDataManage>(main, "数据备份恢复");
			Find<EditBox>(manage, "tb_Pass").Text = "ADMIN_PASSWORD_PLACEHOLDER";
			Click(manage, "btnClear");
			// The cleared rows are kept in rec.dll beside the program.
			Assert.True(File.Exists(Path.Combine(Application.StartupPath, "rec.dll")));
			foreach (string table in tables)
				Assert.Empty(Query("SELECT * FROM " + table).Rows);
			// a second clear, with nothing left to keep, leaves the kept rows alone
			Click(manage, "btnClear");

			// Each table gets its one row back, and the balance of 88.5 and the debt of 5 show
			// that the values return, not just the rows.
			Click(manage, "btnRestore");
			foreach (string table in tables)
				Assert.Single(Query("SELECT * FROM " + table).Rows);
			Assert.Equal(88.5m, Convert.ToDecimal(Query("SELECT 余额 FROM ConsumptionCardInfor WHERE 卡号 = 'C1'").Rows[0][0]));
			Assert.Equal(5f, Convert.ToSingle(Query("SELECT 欠款 FROM ShortMoneyTable").Rows[0][0]));
		}
	}
}
