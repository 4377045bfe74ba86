/*
 * Builds a business summary report for one day, one month or a custom date range, and queues a
 * text version of it as an SMS through the main form. btn_Make_Click picks one of two Crystal
 * Reports layouts from the rb_Paper checkbox and turns the checked period into start and end date
 * strings. It then runs a series of aggregate SQL queries through dBo. Each result goes into a
 * named text object via SetTextContent and, for most figures, is also appended to strSms.
 * btnSend_Click only reads strSms, so a report must be generated before a message can be sent.
 */
namespace elvetra
{
    using elvetra.Rpt;
    using CrystalDecisions.CrystalReports.Engine;
    using CrystalDecisions.Windows.Forms;
    using Janus.Windows.CalendarCombo;
    using Janus.Windows.EditControls;
    using Janus.Windows.UI.Dock;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class fmReportBusiness : Form
    {
        private DataTable myDataTable = new DataTable();
        private System.ComponentModel.Container components = null;
        private CrystalReportViewer CvInOutReport;
        /// <summary>
        /// Runs every query in btn_Make_Click; each call returns a DataTable whose first row holds
        /// the aggregate values.
        /// </summary>
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Day;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Month;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        protected UIButton btnSend;
        private UIButton btn_Close;
        private UIButton btn_Make;
        private UIGroupBox uiGroupBox1;
        private UIRadioButton rb_DayReport;
        private UIRadioButton rb_MonthReport;
        private UIRadioButton rb_CustomReport;
        /// <summary>
        /// Set only by the fmMain constructor. btnSend_Click calls into it, so sending needs the
        /// form to have been opened through that constructor.
        /// </summary>
        private fmMain mainForm;
        private csMakeLog ml = new csMakeLog();
        /// <summary>
        /// Holds the SMS text for the last generated report; btn_Make_Click resets it and rebuilds
        /// it, and btnSend_Click treats an empty value as "no report yet".
        /// </summary>
        private string strSms = "";
        private Label label1;
        /// <summary>
        /// Chooses the report layout; both btn_Make_Click and SetTextContent read it, so they must
        /// see the same state for the casts to match.
        /// </summary>
        private UICheckBox rb_Paper;

        public fmReportBusiness()
        {
            this.InitializeComponent();
        }

        public fmReportBusiness(fmMain f)
        {
            this.InitializeComponent();
            this.mainForm = f;
        }

        private void btn_Close_Click(object sender, EventArgs e)
        {
            base.Close();
        }

        private void btn_Make_Click(object sender, EventArgs e)
        {
            // Typed as object because it holds either of two report classes; SetTextContent casts
            // it back using rb_Paper.
            object m_reportDoc;
            if (this.rb_Paper.Checked)
            {
                m_reportDoc = new RptBusinessPaper();
            }
            else
            {
                m_reportDoc = new RptBusiness();
            }
            // Time-of-day bounds that each period branch prefixes with a yyyy-MM-dd date; the
            // queries use the start inclusively and the end exclusively.
            string str = "00:00:00";
            string str2 = "23:59:59";
            this.strSms = "";
            this.SetTextContent("txtTitle1", this.ml.GetCompanyName() + this.ml.GetSubCompanyName(), m_reportDoc);
            if (this.rb_DayReport.Checked)
            {
                this.SetTextContent("txtTitle2", this.dt_Day.Text + "营业日报", m_reportDoc);
                str = this.dt_Day.Value.ToString("yyyy-MM-dd") + " " + str;
                str2 = this.dt_Day.Value.ToString("yyyy-MM-dd") + " " + str2;
                this.strSms = this.strSms + "营业日报：" + this.dt_Day.Value.ToString("yyyy-MM-dd");
            }
            if (this.rb_MonthReport.Checked)
            {
                // Formats the selected value as year and month, appends "1" and parses the result,
                // giving the first day of that month at midnight.
                DateTime time = Convert.ToDateTime(this.dt_Month.Value.ToString("yyyy-MM-") + "1");
                this.SetTextContent("txtTitle2", this.dt_Month.Value.ToString("yyyy年M月") + "营业月报", m_reportDoc);
                str = time.ToString("yyyy-MM-dd") + " " + str;
                // Adding one month and subtracting one day gives the month's last day, e.g. a
                // 30-day month yields day 1 00:00:00 to day 30 23:59:59.
                str2 = time.AddMonths(1).AddDays(-1.0).ToString("yyyy-MM-dd") + " " + str2;
                this.strSms = this.strSms + "营业月报：" + this.dt_Month.Value.ToString("yyyy年M月");
            }
            if (this.rb_CustomReport.Checked)
            {
                this.SetTextContent("txtTitle2", this.dt_From.Value.ToString("yyyy年M月d号") + "到" + this.dt_To.Value.ToString("yyyy年M月d号") + "营业报表", m_reportDoc);
                str = this.dt_From.Value.ToString("yyyy-MM-dd") + " " + str;
                str2 = this.dt_To.Value.ToString("yyyy-MM-dd") + " " + str2;
                this.strSms = this.strSms + "营业报表：" + "日期从" + this.dt_From.Value.ToString("yyyy-MM-dd") + "到" + this.dt_To.Value.ToString("yyyy-MM-dd");
            }
            // Reads the single character at index 131 of strUserPower, which therefore needs at
            // least 132 characters or Substring throws. When it is "0", a start more than three
            // days before now stops the run with a message before any query runs. For example, a
            // day report for yesterday starts at yesterday 00:00, which is later than now minus
            // three days, so it passes.
            if (csBasicConfig.strUserPower.Substring(0x83, 1) == "0")
            {
                if (DateTime.Now.AddDays(-3.0) > Convert.ToDateTime(str))
                {
                    MyMessageBox box = new MyMessageBox("没有查询权限，请调整日期！");
                    box.ShowDialog();
                    return;
                }
            }
            DataTable table = new DataTable();
            string sql = "";
            sql = " SELECT round(sum(总金额),2) as 消费总额, round(sum(现金),2) as 现金,  round(sum(会员卡),2) as 会员卡, round(sum(银行卡),2) as 银行卡, round(sum(免单),2) as 免单, round(sum(欠款),2) as 欠款  FROM ReceiptBill ";
            // Date literals are wrapped in # delimiters, the Access/Jet SQL syntax, and the values
            // are concatenated straight into the SQL text.
            sql = sql + " WHERE 日期 >= #" + str + "# and 日期 < #" + str2 + "#";
            // Only ReceiptBill rows whose 状态 equals '已结帐' count toward any receipt-based figure in
            // this method.
            sql = sql + "  And ReceiptBill.状态='已结帐'";
            DataTable table2 = this.dBo.ExecSQLQuery(sql);
            // With no matching bills the SUMs come back as DBNull, whose ToString is empty. The
            // report text then shows just the unit, while the SMS shows whatever stringToSingle
            // returns for an empty string.
            this.strSms = this.strSms + " 现金：" + this.ml.stringToSingle(table2.Rows[0]["现金"].ToString()).ToString() + "元";
            this.strSms = this.strSms + " 会员卡：" + this.ml.stringToSingle(table2.Rows[0]["会员卡"].ToString()).ToString() + "元";
            this.strSms = this.strSms + " 银行卡：" + this.ml.stringToSingle(table2.Rows[0]["银行卡"].ToString()).ToString() + "元";
            this.strSms = this.strSms + " 免单：" + this.ml.stringToSingle(table2.Rows[0]["免单"].ToString()).ToString() + "元";
            this.strSms = this.strSms + " 欠款：" + this.ml.stringToSingle(table2.Rows[0]["欠款"].ToString()).ToString() + "元";
            this.SetTextContent("txtXJData", table2.Rows[0]["现金"].ToString() + "元", m_reportDoc);
            this.SetTextContent("txtHYKData", table2.Rows[0]["会员卡"].ToString() + "元", m_reportDoc);
            this.SetTextContent("txtYHKData", table2.Rows[0]["银行卡"].ToString() + "元", m_reportDoc);
            this.SetTextContent("txtMDData", table2.Rows[0]["免单"].ToString() + "元", m_reportDoc);
            this.SetTextContent("txtQKData", table2.Rows[0]["欠款"].ToString() + "元", m_reportDoc);
            // Cash is summed per 类型. Only the 发卡 and 充值 groups are looked up, and a missing group
            // prints "0元" and adds nothing to the SMS.
            sql = " SELECT round(sum(现金),2) as 现金, 类型  FROM ReceiptBill ";
            sql = sql + " WHERE 日期 >= #" + str + "# and 日期 < #" + str2 + "#";
            sql = sql + "  And ReceiptBill.状态='已结帐'";
            sql = sql + " Group by 类型";
            table2 = this.dBo.ExecSQLQuery(sql);
            if (table2.Select("类型='发卡'").Length > 0)
            {
                this.SetTextContent("txtFKJEData", table2.Select("类型='发卡'")[0]["现金"].ToString() + "元", m_reportDoc);
                this.strSms = this.strSms + "发卡：" + this.ml.stringToSingle(table2.Select("类型='发卡'")[0]["现金"].ToString()).ToString() + "元";
            }
            else
            {
                this.SetTextContent("txtFKJEData", "0元", m_reportDoc);
            }
            if (table2.Select("类型='充值'").Length > 0)
            {
                this.SetTextContent("txtCZJEData", table2.Select("类型='充值'")[0]["现金"].ToString() + "元", m_reportDoc);
                this.strSms = this.strSms + "充值：" + this.ml.stringToSingle(table2.Select("类型='充值'")[0]["现金"].ToString()).ToString() + "元";
            }
            else
            {
                this.SetTextContent("txtCZJEData", "0元", m_reportDoc);
            }
            // Detail rows are joined to their bill by 单据号 = 编号 so the bill's date and status
            // filters apply to products.
            sql = " SELECT round(sum(产品金额),2) as 产品消费总额 FROM ProductReceiptDetail ";
            sql = sql + " Inner Join ReceiptBill on ProductReceiptDetail.单据号 = ReceiptBill.编号 ";
            sql = sql + " WHERE ReceiptBill.日期 >= #" + str + "# and ReceiptBill.日期 < #" + str2 + "#";
            sql = sql + "  And ReceiptBill.状态='已结帐'";
            table2 = this.dBo.ExecSQLQuery(sql);
            this.SetTextContent("txtCPXFZEData", table2.Rows[0]["产品消费总额"].ToString() + "元", m_reportDoc);
            this.strSms = this.strSms + " 产品消费总额：" + this.ml.stringToSingle(table2.Rows[0]["产品消费总额"].ToString()).ToString() + "元";
            // Quantity is rounded to whole units and shown only on the report, not in the SMS.
            sql = " SELECT round(sum(产品数量),0) as 产品消费总数 FROM ProductReceiptDetail ";
            sql = sql + " Inner Join ReceiptBill on ProductReceiptDetail.单据号 = ReceiptBill.编号 ";
            sql = sql + " WHERE ReceiptBill.日期 >= #" + str + "# and ReceiptBill.日期 < #" + str2 + "#";
            sql = sql + "  And ReceiptBill.状态='已结帐'";
            table2 = this.dBo.ExecSQLQuery(sql);
            this.SetTextContent("txtCPXFZSData", table2.Rows[0]["产品消费总数"].ToString() + "个", m_reportDoc);
            sql = " SELECT round(sum(项目金额),2) as 项目消费总额 FROM ItemReceiptDetail ";
            sql = sql + " Inner Join ReceiptBill on ItemReceiptDetail.单据号 = ReceiptBill.编号 ";
            sql = sql + " WHERE ReceiptBill.日期 >= #" + str + "# and ReceiptBill.日期 < #" + str2 + "#";
            sql = sql + "  And ReceiptBill.状态='已结帐'";
            table2 = this.dBo.ExecSQLQuery(sql);
            this.SetTextContent("txtXMXFZEData", table2.Rows[0]["项目消费总额"].ToString() + "元", m_reportDoc);
            this.strSms = this.strSms + " 项目消费总额：" + this.ml.stringToSingle(table2.Rows[0]["项目消费总额"].ToString()).ToString() + "元";
            sql = " SELECT round(sum(项目次数),0) as 项目消费总数 FROM ItemReceiptDetail ";
            sql = sql + " Inner Join ReceiptBill on ItemReceiptDetail.单据号 = ReceiptBill.编号 ";
            sql = sql + " WHERE ReceiptBill.日期 >= #" + str + "# and ReceiptBill.日期 < #" + str2 + "#";
            sql = sql + "  And ReceiptBill.状态='已结帐'";
            table2 = this.dBo.ExecSQLQuery(sql);
            this.SetTextContent("txtXMXFZSData", table2.Rows[0]["项目消费总数"].ToString() + "个", m_reportDoc);
            // Counts members by account-opening date with no status filter; COUNT yields 0 rather
            // than null when nothing matches.
            sql = " SELECT count(顾客编号) as 新增顾客 FROM MemberInfor ";
            sql = sql + " WHERE 开户日期 >= #" + str + "# and 开户日期 < #" + str2 + "#";
            table2 = this.dBo.ExecSQLQuery(sql);
            this.SetTextContent("txtXZGKSData", table2.Rows[0]["新增顾客"].ToString() + "个", m_reportDoc);
            this.strSms = this.strSms + " 新增顾客：" + table2.Rows[0]["新增顾客"].ToString() + "个";
            sql = " SELECT count(卡号) as 新增发卡数 FROM ConsumptionCardInfor ";
            sql = sql + " WHERE 办卡日期 >= #" + str + "# and 办卡日期 < #" + str2 + "#";
            table2 = this.dBo.ExecSQLQuery(sql);
            this.SetTextContent("txtXZFKSData", table2.Rows[0]["新增发卡数"].ToString() + "张", m_reportDoc);
            this.strSms = this.strSms + " 新增发卡数：" + table2.Rows[0]["新增发卡数"].ToString() + "张";
            // Counts only rows of 类别 '充值'; this figure appears on the report but not in the SMS.
            sql = " SELECT count(单号) as 新增充值数 FROM ConsumptionCardFill ";
            sql = sql + " WHERE 类别= '充值' And 日期 >= #" + str + "# and 日期 < #" + str2 + "#";
            table2 = this.dBo.ExecSQLQuery(sql);
            this.SetTextContent("txtXZCZSData", table2.Rows[0]["新增充值数"].ToString() + "个", m_reportDoc);
            // Restricts the total to bills whose 顾客编号 is an empty string; a NULL customer number
            // would not match this condition.
            sql = " SELECT round(sum(总金额),2) as 消费总额 FROM ReceiptBill ";
            sql = sql + " WHERE 日期 >= #" + str + "# and 日期 < #" + str2 + "#";
            sql = sql + " And 顾客编号=''";
            sql = sql + "  And ReceiptBill.状态='已结帐'";
            table2 = this.dBo.ExecSQLQuery(sql);
            this.SetTextContent("txtSKXFData", table2.Rows[0]["消费总额"].ToString() + "元", m_reportDoc);

            // Assigned only after every text object is filled, so the viewer displays the
            // completed document.
            this.CvInOutReport.ReportSource = m_reportDoc;
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // The length check is the only guard here, so any non-empty strSms is accepted as a
            // generated report.
            if (this.strSms.Length < 1)
            {
                MyMessageBox box = new MyMessageBox("请先生成报表！");
                box.ShowDialog();
            }
            else
            {
                // Shows the destination number from ml.sScorePhoneNumber. It then opens the SMS
                // manager on the main form and queues the message, passing that number as both of
                // the first two arguments.
                MyMessageBox buttons = new MyMessageBox("要发送的手机号码是: " + this.ml.sScorePhoneNumber + " 可以在[系统管理->基本数据设置->系统设置] 里面修改！");
                buttons.ShowDialog();
                this.mainForm.openSmsManage();
                this.mainForm.addToSmsTable(this.ml.sScorePhoneNumber, this.ml.sScorePhoneNumber, this.strSms);
            }
        }

        private void fmReportBusiness_Load(object sender, EventArgs e)
        {
            // Replaces the design-time calendar values: today for the day report, the current
            // month, and yesterday to today for the custom range.
            this.dt_Day.Value = DateTime.Now;
            this.dt_Month.Value = DateTime.Now;
            this.dt_From.Value = DateTime.Now.AddDays(-1.0);
            this.dt_To.Value = DateTime.Now;
        }

        /// <summary>
        /// Designer layout: the report viewer fills the form below a top-docked group box holding
        /// the period radios, the calendars and the buttons. It also wires the Click and Load
        /// handlers.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmReportBusiness));
            this.CvInOutReport = new CrystalReportViewer();
            this.uiGroupBox1 = new UIGroupBox();
            this.btnSend = new UIButton();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_Month = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.rb_DayReport = new UIRadioButton();
            this.rb_CustomReport = new UIRadioButton();
            this.btn_Close = new UIButton();
            this.btn_Make = new UIButton();
            this.dt_Day = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.rb_MonthReport = new UIRadioButton();
            this.rb_Paper = new UICheckBox();
            ((ISupportInitialize) this.uiGroupBox1).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            base.SuspendLayout();
            this.CvInOutReport.ActiveViewIndex = -1;
            this.CvInOutReport.BackColor = System.Drawing.SystemColors.Desktop;
            this.CvInOutReport.DisplayBackgroundEdge = false;
            this.CvInOutReport.DisplayGroupTree = false;
            this.CvInOutReport.Dock = DockStyle.Fill;
            this.CvInOutReport.EnableDrillDown = false;
            this.CvInOutReport.Location = new System.Drawing.Point(0, 0x48);
            this.CvInOutReport.Name = "CvInOutReport";
            this.CvInOutReport.ReportSource = null;
            this.CvInOutReport.ShowTextSearchButton = false;
            this.CvInOutReport.ShowZoomButton = false;
            this.CvInOutReport.Size = new System.Drawing.Size(0x358, 470);
            this.CvInOutReport.TabIndex = 0x70;
            this.CvInOutReport.TabStop = false;
            this.uiGroupBox1.Controls.Add(this.rb_Paper);
            this.uiGroupBox1.Controls.Add(this.btnSend);
            this.uiGroupBox1.Controls.Add(this.dt_From);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.dt_To);
            this.uiGroupBox1.Controls.Add(this.dt_Month);
            this.uiGroupBox1.Controls.Add(this.rb_DayReport);
            this.uiGroupBox1.Controls.Add(this.rb_CustomReport);
            this.uiGroupBox1.Controls.Add(this.btn_Close);
            this.uiGroupBox1.Controls.Add(this.btn_Make);
            this.uiGroupBox1.Controls.Add(this.dt_Day);
            this.uiGroupBox1.Controls.Add(this.rb_MonthReport);
            this.uiGroupBox1.Dock = DockStyle.Top;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(0x358, 0x48);
            this.uiGroupBox1.TabIndex = 0x71;
            this.uiGroupBox1.VisualStyle = PanelVisualStyle.Office2007;
            this.btnSend.Image = (Image) resources.GetObject("btnSend.Image");
            this.btnSend.ImageSize = new Size(20, 20);
            this.btnSend.Location = new System.Drawing.Point(0x278, 40);
            this.btnSend.Name = "btnSend";
            this.btnSend.ShowFocusRectangle = false;
            this.btnSend.Size = new System.Drawing.Size(0x60, 0x18);
            this.btnSend.TabIndex = 0xdd;
            this.btnSend.Text = "发送短信";
            this.btnSend.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.dt_From.BindableValue = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_From.CustomFormat = "yyyy年M月d 号";
            this.dt_From.DateFormat = DateFormat.LongDateWithLongTime;
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(15, 0x23);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 0xae);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.OneNote2007;
            this.dt_From.Location = new System.Drawing.Point(0x1f0, 0x10);
            this.dt_From.Name = "dt_From";
            this.dt_From.ShowUpDown = true;
            this.dt_From.Size = new System.Drawing.Size(0x98, 0x15);
            this.dt_From.TabIndex = 0xda;
            this.dt_From.Value = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.OneNote2007;
            this.label1.Location = new System.Drawing.Point(0x288, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0x18, 0x17);
            this.label1.TabIndex = 220;
            this.label1.Text = "到";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.dt_To.BindableValue = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_To.CustomFormat = "yyyy年M月d号";
            this.dt_To.DateFormat = DateFormat.LongDateWithLongTime;
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(15, 0x23);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 0xae);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.OneNote2007;
            this.dt_To.Location = new System.Drawing.Point(0x2a0, 0x10);
            this.dt_To.Name = "dt_To";
            this.dt_To.ShowUpDown = true;
            this.dt_To.Size = new System.Drawing.Size(0x98, 0x15);
            this.dt_To.TabIndex = 0xdb;
            this.dt_To.Value = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.OneNote2007;
            this.dt_Month.BindableValue = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_Month.CustomFormat = "yyyy年M月";
            this.dt_Month.DateFormat = DateFormat.LongDateWithLongTime;
            this.dt_Month.DropDownCalendar.Location = new System.Drawing.Point(15, 0x23);
            this.dt_Month.DropDownCalendar.Name = "";
            this.dt_Month.DropDownCalendar.Size = new System.Drawing.Size(170, 0xae);
            this.dt_Month.DropDownCalendar.TabIndex = 0;
            this.dt_Month.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.OneNote2007;
            this.dt_Month.Location = new System.Drawing.Point(0x128, 0x10);
            this.dt_Month.Name = "dt_Month";
            this.dt_Month.ShowUpDown = true;
            this.dt_Month.Size = new System.Drawing.Size(0x70, 0x15);
            this.dt_Month.TabIndex = 0xd9;
            this.dt_Month.Value = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_Month.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.OneNote2007;
            this.rb_DayReport.Checked = true;
            this.rb_DayReport.Location = new System.Drawing.Point(8, 14);
            this.rb_DayReport.Name = "rb_DayReport";
            this.rb_DayReport.Size = new System.Drawing.Size(0x40, 0x18);
            this.rb_DayReport.TabIndex = 0xd8;
            this.rb_DayReport.Text = "日报表";
            this.rb_DayReport.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.rb_CustomReport.Location = new System.Drawing.Point(0x1a8, 14);
            this.rb_CustomReport.Name = "rb_CustomReport";
            this.rb_CustomReport.Size = new System.Drawing.Size(0x48, 0x18);
            this.rb_CustomReport.TabIndex = 0xd5;
            this.rb_CustomReport.Text = "自定义从";
            this.rb_CustomReport.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btn_Close.Font = new System.Drawing.Font("宋体", 9f);
            this.btn_Close.Image = (Image) resources.GetObject("btn_Close.Image");
            this.btn_Close.Location = new System.Drawing.Point(0x2e8, 40);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ShowFocusRectangle = false;
            this.btn_Close.Size = new System.Drawing.Size(80, 0x18);
            this.btn_Close.TabIndex = 12;
            this.btn_Close.Text = "关 闭(&C)";
            this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            this.btn_Make.Font = new System.Drawing.Font("宋体", 9f);
            this.btn_Make.Image = (Image) resources.GetObject("btn_Make.Image");
            this.btn_Make.Location = new System.Drawing.Point(0x1f0, 40);
            this.btn_Make.Name = "btn_Make";
            this.btn_Make.ShowFocusRectangle = false;
            this.btn_Make.Size = new System.Drawing.Size(0x58, 0x18);
            this.btn_Make.TabIndex = 11;
            this.btn_Make.Text = "生成报表";
            this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btn_Make.Click += new EventHandler(this.btn_Make_Click);
            this.dt_Day.BindableValue = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_Day.CustomFormat = "yyyy年M月d号 ";
            this.dt_Day.DateFormat = DateFormat.LongDateWithLongTime;
            this.dt_Day.DropDownCalendar.Location = new System.Drawing.Point(15, 0x23);
            this.dt_Day.DropDownCalendar.Name = "";
            this.dt_Day.DropDownCalendar.Size = new System.Drawing.Size(170, 0xae);
            this.dt_Day.DropDownCalendar.TabIndex = 0;
            this.dt_Day.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.OneNote2007;
            this.dt_Day.Location = new System.Drawing.Point(0x48, 0x10);
            this.dt_Day.Name = "dt_Day";
            this.dt_Day.ShowUpDown = true;
            this.dt_Day.Size = new System.Drawing.Size(0x90, 0x15);
            this.dt_Day.TabIndex = 1;
            this.dt_Day.Value = new DateTime(0x7d5, 7, 6, 0, 0, 0, 0);
            this.dt_Day.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.OneNote2007;
            this.rb_MonthReport.Location = new System.Drawing.Point(0xe8, 14);
            this.rb_MonthReport.Name = "rb_MonthReport";
            this.rb_MonthReport.Size = new System.Drawing.Size(0x40, 0x18);
            this.rb_MonthReport.TabIndex = 3;
            this.rb_MonthReport.Text = "月报表";
            this.rb_MonthReport.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.rb_Paper.Location = new System.Drawing.Point(0x188, 40);
            this.rb_Paper.Name = "rb_Paper";
            this.rb_Paper.Size = new System.Drawing.Size(0x60, 0x17);
            this.rb_Paper.TabIndex = 0xde;
            this.rb_Paper.Text = "小票格式显示";
            this.rb_Paper.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            base.ClientSize = new System.Drawing.Size(0x358, 0x21e);
            base.Controls.Add(this.CvInOutReport);
            base.Controls.Add(this.uiGroupBox1);
            base.Name = "fmReportBusiness";
            this.Text = "营业总表";
            base.Load += new EventHandler(this.fmReportBusiness_Load);
            ((ISupportInitialize) this.uiGroupBox1).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Looks up a report object by name in the layout chosen by the current rb_Paper state and
        /// sets its text. A name that refers to a non-text object makes the TextObject cast throw.
        /// </summary>
        private void SetTextContent(string txtName, string txtValue, object m_reportDoc)
        {
            TextObject obj2 = null;
            if (this.rb_Paper.Checked)
            {
                obj2 = (TextObject) ((RptBusinessPaper) m_reportDoc).ReportDefinition.ReportObjects[txtName];
            }
            else
            {
                obj2 = (TextObject) ((RptBusiness) m_reportDoc).ReportDefinition.ReportObjects[txtName];
            }
            obj2.Text = txtValue;
        }
    }
}
