/*
 * Attendance processing screen. On load it fills the employee list, loads every shift definition
 * and reads attendance thresholds. The user picks a date range and employees, and dispTable loads
 * the matching WorkCheck rows into the grid. btn_MakeTable then recalculates those same rows and
 * writes them back using the query dispTable built, so it depends on a prior display. Thresholds
 * are kept in hours, as minutes divided by unitTime.
 */
namespace elvetra
{
    using System;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;
    using Janus.Windows.CalendarCombo;
    using Janus.Windows.EditControls;
    using Janus.Windows.GridEX;

    public class fmWorkArrangeCalculate : fmBaseForm
    {
        private BindingManagerBase myBind;
        /// <summary>
        /// Last SELECT built by dispTable; btn_MakeTable_Click passes it to UpdateDataSource so the
        /// write-back matches the rows that were loaded.
        /// </summary>
        private string strUpdateSql;
        /// <summary>
        /// WorkTime rows loaded once at form load; getTime scans them for a 班次 match.
        /// </summary>
        private DataTable globalTable;
        /// <summary>
        /// Rows currently shown in the grid; empty until dispTable runs, so btn_MakeTable then
        /// calculates nothing.
        /// </summary>
        private DataTable myDataTable = new DataTable();

        /// <summary>
        /// Thresholds in hours, e.g. a CheckSetting value of 15 minutes becomes 15 / 60 = 0.25.
        /// </summary>
        private float lateTime;
        private float earlyTime;
        private float absentTime;
        private float overTime;

        private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();

        /// <summary>
        /// Minutes per hour, used both for converting thresholds and for minute fractions in
        /// getSpan.
        /// </summary>
        private float unitTime = 60f;

        private UIGroupBox uiGroupBox1;
        private CalendarCombo dt_From;
        private UIGroupBox uiGroupBox4;
        protected UIButton btnExit;
        private UIGroupBox uiGroupBox5;
        private UIGroupBox uiGroupBox3;
        private CalendarCombo dt_To;
        private Label label4;
        private Label label1;
        private UIButton btn_DispTable;
        private UIButton btn_MakeTable;
        private Label label7;
        private Label label6;
        private UIGroupBox uiGroupBox2;
        private ListView lsbEmployee;
        private UIButton btn_SelectAllEmployee;
        private UIButton btn_SubAllEmployee;
        private ImageList imageList1;
        private GridEX dgridWorkCheck;
        private System.ComponentModel.IContainer components;

