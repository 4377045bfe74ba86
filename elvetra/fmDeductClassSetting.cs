/*
 * Maintains the per-trade commission tiers in DeductTable, where each row pairs a trade with a
 * cumulative amount and a rate. On load, the trade combo is filled from the shared
 * other-information table and the grid is loaded. Add and delete each run one SQL statement, log
 * the action and then reload through dataRefresh, so the grid, the binding manager and the inputs
 * match the database afterwards. Clicking a grid row copies its values into the inputs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace elvetra
{
	/// <summary>
	/// 工种提成设置：按工种设置业绩累计提成表（DeductTable），业绩累计超过某一金额时的提成比例；
	/// 业绩提成修改窗体的“重新计算提成比例”按此表调整
	/// </summary>
	public class fmDeductClassSetting : fmBaseForm
	{
		/// <summary>
		/// Ordering by trade and then amount keeps each trade's tiers together in ascending
		/// threshold order.
		/// </summary>
		private string strUpdateSql = "SELECT * FROM DeductTable ORDER BY 工种, 累计金额";
		private DataTable myDataTable = new DataTable();
		/// <summary>
		/// Reassigned in dataRefresh because every reload replaces myDataTable. Its Position
		/// indexes myDataTable.Rows and is -1 when the table is empty.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();

		private Janus.Windows.GridEX.GridEX gridEX1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.EditControls.UIComboBox cb_Type;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Rate;
		private Janus.Windows.EditControls.UIButton btn_Add;
		private Janus.Windows.EditControls.UIButton btn_Delete;
		private Janus.Windows.EditControls.UIButton btn_Close;
		private System.ComponentModel.Container components = null;

		public fmDeductClassSetting()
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
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.cb_Type = new Janus.Windows.EditControls.UIComboBox();
			this.tb_Money = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Rate = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.btn_Add = new Janus.Windows.EditControls.UIButton();
			this.btn_Delete = new Janus.Windows.EditControls.UIButton();
			this.btn_Close = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>DeductTable</Caption><Columns Collection=\"true\"><Column0 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><Key>工种</Key><Position>0</Position><Width>120</Width></Column0><Column1 ID=\"累计金额\"><Caption>业绩累计金额</Caption><DataMember>累计金额</DataMember><Key>累计金额</Key><Position>1</Position><Width>100</Width></Column1><Column2 ID=\"提成比例\"><Caption>提成比例</Caption><DataMember>提成比例</DataMember><Key>提成比例</Key><Position>2</Position><Width>80</Width></Column2></Columns><GroupCondition ID=\"\" /><Key>DeductTable</Key></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.Location = new System.Drawing.Point(0, 72);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(400, 254);
			this.gridEX1.TabIndex = 1;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Controls.Add(this.cb_Type);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this.tb_Money);
			this.uiGroupBox1.Controls.Add(this.label3);
			this.uiGroupBox1.Controls.Add(this.tb_Rate);
			this.uiGroupBox1.Controls.Add(this.btn_Add);
			this.uiGroupBox1.Controls.Add(this.btn_Delete);
			this.uiGroupBox1.Controls.Add(this.btn_Close);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(400, 72);
			this.uiGroupBox1.TabIndex = 0;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(8, 14);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(40, 20);
			this.label1.Text = "工种：";
			// 
			// cb_Type
			// 
			this.cb_Type.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cb_Type.Location = new System.Drawing.Point(48, 12);
			this.cb_Type.Name = "cb_Type";
			this.cb_Type.Size = new System.Drawing.Size(88, 21);
			this.cb_Type.TabIndex = 0;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Location = new System.Drawing.Point(140, 14);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(64, 20);
			this.label2.Text = "累计金额：";
			// 
			// tb_Money
			// 
			this.tb_Money.DecimalDigits = 2;
			this.tb_Money.Location = new System.Drawing.Point(204, 12);
			this.tb_Money.Name = "tb_Money";
			this.tb_Money.Size = new System.Drawing.Size(72, 21);
			this.tb_Money.TabIndex = 1;
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Location = new System.Drawing.Point(280, 14);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(40, 20);
			this.label3.Text = "比例：";
			// 
			// tb_Rate
			// 
			this.tb_Rate.DecimalDigits = 3;
			this.tb_Rate.Location = new System.Drawing.Point(320, 12);
			this.tb_Rate.Name = "tb_Rate";
			this.tb_Rate.Size = new System.Drawing.Size(64, 21);
			this.tb_Rate.TabIndex = 2;
			// 
			// btn_Add
			// 
			this.btn_Add.Location = new System.Drawing.Point(144, 40);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.Size = new System.Drawing.Size(72, 24);
			this.btn_Add.TabIndex = 3;
			this.btn_Add.Text = "添 加";
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// btn_Delete
			// 
			this.btn_Delete.Location = new System.Drawing.Point(228, 40);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.Size = new System.Drawing.Size(72, 24);
			this.btn_Delete.TabIndex = 4;
			this.btn_Delete.Text = "删 除";
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btn_Close.Location = new System.Drawing.Point(312, 40);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.Size = new System.Drawing.Size(72, 24);
			this.btn_Close.TabIndex = 5;
			this.btn_Close.Text = "关 闭";
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// fmDeductClassSetting
			// 
			this.CancelButton = this.btn_Close;
			this.ClientSize = new System.Drawing.Size(400, 326);
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmDeductClassSetting";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Load += new System.EventHandler(this.fmDeductClassSetting_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		private void fmDeductClassSetting_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmDeductClassSetting_Text;
			ml.userEnter(csBasicConfig.fmDeductClassSetting_Text);
			// Only rows whose 类别 is 工种信息 are offered, shown by their 名称 column.
			cb_Type.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='工种信息'");
			cb_Type.DisplayMember = "名称";
			dataRefresh();
		}

		/// <summary>
		/// 读取业绩累计提成表
		/// </summary>
		private void dataRefresh()
		{
			myDataTable = dBo.ExecSQLQuery(strUpdateSql);
			gridEX1.DataSource = myDataTable;
			myBind = this.BindingContext[myDataTable];
			// Zeroing the inputs after each reload means the next add starts from 0 unless a row
			// is clicked first.
			tb_Money.Value = 0;
			tb_Rate.Value = 0;
		}

		/// <summary>
		/// 添加一档：该工种业绩累计超过此金额时的提成比例
		/// </summary>
		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			if (cb_Type.Text == "")
			{
				MyMessageBox myMsgBox = new MyMessageBox("请选择工种！");
				myMsgBox.ShowDialog();
				return;
			}
			// Quotes in the trade name are doubled for the SQL literal, and the amount and rate
			// are inserted as numbers converted by ml.stringToSingle.
			dBo.ExecSQLNonQuery("INSERT INTO DeductTable(工种,累计金额,提成比例) VALUES('" + cb_Type.Text.Replace("'", "''") + "',"
				+ ml.stringToSingle(tb_Money.Text) + "," + ml.stringToSingle(tb_Rate.Text) + ")");
			ml.userOperate(this.Text + "：添加" + cb_Type.Text + " " + tb_Money.Text + " " + tb_Rate.Text);
			dataRefresh();
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Returns without action when the grid has no current row.
			if (myBind.Position < 0) return;
			DataRow dr = myDataTable.Rows[myBind.Position];
			MyMessageBox myMsgBox = new MyMessageBox("删除记录", "是否删除“" + dr["工种"] + " " + dr["累计金额"] + "”，是选确定，否选取消？", 1);
			myMsgBox.ShowDialog();
			// The confirmation box reports 1 when the user chooses OK.
			if (myMsgBox.result == 1)
			{
				// The row is matched on all three columns rather than a key, so every row with the
				// same trade, amount and rate is removed together.
				dBo.ExecSQLNonQuery("DELETE FROM DeductTable WHERE 工种='" + dr["工种"].ToString().Replace("'", "''") + "' AND 累计金额="
					+ ml.stringToSingle(dr["累计金额"].ToString()) + " AND 提成比例=" + ml.stringToSingle(dr["提成比例"].ToString()));
				ml.userOperate(this.Text + "：删除" + dr["工种"] + " " + dr["累计金额"]);
				dataRefresh();
			}
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmDeductClassSetting_Text);
			this.Close();
		}

		private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Copies the current row into the inputs so a tier can be re-added with a changed
			// amount or rate.
			if (myBind.Position > -1)
			{
				DataRow dr = myDataTable.Rows[myBind.Position];
				cb_Type.Text = dr["工种"].ToString();
				tb_Money.Text = dr["累计金额"].ToString();
				tb_Rate.Text = dr["提成比例"].ToString();
			}
		}
	}
}
