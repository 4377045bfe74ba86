/*
 * Maintains card classes. dataRefresh reloads ConsumptionCardClass into the grid and the shared
 * cache and resets the inputs to new-mode defaults. Clicking a grid row copies it into the inputs
 * in edit mode, and Save, Delete and Detail act on that state. Save builds an INSERT or an UPDATE
 * keyed on the class name; Delete removes the class and its CardDiscount rows in one transaction.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace elvetra
{
	/// <summary>
	/// 消费卡级设置：维护ConsumptionCardClass中的卡级（储值卡、次卡、折扣卡），
	/// 卡级明细（CardDiscount中各项目的折扣或次数）在fmCardClassDetail中设置
	/// </summary>
	public class fmCardClassSetting : fmBaseForm
	{
		/// <summary>
		/// The value is 1 while the inputs hold a new class and 0 after a grid row is picked. Save
		/// chooses INSERT or UPDATE by it, and Detail is refused while it is 1.
		/// </summary>
		private int isNew;
		private DataTable myDataTable = new DataTable();
		private BindingManagerBase myBind;
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();

		private GridEX gridEX1;
		private UIGroupBox uiGroupBox1;
		private UIGroupBox uiGroupBox2;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label label4;
		private Label label5;
		private Label label6;
		private Label label7;
		private Label label8;
		private Label label9;
		private EditBox tb_Name;
		private UIComboBox cb_Type;
		private NumericEditBox tb_Money;
		private NumericEditBox tb_Discount;
		private NumericEditBox tb_Deduct;
		private NumericEditBox tb_Month;
		private NumericEditBox tb_Coefficient;
		private NumericEditBox tb_RegisterPoint;
		private NumericEditBox tb_FillPoint;
		private UIButton btnNew;
		private UIButton btnSave;
		private UIButton btnDelete;
		private UIButton btnDetail;
		private UIButton btnExit;
		private System.ComponentModel.Container components = null;

		public fmCardClassSetting()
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

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			GridEXLayout gridEX1_DesignTimeLayout = new GridEXLayout();
			this.gridEX1 = new GridEX();
			this.uiGroupBox1 = new UIGroupBox();
			this.uiGroupBox2 = new UIGroupBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.label4 = new Label();
			this.label5 = new Label();
			this.label6 = new Label();
			this.label7 = new Label();
			this.label8 = new Label();
			this.label9 = new Label();
			this.tb_Name = new EditBox();
			this.cb_Type = new UIComboBox();
			this.tb_Money = new NumericEditBox();
			this.tb_Discount = new NumericEditBox();
			this.tb_Deduct = new NumericEditBox();
			this.tb_Month = new NumericEditBox();
			this.tb_Coefficient = new NumericEditBox();
			this.tb_RegisterPoint = new NumericEditBox();
			this.tb_FillPoint = new NumericEditBox();
			this.btnNew = new UIButton();
			this.btnSave = new UIButton();
			this.btnDelete = new UIButton();
			this.btnDetail = new UIButton();
			this.btnExit = new UIButton();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = InheritableBoolean.False;
			gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ConsumptionCardClass</Caption><Columns Collection=\"true\">"
				+ "<Column0 ID=\"类别名称\"><Caption>卡级名称</Caption><DataMember>类别名称</DataMember><Key>类别名称</Key><Position>0</Position><Width>120</Width></Column0>"
				+ "<Column1 ID=\"类型\"><Caption>类型</Caption><DataMember>类型</DataMember><Key>类型</Key><Position>1</Position><Width>70</Width></Column1>"
				+ "<Column2 ID=\"金额\"><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>2</Position><Width>70</Width></Column2>"
				+ "<Column3 ID=\"折扣率\"><Caption>折扣率</Caption><DataMember>折扣率</DataMember><Key>折扣率</Key><Position>3</Position><Width>60</Width></Column3>"
				+ "<Column4 ID=\"提成比例\"><Caption>提成比例</Caption><DataMember>提成比例</DataMember><Key>提成比例</Key><Position>4</Position><Width>60</Width></Column4>"
				+ "<Column5 ID=\"有效期\"><Caption>有效期(月)</Caption><DataMember>有效期</DataMember><Key>有效期</Key><Position>5</Position><Width>70</Width></Column5>"
				+ "<Column6 ID=\"消费提成系数\"><Caption>消费提成系数</Caption><DataMember>消费提成系数</DataMember><Key>消费提成系数</Key><Position>6</Position><Width>80</Width></Column6>"
				+ "<Column7 ID=\"发卡积分比例\"><Caption>发卡积分比例</Caption><DataMember>发卡积分比例</DataMember><Key>发卡积分比例</Key><Position>7</Position><Width>80</Width></Column7>"
				+ "<Column8 ID=\"充值积分比例\"><Caption>充值积分比例</Caption><DataMember>充值积分比例</DataMember><Key>充值积分比例</Key><Position>8</Position><Width>80</Width></Column8>"
				+ "</Columns><GroupCondition ID=\"\" /><Key>ConsumptionCardClass</Key></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = DockStyle.Fill;
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.Location = new Point(0, 0);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new Size(720, 240);
			this.gridEX1.TabIndex = 0;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridEX1.MouseUp += new MouseEventHandler(this.gridEX1_MouseUp);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Controls.Add(this.tb_Name);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this.cb_Type);
			this.uiGroupBox1.Controls.Add(this.label3);
			this.uiGroupBox1.Controls.Add(this.tb_Money);
			this.uiGroupBox1.Controls.Add(this.label4);
			this.uiGroupBox1.Controls.Add(this.tb_Discount);
			this.uiGroupBox1.Controls.Add(this.label5);
			this.uiGroupBox1.Controls.Add(this.tb_Deduct);
			this.uiGroupBox1.Controls.Add(this.label6);
			this.uiGroupBox1.Controls.Add(this.tb_Month);
			this.uiGroupBox1.Controls.Add(this.label7);
			this.uiGroupBox1.Controls.Add(this.tb_Coefficient);
			this.uiGroupBox1.Controls.Add(this.label8);
			this.uiGroupBox1.Controls.Add(this.tb_RegisterPoint);
			this.uiGroupBox1.Controls.Add(this.label9);
			this.uiGroupBox1.Controls.Add(this.tb_FillPoint);
			this.uiGroupBox1.Dock = DockStyle.Bottom;
			this.uiGroupBox1.Location = new Point(0, 240);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new Size(720, 112);
			this.uiGroupBox1.TabIndex = 1;
			this.uiGroupBox1.Text = "卡级";
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// labels and boxes: three rows of three
			// 
			this.label1.Location = new Point(16, 24);
			this.label1.Size = new Size(80, 20);
			this.label1.Text = "卡级名称：";
			this.tb_Name.Location = new Point(96, 22);
			this.tb_Name.MaxLength = 50;
			this.tb_Name.Name = "tb_Name";
			this.tb_Name.Size = new Size(120, 21);
			this.tb_Name.TabIndex = 0;
			this.label2.Location = new Point(240, 24);
			this.label2.Size = new Size(80, 20);
			this.label2.Text = "类型：";
			this.cb_Type.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cb_Type.Items.Add("储值卡");
			this.cb_Type.Items.Add("次卡");
			this.cb_Type.Items.Add("折扣卡");
			this.cb_Type.Location = new Point(320, 22);
			this.cb_Type.Name = "cb_Type";
			this.cb_Type.Size = new Size(120, 21);
			this.cb_Type.TabIndex = 1;
			this.label3.Location = new Point(464, 24);
			this.label3.Size = new Size(100, 20);
			this.label3.Text = "金额：";
			this.tb_Money.Location = new Point(568, 22);
			this.tb_Money.Name = "tb_Money";
			this.tb_Money.Size = new Size(120, 21);
			this.tb_Money.TabIndex = 2;
			this.label4.Location = new Point(16, 52);
			this.label4.Size = new Size(80, 20);
			this.label4.Text = "折扣率：";
			this.tb_Discount.Location = new Point(96, 50);
			this.tb_Discount.Name = "tb_Discount";
			this.tb_Discount.Size = new Size(120, 21);
			this.tb_Discount.TabIndex = 3;
			this.label5.Location = new Point(240, 52);
			this.label5.Size = new Size(80, 20);
			this.label5.Text = "发卡提成：";
			this.tb_Deduct.Location = new Point(320, 50);
			this.tb_Deduct.Name = "tb_Deduct";
			this.tb_Deduct.Size = new Size(120, 21);
			this.tb_Deduct.TabIndex = 4;
			this.label6.Location = new Point(464, 52);
			this.label6.Size = new Size(100, 20);
			this.label6.Text = "有效期(月)：";
			this.tb_Month.DecimalDigits = 0;
			this.tb_Month.Location = new Point(568, 50);
			this.tb_Month.Name = "tb_Month";
			this.tb_Month.Size = new Size(120, 21);
			this.tb_Month.TabIndex = 5;
			this.label7.Location = new Point(16, 80);
			this.label7.Size = new Size(80, 20);
			this.label7.Text = "消费提成系数：";
			this.tb_Coefficient.Location = new Point(96, 78);
			this.tb_Coefficient.Name = "tb_Coefficient";
			this.tb_Coefficient.Size = new Size(120, 21);
			this.tb_Coefficient.TabIndex = 6;
			this.label8.Location = new Point(240, 80);
			this.label8.Size = new Size(80, 20);
			this.label8.Text = "发卡积分比例：";
			this.tb_RegisterPoint.Location = new Point(320, 78);
			this.tb_RegisterPoint.Name = "tb_RegisterPoint";
			this.tb_RegisterPoint.Size = new Size(120, 21);
			this.tb_RegisterPoint.TabIndex = 7;
			this.label9.Location = new Point(464, 80);
			this.label9.Size = new Size(100, 20);
			this.label9.Text = "充值积分比例：";
			this.tb_FillPoint.Location = new Point(568, 78);
			this.tb_FillPoint.Name = "tb_FillPoint";
			this.tb_FillPoint.Size = new Size(120, 21);
			this.tb_FillPoint.TabIndex = 8;
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.Controls.Add(this.btnNew);
			this.uiGroupBox2.Controls.Add(this.btnSave);
			this.uiGroupBox2.Controls.Add(this.btnDelete);
			this.uiGroupBox2.Controls.Add(this.btnDetail);
			this.uiGroupBox2.Controls.Add(this.btnExit);
			this.uiGroupBox2.Dock = DockStyle.Bottom;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new Point(0, 352);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new Size(720, 48);
			this.uiGroupBox2.TabIndex = 2;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// buttons
			// 
			this.btnNew.Location = new Point(96, 12);
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new Size(96, 26);
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "新 增(&N)";
			this.btnNew.Click += new EventHandler(this.btnNew_Click);
			this.btnSave.Location = new Point(208, 12);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new Size(96, 26);
			this.btnSave.TabIndex = 1;
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.Click += new EventHandler(this.btnSave_Click);
			this.btnDelete.Location = new Point(320, 12);
			this.btnDelete.Name = "btnDelete";
			this.btnDelete.Size = new Size(96, 26);
			this.btnDelete.TabIndex = 2;
			this.btnDelete.Text = "删 除(&D)";
			this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
			this.btnDetail.Location = new Point(432, 12);
			this.btnDetail.Name = "btnDetail";
			this.btnDetail.Size = new Size(96, 26);
			this.btnDetail.TabIndex = 3;
			this.btnDetail.Text = "卡级明细(&M)";
			this.btnDetail.Click += new EventHandler(this.btnDetail_Click);
			this.btnExit.DialogResult = DialogResult.Cancel;
			this.btnExit.Location = new Point(544, 12);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new Size(96, 26);
			this.btnExit.TabIndex = 4;
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.Click += new EventHandler(this.btnExit_Click);
			// 
			// fmCardClassSetting
			// 
			this.CancelButton = this.btnExit;
			this.ClientSize = new Size(720, 400);
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.uiGroupBox2);
			this.Name = "fmCardClassSetting";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Load += new EventHandler(this.fmCardClassSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void fmCardClassSetting_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmCardClassSetting_Text;
			ml.userEnter(csBasicConfig.fmCardClassSetting_Text);
			dataRefresh();
		}

		/// <summary>
		/// 重读卡级（同时刷新登录时缓存的卡级），清空输入
		/// </summary>
		private void dataRefresh()
		{
			// After this, the cached csBasicConfig.dtCardClass and the grid share this one
			// DataTable object.
			csBasicConfig.dtCardClass = dBo.ExecSQLQuery("SELECT * FROM ConsumptionCardClass");
			myDataTable = csBasicConfig.dtCardClass;
			gridEX1.DataSource = myDataTable;
			myBind = this.BindingContext[myDataTable];
			isNew = 1;
			tb_Name.Enabled = true;
			tb_Name.Text = "";
			// New-mode defaults are type 储值卡, amount 0, discount rate 1, 12 months, coefficient 1
			// and both point ratios 0.
			cb_Type.Text = "储值卡";
			tb_Money.Text = "0";
			tb_Discount.Text = "1";
			tb_Deduct.Text = "0";
			tb_Month.Text = "12";
			tb_Coefficient.Text = "1";
			tb_RegisterPoint.Text = "0";
			tb_FillPoint.Text = "0";
		}

		/// <summary>
		/// 表格中点选的卡级显示到输入框中修改
		/// </summary>
		private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// An empty table gives position -1, so nothing is copied.
			if (myBind.Position < 0) return;
			DataRow dr = myDataTable.Rows[myBind.Position];
			isNew = 0;
			tb_Name.Enabled = false;		//卡级名称被消费卡和卡级明细引用，不能修改
			tb_Name.Text = dr["类别名称"].ToString();
			cb_Type.Text = dr["类型"].ToString();
			tb_Money.Text = dr["金额"].ToString();
			tb_Discount.Text = dr["折扣率"].ToString();
			tb_Deduct.Text = dr["提成比例"].ToString();
			tb_Month.Text = dr["有效期"].ToString();
			tb_Coefficient.Text = dr["消费提成系数"].ToString();
			tb_RegisterPoint.Text = dr["发卡积分比例"].ToString();
			tb_FillPoint.Text = dr["充值积分比例"].ToString();
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			dataRefresh();
			tb_Name.Focus();
		}

		/// <summary>
		/// 保存卡级：新增时卡级名称不能重复
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string strName = tb_Name.Text.Trim();
			if (strName == "")
			{
				MyMessageBox mb = new MyMessageBox("请输入卡级名称！");
				mb.ShowDialog();
				tb_Name.Focus();
				return;
			}
			// Duplicates are checked only when adding; an update matches on the name, which cannot
			// be edited in edit mode.
			if (isNew == 1 && ml.isValueExistInTable("ConsumptionCardClass", "类别名称", strName))
			{
				MyMessageBox mb = new MyMessageBox("您输入的卡级已经存在!");
				mb.ShowDialog();
				tb_Name.Focus();
				return;
			}
			string[] strCol = new string[] { "金额", "折扣率", "提成比例", "有效期", "消费提成系数", "发卡积分比例", "充值积分比例" };
			// The months go through stringToInt and the rest through stringToSingle, and all are
			// written unquoted into the SQL.
			string[] strValue = new string[] { ml.stringToSingle(tb_Money.Text).ToString(), ml.stringToSingle(tb_Discount.Text).ToString(),
				ml.stringToSingle(tb_Deduct.Text).ToString(), ml.stringToInt(tb_Month.Text).ToString(), ml.stringToSingle(tb_Coefficient.Text).ToString(),
				ml.stringToSingle(tb_RegisterPoint.Text).ToString(), ml.stringToSingle(tb_FillPoint.Text).ToString() };
			string sql;
			if (isNew == 1)
			{
				// Name Gold, type 储值卡 and the values 0,1,0,12,1,0,0 give VALUES (
				// 'Gold','储值卡',0,1,0,12,1,0,0).
				sql = "INSERT INTO ConsumptionCardClass ( 类别名称, 类型, " + string.Join(", ", strCol) + " ) VALUES ( '";
				sql += strName.Replace("'", "''") + "','" + cb_Type.Text + "'," + string.Join(",", strValue) + ")";
			}
			else
			{
				// Each of the seven numeric columns is appended as column =value after the type,
				// and the row is found by class name.
				sql = "UPDATE ConsumptionCardClass SET 类型 ='" + cb_Type.Text + "'";
				for (int i = 0; i < strCol.Length; i++)
					sql += ", " + strCol[i] + " =" + strValue[i];
				sql += " WHERE 类别名称 ='" + strName.Replace("'", "''") + "'";
			}
			// At least one affected row counts as saved, after which dataRefresh returns the form
			// to new mode; a failure keeps the typed values.
			if (dBo.ExecSQLNonQuery(sql) > 0)
			{
				ml.userOperate(csBasicConfig.fmCardClassSetting_Text + "：" + (isNew == 1 ? "添加" : "修改") + strName);
				MyMessageBox mb = new MyMessageBox("您输入的数据已经保存");
				mb.ShowDialog();
				dataRefresh();
			}
			else
			{
				MyMessageBox mb = new MyMessageBox("数据保存失败！");
				mb.ShowDialog();
			}
		}

		/// <summary>
		/// 删除卡级及其明细；有消费卡正在使用的卡级不能删除
		/// </summary>
		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			// Does nothing unless the character at index 15 of csBasicConfig.strUserPower is "1"
			// and a row is selected.
			if (csBasicConfig.strUserPower.Substring(15, 1) != "1" || myBind.Position < 0)
				return;
			string strName = myDataTable.Rows[myBind.Position]["类别名称"].ToString();
			string strQuoted = strName.Replace("'", "''");
			// Any card in ConsumptionCardInfor still on this class blocks the delete, and the
			// first such card number is shown.
			DataTable dt = dBo.ExecSQLQuery("SELECT 卡号 FROM ConsumptionCardInfor WHERE 卡级 ='" + strQuoted + "'");
			if (dt.Rows.Count > 0)
			{
				new MyMessageBox("无法删除", "有消费卡[" + dt.Rows[0]["卡号"].ToString() + "]正在使用该卡级！").ShowDialog();
				return;
			}
			MyMessageBox md = new MyMessageBox("删除记录", "是否删除卡级“" + strName + "”，是选确定，否选取消？", 1);
			md.ShowDialog();
			if (md.result == 1)
			{
				string[] sqlTrans = new string[2];
				sqlTrans[0] = "DELETE FROM ConsumptionCardClass WHERE 类别名称 ='" + strQuoted + "'";
				sqlTrans[1] = "DELETE FROM CardDiscount WHERE 卡级 ='" + strQuoted + "'";
				// Both deletes run in one TransExecute call. The delete is logged only when it
				// returns 1, but the grid refreshes either way.
				if (dBo.TransExecute(sqlTrans, sqlTrans.Length) == 1)
					ml.userOperate(csBasicConfig.fmCardClassSetting_Text + "：删除" + strName);
				dataRefresh();
			}
		}

		/// <summary>
		/// 卡级明细：次卡设置各项目次数，储值卡和折扣卡设置各项目折扣
		/// </summary>
		private void btnDetail_Click(object sender, System.EventArgs e)
		{
			// Needs a class picked from the grid; because a successful save returns to new mode,
			// the row must be picked again first.
			if (isNew == 1) return;
			fmCardClassDetail fm = new fmCardClassDetail(tb_Name.Text, cb_Type.Text);
			fm.ShowDialog(this);
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmCardClassSetting_Text);
			this.Close();
		}
	}
}
