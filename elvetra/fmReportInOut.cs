/*
 * Builds one of five income and expense reports for a chosen date range and shows it in a Crystal
 * Reports viewer. On load, the range is set to the current day, and entry into the form is logged
 * through ml. Clicking the make button tests each radio button in turn. For a checked report it
 * runs SQL through dBo, shapes the resulting DataTable, binds it to a report class and makes that
 * report the viewer's source. The report blocks are independent ifs rather than else-ifs, so if
 * several are checked each one runs and the last assigned report is the one shown. Closing logs
 * the exit with the same title text used on entry.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.InteropServices; //DllImport引用

namespace elvetra
{
	public class fmReportInOut : fmBaseForm
	{
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIButton btn_Make;
		private Janus.Windows.EditControls.UIButton btn_Close;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer CvInOutReport;
		private Janus.Windows.EditControls.UIRadioButton rb_AllCollect;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.EditControls.UIRadioButton rb_ServiceAmount;
		private Janus.Windows.EditControls.UIRadioButton rb_ProductAmount;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		private Janus.Windows.EditControls.UIRadioButton rb_DayReport;
		private Janus.Windows.EditControls.UIRadioButton rb_SingleCollect;
		/// <summary>
		/// Holds the query result for the daily-total, item-detail and product-detail reports; each
		/// run replaces it. The two other reports build local tables instead.
		/// </summary>
		private System.Data.DataTable myDataTable = new System.Data.DataTable();
		/// <summary>
		/// Runs SQL text via ExecSQLQuery and returns the rows as a DataTable; every report in this
		/// form reads its data through it.
		/// </summary>
		csDataBaseOperator dBo = new csDataBaseOperator();
		/// <summary>
		/// Used both for the entry and exit log calls and for stringToSingle, which turns the
		/// string form of query values into numbers.
		/// </summary>
		csMakeLog ml =new csMakeLog();
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmReportInOut()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmReportInOut));
			this.CvInOutReport = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.label2 = new System.Windows.Forms.Label();
			this.rb_AllCollect = new Janus.Windows.EditControls.UIRadioButton();
			this.label1 = new System.Windows.Forms.Label();
			this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.rb_DayReport = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_ProductAmount = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_ServiceAmount = new Janus.Windows.EditControls.UIRadioButton();
			this.btn_Close = new Janus.Windows.EditControls.UIButton();
			this.btn_Make = new Janus.Windows.EditControls.UIButton();
			this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.rb_SingleCollect = new Janus.Windows.EditControls.UIRadioButton();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CvInOutReport
			// 
			this.CvInOutReport.ActiveViewIndex = -1;
			this.CvInOutReport.BackColor = System.Drawing.SystemColors.Desktop;
			this.CvInOutReport.DisplayBackgroundEdge = false;
			this.CvInOutReport.DisplayGroupTree = false;
			this.CvInOutReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CvInOutReport.EnableDrillDown = false;
			this.CvInOutReport.Location = new System.Drawing.Point(0, 72);
			this.CvInOutReport.Name = "CvInOutReport";
			this.CvInOutReport.ReportSource = null;
			this.CvInOutReport.ShowTextSearchButton = false;
			this.CvInOutReport.ShowZoomButton = false;
			this.CvInOutReport.Size = new System.Drawing.Size(834, 596);
			this.CvInOutReport.TabIndex = 111;
			this.CvInOutReport.TabStop = false;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(29, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 17);
			this.label2.TabIndex = 9;
			this.label2.Text = "到：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// rb_AllCollect
			// 
			this.rb_AllCollect.Location = new System.Drawing.Point(368, 16);
			this.rb_AllCollect.Name = "rb_AllCollect";
			this.rb_AllCollect.Size = new System.Drawing.Size(112, 24);
			this.rb_AllCollect.TabIndex = 3;
			this.rb_AllCollect.Text = "营业收入汇总表";
			this.rb_AllCollect.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(2, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 17);
			this.label1.TabIndex = 7;
			this.label1.Text = "日期从：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dt_From
			// 
			this.dt_From.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_From.CustomFormat = "yyyy年M月d HH:mm:ss";
			this.dt_From.DateFormat = Janus.Windows.CalendarCombo.DateFormat.LongDate;
			// 
			// 
			// 
			this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.dt_From.DropDownCalendar.Name = "";
			this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_From.DropDownCalendar.TabIndex = 0;
			this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dt_From.Location = new System.Drawing.Point(56, 16);
			this.dt_From.Name = "dt_From";
			this.dt_From.ShowUpDown = true;
			this.dt_From.Size = new System.Drawing.Size(208, 21);
			this.dt_From.TabIndex = 1;
			this.dt_From.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.rb_DayReport);
			this.uiGroupBox1.Controls.Add(this.rb_ProductAmount);
			this.uiGroupBox1.Controls.Add(this.rb_ServiceAmount);
			this.uiGroupBox1.Controls.Add(this.btn_Close);
			this.uiGroupBox1.Controls.Add(this.btn_Make);
			this.uiGroupBox1.Controls.Add(this.dt_From);
			this.uiGroupBox1.Controls.Add(this.rb_AllCollect);
			this.uiGroupBox1.Controls.Add(this.dt_To);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(834, 72);
			this.uiGroupBox1.TabIndex = 0;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.VS2005;
			// 
			// rb_DayReport
			// 
			this.rb_DayReport.Checked = true;
			this.rb_DayReport.Location = new System.Drawing.Point(272, 16);
			this.rb_DayReport.Name = "rb_DayReport";
			this.rb_DayReport.Size = new System.Drawing.Size(96, 24);
			this.rb_DayReport.TabIndex = 216;
			this.rb_DayReport.Text = "收支总报表";
			this.rb_DayReport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb_ProductAmount
			// 
			this.rb_ProductAmount.Location = new System.Drawing.Point(608, 16);
			this.rb_ProductAmount.Name = "rb_ProductAmount";
			this.rb_ProductAmount.Size = new System.Drawing.Size(112, 24);
			this.rb_ProductAmount.TabIndex = 213;
			this.rb_ProductAmount.Text = "产品消费汇总表";
			this.rb_ProductAmount.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb_ServiceAmount
			// 
			this.rb_ServiceAmount.Location = new System.Drawing.Point(480, 16);
			this.rb_ServiceAmount.Name = "rb_ServiceAmount";
			this.rb_ServiceAmount.Size = new System.Drawing.Size(112, 24);
			this.rb_ServiceAmount.TabIndex = 212;
			this.rb_ServiceAmount.Text = "项目消费汇总表";
			this.rb_ServiceAmount.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// btn_Close
			// 
			this.btn_Close.Font = new System.Drawing.Font("宋体", 9F);
			this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
			this.btn_Close.Location = new System.Drawing.Point(736, 40);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.ShowFocusRectangle = false;
			this.btn_Close.Size = new System.Drawing.Size(80, 24);
			this.btn_Close.TabIndex = 12;
			this.btn_Close.Text = "关 闭(&C)";
			this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// btn_Make
			// 
			this.btn_Make.Font = new System.Drawing.Font("宋体", 9F);
			this.btn_Make.Image = ((System.Drawing.Image)(resources.GetObject("btn_Make.Image")));
			this.btn_Make.Location = new System.Drawing.Point(640, 40);
			this.btn_Make.Name = "btn_Make";
			this.btn_Make.ShowFocusRectangle = false;
			this.btn_Make.Size = new System.Drawing.Size(88, 24);
			this.btn_Make.TabIndex = 11;
			this.btn_Make.Text = "生成报表";
			this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Make.Click += new System.EventHandler(this.btn_Make_Click);
			// 
			// dt_To
			// 
			this.dt_To.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_To.CustomFormat = "yyyy年M月d HH:mm:ss";
			this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.LongDate;
			// 
			// 
			// 
			this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.dt_To.DropDownCalendar.Name = "";
			this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_To.DropDownCalendar.TabIndex = 0;
			this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dt_To.Location = new System.Drawing.Point(56, 40);
			this.dt_To.Name = "dt_To";
			this.dt_To.ShowUpDown = true;
			this.dt_To.Size = new System.Drawing.Size(208, 21);
			this.dt_To.TabIndex = 215;
			this.dt_To.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			// 
			// rb_SingleCollect
			// 
			this.rb_SingleCollect.Location = new System.Drawing.Point(352, 376);
			this.rb_SingleCollect.Name = "rb_SingleCollect";
			this.rb_SingleCollect.Size = new System.Drawing.Size(112, 24);
			this.rb_SingleCollect.TabIndex = 217;
			this.rb_SingleCollect.Text = "单项收入汇总表";
			this.rb_SingleCollect.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// fmReportInOut
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(834, 668);
			this.Controls.Add(this.CvInOutReport);
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.rb_SingleCollect);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fmReportInOut";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "收支报表";
			this.Load += new System.EventHandler(this.fmReportInOut_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		/// <summary>
		/// Logs leaving the form under its configured title, matching the userEnter call made in
		/// Load, then closes the form.
		/// </summary>
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmReportInOut_Text);
			this.Close();
		}

		/// <summary>
		/// Each report reads the range from dt_From and dt_To and writes both as #yyyy-MM-dd
		/// HH:mm:ss# date literals, with &gt;= and &lt;=, so both ends are inclusive.
		/// </summary>
		private void btn_Make_Click(object sender, System.EventArgs e)
		{
			string sql = null;

			//收支报表
			if(rb_DayReport.Checked)
			{
				// Summary table: sequence number, subject, income, expenditure and difference; one
				// row is added per query result below.
				string[] strColumns = {"编号", "科目", "收入", "支出", "差额"};
				System.Data.DataTable  dt = new System.Data.DataTable();
				System.Data.DataColumn colICol;
				for(int i=0; i< strColumns.Length; i++)
				{
					colICol = new System.Data.DataColumn();
					colICol.ColumnName = strColumns[i];
					dt.Columns.Add(colICol);
				}
				// Column types are changed while the table is still empty, because a DataColumn's
				// type cannot be changed once it holds data; later string values such as "0" are
				// converted to decimal on assignment.
				dt.Columns["收入"].DataType =  System.Type.GetType("System.Decimal");
				dt.Columns["支出"].DataType =  System.Type.GetType("System.Decimal");
				dt.Columns["差额"].DataType =  System.Type.GetType("System.Decimal");

				System.Data.DataRow dr;
				// Numbers the rows from 1 and is only incremented when a row is actually added, so
				// the numbering has no gaps.
				int intRecordCount=1;
				System.Data.DataTable ddt;

				// Walk-in cash sales: bills with an empty customer number, of consumption type and
				// settled status. An aggregate without GROUP BY always returns one row even when
				// nothing matches, with a null sum, so this check normally passes.
				sql =  "SELECT sum(现金) as 散客消费现金 FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 顾客编号=''";
				sql = sql + " And 类型='消费'" ;
				sql = sql + "  And ReceiptBill.状态='已结帐'";
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="散客消费(现金)";
					// The difference simply copies income because expenditure is zero; for
					// example, income 120.5 gives difference 120.5.
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["散客消费现金"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				// Same filter as the walk-in cash row, but summing the bank card column.
				sql =  "SELECT sum(银行卡) as 散客消费银行卡 FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 顾客编号=''";
				sql = sql + " And 类型='消费'" ;
				sql = sql + "  And ReceiptBill.状态='已结帐'";
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="散客消费(银行卡)";
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["散客消费银行卡"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}


				// Member sales are told apart from walk-in sales only by a non-empty customer
				// number; the cash and bank card sums follow the same pattern.
				sql =  "SELECT sum(现金) as 会员消费现金 FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 顾客编号<>''";
				sql = sql + " And 类型='消费'" ;
				sql = sql + "  And ReceiptBill.状态='已结帐'";
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="会员消费(现金)";
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["会员消费现金"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				sql =  "SELECT sum(银行卡) as 会员消费银行卡 FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 顾客编号<>''";
				sql = sql + " And 类型='消费'" ;
				sql = sql + "  And ReceiptBill.状态='已结帐'";
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="会员消费(银行卡)";
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["会员消费银行卡"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				// Card issuing income, filtered by type only with no settled-status check. The
				// alias 现金小计 is reused by later queries, which is harmless because each result is
				// read before the next query runs.
				sql =  "SELECT sum(现金) as 现金小计  FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 类型='发卡'" ;
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="发卡收入(现金)";
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["现金小计"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				sql =  "SELECT sum(银行卡) as 银行卡小计  FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 类型='发卡'" ;
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="发卡收入(银行卡)";
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["银行卡小计"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				// Top-up income in cash; the next query takes the bank card part of the same bill
				// type.
				sql =  "SELECT sum(现金) as 现金小计  FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 类型='充值'" ;
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="充值收入(现金)";
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["现金小计"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				sql =  "SELECT sum(银行卡) as 银行卡小计  FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 类型='充值'" ;
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="充值收入(银行卡)";
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["银行卡小计"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				// Repayment income in cash, followed by its bank card counterpart.
				sql =  "SELECT sum(现金) as 现金小计  FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 类型='还款'" ;
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="还款收入(现金)";
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["现金小计"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				sql =  "SELECT sum(银行卡) as 银行卡小计  FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 类型='还款'" ;
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="还款收入(银行卡)";
					dr["收入"]=ml.stringToSingle(ddt.Rows[0]["银行卡小计"].ToString());
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}


				// Company expenses grouped by subject give one row per subject, not a single
				// total, so this loop may add zero or many rows.
				sql =  "SELECT sum(金额) as 支出小计, 科目  FROM CompanyFare WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " Group By 科目";
				ddt = dBo.ExecSQLQuery(sql);
				for(int i=0; i<ddt.Rows.Count; i++)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]=ddt.Rows[i]["科目"].ToString();
					dr["收入"]="0";
					dr["支出"]=ddt.Rows[i]["支出小计"].ToString();
					// The difference is the negated expenditure rounded to two places; for
					// example, an expenditure of 35.456 gives -35.46. The value is read back from
					// the row, so it has already been converted to decimal.
					dr["差额"]=System.Math.Round(0- ml.stringToSingle(dr["支出"].ToString()), 2);

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}


				// Other company income grouped by subject, one row each; expenditure is zero, so
				// the difference equals income.
				sql =  "SELECT sum(金额) as 收入小计, 科目  FROM CompanyIncome WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " Group By 科目";
				ddt = dBo.ExecSQLQuery(sql);
				for(int i=0; i<ddt.Rows.Count; i++)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]=ddt.Rows[i]["科目"].ToString();
					dr["收入"]=ddt.Rows[i]["收入小计"].ToString();
					dr["支出"]="0";
					dr["差额"]=dr["收入"];

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				// Employee loans are counted as an expenditure for the period.
				sql =  "SELECT sum(员工借款) as 员工借款小计 FROM EmployeeLoan WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="员工借款";
					dr["收入"]="0";
					dr["支出"]=ml.stringToSingle(ddt.Rows[0]["员工借款小计"].ToString());
					dr["差额"]=System.Math.Round(0- ml.stringToSingle(dr["支出"].ToString()), 2);

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				// Cost of goods is cost price × quantity for each product line. The join to
				// ReceiptBill supplies the bill date used by the filter, so lines with no matching
				// bill have a null date and are excluded by the WHERE.
				sql =  "SELECT sum(成本价*产品数量) as 成本小计 FROM ProductReceiptDetail";
				sql = sql + " Left Join ReceiptBill On ProductReceiptDetail.单据号 = ReceiptBill.编号";
				sql = sql + " WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="商品成本";
					dr["收入"]=0;
					dr["支出"]=ml.stringToSingle(ddt.Rows[0]["成本小计"].ToString());
					dr["差额"]=System.Math.Round(0- ml.stringToSingle(dr["支出"].ToString()), 2);

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				// Payroll is matched on the month text of the start date alone, in the yyyy年MM月
				// form. The end date plays no part, so a range covering several months still takes
				// one month's payroll.
				sql =  "SELECT sum(应发工资) as 应发工资小计 FROM SalaryBill ";
				sql = sql + " WHERE 月份= '" +  dt_From.Value.ToString("yyyy年MM月") + "'";
				ddt = dBo.ExecSQLQuery(sql);
				if(ddt.Rows.Count>0)
				{
					dr=dt.NewRow();
					dr["编号"]=intRecordCount;
					dr["科目"]="应发工资";
					dr["收入"]="0";
					dr["支出"]=ml.stringToSingle(ddt.Rows[0]["应发工资小计"].ToString());
					dr["差额"]=System.Math.Round(0- ml.stringToSingle(dr["支出"].ToString()), 2);

					dt.Rows.Add(dr);
					intRecordCount = intRecordCount + 1;
				}

				// The finished table becomes the data source of the summary report, which is then
				// shown in the viewer.
				Rpt.RptAllInOut objRpt = new Rpt.RptAllInOut();
				objRpt.SetDataSource(dt);
				this.CvInOutReport.ReportSource= objRpt;
			}




			//单项收入汇总
			if(rb_SingleCollect.Checked)
			{
				// Per-name totals: quantity, income counted as cash, and income counted as card.
				string[] strColumns = {"名称", "数量", "现金收入", "卡收入"};
				System.Data.DataTable  dt = new System.Data.DataTable();
				for(int i=0; i< strColumns.Length; i++)
				{
					System.Data.DataColumn  colICol = new System.Data.DataColumn ();
					colICol.ColumnName = strColumns[i];
					dt.Columns.Add(colICol);
				}
				// As in the summary table, the types are set before any rows exist; ItemArray
				// copies below rely on this column order matching the select lists.
				dt.Columns["数量"].DataType =  System.Type.GetType("System.Int32");
				dt.Columns["现金收入"].DataType =  System.Type.GetType("System.Decimal");
				dt.Columns["卡收入"].DataType =  System.Type.GetType("System.Decimal");

				// Each bill is classed as a whole by comparing its cash and member card amounts.
				// When cash is larger, the full item amount goes to cash income and card income is
				// 0.
				sql =  "SELECT ItemReceiptDetail.项目名称 as 名称, sum(ItemReceiptDetail.项目次数) as 数量, sum(ItemReceiptDetail.项目金额) as 现金收入, 0 as 卡收入 FROM ReceiptBill INNER JOIN ItemReceiptDetail ON ReceiptBill.编号 = ItemReceiptDetail.单据号 WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 现金 > 会员卡";
				sql = sql + " Group By ItemReceiptDetail.项目名称";
				System.Data.DataTable ddt = dBo.ExecSQLQuery(sql);
				for(int i=0; i<ddt.Rows.Count; i++)
				{
					System.Data.DataRow dr;
					dr=dt.NewRow();
					// Copies the row by position, so the query's columns must stay in the order
					// 名称, 数量, 现金收入, 卡收入.
					dr.ItemArray = ddt.Rows[i].ItemArray;
					dt.Rows.Add(dr);
				}

				// The card-side query uses <=, so a bill with equal cash and card amounts counts
				// as card.
				sql =  "SELECT ItemReceiptDetail.项目名称 as 名称, sum(ItemReceiptDetail.项目次数) as 数量, 0 as 现金收入, sum(ItemReceiptDetail.项目金额) as 卡收入 FROM ReceiptBill INNER JOIN ItemReceiptDetail ON ReceiptBill.编号 = ItemReceiptDetail.单据号 WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 现金 <= 会员卡";
				sql = sql + " Group By ItemReceiptDetail.项目名称";
				ddt = dBo.ExecSQLQuery(sql);
				for(int i=0; i<ddt.Rows.Count; i++)
				{
					// Finds the cash-side row for the same name; single quotes are doubled so a
					// name containing an apostrophe still forms a valid filter expression.
					System.Data.DataRow[]  dr1 = dt.Select(" 名称 ='" + ddt.Rows[i]["名称"].ToString().Replace("'", "''") + "'" );
					if(dr1.Length>0) 
					{
						// Merges into the existing row: card income is taken from this query and
						// the quantities are added, for example 3 from cash bills plus 2 from card
						// bills gives 5. Convert.ToInt32 rounds the float sum.
						dr1[0]["卡收入"]= ddt.Rows[i]["卡收入"];
						dr1[0]["数量"]= Convert.ToInt32(ml.stringToSingle(dr1[0]["数量"].ToString()) + ml.stringToSingle(ddt.Rows[i]["数量"].ToString()));
					}
					else
					{
						// A name sold only on card-classed bills gets its own row, with cash
						// income 0 from the query.
						System.Data.DataRow dr;
						dr=dt.NewRow();
						dr.ItemArray = ddt.Rows[i].ItemArray;
						dt.Rows.Add(dr);
					}
				}





				// Products follow the same two-pass cash-then-card merge as the items above, keyed
				// on product name.
				sql =  "SELECT ProductReceiptDetail.产品名称 as 名称, sum(ProductReceiptDetail.产品数量) as 数量, sum(ProductReceiptDetail.产品金额) as 现金收入, 0 as 卡收入 FROM ReceiptBill INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号 WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 现金 > 会员卡";
				sql = sql + " Group By ProductReceiptDetail.产品名称";
				ddt = dBo.ExecSQLQuery(sql);
				for(int i=0; i<ddt.Rows.Count; i++)
				{
					System.Data.DataRow dr;
					dr=dt.NewRow();
					dr.ItemArray = ddt.Rows[i].ItemArray;
					dt.Rows.Add(dr);
				}

				sql =  "SELECT ProductReceiptDetail.产品名称 as 名称, sum(ProductReceiptDetail.产品数量) as 数量, 0 as 现金收入, sum(ProductReceiptDetail.产品金额) as 卡收入 FROM ReceiptBill INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号 WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 现金 <= 会员卡";
				sql = sql + " Group By ProductReceiptDetail.产品名称";
				ddt = dBo.ExecSQLQuery(sql);
				for(int i=0; i<ddt.Rows.Count; i++)
				{
					System.Data.DataRow[]  dr1 = dt.Select(" 名称 ='" + ddt.Rows[i]["名称"].ToString().Replace("'", "''") + "'" );
					if(dr1.Length>0) 
					{
						dr1[0]["卡收入"]= ddt.Rows[i]["卡收入"];
						dr1[0]["数量"]= Convert.ToInt32(ml.stringToSingle(dr1[0]["数量"].ToString()) + ml.stringToSingle(ddt.Rows[i]["数量"].ToString()));
					}
					else
					{
						System.Data.DataRow dr;
						dr=dt.NewRow();
						dr.ItemArray = ddt.Rows[i].ItemArray;
						dt.Rows.Add(dr);
					}
				}


				// Card issuing is found through the bill remark field, and its count is the number
				// of card numbers. Without GROUP BY the query yields one row, even for an empty
				// range.
				sql =  "Select '发卡' as 名称, count(卡号) as 数量, sum(现金) as 现金收入, sum(会员卡) as 卡收入 From ReceiptBill Where 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 备注 = '发卡'";
				ddt = dBo.ExecSQLQuery(sql);
				for(int i=0; i<ddt.Rows.Count; i++)
				{
					System.Data.DataRow dr;
					dr=dt.NewRow();
					dr.ItemArray = ddt.Rows[i].ItemArray;
					dt.Rows.Add(dr);
				}

				// Card top-ups are summarised the same way, using the top-up remark.
				sql =  "Select '卡充值' as 名称, count(卡号) as 数量, sum(现金) as 现金收入, sum(会员卡) as 卡收入 From ReceiptBill Where 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " And 备注 = '充值'";
				ddt = dBo.ExecSQLQuery(sql);
				for(int i=0; i<ddt.Rows.Count; i++)
				{
					System.Data.DataRow dr;
					dr=dt.NewRow();
					dr.ItemArray = ddt.Rows[i].ItemArray;
					dt.Rows.Add(dr);
				}

				// Binds the merged per-name table to the single-collect report.
				Rpt.RptSingleCollect objRpt = new Rpt.RptSingleCollect ();
				objRpt.SetDataSource(dt);
				this.CvInOutReport.ReportSource= objRpt;
			}





			//营业收入汇总表
			if(rb_AllCollect.Checked)
			{
				// Daily takings per payment type, grouped on the MM-dd text of the bill date; the
				// query result is bound directly without further shaping.
				sql =  "SELECT format(日期, 'MM-dd') as 日期, sum(现金) as 现金小计,  sum(会员卡) as 会员卡小计, sum(银行卡) as 银行卡小计, sum(免单) as 免单小计  FROM ReceiptBill WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + " Group by format(日期, 'MM-dd')";
				myDataTable = dBo.ExecSQLQuery(sql);

				Rpt.RptSaleAllCollect objRpt = new Rpt.RptSaleAllCollect();
				objRpt.SetDataSource(myDataTable);
				this.CvInOutReport.ReportSource= objRpt;
			}
			
			//项目消费汇总表
			if(rb_ServiceAmount.Checked)
			{
				// Allowance per item line is list price × count − charged amount − other amount;
				// for example, price 100, count 2, charged 150, other 20 gives 30. The LEFT JOIN
				// keeps lines whose item is missing from ItemInfor, whose allowance is then null.
				sql =  "SELECT ItemReceiptDetail.*, ItemInfor.单价*ItemReceiptDetail.项目次数-ItemReceiptDetail.项目金额-ItemReceiptDetail.其他金额 as 折让金额, ItemInfor.大类, ReceiptBill.日期, ReceiptBill.顾客姓名, ReceiptBill.卡号 FROM";
				// Jet SQL requires the first join to be wrapped in parentheses when a second join
				// follows.
				sql = sql + " (ItemReceiptDetail LEFT JOIN ItemInfor ON ItemReceiptDetail.项目名称 = ItemInfor.名称)";
				sql = sql + " INNER JOIN ReceiptBill ON ItemReceiptDetail.单据号 = ReceiptBill.编号" ;
				sql = sql + " WHERE ReceiptBill.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ReceiptBill.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + "  And ReceiptBill.状态='已结帐'";
				myDataTable = dBo.ExecSQLQuery(sql);

				Rpt.RptItemReceiptAmount objRpt = new Rpt.RptItemReceiptAmount();
				objRpt.SetDataSource(myDataTable);
				this.CvInOutReport.ReportSource= objRpt;
			}

			//产品消费汇总表
			if(rb_ProductAmount.Checked)
			{
				// Discount is quantity × unit price − amount, and cost is quantity × cost price;
				// for example, 3 at 40 charged 100 gives a discount of 20.
				sql =  "SELECT ProductReceiptDetail.*,(ProductReceiptDetail.产品数量*ProductReceiptDetail.产品单价)-ProductReceiptDetail.产品金额 as 折扣金额, (ProductReceiptDetail.产品数量*ProductReceiptDetail.成本价) as 成本金额 , ProductInfor.产品类别, ReceiptBill.日期 FROM";
				sql = sql + " (ProductReceiptDetail LEFT JOIN ProductInfor ON ProductReceiptDetail.产品名称 = ProductInfor.产品名称)";
				sql = sql + " INNER JOIN ReceiptBill ON ProductReceiptDetail.单据号 = ReceiptBill.编号";
				sql = sql + " WHERE ReceiptBill.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ReceiptBill.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
				sql = sql + "  And ReceiptBill.状态='已结帐'";
				myDataTable = dBo.ExecSQLQuery(sql);
				// When the user's permission string has "0" at index 68, the cost column is
				// dropped before binding so the report never receives it. The string must be at
				// least 69 characters long, or Substring throws.
				if(csBasicConfig.strUserPower.Substring(68, 1)=="0")
				{
					myDataTable.Columns.Remove("成本金额");
				}
				// Commits the table's pending row state before it is handed to the report.
				myDataTable.AcceptChanges();

				Rpt.RptProductReceiptAmount objRpt = new Rpt.RptProductReceiptAmount();
				objRpt.SetDataSource(myDataTable);
				this.CvInOutReport.ReportSource= objRpt;
			}
		}

		/// <summary>
		/// Sets the title from configuration, logs entry, and defaults the range to the whole
		/// current day.
		/// </summary>
		private void fmReportInOut_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmReportInOut_Text ;
			ml.userEnter(csBasicConfig.fmReportInOut_Text);
			System.DateTime dtNow =System.DateTime.Now;
			// Subtracting the hour, minute and second moves the time to midnight but keeps the
			// milliseconds. For example, 14:25:37.250 becomes 00:00:00.250, and the additions
			// below give 23:59:59.250. The SQL formats only down to seconds, so the milliseconds
			// never reach a query.
			dtNow = dtNow.AddHours(-dtNow.Hour);
			dtNow = dtNow.AddMinutes(-dtNow.Minute);
			dtNow = dtNow.AddSeconds(-dtNow.Second);
			dt_From.Value = dtNow;
			dtNow = dtNow.AddHours(23);
			dtNow = dtNow.AddMinutes(59);
			dtNow = dtNow.AddSeconds(59);
			dt_To.Value = dtNow;
		}
	}
}
