/*
 * Builds an employee performance report for a chosen period and shows it in a Crystal Reports
 * viewer. Clicking the make button queries EmployeeInfor for the employees that match the optional
 * name and work-type filters. It then calls newTable to shape tmpTable for the chosen layout and
 * adds one row per employee from getSingle or getSingle1. Both of those run aggregate queries over
 * EmployeeDeduct, ReceiptBill and the receipt detail tables, bounded by the two date pickers. Load
 * must run first, because it fills strOther, sets the default date range and gives tmpTable its
 * first columns.
 */
#region using
using System;
using System.Drawing;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using CrystalDecisions.CrystalReports.Engine;
using elvetra.Rpt;
#endregion

namespace elvetra
{
	/// <summary>
	/// Form with two report layouts: rb_1 selects per-employee counts and totals from getSingle,
	/// and rb_2 selects amounts split by card, product, service and other payment types from
	/// getSingle1.
	/// </summary>
	public class fmReportAchievement : fmBaseForm
	{
		#region 自动生成变量
		private Janus.Windows.EditControls.UICheckBox rb_WorkType;
		private Janus.Windows.EditControls.UICheckBox rb_Select;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer CvAchievementReport;
		private Janus.Windows.EditControls.UIButton btn_Make;
		private Janus.Windows.EditControls.UIButton btn_Close;
		private Janus.Windows.EditControls.UIComboBox cb_WorkType;
		private Janus.Windows.EditControls.UIGroupBox uigroupbox1;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private Janus.Windows.EditControls.UIRadioButton rb_1;
		private Janus.Windows.EditControls.UIRadioButton rb_2;
		#endregion
		
		/// <summary>
		/// Employee rows returned by the filter query in btn_Make_Click; each click replaces it.
		/// </summary>
		private DataTable myDataTable = new DataTable();
		/// <summary>
		/// Replaced by newTable on Load and on every click, so its columns always match whichever
		/// layout radio button was checked at that moment.
		/// </summary>
		private DataTable tmpTable = new DataTable("EmployeeAchievement");
		/// <summary>
		/// Runs the SQL strings built below and returns each result as a DataTable.
		/// </summary>
		csDataBaseOperator dBo = new csDataBaseOperator();
		csMakeLog ml = new csMakeLog();

