/*
 * Queries receipt bills by date range, type and search key and shows the selected bill's details.
 * dataRefresh builds one WHERE clause and applies it to the bill table and, through joins, to both
 * detail tables. It links them with two DataRelations and binds the bill grid. PositionChanged on
 * the bill's currency manager then calls dispDetail, which rebinds the two detail grids to child
 * views of the current row.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 业务单查询：按日期、类型和单号/顾客查询收银单（ReceiptBill），并显示所选单据的项目明细和产品明细
	/// </summary>
	public class fmBusiBillFind : fmBaseForm
	{
		private csMakeLog ml = new csMakeLog();
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private DataSet tmpDataSet;
		/// <summary>
		/// Currency manager of ReceiptBill in the current tmpDataSet; it is replaced on every
		/// query.
		/// </summary>
		private BindingManagerBase myBind;

		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		private Janus.Windows.EditControls.UIComboBox cb_Type;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Key;
		private Janus.Windows.EditControls.UIButton btn_Find;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.GridEX.GridEX gridEX1;
		private Janus.Windows.GridEX.GridEX gridItem;
		private Janus.Windows.GridEX.GridEX gridProduct;
		private System.Windows.Forms.Splitter splitter1;
		private System.ComponentModel.Container components = null;

		public fmBusiBillFind()
		{
			InitializeComponent();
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
		/// <summary>
		/// 表格版面：各列的标题即数据列名
		/// </summary>
		private static Janus.Windows.GridEX.GridEXLayout layout(string strKey, string[] arrColumn, string strSum)
		{
			string str = "<GridEXLayoutData><RootTable><Caption>" + strKey + "</Caption><Columns Collection=\"true\">";
			for (int i = 0; i < arrColumn.Length; i++)
			{
				str += "<Column" + i + " ID=\"" + arrColumn[i] + "\">";
				// Commas around both sides make the match whole-name: column 金额 is not summed for
				// the list 总金额,现金 because ",金额," is not found in ",总金额,现金,".
				if (("," + strSum + ",").IndexOf("," + arrColumn[i] + ",") >= 0)
					str += "<AggregateFunction>Sum</AggregateFunction><TotalFormatString>f</TotalFormatString>";
				str += "<Caption>" + arrColumn[i] + "</Caption><DataMember>" + arrColumn[i] + "</DataMember><Key>" + arrColumn[i]
					+ "</Key><Position>" + i + "</Position></Column" + i + ">";
			}
			str += "</Columns><GroupCondition ID=\"\" /><Key>" + strKey + "</Key><TotalRow>True</TotalRow></RootTable></GridEXLayoutData>";
			Janus.Windows.GridEX.GridEXLayout l = new Janus.Windows.GridEX.GridEXLayout();
			l.LayoutString = str;
			return l;
		}

		private void InitializeComponent()
		{
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem5 = new Janus.Windows.EditControls.UIComboBoxItem();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.cb_Type = new Janus.Windows.EditControls.UIComboBox();
			this.tb_Key = new Janus.Windows.GridEX.EditControls.EditBox();
			this.btn_Find = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.gridItem = new Janus.Windows.GridEX.GridEX();
			this.gridProduct = new Janus.Windows.GridEX.GridEX();
			this.splitter1 = new System.Windows.Forms.Splitter();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItem)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProduct)).BeginInit();
			this.SuspendLayout();
			// 
			// uiGroupBox1：查询条件
			// 
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Controls.Add(this.dt_From);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this.dt_To);
			this.uiGroupBox1.Controls.Add(this.label3);
			this.uiGroupBox1.Controls.Add(this.cb_Type);
			this.uiGroupBox1.Controls.Add(this.label4);
			this.uiGroupBox1.Controls.Add(this.tb_Key);
			this.uiGroupBox1.Controls.Add(this.btn_Find);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(900, 48);
			this.uiGroupBox1.TabIndex = 0;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			this.label1.Location = new System.Drawing.Point(8, 18);
			this.label1.Size = new System.Drawing.Size(56, 17);
			this.label1.Text = "日期从：";
			this.dt_From.Location = new System.Drawing.Point(64, 14);
			this.dt_From.Name = "dt_From";
			this.dt_From.Size = new System.Drawing.Size(112, 21);
			this.label2.Location = new System.Drawing.Point(180, 18);
			this.label2.Size = new System.Drawing.Size(28, 17);
			this.label2.Text = "到：";
			this.dt_To.Location = new System.Drawing.Point(208, 14);
			this.dt_To.Name = "dt_To";
			this.dt_To.Size = new System.Drawing.Size(112, 21);
			this.label3.Location = new System.Drawing.Point(332, 18);
			this.label3.Size = new System.Drawing.Size(44, 17);
			this.label3.Text = "类型：";
			uiComboBoxItem1.Text = "所有";
			uiComboBoxItem1.Value = "所有";
			uiComboBoxItem2.Text = "消费";
			uiComboBoxItem2.Value = "消费";
			uiComboBoxItem3.Text = "发卡";
			uiComboBoxItem3.Value = "发卡";
			uiComboBoxItem4.Text = "充值";
			uiComboBoxItem4.Value = "充值";
			uiComboBoxItem5.Text = "还款";
			uiComboBoxItem5.Value = "还款";
			this.cb_Type.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] { uiComboBoxItem1, uiComboBoxItem2, uiComboBoxItem3, uiComboBoxItem4, uiComboBoxItem5 });
			this.cb_Type.Location = new System.Drawing.Point(376, 14);
			this.cb_Type.Name = "cb_Type";
			this.cb_Type.Size = new System.Drawing.Size(72, 21);
			this.cb_Type.Text = "所有";
			this.label4.Location = new System.Drawing.Point(456, 18);
			this.label4.Size = new System.Drawing.Size(100, 17);
			this.label4.Text = "单号/顾客/卡号：";
			this.tb_Key.Location = new System.Drawing.Point(556, 14);
			this.tb_Key.Name = "tb_Key";
			this.tb_Key.Size = new System.Drawing.Size(120, 21);
			this.btn_Find.Location = new System.Drawing.Point(688, 12);
			this.btn_Find.Name = "btn_Find";
			this.btn_Find.Size = new System.Drawing.Size(88, 26);
			this.btn_Find.Text = "查 询(&F)";
			this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
			this.btnExit.Location = new System.Drawing.Point(784, 12);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(88, 26);
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// gridEX1：收银单
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX1.DesignTimeLayout = layout("ReceiptBill", new string[] { "编号", "类型", "顾客编号", "顾客姓名", "卡号", "总金额", "应收金额",
				"现金", "会员卡", "银行卡", "欠款", "免单", "日期", "操作员", "状态", "备注" }, "总金额,应收金额,现金,会员卡,银行卡,欠款,免单");
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.TabIndex = 1;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// uiGroupBox2：所选单据的明细
			// 
			this.uiGroupBox2.Controls.Add(this.gridProduct);
			this.uiGroupBox2.Controls.Add(this.splitter1);
			this.uiGroupBox2.Controls.Add(this.gridItem);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(900, 200);
			this.uiGroupBox2.TabIndex = 2;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			this.gridItem.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridItem.DesignTimeLayout = layout("ItemReceiptDetail", new string[] { "项目名称", "项目次数", "项目单价", "项目折扣", "项目金额",
				"其他支付", "其他金额", "服务师", "助理", "第二助理", "第三助理", "第四助理" }, "项目次数,项目金额,其他金额");
			this.gridItem.Dock = System.Windows.Forms.DockStyle.Left;
			this.gridItem.GroupByBoxVisible = false;
			this.gridItem.Name = "gridItem";
			this.gridItem.Size = new System.Drawing.Size(450, 200);
			this.gridItem.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.splitter1.Dock = System.Windows.Forms.DockStyle.Left;
			this.splitter1.Name = "splitter1";
			this.gridProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridProduct.DesignTimeLayout = layout("ProductReceiptDetail", new string[] { "产品编号", "产品名称", "产品数量", "产品单价", "产品折扣",
				"产品金额", "其他支付", "其他金额", "仓库", "销售员1", "销售员2" }, "产品数量,产品金额,其他金额");
			this.gridProduct.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridProduct.GroupByBoxVisible = false;
			this.gridProduct.Name = "gridProduct";
			this.gridProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// fmBusiBillFind
			// 
			this.ClientSize = new System.Drawing.Size(900, 560);
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmBusiBillFind";
			this.Load += new System.EventHandler(this.fmBusiBillFind_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridItem)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridProduct)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion

		private static string SqlText(string strValue)
		{
			// Doubles each single quote so the value stays one quoted SQL literal; null becomes an
			// empty string.
			return strValue == null ? "" : strValue.Replace("'", "''");
		}

		private void fmBusiBillFind_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmBusiBillFind_Text;
			ml.userEnter(csBasicConfig.fmBusiBillFind_Text);
			dt_From.Value = DateTime.Now.Date;
			dt_To.Value = DateTime.Now.Date;
			dataRefresh();
		}

		/// <summary>
		/// 查询收银单及其项目明细、产品明细
		/// </summary>
		public void dataRefresh()
		{
			// Both dates are # date literals, and the range runs from 00:00:00 of the first day to
			// 23:59:59 of the last. With both set to today, as on load, it covers all of today.
			string strWhere = " WHERE ReceiptBill.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd") + " 00:00:00#";
			strWhere += " And ReceiptBill.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd") + " 23:59:59#";
			// An empty type or 所有 adds no type condition.
			if (cb_Type.Text != "所有" && cb_Type.Text != "")
				strWhere += " And ReceiptBill.类型 = '" + SqlText(cb_Type.Text) + "'";
			if (tb_Key.Text.Trim() != "")
			{
				string strKey = SqlText(tb_Key.Text.Trim());
				// Bill number and customer name match by substring; card number matches only
				// exactly.
				strWhere += " And (ReceiptBill.编号 Like '%" + strKey + "%' Or ReceiptBill.顾客姓名 Like '%" + strKey + "%' Or ReceiptBill.卡号 = '" + strKey + "')";
			}

			tmpDataSet = new DataSet();
			DataTable dt = dBo.ExecSQLQuery("SELECT * FROM ReceiptBill" + strWhere + " Order By ReceiptBill.日期 desc");
			dt.TableName = "ReceiptBill";
			tmpDataSet.Tables.Add(dt);
			// Reusing the same WHERE through the join loads details only for the listed bills.
			dt = dBo.ExecSQLQuery("SELECT ItemReceiptDetail.* FROM ItemReceiptDetail INNER JOIN ReceiptBill ON ItemReceiptDetail.单据号 = ReceiptBill.编号" + strWhere);
			dt.TableName = "ItemReceiptDetail";
			tmpDataSet.Tables.Add(dt);
			dt = dBo.ExecSQLQuery("SELECT ProductReceiptDetail.* FROM ProductReceiptDetail INNER JOIN ReceiptBill ON ProductReceiptDetail.单据号 = ReceiptBill.编号" + strWhere);
			dt.TableName = "ProductReceiptDetail";
			tmpDataSet.Tables.Add(dt);

			DataColumn colBill = tmpDataSet.Tables["ReceiptBill"].Columns["编号"];
			// With createConstraints false, no unique or foreign-key constraint is added, so
			// duplicate bill numbers do not make Add throw.
			tmpDataSet.Relations.Add(new DataRelation("ItemDetail", colBill, tmpDataSet.Tables["ItemReceiptDetail"].Columns["单据号"], false));
			tmpDataSet.Relations.Add(new DataRelation("ProductDetail", colBill, tmpDataSet.Tables["ProductReceiptDetail"].Columns["单据号"], false));

			// The handler is detached from the previous currency manager before a new one is
			// taken.
			if (myBind != null)
				myBind.PositionChanged -= new EventHandler(myBind_PositionChanged);
			gridEX1.SetDataBinding(tmpDataSet, "ReceiptBill");
			myBind = this.BindingContext[tmpDataSet, "ReceiptBill"];
			myBind.PositionChanged += new EventHandler(myBind_PositionChanged);
			// If the position is already 0, no PositionChanged is raised, so dispDetail is called
			// directly.
			myBind.Position = 0;
			dispDetail();
		}

		//显示所选单据的明细
		private void dispDetail()
		{
			// With no rows, both detail grids are cleared; otherwise each is bound to the child
			// rows of the current bill.
			DataRowView drv = myBind.Position >= 0 && myBind.Count > 0 ? (DataRowView)myBind.Current : null;
			gridItem.DataSource = drv == null ? null : drv.CreateChildView("ItemDetail");
			gridProduct.DataSource = drv == null ? null : drv.CreateChildView("ProductDetail");
		}

		private void myBind_PositionChanged(object sender, System.EventArgs e)
		{
			dispDetail();
		}

		private void btn_Find_Click(object sender, System.EventArgs e)
		{
			dataRefresh();
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmBusiBillFind_Text);
			this.Close();
		}
	}
}
