using System;
using System.Collections;
using System.Data;
using System.Globalization;
using System.Threading;
using Xunit;

namespace elvetra.Tests
{
	/// <summary>csDataBaseOperator on a freshly created data file, with the Jet SQL the screens write.</summary>
	public class DataBaseTests
	{
		readonly csDataBaseOperator dBo;

		public DataBaseTests()
		{
			TestDb.Fresh();
			dBo = new csDataBaseOperator();
		}

		void Receipt(string no, DateTime when, float cash, string state = "已结帐")
		{
			Assert.Equal(1, dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 顾客编号, 顾客姓名, 现金, 银行卡, 会员卡, 欠款, 日期, 状态) VALUES ('"
				+ no + "', 'M1', '张三', " + cash + ", 0, 0, 0, '" + when + "', '" + state + "')"));
		}

		DataTable Query(string sql)
		{
			DataTable dt = dBo.ExecSQLQuery(sql);
			Assert.NotNull(dt);
			return dt;
		}

		static void InCulture(string name, Action action)
		{
			CultureInfo old = Thread.CurrentThread.CurrentCulture;
			Thread.CurrentThread.CurrentCulture = new CultureInfo(name);
			try { action(); }
			finally { Thread.CurrentThread.CurrentCulture = old; }
		}

		[Fact]
		public void CreatedDatabaseHoldsTheStartRows()
		{
			Assert.Equal(20140901, Query("SELECT max(版本) FROM DataBaseVersion").Rows[0][0]);
			Assert.Equal("所有", Query("SELECT * FROM UserInfor").Rows[0]["仓库"]);
		}

		[Fact]
		public void ReportQueryWithDateRangeTopAndFunctions()
		{
			DateTime from = new DateTime(2024, 3, 1, 9, 0, 0), to = new DateTime(2024, 3, 31, 21, 0, 0);
			Receipt("B1", from.AddDays(-1), 10);
			Receipt("B2", from.AddDays(4).AddHours(2), 20);
			Receipt("B3", to.AddMinutes(-1), 30, "作废");
			Receipt("B4", to.AddDays(1), 40);
			// as fmReportInOut writes it: dt_From.Value concatenated into #...#
			DataTable dt = Query("SELECT format(日期, 'MM-dd') as 日期, sum(现金) as 现金小计, sum(IIf(状态 like '%作废%', 1, 0)) as 作废 FROM ReceiptBill WHERE 日期 >= #"
				+ from + "# and 日期 <= #" + to + "# Group by format(日期, 'MM-dd') Order by format(日期, 'MM-dd')");
			Assert.Equal(2, dt.Rows.Count);
			Assert.Equal("03-05", dt.Rows[0]["日期"]);
			Assert.Equal(20.0, dt.Rows[0]["现金小计"]);
			Assert.Equal(1, dt.Rows[1]["作废"]);
			Assert.Equal("B4", Query("SELECT Top 1 * FROM ReceiptBill order by 日期 DESC").Rows[0]["编号"]);

			DataRow r = Query("SELECT DateDiff(\"d\", 日期, #" + to + "#) as 天, DateDiff(\"h\", #" + from + "#, 日期) as 时, DatePart(\"M\", DateAdd(\"y\", -5, 日期)) as 月, "
				+ "DateValue(日期) as 日, round(2.5) as r1, round(3.5) as r2 FROM ReceiptBill WHERE 编号 = 'B2'").Rows[0];
			Assert.Equal(26, r["天"]);
			Assert.Equal(98, r["时"]);
			Assert.Equal(2, r["月"]);
			Assert.Equal(new DateTime(2024, 3, 5), r["日"]);
			Assert.Equal(2.0, r["r1"]);
			Assert.Equal(4.0, r["r2"]);
			Assert.Equal(1, Query("SELECT * FROM ReceiptBill WHERE DateDiff(\"d\", 日期, Now()) > 0 AND 日期 < Date() AND 编号 = 'B1'").Rows.Count);
		}