        public fmWorkArrangeCalculate()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmWorkArrangeCalculate));
            GridEXLayout dgridWorkCheck_DesignTimeLayout = new GridEXLayout();
            ListViewItem lsbEmployee_item0 = new ListViewItem("1234", 0);
            ListViewItem lsbEmployee_item1 = new ListViewItem("adbd", 1);
            ListViewItem lsbEmployee_item2 = new ListViewItem("dfd", 0);
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btn_DispTable = new Janus.Windows.EditControls.UIButton();
            this.btn_MakeTable = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox5 = new Janus.Windows.EditControls.UIGroupBox();
            this.dgridWorkCheck = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.lsbEmployee = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btn_SelectAllEmployee = new Janus.Windows.EditControls.UIButton();
            this.btn_SubAllEmployee = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
            this.uiGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).BeginInit();
            this.uiGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridWorkCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(346, 264);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 72);
            this.label7.TabIndex = 207;
            this.label7.Text = "（单击此按钮可自动按指定日期，指定员工显示排班表）";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(346, 384);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 88);
            this.label6.TabIndex = 206;
            this.label6.Text = "（单击此按钮可自动按指定日期，指定员工生成考勤处理结果）";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.dt_From);
            this.uiGroupBox1.Controls.Add(this.dt_To);
            this.uiGroupBox1.Controls.Add(this.label4);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Location = new System.Drawing.Point(16, 24);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(328, 56);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "第一步：选择期间";
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // dt_From.DropDownCalendar
            // 
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(40, 24);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 1;
            this.dt_From.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // dt_To.DropDownCalendar
            // 
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(200, 24);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 2;
            this.dt_To.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(16, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "从";
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(176, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(24, 16);
            this.label1.TabIndex = 2;
            this.label1.Text = "到";
            // 
            // btn_DispTable
            // 
            this.btn_DispTable.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btn_DispTable.Location = new System.Drawing.Point(346, 224);
            this.btn_DispTable.Name = "btn_DispTable";
            this.btn_DispTable.ShowFocusRectangle = false;
            this.btn_DispTable.Size = new System.Drawing.Size(96, 32);
            this.btn_DispTable.TabIndex = 10;
            this.btn_DispTable.Text = "显示考勤表=>>";
            this.btn_DispTable.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_DispTable.Click += new System.EventHandler(this.btn_DispTable_Click);
            // 
            // btn_MakeTable
            // 
            this.btn_MakeTable.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
            this.btn_MakeTable.Location = new System.Drawing.Point(346, 344);
            this.btn_MakeTable.Name = "btn_MakeTable";
            this.btn_MakeTable.ShowFocusRectangle = false;
            this.btn_MakeTable.Size = new System.Drawing.Size(96, 32);
            this.btn_MakeTable.TabIndex = 11;
            this.btn_MakeTable.Text = "生成处理表=>>";
            this.btn_MakeTable.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_MakeTable.Click += new System.EventHandler(this.btn_MakeTable_Click);
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox4.Controls.Add(this.btnExit);
            this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox4.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox4.Location = new System.Drawing.Point(0, 589);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(826, 48);
            this.uiGroupBox4.TabIndex = 208;
            this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(568, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox5.Controls.Add(this.dgridWorkCheck);
            this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox5.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox5.Location = new System.Drawing.Point(448, 0);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(378, 589);
            this.uiGroupBox5.TabIndex = 209;
            this.uiGroupBox5.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // dgridWorkCheck
            // 
            dgridWorkCheck_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position><Selectable>False</Selectable><Width>62</Width></Column0><Column1 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><FormatString>d</FormatString><Key>日期</Key><Position>1</Position><Selectable>False</Selectable><Width>83</Width></Column1><Column2 ID=\"状态\"><Caption>状态</Caption><DataMember>状态</DataMember><Key>状态</Key><Position>2</Position><Width>44</Width></Column2><Column3 ID=\"班次\"><Caption>班次</Caption><DataMember>班次</DataMember><Key>班次</Key><Position>3</Position><Selectable>False</Selectable><Width>47</Width></Column3><Column4 ID=\"上班结果\"><Caption>上班结果</Caption><DataMember>上班结果</DataMember><FormatString>t</FormatString><Key>上班结果</Key><Position>4</Position><Selectable>False</Selectable><Width>61</Width></Column4><Column5 ID=\"下班结果\"><Caption>下班结果</Caption><DataMember>下班结果</DataMember><FormatString>t</FormatString><Key>下班结果</Key><Position>5</Position><Selectable>False</Selectable><Width>58</Width></Column5><Column6 ID=\"标准工时\"><Caption>标准工时</Caption><DataMember>标准工时</DataMember><Key>标准工时</Key><Position>6</Position><Selectable>False</Selectable><Width>60</Width></Column6><Column7 ID=\"实际工时\"><Caption>实际工时</Caption><DataMember>实际工时</DataMember><Key>实际工时</Key><Position>7</Position><Width>64</Width></Column7><Column8 ID=\"加班工时\"><Caption>加班工时</Caption><DataMember>加班工时</DataMember><Key>加班工时</Key><Position>8</Position><Visible>False</Visible><Width>58</Width></Column8></Columns><GroupCondition ID=\"\" /></RootTable></GridEXLayoutData>";
            this.dgridWorkCheck.DesignTimeLayout = dgridWorkCheck_DesignTimeLayout;
            this.dgridWorkCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgridWorkCheck.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgridWorkCheck.Font = new System.Drawing.Font("宋体", 9F);
            this.dgridWorkCheck.GroupByBoxVisible = false;
            this.dgridWorkCheck.Location = new System.Drawing.Point(0, 0);
            this.dgridWorkCheck.Name = "dgridWorkCheck";
            this.dgridWorkCheck.Size = new System.Drawing.Size(378, 589);
            this.dgridWorkCheck.TabIndex = 1;
            this.dgridWorkCheck.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.uiGroupBox2);
            this.uiGroupBox3.Controls.Add(this.btn_DispTable);
            this.uiGroupBox3.Controls.Add(this.btn_MakeTable);
            this.uiGroupBox3.Controls.Add(this.label7);
            this.uiGroupBox3.Controls.Add(this.label6);
            this.uiGroupBox3.Controls.Add(this.uiGroupBox1);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(448, 589);
            this.uiGroupBox3.TabIndex = 210;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.uiGroupBox2.Controls.Add(this.lsbEmployee);
            this.uiGroupBox2.Controls.Add(this.btn_SelectAllEmployee);
            this.uiGroupBox2.Controls.Add(this.btn_SubAllEmployee);
            this.uiGroupBox2.Location = new System.Drawing.Point(16, 88);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(328, 496);
            this.uiGroupBox2.TabIndex = 208;
            this.uiGroupBox2.Text = "第二步：选择员工";
            // 
            // lsbEmployee
            // 
            this.lsbEmployee.Activation = System.Windows.Forms.ItemActivation.TwoClick;
            this.lsbEmployee.AllowColumnReorder = true;
            this.lsbEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.lsbEmployee.AutoArrange = false;
            this.lsbEmployee.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lsbEmployee.FullRowSelect = true;
            this.lsbEmployee.GridLines = true;
            this.lsbEmployee.HideSelection = false;
            lsbEmployee_item0.StateImageIndex = 0;
            lsbEmployee_item1.StateImageIndex = 0;
            lsbEmployee_item2.StateImageIndex = 0;
            this.lsbEmployee.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            lsbEmployee_item0,
            lsbEmployee_item1,
            lsbEmployee_item2});
            this.lsbEmployee.LargeImageList = this.imageList1;
            this.lsbEmployee.Location = new System.Drawing.Point(5, 16);
            this.lsbEmployee.Name = "lsbEmployee";
            this.lsbEmployee.Size = new System.Drawing.Size(320, 440);
            this.lsbEmployee.TabIndex = 124;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btn_SelectAllEmployee
            // 
            this.btn_SelectAllEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SelectAllEmployee.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.btn_SelectAllEmployee.Location = new System.Drawing.Point(88, 464);
            this.btn_SelectAllEmployee.Name = "btn_SelectAllEmployee";
            this.btn_SelectAllEmployee.Size = new System.Drawing.Size(56, 24);
            this.btn_SelectAllEmployee.TabIndex = 7;
            this.btn_SelectAllEmployee.Text = "全选";
            this.btn_SelectAllEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_SelectAllEmployee.Click += new System.EventHandler(this.btn_SelectAllEmployee_Click);
            // 
            // btn_SubAllEmployee
            // 
            this.btn_SubAllEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SubAllEmployee.BackColor = System.Drawing.Color.FromArgb(0, 255, 255, 255);
            this.btn_SubAllEmployee.Location = new System.Drawing.Point(200, 464);
            this.btn_SubAllEmployee.Name = "btn_SubAllEmployee";
            this.btn_SubAllEmployee.Size = new System.Drawing.Size(56, 24);
            this.btn_SubAllEmployee.TabIndex = 8;
            this.btn_SubAllEmployee.Text = "全不选";
            this.btn_SubAllEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_SubAllEmployee.Click += new System.EventHandler(this.btn_SubAllEmployee_Click);
            // 
            // fmWorkArrangeCalculate
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox5);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox4);
            this.Name = "fmWorkArrangeCalculate";
            this.Text = "v";
            this.Load += new System.EventHandler(this.fmWorkArrangeCalculate_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).EndInit();
            this.uiGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridWorkCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Names get image index 0 when 性别 is "男" and 1 otherwise, and the range defaults to the
        /// last seven days. The threshold reads use row 0 of CheckSetting, so that table needs at
        /// least one row.
        /// </summary>
        private void fmWorkArrangeCalculate_Load(object sender, System.EventArgs e)
        {
            this.Text = csBasicConfig.fmWorkArrangeCalculate_Text;
            ml.userEnter(csBasicConfig.fmWorkArrangeCalculate_Text);

            string strSql;
            strSql = " SELECT 员工姓名, 性别 FROM EmployeeInfor ";
            DataTable dt_Employee;
            dt_Employee = dBo.ExecSQLQuery(strSql);
            lsbEmployee.Items.Clear();
            lsbEmployee.BeginUpdate();
            for (int i = 0; i < dt_Employee.Rows.Count; i++) {
                if (dt_Employee.Rows[i]["性别"].ToString() == "男")
                    lsbEmployee.Items.Add(dt_Employee.Rows[i]["员工姓名"].ToString(), 0);
                else
                    lsbEmployee.Items.Add(dt_Employee.Rows[i]["员工姓名"].ToString(), 1);
            }
            lsbEmployee.EndUpdate();

            dt_From.Value = System.DateTime.Now.AddDays(-7);
            dt_To.Value = System.DateTime.Now;

            strSql = " SELECT * FROM WorkTime ";
            globalTable = dBo.ExecSQLQuery(strSql);

            strSql = " SELECT * FROM CheckSetting ";
            dt_Employee = dBo.ExecSQLQuery(strSql);
            lateTime = Convert.ToSingle(dt_Employee.Rows[0]["迟到"].ToString()) / unitTime;
            earlyTime = Convert.ToSingle(dt_Employee.Rows[0]["早退"].ToString()) / unitTime;
            absentTime = Convert.ToSingle(dt_Employee.Rows[0]["缺勤"].ToString()) / unitTime;
            overTime = Convert.ToSingle(dt_Employee.Rows[0]["加班"].ToString()) / unitTime;
        }

        private void dispTable()
        {
            // Both ends are inclusive and only the date part of each picker is used, so a time of
            // day on dt_From has no effect.
            strUpdateSql = " SELECT * FROM WorkCheck WHERE 日期 >= #";
            strUpdateSql += this.dt_From.Value.ToString("yyyy-MM-dd") + "# and 日期 <= #";
            strUpdateSql += this.dt_To.Value.ToString("yyyy-MM-dd") + "#";

            // Each selected name is followed by "' , '", so A and B give ('A' , 'B' , ''). With no
            // selection the list is just (''). Doubling single quotes keeps an apostrophe in a
            // name inside its literal.
            strUpdateSql += " AND 员工姓名 in ( '";
            for (int i = 0; i < lsbEmployee.SelectedItems.Count; i++)
                strUpdateSql += lsbEmployee.SelectedItems[i].Text.Replace("'", "''") + "' , '";
            strUpdateSql += "') ORDER BY 员工姓名, 日期 ";

            myDataTable = dBo.ExecSQLQuery(strUpdateSql);
            dgridWorkCheck.DataSource = myDataTable;
            myBind = this.BindingContext[myDataTable];
        }

        private void btn_DispTable_Click(object sender, System.EventArgs e)
        {
            dispTable();
        }

        /// <summary>
        /// Returns start and end of the first shift whose 班次 matches. If none matches, both stay at
        /// DateTime's default midnight, and getSpan of the pair is 0.
        /// </summary>
        private DateTime[] getTime(string strNumber)
        {
            DateTime[] tt = new DateTime[2];
            foreach (DataRow dr in globalTable.Rows) {
                if (strNumber == dr["班次"].ToString()) {
                    tt[0] = Convert.ToDateTime(dr["上班时间"]);
                    tt[1] = Convert.ToDateTime(dr["下班时间"]);
                    break;
                }
            }

            return tt;
        }

        /// <summary>
        /// Only hours and minutes are used; the date part is ignored. An end hour below the start
        /// hour counts as the next day. For 22:30 to 06:15, hours give 24+6-22=8, and since
        /// 15&lt;30 the result is 8-1+(60+15-30)/60=7.75, rounded to two decimals.
        /// </summary>
        private float getSpan(DateTime dtFrom, DateTime dtEnd)
        {
            int fromH = dtFrom.Hour;
            int endH = dtEnd.Hour;
            int fromM = dtFrom.Minute;
            int endM = dtEnd.Minute;

            float span;
            if (fromH <= endH) // 在同一天内的数据
                span = endH - fromH;
            else  // 跨天的数据
                span = 24 + endH - fromH;

            if (fromM <= endM)
                span = span + (endM - fromM) / unitTime;
            else {
                span = span - 1.0f + (60 + endM - fromM) / unitTime;
            }
            return (float)Math.Round(span, 2);
        }

        /// <summary>
        /// Example: a shift from 08:00 to 17:00 gives standardTime 9. Punches at 08:20 and 17:00
        /// give late 0.33, early 0 and realTime 8.67. With absentTime 0.5 the 0.33 shortfall is not
        /// an absence, and with lateTime 0.25 the status becomes 迟到.
        /// </summary>
        private void CalculateDataRow(DataRow dr)
        {

            float standardTime = 0.0f;
            DateTime[] ff = new DateTime[2];
            ff = getTime(dr["班次"].ToString());
            DateTime workFrom = ff[0];
            DateTime workEnd = ff[1];
            standardTime = getSpan(workFrom, workEnd);

            float standOverTime = 0.0f;
            float realTime = 0.0f;

            // Starts null, so the late and early labels concatenate into one status such as 迟到早退;
            // if neither applies, the status stays null.
            string strStat = null;
            if (dr["上班结果"].ToString().Length > 0) {
                DateTime workTimeFrom;
                workTimeFrom = Convert.ToDateTime(dr["上班结果"]);
                string late;
                if (workFrom < workTimeFrom)
                    late = getSpan(workFrom, workTimeFrom).ToString();
                else
                    late = "0";
                dr["迟到时间"] = late;

                if (dr["下班结果"].ToString().Length > 0) {
                    DateTime workTimeEnd;
                    workTimeEnd = Convert.ToDateTime(dr["下班结果"]);
                    realTime = getSpan(workTimeFrom, workTimeEnd);
                    string early;
                    if (workTimeEnd < workEnd)
                        early = getSpan(workTimeEnd, workEnd).ToString();
                    else
                        early = "0";
                    dr["早退时间"] = early;

                    // A shortfall beyond absentTime replaces any late or early label.
                    if ((standardTime - realTime) > this.absentTime)
                        strStat = "缺勤";
                    else {
                        if (workFrom < workTimeFrom && (getSpan(workFrom, workTimeFrom) > lateTime))
                            strStat = strStat + "迟到";
                        if (workTimeEnd < workEnd && (getSpan(workTimeEnd, workEnd) > earlyTime))
                            strStat += "早退";
                    }

                    // Overtime beyond the threshold overwrites any earlier status, including 缺勤.
                    if ((realTime - standardTime) > overTime) {
                        strStat = "加班";
                        standOverTime = realTime - standardTime;
                    }

                    dr["状态"] = strStat;
                    dr["实际工时"] = realTime;
                }
                else
                    strStat = "缺勤";
            }
            else
                strStat = "缺勤";

            // Shift times, standard hours and status are written for every row, even when punches
            // are missing.
            dr["上班"] = workFrom;
            dr["下班"] = workEnd;
            dr["标准工时"] = standardTime;
            dr["状态"] = strStat;

        }

        /// <summary>
        /// Rows are changed in place first and then sent back in one UpdateDataSource call. The
        /// message appears only when that call returns a positive count.
        /// </summary>
        private void btn_MakeTable_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < myDataTable.Rows.Count; i++)
                CalculateDataRow(myDataTable.Rows[i]);

            if (dBo.UpdateDataSource(myDataTable, strUpdateSql) > 0) {
                MyMessageBox myMessageBox = new MyMessageBox("考勤数据已处理！");
                myMessageBox.ShowDialog();
            }
        }

        /// <summary>
        /// Selection here drives the IN list that dispTable builds.
        /// </summary>
        private void btn_SelectAllEmployee_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lsbEmployee.Items.Count; i++)
                lsbEmployee.Items[i].Selected = true;
        }

        private void btn_SubAllEmployee_Click(object sender, System.EventArgs e)
        {
            for (int i = 0; i < lsbEmployee.Items.Count; i++)
                lsbEmployee.Items[i].Selected = false;
        }

        /// <summary>
        /// Records the exit through ml before closing the form.
        /// </summary>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            ml.userOut(csBasicConfig.fmWorkArrangeCalculate_Text);
            this.Close();
        }
    }
}
