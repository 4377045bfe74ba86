/*
 * Shows one of three customer reports for a chosen date range in a Crystal Reports viewer. On
 * load, the From and To pickers default to the start of the day seven days back and the end of
 * today. Pressing the make button builds a Jet SQL query for the checked radio button and runs it
 * through the database helper. The returned DataTable is bound to a new report object, which is
 * handed to the viewer. Entering and leaving the form are logged through the log helper: userEnter
 * in Load and userOut on the close button.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using System.Data;
using System.Data.OleDb;
using elvetra.Rpt;
namespace elvetra
{
	public class fmReportMemberAmount : fmBaseForm
	{
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer CvMemberAmount;
        private Janus.Windows.EditControls.UIRadioButton rb_ServiceAmount;
        private Janus.Windows.EditControls.UIRadioButton rb_AllMemberFlowAmount;
        private Janus.Windows.EditControls.UIButton btn_Make;
        private Janus.Windows.EditControls.UIButton btn_Close;
        private Janus.Windows.EditControls.UIRadioButton rb_MemberConsumption;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private System.Windows.Forms.Label label2;
        System.Data.DataTable myDataTable = new System.Data.DataTable();
        /// <summary>
        /// Every report query goes through this helper's ExecSQLQuery, whose DataTable becomes the
        /// report's data source.
        /// </summary>
        csDataBaseOperator dBo = new csDataBaseOperator();
        /// <summary>
        /// Records the user entering and leaving this form, keyed by the form's configured title
        /// text.
        /// </summary>
        csMakeLog ml = new csMakeLog();
        private  System.ComponentModel.Container components = null;
        
		public fmReportMemberAmount()
		{
			InitializeComponent();
		}

        /// <summary>
        /// Designer components are released only when called through Dispose(), not from the
        /// finalizer; the base form then releases the rest.
        /// </summary>
        protected  override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmReportMemberAmount));
            this.CvMemberAmount = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.rb_AllMemberFlowAmount = new Janus.Windows.EditControls.UIRadioButton();
            this.rb_ServiceAmount = new Janus.Windows.EditControls.UIRadioButton();
            this.btn_Make = new Janus.Windows.EditControls.UIButton();
            this.btn_Close = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.rb_MemberConsumption = new Janus.Windows.EditControls.UIRadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CvMemberAmount
            // 
            this.CvMemberAmount.ActiveViewIndex = -1;
            this.CvMemberAmount.BackColor = System.Drawing.SystemColors.Desktop;
            this.CvMemberAmount.DisplayGroupTree = false;
            this.CvMemberAmount.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CvMemberAmount.EnableDrillDown = false;
            this.CvMemberAmount.Location = new System.Drawing.Point(0, 64);
            this.CvMemberAmount.Name = "CvMemberAmount";
            this.CvMemberAmount.ReportSource = null;
            this.CvMemberAmount.ShowTextSearchButton = false;
            this.CvMemberAmount.ShowZoomButton = false;
            this.CvMemberAmount.Size = new System.Drawing.Size(834, 604);
            this.CvMemberAmount.TabIndex = 111;
            this.CvMemberAmount.TabStop = false;
            // 
            // rb_AllMemberFlowAmount
            // 
            this.rb_AllMemberFlowAmount.Location = new System.Drawing.Point(400, 24);
            this.rb_AllMemberFlowAmount.Name = "rb_AllMemberFlowAmount";
            this.rb_AllMemberFlowAmount.Size = new System.Drawing.Size(96, 24);
            this.rb_AllMemberFlowAmount.TabIndex = 3;
            this.rb_AllMemberFlowAmount.Text = "顾客总量分析";
            this.rb_AllMemberFlowAmount.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // rb_ServiceAmount
            // 
            this.rb_ServiceAmount.Location = new System.Drawing.Point(512, 24);
            this.rb_ServiceAmount.Name = "rb_ServiceAmount";
            this.rb_ServiceAmount.Size = new System.Drawing.Size(96, 24);
            this.rb_ServiceAmount.TabIndex = 4;
            this.rb_ServiceAmount.Text = "顾客数量分析";
            this.rb_ServiceAmount.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // btn_Make
            // 
            this.btn_Make.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_Make.Image = ((System.Drawing.Image)(resources.GetObject("btn_Make.Image")));
            this.btn_Make.Location = new System.Drawing.Point(624, 24);
            this.btn_Make.Name = "btn_Make";
            this.btn_Make.ShowFocusRectangle = false;
            this.btn_Make.Size = new System.Drawing.Size(88, 24);
            this.btn_Make.TabIndex = 5;
            this.btn_Make.Text = "生成报表";
            this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Make.Click += new System.EventHandler(this.btn_Make_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
            this.btn_Close.Location = new System.Drawing.Point(736, 24);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ShowFocusRectangle = false;
            this.btn_Close.Size = new System.Drawing.Size(88, 24);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "关 闭(&C)";
            this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.dt_To);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.dt_From);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.rb_MemberConsumption);
            this.uiGroupBox1.Controls.Add(this.rb_AllMemberFlowAmount);
            this.uiGroupBox1.Controls.Add(this.rb_ServiceAmount);
            this.uiGroupBox1.Controls.Add(this.btn_Make);
            this.uiGroupBox1.Controls.Add(this.btn_Close);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(834, 64);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            this.uiGroupBox1.Click += new System.EventHandler(this.uiGroupBox1_Click);
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_To.CustomFormat = "yyyy年M月d HH:mm:ss";
            this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(72, 34);
            this.dt_To.Name = "dt_To";
            this.dt_To.ShowUpDown = true;
            this.dt_To.Size = new System.Drawing.Size(208, 21);
            this.dt_To.TabIndex = 219;
            this.dt_To.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 217;
            this.label1.Text = "日期从：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_From.CustomFormat = "yyyy年M月d HH:mm:ss";
            this.dt_From.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(72, 10);
            this.dt_From.Name = "dt_From";
            this.dt_From.ShowUpDown = true;
            this.dt_From.Size = new System.Drawing.Size(208, 21);
            this.dt_From.TabIndex = 216;
            this.dt_From.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 40);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 17);
            this.label2.TabIndex = 218;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rb_MemberConsumption
            // 
            this.rb_MemberConsumption.Checked = true;
            this.rb_MemberConsumption.Location = new System.Drawing.Point(288, 24);
            this.rb_MemberConsumption.Name = "rb_MemberConsumption";
            this.rb_MemberConsumption.Size = new System.Drawing.Size(112, 24);
            this.rb_MemberConsumption.TabIndex = 14;
            this.rb_MemberConsumption.Text = "顾客消费汇总表";
            this.rb_MemberConsumption.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // fmReportMemberAmount
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(834, 668);
            this.Controls.Add(this.CvMemberAmount);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmReportMemberAmount";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "顾客总量报表";
            this.Load += new System.EventHandler(this.fmReportMemberAmount_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Logs the exit before closing, matching the userEnter call made in Load.
        /// </summary>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            ml.userOut(csBasicConfig.fmReportMemberAmount_Text);
            this.Close();
        }
        /// <summary>
        /// Each checked option runs its own query and replaces the viewer's ReportSource. The
        /// checks are independent ifs, so with nothing checked the previous report stays, and if
        /// several were checked the last branch wins. Both pickers are written as yyyy-MM-dd
        /// HH:mm:ss inside # delimiters, and both bounds are inclusive.
        /// </summary>
        private void btn_Make_Click(object sender, System.EventArgs e)
        {
            string strSQL = null;

            //顾客总量 按日期
            if (this.rb_AllMemberFlowAmount.Checked == true)
            {
                strSQL = "SELECT Count(顾客编号) AS 顾客总数, DateValue(日期) as 日期  FROM ReceiptBill WHERE 日期 >= #"
                    + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                // DateValue drops the time part, so the count is per calendar day. Count over 顾客编号
                // counts every receipt with a non-null customer number, so a customer with two
                // receipts on one day counts twice.
                strSQL = strSQL + " GROUP BY DateValue(日期)";
                DataTable myDataTable = dBo.ExecSQLQuery(strSQL);
                RptAllMemberFlow rptAllMemberFlow = new RptAllMemberFlow();
                rptAllMemberFlow.SetDataSource(myDataTable);
                this.CvMemberAmount.ReportSource = rptAllMemberFlow;
            }
            //顾客数量 按日期
            if (this.rb_ServiceAmount.Checked == true)
            {
                //查询 消费总人数单元格
                strSQL = "SELECT Count(ReceiptBill.顾客姓名) AS 总顾客数, 0 AS 会员数, 0 AS 客人数, 0 AS 男顾客数, 0  AS 女顾客数,0 AS 新会员数,0 AS 老会员数, format(ReceiptBill.日期, 'yy-MM-dd') as 日期 FROM ReceiptBill WHERE 日期 >= #"
                     + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                // Seven SELECTs joined by UNION each fill one count column and put 0 in the other
                // six, all grouped by the receipt date as yy-MM-dd. The result therefore holds up
                // to seven rows per day, one per measure, which must be summed per date. For
                // example, a day with 10 receipts, 6 with a customer number and 4 with an empty
                // one, yields rows (10,0,0,…), (0,6,0,…) and (0,0,4,…).
                strSQL = strSQL + " GROUP BY format(ReceiptBill.日期, 'yy-MM-dd') ";
                //查询 会员数单元格
                strSQL = strSQL + " UNION ";
                // Members are receipts with a non-empty customer number and guests those with an
                // empty string, so a receipt with a null number falls in neither count.
                strSQL = strSQL + "SELECT 0 AS 总顾客数, Count(ReceiptBill.顾客姓名) AS 会员数, 0 AS 客人数, 0 AS 男顾客数,  0 AS 女顾客数,0 AS 新会员数,0 AS 老会员数, format(ReceiptBill.日期, 'yy-MM-dd') as 日期 FROM ReceiptBill WHERE 顾客编号 <> ''";
                strSQL = strSQL + " AND 日期 >= #" + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSQL = strSQL + " GROUP BY format(ReceiptBill.日期, 'yy-MM-dd') ";
                //查询 客人数单元格
                strSQL = strSQL + " UNION ";
                strSQL = strSQL + "SELECT 0 AS 总顾客数, 0 AS 会员数, Count(ReceiptBill.顾客姓名) AS 客人数, 0 AS 男顾客数,  0 AS 女顾客数,0 AS 新会员数,0 AS 老会员数, format(ReceiptBill.日期, 'yy-MM-dd') as 日期 FROM ReceiptBill WHERE 顾客编号 = ''";
                strSQL = strSQL + " AND 日期 >= #" + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSQL = strSQL + " GROUP BY format(ReceiptBill.日期, 'yy-MM-dd')";
                //查询 男顾客数单元格
                strSQL = strSQL + " UNION ";
                // Only the exact values '男' and '女' are counted, so receipts with any other gender
                // value appear in neither column.
                strSQL = strSQL + "SELECT 0 AS 总顾客数, 0 AS 会员数, 0 AS 客人数, Count(ReceiptBill.顾客姓名) AS 男顾客数,  0 AS 女顾客数,0 AS 新会员数,0 AS 老会员数, format(ReceiptBill.日期, 'yy-MM-dd') as 日期 FROM ReceiptBill WHERE 性别 = '男'";
                strSQL = strSQL + " AND 日期 >= #" + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSQL = strSQL + " GROUP BY format(ReceiptBill.日期, 'yy-MM-dd') ";
                //查询 女顾客数单元格
                strSQL = strSQL + " UNION ";
                strSQL = strSQL + "SELECT 0 AS 总顾客数, 0 AS 会员数, 0 AS 客人数, 0 AS 男顾客数,  Count(ReceiptBill.顾客姓名) AS 女顾客数,0 AS 新会员数,0 AS 老会员数, format(ReceiptBill.日期, 'yy-MM-dd') as 日期 FROM ReceiptBill WHERE 性别 = '女'";
                strSQL = strSQL + " AND 日期 >= #" + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSQL = strSQL + " GROUP BY format(ReceiptBill.日期, 'yy-MM-dd')";
                //查询 新会员数单元格 
                strSQL = strSQL + " UNION ";
                strSQL = strSQL + "SELECT 0 AS 总顾客数, 0 AS 会员数, 0 AS 客人数, 0 AS 男顾客数, 0 AS 女顾客数,Count(ReceiptBill.顾客姓名) AS 新会员数,0 AS 老会员数, format(ReceiptBill.日期, 'yy-MM-dd') as 日期 FROM ReceiptBill";
                // The inner join drops receipts whose card number has no row in
                // ConsumptioncardInfor, so the new-member and old-member counts cover only
                // card-linked receipts.
                strSQL = strSQL + " Inner Join ConsumptioncardInfor On ConsumptioncardInfor.卡号= ReceiptBill.卡号";
                // A receipt counts as a new member when the card was issued on the same yy-MM-dd
                // day as the receipt; the <> test below counts every other card-linked receipt as
                // an old member.
                strSQL = strSQL + " WHERE format(ConsumptioncardInfor.办卡日期, 'yy-MM-dd')=format(ReceiptBill.日期, 'yy-MM-dd')";
                strSQL = strSQL + " AND ReceiptBill.日期 >= #" + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSQL = strSQL + " GROUP BY format(ReceiptBill.日期, 'yy-MM-dd')";
               //查询 老会员数单元格 
                strSQL = strSQL + " UNION ";
                strSQL = strSQL + "SELECT 0 AS 总顾客数, 0 AS 会员数, 0 AS 客人数, 0 AS 男顾客数, 0 AS 女顾客数,0 AS 新会员数,Count(ReceiptBill.顾客姓名) AS 老会员数, format(ReceiptBill.日期, 'yy-MM-dd') as 日期 FROM ReceiptBill";
                strSQL = strSQL + " Inner Join ConsumptioncardInfor On ConsumptioncardInfor.卡号= ReceiptBill.卡号";
                strSQL = strSQL + " WHERE format(ConsumptioncardInfor.办卡日期, 'yy-MM-dd')<>format(ReceiptBill.日期, 'yy-MM-dd')";
                strSQL = strSQL + " AND ReceiptBill.日期 >= #" + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSQL = strSQL + " GROUP BY format(ReceiptBill.日期, 'yy-MM-dd') ";

                DataTable myDataTable = dBo.ExecSQLQuery(strSQL);
                RptAmountServiceByDate rptServiceAmount = new RptAmountServiceByDate();
                rptServiceAmount.SetDataSource(myDataTable);
                this.CvMemberAmount.ReportSource = rptServiceAmount;
            }
            if (this.rb_MemberConsumption.Checked == true)
            {
                // Rows are grouped by customer name, so different customers sharing a name merge
                // into one row. The count gives the number of receipts and the sum adds the three
                // payment columns.
                strSQL = " SELECT ReceiptBill.顾客姓名, count(ReceiptBill.顾客姓名) as 总数, sum(现金+银行卡+会员卡) AS 总金额 ";
                strSQL = strSQL + " FROM ReceiptBill LEFT JOIN memberinfor ON Memberinfor.顾客编号 = ReceiptBill.顾客编号 ";
                strSQL = strSQL + " WHERE ReceiptBill.日期 >= #" + this.dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ReceiptBill.日期 <= #" + this.dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                // Receipts with the remark '补款' are excluded. Rows with a null remark also fail
                // this comparison and are dropped too.
                strSQL = strSQL + " And ReceiptBill.备注 <> '补款'";
                strSQL = strSQL + " GROUP BY ReceiptBill.顾客姓名 ";
                // Highest total spending comes first.
                strSQL = strSQL + " ORDER BY sum(现金+银行卡+会员卡) desc ";
                DataTable myDataTable = dBo.ExecSQLQuery(strSQL);
                RptMemberConsumption rptMemberConsumption = new RptMemberConsumption();
                rptMemberConsumption.SetDataSource(myDataTable);
                this.CvMemberAmount.ReportSource = rptMemberConsumption;
            }
        }

        private void fmReportMemberAmount_Load(object sender, System.EventArgs e)
        {
          
            ml.userEnter(csBasicConfig.fmReportMemberAmount_Text);
            System.DateTime myDate = System.DateTime.Now;
            //获取一周前日期
            myDate = myDate.AddDays(-7);
            // Subtracting the current hour, minute and second zeroes those fields. Run at 15:42:10
            // on the 20th, From becomes the 13th at 00:00:00.
            myDate = myDate.AddHours(-myDate.Hour);
            myDate = myDate.AddMinutes(-myDate.Minute);
            myDate = myDate.AddSeconds(-myDate.Second);
            this.dt_From.Value = myDate;
            //获取今日最晚
            myDate = myDate.AddDays(7);
            myDate = myDate.AddHours(23);
            myDate = myDate.AddMinutes(59);
            myDate = myDate.AddSeconds(59);
            this.dt_To.Value = myDate;
        }

        private void uiGroupBox1_Click(object sender, System.EventArgs e)
        {

        }
    }
     
}
