/*
 * Shows employee reward records from EmployeeReward for a chosen date range and lets the user add,
 * edit and delete them one at a time. Loading sets the range to one month before now through now,
 * then calls dataRefresh. dataRefresh re-queries the table, rebinds the grid and clears the entry
 * fields into new-record mode. A grid click copies the current row into the fields and switches to
 * edit mode through isNew. Save and delete change myDataTable, pass it with strUpdateSql to
 * dBo.UpdateDataSource, and then refresh.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace elvetra
{
	public class fmEmployeeReward : fmBaseForm
	{
		

		/// <summary>
		/// Mode flag: 1 makes the next save append a new row; 0 makes it overwrite myDataRow, the
		/// row last picked in the grid. dataRefresh sets it to 1 and gridEX1_MouseUp sets it to 0.
		/// </summary>
		private int isNew;
		


        private System.Data.DataTable myDataTable = new DataTable();
      
		/// <summary>
		/// Its Position is used as the index into myDataTable.Rows for edit and delete; -1 means no
		/// current row.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
		private DataRow myDataRow;
		private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();


        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnNew;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label16;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Date;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private Janus.Windows.EditControls.UIButton btn_Find;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;
        /// <summary>
        /// dataRefresh rebuilds this with the current date range, and the same text goes to
        /// UpdateDataSource, so saves and deletes use the query that loaded the table.
        /// </summary>
        private string strUpdateSql = "SELECT * FROM EmployeeReward";


        public fmEmployeeReward()
        {
            // Windows 窗体设计器支持所必需的
            InitializeComponent();
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Employee_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmEmployeeReward));
            this.label5 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.dt_Date = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.tb_Money = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // label5
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label5.Location = new System.Drawing.Point(112, 64);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 17);
            this.label5.TabIndex = 31;
            this.label5.Text = "员工姓名：";
            // label9
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label9.Location = new System.Drawing.Point(368, 64);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 17);
            this.label9.TabIndex = 146;
            this.label9.Text = "日 期：";
            // gridEX1
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>EmployeeFine</Caption><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Visible>False</Visible><Width>54</Width></Column0><Column1 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>1</Position></Column1><Column2 ID=\"员工\"><Caption>员工</Caption><DataMember>员工</DataMember><Key>员工</Key><Position>2</Position></Column2><Column3 ID=\"金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>3</Position><TotalFormatString>f</TotalFormatString></Column3><Column4 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>4</Position><Width>300</Width></Column4></Columns><GroupCondition ID=\"\" /><Key>EmployeeFine</Key></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 357);
            this.gridEX1.TabIndex = 223;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            // dt_Date
            this.dt_Date.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_Date.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_Date.DropDownCalendar.Name = "";
            this.dt_Date.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_Date.DropDownCalendar.TabIndex = 0;
            this.dt_Date.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_Date.Location = new System.Drawing.Point(416, 56);
            this.dt_Date.Name = "dt_Date";
            this.dt_Date.Size = new System.Drawing.Size(112, 21);
            this.dt_Date.TabIndex = 1;
            this.dt_Date.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_Date.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // tb_Money
            this.tb_Money.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Money.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Money.DecimalDigits = 2;
            this.tb_Money.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.tb_Money.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_Money.Location = new System.Drawing.Point(184, 88);
            this.tb_Money.Name = "tb_Money";
            this.tb_Money.Size = new System.Drawing.Size(128, 21);
            this.tb_Money.TabIndex = 2;
            this.tb_Money.Text = "0.00";
            this.tb_Money.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_Money.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Money.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // tb_Memo
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Location = new System.Drawing.Point(184, 120);
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(352, 48);
            this.tb_Memo.TabIndex = 3;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // label6
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label6.Location = new System.Drawing.Point(136, 93);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(42, 17);
            this.label6.TabIndex = 114;
            this.label6.Text = "金额：";
            // label16
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label16.Location = new System.Drawing.Point(128, 122);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 17);
            this.label16.TabIndex = 120;
            this.label16.Text = "备 注：";
            // mcc_Employee
            this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Employee_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember></GridEXLayoutData>";
            this.mcc_Employee.DesignTimeLayout = mcc_Employee_DesignTimeLayout;
            this.mcc_Employee.DisplayMember = "员工姓名";
            this.mcc_Employee.Location = new System.Drawing.Point(184, 56);
            this.mcc_Employee.Name = "mcc_Employee";
            this.mcc_Employee.Size = new System.Drawing.Size(128, 21);
            this.mcc_Employee.TabIndex = 0;
            this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.mcc_Employee.ValueMember = "员工姓名";
            this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // uiGroupBox1
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnNew);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.Top;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 581);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 56);
            this.uiGroupBox1.TabIndex = 442;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // btnDelete
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(416, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // btnSave
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(312, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 170;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btn_Modify_Click);
            // btnNew
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
            this.btnNew.Location = new System.Drawing.Point(208, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.ShowFocusRectangle = false;
            this.btnNew.Size = new System.Drawing.Size(96, 26);
            this.btnNew.TabIndex = 172;
            this.btnNew.Text = "新 增(&A)";
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnNew.Click += new System.EventHandler(this.btn_Add_Click);
            // btnExit
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(520, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // uiGroupBox2
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.gridEX1);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.Top;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 224);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 357);
            this.uiGroupBox2.TabIndex = 443;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // uiGroupBox3
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.dt_From);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.label5);
            this.uiGroupBox3.Controls.Add(this.dt_Date);
            this.uiGroupBox3.Controls.Add(this.tb_Money);
            this.uiGroupBox3.Controls.Add(this.tb_Memo);
            this.uiGroupBox3.Controls.Add(this.label6);
            this.uiGroupBox3.Controls.Add(this.label16);
            this.uiGroupBox3.Controls.Add(this.mcc_Employee);
            this.uiGroupBox3.Controls.Add(this.label9);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.Top;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 224);
            this.uiGroupBox3.TabIndex = 444;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // label3
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(192, 196);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 17);
            this.label3.TabIndex = 467;
            this.label3.Text = "到：";
            // dt_To
            this.dt_To.BindableValue = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_To.Location = new System.Drawing.Point(224, 194);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 466;
            this.dt_To.Value = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // label2
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(8, 196);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 17);
            this.label2.TabIndex = 465;
            this.label2.Text = "显示从：";
            // dt_From
            this.dt_From.BindableValue = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_From.Location = new System.Drawing.Point(64, 194);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 464;
            this.dt_From.Value = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // btn_Find
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(352, 192);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(88, 24);
            this.btn_Find.TabIndex = 463;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // fmEmployeeReward
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmEmployeeReward";
            this.Text = "fmEmployeeReward";
            this.Load += new System.EventHandler(this.fmEmployeeReward_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		

		private void fmEmployeeReward_Load(object sender, System.EventArgs e)
		{
			this.Text=csBasicConfig.fmEmployeeReward_Text;
			ml.userEnter(csBasicConfig.fmEmployeeReward_Text);
            mcc_Employee.DataSource = csBasicConfig.dtEmployeeInfor;
            dt_From.Value = System.DateTime.Now.AddMonths(-1);
            dt_To.Value = System.DateTime.Now;
            dataRefresh();
		}
        private void dataRefresh()
        {
            // Both bounds are inclusive and keep their time of day, so with dt_To set to Now on
            // load, records up to that moment are included.
            strUpdateSql = "SELECT * FROM EmployeeReward Where 日期 >=#" + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #" + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
			myDataTable=dBo.ExecSQLQuery(strUpdateSql);
            gridEX1.DataSource = myDataTable;
			myBind =this.BindingContext[myDataTable];
			// Every refresh drops any pending edit and returns the fields to new-record mode.
			isNew=1;
            dt_Date.Value = System.DateTime.Now;
            tb_Money.Text = "0";
            tb_Memo.Text = "";
            mcc_Employee.Text = "";
            mcc_Employee.Focus();

        }
        /// <summary>
        /// Returns 1 when an employee name is present; otherwise it shows a message, refocuses the
        /// combo and returns 0.
        /// </summary>
        private int dataValidate()
        {
            if (mcc_Employee.Text == "")
            {
                MyMessageBox myMsgBox = new MyMessageBox("员工姓名不能为空！");
                myMsgBox.ShowDialog();
                mcc_Employee.Focus();
                return 0;
            }
            return 1;

        }
        private void btn_Add_Click(object sender, System.EventArgs e)
        {
            dataRefresh();
        }
        private void btn_Modify_Click(object sender, System.EventArgs e) 
        {

            if (dataValidate() == 1)
            {
                // An empty amount is stored as zero rather than an empty string.
                if (tb_Money.Text=="")
                    tb_Money.Text="0";
                // In edit mode myDataRow still refers to the row chosen by the last grid click, so
                // the assignments below overwrite it in place.
                if (isNew == 1)
                    myDataRow = myDataTable.NewRow();
                // Values are assigned as control text; the DataRow column types decide how they
                // are converted.
                myDataRow["日期"] = dt_Date.Text;
                myDataRow["员工"] =mcc_Employee.Text;
                myDataRow["金额"] = tb_Money.Text;
                myDataRow["备注"] = tb_Memo.Text;
              
				if (isNew==1)
                    myDataTable.Rows.Add(myDataRow);
                dBo.UpdateDataSource(myDataTable, strUpdateSql);
                MyMessageBox myMsgBox = new MyMessageBox("您输入的数据已经保存");
                myMsgBox.ShowDialog();
                // Refreshing resets isNew to 1, so a second save after an edit adds a new row
                // instead of changing the same one again.
                dataRefresh();
            }
    }
        private void btn_Delete_Click(object sender, System.EventArgs e)
        {

            // Deletion needs the character at index 91 of strUserPower to be "1" and a current
            // row; otherwise the click does nothing and shows no message.
            if (csBasicConfig.strUserPower.Substring(91, 1) == "1" && myBind.Position >= 0)
            {
                MyMessageBox myMsgBox = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", 1);
                myMsgBox.ShowDialog();
                if (myMsgBox.result == 1)
                {
                    myDataRow = myDataTable.Rows[myBind.Position];
                    // Delete only marks the row; the removal is sent by the UpdateDataSource call
                    // that follows.
                    myDataRow.Delete();
                    dBo.UpdateDataSource(myDataTable, strUpdateSql);
                    dataRefresh();
                }

            }
            
         } 
        private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmEmployeeReward_Text);
			this.Close();
		}

        private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // A mouse-up with no current row leaves the fields and the mode unchanged.
            if (myBind.Position > -1)
            {
                isNew = 0;
                myDataRow = myDataTable.Rows[myBind.Position];
                mcc_Employee.Text = myDataRow["员工"].ToString();
                tb_Money.Text = myDataRow["金额"].ToString();
                dt_Date.Text = myDataRow["日期"].ToString();
                tb_Memo.Text = myDataRow["备注"].ToString();
            }

        }

        private void btn_Find_Click(object sender, System.EventArgs e)
        {
            dataRefresh();
        }



	}
}
