/*
 * Commission report form. On load it logs entry, sets the date range to today and fills the
 * work-type and employee pickers. The make button builds an Access SQL query over EmployeeDeduct,
 * joined to employee records and receipt bills, and filters it by date, optional employee,
 * optional work type and payment type. The result table then feeds whichever of two Crystal
 * reports the radio buttons select.
 */
using System;
using System.Drawing;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls; 

namespace elvetra
{
	public class fmReportDeduct : fmBaseForm
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer CvDeductReport;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private UIButton btn_Make;
		private UIButton btn_Close;
		private UIGroupBox uiGroupBox6;
		private UIRadioButton uirb_AchievCheck;
		private UIRadioButton uirb_Deduct;
		private Janus.Windows.EditControls.UIGroupBox uigroupbox1;
		private Janus.Windows.EditControls.UIComboBox cb_WorkType;
		private Janus.Windows.EditControls.UICheckBox rb_WorkType;
		private Janus.Windows.EditControls.UICheckBox rb_Select;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private Janus.Windows.EditControls.UIComboBox cb_Type;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;

		/// <summary>
		/// Replaced by each query result, then handed to the report as its data source.
		/// </summary>
		private DataTable myDataTable = new DataTable(); 
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmReportDeduct()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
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

		#region Windows 窗体设计器生成的代码
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager( typeof( fmReportDeduct ) );
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.GridEX.GridEXLayout mcc_Employee_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.CvDeductReport = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btn_Make = new Janus.Windows.EditControls.UIButton();
			this.btn_Close = new Janus.Windows.EditControls.UIButton();
			this.uirb_AchievCheck = new Janus.Windows.EditControls.UIRadioButton();
			this.uirb_Deduct = new Janus.Windows.EditControls.UIRadioButton();
			this.uiGroupBox6 = new Janus.Windows.EditControls.UIGroupBox();
			this.uigroupbox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.cb_Type = new Janus.Windows.EditControls.UIComboBox();
			this.label3 = new System.Windows.Forms.Label();
			this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.cb_WorkType = new Janus.Windows.EditControls.UIComboBox();
			this.rb_WorkType = new Janus.Windows.EditControls.UICheckBox();
			this.rb_Select = new Janus.Windows.EditControls.UICheckBox();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uigroupbox1)).BeginInit();
			this.uigroupbox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// CvDeductReport
			// 
			this.CvDeductReport.ActiveViewIndex = -1;
			this.CvDeductReport.BackColor = System.Drawing.SystemColors.Desktop;
			this.CvDeductReport.DisplayGroupTree = false;
			this.CvDeductReport.Dock = System.Windows.Forms.DockStyle.Fill;
			this.CvDeductReport.EnableDrillDown = false;
			this.CvDeductReport.Location = new System.Drawing.Point(0, 77);
			this.CvDeductReport.Name = "CvDeductReport";
			this.CvDeductReport.ReportSource = null;
			this.CvDeductReport.ShowTextSearchButton = false;
			this.CvDeductReport.ShowZoomButton = false;
			this.CvDeductReport.Size = new System.Drawing.Size(834, 638);
			this.CvDeductReport.TabIndex = 9;
			this.CvDeductReport.TabStop = false;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(59, 18);
			this.label1.TabIndex = 125;
			this.label1.Text = "日期从：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(24, 48);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(32, 18);
			this.label2.TabIndex = 126;
			this.label2.Text = "到：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btn_Make
			// 
			this.btn_Make.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_Make.Image = ((System.Drawing.Image)(resources.GetObject( "btn_Make.Image" )));
			this.btn_Make.Location = new System.Drawing.Point(656, 43);
			this.btn_Make.Name = "btn_Make";
			this.btn_Make.ShowFocusRectangle = false;
			this.btn_Make.Size = new System.Drawing.Size(88, 26);
			this.btn_Make.TabIndex = 6;
			this.btn_Make.Text = "生成报表";
			this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btn_Make.Click += new System.EventHandler(this.btn_Make_Click);
			// 
			// btn_Close
			// 
			this.btn_Close.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject( "btn_Close.Image" )));
			this.btn_Close.Location = new System.Drawing.Point(752, 43);
			this.btn_Close.Name = "btn_Close";
			this.btn_Close.ShowFocusRectangle = false;
			this.btn_Close.Size = new System.Drawing.Size(80, 26);
			this.btn_Close.TabIndex = 7;
			this.btn_Close.Text = "关 闭(&C)";
			this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// uirb_AchievCheck
			// 
			this.uirb_AchievCheck.Location = new System.Drawing.Point(416, 48);
			this.uirb_AchievCheck.Name = "uirb_AchievCheck";
			this.uirb_AchievCheck.Size = new System.Drawing.Size(72, 26);
			this.uirb_AchievCheck.TabIndex = 467;
			this.uirb_AchievCheck.Text = "对帐表";
			this.uirb_AchievCheck.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uirb_Deduct
			// 
			this.uirb_Deduct.Checked = true;
			this.uirb_Deduct.Location = new System.Drawing.Point(280, 48);
			this.uirb_Deduct.Name = "uirb_Deduct";
			this.uirb_Deduct.Size = new System.Drawing.Size(120, 26);
			this.uirb_Deduct.TabIndex = 468;
			this.uirb_Deduct.Text = "提成明细";
			this.uirb_Deduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// uiGroupBox6
			// 
			this.uiGroupBox6.FrameStyle = Janus.Windows.EditControls.FrameStyle.Bottom;
			this.uiGroupBox6.Location = new System.Drawing.Point(496, 43);
			this.uiGroupBox6.Name = "uiGroupBox6";
			this.uiGroupBox6.Size = new System.Drawing.Size(152, 26);
			this.uiGroupBox6.TabIndex = 470;
			// 
			// uigroupbox1
			// 
			this.uigroupbox1.Controls.Add(this.cb_Type);
			this.uigroupbox1.Controls.Add(this.label3);
			this.uigroupbox1.Controls.Add(this.dt_To);
			this.uigroupbox1.Controls.Add(this.dt_From);
			this.uigroupbox1.Controls.Add(this.mcc_Employee);
			this.uigroupbox1.Controls.Add(this.cb_WorkType);
			this.uigroupbox1.Controls.Add(this.rb_WorkType);
			this.uigroupbox1.Controls.Add(this.rb_Select);
			this.uigroupbox1.Controls.Add(this.label1);
			this.uigroupbox1.Controls.Add(this.label2);
			this.uigroupbox1.Controls.Add(this.uiGroupBox6);
			this.uigroupbox1.Controls.Add(this.btn_Make);
			this.uigroupbox1.Controls.Add(this.btn_Close);
			this.uigroupbox1.Controls.Add(this.uirb_Deduct);
			this.uigroupbox1.Controls.Add(this.uirb_AchievCheck);
			this.uigroupbox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.uigroupbox1.Location = new System.Drawing.Point(0, 0);
			this.uigroupbox1.Name = "uigroupbox1";
			this.uigroupbox1.Size = new System.Drawing.Size(834, 77);
			this.uigroupbox1.TabIndex = 471;
			this.uigroupbox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
			// 
			// cb_Type
			// 
			this.cb_Type.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			uiComboBoxItem1.FormatStyle.Alpha = 0;
			uiComboBoxItem1.Text = "只看划卡";
			uiComboBoxItem2.FormatStyle.Alpha = 0;
			uiComboBoxItem2.Text = "只看现金";
			uiComboBoxItem3.FormatStyle.Alpha = 0;
			uiComboBoxItem3.Text = "所有";
			this.cb_Type.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
																							uiComboBoxItem1,
																							uiComboBoxItem2,
																							uiComboBoxItem3});
			this.cb_Type.Location = new System.Drawing.Point(752, 18);
			this.cb_Type.Name = "cb_Type";
			this.cb_Type.SelectedIndex = 2;
			this.cb_Type.Size = new System.Drawing.Size(80, 22);
			this.cb_Type.TabIndex = 488;
			this.cb_Type.Text = "所有";
			this.cb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Location = new System.Drawing.Point(712, 20);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(45, 18);
			this.label3.TabIndex = 489;
			this.label3.Text = "类型：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// dt_To
			// 
			this.dt_To.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_To.CustomFormat = "yyyy年M月d HH:mm:ss";
			this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.CustomFormat;
			// 
			// 
			// 
			this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.dt_To.DropDownCalendar.Name = "";
			this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(197, 191);
			this.dt_To.DropDownCalendar.TabIndex = 0;
			this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.dt_To.Location = new System.Drawing.Point(56, 48);
			this.dt_To.Name = "dt_To";
			this.dt_To.ShowUpDown = true;
			this.dt_To.Size = new System.Drawing.Size(208, 22);
			this.dt_To.TabIndex = 485;
			this.dt_To.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// dt_From
			// 
			this.dt_From.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_From.CustomFormat = "yyyy年M月d HH:mm:ss";
			this.dt_From.DateFormat = Janus.Windows.CalendarCombo.DateFormat.CustomFormat;
			// 
			// 
			// 
			this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
			this.dt_From.DropDownCalendar.Name = "";
			this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(197, 191);
			this.dt_From.DropDownCalendar.TabIndex = 0;
			this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			this.dt_From.Location = new System.Drawing.Point(56, 18);
			this.dt_From.Name = "dt_From";
			this.dt_From.ShowUpDown = true;
			this.dt_From.Size = new System.Drawing.Size(208, 22);
			this.dt_From.TabIndex = 484;
			this.dt_From.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
			this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
			// 
			// mcc_Employee
			// 
			this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Employee_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Capt"+
				"ion>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position>0</Position><W"+
				"idth>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption><DataMember>员工姓名</"+
				"DataMember><Key>员工姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\""+
				" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><Expandable"+
				"Groups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelectio"+
				"n>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工编号</Value"+
				"Member><VisibleRows>12</VisibleRows></GridEXLayoutData>";
			this.mcc_Employee.DesignTimeLayout = mcc_Employee_DesignTimeLayout;
			this.mcc_Employee.DisplayMember = "员工姓名";
			this.mcc_Employee.Location = new System.Drawing.Point(584, 18);
			this.mcc_Employee.Name = "mcc_Employee";
			this.mcc_Employee.Size = new System.Drawing.Size(120, 22);
			this.mcc_Employee.TabIndex = 483;
			this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_Employee.ValueMember = "员工编号";
			this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			// 
			// cb_WorkType
			// 
			this.cb_WorkType.Enabled = false;
			this.cb_WorkType.Location = new System.Drawing.Point(352, 18);
			this.cb_WorkType.Name = "cb_WorkType";
			this.cb_WorkType.Size = new System.Drawing.Size(136, 22);
			this.cb_WorkType.TabIndex = 472;
			this.cb_WorkType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// rb_WorkType
			// 
			this.rb_WorkType.Location = new System.Drawing.Point(272, 17);
			this.rb_WorkType.Name = "rb_WorkType";
			this.rb_WorkType.Size = new System.Drawing.Size(80, 24);
			this.rb_WorkType.TabIndex = 471;
			this.rb_WorkType.Text = "指定工种";
			this.rb_WorkType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.rb_WorkType.CheckedChanged += new System.EventHandler(this.rb_WorkType_CheckedChanged);
			// 
			// rb_Select
			// 
			this.rb_Select.Location = new System.Drawing.Point(504, 17);
			this.rb_Select.Name = "rb_Select";
			this.rb_Select.Size = new System.Drawing.Size(80, 25);
			this.rb_Select.TabIndex = 475;
			this.rb_Select.Text = "指定员工";
			this.rb_Select.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.rb_Select.CheckedChanged += new System.EventHandler(this.rb_Select_CheckedChanged);
			// 
			// fmReportDeduct
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
			this.ClientSize = new System.Drawing.Size(834, 715);
			this.Controls.Add(this.CvDeductReport);
			this.Controls.Add(this.uigroupbox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject( "$this.Icon" )));
			this.Name = "fmReportDeduct";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "提成报表";
			this.Load += new System.EventHandler(this.fmReportDeduct_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uigroupbox1)).EndInit();
			this.uigroupbox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			// Logs the exit before Close so the record is written while the form still exists.
			ml.userOut(csBasicConfig.fmReportDeduct_Text);
			this.Close();
		}

		private void btn_Make_Click(object sender, System.EventArgs e)
		{
			string strSQL = null; 
			// The constant 次数 column makes each row count once, so the report can total rows by
			// summing it.
			strSQL = @" SELECT EmployeeDeduct.*, 1 as 次数 FROM (EmployeeDeduct ";
			// With a left join, deductions with no matching employee name are kept unless an
			// employee or work-type filter is applied, since those filters test EmployeeInfor
			// columns.
			strSQL = strSQL + @" Left Join EmployeeInfor On EmployeeDeduct.员工姓名 = EmployeeInfor.员工姓名)";
			strSQL = strSQL + @" INNER JOIN ReceiptBill ON ReceiptBill.编号 = EmployeeDeduct.编号";
			strSQL = strSQL + @" WHERE EmployeeDeduct.日期 >= #";

			// The # delimiters are Access date literals; formatting to whole seconds drops any
			// milliseconds in the picker values.
			strSQL = strSQL + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + @"# AND EmployeeDeduct.日期 <= #";
			strSQL = strSQL + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + @"#";
			if(rb_Select.Checked)
				strSQL = strSQL + @" AND EmployeeInfor.员工姓名 = '" + (mcc_Employee.Text ?? "").Replace("'", "''") + @"'";
			if(rb_WorkType.Checked)
				strSQL = strSQL + @" AND EmployeeInfor.工种 = '" + (cb_WorkType.Text ?? "").Replace("'", "''") + @"'";
			// The match is on the visible item text; "所有" matches neither branch, so it adds no
			// payment filter.
			if (cb_Type.Text == "只看划卡")	strSQL += @" And (类别='服务' OR 类别='产品')  AND ReceiptBill.卡号 <> ''";
			if (cb_Type.Text == "只看现金")	strSQL += @" And (ReceiptBill.现金>0 OR ReceiptBill.银行卡>0)";

			myDataTable = dBo.ExecSQLQuery(strSQL);
			// The query runs even if neither radio button is checked, but then the viewer keeps
			// its previous report.
			if(uirb_Deduct.Checked)
			{
				elvetra.Rpt.RptEmployeeDeduct RptEmployeeDeduct1 = new elvetra.Rpt.RptEmployeeDeduct();
				RptEmployeeDeduct1.SetDataSource(myDataTable);
				this.CvDeductReport.ReportSource=RptEmployeeDeduct1;
			}
			if(uirb_AchievCheck.Checked)
			{
				elvetra.Rpt.RptEmployeeAchieveCheck RptEmployeeAchieveCheck1 = new elvetra.Rpt.RptEmployeeAchieveCheck();
				RptEmployeeAchieveCheck1.SetDataSource(myDataTable);
				this.CvDeductReport.ReportSource=RptEmployeeAchieveCheck1;
			}
		}

		private void fmReportDeduct_Load(object sender, System.EventArgs e)
		{
			this.ml.userEnter(csBasicConfig.fmReportDeduct_Text);

			// Hours, minutes and seconds are subtracted but milliseconds are not: 14:35:20.500
			// becomes 00:00:00.500, and adding 23:59:59 gives 23:59:59.500.
			DateTime NowTemp =DateTime.Now;
			NowTemp=NowTemp.AddHours(-NowTemp.Hour);
			NowTemp=NowTemp.AddMinutes(-NowTemp.Minute);
			NowTemp=NowTemp.AddSeconds(-NowTemp.Second);
			this.dt_From.Value=NowTemp;
			NowTemp=NowTemp.AddHours(23);
			NowTemp=NowTemp.AddMinutes(59);
			NowTemp=NowTemp.AddSeconds(59);
			this.dt_To.Value=NowTemp;

			// Work types are the rows of the shared other-info table whose 类别 is 工种信息.
			this.cb_WorkType.DataSource = this.ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='工种信息'");
			this.cb_WorkType.DisplayMember="名称";

			this.mcc_Employee.DataSource=csBasicConfig.dtEmployeeInfor;
		}

		private void rb_WorkType_CheckedChanged(object sender, System.EventArgs e)
		{
			// Unchecking only disables the combo. Its text stays, but the query ignores it because
			// the filter depends on Checked.
			if(rb_WorkType.Checked) 
			{
				this.cb_WorkType.Enabled=true;
				this.cb_WorkType.Focus();
			}
			else
				this.cb_WorkType.Enabled=false;
		}

		private void rb_Select_CheckedChanged(object sender, System.EventArgs e)
		{
			// The designer leaves mcc_Employee enabled, so it stays usable until this handler
			// first runs.
			if(rb_Select.Checked) 
			{
				this.mcc_Employee.Enabled=true;
				this.mcc_Employee.Focus();
			}
			else
				this.mcc_Employee.Enabled=false;
		}
	}
}
