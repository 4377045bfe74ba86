/*
 * Exercises the product, stock, supplier and service-item screens from a logged-in main window.
 * Each test starts from a rebuilt database seeded with two products, two service items, a second
 * warehouse 分店, a supplier and a customer. FillBill enters bill lines the way a user would:
 * barcode and Return, then quantity, price and add. CheckBill wraps it to open 单据录入, fill and
 * check a bill in one step, returning the bill number. Stock reads quantity and amount from
 * StockLeft, so most inventory checks compare that pair. Answer and PickIn script modal dialogs
 * before the click that opens them, and each test closes every form in its finally block.
 */
using System;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>Products, stock bills, stocktake, suppliers and service items, through fmMain's openXxx and the screens' own controls.</summary>
	public class ProductStockTests
	{
		readonly csDataBaseOperator dBo;

		public ProductStockTests()
		{
			// xUnit builds a new instance for each test, so each one begins from the rebuilt
			// database and these seeds.
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
			// P1 sells at 30 and P2 at 20; these sale prices show up in the stocktake's sales
			// amount.
			dBo.ExecSQLNonQuery("INSERT INTO ProductInfor (产品编号, 产品名称, 拼音码, 产品系列, 销售价, 规格, 单位, 是否积分, 是否零售) VALUES ('P1', '护手霜', 'HSS', '护肤系列', 30, '50ml', '支', -1, -1)");
			dBo.ExecSQLNonQuery("INSERT INTO ProductInfor (产品编号, 产品名称, 拼音码, 产品系列, 销售价, 规格, 单位, 是否积分, 是否零售) VALUES ('P2', '指甲油', 'ZJY', '护肤系列', 20, '10ml', '瓶', -1, -1)");
			dBo.ExecSQLNonQuery("INSERT INTO ItemInfor (编号, 名称, 拼音码, 大类, 单价) VALUES ('S1', '修甲', 'XJ', '美甲', 50)");
			dBo.ExecSQLNonQuery("INSERT INTO ItemInfor (编号, 名称, 拼音码, 大类, 单价) VALUES ('S2', '洗发', 'XF', '美发', 20)");
			// Registers 分店 as a warehouse, the target of the transfer bills.
			dBo.ExecSQLNonQuery("INSERT INTO OtherInfor (名称, 类别) VALUES ('分店', '仓库信息')");
			// 供应商甲 is the purchase partner; 客户乙 takes out-bills and returns.
			dBo.ExecSQLNonQuery("INSERT INTO SupplierInfor (往来单位编号, 往来单位名称, 类型) VALUES ('G1', '供应商甲', '供应商')");
			dBo.ExecSQLNonQuery("INSERT INTO SupplierInfor (往来单位编号, 往来单位名称, 类型) VALUES ('K1', '客户乙', '客户')");
		}

		static DataGridView Dgv(Control grid)
		{
			// The grid control is expected to wrap exactly one DataGridView child; Single throws
			// if there are none or several.
			return grid.Controls.OfType<DataGridView>().Single();
		}

		/// <summary>The user clicks the grid row showing the text: it becomes current and the grid's MouseUp runs.</summary>
		static void ClickRow(Control grid, string text)
		{
			var dgv = Dgv(grid);
			// Matches through text.Equals(cell value), so only string values match: a cell holding
			// the number 10 is not found by "10". The first matching row is taken.
			DataGridViewRow row = dgv.Rows.Cast<DataGridViewRow>().First(r => r.Cells.Cast<DataGridViewCell>().Any(c => text.Equals(c.Value)));
			// Uses the first visible cell because DataGridView refuses an invisible cell as
			// CurrentCell.
			dgv.CurrentCell = row.Cells.Cast<DataGridViewCell>().First(c => c.Visible);
			// Calls the protected OnMouseUp with a left click at 0,0, so the screen's MouseUp
			// handler reads the row just made current.
			Raise(grid, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
		}

		static T Child<T>(fmMain main) where T : Form
		{
			// The newest owned form of type T, taken as the screen just opened.
			return main.OwnedForms.OfType<T>().Last();
		}

		DataTable Rows(string sql)
		{
			return dBo.ExecSQLQuery(sql);
		}

		float[] Stock(string stock, string product)
		{
			DataTable dt = Rows("SELECT 数量, 金额 FROM StockLeft WHERE 仓库 = '" + stock + "' AND 产品编号 = '" + product + "'");
			// A product with no StockLeft row counts as {0, 0}, so tests compare a full pair
			// whether the row is missing or zeroed.
			return dt.Rows.Count == 0 ? new float[] { 0, 0 } : new[] { Convert.ToSingle(dt.Rows[0]["数量"]), Convert.ToSingle(dt.Rows[0]["金额"]) };
		}

		/// <summary>Fills a bill on fmProductBillRecord: type, partner, and one line per (product, quantity, price).</summary>
		static void FillBill(fmProductBillRecord f, string type, string partner, params object[] lines)
		{
			Find<Janus.Windows.EditControls.UIComboBox>(f, "cb_Type").Text = type;
			// A null partner leaves the field alone. A transfer bill takes the target warehouse in
			// cb_OutStock, and other types take mcc_Supplier. An empty string is still written,
			// clearing the field.
			if (partner != null) Find<Control>(f, type == "调拨单" ? "cb_OutStock" : "mcc_Supplier").Text = partner;
			// Lines come in threes (product code, quantity, price); a count that is not a multiple
			// of three runs past the end of the array.
			for (int i = 0; i < lines.Length; i += 3)
			{
				var bar = Find<TextBox>(f, "tb_BarCode");
				bar.Text = (string)lines[i];
				// Pressing Return in the barcode box is what loads the product for the line.
				Raise(bar, "OnKeyDown", new KeyEventArgs(Keys.Return));
				Find<TextBox>(f, "tb_Times").Text = lines[i + 1].ToString();
				Find<TextBox>(f, "tb_Price").Text = lines[i + 2].ToString();
				Click(f, "btn_Add");
			}
		}

		/// <summary>Opens 单据录入 from the main window, fills a bill and 验收 it (no print, no further bill).</summary>
		static string CheckBill(fmMain main, string type, string partner, params object[] lines)
		{
			main.openProductBillRecord();
			var f = Child<fmProductBillRecord>(main);
			FillBill(f, type, partner, lines);
			// The number is read before the click, since callers look up the bill rows by it
			// afterwards.
			string no = Find<TextBox>(f, "lb_BillNumber").Text;
			Dialogs.Reset(0);
			Click(f, "btnNew");
			// On failure, every recorded dialog text is shown in the assertion message.
			Assert.True(Dialogs.Said("单据已验收"), string.Join("|", Dialogs.Messages));
			return no;
		}

		[Fact]
		public void AddProductWithPhotoAndItsSeries()
		{
			fmMain main = Login();
			try
			{
				main.openProductInforSetting();
				var f = Child<fmProductInforSetting>(main);
				Find<TextBox>(f, "tb_Number").Text = "P9";
				Find<TextBox>(f, "tb_Name").Text = "卸甲水";
				// a new series through 系列 (其他信息设置), then chosen in the list
				Answer<fmOtherInforSetting>(o =>
				{
					Find<TextBox>(o, "tb_Name").Text = "彩妆系列";
					Click(o, "btn_Add");
					Click(o, "btn_Close");
				});
				// Clicking this label opens the series dialog, which the Answer call above has
				// already scripted.
				Raise(Find<Label>(f, "label28"), "OnClick", EventArgs.Empty);
				Choose(f, "mcc_Series", "彩妆系列");
				Find<TextBox>(f, "tb_SalePrice").Text = "45";
				// A blank 40×30 bitmap serves as the photo; the save must store it as a byte array
				// longer than 10.
				Find<PictureBox>(f, "pictureBox1").Image = new Bitmap(40, 30);
				Dialogs.Reset();
				Click(f, "btnSave");
				Assert.True(Dialogs.Said("您输入的数据已经保存"));
				DataTable dt = Rows("SELECT * FROM ProductInfor WHERE 产品编号 = 'P9'");
				Assert.Equal("卸甲水", dt.Rows[0]["产品名称"]);
				// The initials of 卸甲水 (XJS) are derived on save.
				Assert.Equal("XJS", dt.Rows[0]["拼音码"]);
				Assert.Equal("彩妆系列", dt.Rows[0]["产品系列"]);
				Assert.Equal(45f, Convert.ToSingle(dt.Rows[0]["销售价"]));
				Assert.True(((byte[])dt.Rows[0]["照片"]).Length > 10);
				// The cached product table must also gain the new product.
				Assert.Contains(csBasicConfig.dtProductInfor.Rows.Cast<DataRow>(), r => r["产品编号"].ToString() == "P9");

				// the same number again is refused
				Find<TextBox>(f, "tb_Number").Text = "P9";
				Find<TextBox>(f, "tb_Name").Text = "另一个";
				Dialogs.Reset();
				Click(f, "btnSave");
				Assert.True(Dialogs.Said("您输入的产品编号已经存在"));
				Assert.Single(Rows("SELECT * FROM ProductInfor WHERE 产品编号 = 'P9'").Rows);

				// the saved photo comes back when the row is chosen
				var grid = Find<Control>(f, "gridEX1");
				// Selecting the saved row reloads the form, including its photo.
				ClickRow(grid, "P9");
				Assert.Equal("卸甲水", Find<TextBox>(f, "tb_Name").Text);
				Assert.NotNull(Find<PictureBox>(f, "pictureBox1").Image);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void PurchaseRaisesStockAndOutBillLowersIt()
		{
			fmMain main = Login();
			try
			{
				// P1 10 at 12 = 120 and P2 5 at 8 = 40 enter 总店.
				string buy = CheckBill(main, "采购单", "供应商甲", "P1", 10, 12, "P2", 5, 8);
				Assert.Equal("验收", Rows("SELECT 状态 FROM ProductBill WHERE 单据号 = '" + buy + "'").Rows[0][0]);
				Assert.Equal(2, Rows("SELECT * FROM ProductBillDetail WHERE 单据号 = '" + buy + "'").Rows.Count);
				Assert.Equal(new float[] { 10, 120 }, Stock("总店", "P1"));
				Assert.Equal(new float[] { 5, 40 }, Stock("总店", "P2"));

				CheckBill(main, "出库单", "客户乙", "P1", 4, 30);
				// Selling 4 leaves 6 worth 72 = 6 × 12, so stock leaves at its cost 12, not the
				// sale price 30.
				Assert.Equal(new float[] { 6, 72 }, Stock("总店", "P1"));

				CheckBill(main, "调拨单", "分店", "P1", 2, 30);
				// The transfer moves 2 units at cost: 总店 drops to 4 and 48, and 分店 gets 2 and 24.
				Assert.Equal(new float[] { 4, 48 }, Stock("总店", "P1"));
				Assert.Equal(new float[] { 2, 24 }, Stock("分店", "P1"));

				// returns and use: a customer's return comes back at stock cost, not at its refund price
				CheckBill(main, "客户退货单", "客户乙", "P1", 1, 30);
				// The returned unit comes back at cost 12: 5 and 60.
				Assert.Equal(new float[] { 5, 60 }, Stock("总店", "P1"));
				CheckBill(main, "内耗单", null, "P2", 1, 0);
				// Internal use at price 0 still takes the unit off at its cost 8: 4 and 32.
				Assert.Equal(new float[] { 4, 32 }, Stock("总店", "P2"));
			}
			finally { CloseAll(); }
		}

		/// <summary>Answers the first modal form of type T with fill, run from that form's own message loop (so that
		/// the dialogs it opens in turn are answered as usual); a failure in fill is recorded and closes the form.</summary>
		static void Answer<T>(Action<T> fill) where T : Form
		{
			// Makes sure fill runs only for the first form of type T; later forms of that type get
			// true without fill.
			bool done = false;
			Dialogs.Handle = form =>
			{
				// Forms of other types return false, leaving them to the Dialogs hook's usual
				// answer.
				if (!(form is T)) return false;
				if (done) return true;
				done = true;
				// BeginInvoke posts fill to the form's message queue, so it runs once the modal
				// loop is pumping and its own dialogs are caught as usual.
				form.BeginInvoke(new Action(() =>
				{
					try { fill((T)form); }
					catch (Exception e) { Dialogs.Messages.Add("failed in " + form.Name + ": " + e); form.Close(); }
				}));
				return true;
			};
		}

		[Fact]
		public void StocktakeFromStockFindSetsTheCountedStock()
		{
			fmMain main = Login();
			try
			{
				CheckBill(main, "采购单", "供应商甲", "P1", 10, 12);
				main.openStockInforFind();
				var f = Child<fmStockInforFind>(main);
				Click(f, "btn_Find");
				var grid = Find<Control>(f, "gridEX1");
				ClickRow(grid, "P1");
				Dialogs.Reset();
				// Registered before the click, since btnSave is what opens fmStockCalculate here.
				Answer<fmStockCalculate>(c =>
				{
					// The counted screen shows the booked stock of 10 from the purchase.
					Assert.Equal("10", Find<Label>(c, "lb_Stock").Text);
					Find<TextBox>(c, "tb_Count").Text = "7";
					Click(c, "btnSave");
				});
				Click(f, "btnSave");
				Assert.True(Dialogs.Said("盘点单已保存"), string.Join("|", Dialogs.Messages));
				// The counted 7 is valued at the stock cost 12, giving 84.
				Assert.Equal(new float[] { 7, 84 }, Stock("总店", "P1"));
				DataRow r = Rows("SELECT * FROM StockCalculateRecord").Rows.Cast<DataRow>().Single();
				Assert.Equal("P1", r["产品编号"]);
				// The record holds the difference: 7 − 10 = −3 units, −3 × 12 = −36 at cost and −3
				// × 30 = −90 at sale price.
				Assert.Equal(-3f, Convert.ToSingle(r["数量"]));
				Assert.Equal(-36f, Convert.ToSingle(r["金额"]));
				Assert.Equal(-90f, Convert.ToSingle(r["销售金额"]));
				Assert.Equal("总店", r["存放仓库"]);
				// the stock find shows the new count
				Assert.Contains(Dgv(grid).Rows.Cast<DataGridViewRow>(), x => x.Cells.Cast<DataGridViewCell>().Any(c => "7".Equals(c.FormattedValue)));

				// 盘点单查询 finds it and prints it
				var q = Open<fmStockCalculateFind>(main, "盘点单查询");
				Click(q, "btn_Find");
				Assert.Equal(-3f, Convert.ToSingle(Shown(Find<Control>(q, "gridEX1")).Rows.Cast<DataRow>().Single()["数量"]));
				Dialogs.Reset();
				Click(q, "btnNew");
				Assert.True(Dialogs.Said("单据打印"));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void StocktakeFromTheMenuPicksTheProduct()
		{
			fmMain main = Login();
			try
			{
				main.openStockCalculate();
				var f = Child<fmStockCalculate>(main);
				Dialogs.Reset();
				// Saving with no product chosen is refused and writes nothing.
				Click(f, "btnSave");
				Assert.True(Dialogs.Said("请选择盘点产品"));
				Assert.Empty(Rows("SELECT * FROM StockCalculateRecord").Rows);

				// ZJY is 指甲油's letter code; the picker is scripted before the click on
				// tb_ProductSelect opens it.
				PickIn<fmProductItemSelect>("ZJY");
				Raise(Find<TextBox>(f, "tb_ProductSelect"), "OnClick", EventArgs.Empty);
				Assert.Equal("指甲油", Find<TextBox>(f, "tb_ProductSelect").Text);
				// P2 has never been bought, so its booked stock is 0.
				Assert.Equal("0", Find<Label>(f, "lb_Stock").Text);
				Find<TextBox>(f, "tb_Count").Text = "4";
				Dialogs.Reset();
				Click(f, "btnSave");
				Assert.True(Dialogs.Said("盘点单已保存"), string.Join("|", Dialogs.Messages));
				Assert.Equal(4f, Stock("总店", "P2")[0]);
				// Counting 4 against 0 records a difference of +4.
				Assert.Equal(4f, Convert.ToSingle(Rows("SELECT 数量 FROM StockCalculateRecord WHERE 产品编号 = 'P2'").Rows[0][0]));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void RedReversalUndoesACheckedBillUnlessItsStockIsGone()
		{
			fmMain main = Login();
			try
			{
				// P1 is bought and left untouched, while P2 is bought 5 and sold 3, leaving 2.
				string buy = CheckBill(main, "采购单", "供应商甲", "P1", 10, 12);
				string buy2 = CheckBill(main, "采购单", "供应商甲", "P2", 5, 8);
				CheckBill(main, "出库单", "客户乙", "P2", 3, 20);
				main.openProductBillFind();
				var f = Child<fmProductBillFind>(main);
				var grid = Find<Control>(f, "gridEX1");

				// P2 has 2 left of the 5 bought: no reversal
				ClickRow(grid, buy2);
				Dialogs.Reset();
				Click(f, "uiButton1");
				// Reversing P2's purchase would take 5 from a stock of 2, so it is refused.
				Assert.True(Dialogs.Said("库存不足，请检查库存"));
				Assert.Equal(new float[] { 2, 16 }, Stock("总店", "P2"));
				Assert.Equal("验收", Rows("SELECT 状态 FROM ProductBill WHERE 单据号 = '" + buy2 + "'").Rows[0][0]);

				ClickRow(grid, buy);
				Dialogs.Reset();
				Click(f, "uiButton1");
				Assert.True(Dialogs.Said("单据红冲成功"));
				// All 10 of P1 leave again, so stock returns to {0, 0}.
				Assert.Equal(new float[] { 0, 0 }, Stock("总店", "P1"));
				Assert.Equal("作废", Rows("SELECT 状态 FROM ProductBill WHERE 单据号 = '" + buy + "'").Rows[0][0]);
				// The reversal is a new bill numbered HC + the original number, with status 红冲 and
				// negated values: −(10 × 12) = −120 and quantity −10.
				DataRow hc = Rows("SELECT * FROM ProductBill WHERE 单据号 = 'HC" + buy + "'").Rows[0];
				Assert.Equal("红冲", hc["状态"]);
				Assert.Equal(-120f, Convert.ToSingle(hc["总金额"]));
				Assert.Equal(-10f, Convert.ToSingle(Rows("SELECT 数量 FROM ProductBillDetail WHERE 单据号 = 'HC" + buy + "'").Rows[0][0]));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void BillErrorsAndTheTrialLimit()
		{
			fmMain main = Login();
			try
			{
				// Three P1 in stock for the checks below.
				CheckBill(main, "采购单", "供应商甲", "P1", 3, 12);
				main.openProductBillRecord();
				var f = Child<fmProductBillRecord>(main);

				// more out than in stock: the line is refused
				Dialogs.Reset();
				FillBill(f, "出库单", "客户乙", "P1", 5, 30);
				// Five out against three in stock: the line is refused and never reaches the bill
				// grid.
				Assert.True(Dialogs.Said("产品库存不足"));
				Assert.Empty(((DataTable)Find<Janus.Windows.GridEX.GridEX>(f, "gridEX1").DataSource).Rows);

				// a bill with no lines is neither saved nor checked
				Dialogs.Reset();
				Click(f, "btnNew");
				Assert.True(Dialogs.Said("没有添加所选择产品"));
				Dialogs.Reset();
				Click(f, "btnSave");
				Assert.True(Dialogs.Said("没有添加所选择产品"));
				// The single bill is the purchase checked at the start.
				Assert.Single(Rows("SELECT * FROM ProductBill").Rows);

				// a purchase without its supplier
				FillBill(f, "采购单", "", "P1", 1, 12);
				Dialogs.Reset();
				Click(f, "btnNew");
				Assert.True(Dialogs.Said("往来单位不能为空"));
				Assert.Single(Rows("SELECT * FROM ProductBill").Rows);

				// the trial version checks no more than 50 bills
				for (int i = 0; i < csBasicConfig.iMaxProduct; i++)
					dBo.ExecSQLNonQuery("INSERT INTO ProductBill (单据号, 单据类型, 状态) VALUES ('T" + i + "', '采购单', '验收')");
				Find<Control>(f, "mcc_Supplier").Text = "供应商甲";
				Dialogs.Reset();
				Click(f, "btnNew");
				Assert.Contains(Application.OpenForms.Cast<Form>(), x => x.Name == "TaskbarNotifier");
				// Count is the seeded bills plus the first purchase; the bill just refused is not
				// written.
				Assert.Equal(csBasicConfig.iMaxProduct + 1, Rows("SELECT * FROM ProductBill").Rows.Count);
				// The refused purchase adds nothing to stock, which stays at 3.
				Assert.Equal(3f, Stock("总店", "P1")[0]);
			}
			finally { CloseAll(); }
		}

		/// <summary>
		/// Normalises a Janus grid's DataSource: a DataSet gives its first table, a DataView is
		/// copied with ToTable, and anything else is cast to DataTable.
		/// </summary>
		static DataTable Shown(Control grid)
		{
			object src = ((Janus.Windows.GridEX.GridEX)grid).DataSource;
			if (src is DataSet) return ((DataSet)src).Tables[0];
			if (src is DataView) return ((DataView)src).ToTable();
			return (DataTable)src;
		}

		[Fact]
		public void FindBillsAndCheckASavedOne()
		{
			fmMain main = Login();
			try
			{
				string buy = CheckBill(main, "采购单", "供应商甲", "P1", 10, 12);
				main.openProductBillRecord();
				var r = Child<fmProductBillRecord>(main);
				FillBill(r, "采购单", "供应商甲", "P2", 5, 8);
				string saved = Find<TextBox>(r, "lb_BillNumber").Text;
				Dialogs.Reset(0);
				Click(r, "btnSave");
				Assert.True(Dialogs.Said("单据已保存"));
				Assert.Equal("保存", Rows("SELECT 状态 FROM ProductBill WHERE 单据号 = '" + saved + "'").Rows[0][0]);
				// A bill that is only saved does not touch stock.
				Assert.Equal(0f, Stock("总店", "P2")[0]);

				main.openProductBillFind();
				var f = Child<fmProductBillFind>(main);
				var grid = Find<Control>(f, "gridEX1");
				// Both bills are listed at first: the checked purchase and the saved one.
				Assert.Equal(2, Shown(grid).Rows.Count);
				Find<CheckBox>(f, "chb_Status").Checked = true;
				Find<ComboBox>(f, "cb_Status").Text = "保存";
				Click(f, "btn_Find");
				Assert.Equal(saved, Shown(grid).Rows.Cast<DataRow>().Single()["单据号"]);

				// 打印 shows the bill
				ClickRow(grid, saved);
				Dialogs.Reset();
				Click(f, "btnNew");
				Assert.True(Dialogs.Said("单据打印"));

				// 验收 opens the saved bill in 单据录入, where it is checked
				Click(f, "btnSave");
				var again = Child<fmProductBillRecord>(main);
				Assert.Equal(saved, Find<TextBox>(again, "lb_BillNumber").Text);
				Assert.Single(Shown(Find<Control>(again, "gridEX1")).Rows);
				Dialogs.Reset(0);
				Click(again, "btnNew");
				Assert.True(Dialogs.Said("单据已验收"));
				DataRow bill = Rows("SELECT * FROM ProductBill WHERE 单据号 = '" + saved + "'").Rows[0];
				Assert.Equal("验收", bill["状态"]);
				// The total is 5 × 8 = 40, and checking puts the 5 units into stock at that
				// amount.
				Assert.Equal(40f, Convert.ToSingle(bill["总金额"]));
				Assert.Single(Rows("SELECT * FROM ProductBillDetail WHERE 单据号 = '" + saved + "'").Rows);
				Assert.Equal(new float[] { 5, 40 }, Stock("总店", "P2"));

				// by bill number
				Find<CheckBox>(f, "rb_BillNumber").Checked = true;
				Find<TextBox>(f, "tb_BillNumber").Text = buy;
				Click(f, "btn_Find");
				Assert.Equal(buy, Shown(grid).Rows.Cast<DataRow>().Single()["单据号"]);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void FindStockAndOneProductsChanges()
		{
			fmMain main = Login();
			try
			{
				CheckBill(main, "采购单", "供应商甲", "P1", 10, 12, "P2", 5, 8);
				// 总店 keeps 8 of P1 and 分店 gets 2.
				CheckBill(main, "调拨单", "分店", "P1", 2, 30);
				main.openStockInforFind();
				var f = Child<fmStockInforFind>(main);
				var grid = Find<Control>(f, "gridEX1");
				Find<ComboBox>(f, "cb_Stock").Text = "所有仓库";
				PickIn<fmProductItemSelect>("HSS");
				Raise(Find<TextBox>(f, "tb_ProductSelect"), "OnClick", EventArgs.Empty);
				Click(f, "btn_Find");
				// Sorted by warehouse name so the order is fixed for the comparisons.
				var rows = Shown(grid).Rows.Cast<DataRow>().OrderBy(x => x["仓库"].ToString()).ToList();
				Assert.Equal(new[] { "分店", "总店" }, rows.Select(x => x["仓库"].ToString()));
				Assert.Equal(new[] { 2.0, 8.0 }, rows.Select(x => Convert.ToDouble(x["数量"])));
				// The unit cost shown for 总店 is the purchase price 12.
				Assert.Equal(12.0, Convert.ToDouble(rows[1]["库存单价"]));

				// a double click shows that product's changes
				ClickRow(grid, "总店");
				Raise(grid, "OnDoubleClick", EventArgs.Empty);
				var d = Child<fmStockChangeDetail>(main);
				var dGrid = Find<Control>(d, "gridEX1");
				DataRow p1 = Shown(dGrid).Rows.Cast<DataRow>().Single();
				Assert.Equal("P1", p1["产品编号"]);
				// The column holds decimals, so 10m and 2m are compared rather than ints or
				// doubles.
				Assert.Equal(10m, p1["本期调入数量"]);
				Assert.Equal(2m, p1["本期调出数量"]);
				ClickRow(dGrid, "P1");
				var moves = Shown(Find<Control>(d, "gridEX2")).Rows.Cast<DataRow>().ToList();
				// Sorted, since the order of the two movements is not fixed.
				Assert.Equal(new[] { "调拨单", "采购单" }, moves.Select(x => x["类型"].ToString()).OrderBy(x => x));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void BusinessBillFindShowsTheBillsAndTheirLines()
		{
			// A fixed date format so the inserted text parses the same way in any culture.
			string now = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			// R1 is a 消费 bill with one item line and one product line; R2 is a 充值 bill with no
			// lines.
			dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 顾客姓名, 卡号, 总金额, 应收金额, 现金, 日期, 操作员, 状态, 类型) VALUES ('R1', '张三', 'C1', 80, 80, 80, '" + now + "', 'admin', '已结帐', '消费')");
			dBo.ExecSQLNonQuery("INSERT INTO ReceiptBill (编号, 顾客姓名, 卡号, 总金额, 应收金额, 现金, 日期, 操作员, 状态, 类型) VALUES ('R2', '李四', 'C2', 500, 500, 500, '" + now + "', 'admin', '已结帐', '充值')");
			dBo.ExecSQLNonQuery("INSERT INTO ItemReceiptDetail (单据号, 项目名称, 项目次数, 项目单价, 项目金额, 服务师) VALUES ('R1', '修甲', 1, 50, 50, '小王')");
			dBo.ExecSQLNonQuery("INSERT INTO ProductReceiptDetail (单据号, 产品编号, 产品名称, 产品数量, 产品单价, 产品金额, 仓库) VALUES ('R1', 'P1', '护手霜', 1, 30, 30, '总店')");
			fmMain main = Login();
			try
			{
				main.openBusiBillFind();
				var f = Child<fmBusiBillFind>(main);
				var grid = Find<Control>(f, "gridEX1");
				Assert.Equal(2, Shown(grid).Rows.Count);
				Find<ComboBox>(f, "cb_Type").Text = "消费";
				Click(f, "btn_Find");
				Assert.Equal("R1", Shown(grid).Rows.Cast<DataRow>().Single()["编号"]);
				// The line grids follow the bill now current, R1.
				Assert.Equal("修甲", Shown(Find<Control>(f, "gridItem")).Rows.Cast<DataRow>().Single()["项目名称"]);
				Assert.Equal("护手霜", Shown(Find<Control>(f, "gridProduct")).Rows.Cast<DataRow>().Single()["产品名称"]);

				Find<ComboBox>(f, "cb_Type").Text = "所有";
				Find<TextBox>(f, "tb_Key").Text = "李四";
				Click(f, "btn_Find");
				Assert.Equal("R2", Shown(grid).Rows.Cast<DataRow>().Single()["编号"]);
				// R2 has no item lines, so the item grid is empty.
				Assert.Empty(Shown(Find<Control>(f, "gridItem")).Rows);
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void SupplierAndItsDeposit()
		{
			// Seeds 预付款 as a payment type so the purchase can be paid from the deposit.
			dBo.ExecSQLNonQuery("INSERT INTO OtherInfor (名称, 类别) VALUES ('预付款', '支付方式')");
			fmMain main = Login();
			try
			{
				main.openSupplierInforSetting();
				var f = Child<fmSupplierInforSetting>(main);
				Find<TextBox>(f, "tb_Number").Text = "G9";
				Find<TextBox>(f, "tb_Name").Text = "供应商丙";
				Find<TextBox>(f, "tb_Phone").Text = "057188881234";
				Dialogs.Reset();
				Click(f, "btnSave");
				Assert.True(Dialogs.Said("您输入的数据已经保存"));
				DataRow g = Rows("SELECT * FROM SupplierInfor WHERE 往来单位编号 = 'G9'").Rows[0];
				Assert.Equal("供应商丙", g["往来单位名称"]);
				Assert.Equal("供应商", g["类型"]);
				Assert.Equal("057188881234", g["电话"]);
				Find<TextBox>(f, "tb_Number").Text = "G8";
				Find<TextBox>(f, "tb_Name").Text = "供应商丙";
				Dialogs.Reset();
				Click(f, "btnSave");
				// A new number G8 with an existing name is still refused.
				Assert.True(Dialogs.Said("往来单位名称已经存在"));

				// a deposit paid to it, then a purchase on the deposit
				var d = Open<fmPaySupplierFare>(main, "往来单位定金");
				Find<Control>(d, "mcc_Supplier").Text = "供应商丙";
				// Choosing the partner fills in its type.
				Assert.Equal("供应商", Find<TextBox>(d, "tb_Type").Text);
				Find<TextBox>(d, "tb_Money").Text = "500";
				Dialogs.Reset();
				Click(d, "btnSave");
				Assert.True(Dialogs.Said("定金信息已保存"));
				Assert.Single(Shown(Find<Control>(d, "gridEX1")).Rows);

				main.openProductBillRecord();
				var r = Child<fmProductBillRecord>(main);
				FillBill(r, "采购单", "供应商丙", "P1", 10, 12);
				Find<ComboBox>(r, "cb_PayType").Text = "预付款";
				Dialogs.Reset(0);
				Click(r, "btnNew");
				Assert.True(Dialogs.Said("单据已验收"));

				// Reloads the totals after the purchase.
				Click(d, "btn_FindAll");
				DataRow sum = Shown(Find<Control>(d, "gridEX2")).Rows.Cast<DataRow>().Single();
				Assert.Equal(500.0, Convert.ToDouble(sum["付款"]));
				Assert.Equal(120.0, Convert.ToDouble(sum["采购"]));
				// Deposit 500 less the purchase 10 × 12 = 120 leaves 380.
				Assert.Equal(380.0, Convert.ToDouble(sum["结余"]));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void AddServiceItemAndPickIt()
		{
			fmMain main = Login();
			try
			{
				var f = Open<fmServiceInforSetting>(main, "服务项目设置");
				Find<TextBox>(f, "tb_Number").Text = "S9";
				Find<TextBox>(f, "tb_Name").Text = "美甲彩绘";
				Find<TextBox>(f, "tb_Price").Text = "80";
				Dialogs.Reset();
				Click(f, "btnSave");
				// Saving without a class is refused.
				Assert.True(Dialogs.Said("请选择大类"));
				Choose(f, "mcc_ItemClass", "美容");
				Dialogs.Reset();
				Click(f, "btnSave");
				Assert.True(Dialogs.Said("您输入的数据已经保存"));
				DataRow item = Rows("SELECT * FROM ItemInfor WHERE 编号 = 'S9'").Rows[0];
				Assert.Equal("美甲彩绘", item["名称"]);
				Assert.Equal("MJCH", item["拼音码"]);
				Assert.Equal("美容", item["大类"]);
				Assert.Equal(80f, Convert.ToSingle(item["单价"]));

				// the service picker finds it by its letters and hands back its row
				DataRow got = null;
				// The picker is built directly and its event captures the row it returns. PickIn
				// is scripted before ShowDialog so it answers with the MJCH row.
				var picker = new fmServiceItemSelect();
				picker.eventSendItemInfor += x => got = x;
				PickIn<fmServiceItemSelect>("MJCH");
				picker.ShowDialog(main);
				Assert.Equal("美甲彩绘", got["名称"]);
				Assert.Equal(80f, Convert.ToSingle(got["单价"]));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void StockFlowAndMenuOpenTheScreens()
		{
			fmMain main = Login();
			try
			{
				var flow = Open<fmStockFlow>(main, "产品入库销售流程");
				// Each flow button is expected to open its form as the main window's newest owned
				// form.
				var opened = new[] {
					new { Button = "btnProductInforSetting", Form = typeof(fmProductInforSetting) },
					new { Button = "btnSupplierInforSetting", Form = typeof(fmSupplierInforSetting) },
					new { Button = "btnProductBillRecord", Form = typeof(fmProductBillRecord) },
					new { Button = "btnProductBillFind", Form = typeof(fmProductBillFind) },
					new { Button = "btnStockInforFind", Form = typeof(fmStockInforFind) },
					new { Button = "btnStockCalculate", Form = typeof(fmStockCalculate) },
					new { Button = "btnBusiBillFind", Form = typeof(fmBusiBillFind) } };
				foreach (var o in opened)
				{
					Click(flow, o.Button);
					Assert.IsType(o.Form, main.OwnedForms.Last());
				}
				// The 库存变动明细 menu entry opens the change-detail screen.
				Menu(main, "库存变动明细").PerformClick();
				Assert.IsType<fmStockChangeDetail>(main.OwnedForms.Last());
			}
			finally { CloseAll(); }
		}
	}
}
