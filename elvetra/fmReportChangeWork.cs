/*
 * A Windows form that runs a shift-handover report over a chosen time range. On load it sets the
 * range to today and fills the operator list from UserInfor. Clicking the make button queries
 * ChangeWork, optionally filtered to one cashier, and hands the rows to a Crystal report shown in
 * the viewer. Closing logs the exit before the form closes.
 */
#pragma warning disable 1591

using System;
using System.Data;

namespace elvetra
{
	public class fmReportChangeWork : fmBaseForm
	{
		private Janus.Windows.EditControls.UICheckBox rb_Select;
		private CrystalDecisions.Windows.Forms.CrystalReportViewer CvMemberAmount;
		private Janus.Windows.EditControls.UIButton btn_Make;
		private Janus.Windows.EditControls.UIButton btn_Close;
		private Janus.Windows.EditControls.UIComboBox cb_Operator;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;

		/// <summary>
		/// One query helper serves both the operator list on load and the report query.
		/// </summary>
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmReportChangeWork()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmReportChangeWork));
            this.CvMemberAmount = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.btn_Make = new Janus.Windows.EditControls.UIButton();
            this.btn_Close = new Janus.Windows.EditControls.UIButton();
            this.rb_Select = new Janus.Windows.EditControls.UICheckBox();
            this.cb_Operator = new Janus.Windows.EditControls.UIComboBox();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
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
            this.CvMemberAmount.Location = new System.Drawing.Point(0, 72);
            this.CvMemberAmount.Name = "CvMemberAmount";
            this.CvMemberAmount.ReportSource = null;
            this.CvMemberAmount.ShowTextSearchButton = false;
            this.CvMemberAmount.ShowZoomButton = false;
            this.CvMemberAmount.Size = new System.Drawing.Size(834, 596);
            this.CvMemberAmount.TabIndex = 9;
            this.CvMemberAmount.TabStop = false;
            // 
            // btn_Make
            // 
            this.btn_Make.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_Make.Image = ((System.Drawing.Image)(resources.GetObject("btn_Make.Image")));
            this.btn_Make.Location = new System.Drawing.Point(576, 32);
            this.btn_Make.Name = "btn_Make";
            this.btn_Make.ShowFocusRectangle = false;
            this.btn_Make.Size = new System.Drawing.Size(88, 24);
            this.btn_Make.TabIndex = 7;
            this.btn_Make.Text = "生成报表";
            this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Make.Click += new System.EventHandler(this.btn_Make_Click);
            // 
            // btn_Close
            // 
            this.btn_Close.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
            this.btn_Close.Image = ((System.Drawing.Image)(resources.GetObject("btn_Close.Image")));
            this.btn_Close.Location = new System.Drawing.Point(688, 32);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ShowFocusRectangle = false;
            this.btn_Close.Size = new System.Drawing.Size(80, 24);
            this.btn_Close.TabIndex = 8;
            this.btn_Close.Text = "关 闭(&C)";
            this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Close.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // rb_Select
            // 
            this.rb_Select.Location = new System.Drawing.Point(312, 33);
            this.rb_Select.Name = "rb_Select";
            this.rb_Select.Size = new System.Drawing.Size(88, 23);
            this.rb_Select.TabIndex = 4;
            this.rb_Select.Text = "指定收银员";
            this.rb_Select.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_Operator
            // 
            this.cb_Operator.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Operator.Location = new System.Drawing.Point(400, 35);
            this.cb_Operator.Name = "cb_Operator";
            this.cb_Operator.Size = new System.Drawing.Size(104, 21);
            this.cb_Operator.TabIndex = 406;
            this.cb_Operator.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.dt_To);
            this.uiGroupBox1.Controls.Add(this.dt_From);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.rb_Select);
            this.uiGroupBox1.Controls.Add(this.cb_Operator);
            this.uiGroupBox1.Controls.Add(this.btn_Make);
            this.uiGroupBox1.Controls.Add(this.btn_Close);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(834, 72);
            this.uiGroupBox1.TabIndex = 407;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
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
            this.dt_To.Location = new System.Drawing.Point(72, 39);
            this.dt_To.Name = "dt_To";
            this.dt_To.ShowUpDown = true;
            this.dt_To.Size = new System.Drawing.Size(208, 21);
            this.dt_To.TabIndex = 476;
            this.dt_To.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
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
            this.dt_From.Location = new System.Drawing.Point(72, 15);
            this.dt_From.Name = "dt_From";
            this.dt_From.ShowUpDown = true;
            this.dt_From.Size = new System.Drawing.Size(208, 21);
            this.dt_From.TabIndex = 473;
            this.dt_From.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 474;
            this.label1.Text = "日期从：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(40, 44);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 17);
            this.label2.TabIndex = 475;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fmReportChangeWork
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(834, 668);
            this.Controls.Add(this.CvMemberAmount);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmReportChangeWork";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "交接班报表";
            this.Load += new System.EventHandler(this.fmReportChangeWork_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            ml.userOut(csBasicConfig.fmReportChangeWork_Text);
            this.Close();
        }

        private void btn_Make_Click(object sender, System.EventArgs e)
        {
            string strSQL = null;
            strSQL = " SELECT * From ChangeWork";
            // This always-true condition lets every later filter be appended with a leading "
            // and", whether or not the cashier filter is added.
            strSQL += " WHERE 1 = 1";
            if (rb_Select.Checked)
            {
                strSQL += " and 收银员 = '";
                // Doubling single quotes keeps a name such as O'Brien inside the literal as
                // 'O''Brien'.
                strSQL = strSQL + cb_Operator.Text.Replace("'", "''") + "'";
            }
            // Both bounds are inclusive. Formatting to whole seconds drops any milliseconds
            // carried by the control values.
            strSQL += " and 交班时间 >= #" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 交班时间 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            DataTable dtb;
            dtb = dBo.ExecSQLQuery(strSQL);

            elvetra.Rpt.RptChangeWork RptChangeWorktemp = new elvetra.Rpt.RptChangeWork();
            RptChangeWorktemp.SetDataSource(dtb);
            CvMemberAmount.ReportSource = RptChangeWorktemp;  
        }

        private void fmReportChangeWork_Load(object sender, System.EventArgs e)
        {
            this.ml.userEnter(csBasicConfig.fmReportChangeWork_Text);
            DateTime dtTemp = DateTime.Now;
            // Subtracting the current hour, minute and second reaches midnight but keeps
            // milliseconds. For example, 14:35:20.123 becomes 00:00:00.123.
            dtTemp = dtTemp.AddHours(-dtTemp.Hour);
            dtTemp = dtTemp.AddMinutes(-dtTemp.Minute);
            dtTemp = dtTemp.AddSeconds(-dtTemp.Second);
            this.dt_From.Value = dtTemp;
            // Adding 23h 59m 59s to that start gives 23:59:59.123, covering the rest of the day.
            dtTemp = dtTemp.AddHours(23);
            dtTemp = dtTemp.AddMinutes(59);
            dtTemp = dtTemp.AddSeconds(59);
            this.dt_To.Value = dtTemp;

            string strSQL = "SELECT * FROM UserInfor";
            DataTable dtb = dBo.ExecSQLQuery(strSQL);
            cb_Operator.DataSource = dtb;
            // The text shown here is what btn_Make_Click compares against 收银员.
            cb_Operator.DisplayMember = "用户名称";
        }
	}
}
#pragma warning restore 1591
