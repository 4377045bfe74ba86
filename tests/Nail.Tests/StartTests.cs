/*
 * Covers program start: logging in through loginForm, the single-instance check and trial
 * detection, plus csMakeLog's bill numbers, stock postings and text helpers. The constructor
 * recreates the data file and clears Dialogs. There is no Dispose, so tests that open forms close
 * them all in a finally block.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>The start: login through loginForm's own controls, the licence and trial checks, and csMakeLog's rules.</summary>
	public class StartTests
	{
		readonly csDataBaseOperator dBo;

		public StartTests()
		{
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
		}

		/// <summary>Logs in as admin with the password; the login form (its Load has run).</summary>
		static loginForm LoginWith(string password)
		{
			Login("admin", password);
			return Application.OpenForms.OfType<loginForm>().Single();
		}

		int LogRows()
		{
			// Counts admin's logon entries in Log.
			return dBo.ExecSQLQuery("SELECT * FROM Log WHERE 操作员 = 'admin' AND 操作内容 = '登录系统'").Rows.Count;
		}

		[Fact]
		public void RightPasswordOpensMainWindowAndLogsTheLogon()
		{
			loginForm f = LoginWith("1234");
			try
			{
				Assert.Single(Application.OpenForms.OfType<fmMain>());
				// A successful logon hides the login form instead of closing it, and admin holds
				// all 140 rights.
				Assert.False(f.Visible);
				Assert.Equal(1, LogRows());
				Assert.Equal(new string('1', 140), csBasicConfig.strUserPower);
				Assert.Equal("美甲美容店", csBasicConfig.strCompanyName);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void WrongPasswordSaysSoAndStaysOnLogin()
		{
			loginForm f = LoginWith("4321");
			try
			{
				Assert.True(Dialogs.Said("密码错误!"));
				Assert.Empty(Application.OpenForms.OfType<fmMain>());
				Assert.True(f.Visible);
				Assert.Equal(0, LogRows());
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void UnregisteredCopyIsTrialAndItsLimitNotifies()
		{
			// A fresh database is unregistered, and an end date in RegData on its own still does
			// not count as registered.
			var ml = new csMakeLog();
			Assert.False(ml.isSerialNumber());
			dBo.ExecSQLNonQuery("INSERT INTO RegData (结束) VALUES ('20991231')");
			Assert.False(ml.isSerialNumber());

			// The loop runs iMaxMember + 1 times, one member past the limit; showing the login
			// form then marks the version 【体验】 and opens a TaskbarNotifier.
			for (int i = 0; i <= csBasicConfig.iMaxMember; i++)
				dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名) VALUES ('M" + i + "', '顾客" + i + "')");
			Assert.Equal(csBasicConfig.iMaxMember + 1, ml.getDataCount("MemberInfor"));
			var f = new loginForm();
			try
			{
				f.Show();
				Assert.Equal("admin", Find<ComboBox>(f, "cb_Name").Text);
				Assert.False(csBasicConfig.isAuthor);
				Assert.EndsWith("【体验】", Find<Label>(f, "lb_Version").Text);
				Assert.Contains(Application.OpenForms.Cast<Form>(), x => x.Name == "TaskbarNotifier");
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void MainWindowOpensTheWindowTheSettingsChoose()
		{
			// AutoMind is set to 5 before login, and the main window then opens fmCardFlow as an
			// owned form.
			Setting("AutoMind", "5");
			Login();
			try
			{
				fmMain main = Application.OpenForms.OfType<fmMain>().Single();
				Assert.Single(main.OwnedForms.OfType<fmCardFlow>());
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void SecondStartFindsTheFirstInstance()
		{
			// A new id for each run makes the first call the first holder, so the second call
			// finds the id taken.
			string id = "NailTest" + Guid.NewGuid().ToString("N");
			Assert.True(loginForm.OneInstance.IsFirst(id));
			Assert.False(loginForm.OneInstance.IsFirst(id));
		}

		[Fact]
		public void BillNumberFollowsTheDaysHighestReceipt()
		{
			var ml = new csMakeLog();
			string today = DateTime.Now.ToString("yyyyMMdd");
			// Yesterday's 0007 and today's receipt number of another shape are both passed over,
			// so today's first number is 0001. Once that bill exists and has been recorded, the
			// next number is 0002.
			dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 日期) VALUES ('" + DateTime.Now.AddDays(-1).ToString("yyyyMMdd") + "0007', '" + DateTime.Now.AddDays(-1) + "')");
			dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 日期) VALUES ('R" + today + "12345678', '" + DateTime.Now + "')");
			string first = ml.GetBillNumber("收银单");
			Assert.Equal(today + "0001", first);
			dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 日期) VALUES ('" + first + "', '" + DateTime.Now + "')");
			ml.UpdateBillNumber(first, "收银单");
			Assert.Equal(today + "0002", ml.GetBillNumber("收银单"));
		}

		static DataTable Products(params object[] rows)
		{
			// Rows are passed flat, four values per row in column order.
			var dt = new DataTable();
			foreach (string c in new[] { "产品编号", "数量", "金额", "库存金额" }) dt.Columns.Add(c);
			for (int i = 0; i < rows.Length; i += 4) dt.Rows.Add(rows[i], rows[i + 1], rows[i + 2], rows[i + 3]);
			return dt;
		}

		float[] Stock(string stock, string product)
		{
			// Exactly one stock row is expected for each warehouse and product.
			DataTable dt = dBo.ExecSQLQuery("SELECT 数量, 金额, 单价 FROM StockLeft WHERE 仓库 = '" + stock + "' AND 产品编号 = '" + product + "'");
			Assert.Single(dt.Rows);
			return new[] { Convert.ToSingle(dt.Rows[0]["数量"]), Convert.ToSingle(dt.Rows[0]["金额"]), Convert.ToSingle(dt.Rows[0]["单价"]) };
		}

		[Fact]
		public void StockMergesABillsLinesAndGoesNegativeWhereThereIsNone()
		{
			var ml = new csMakeLog();
			// the same product twice in one bill is merged; the price follows the amount
			Assert.Equal(1, ml.GetInStock(Products("P2", "1", "5", "0", "P2", "1", "7", "0"), "总店", true));
			Assert.Equal(new float[] { 2, 12, 6 }, Stock("总店", "P2"));
			// out at the bill amount of a warehouse with no stock row: negative stock, price from the amount
			Assert.Equal(1, ml.GetOutStock(Products("P1", "2", "50", "30"), "分店", true));
			Assert.Equal(new float[] { -2, -50, 25 }, Stock("分店", "P1"));
		}

		[Fact]
		public void TextRules()
		{
			var ml = new csMakeLog();
			// Chinese characters become their initials, the dot and the space are dropped, and
			// letters are upper-cased.
			Assert.Equal("MFXJ2A", ml.GetFirstLetter("美发·洗剪 2a"));
			// An 11-digit mobile number gives 1, a 12-digit landline gives 0 and any non-digit
			// gives -1. Below, 12.7 truncates to 12 and text that cannot be parsed gives 0.
			Assert.Equal(1, ml.CheckPhoneNumber("13912345678"));
			Assert.Equal(0, ml.CheckPhoneNumber("057188881234"));
			Assert.Equal(-1, ml.CheckPhoneNumber("1391234567a"));
			Assert.Equal(12, ml.stringToInt("12.7"));
			Assert.Equal(0, ml.stringToSingle("abc"));
		}
	}
}
