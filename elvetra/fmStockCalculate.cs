/*
 * Records a stock count for one product in one warehouse. The product and warehouse chosen on
 * screen drive dispStock, which reads the book quantity from StockLeft and presets the counted
 * quantity to it. SelectProductRow is the single path that sets the product fields, used both at
 * load and by the product picker. On save the stored stock row is read again, the difference is
 * inserted into StockCalculateRecord and StockLeft is set to the counted quantity, with both
 * statements run in one transaction.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 盘点单录入：录入某产品在某仓库的实盘数量，盈亏记入StockCalculateRecord，库存改为实盘数量
	/// </summary>
	public class fmStockCalculate : fmBaseForm
	{
		/// <summary>
		/// ml supplies the warehouse filter, the default warehouse, number parsing through
		/// stringToSingle and the user enter, operate and out log calls.
		/// </summary>
		private csMakeLog ml = new csMakeLog();
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private fmStockInforFind fatherForm;
		/// <summary>
		/// Null or empty means no product is chosen, and save refuses in that case; the constructor
		/// sets it and SelectProductRow replaces it.
		/// </summary>
		private string strProductNumber;
		private string strProductName;
		/// <summary>
		/// Kept as text and parsed only at save to price the difference at the sale price; it is
		/// "0" when no product is chosen.
		/// </summary>
		private string strSalePrice;
		/// <summary>
		/// Read only at load as the starting warehouse; null or empty falls back to
		/// ml.sDefaultStock.
		/// </summary>
		private string strStock;

		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label lb_Stock;
		private Janus.Windows.GridEX.EditControls.EditBox tb_ProductSelect;
		private Janus.Windows.EditControls.UIComboBox cb_Stock;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Count;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Operator;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_Date;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="f">库存信息查询窗体，保存后刷新它（可为null）</param>
		/// <param name="strNumber">盘点的产品编号（可为空串，在窗体中选择）</param>
		/// <param name="strStockName">盘点的仓库</param>
		public fmStockCalculate(fmStockInforFind f, string strNumber, string strStockName)
		{
			InitializeComponent();
			fatherForm = f;
			strProductNumber = strNumber;
			strStock = strStockName;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.lb_Stock = new System.Windows.Forms.Label();
			this.tb_ProductSelect = new Janus.Windows.GridEX.EditControls.EditBox();
			this.cb_Stock = new Janus.Windows.EditControls.UIComboBox();
			this.tb_Count = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Operator = new Janus.Windows.GridEX.EditControls.EditBox();
			this.dt_Date = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(16, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(72, 17);
			this.label1.Text = "盘点产品：";
			// 
			// tb_ProductSelect
			// 
			this.tb_ProductSelect.Location = new System.Drawing.Point(96, 16);
			this.tb_ProductSelect.Name = "tb_ProductSelect";
			this.tb_ProductSelect.ReadOnly = true;
			this.tb_ProductSelect.Size = new System.Drawing.Size(200, 21);
			this.tb_ProductSelect.TabIndex = 0;
			this.tb_ProductSelect.Click += new System.EventHandler(this.tb_ProductSelect_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(16, 52);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(72, 17);
			this.label2.Text = "仓    库：";
			// 
			// cb_Stock
			// 
			this.cb_Stock.Location = new System.Drawing.Point(96, 48);
			this.cb_Stock.Name = "cb_Stock";
			this.cb_Stock.Size = new System.Drawing.Size(200, 21);
			this.cb_Stock.TabIndex = 1;
			this.cb_Stock.SelectedIndexChanged += new System.EventHandler(this.cb_Stock_SelectedIndexChanged);
			// 
			// label3
			// 
			this.label3.Location = new System.Drawing.Point(16, 84);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(72, 17);
			this.label3.Text = "帐面数量：";
			// 
			// lb_Stock
			// 
			this.lb_Stock.Location = new System.Drawing.Point(96, 84);
			this.lb_Stock.Name = "lb_Stock";
			this.lb_Stock.Size = new System.Drawing.Size(200, 17);
			this.lb_Stock.Text = "0";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(16, 116);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 17);
			this.label4.Text = "实盘数量：";
			// 
			// tb_Count
			// 
			this.tb_Count.Location = new System.Drawing.Point(96, 112);
			this.tb_Count.Name = "tb_Count";
			this.tb_Count.Size = new System.Drawing.Size(200, 21);
			this.tb_Count.TabIndex = 2;
			this.tb_Count.Text = "0";
			// 
			// label5
			// 
			this.label5.Location = new System.Drawing.Point(16, 148);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(72, 17);
			this.label5.Text = "经 办 人：";
			// 
			// tb_Operator
			// 
			this.tb_Operator.Location = new System.Drawing.Point(96, 144);
			this.tb_Operator.Name = "tb_Operator";
			this.tb_Operator.Size = new System.Drawing.Size(200, 21);
			this.tb_Operator.TabIndex = 3;
			// 
			// label6
			// 
			this.label6.Location = new System.Drawing.Point(16, 180);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 17);
			this.label6.Text = "盘点日期：";
			// 
			// dt_Date
			// 
			this.dt_Date.Location = new System.Drawing.Point(96, 176);
			this.dt_Date.Name = "dt_Date";
			this.dt_Date.Size = new System.Drawing.Size(200, 21);
			this.dt_Date.TabIndex = 4;
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(16, 212);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 17);
			this.label7.Text = "备    注：";
			// 
			// tb_Memo
			// 
			this.tb_Memo.Location = new System.Drawing.Point(96, 208);
			this.tb_Memo.MaxLength = 255;
			this.tb_Memo.Name = "tb_Memo";
			this.tb_Memo.Size = new System.Drawing.Size(200, 21);
			this.tb_Memo.TabIndex = 5;
			// 
			// btnSave
			// 
			this.btnSave.Location = new System.Drawing.Point(96, 248);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(88, 28);
			this.btnSave.TabIndex = 6;
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(208, 248);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 28);
			this.btnExit.TabIndex = 7;
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// fmStockCalculate
			// 
			this.ClientSize = new System.Drawing.Size(320, 292);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.tb_ProductSelect);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.cb_Stock);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.lb_Stock);
			this.Controls.Add(this.label4);
			this.Controls.Add(this.tb_Count);
			this.Controls.Add(this.label5);
			this.Controls.Add(this.tb_Operator);
			this.Controls.Add(this.label6);
			this.Controls.Add(this.dt_Date);
			this.Controls.Add(this.label7);
			this.Controls.Add(this.tb_Memo);
			this.Controls.Add(this.btnSave);
			this.Controls.Add(this.btnExit);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.Name = "fmStockCalculate";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.fmStockCalculate_Load);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Doubles single quotes so a value can sit inside a quoted SQL literal, e.g. a'b becomes
		/// a''b; null becomes an empty string.
		/// </summary>
		private static string SqlText(string strValue)
		{
			return strValue == null ? "" : strValue.Replace("'", "''");
		}

		/// <summary>
		/// Rounds to 8 decimals and formats with the invariant culture, so the SQL gets "1.5" and
		/// not "1,5" under a comma-decimal culture.
		/// </summary>
		private static string SqlNumber(double dValue)
		{
			return Math.Round(dValue, 8).ToString(CultureInfo.InvariantCulture);
		}

		private void fmStockCalculate_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmStockCalculate_Text;
			ml.userEnter(csBasicConfig.fmStockCalculate_Text);

			cb_Stock.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='仓库信息'");
			cb_Stock.DisplayMember = "名称";
			cb_Stock.Text = (strStock == null || strStock == "") ? ml.sDefaultStock : strStock;
			//指定了仓库或操作员只管自己的仓库时，不能改仓库
			if (csBasicConfig.strUserStock != "所有")
				cb_Stock.Text = csBasicConfig.strUserStock;
			// The warehouse is locked when the user manages only their own warehouse or when the
			// query form opened this window, so the count stays on the warehouse that was passed
			// in.
			if (csBasicConfig.strUserStock != "所有" || fatherForm != null)
				cb_Stock.Enabled = false;

			tb_Operator.Text = csBasicConfig.strUserName;
			dt_Date.Value = DateTime.Now;

			// An unknown or empty product number matches no row, so SelectProductRow gets null and
			// clears the product fields.
			DataRow[] drs = csBasicConfig.dtProductInfor.Select("产品编号 ='" + SqlText(strProductNumber) + "'");
			SelectProductRow(drs.Length > 0 ? drs[0] : null);
		}

		//选择盘点产品
		private void tb_ProductSelect_Click(object sender, System.EventArgs e)
		{
			fmProductItemSelect fmSelect = new fmProductItemSelect();
			// The picker returns its row through this event, so a picked product takes the same
			// path as the one given at load.
			fmSelect.eventSendItemInfor += new elvetra.fmProductItemSelect.SendItemInfor(SelectProductRow);
			fmSelect.ShowDialog(this);
		}

		private void SelectProductRow(DataRow drItem)
		{
			if (drItem != null)
			{
				strProductNumber = drItem["产品编号"].ToString();
				strProductName = drItem["产品名称"].ToString();
				strSalePrice = drItem["销售价"].ToString();
				tb_ProductSelect.Text = strProductName;
			}
			else
			{
				strProductNumber = "";
				strProductName = "";
				strSalePrice = "0";
				tb_ProductSelect.Text = "";
			}
			dispStock();
		}

		private void cb_Stock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			dispStock();
		}

		/// <summary>
		/// 取该产品在该仓库的库存（数量、单价），没有库存记录时为null
		/// </summary>
		private DataRow getStockRow()
		{
			// Only the first matching row is used.
			string SQLText = "SELECT 数量, 单价 FROM StockLeft WHERE 仓库 ='" + SqlText(cb_Stock.Text) + "' AND 产品编号 ='" + SqlText(strProductNumber) + "'";
			DataTable dt = dBo.ExecSQLQuery(SQLText);
			return dt != null && dt.Rows.Count > 0 ? dt.Rows[0] : null;
		}

		//显示帐面数量，实盘数量默认与之相同
		private void dispStock()
		{
			DataRow dr = getStockRow();
			// With no stock row the book quantity shows 0.
			lb_Stock.Text = dr == null ? "0" : ml.stringToSingle(dr["数量"].ToString()).ToString();
			// Presetting the counted quantity to the book quantity means saving without changes
			// gives a difference of 0.
			tb_Count.Text = lb_Stock.Text;
		}

		//保存：盈亏数量和金额记入盘点记录，库存改为实盘数量
		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			if (strProductNumber == null || strProductNumber == "")
			{
				MyMessageBox myMsg = new MyMessageBox("请选择盘点产品！");
				myMsg.ShowDialog();
				return;
			}
			if (cb_Stock.Text == "")
			{
				MyMessageBox myMsg = new MyMessageBox("请选择盘点仓库！");
				myMsg.ShowDialog();
				return;
			}

			// Stock is read again at save instead of taken from the label, so the difference uses
			// the current book quantity.
			DataRow drStock = getStockRow();
			double dOld = drStock == null ? 0 : ml.stringToSingle(drStock["数量"].ToString());
			double dPrice = drStock == null ? 0 : ml.stringToSingle(drStock["单价"].ToString());
			double dCount = ml.stringToSingle(tb_Count.Text);
			// Example: book 10, counted 8, unit price 2.5 and sale price 4 give a difference of
			// -2, amounts of -5 and a sales amount of -8.
			double dDiff = dCount - dOld;

			ArrayList arrList = new ArrayList();
			string SQLText = "INSERT INTO StockCalculateRecord ( 单据号, 产品编号, 产品名称, 数量, 金额, 库存金额, 销售金额, 存放仓库, 经办人, 日期, 备注) VALUES ( '";
			// The document number is "PD" plus the current time down to ten-thousandths of a
			// second.
			SQLText += "PD" + DateTime.Now.ToString("yyyyMMddHHmmssffff") + "','";
			SQLText += SqlText(strProductNumber) + "','";
			SQLText += SqlText(strProductName) + "',";
			SQLText += SqlNumber(dDiff) + ",";
			SQLText += SqlNumber(dDiff * dPrice) + ",";
			SQLText += SqlNumber(dDiff * dPrice) + ",";
			SQLText += SqlNumber(dDiff * ml.stringToSingle(strSalePrice)) + ",'";
			SQLText += SqlText(cb_Stock.Text) + "','";
			SQLText += SqlText(tb_Operator.Text) + "','";
			SQLText += dt_Date.Value.ToString("yyyy-MM-dd HH:mm:ss") + "','";
			SQLText += SqlText(tb_Memo.Text) + "')";
			arrList.Add(SQLText);

			// An existing row keeps its unit price and its amount becomes counted × price, e.g. 8
			// × 2.5 = 20. A missing row is inserted with amount and unit price 0.
			if (drStock != null)
				SQLText = "UPDATE StockLeft SET 数量 = " + SqlNumber(dCount) + ", 金额 = " + SqlNumber(dCount * dPrice)
					+ " WHERE 仓库 ='" + SqlText(cb_Stock.Text) + "' AND 产品编号 ='" + SqlText(strProductNumber) + "'";
			else
				SQLText = "INSERT INTO StockLeft ( 仓库, 产品编号, 数量, 金额, 单价) VALUES ( '" + SqlText(cb_Stock.Text) + "','"
					+ SqlText(strProductNumber) + "'," + SqlNumber(dCount) + ",0,0)";
			arrList.Add(SQLText);

			// A result of 1 means success; on any other result the form stays open so the user can
			// save again.
			if (dBo.TransExecute(arrList) == 1)
			{
				ml.userOperate("盘点产品：" + strProductName + "，仓库：" + cb_Stock.Text + "，帐面" + dOld + "，实盘" + dCount);
				MyMessageBox myMsg = new MyMessageBox("盘点单已保存！");
				myMsg.ShowDialog();
				// The query form is refreshed so it shows the new quantity.
				if (fatherForm != null)
					fatherForm.dataRefresh();
				ml.userOut(csBasicConfig.fmStockCalculate_Text);
				this.Close();
			}
			else
			{
				MyMessageBox myMsg = new MyMessageBox("盘点单保存失败！");
				myMsg.ShowDialog();
			}
		}

		/// <summary>
		/// Logs the user out of this form before closing without saving.
		/// </summary>
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmStockCalculate_Text);
			this.Close();
		}
	}
}
