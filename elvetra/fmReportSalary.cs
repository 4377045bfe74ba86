/*
 * Salary report screen: loading it logs entry, fills the month picker and binds the employee
 * picker to EmployeeInfor. The generate button turns the radio, employee and month choices into
 * one SalaryBill query and shows the result through RptSalaryReport in the viewer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// fmReportSalary 的摘要说明。
	/// </summary>
	public class fmReportSalary : fmBaseForm
	{
		private CrystalDecisions.Windows.Forms.CrystalReportViewer CvSalaryReport;
		private Janus.Windows.EditControls.UIButton btn_Make;
		private Janus.Windows.EditControls.UIButton btn_Close;
		private Janus.Windows.EditControls.UIRadioButton rb_Select;
		private Janus.Windows.EditControls.UIRadioButton rb_All;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
		private System.Data.DataTable myDataTable = new System.Data.DataTable();
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();
        private Janus.Windows.EditControls.UIComboBox cb_Month;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.Label label4;
    
		private System.ComponentModel.Container components = null;

		public fmReportSalary()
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
        {

            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmReportSalary));
            Janus.Windows.GridEX.GridEXLayout mcc_Employee_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.CvSalaryReport = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btn_Make = new Janus.Windows.EditControls.UIButton();
            this.btn_Close = new Janus.Windows.EditControls.UIButton();
            this.rb_Select = new Janus.Windows.EditControls.UIRadioButton();
            this.rb_All = new Janus.Windows.EditControls.UIRadioButton();
            this.cb_Month = new Janus.Windows.EditControls.UIComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // CvSalaryReport
            // 
            this.CvSalaryReport.ActiveViewIndex = -1;
            this.CvSalaryReport.BackColor = System.Drawing.SystemColors.Desktop;
            this.CvSalaryReport.DisplayGroupTree = false;
            this.CvSalaryReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.CvSalaryReport.EnableDrillDown = false;
            this.CvSalaryReport.Location = new System.Drawing.Point(0, 48);
            this.CvSalaryReport.Name = "CvSalaryReport";
            this.CvSalaryReport.ReportSource = null;
            this.CvSalaryReport.ShowTextSearchButton = false;
            this.CvSalaryReport.ShowZoomButton = false;
            this.CvSalaryReport.Size = new System.Drawing.Size(834, 620);
            this.CvSalaryReport.TabIndex = 9;
            this.CvSalaryReport.TabStop = false;
            // 
            // btn_Make
            // 
            this.btn_Make.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_Make.Image = ((System.Drawing.Image)(resources.GetObject("btn_Make.Image")));
            this.btn_Make.Location = new System.Drawing.Point(544, 14);
            this.btn_Make.Name = "btn_Make";
            this.btn_Make.ShowFocusRectangle = false;
            this.btn_Make.Size = new System.Drawing.Size(96, 24);
            this.btn_Make.TabIndex = 5;
            this.btn_Make.Text = "生成报表(&G)";
            this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Make.Click += new System.EventHandler(this.btn_Make_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
            this.btn_Close.Location = new System.Drawing.Point(664, 14);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ShowFocusRectangle = false;
            this.btn_Close.Size = new System.Drawing.Size(80, 24);
            this.btn_Close.TabIndex = 6;
            this.btn_Close.Text = "关 闭(&C)";
            this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // rb_Select
            // 
            this.rb_Select.Location = new System.Drawing.Point(128, 14);
            this.rb_Select.Name = "rb_Select";
            this.rb_Select.Size = new System.Drawing.Size(72, 24);
            this.rb_Select.TabIndex = 2;
            this.rb_Select.Text = "指定员工";
            this.rb_Select.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.rb_Select.CheckedChanged += new System.EventHandler(this.rb_Select_CheckedChanged);
            // 
            // rb_All
            // 
            this.rb_All.Checked = true;
            this.rb_All.Location = new System.Drawing.Point(40, 14);
            this.rb_All.Name = "rb_All";
            this.rb_All.Size = new System.Drawing.Size(72, 24);
            this.rb_All.TabIndex = 1;
            this.rb_All.Text = "所有员工";
            this.rb_All.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_Month
            // 
            this.cb_Month.Font = new System.Drawing.Font("宋体", 9F);
            this.cb_Month.Location = new System.Drawing.Point(392, 14);
            this.cb_Month.Name = "cb_Month";
            this.cb_Month.Size = new System.Drawing.Size(104, 21);
            this.cb_Month.TabIndex = 4;
            this.cb_Month.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.Location = new System.Drawing.Point(336, 18);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 17);
            this.label4.TabIndex = 225;
            this.label4.Text = "月 份：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mcc_Employee
            // 
            this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Employee_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember></GridEXLayoutData>";
            this.mcc_Employee.DesignTimeLayout = mcc_Employee_DesignTimeLayout;
            this.mcc_Employee.DisplayMember = "员工姓名";
            this.mcc_Employee.Location = new System.Drawing.Point(208, 14);
            this.mcc_Employee.Name = "mcc_Employee";
            this.mcc_Employee.Size = new System.Drawing.Size(112, 21);
            this.mcc_Employee.TabIndex = 467;
            this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Employee.ValueMember = "员工姓名";
            this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.ExplorerBar;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.rb_Select);
            this.uiGroupBox1.Controls.Add(this.btn_Make);
            this.uiGroupBox1.Controls.Add(this.mcc_Employee);
            this.uiGroupBox1.Controls.Add(this.label4);
            this.uiGroupBox1.Controls.Add(this.rb_All);
            this.uiGroupBox1.Controls.Add(this.btn_Close);
            this.uiGroupBox1.Controls.Add(this.cb_Month);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(834, 48);
            this.uiGroupBox1.TabIndex = 468;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Standard;
            // 
            // fmReportSalary
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(834, 668);
            this.Controls.Add(this.CvSalaryReport);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmReportSalary";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "工资报表";
            this.Load += new System.EventHandler(this.fmReportSalary_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmReportSalary_Text);
			this.Close();
		}

		private void btn_Make_Click(object sender, System.EventArgs e)
		{
			string strSql = null;

			// WHERE 1=1 lets each optional condition below be appended with a plain AND.
			strSql = "SELECT * FROM SalaryBill WHERE 1=1 ";
			//按员工查询
			if( rb_Select.Checked ) strSql += " AND 员工姓名 = '" + mcc_Employee.Text.Replace("'", "''") +  "'";
            // Always applied, so salary rows whose name is not in EmployeeInfor are left out even
            // when all employees are chosen.
            strSql += " AND 员工姓名 in (SELECT 员工姓名 FROM EmployeeInfor) ";
			//按月份
            if (cb_Month.Text != "所有月份") strSql += " AND 月份 = '" + cb_Month.Text.Replace("'", "''") + "'";
			// 月份 is compared with the picker text verbatim, so stored values must use the same
			// year plus zero-padded month format built in the load handler; 所有月份 drops the filter.
			System.Data.DataTable dtTemp = dBo.ExecSQLQuery(strSql);

			elvetra.Rpt.RptSalaryReport rpt = new elvetra.Rpt.RptSalaryReport();
			rpt.SetDataSource(dtTemp);

			this.CvSalaryReport.ReportSource = rpt;
		}

		private void fmReportSalary_Load(object sender, System.EventArgs e)
		{
			ml.userEnter(csBasicConfig.fmReportSalary_Text);

            this.cb_Month.Items.Add("所有月份");
            // Lists last year's months from the current month through December, then this year's
            // January through the current month. With the current month 3 the list holds 所有月份, ten
            // items for last year and three for this year, fourteen in all.
            for (int i = DateTime.Now.Month; i < 13; i++)
            {
                if (i < 10)
                {
                    this.cb_Month.Items.Add(DateTime.Now.AddYears(-1).Year.ToString() + "年0" + i.ToString() + "月");
                }
                else
                {
                    this.cb_Month.Items.Add(DateTime.Now.AddYears(-1).Year.ToString() + "年" + i.ToString() + "月");
                }
            }
            for (int i = 1; i <= DateTime.Now.Month; i++)
            {
                if (i < 10)
                {
                    this.cb_Month.Items.Add(DateTime.Now.Year.ToString() + "年0" + i.ToString() + "月");
                }
                else
                {
                    this.cb_Month.Items.Add(DateTime.Now.Year.ToString() + "年" + i.ToString() + "月");
                }
            }
            // Picking the last item makes the current month the default, index 13 in the example
            // above.
            this.cb_Month.SelectedIndex = this.cb_Month.Items.Count - 1;

            string strSql1 = "SELECT * FROM EmployeeInfor";
            System.Data.DataTable dtTemp1 = dBo.ExecSQLQuery(strSql1);
            // The combo shows and returns 员工姓名, which btn_Make_Click reads through
            // mcc_Employee.Text.
            this.mcc_Employee.DataSource = dtTemp1;

		}

		/// <summary>
		/// Runs on both check and uncheck; when checked it enables the employee picker and moves
		/// focus to it.
		/// </summary>
		private void rb_Select_CheckedChanged(object sender, System.EventArgs e)
		{
			if( rb_Select.Checked )
			{
				mcc_Employee.Enabled = true;
				mcc_Employee.Focus();
			}
			else mcc_Employee.Enabled = false;
		}


	}
}
