/*
 * Drives the member and card screens end to end against a fresh test database. For each test the
 * constructor rebuilds the database, seeds one employee, member M001 and a 金卡 stored-value card
 * class, resets the Dialogs recorder and logs in to get the main window. Each test opens a screen
 * through fmMain, fills its controls by name through the Ui helpers and clicks its buttons. It
 * then checks the recorded dialog text and the rows written to the tables. GivenCard seeds an
 * already issued card with its matching issue rows in three tables, so top-up, find, replace and
 * refusal tests start from a known balance. Dispose closes the open forms after each test.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Janus.Windows.GridEX.EditControls;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>Members, member cards and debts, through the screens fmMain opens and their own handlers.</summary>
	public class MemberCardTests : IDisposable
	{
		readonly csDataBaseOperator dBo;
		/// <summary>
		/// The logged-in main window. Every screen under test is opened from it and read back from
		/// its OwnedForms.
		/// </summary>
		readonly fmMain main;

		public MemberCardTests()
		{
			// xUnit builds a new instance of the class for each test, so every test starts from a
			// rebuilt database with only the rows seeded below.
			TestDb.Fresh();
			dBo = new csDataBaseOperator();
			// The only employee. Tests type this name into mcc_Employee1 to get a commission row
			// in EmployeeDeduct.
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名, 提成系数) VALUES ('E1', '王芳', 1)");
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名, 顾客性别, 手机号码, 阴历, 积分) VALUES ('M001', '张丽', '女', '13912345678', 0, 0)");
			// Card class amount 1000 with 提成比例 0.05 and 发卡积分比例 0.1 matches the issue test's
			// expected 50 commission (1000 × 0.05) and 100 points (1000 × 0.1).
			dBo.ExecSQLNonQuery("INSERT INTO ConsumptionCardClass (类别名称, 类型, 金额, 折扣率, 提成比例, 有效期, 消费提成系数, 发卡积分比例, 充值积分比例) VALUES ('金卡', '储值卡', 1000, 0.8, 0.05, 12, 1, 0.1, 0.1)");
			Dialogs.Reset();
			// Login yields the main window that Shown and Open search for child screens.
			main = Login();
		}

		public void Dispose()
		{
			// Closes all forms after each test, so no window from one test is still open when the
			// next one logs in.
			CloseAll();
		}

		/// <summary>The screen fmMain shows last.</summary>
		T Shown<T>() where T : Form
		{
			// Takes the last owned form of type T, which the tests treat as the screen the
			// preceding open call just created.
			return main.OwnedForms.OfType<T>().Last();
		}

		/// <summary>A 金卡 card issued to M001 by bill "B" + number, with its top-up and receipt rows.</summary>
		void GivenCard(string number, double left)
		{
			// Values and dates are concatenated straight into the SQL, with dates formatted by the
			// current culture. The bill number is "B" + number, so GivenCard("00000001", 800)
			// writes bill B00000001 with balance 800 and an end date one year after today.
			dBo.ExecSQLNonQuery("INSERT INTO ConsumptionCardInfor (卡号, 顾客编号, 顾客姓名, 单号, 卡级, 金额, 余额, 积分, 办卡日期, 终止日期) VALUES ('" + number + "', 'M001', '张丽', 'B" + number + "', '金卡', 1000, " + left + ", 0, '" + DateTime.Today + "', '" + DateTime.Today.AddYears(1) + "')");
			// The issue fill row always records 1000 going from 0 to 1000, whatever balance the
			// card row got, so each seeded card has exactly one fill row.
			dBo.ExecSQLNonQuery("INSERT INTO ConsumptionCardFill (单号, 类别, 卡号, 顾客编号, 顾客姓名, 存入金额, 前次余额, 本次余额, 日期) VALUES ('B" + number + "', '发卡', '" + number + "', 'M001', '张丽', 1000, 0, 1000, '" + DateTime.Now + "')");
			// A fully cash-paid 发卡 receipt with no debt. After one GivenCard this is the single
			// ReceiptBill row that the refusal test counts.
			dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 顾客编号, 顾客姓名, 卡号, 总金额, 应收金额, 现金, 欠款, 日期, 状态, 类型) VALUES ('B" + number + "', 'M001', '张丽', '" + number + "', 1000, 1000, 1000, 0, '" + DateTime.Now + "', '已结帐', '发卡')");
		}

		/// <summary>
		/// Runs a query on the test database and returns the whole result table for the assertions.
		/// </summary>
		DataTable Rows(string sql)
		{
			return dBo.ExecSQLQuery(sql);
		}

		[Fact]
		public void AddMember()
		{
			main.openMemberInforSetting();
			var f = Shown<fmMemberInforSetting>();
			Find<EditBox>(f, "tb_Number").Text = "M100";
			Find<EditBox>(f, "tb_Name").Text = "张丽";
			Find<EditBox>(f, "tb_MobilePhone").Text = "13912345678";
			Dialogs.Reset(0);
			Click(f, "btnSave");

			Assert.True(Dialogs.Said("顾客资料已经保存"));
			DataTable dt = Rows("SELECT * FROM MemberInfor WHERE 顾客编号 = 'M100'");
			Assert.Equal("张丽", dt.Rows[0]["顾客姓名"]);
			// 拼音码 is not typed in. The save is expected to derive it from the name's initials, ZL
			// for 张丽.
			Assert.Equal("ZL", dt.Rows[0]["拼音码"]);
			// Besides the database row, the member must also appear in the cached member table
			// held by csBasicConfig.
			Assert.Single(csBasicConfig.dtMemberInfor.Select("顾客编号 = 'M100'"));
		}

		[Fact]
		public void IssueStoredValueCardPaidInCash()
		{
			// Opens the issue screen for the seeded member M001, so no member has to be chosen on
			// it.
			main.openCardRegister("M001");
			var f = Shown<fmCardRegister>();
			Choose(f, "mcc_CardClass", "金卡");
			Swipe(f, "00000001");
			Find<MultiColumnCombo>(f, "mcc_Employee1").Text = "王芳";
			Dialogs.Reset();
			Click(f, "btnSave");

			Assert.True(Dialogs.Said("已经发卡！"));
			DataRow card = Rows("SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '00000001'").Rows[0];
			Assert.Equal("M001", card["顾客编号"]);
			Assert.Equal("金卡", card["卡级"]);
			Assert.Equal(1000.0, Convert.ToDouble(card["余额"]));
			string bill = card["单号"].ToString();
			DataRow fill = Rows("SELECT * FROM ConsumptionCardFill WHERE 卡号 = '00000001'").Rows[0];
			Assert.Equal("发卡", fill["类别"]);
			Assert.Equal(bill, fill["单号"]);
			Assert.Equal(1000.0, Convert.ToDouble(fill["本次余额"]));
			DataRow receipt = Rows("SELECT * FROM ReceiptBill WHERE 编号 = '" + bill + "'").Rows[0];
			Assert.Equal("发卡", receipt["类型"]);
			Assert.Equal(1000.0, Convert.ToDouble(receipt["现金"]));
			Assert.Equal(0.0, Convert.ToDouble(receipt["欠款"]));
			DataRow deduct = Rows("SELECT * FROM EmployeeDeduct WHERE 编号 = '" + bill + "'").Rows[0];
			Assert.Equal("王芳", deduct["员工姓名"]);
			// Commission 50 is the class amount 1000 times its 0.05 ratio.
			Assert.Equal(50.0, Convert.ToDouble(deduct["提成额"]));
			// M001 starts at 0 points and gains 100, the amount 1000 times the 0.1 issue-points
			// ratio.
			Assert.Equal(100, Convert.ToInt32(Rows("SELECT 积分 FROM MemberInfor WHERE 顾客编号 = 'M001'").Rows[0][0]));
			// A successful issue is expected to close the register screen.
			Assert.True(f.IsDisposed);
		}

		[Fact]
		public void TopUpAddsToTheBalance()
		{
			GivenCard("00000001", 1000);
			main.openCardFill();
			var f = Shown<fmCardFill>();
			Assert.Empty(Dialogs.Messages);
			// the card number cleared after a card was read: nothing is taken
			Swipe(f, "00000001");
			Swipe(f, "");
			Find<NumericEditBox>(f, "tb_Money").Text = "500";
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("卡号不正确！"));
			// The refused save must not write any top-up receipt.
			Assert.Empty(Rows("SELECT * FROM ReceiptBill WHERE 类型 = '充值'").Rows);
			Swipe(f, "00000001");
			Find<NumericEditBox>(f, "tb_Money").Text = "500";
			Find<MultiColumnCombo>(f, "mcc_Employee1").Text = "王芳";
			Dialogs.Reset();
			Click(f, "btnSave");

			Assert.True(Dialogs.Said("成功充值！"));
			// The seeded balance 1000 plus the 500 top-up gives 1500.
			Assert.Equal(1500.0, Convert.ToDouble(Rows("SELECT 余额 FROM ConsumptionCardInfor WHERE 卡号 = '00000001'").Rows[0][0]));
			DataRow fill = Rows("SELECT * FROM ConsumptionCardFill WHERE 类别 = '充值'").Rows[0];
			Assert.Equal(1000.0, Convert.ToDouble(fill["前次余额"]));
			Assert.Equal(1500.0, Convert.ToDouble(fill["本次余额"]));
			DataRow receipt = Rows("SELECT * FROM ReceiptBill WHERE 编号 = '" + fill["单号"] + "'").Rows[0];
			Assert.Equal("充值", receipt["类型"]);
			Assert.Equal(500.0, Convert.ToDouble(receipt["现金"]));
			// Exactly one commission row is written for the employee named on the top-up bill.
			Assert.Single(Rows("SELECT * FROM EmployeeDeduct WHERE 编号 = '" + fill["单号"] + "'").Rows);
		}

		[Fact]
		public void AWaiverIsTakenOffOnceWhenPartIsPaidByBankCard()
		{
			main.openCardRegister("M001");
			var r = Shown<fmCardRegister>();
			Choose(r, "mcc_CardClass", "金卡");
			// The issue pays 1000 with a 100 waiver and 300 by bank card, leaving the rest to
			// cash.
			Swipe(r, "00000001");
			Find<NumericEditBox>(r, "tb_ExtraMoney").Text = "100";
			Find<NumericEditBox>(r, "tb_BankMoney").Text = "300";
			Dialogs.Reset();
			Click(r, "btnSave");
			// A second card is seeded so the top-up runs on a card whose balance is fixed, apart
			// from the one just issued.
			GivenCard("00000002", 1000);
			main.openCardFill();
			var f = Shown<fmCardFill>();
			Swipe(f, "00000002");
			Find<NumericEditBox>(f, "tb_Money").Text = "500";
			Find<NumericEditBox>(f, "tb_ExtraMoney").Text = "50";
			Find<NumericEditBox>(f, "tb_BankMoney").Text = "200";
			Dialogs.Reset();
			Click(f, "btnSave");

			// The payment columns compared in this order for both receipts.
			string[] paid = { "免单", "现金", "银行卡", "欠款" };
			DataRow issued = Rows("SELECT * FROM ReceiptBill WHERE 卡号 = '00000001'").Rows[0];
			// Cash is the card amount less waiver and bank part: 1000 − 100 − 300 = 600, with no
			// debt.
			Assert.Equal(new[] { 100.0, 600.0, 300.0, 0.0 }, paid.Select(c => Convert.ToDouble(issued[c])));
			DataRow filled = Rows("SELECT * FROM ReceiptBill WHERE 类型 = '充值'").Rows[0];
			// The same split for the top-up: 500 − 50 − 200 = 250 in cash.
			Assert.Equal(new[] { 50.0, 250.0, 200.0, 0.0 }, paid.Select(c => Convert.ToDouble(filled[c])));
		}

		[Fact]
		public void FindCardAndItsDetail()
		{
			GivenCard("00000001", 1000);
			GivenCard("00000002", 300);
			main.openCardFind();
			var f = Shown<fmCardFind>();
			Swipe(f, "00000002");
			fmCardDetail detail = null;
			Dialogs.Reset();
			// Captures the detail form as it is shown, so its labels and grid can still be read
			// after the double-click handler returns.
			Dialogs.Handle = form =>
			{
				detail = form as fmCardDetail;
				return false;
			};
			// Calls the grid's double-click handler by name rather than simulating a mouse
			// double-click.
			Handler(f, "gridEX1_DoubleClick");

			Assert.NotNull(detail);
			Assert.Equal("00000002", Find<Label>(detail, "lbCardNumber").Text);
			Assert.Equal("张丽", Find<Label>(detail, "lbMemberName").Text);
			DataTable fills = (DataTable)Find<Janus.Windows.GridEX.GridEX>(detail, "gridEX2").DataSource;
			// Only the swiped card's issue fill appears, so the detail is filtered to 00000002 and
			// excludes card 00000001.
			Assert.Equal("B00000002", fills.Rows.Cast<DataRow>().Single()["单号"]);
		}

		[Fact]
		public void ReplaceLostCardMovesItsHistory()
		{
			GivenCard("00000001", 800);
			// Opens the replacement screen through the main window's 补卡 entry.
			var f = Open<fmCardGetBack>(main, "补卡");
			Find<EditBox>(f, "tb_CardNumber").Text = "00000001";
			// Looks up the lost card by number before the new one is read.
			Click(f, "btn_Find");
			Swipe(f, "00000009");
			Dialogs.Reset();
			Click(f, "btnSave");

			Assert.True(Dialogs.Said("卡的历史记录升级成功！"));
			// The old card row is gone rather than kept beside the new one.
			Assert.Empty(Rows("SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '00000001'").Rows);
			// The new card keeps the old balance of 800.
			Assert.Equal(800.0, Convert.ToDouble(Rows("SELECT 余额 FROM ConsumptionCardInfor WHERE 卡号 = '00000009'").Rows[0][0]));
			Assert.Equal("00000009", Rows("SELECT 卡号 FROM ConsumptionCardFill WHERE 单号 = 'B00000001'").Rows[0][0]);
			// The old fill and receipt rows now carry the new card number, so the card's history
			// follows it.
			Assert.Equal("00000009", Rows("SELECT 卡号 FROM ReceiptBill WHERE 编号 = 'B00000001'").Rows[0][0]);
		}

		[Fact]
		public void RepayPartOfADebt()
		{
			// A settled bill B7 of 500 with 300 paid in cash and 200 left as debt.
			dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 顾客编号, 顾客姓名, 性别, 总金额, 应收金额, 现金, 欠款, 日期, 状态, 类型) VALUES ('B7', 'M001', '张丽', '女', 500, 500, 300, 200, '" + DateTime.Now + "', '已结帐', '消费')");
			var f = Open<fmShortMoneyBack>(main, "应收帐款查询");
			// Runs the grid's MouseUp handler so the debt row becomes the one being repaid.
			Handler(f, "gridEX1_MouseUp");
			Find<NumericEditBox>(f, "tb_BackMoney").Text = "120";
			Dialogs.Reset();
			Click(f, "btnSave");

			Assert.True(Dialogs.Said("还款成功！"));
			// The remaining debt is 200 − 120 = 80.
			Assert.Equal(80.0, Convert.ToDouble(Rows("SELECT 欠款 FROM ReceiptBill WHERE 编号 = 'B7'").Rows[0][0]));
			DataRow back = Rows("SELECT * FROM ShortMoneyTable WHERE 业务单号 = 'B7'").Rows[0];
			// The repayment record keeps the debt before repayment (200) and the amount repaid
			// (120).
			Assert.Equal(200.0, Convert.ToDouble(back["欠款"]));
			Assert.Equal(120.0, Convert.ToDouble(back["还款"]));
			// The repayment gets its own receipt, found through 新业务单号.
			DataRow receipt = Rows("SELECT * FROM ReceiptBill WHERE 编号 = '" + back["新业务单号"] + "'").Rows[0];
			Assert.Equal("还款", receipt["类型"]);
			Assert.Equal(120.0, Convert.ToDouble(receipt["现金"]));
		}

		[Fact]
		public void MemberWithoutANameIsRefused()
		{
			main.openMemberInforSetting();
			var f = Shown<fmMemberInforSetting>();
			Find<EditBox>(f, "tb_Number").Text = "M100";
			Dialogs.Reset();
			Click(f, "btnSave");

			Assert.True(Dialogs.Said("请重新输入顾客姓名！"));
			// The refused member is not written.
			Assert.Empty(Rows("SELECT * FROM MemberInfor WHERE 顾客编号 = 'M100'").Rows);
		}

		[Fact]
		public void CardNumberInUseIsRefused()
		{
			GivenCard("00000001", 1000);
			main.openCardRegister("M001");
			var f = Shown<fmCardRegister>();
			Choose(f, "mcc_CardClass", "金卡");
			Swipe(f, "00000001");
			Dialogs.Reset();
			Click(f, "btnSave");

			Assert.True(Dialogs.Said("该卡号已存在，请换卡！"));
			// Nothing new is written: the only card and receipt rows are the ones GivenCard
			// seeded.
			Assert.Single(Rows("SELECT * FROM ConsumptionCardInfor").Rows);
			Assert.Single(Rows("SELECT * FROM ReceiptBill").Rows);

			GivenCard("00000002", 500);
			var g = Open<fmCardGetBack>(main, "补卡");
			Find<EditBox>(g, "tb_CardNumber").Text = "00000002";
			Click(g, "btn_Find");
			Dialogs.Reset();
			// The replacement screen also refuses a new number that already belongs to a card.
			Swipe(g, "00000001");
			Click(g, "btnSave");

			Assert.True(Dialogs.Said("该卡号已存在，请换卡！"));
			Assert.Single(Rows("SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '00000001'").Rows);
			// Both cards remain after the refusal.
			Assert.Single(Rows("SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '00000002'").Rows);
		}

		[Fact]
		public void TrialStopsNewMembersAndCardsPastItsLimits()
		{
			// Exactly iMaxMember members are seeded, filling the trial's member allowance.
			for (int i = 0; i < csBasicConfig.iMaxMember; i++)
				dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名) VALUES ('T" + i + "', '顾客" + i + "')");
			// The loop runs to iMaxCard inclusive, so iMaxCard + 1 cards are seeded, spread over
			// member numbers T0 to T49 by i % 50.
			for (int i = 0; i <= csBasicConfig.iMaxCard; i++)
				dBo.ExecSQLNonQuery("INSERT INTO ConsumptionCardInfor (卡号, 顾客编号, 卡级, 余额) VALUES ('T" + i + "', 'T" + i % 50 + "', '金卡', 0)");
			main.openMemberInforSetting();
			var f = Shown<fmMemberInforSetting>();
			Find<EditBox>(f, "tb_Number").Text = "M100";
			Find<EditBox>(f, "tb_Name").Text = "李娜";
			Click(f, "btnSave");
			main.openCardRegister("M001");
			var r = Shown<fmCardRegister>();
			Choose(r, "mcc_CardClass", "金卡");
			Swipe(r, "00000099");
			Click(r, "btnSave");

			// The refusal shows a form named TaskbarNotifier, so the test looks for it among
			// Application.OpenForms instead of checking Dialogs.
			Assert.Contains(Application.OpenForms.Cast<Form>(), x => x.Name == "TaskbarNotifier");
			Assert.Empty(Rows("SELECT * FROM MemberInfor WHERE 顾客编号 = 'M100'").Rows);
			Assert.Empty(Rows("SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '00000099'").Rows);
		}

		[Fact]
		public void CardClassWithItsTimesAndATimesCardIssuedFromIt()
		{
			// The one service item, and so the only leaf the discount tree can offer.
			dBo.ExecSQLNonQuery("INSERT INTO ItemInfor (编号, 名称, 大类) VALUES ('I1', '洗剪吹', '美发')");
			main.openCardClassSetting();
			var f = Shown<fmCardClassSetting>();
			Find<EditBox>(f, "tb_Name").Text = "十次卡";
			Find<Janus.Windows.EditControls.UIComboBox>(f, "cb_Type").Text = "次卡";
			Find<NumericEditBox>(f, "tb_Money").Text = "300";
			Dialogs.Reset();
			Click(f, "btnSave");
			Assert.Equal("次卡", Rows("SELECT 类型 FROM ConsumptionCardClass WHERE 类别名称 = '十次卡'").Rows[0][0]);
			// Two classes: the seeded 金卡 and the new 十次卡.
			Assert.Equal(2, csBasicConfig.dtCardClass.Rows.Count);

			// Moves the current row to the new class before the MouseUp handler loads it into the
			// form.
			f.BindingContext[csBasicConfig.dtCardClass].Position = 1;
			Handler(f, "gridEX1_MouseUp");
			// Scripts the detail dialog that btnDetail opens. It picks the leaf three levels down
			// (洗剪吹 here), sets 10 times and adds it. It then clears the handler so later dialogs
			// are not caught. Save is posted through BeginInvoke so it runs inside the dialog's
			// own message loop.
			Dialogs.Handle = d =>
			{
				var tree = Find<TreeView>(d, "myTree");
				tree.SelectedNode = tree.Nodes[0].Nodes[0].Nodes[0];
				Find<NumericEditBox>(d, "tb_Times").Text = "10";
				Click(d, "btn_Add");
				Dialogs.Handle = null;
				d.BeginInvoke((Action)(() => Click(d, "btnSave")));
				return true;
			};
			Click(f, "btnDetail");
			Assert.Equal(10, Convert.ToInt32(Rows("SELECT 次数 FROM CardDiscount WHERE 卡级 = '十次卡' AND 名称 = '洗剪吹'").Rows[0][0]));

			main.openCardRegister("M001");
			var r = Shown<fmCardRegister>();
			Choose(r, "mcc_CardClass", "十次卡");
			Swipe(r, "C0000001");
			Dialogs.Reset();
			Click(r, "btnSave");
			DataRow times = Rows("SELECT * FROM CardTimes WHERE 卡号 = 'C0000001'").Rows[0];
			Assert.Equal("洗剪吹", times["名称"]);
			Assert.Equal(10, Convert.ToInt32(times["次数"]));
			// A times card is issued with a zero balance; its value lies in the CardTimes rows.
			Assert.Equal(0.0, Convert.ToDouble(Rows("SELECT 余额 FROM ConsumptionCardInfor WHERE 卡号 = 'C0000001'").Rows[0][0]));
		}
	}
}
