/*
 * A report form that lets the user pick a date range and one report type, then queries the
 * database and shows the result in a Crystal Reports viewer. On load the range is set to the whole
 * current day and the form's entry is logged through ml. The make button runs the SQL for each
 * checked radio button through dBo, stores the rows in the shared myDataTable, binds them to the
 * matching report class and hands that report to CvInOutReport. The close button logs the exit
 * before closing.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;

namespace elvetra
{
	/// <summary>
	/// Summary description for fmReportInOutDetail.
	/// </summary>
	public class fmReportInOutDetail : fmBaseForm
	{
		
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIButton btn_Make;
		private Janus.Windows.EditControls.UIButton btn_Close;
		private Janus.Windows.EditControls.UIRadioButton rb_ProductDetail;
		/// <summary>
		/// Shows whichever report the make handler last assigned; it stays empty until a report is
		/// generated.
		/// </summary>
		private CrystalDecisions.Windows.Forms.CrystalReportViewer CvInOutReport;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.EditControls.UIRadioButton rb_OtherOutDetail;
		private Janus.Windows.EditControls.UIRadioButton rb_OtherInDetail;
		private Janus.Windows.EditControls.UIRadioButton rb_ReceiptBill;
		private Janus.Windows.EditControls.UIRadioButton rb_ServiceDetail;
		private Janus.Windows.EditControls.UIRadioButton rb_ShortMoney;
		private Janus.Windows.EditControls.UIRadioButton rb_ShortMoneyBack;
		private Janus.Windows.EditControls.UIRadioButton rb_CardFill;
		private Janus.Windows.EditControls.UIRadioButton rb_CardRegister;
		private Janus.Windows.EditControls.UIRadioButton rb_ProductPay;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		/// <summary>
		/// Shared result table, replaced by each query in the make handler rather than appended to.
		/// </summary>
		DataTable myDataTable = new DataTable();
		/// <summary>
		/// Runs the SQL strings built in the make handler and returns their rows as a DataTable.
		/// </summary>
		csDataBaseOperator dBo = new csDataBaseOperator();
		/// <summary>
		/// Logs entry and exit using the form caption and converts the text amounts in the receipt
		/// report.
		/// </summary>
		csMakeLog ml = new csMakeLog();

		private System.ComponentModel.Container components = null;

		public fmReportInOutDetail()
		{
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmReportInOutDetail));
			this.CvInOutReport = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.rb_ServiceDetail = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_CardFill = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_CardRegister = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_OtherOutDetail = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_OtherInDetail = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_ReceiptBill = new Janus.Windows.EditControls.UIRadioButton();
			this.label2 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.rb_ProductPay = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_ProductDetail = new Janus.Windows.EditControls.UIRadioButton();
			this.btn_Close = new Janus.Windows.EditControls.UIButton();
			this.btn_Make = new Janus.Windows.EditControls.UIButton();
			this.rb_ShortMoney = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_ShortMoneyBack = new Janus.Windows.EditControls.UIRadioButton();
			this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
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
			this.CvInOutReport.Location = new System.Drawing.Point(0, 96);
			this.CvInOutReport.Name = "CvInOutReport";
			this.CvInOutReport.ReportSource = null;
			this.CvInOutReport.ShowTextSearchButton = false;
			this.CvInOutReport.ShowZoomButton = false;
			this.CvInOutReport.Size = new System.Drawing.Size(834, 572);
			this.CvInOutReport.TabIndex = 111;
			this.CvInOutReport.TabStop = false;
			// 
			// rb_ServiceDetail
			// 
			this.rb_ServiceDetail.Location = new System.Drawing.Point(384, 16);
			this.rb_ServiceDetail.Name = "rb_ServiceDetail";
			this.rb_ServiceDetail.Size = new System.Drawing.Size(112, 24);
			this.rb_ServiceDetail.TabIndex = 4;
			this.rb_ServiceDetail.Text = "项目消费明细表";
			this.rb_ServiceDetail.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb_CardFill
			// 
			this.rb_CardFill.Location = new System.Drawing.Point(720, 16);
			this.rb_CardFill.Name = "rb_CardFill";
			this.rb_CardFill.Size = new System.Drawing.Size(104, 24);
			this.rb_CardFill.TabIndex = 9;
			this.rb_CardFill.Text = "卡充值明细表";
			this.rb_CardFill.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb_CardRegister
			// 
			this.rb_CardRegister.Location = new System.Drawing.Point(608, 16);
			this.rb_CardRegister.Name = "rb_CardRegister";
			this.rb_CardRegister.Size = new System.Drawing.Size(104, 24);
			this.rb_CardRegister.TabIndex = 5;
			this.rb_CardRegister.Text = "发卡明细表";
			this.rb_CardRegister.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb_OtherOutDetail
			// 
			this.rb_OtherOutDetail.Location = new System.Drawing.Point(608, 40);
			this.rb_OtherOutDetail.Name = "rb_OtherOutDetail";
			this.rb_OtherOutDetail.Size = new System.Drawing.Size(112, 24);
			this.rb_OtherOutDetail.TabIndex = 10;
			this.rb_OtherOutDetail.Text = "其他支出明细表";
			this.rb_OtherOutDetail.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb_OtherInDetail
			// 
			this.rb_OtherInDetail.Location = new System.Drawing.Point(720, 40);
			this.rb_OtherInDetail.Name = "rb_OtherInDetail";
			this.rb_OtherInDetail.Size = new System.Drawing.Size(112, 24);
			this.rb_OtherInDetail.TabIndex = 6;
			this.rb_OtherInDetail.Text = "其他收入明细表";
			this.rb_OtherInDetail.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb_ReceiptBill
			// 
			this.rb_ReceiptBill.Checked = true;
			this.rb_ReceiptBill.Location = new System.Drawing.Point(272, 16);
			this.rb_ReceiptBill.Name = "rb_ReceiptBill";
			this.rb_ReceiptBill.Size = new System.Drawing.Size(120, 24);
			this.rb_ReceiptBill.TabIndex = 7;
			this.rb_ReceiptBill.Text = "营业收入明细表";
			this.rb_ReceiptBill.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(29, 47);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(29, 17);
			this.label2.TabIndex = 9;
			this.label2.Text = "到：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(2, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(54, 17);
			this.label1.TabIndex = 7;
			this.label1.Text = "日期从：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dt_From
			// 
			this.dt_From.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_From.CustomFormat = "yyyy年M月d HH:mm:ss";
			this.dt_From.DateFormat = Janus.Windows.CalendarCombo.DateFormat.ShortDateWithTime;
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
			this.uiGroupBox1.Controls.Add(this.rb_ProductPay);
			this.uiGroupBox1.Controls.Add(this.rb_ProductDetail);
			this.uiGroupBox1.Controls.Add(this.btn_Close);
			this.uiGroupBox1.Controls.Add(this.btn_Make);
			this.uiGroupBox1.Controls.Add(this.dt_From);
			this.uiGroupBox1.Controls.Add(this.rb_ServiceDetail);
			this.uiGroupBox1.Controls.Add(this.rb_CardFill);
			this.uiGroupBox1.Controls.Add(this.rb_CardRegister);
			this.uiGroupBox1.Controls.Add(this.rb_OtherOutDetail);
			this.uiGroupBox1.Controls.Add(this.rb_OtherInDetail);
			this.uiGroupBox1.Controls.Add(this.rb_ReceiptBill);
			this.uiGroupBox1.Controls.Add(this.rb_ShortMoney);
			this.uiGroupBox1.Controls.Add(this.rb_ShortMoneyBack);
			this.uiGroupBox1.Controls.Add(this.dt_To);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(834, 96);
			this.uiGroupBox1.TabIndex = 0;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// rb_ProductPay
			// 
			this.rb_ProductPay.Location = new System.Drawing.Point(496, 40);
			this.rb_ProductPay.Name = "rb_ProductPay";
			this.rb_ProductPay.Size = new System.Drawing.Size(112, 24);
			this.rb_ProductPay.TabIndex = 214;
			this.rb_ProductPay.Text = "应付款明细表";
			this.rb_ProductPay.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb_ProductDetail
			// 
			this.rb_ProductDetail.Location = new System.Drawing.Point(496, 16);
			this.rb_ProductDetail.Name = "rb_ProductDetail";
			this.rb_ProductDetail.Size = new System.Drawing.Size(112, 24);
			this.rb_ProductDetail.TabIndex = 8;
			this.rb_ProductDetail.Text = "产品消费明细表";
			this.rb_ProductDetail.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// btn_Close
			// 
			this.btn_Close.Font = new System.Drawing.Font("宋体", 9F);
			this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
			this.btn_Close.Location = new System.Drawing.Point(736, 64);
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
			this.btn_Make.Location = new System.Drawing.Point(640, 64);
			this.btn_Make.Name = "btn_Make";
			this.btn_Make.ShowFocusRectangle = false;
			this.btn_Make.Size = new System.Drawing.Size(88, 24);
			this.btn_Make.TabIndex = 11;
			this.btn_Make.Text = "生成报表";
			this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Make.Click += new System.EventHandler(this.btn_Make_Click);
			// 
			// rb_ShortMoney
			// 
			this.rb_ShortMoney.Location = new System.Drawing.Point(272, 40);
			this.rb_ShortMoney.Name = "rb_ShortMoney";
			this.rb_ShortMoney.Size = new System.Drawing.Size(112, 24);
			this.rb_ShortMoney.TabIndex = 211;
			this.rb_ShortMoney.Text = "顾客欠款明细表";
			this.rb_ShortMoney.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// rb_ShortMoneyBack
			// 
			this.rb_ShortMoneyBack.Location = new System.Drawing.Point(384, 40);
			this.rb_ShortMoneyBack.Name = "rb_ShortMoneyBack";
			this.rb_ShortMoneyBack.Size = new System.Drawing.Size(112, 24);
			this.rb_ShortMoneyBack.TabIndex = 210;
			this.rb_ShortMoneyBack.Text = "顾客还款明细表";
			this.rb_ShortMoneyBack.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// dt_To
			// 
			this.dt_To.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_To.CustomFormat = "yyyy年M月d HH:mm:ss";
			this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.ShortDateWithTime;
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
			// fmReportInOutDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(834, 668);
			this.Controls.Add(this.CvInOutReport);
			this.Controls.Add(this.uiGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fmReportInOutDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "收支报表";
			this.Load += new System.EventHandler(this.fmReportInOutDetail_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			// Logs the exit with the same caption text used at load, so entry and exit records
			// match.
			ml.userOut(csBasicConfig.fmReportInOutDetail_Text);
			this.Close();
		}

		/// <summary>
		/// Each report type has its own independent if block that builds SQL, runs it, binds a
		/// report and replaces the viewer source. If no button is checked, nothing runs and the
		/// viewer keeps its old report. If several were checked, the last block to run would decide
		/// what is shown.
		/// </summary>
		private void btn_Make_Click(object sender, System.EventArgs e)
		{
			string strSQL=null;
			//约从RECEIPTBILL导出记录数
			int intIndex;
			
			
			//约营业收入单统计表
			if(rb_ReceiptBill.Checked)
			{
				
				// The two correlated subqueries total 其他金额 per bill by matching detail rows whose
				// 单据号 equals the bill's 编号. A bill with no detail rows in one table gets a null
				// total for that column.
				strSQL="SELECT * ";
				strSQL+=" ,(select sum(其他金额) from ItemReceiptDetail where 单据号=编号) as 项目其他支付金额" ;
				strSQL+=" ,(select sum(其他金额) from ProductReceiptDetail where 单据号=编号) as 产品其他支付金额";
				
				// Both ends are inclusive and use Access # date literals. Invariant culture keeps
				// the separators as '-' and ':' whatever the regional settings are.
				strSQL+= "\t FROM ReceiptBill WHERE 日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"# and 日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss", System.Globalization.CultureInfo.InvariantCulture)+"#";
				// Only bills whose 状态 is '已结帐' (settled) are counted.
				strSQL+= " AND 状态 ='已结帐'";
				
				myDataTable=dBo.ExecSQLQuery(strSQL) ;
				
				// The combined column does not exist in the query result, so it is added before
				// the rows are filled.
				myDataTable.Columns.Add("其他支付金额", Type.GetType("System.Decimal"));
				for(intIndex=0;intIndex<myDataTable.Rows.Count;intIndex++)
				{
					// Adds the item and product totals per row, for example 30 and 12.5 give 42.5.
					// Both values go through ToString first, so a null subquery total reaches
					// stringToSingle as text.
					myDataTable.Rows[intIndex]["其他支付金额"]=ml.stringToSingle(myDataTable.Rows[intIndex]["项目其他支付金额"].ToString())+ml.stringToSingle(myDataTable.Rows[intIndex]["产品其他支付金额"].ToString());
				}

				elvetra.Rpt.RptReceiptBill myReport = new elvetra.Rpt.RptReceiptBill();
				myReport.SetDataSource(myDataTable);  
				CvInOutReport.ReportSource=myReport;
			}
			
			//约项目消费明细表
			if(rb_ServiceDetail.Checked)
			{
				//加入字段【大类】,方便分类查询
				strSQL="SELECT ItemReceiptDetail.*, ItemInfor.大类, ReceiptBill.日期, ReceiptBill.顾客姓名, ReceiptBill.卡号 FROM";
				// Jet SQL needs the nested join in parentheses. The LEFT JOIN keeps detail rows
				// whose item name has no ItemInfor match, leaving 大类 null for them.
				strSQL+=" (ItemReceiptDetail LEFT JOIN ItemInfor ON ItemReceiptDetail.项目名称 = ItemInfor.名称)";
				// The INNER JOIN supplies the bill date, customer and card fields and drops detail
				// rows that have no bill.
				strSQL+=" INNER JOIN ReceiptBill ON ItemReceiptDetail.单据号 = ReceiptBill.编号";
				strSQL+=" WHERE ReceiptBill.日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and ReceiptBill.日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"#";
				strSQL+="  And ReceiptBill.状态='已结帐'";				
				
				myDataTable=dBo.ExecSQLQuery(strSQL) ;

				elvetra.Rpt.RptItemReceiptDetail myReport = new elvetra.Rpt.RptItemReceiptDetail();
				myReport.SetDataSource(myDataTable);  
				CvInOutReport.ReportSource=myReport;
			}

			//约产品消费明细表
			if(rb_ProductDetail.Checked)
			{
				//加入字段【产品类别】
				strSQL="SELECT ProductReceiptDetail.*, ProductInfor.产品类别, ReceiptBill.日期 ,ReceiptBill.顾客姓名, ReceiptBill.卡号 FROM";
				// Same shape as the item query, except that products join ProductInfor on 产品名称 to
				// get 产品类别.
				strSQL+=" (ProductReceiptDetail LEFT JOIN ProductInfor ON ProductReceiptDetail.产品名称 = ProductInfor.产品名称)";
				strSQL+=" INNER JOIN ReceiptBill ON ProductReceiptDetail.单据号 = ReceiptBill.编号";
				strSQL+=" WHERE ReceiptBill.日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and ReceiptBill.日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"#";
				strSQL+="  And ReceiptBill.状态='已结帐'";				
				
				myDataTable=dBo.ExecSQLQuery(strSQL) ;

				elvetra.Rpt.RptProductReceiptDetail myReport = new elvetra.Rpt.RptProductReceiptDetail() ;
				myReport.SetDataSource(myDataTable); 
				CvInOutReport.ReportSource=myReport;
			}

			//约发卡明细表
			if(rb_CardRegister.Checked)
			{
				strSQL="SELECT  ";
				// The payment columns come without a table prefix and are read through the join
				// with Receiptbill.
				strSQL+=" ConsumptionCardInfor.*, 现金,银行卡, 欠款, 免单" ;
				strSQL+="  FROM ConsumptionCardInfor ";
				// Card registrations are filtered by the date of the bill they are linked to
				// through 单号, with no status condition.
				strSQL+=" INNER JOIN Receiptbill ON ConsumptionCardInfor.单号=Receiptbill.编号 WHERE Receiptbill.日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and Receiptbill.日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"#";
				myDataTable=dBo.ExecSQLQuery(strSQL) ;

				elvetra.Rpt.RptCardRegister myReport = new elvetra.Rpt.RptCardRegister() ;
				myReport.SetDataSource(myDataTable); 
				CvInOutReport.ReportSource=myReport;
			}

			//约卡充值记录表
			if(rb_CardFill.Checked)
			{
				strSQL="SELECT ";
				strSQL+=" ConsumptionCardFill.*, 现金,银行卡, 欠款, 免单" ;
				strSQL+="  FROM ConsumptionCardFill ";
				strSQL+=" INNER JOIN Receiptbill ON consumptioncardfill.单号=Receiptbill.编号";
				// Only rows whose 类别 is '充值' (top-up) are included.
				strSQL+=" WHERE Receiptbill.日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and Receiptbill.日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# And consumptioncardfill.类别='充值'";

				myDataTable=dBo.ExecSQLQuery(strSQL) ;

				elvetra.Rpt.RptCardFill myReport = new elvetra.Rpt.RptCardFill();
				myReport.SetDataSource(myDataTable); 
				CvInOutReport.ReportSource=myReport;
			}

			//约其它收入明细表
			if(rb_OtherInDetail.Checked)
			{
				strSQL="SELECT * FROM CompanyIncome WHERE 日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and 日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"#";
				myDataTable=dBo.ExecSQLQuery(strSQL) ;

				elvetra.Rpt.RptCompanyIncome myReport = new elvetra.Rpt.RptCompanyIncome();
				myReport.SetDataSource(myDataTable); 
				CvInOutReport.ReportSource=myReport;
			}

			//约其它支出明细表
			if(rb_OtherOutDetail.Checked)
			{
				strSQL="SELECT * FROM CompanyFare WHERE 日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and 日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"#";
				myDataTable=dBo.ExecSQLQuery(strSQL) ;

				elvetra.Rpt.RptCompanyFare myReport = new elvetra.Rpt.RptCompanyFare() ;
				myReport.SetDataSource(myDataTable); 
				CvInOutReport.ReportSource=myReport;
			}

			//约顾客欠款明细表
			if(rb_ShortMoney.Checked)
			{
				// Lists bills that still have 欠款 above zero in the range, regardless of their
				// status.
				strSQL=" SELECT * FROM ReceiptBill WHERE 欠款>0";
				strSQL+=" AND 日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and 日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"#";
				myDataTable=dBo.ExecSQLQuery(strSQL) ;

				elvetra.Rpt.RptShortMoney myReport = new elvetra.Rpt.RptShortMoney() ;
				myReport.SetDataSource(myDataTable); 
				CvInOutReport.ReportSource=myReport;
			}

			//约顾客还欠款明细
			if(rb_ShortMoneyBack.Checked)
			{
				strSQL=" SELECT * FROM ShortMoneyTable WHERE 日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and 日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"#";
				myDataTable=dBo.ExecSQLQuery(strSQL) ;

				elvetra.Rpt.RptShortMoneyBack myReport = new elvetra.Rpt.RptShortMoneyBack() ;
				myReport.SetDataSource(myDataTable); 
				CvInOutReport.ReportSource=myReport;
			}

			//约应付款明细表
			if(rb_ProductPay.Checked)
			{
				// Only supplier rows whose 采购 is above zero are listed.
				strSQL=" SELECT * FROM PaySupplierFare WHERE 采购 > 0 And 日期 >= #"+dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and 日期 <= #"+dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"#";
				myDataTable=dBo.ExecSQLQuery(strSQL) ;

				elvetra.Rpt.RptProductPay myReport = new elvetra.Rpt.RptProductPay() ;
				myReport.SetDataSource(myDataTable); 
				CvInOutReport.ReportSource=myReport;
			}
		}

		private void fmReportInOutDetail_Load(object sender, System.EventArgs e)
		{
			this.Text=csBasicConfig.fmReportInOutDetail_Text;
			ml.userEnter(csBasicConfig.fmReportInOutDetail_Text);
			System.DateTime nv;
			nv=System.DateTime.Now;
			
			//取得正确的日期起终时间
			nv=nv.AddHours(-nv.Hour);
			nv=nv.AddMinutes(-nv.Minute);
			nv=nv.AddSeconds(-nv.Second);
			
			// The queries format dates only to whole seconds, so the kept milliseconds do not
			// reach the SQL.
			dt_From.Value=nv;
			
			// Adding 23:59:59 to the midnight value gives the last second of the same day, so the
			// default range is the whole current day, for example 00:00:00 to 23:59:59.
			nv=nv.AddHours(23);
			nv=nv.AddMinutes(59);
			nv=nv.AddSeconds(59);

			dt_To.Value=nv;
		}
	}
}
