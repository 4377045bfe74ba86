/*
 * Runs the checkout form fmServiceReceipt end to end against a freshly built database. The
 * constructor seeds a member with a stored-value card at discount 0.8, two services, a product
 * with stock and two employees, then logs in. Each test opens the form and adds lines through
 * Pick, which answers each picker dialog by calling the picker's non-public SetData with a number.
 * It then edits the payment boxes, clicks btnSave, and reads back ReceiptBill, the detail tables,
 * the card balance, member points, EmployeeDeduct and StockLeft. Dialogs records every modal
 * message for the assertions, and CloseAll sits in finally so it runs even when an assertion
 * fails.
 */
using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>Checkout (消费开单): fmServiceReceipt driven through its controls, the pickers and its 结帐 button.</summary>
	public class CheckoutTests
	{
		readonly csDataBaseOperator dBo;
		/// <summary>
		/// Bill numbers are expected as this yyyyMMdd text followed by a four-digit counter, so the
		/// first bill of the run is today + "0001".
		/// </summary>
		readonly string today = DateTime.Now.ToString("yyyyMMdd");

		public CheckoutTests()
		{
			TestDb.Fresh();
			// Dialogs.Reset clears the recorded messages and starts its timer on this thread,
			// which is the thread whose modal dialogs it answers.
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
			// The rows the tests price against: card C1 in class 金卡 at 折扣率 0.8 with 余额 500. S1 at
			// 100 earns points (是否积分 -1 is true) and S2 at 200 does not. P1 sells at 50 with 10 in
			// stock at unit cost 20. E2 has 提成系数 0.5, which halves E2's commissions.
			foreach (string sql in new[] {
				"INSERT INTO MemberInfor (顾客编号, 顾客姓名, 顾客性别, 手机号码, 积分) VALUES ('M1', '张三', '女', '13800000001', 0)",
				"INSERT INTO ConsumptionCardClass (类别名称, 类型, 金额, 折扣率, 提成比例, 有效期, 消费提成系数, 发卡积分比例, 充值积分比例) VALUES ('金卡', '储值卡', 500, 0.8, 0, 12, 1, 0, 0)",
				"INSERT INTO ConsumptionCardInfor (卡号, 顾客编号, 顾客姓名, 卡级, 金额, 余额, 积分) VALUES ('C1', 'M1', '张三', '金卡', 500, 500, 0)",
				"INSERT INTO ItemInfor (编号, 名称, 单价, 是否积分, 服务师提成, 助理提成, 服务师点客, 助理点客) VALUES ('S1', '洗剪吹', 100, -1, 0.1, 5, 10, 0)",
				"INSERT INTO ItemInfor (编号, 名称, 单价, 是否积分, 服务师提成, 助理提成, 服务师点客, 助理点客) VALUES ('S2', '护理', 200, 0, 0.2, 0, 0, 0)",
				"INSERT INTO ProductInfor (产品编号, 产品名称, 销售价, 是否积分, 是否零售, 销售提成1, 点客提成) VALUES ('P1', '洗发水', 50, -1, -1, 0.1, 0)",
				"INSERT INTO EmployeeInfor (员工编号, 员工姓名, 提成系数) VALUES ('E1', '李四', 1)",
				"INSERT INTO EmployeeInfor (员工编号, 员工姓名, 提成系数) VALUES ('E2', '王五', 0.5)",
				"INSERT INTO StockLeft (仓库, 产品编号, 数量, 金额, 单价) VALUES ('总店', 'P1', 10, 200, 20)" })
				dBo.ExecSQLNonQuery(sql);
			Login();
		}

		/// <summary>Clicks a button that opens a picker and chooses the row with this number in it.</summary>
		static void Pick(Form f, string button, string number)
		{
			// While the click's modal picker is open, the Dialogs timer hands every modal form to
			// Handle. A form with a non-public instance SetData is taken as the picker and given
			// the number. Any other form returns false, so Dialogs records and closes it as usual.
			Dialogs.Handle = d =>
			{
				MethodInfo m = d.GetType().GetMethod("SetData", BindingFlags.NonPublic | BindingFlags.Instance);
				if (m == null) return false;
				m.Invoke(d, new object[] { number });
				return true;
			};
			Click(f, button);
			// Cleared after the click so later dialogs are no longer treated as pickers.
			Dialogs.Handle = null;
		}

		DataRow Row(string sql)
		{
			DataTable dt = dBo.ExecSQLQuery(sql);
			// Assert.Single makes each lookup also check that exactly one matching row was
			// written.
			Assert.Single(dt.Rows);
			return dt.Rows[0];
		}

		static double Num(object o)
		{
			// Columns come back in different numeric types, and converting them to double lets
			// them be compared with plain double literals.
			return Convert.ToDouble(o);
		}

		/// <summary>A member with the card C1 (储值卡, 折扣 0.8, 余额 500) chosen.</summary>
		static fmServiceReceipt MemberWithCard()
		{
			var f = new fmServiceReceipt();
			f.Show();
			// Setting Value chooses the member and then the card; the card's 折扣率 0.8 is what every
			// later total in these tests assumes.
			Find<MultiColumnCombo>(f, "mcc_MemberInfor").Value = "M1";
			Find<MultiColumnCombo>(f, "mcc_CardNumber").Value = "C1";
			return f;
		}

		[Fact]
		public void MemberPaysPartlyByCardPartlyInCash()
		{
			// With AutoSaleReduceStock on, the save takes the sold product out of StockLeft, as
			// the last check of this test shows.
			Setting("AutoSaleReduceStock", "1");
			fmServiceReceipt f = MemberWithCard();
			try
			{
				Pick(f, "btn_AddItem", "S1");
				Pick(f, "btn_Employee", "E1");
				Pick(f, "btn_Assistant", "E2");
				((DataTable)Find<GridEX>(f, "gridItem").DataSource).Rows[0]["服务师点客"] = "是";
				Pick(f, "btn_AddItem", "S2");
				Pick(f, "btn_Employee", "E1");
				Pick(f, "btn_AddProduct", "P1");
				Pick(f, "btn_Seller", "E2");
				// 80 + 160 + 40 at the card's 0.8; the card pays 200, 100 in cash gives 20 change
				Assert.Equal("280", Find<NumericEditBox>(f, "tb_RealMoney").Text);
				Assert.Equal("280", Find<NumericEditBox>(f, "tb_CardMoney").Text);
				Find<NumericEditBox>(f, "tb_CardMoney").Text = "200";
				Assert.Equal("80", Find<NumericEditBox>(f, "tb_CashMoney").Text);
				Find<NumericEditBox>(f, "tb_CashMoney").Text = "100";
				Assert.Equal("20", Find<NumericEditBox>(f, "tb_OddMoney").Text);
				// PerformClick runs the form's own save handler, and Dialogs answers its message
				// boxes through their accept buttons.
				Find<Button>(f, "btnSave").PerformClick();

				Assert.True(Dialogs.Said("结帐成功！"));
				Assert.True(f.IsDisposed);
				DataRow bill = Row("SELECT * FROM ReceiptBill");
				Assert.Equal(today + "0001", bill["编号"]);
				Assert.Equal(new object[] { "M1", "张三", "女", "C1", "消费", "已结帐" },
					new[] { bill["顾客编号"], bill["顾客姓名"], bill["性别"], bill["卡号"], bill["类型"], bill["状态"] });
				// 总数量 3 counts the two service lines and the one product line. 现金 is the 80 still
				// due after the card, not the 100 handed over.
				Assert.Equal(new double[] { 3, 280, 280, 0, 80, 200, 0, 0 },
					new[] { "总数量", "总金额", "应收金额", "免单", "现金", "会员卡", "银行卡", "欠款" }.Select(c => Num(bill[c])));
				DataRow s1 = Row("SELECT * FROM ItemReceiptDetail WHERE 项目名称 = '洗剪吹'");
				Assert.Equal(new object[] { today + "0001", "李四", "是", "王五", "否" },
					new[] { s1["单据号"], s1["服务师"], s1["服务师点客"], s1["助理"], s1["助理点客"] });
				// Discounted amounts come back as floating point, so they are compared to three
				// decimal places.
				Assert.Equal(80, Num(s1["项目金额"]), 3);
				Assert.Equal(160, Num(Row("SELECT 项目金额 FROM ItemReceiptDetail WHERE 项目名称 = '护理'")[0]), 3);
				DataRow p1 = Row("SELECT * FROM ProductReceiptDetail");
				Assert.Equal(new object[] { "P1", "王五", "总店" }, new[] { p1["产品编号"], p1["销售员1"], p1["仓库"] });
				// 成本价 20 is StockLeft's unit price, not the product's 销售价 of 50.
				Assert.Equal(new double[] { 1, 50, 40, 20 }, new[] { "产品数量", "产品单价", "产品金额", "成本价" }.Select(c => Math.Round(Num(p1[c]), 3)));

				// Only the card's share leaves the card: 500 − 200 = 300.
				Assert.Equal(300, Num(Row("SELECT 余额 FROM ConsumptionCardInfor WHERE 卡号 = 'C1'")[0]));
				// points: the 是否积分 lines (洗剪吹 80, 洗发水 40) × CardPointValue 1
				Assert.Equal(120, Num(Row("SELECT 积分 FROM MemberInfor WHERE 顾客编号 = 'M1'")[0]));
				// commissions by rule 0: 80×0.1+点客10, 助理 fixed 5×0.5, 160×0.2, product 40×0.1
				DataTable deduct = dBo.ExecSQLQuery("SELECT * FROM EmployeeDeduct ORDER BY 序号");
				Assert.Equal(new[] { "李四 服务 洗剪吹 18", "王五 服务 洗剪吹 2.5", "李四 服务 护理 32", "王五 产品 洗发水 4" },
					deduct.Rows.Cast<DataRow>().Select(r => r["员工姓名"] + " " + r["类别"] + " " + r["名称"] + " " + Math.Round(Num(r["提成额"]), 2)));
				Assert.All(deduct.Rows.Cast<DataRow>(), r => Assert.Equal(today + "0001", r["编号"]));
				// sold at stock cost: 10 at 20 less one
				DataRow stock = Row("SELECT 数量, 金额 FROM StockLeft WHERE 产品编号 = 'P1'");
				Assert.Equal(new double[] { 9, 180 }, new[] { Num(stock[0]), Num(stock[1]) });
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void WalkInPaysPartInCashAndOwesTheRest()
		{
			// No member or card is chosen, so S1's full 100 goes to cash at list price.
			var f = new fmServiceReceipt();
			try
			{
				f.Show();
				Pick(f, "btn_AddItem", "S1");
				Assert.Equal("100", Find<NumericEditBox>(f, "tb_CashMoney").Text);
				// Paying 60 of the 100 leaves 40, which the bill records as 欠款.
				Find<NumericEditBox>(f, "tb_CashMoney").Text = "60";
				Find<Button>(f, "btnSave").PerformClick();

				// The missing-employee warning is accepted, because Answer is 1, and the save
				// carries on. With no employee, no EmployeeDeduct row is written.
				Assert.True(Dialogs.Said("没有选择服务师"));
				Assert.True(Dialogs.Said("结帐成功！"));
				DataRow bill = Row("SELECT * FROM ReceiptBill");
				Assert.Equal(new object[] { "", "", "消费", "已结帐" }, new[] { bill["顾客编号"], bill["卡号"], bill["类型"], bill["状态"] });
				Assert.Equal(new double[] { 100, 100, 60, 0, 40 },
					new[] { "总金额", "应收金额", "现金", "会员卡", "欠款" }.Select(c => Num(bill[c])));
				Assert.Equal(100, Num(Row("SELECT 项目金额 FROM ItemReceiptDetail")[0]), 3);
				Assert.Empty(dBo.ExecSQLQuery("SELECT * FROM EmployeeDeduct").Rows);
				// Only one member exists, so this reads that member's points, which a walk-in sale
				// leaves at 0.
				Assert.Equal(0, Num(Row("SELECT 积分 FROM MemberInfor")[0]));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void CardBalanceTooLowWritesNothing()
		{
			// A balance of 100 is less than the 160 that S2 costs on this card (200 × 0.8), so the
			// save has to be refused.
			dBo.ExecSQLNonQuery("UPDATE ConsumptionCardInfor SET 余额 = 100 WHERE 卡号 = 'C1'");
			fmServiceReceipt f = MemberWithCard();
			try
			{
				Pick(f, "btn_AddItem", "S2");
				Pick(f, "btn_Employee", "E1");
				Assert.Equal("160", Find<NumericEditBox>(f, "tb_CardMoney").Text);
				Find<Button>(f, "btnSave").PerformClick();

				Assert.True(Dialogs.Said("卡内余额不足！"));
				// The form stays open and no bill, detail or commission row is written, so the
				// balance check comes before any write.
				Assert.False(f.IsDisposed);
				Assert.Empty(dBo.ExecSQLQuery("SELECT * FROM ReceiptBill").Rows);
				Assert.Empty(dBo.ExecSQLQuery("SELECT * FROM ItemReceiptDetail").Rows);
				Assert.Empty(dBo.ExecSQLQuery("SELECT * FROM EmployeeDeduct").Rows);
				Assert.Equal(100, Num(Row("SELECT 余额 FROM ConsumptionCardInfor")[0]));
			}
			finally { CloseAll(); }
		}
	}
}