		[Fact]
		public void InsertAndUpdateThroughExecSQLNonQuery()
		{
			Assert.Equal(1, dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名, 积分, 备注) VALUES ('M1', '张三', 5, '老顾客')"));
			Assert.Equal(1, dBo.ExecSQLNonQuery("UPDATE MemberInfor SET 积分 =积分+10, 备注 = 备注 + '，已回访' WHERE 顾客编号='M1'"));
			Assert.Equal(0, dBo.ExecSQLNonQuery("UPDATE MemberInfor SET 积分 = 0 WHERE 顾客编号='M9'"));
			Assert.Equal(-2, dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号) VALUES ('M1')"));
			DataRow r = Query("SELECT * FROM MemberInfor").Rows[0];
			Assert.Equal(15, r["积分"]);
			Assert.Equal("老顾客，已回访", r["备注"]);
		}

		[Fact]
		public void UpdateDataSourceSavesTheEditedTableByPrimaryKey()
		{
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名, 阴历, 生日) VALUES ('M1', '张三', 0, '2000-01-02')");
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名) VALUES ('M2', '李四')");
			string select = "SELECT * FROM MemberInfor WHERE 顾客编号 IN ('M1', 'M2')";
			DataTable dt = Query(select);
			dt.Rows[0]["顾客姓名"] = "张三丰";
			dt.Rows[0]["阴历"] = true;
			dt.Rows[0]["照片"] = new byte[] { 1, 2, 3 };
			dt.Rows[1].Delete();
			DataRow added = dt.NewRow();
			added["顾客编号"] = "M3";
			added["生日"] = new DateTime(1990, 5, 6);
			dt.Rows.Add(added);
			Assert.Equal(3, dBo.UpdateDataSource(dt, select));

			DataTable back = Query("SELECT * FROM MemberInfor ORDER BY 顾客编号");
			Assert.Equal(new[] { "M1", "M3" }, new[] { back.Rows[0]["顾客编号"], back.Rows[1]["顾客编号"] });
			Assert.Equal("张三丰", back.Rows[0]["顾客姓名"]);
			Assert.Equal(true, back.Rows[0]["阴历"]);
			Assert.Equal(new byte[] { 1, 2, 3 }, back.Rows[0]["照片"]);
			Assert.Equal(new DateTime(1990, 5, 6), back.Rows[1]["生日"]);
			Assert.Equal(1, Query("SELECT * FROM MemberInfor WHERE 阴历 = -1").Rows.Count);

			// autonumber key left to the database; a table without a key cannot be updated
			DataTable reward = Query("SELECT Top 1 * FROM EmployeeReward ORDER BY 编号 DESC");
			DataRow row = reward.NewRow();
			row["员工"] = "A";
			reward.Rows.Add(row);
			Assert.Equal(1, dBo.UpdateDataSource(reward, "SELECT Top 1 * FROM EmployeeReward ORDER BY 编号 DESC"));
			Assert.Equal(1, Query("SELECT 编号 FROM EmployeeReward").Rows[0][0]);
			DataTable other = Query("SELECT * FROM OtherInfor");
			other.Rows[0]["名称"] = "分店";
			Assert.Equal(-2, dBo.UpdateDataSource(other, "SELECT * FROM OtherInfor"));
		}

		[Fact]
		public void TransExecuteCommitsAllOrRollsBack()
		{
			var ar = new ArrayList { "INSERT INTO CardTimes (卡号, 名称, 次数) VALUES ('C1', '洗发', 5)", "", "INSERT INTO NoSuchTable VALUES (1)" };
			Assert.Equal(0, dBo.TransExecute(ar));
			Assert.Equal(0, Query("SELECT * FROM CardTimes").Rows.Count);

			string[] sql = { "INSERT INTO CardTimes (卡号, 名称, 次数) VALUES ('C1', '洗发', 5)", "UPDATE CardTimes SET 次数 = 次数 - 1 WHERE 卡号 = 'c1'" };
			Assert.Equal(1, dBo.TransExecute(sql, 2));
			Assert.Equal(4, Query("SELECT * FROM CardTimes").Rows[0]["次数"]);
		}

		[Fact]
		public void HasTableAndHasColumnAreExact()
		{
			Assert.True(dBo.HasTable("DataBaseVersion"));
			Assert.False(dBo.HasTable("databaseversion"));
			Assert.DoesNotContain(dBo.GetAllTableName(), t => t.StartsWith("sqlite"));
			Assert.True(dBo.HasColumn("MemberInfor", "微信原始号"));
			Assert.False(dBo.HasColumn("MemberInfor", "编号"));
			Assert.False(dBo.HasColumn("NoSuchTable", "编号"));
		}

		[Fact]
		public void QuotedDatesInTheCurrentCultureAreStoredSortable()
		{
			foreach (string culture in new[] { "zh-CN", "en-US", "de-DE" })
				InCulture(culture, () =>
				{
					TestDb.Fresh();
					// as fmWorkCheckRegister writes it
					DateTime now = new DateTime(2024, 1, 5, 8, 30, 0);
					dBo.ExecSQLNonQuery(" INSERT INTO WorkCheck ( 员工姓名, 日期, 班次, 上班结果, 备注) VALUES ( 'A','"
						+ now.ToShortDateString() + "','早班','" + now.ToShortTimeString() + "','')");
					dBo.ExecSQLNonQuery(" INSERT INTO WorkCheck ( 员工姓名, 日期, 班次) VALUES ( 'B','" + new DateTime(2023, 12, 31) + "','早班')");
					DataTable dt = Query(" SELECT * FROM WorkCheck WHERE 日期 = #" + now.ToShortDateString() + "# And 班次='早班'");
					Assert.Equal(new TimeSpan(8, 30, 0), ((DateTime)dt.Rows[0]["上班结果"]).TimeOfDay);
					Assert.Equal("B", Query("SELECT * FROM WorkCheck ORDER BY 日期").Rows[0]["员工姓名"]);
					Assert.Equal(1, Query("SELECT * FROM WorkCheck WHERE 日期 between '" + new DateTime(2023, 12, 1).ToShortDateString()
						+ "' and '" + new DateTime(2023, 12, 31).ToShortDateString() + "'").Rows.Count);
				});
		}

		[Fact]
		public void TextRulesOfJet()
		{
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名, 阴历) VALUES ('VIP01', '张三', True)");
			Assert.Single(Query("SELECT * FROM UserInfor WHERE 用户名称='ADMIN' and 密码='1234'").Rows);
			Assert.Single(Query("SELECT * FROM MemberInfor WHERE 顾客编号 like '%vip%' AND 阴历 = -1").Rows);
			DataRow r = Query("SELECT \"零售单\" as 类型, 顾客编号 + \"-\" + 顾客姓名 as 名 FROM MemberInfor WHERE 顾客姓名 <> \"\"").Rows[0];
			Assert.Equal("零售单", r["类型"]);
			Assert.Equal("VIP01-张三", r["名"]);
		}

		[Fact]
		public void ColumnsComeBackAsTheTypesJetGives()
		{
			Receipt("B1", new DateTime(2024, 1, 1), 12.5f);
			dBo.ExecSQLNonQuery("INSERT INTO CardTimesHistory (卡号, 次数, 金额) VALUES ('C1', 2, 9.95)");
			DataTable dt = Query("SELECT ReceiptBill.*, 次数, 金额, CardTimesHistory.编号 as 序 FROM ReceiptBill, CardTimesHistory");
			Assert.Equal(typeof(float), dt.Columns["现金"].DataType);
			Assert.Equal(typeof(decimal), dt.Columns["欠款"].DataType);
			Assert.Equal(typeof(DateTime), dt.Columns["日期"].DataType);
			Assert.Equal(typeof(string), dt.Columns["编号"].DataType);
			Assert.Equal(typeof(int), dt.Columns["次数"].DataType);
			Assert.Equal(typeof(int), dt.Columns["序"].DataType);
			Assert.Equal(9.95m, dt.Rows[0]["金额"]);
			Assert.Equal(12.5f, dt.Rows[0]["现金"]);
			DataTable agg = Query("SELECT count(*) as n, sum(现金) as s, max(日期) as d FROM ReceiptBill");
			Assert.Equal(typeof(int), agg.Columns["n"].DataType);
			Assert.Equal(typeof(double), agg.Columns["s"].DataType);
			Assert.Equal(new DateTime(2024, 1, 1), agg.Rows[0]["d"]);
			Assert.Equal(typeof(bool), Query("SELECT 阴历 FROM MemberInfor").Columns[0].DataType);
		}
	}
}