		/// <summary>
		/// Names of the rows whose 类别 is '其他支付', filled on Load. Only the first two entries are
		/// used, for the report captions and the other-payment sums in getSingle1.
		/// </summary>
		private string[] strOther = null;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmReportAchievement()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// Designer layout: rb_1 starts checked and cb_WorkType starts disabled. The date values
		/// set here are replaced in fmReportAchievement_Load.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmReportAchievement));
			Janus.Windows.GridEX.GridEXLayout mcc_Employee_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.CvAchievementReport = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.btn_Make = new Janus.Windows.EditControls.UIButton();
			this.btn_Close = new Janus.Windows.EditControls.UIButton();
			this.cb_WorkType = new Janus.Windows.EditControls.UIComboBox();
			this.rb_WorkType = new Janus.Windows.EditControls.UICheckBox();
			this.rb_Select = new Janus.Windows.EditControls.UICheckBox();
			this.uigroupbox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.rb_2 = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_1 = new Janus.Windows.EditControls.UIRadioButton();
			this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.uigroupbox1)).BeginInit();
			this.uigroupbox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CvAchievementReport
			// 
			this.CvAchievementReport.ActiveViewIndex = -1;
			this.CvAchievementReport.BackColor = System.Drawing.SystemColors.Desktop;
			this.CvAchievementReport.DisplayGroupTree = false;
			this.CvAchievementReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CvAchievementReport.EnableDrillDown = false;
			this.CvAchievementReport.Location = new System.Drawing.Point(0, 68);
			this.CvAchievementReport.Name = "CvAchievementReport";
			this.CvAchievementReport.ReportSource = null;
			this.CvAchievementReport.ShowTextSearchButton = false;
			this.CvAchievementReport.ShowZoomButton = false;
			this.CvAchievementReport.Size = new System.Drawing.Size(834, 600);
			this.CvAchievementReport.TabIndex = 9;
			this.CvAchievementReport.TabStop = false;
			// 
			// btn_Make
			// 
			this.btn_Make.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_Make.Image = ((System.Drawing.Image)(resources.GetObject("btn_Make.Image")));
			this.btn_Make.Location = new System.Drawing.Point(584, 39);
			this.btn_Make.Name = "btn_Make";
			this.btn_Make.ShowFocusRectangle = false;
			this.btn_Make.Size = new System.Drawing.Size(88, 24);
			this.btn_Make.TabIndex = 9;
			this.btn_Make.Text = "生成报表";
			this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btn_Make.Click += new System.EventHandler(this.btn_Make_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
			this.btn_Close.Location = new System.Drawing.Point(696, 39);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.ShowFocusRectangle = false;
			this.btn_Close.Size = new System.Drawing.Size(80, 24);
			this.btn_Close.TabIndex = 10;
			this.btn_Close.Text = "关 闭(&C)";
			this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// cb_WorkType
			// 
			this.cb_WorkType.Enabled = false;
			this.cb_WorkType.Location = new System.Drawing.Point(368, 13);
			this.cb_WorkType.Name = "cb_WorkType";
			this.cb_WorkType.Size = new System.Drawing.Size(128, 21);
			this.cb_WorkType.TabIndex = 4;
			this.cb_WorkType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// rb_WorkType
			// 
			this.rb_WorkType.Location = new System.Drawing.Point(288, 11);
			this.rb_WorkType.Name = "rb_WorkType";
			this.rb_WorkType.Size = new System.Drawing.Size(80, 23);
			this.rb_WorkType.TabIndex = 3;
			this.rb_WorkType.Text = "指定工种";
			this.rb_WorkType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.rb_WorkType.CheckedChanged += new System.EventHandler(this.rb_WorkType_CheckedChanged);
			// 
			// rb_Select
			// 
			this.rb_Select.Location = new System.Drawing.Point(288, 36);
			this.rb_Select.Name = "rb_Select";
			this.rb_Select.Size = new System.Drawing.Size(80, 23);
			this.rb_Select.TabIndex = 7;
			this.rb_Select.Text = "指定员工";
			this.rb_Select.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.rb_Select.CheckedChanged += new System.EventHandler(this.rb_Select_CheckedChanged);
			// 
			// uigroupbox1
			// 
			this.uigroupbox1.Controls.Add(this.rb_2);
			this.uigroupbox1.Controls.Add(this.rb_1);
			this.uigroupbox1.Controls.Add(this.dt_To);
			this.uigroupbox1.Controls.Add(this.dt_From);
			this.uigroupbox1.Controls.Add(this.mcc_Employee);
			this.uigroupbox1.Controls.Add(this.label3);
			this.uigroupbox1.Controls.Add(this.label4);
			this.uigroupbox1.Controls.Add(this.cb_WorkType);
			this.uigroupbox1.Controls.Add(this.rb_WorkType);
			this.uigroupbox1.Controls.Add(this.rb_Select);
			this.uigroupbox1.Controls.Add(this.btn_Close);
			this.uigroupbox1.Controls.Add(this.btn_Make);
			this.uigroupbox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uigroupbox1.Location = new System.Drawing.Point(0, 0);
			this.uigroupbox1.Name = "uigroupbox1";
			this.uigroupbox1.Size = new System.Drawing.Size(834, 68);
			this.uigroupbox1.TabIndex = 472;
			this.uigroupbox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// rb_2
			// 
			this.rb_2.Location = new System.Drawing.Point(616, 11);
			this.rb_2.Name = "rb_2";
			this.rb_2.Size = new System.Drawing.Size(112, 24);
			this.rb_2.TabIndex = 489;
			this.rb_2.Text = "排名表2";
			this.rb_2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// rb_1
			// 
			this.rb_1.Checked = true;
			this.rb_1.Location = new System.Drawing.Point(504, 11);
			this.rb_1.Name = "rb_1";
			this.rb_1.Size = new System.Drawing.Size(112, 24);
			this.rb_1.TabIndex = 488;
			this.rb_1.Text = "排名表1";
			this.rb_1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// dt_To
			// 
			this.dt_To.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_To.CustomFormat = "yyyy年M月d HH:mm:ss";
			this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			// 
			// dt_To.DropDownCalendar
			// 
			this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.dt_To.DropDownCalendar.Name = "";
			this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_To.DropDownCalendar.TabIndex = 0;
			this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.dt_To.Location = new System.Drawing.Point(61, 36);
			this.dt_To.Name = "dt_To";
			this.dt_To.ShowUpDown = true;
			this.dt_To.Size = new System.Drawing.Size(208, 21);
			this.dt_To.TabIndex = 487;
			this.dt_To.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// dt_From
			// 
			this.dt_From.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_From.CustomFormat = "yyyy年M月d HH:mm:ss";
			this.dt_From.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
			// 
			// dt_From.DropDownCalendar
			// 
			this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.dt_From.DropDownCalendar.Name = "";
			this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_From.DropDownCalendar.TabIndex = 0;
			this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.dt_From.Location = new System.Drawing.Point(61, 12);
			this.dt_From.Name = "dt_From";
			this.dt_From.ShowUpDown = true;
			this.dt_From.Size = new System.Drawing.Size(208, 21);
			this.dt_From.TabIndex = 486;
			this.dt_From.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// mcc_Employee
			// 
			this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Employee_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Columns Collection=""true""><Column0 ID=""员工编号""><Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=""员工姓名""><Caption>姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID="""" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
			this.mcc_Employee.DesignTimeLayout = mcc_Employee_DesignTimeLayout;
			this.mcc_Employee.DisplayMember = "员工姓名";
			this.mcc_Employee.Location = new System.Drawing.Point(368, 40);
			this.mcc_Employee.Name = "mcc_Employee";
			this.mcc_Employee.Size = new System.Drawing.Size(128, 21);
			this.mcc_Employee.TabIndex = 483;
			this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_Employee.ValueMember = "员工编号";
			this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(8, 16);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(54, 17);
			this.label3.TabIndex = 125;
			this.label3.Text = "日期从：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Location = new System.Drawing.Point(32, 42);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(29, 17);
			this.label4.TabIndex = 126;
			this.label4.Text = "到：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// fmReportAchievement
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(834, 668);
			this.Controls.Add(this.CvAchievementReport);
			this.Controls.Add(this.uigroupbox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fmReportAchievement";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "员工业绩排名";
			this.Load += new System.EventHandler(this.fmReportAchievement_Load);
			((System.ComponentModel.ISupportInitialize)(this.uigroupbox1)).EndInit();
			this.uigroupbox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region 事件
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			// Writes the leave record under the same form text that Load used for the enter
			// record, then closes.
			ml.userOut(csBasicConfig.fmReportAchievement_Text);
			this.Close();	
		}

		private void btn_Make_Click(object sender, System.EventArgs e)
		{
			// The query starts with WHERE 1=1 so each optional filter can simply append AND. With
			// both boxes checked it ends as ... AND 员工姓名 = 'x' AND 工种 = 'y' ORDER By 员工姓名.
			string strSQL =null;
			strSQL =" SELECT * FROM EmployeeInfor WHERE 1=1 ";
			if (rb_Select.Checked)
				strSQL = strSQL + " AND 员工姓名 = '" + sqlText(mcc_Employee.Text) + "'"; 
			if (rb_WorkType.Checked)
				strSQL = strSQL + " AND 工种 = '" + sqlText(cb_WorkType.Text) + "'"; 
			strSQL = strSQL + " ORDER By 员工姓名"; 
			
			myDataTable = dBo.ExecSQLQuery(strSQL);
			// Must run before the row builders below, because getSingle and getSingle1 create
			// their rows with tmpTable.NewRow and assign columns by name.
			newTable();
			// Layout 1 costs two queries per employee in getSingle.
			if (rb_1.Checked)
			{
				for ( int i =0; i< myDataTable.Rows.Count; i++)
				{
					tmpTable.Rows.Add(getSingle(myDataTable.Rows[i]["员工姓名"].ToString()));
				}
			
				RptEmployeeAchievement rptEmployeeAchievement1 = new RptEmployeeAchievement();
				rptEmployeeAchievement1.SetDataSource(tmpTable);
				CvAchievementReport.ReportSource = rptEmployeeAchievement1;
			}
			
			
			// Layout 2 costs six to ten queries per employee in getSingle1, depending on how many
			// other-payment names exist.
			if (rb_2.Checked)
			{
				for ( int i =0; i< myDataTable.Rows.Count; i++)
				{
					tmpTable.Rows.Add(getSingle1(myDataTable.Rows[i]["员工姓名"].ToString()));
				}
			
				RptEmployeeAchievement1 rptEmployeeAchievement1 = new RptEmployeeAchievement1();
				rptEmployeeAchievement1.SetDataSource(tmpTable);
				TextObject txt;
				// The first other-payment name becomes the caption of report text objects Text23
				// and Text8, and the second becomes Text9 and Text10. Captions without a name keep
				// the text stored in the report.
				if (strOther.Length > 0)
				{
					txt=(TextObject)(rptEmployeeAchievement1.ReportDefinition.ReportObjects["Text23"]);
					txt.Text = strOther[0] + "(产品)";
					txt=(TextObject)(rptEmployeeAchievement1.ReportDefinition.ReportObjects["Text8"]);
					txt.Text = strOther[0] + "(服务)";
				}
				
				if (strOther.Length > 1)
				{
					txt=(TextObject)(rptEmployeeAchievement1.ReportDefinition.ReportObjects["Text9"]);
					txt.Text = strOther[1] + "(产品)";
					txt=(TextObject)(rptEmployeeAchievement1.ReportDefinition.ReportObjects["Text10"]);
					txt.Text = strOther[1] + "(服务)";
				}
				
				CvAchievementReport.ReportSource = rptEmployeeAchievement1;
			}
		}
		
		/// <summary>
		/// Rebuilds tmpTable from scratch, with 14 columns for rb_1 or 12 for rb_2. Every column is
		/// created as Double, and then 员工姓名 is switched to String.
		/// </summary>
		private void newTable()
		{
			tmpTable = new DataTable();
			String[] columnName =null;
			if (rb_1.Checked)
			{
				columnName= new string[]{
											"员工姓名",
											"总业绩",
											"项目业绩",
											"客数",
											"指定客数",
											"非指定客数",
											"男客数",
											"卡销售业绩",
											"卡数",
											"非会员",
											"会员",
											"女客数",
											"产品销售业绩" ,
											"还款"};
			}

			if (rb_2.Checked)
			{
				columnName= new string[]{
											"员工姓名",
											"开卡业绩",
											"充值业绩",
											"产品销售业绩",
											
											"会员划卡业绩产品",
											"会员划卡业绩服务",
											"服务业绩",
											
											"其他业绩1产品",
											"其他业绩1服务",
											"其他业绩2产品",
											"其他业绩2服务"
										};
			}
			
			// Column names must match the keys assigned in getSingle or getSingle1 and the fields
			// the report definitions expect.
			for (int i =0; i< columnName.Length; i++)
			{
				DataColumn dColumn =new DataColumn();
				dColumn.ColumnName = columnName[i];
				dColumn.DataType = System.Type.GetType("System.Double");
				tmpTable.Columns.Add(dColumn);
			}
			// Changing DataType is allowed here only because the new table has no rows yet.
			tmpTable.Columns["员工姓名"].DataType = System.Type.GetType("System.String");

		}

		private void fmReportAchievement_Load(object sender, System.EventArgs e)
		{
			// Records entry under the form text. The matching leave record is written in
			// btn_Close_Click.
			ml.userEnter(csBasicConfig.fmReportAchievement_Text);
			
			System.Data.DataRow[] drOther= null;
			drOther = csBasicConfig.dtOtherInfor.Select("类别='其他支付'");

			// The array is sized to the number of matching rows, so it is empty rather than null
			// when none exist.
			strOther = new string[drOther.Length];
			
			for (int i =0; i < drOther.Length; i++)
			{
				strOther[i] = drOther[i]["名称"].ToString();
			}

			
			// From becomes the same day of the previous month at 00:00:00. Only hour, minute and
			// second are subtracted, so any milliseconds remain. For example, 14:25:37 gives
			// 00:00:00.
			DateTime dt = DateTime.Now.AddMonths(-1);
			dt = dt.AddHours(-dt.Hour);
			dt = dt.AddMinutes(-dt.Minute);
			dt = dt.AddSeconds(-dt.Second);
			this.dt_From.Value = dt;
			
			// To becomes the same day-of-month as From in the current month, at 23:59:59, which
			// covers one whole month inclusive. AddMonths clamps the day, so on the 31st, with a
			// 30-day previous month, From lands on the 30th and To on the 30th.
			dt = dt.AddMonths(1);
			dt = dt.AddHours(23);
			dt = dt.AddMinutes(59);
			dt = dt.AddSeconds(59);
			this.dt_To.Value = dt;

			// Work types come from the shared dtOtherInfor rows whose 类别 is '工种信息' and are shown
			// by 名称. btn_Make_Click filters on the displayed text.
			this.cb_WorkType.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='工种信息'");
			this.cb_WorkType.DisplayMember = "名称";
			// Per the designer layout, the list shows 员工姓名 and stores 员工编号.
			this.mcc_Employee.DataSource = csBasicConfig.dtEmployeeInfor;
			
			// Gives tmpTable the rb_1 columns before the first click.
			newTable();
			
		}

		/// <summary>
		/// Only enables the work-type combo while its check box is checked, and moves focus to it
		/// when checked.
		/// </summary>
		private void rb_WorkType_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rb_WorkType.Checked)
			{
				this.cb_WorkType.Enabled = true;
				this.cb_WorkType.Focus();
			}
			else
				this.cb_WorkType.Enabled = false;
		}

		/// <summary>
		/// Enables the employee picker only while the employee check box is checked.
		/// </summary>
		private void rb_Select_CheckedChanged(object sender, System.EventArgs e)
		{
			if (rb_Select.Checked)
			{
				this.mcc_Employee.Enabled = true;
				this.mcc_Employee.Focus();
			}
			else
				this.mcc_Employee.Enabled = false;
		}
		#endregion

		#region 自用程序
		/// <summary>
		/// Doubles single quotes so a value can sit inside a '...' SQL literal, turning O'Neil into
		/// O''Neil, and turns null into an empty string.
		/// </summary>
		private static string sqlText(string value)
		{
			if (value == null)
				return "";
			return value.Replace("'", "''");
		}

		/// <summary>
		/// Builds one layout-1 row. A first query over the employee's EmployeeDeduct rows in the
		/// date range sums amounts by 类别. A second query joins ReceiptBill to count customers by 性别
		/// and membership.
		/// </summary>
		private DataRow getSingle(string employeeName)
		{
			string strSQL = null;
			System.Data.DataTable dtTmp = new DataTable();
			
			double totalAchievement = 0;
			double itemAchievement = 0;
			int customerCount = 0;
			int customerService = 0;
			int customerNoService = 0;
			int customerMan = 0;
			int customerWoman = 0;
			int customerMember = 0;
			int customerNotMember = 0;
			double cardAchievement = 0;
			int cardCount = 0;
			double productAchievement = 0;
			double returnedAchievement = 0;
	
			// SQL语句执行
			strSQL = " SELECT  * FROM EmployeeDeduct ";
			// Dates go in as #-delimited literals in yyyy-MM-dd HH:mm:ss form, and both bounds are
			// inclusive.
			strSQL = strSQL + " WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			strSQL = strSQL + " AND 员工姓名 = '" + sqlText(employeeName) + "' Order by 编号";
	
			dtTmp = dBo.ExecSQLQuery(strSQL);
			
			// The two sentinels differ, so the first row always counts as a new receipt. After
			// that, a service row is counted only when its 编号 differs from the row directly before
			// it, whatever that row's 类别 is. Service rows with 编号 A, A, B give a count of 2.
			string oldNumber = "Old";
			string newNumber = "New";
			for ( int i = 0;  i < dtTmp.Rows.Count; i++)
			{
		
				//——————————————————————————服务业绩
				if (dtTmp.Rows[i]["类别"].ToString() =="服务"  )
				{
					// Every service row adds its amount, even rows whose receipt was already
					// counted.
					itemAchievement =itemAchievement + ml.stringToSingle(dtTmp.Rows[i]["金额"].ToString());
					if (i>0)
						oldNumber = dtTmp.Rows[i-1]["编号"].ToString(); 
					newNumber = dtTmp.Rows[i]["编号"].ToString(); 
		
					//指定客数
					if (oldNumber != newNumber)
					{
						customerCount ++;
			
						// Only the exact value "是" counts as 指定客数, and any other value counts as
						// 非指定客数.
						if (dtTmp.Rows[i]["是否点客"].ToString() == "是") 
							customerService++;		//指定客数
						else
							customerNoService ++;		//非指定客数
					}
				}

				//———————————————————————————发卡   充值
				if (dtTmp.Rows[i]["类别"].ToString()=="发卡" || dtTmp.Rows[i]["类别"].ToString()=="充值") 
				{
					cardAchievement = cardAchievement + ml.stringToSingle(dtTmp.Rows[i]["金额"].ToString());
					cardCount ++;
				}

				//——————————产品销售
				if (dtTmp.Rows[i]["类别"].ToString()=="产品") 
				{
					productAchievement = productAchievement + ml.stringToSingle(dtTmp.Rows[i]["金额"].ToString());
				}


				//—————————还款
				if (dtTmp.Rows[i]["类别"].ToString()=="还款") 
				{
					returnedAchievement = returnedAchievement + ml.stringToSingle(dtTmp.Rows[i]["金额"].ToString());
				}

			}

//------------—--------------——————————每个客人所做的项目
			strSQL = " SELECT  ReceiptBill.编号,性别,顾客编号 FROM ReceiptBill ";
			// The join repeats each receipt once per matching service row. Ordering by 编号 lets the
			// same previous-row comparison count each receipt once.
			strSQL = strSQL + " INNER JOIN EmployeeDeduct ON ReceiptBill.编号 = EmployeeDeduct.编号";
			strSQL = strSQL + " WHERE EmployeeDeduct.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND EmployeeDeduct.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			strSQL = strSQL + " AND EmployeeDeduct.员工姓名 = '" + sqlText(employeeName) + "'";
			strSQL = strSQL + " AND EmployeeDeduct.类别 ='服务' Order by EmployeeDeduct.编号";
	
			dtTmp = dBo.ExecSQLQuery(strSQL);

			oldNumber = "Old";
			newNumber = "New";
			for ( int i = 0;  i < dtTmp.Rows.Count; i++)
			{
				
				if (i>0)
					oldNumber = dtTmp.Rows[i-1]["编号"].ToString(); 
				newNumber = dtTmp.Rows[i]["编号"].ToString(); 

				if (oldNumber != newNumber)
				{
					// A value other than 男 or 女 adds to neither count, so the two counts can total
					// less than 客数.
					if (dtTmp.Rows[i]["性别"].ToString()=="男")
						customerMan ++;

					if (dtTmp.Rows[i]["性别"].ToString()=="女")
						customerWoman ++;

					// An empty 顾客编号, including a database null (DBNull.ToString gives ""), counts
					// as non-member.
					if (dtTmp.Rows[i]["顾客编号"].ToString().Length > 0)
						customerMember ++;		//会员
					else
						customerNotMember ++;		//非会员
				}
			}

			// Only the total is rounded to two places. The component amounts are stored as summed.
			totalAchievement = itemAchievement + returnedAchievement + cardAchievement + productAchievement;//总计业绩
	
			DataRow dRow = tmpTable.NewRow();
			dRow["员工姓名"] = employeeName;
			dRow["总业绩"] = System.Math.Round(totalAchievement,2);
			dRow["项目业绩"] = itemAchievement;
			dRow["客数"] = customerCount;
			dRow["指定客数"] = customerService;
			dRow["非指定客数"] = customerNoService;
	
			dRow["男客数"] = customerMan;
			dRow["女客数"] = customerWoman;

			dRow["会员"] = customerMember;
			dRow["非会员"] = customerNotMember;


			dRow["卡销售业绩"] = cardAchievement;
			dRow["卡数"] = cardCount;
			dRow["产品销售业绩"] = productAchievement;
			dRow["还款"] = returnedAchievement;
			
			return dRow;
		}

//————————————————————————————————————新排名方式

		private DataRow getSingle1(string employeeName)
		{
			string strSQL = null;
			System.Data.DataTable dtTmp = new DataTable();

			string strCardSingle, strReChargeSingle;
			string strProduct, strNotCardSingle;
			string strCardProduct, strCardService;
			// Starts as "" so the figures for absent other-payment names fall through to 0.
			string strOKOtherSingle1="",strOKServiceSingle1="",strOKOtherSingle2="",strOKServiceSingle2="";

			// SQL语句执行

			strSQL = " SELECT  sum(金额) as 开卡业绩 FROM EmployeeDeduct ";
			strSQL = strSQL + " WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			strSQL = strSQL + " AND 员工姓名 = '" + sqlText(employeeName) + "'";
			strSQL = strSQL + " AND 类别 ='发卡'";
			dtTmp = dBo.ExecSQLQuery(strSQL);
			strCardSingle = dtTmp.Rows[0]["开卡业绩"].ToString();

			strSQL = " SELECT  sum(金额) as 充值业绩 FROM EmployeeDeduct ";
			strSQL = strSQL + " WHERE 日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			strSQL = strSQL + " AND 员工姓名 = '" + sqlText(employeeName) + "'";
			strSQL = strSQL + " AND 类别 ='充值'";
			dtTmp = dBo.ExecSQLQuery(strSQL);
			strReChargeSingle = dtTmp.Rows[0]["充值业绩"].ToString();
	
			//——————————产品销售
			strSQL = " SELECT  sum(金额) as 产品销售业绩 FROM ReceiptBill ";
			strSQL = strSQL + " INNER JOIN EmployeeDeduct ON ReceiptBill.编号 = EmployeeDeduct.编号";
			strSQL = strSQL + " WHERE EmployeeDeduct.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND EmployeeDeduct.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			
			strSQL = strSQL + " AND EmployeeDeduct.员工姓名 = '" + sqlText(employeeName) + "'";
			// Product amount on receipts with an empty 卡号. The <> '' queries below take the card
			// receipts, and a NULL 卡号 matches neither condition.
			strSQL = strSQL + " AND ReceiptBill.卡号 =''";
			strSQL = strSQL + " AND 类别 ='产品'";
		
			dtTmp = dBo.ExecSQLQuery(strSQL);
			strProduct = dtTmp.Rows[0]["产品销售业绩"].ToString();


			strSQL = " SELECT  sum(金额) as 服务业绩 FROM ReceiptBill ";
			strSQL = strSQL + " INNER JOIN EmployeeDeduct ON ReceiptBill.编号 = EmployeeDeduct.编号";
			strSQL = strSQL + " WHERE EmployeeDeduct.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND EmployeeDeduct.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			
			strSQL = strSQL + " AND EmployeeDeduct.员工姓名 = '" + sqlText(employeeName) + "'";
			strSQL = strSQL + " AND ReceiptBill.卡号 =''";
			strSQL = strSQL + " AND 类别 ='服务'";
		
			dtTmp = dBo.ExecSQLQuery(strSQL);
			strNotCardSingle = dtTmp.Rows[0]["服务业绩"].ToString();

			strSQL = " SELECT  sum(金额) as 会员划卡业绩产品 FROM ReceiptBill ";
			strSQL = strSQL + " INNER JOIN EmployeeDeduct ON ReceiptBill.编号 = EmployeeDeduct.编号";
			strSQL = strSQL + " WHERE EmployeeDeduct.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND EmployeeDeduct.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			
			strSQL = strSQL + " AND EmployeeDeduct.员工姓名 = '" + sqlText(employeeName) + "'";
			strSQL = strSQL + " AND ReceiptBill.卡号 <> ''";
			strSQL = strSQL + " AND 类别 ='产品'";
		
			dtTmp = dBo.ExecSQLQuery(strSQL);
			strCardProduct = dtTmp.Rows[0]["会员划卡业绩产品"].ToString();

			strSQL = " SELECT  sum(金额) as 会员划卡业绩服务 FROM ReceiptBill ";
			strSQL = strSQL + " INNER JOIN EmployeeDeduct ON ReceiptBill.编号 = EmployeeDeduct.编号";
			strSQL = strSQL + " WHERE EmployeeDeduct.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND EmployeeDeduct.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			
			strSQL = strSQL + " AND EmployeeDeduct.员工姓名 = '" + sqlText(employeeName) + "'";
			strSQL = strSQL + " AND ReceiptBill.卡号 <> ''";
			strSQL = strSQL + " AND 类别 ='服务'";

			dtTmp = dBo.ExecSQLQuery(strSQL);
			strCardService = dtTmp.Rows[0]["会员划卡业绩服务"].ToString();

			// Other-payment sums attribute amounts by ItemReceiptDetail.服务师 and
			// ProductReceiptDetail.销售员1, and filter on ReceiptBill.日期 rather than on
			// EmployeeDeduct. strOKOtherSingle holds the 服务 sum and strOKServiceSingle holds the
			// 产品 sum.
			if (strOther.Length>0)
			{
				strSQL = " SELECT  sum(其他金额) as 其他业绩1服务 FROM ReceiptBill ";
				strSQL = strSQL + " INNER JOIN ItemReceiptDetail ON ReceiptBill.编号 = ItemReceiptDetail.单据号";
				strSQL = strSQL + " WHERE ReceiptBill.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			
				strSQL = strSQL + " AND ItemReceiptDetail.服务师 = '" + sqlText(employeeName) + "'";
				strSQL = strSQL + " AND ItemReceiptDetail.其他支付 = '" + sqlText(strOther[0]) + "'";
				dtTmp = dBo.ExecSQLQuery(strSQL);
				strOKOtherSingle1 = dtTmp.Rows[0]["其他业绩1服务"].ToString();

				strSQL = " SELECT  sum(其他金额) as 其他业绩1产品 FROM ReceiptBill ";
				strSQL = strSQL + " INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号";
				strSQL = strSQL + " WHERE ReceiptBill.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			
				strSQL = strSQL + " AND ProductReceiptDetail.销售员1 = '" + sqlText(employeeName) + "'";
				strSQL = strSQL + " AND ProductReceiptDetail.其他支付 = '" + sqlText(strOther[0]) + "'";
				dtTmp = dBo.ExecSQLQuery(strSQL);
				strOKServiceSingle1 = dtTmp.Rows[0]["其他业绩1产品"].ToString();

			}
			if (strOther.Length>1)
			{
				strSQL = " SELECT  sum(其他金额) as 其他业绩2服务 FROM ReceiptBill ";
				strSQL = strSQL + " INNER JOIN ItemReceiptDetail ON ReceiptBill.编号 = ItemReceiptDetail.单据号";
				strSQL = strSQL + " WHERE ReceiptBill.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			
				strSQL = strSQL + " AND ItemReceiptDetail.服务师 = '" + sqlText(employeeName) + "'";
				strSQL = strSQL + " AND ItemReceiptDetail.其他支付 = '" + sqlText(strOther[1]) + "'";
				dtTmp = dBo.ExecSQLQuery(strSQL);
				strOKOtherSingle2 = dtTmp.Rows[0]["其他业绩2服务"].ToString();

				strSQL = " SELECT  sum(其他金额) as 其他业绩2产品 FROM ReceiptBill ";
				strSQL = strSQL + " INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号";
				strSQL = strSQL + " WHERE ReceiptBill.日期 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# AND ReceiptBill.日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			
				strSQL = strSQL + " AND ProductReceiptDetail.销售员1 = '" + sqlText(employeeName) + "'";
				strSQL = strSQL + " AND ProductReceiptDetail.其他支付 = '" + sqlText(strOther[1]) + "'";
				dtTmp = dBo.ExecSQLQuery(strSQL);
				strOKServiceSingle2 = dtTmp.Rows[0]["其他业绩2产品"].ToString();
			}

			// Each non-empty sum is rounded to two places before being stored in its Double
			// column.
			DataRow dRow = tmpTable.NewRow();
			dRow["员工姓名"] = employeeName;
			
			if (strCardSingle != "")
				dRow["开卡业绩"] = System.Math.Round(ml.stringToSingle(strCardSingle),2);
			else
				dRow["开卡业绩"] = 0;

			if (strReChargeSingle != "")
				dRow["充值业绩"] = System.Math.Round(ml.stringToSingle(strReChargeSingle),2);
			else
				dRow["充值业绩"] = 0;

			if (strProduct != "")
				dRow["产品销售业绩"] = System.Math.Round(ml.stringToSingle(strProduct),2);
			else
				dRow["产品销售业绩"] = 0;

			if (strNotCardSingle != "")
				dRow["服务业绩"] = System.Math.Round(ml.stringToSingle(strNotCardSingle),2);
			else
				dRow["服务业绩"] = 0;

			if (strCardProduct != "")
				dRow["会员划卡业绩产品"] = System.Math.Round(ml.stringToSingle(strCardProduct),2);
			else
				dRow["会员划卡业绩产品"] = 0;

			if (strCardService != "")
				dRow["会员划卡业绩服务"] = System.Math.Round(ml.stringToSingle(strCardService),2);
			else
				dRow["会员划卡业绩服务"] = 0;

			if (strOKServiceSingle1 != "")
				dRow["其他业绩1产品"] = System.Math.Round(ml.stringToSingle(strOKServiceSingle1),2);
			else
				dRow["其他业绩1产品"] = 0;

			if (strOKOtherSingle1 != "")
				dRow["其他业绩1服务"] = System.Math.Round(ml.stringToSingle(strOKOtherSingle1),2);
			else
				dRow["其他业绩1服务"] = 0;

			if (strOKServiceSingle2 != "")
				dRow["其他业绩2产品"] = System.Math.Round(ml.stringToSingle(strOKServiceSingle2),2);
			else
				dRow["其他业绩2产品"] = 0;

			if (strOKOtherSingle2 != "")
				dRow["其他业绩2服务"] = System.Math.Round(ml.stringToSingle(strOKOtherSingle2),2);
			else
				dRow["其他业绩2服务"] = 0;

			return dRow;
		}
		#endregion
	}
}
