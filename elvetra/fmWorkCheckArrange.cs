/*
 * Builds and edits a shift schedule held in the WorkCheck table. On load it fills the employee
 * list from EmployeeInfor and sets the date range to today through seven days on. It also loads
 * shift names from WorkTime into both the combo and the grid's drop-down. Generating inserts one
 * row per selected employee per day with the chosen shift, skipping rows that already exist, then
 * reloads the grid through the same query the display button uses. Delete, delete-all and save
 * write myDataTable back through UpdateDataSource with the query text kept in strCom, so they act
 * on whatever was last displayed.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.OleDb;
using System.Data ;

namespace elvetra
{
	/// <summary>
	/// fmWorkCheckArrange 的摘要说明。
	/// </summary>
	public class fmWorkCheckArrange : fmBaseForm
	{
		/// <summary>
		/// Position manager for myDataTable, set by dispTable; null until the first display, which
		/// btnDelete_Click checks before using Position.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
		/// <summary>
		/// Last SELECT text built by dispTable, handed to UpdateDataSource together with
		/// myDataTable by the delete and save handlers.
		/// </summary>
		private string strCom;
		/// <summary>
		/// Shared by the load handler and fillDropList; fillDropList expects it to still hold the
		/// WorkTime result.
		/// </summary>
		private System.Data.DataTable tmpDt;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		private Janus.Windows.EditControls.UIComboBox cb_WorkTime;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox5;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox6;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.ListView lsbEmployee;
		private Janus.Windows.GridEX.GridEX dgridWorkCheck;
		protected Janus.Windows.EditControls.UIButton btnDelete;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private Janus.Windows.EditControls.UIButton btn_SubAllEmployee;
		private Janus.Windows.EditControls.UIButton btn_SelectAllEmployee;
		private Janus.Windows.EditControls.UIButton btn_DispTable;
		protected Janus.Windows.EditControls.UIButton btnDeleteAll;
		protected Janus.Windows.EditControls.UIButton btnSave;
		private Janus.Windows.EditControls.UIButton btn_MakeTable;

		/// <summary>
		/// Starts as an empty table, so saving or deleting all before any display has no rows to
		/// write.
		/// </summary>
		private System.Data.DataTable myDataTable = new System.Data.DataTable();
		private csMakeLog ml = new csMakeLog();
		private csDataBaseOperator dBo = new csDataBaseOperator();

		#region 构造和析构函数
		public fmWorkCheckArrange()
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
        #endregion 构造和析构函数
        #region 界面设计(自动生成的代码)
        /// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.ListViewItem listViewItem1 = new System.Windows.Forms.ListViewItem("1234", 0);
            System.Windows.Forms.ListViewItem listViewItem2 = new System.Windows.Forms.ListViewItem("adbd", 1);
            System.Windows.Forms.ListViewItem listViewItem3 = new System.Windows.Forms.ListViewItem("dfd", 0);
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmWorkCheckArrange));
            Janus.Windows.GridEX.GridEXLayout dgridWorkCheck_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_SubAllEmployee = new Janus.Windows.EditControls.UIButton();
            this.btn_SelectAllEmployee = new Janus.Windows.EditControls.UIButton();
            this.cb_WorkTime = new Janus.Windows.EditControls.UIComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.btn_DispTable = new Janus.Windows.EditControls.UIButton();
            this.btn_MakeTable = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.lsbEmployee = new System.Windows.Forms.ListView();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnDeleteAll = new Janus.Windows.EditControls.UIButton();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox5 = new Janus.Windows.EditControls.UIGroupBox();
            this.dgridWorkCheck = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox6 = new Janus.Windows.EditControls.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
            this.uiGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).BeginInit();
            this.uiGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgridWorkCheck)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox6)).BeginInit();
            this.uiGroupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.VisualStudio2005;
            this.dt_To.Location = new System.Drawing.Point(200, 24);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 2;
            this.dt_To.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.VisualStudio2005;
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.VisualStudio2005;
            this.dt_From.Location = new System.Drawing.Point(40, 24);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 1;
            this.dt_From.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.VisualStudio2005;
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
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Location = new System.Drawing.Point(16, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(24, 16);
            this.label4.TabIndex = 1;
            this.label4.Text = "从";
            // 
            // btn_SubAllEmployee
            // 
            this.btn_SubAllEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SubAllEmployee.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btn_SubAllEmployee.Location = new System.Drawing.Point(200, 384);
            this.btn_SubAllEmployee.Name = "btn_SubAllEmployee";
            this.btn_SubAllEmployee.Size = new System.Drawing.Size(56, 24);
            this.btn_SubAllEmployee.TabIndex = 8;
            this.btn_SubAllEmployee.Text = "全不选";
            this.btn_SubAllEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btn_SubAllEmployee.Click += new System.EventHandler(this.btn_SubAllEmployee_Click);
            // 
            // btn_SelectAllEmployee
            // 
            this.btn_SelectAllEmployee.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btn_SelectAllEmployee.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(255)));
            this.btn_SelectAllEmployee.Location = new System.Drawing.Point(88, 384);
            this.btn_SelectAllEmployee.Name = "btn_SelectAllEmployee";
            this.btn_SelectAllEmployee.Size = new System.Drawing.Size(56, 24);
            this.btn_SelectAllEmployee.TabIndex = 7;
            this.btn_SelectAllEmployee.Text = "全选";
            this.btn_SelectAllEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btn_SelectAllEmployee.Click += new System.EventHandler(this.btn_SelectAllEmployee_Click);
            // 
            // cb_WorkTime
            // 
            this.cb_WorkTime.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_WorkTime.Location = new System.Drawing.Point(152, 24);
            this.cb_WorkTime.Name = "cb_WorkTime";
            this.cb_WorkTime.Size = new System.Drawing.Size(104, 21);
            this.cb_WorkTime.TabIndex = 11;
            this.cb_WorkTime.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            // 
            // label5
            // 
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.Location = new System.Drawing.Point(80, 26);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(88, 19);
            this.label5.TabIndex = 124;
            this.label5.Text = "班次列表：";
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Location = new System.Drawing.Point(394, 352);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(88, 88);
            this.label6.TabIndex = 202;
            this.label6.Text = "（单击此按钮可按指定日期，指定员工，指定班次生成排班表）";
            // 
            // label7
            // 
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Location = new System.Drawing.Point(394, 232);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(88, 72);
            this.label7.TabIndex = 203;
            this.label7.Text = "（单击此按钮可按指定日期，指定员工，指定班次显示排班表）";
            // 
            // btn_DispTable
            // 
            this.btn_DispTable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_DispTable.Location = new System.Drawing.Point(386, 192);
            this.btn_DispTable.Name = "btn_DispTable";
            this.btn_DispTable.ShowFocusRectangle = false;
            this.btn_DispTable.Size = new System.Drawing.Size(96, 32);
            this.btn_DispTable.TabIndex = 13;
            this.btn_DispTable.Text = "显示排班表=>>";
            this.btn_DispTable.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btn_DispTable.Click += new System.EventHandler(this.btn_DispTable_Click);
            // 
            // btn_MakeTable
            // 
            this.btn_MakeTable.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(212)), ((System.Byte)(208)), ((System.Byte)(200)));
            this.btn_MakeTable.Location = new System.Drawing.Point(386, 312);
            this.btn_MakeTable.Name = "btn_MakeTable";
            this.btn_MakeTable.ShowFocusRectangle = false;
            this.btn_MakeTable.Size = new System.Drawing.Size(96, 32);
            this.btn_MakeTable.TabIndex = 13;
            this.btn_MakeTable.Text = "生成排班表=>>";
            this.btn_MakeTable.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btn_MakeTable.Click += new System.EventHandler(this.btn_MakeTable_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.dt_From);
            this.uiGroupBox1.Controls.Add(this.dt_To);
            this.uiGroupBox1.Controls.Add(this.label4);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Location = new System.Drawing.Point(16, 24);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(368, 56);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.Text = "第一步：选择期间";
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
            this.uiGroupBox2.Size = new System.Drawing.Size(368, 416);
            this.uiGroupBox2.TabIndex = 3;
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
            listViewItem1.StateImageIndex = 0;
            listViewItem2.StateImageIndex = 0;
            listViewItem3.StateImageIndex = 0;
            this.lsbEmployee.Items.AddRange(new System.Windows.Forms.ListViewItem[] {
            listViewItem1,
            listViewItem2,
            listViewItem3});
            this.lsbEmployee.LargeImageList = this.imageList1;
            this.lsbEmployee.Location = new System.Drawing.Point(8, 16);
            this.lsbEmployee.Name = "lsbEmployee";
            this.lsbEmployee.Size = new System.Drawing.Size(352, 360);
            this.lsbEmployee.TabIndex = 124;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(32, 32);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.uiGroupBox3.Controls.Add(this.cb_WorkTime);
            this.uiGroupBox3.Controls.Add(this.label5);
            this.uiGroupBox3.Location = new System.Drawing.Point(16, 504);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(368, 56);
            this.uiGroupBox3.TabIndex = 10;
            this.uiGroupBox3.Text = "第三步：选择班次";
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox4.Controls.Add(this.btnSave);
            this.uiGroupBox4.Controls.Add(this.btnDeleteAll);
            this.uiGroupBox4.Controls.Add(this.btnDelete);
            this.uiGroupBox4.Controls.Add(this.btnExit);
            this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox4.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox4.Location = new System.Drawing.Point(0, 562);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(826, 48);
            this.uiGroupBox4.TabIndex = 204;
            this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(352, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 173;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteAll.Image")));
            this.btnDeleteAll.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDeleteAll.Location = new System.Drawing.Point(608, 8);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.ShowFocusRectangle = false;
            this.btnDeleteAll.Size = new System.Drawing.Size(96, 26);
            this.btnDeleteAll.TabIndex = 172;
            this.btnDeleteAll.Text = "全 删(&A)";
            this.btnDeleteAll.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(496, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 170;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(720, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.OfficeXP;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox5.Controls.Add(this.dgridWorkCheck);
            this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox5.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox5.Location = new System.Drawing.Point(488, 0);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(338, 562);
            this.uiGroupBox5.TabIndex = 205;
            this.uiGroupBox5.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // dgridWorkCheck
            // 
            dgridWorkCheck_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position><Width>84</Width></Column0><Column1 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><FormatString>d</FormatString><Key>日期</Key><Position>1</Position><Width>121</Width></Column1><Column2 ID=\"班次\"><Caption>班次</Caption><DataMember>班次</DataMember><EditType>DropDownList</EditType><Key>班次</Key><Position>2</Position></Column2></Columns><GroupCondition ID=\"\" /></RootTable></GridEXLayoutData>";
            this.dgridWorkCheck.DesignTimeLayout = dgridWorkCheck_Layout_0;
            this.dgridWorkCheck.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgridWorkCheck.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.dgridWorkCheck.Font = new System.Drawing.Font("宋体", 9F);
            this.dgridWorkCheck.GroupByBoxVisible = false;
            this.dgridWorkCheck.Location = new System.Drawing.Point(0, 0);
            this.dgridWorkCheck.Name = "dgridWorkCheck";
            this.dgridWorkCheck.Size = new System.Drawing.Size(338, 562);
            this.dgridWorkCheck.TabIndex = 0;
            this.dgridWorkCheck.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox6
            // 
            this.uiGroupBox6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox6.Controls.Add(this.uiGroupBox3);
            this.uiGroupBox6.Controls.Add(this.label6);
            this.uiGroupBox6.Controls.Add(this.label7);
            this.uiGroupBox6.Controls.Add(this.btn_DispTable);
            this.uiGroupBox6.Controls.Add(this.btn_MakeTable);
            this.uiGroupBox6.Controls.Add(this.uiGroupBox1);
            this.uiGroupBox6.Controls.Add(this.uiGroupBox2);
            this.uiGroupBox6.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox6.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox6.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Size = new System.Drawing.Size(488, 562);
            this.uiGroupBox6.TabIndex = 206;
            this.uiGroupBox6.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // fmWorkCheckArrange
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 610);
            this.Controls.Add(this.uiGroupBox5);
            this.Controls.Add(this.uiGroupBox6);
            this.Controls.Add(this.uiGroupBox4);
            this.Name = "fmWorkCheckArrange";
            this.Text = "fmWorkCheckRegister";
            this.Load += new System.EventHandler(this.fmWorkCheckArrange_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).EndInit();
            this.uiGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgridWorkCheck)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox6)).EndInit();
            this.uiGroupBox6.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion 界面设计(自动生成的代码)
        #region 事件方法。
        private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmWorkCheckArrange_Text);
			this.Close();
		}
		private void fmWorkCheckArrange_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmWorkCheckArrange_Text;
			ml.userEnter(csBasicConfig.fmWorkCheckArrange_Text);

			String strCom2 = " SELECT 员工姓名, 性别 FROM EmployeeInfor ";
			tmpDt = dBo.ExecSQLQuery(strCom2);
			lsbEmployee.Items.Clear();
			lsbEmployee.BeginUpdate();
			for(int i=0;i<tmpDt.Rows.Count;i++)
			{
				// "男" picks image 0 in imageList1; any other value, including an empty one, picks
				// image 1.
				if( tmpDt.Rows[i]["性别"].ToString() == "男")
					lsbEmployee.Items.Add(tmpDt.Rows[i]["员工姓名"].ToString(),0);
				else
					lsbEmployee.Items.Add(tmpDt.Rows[i]["员工姓名"].ToString(),1);
			}
			lsbEmployee.EndUpdate();

			dt_From.Value = System.DateTime.Now;
			// Default range covers eight calendar days once generation includes the end day.
			dt_To.Value = System.DateTime.Now.AddDays(7);

			strCom2 = " SELECT 班次 FROM WorkTime ";
			tmpDt = dBo.ExecSQLQuery(strCom2);
			// 给班次下拉菜单赋值
			cb_WorkTime.DataSource = tmpDt;
			cb_WorkTime.DisplayMember = "班次";

			//给表格的下列菜单赋值
			fillDropList();
		}
		/// <summary>
		/// Reads tmpDt, so it must run after the WorkTime query has been assigned to it, as in the
		/// load handler.
		/// </summary>
		private void fillDropList()
		{
			// 给表格的下列菜单赋值
			string [] names = new string[tmpDt.Rows.Count];
			for( int i = 0; i < tmpDt.Rows.Count ; i++ )
				names[i] = tmpDt.Rows[i]["班次"].ToString();
			ml.addDropList(dgridWorkCheck,"班次",names);
		}

		private void btn_SelectAllEmployee_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<lsbEmployee.Items.Count;i++)
			{

				lsbEmployee.Items[i].Selected = true;
			}
		}

		private void btn_SubAllEmployee_Click(object sender, System.EventArgs e)
		{
			for(int i=0;i<lsbEmployee.Items.Count;i++)
			{
				lsbEmployee.Items[i].Selected = false;
			}
		}
		private void insertToDb(string employeeName,DateTime whichDay,string workTime)
		{
			DataTable tmpDt;

			// Looks for an existing row with the same name, date and shift; quotes are doubled and
			// the date is wrapped in # delimiters.
			string strJudge = " SELECT 员工姓名 FROM WorkCheck WHERE 员工姓名 = '";
			strJudge = strJudge + employeeName.Replace("'", "''") + "' and 日期 = #";
			strJudge = strJudge + whichDay.ToString("yyyy-MM-dd") + "# and ";
			strJudge += " 班次 = '";
			strJudge = strJudge + workTime.Replace("'", "''")  + "'";

			tmpDt = dBo.ExecSQLQuery(strJudge);

			// Inserting only when nothing matched lets the same range be generated again without
			// duplicating rows.
			if (tmpDt.Rows.Count < 1)
			{
				strJudge = " INSERT INTO WorkCheck ( 员工姓名, 日期, 班次 ) VALUES ( '";
				strJudge = strJudge + employeeName.Replace("'", "''") + "','";
				strJudge = strJudge + whichDay.ToShortDateString() + "','";
				strJudge = strJudge + workTime.Replace("'", "''") + "')";     

				dBo.ExecSQLNonQuery(strJudge);
			}
		}

		private void dispTable()
		{
			//从开始日期到截止日期,指定的员工显示排班结果
			int i;
			strCom = " SELECT * FROM WorkCheck WHERE 日期 >= #";
			strCom =  strCom + this.dt_From.Value.ToString("yyyy-MM-dd") + "# and 日期 <= #";
			strCom = strCom + this.dt_To.Value.ToString("yyyy-MM-dd") + "#";
			// Each selected name is followed by "' , '" and the list is closed with "')". For A
			// and B this gives ('A' , 'B' , ''); with no selection it is just ('').
			strCom += " AND 员工姓名 in ( '";
			for(i = 0;i<lsbEmployee.SelectedItems.Count;i++)
				strCom = strCom + this.lsbEmployee.SelectedItems[i].Text.Replace("'", "''") + "' , '";
			strCom += "') ORDER BY 员工姓名, 日期 ";
   
			myDataTable = dBo.ExecSQLQuery(strCom);
			dgridWorkCheck.DataSource = myDataTable;
			// The grid binds to the same table, so this manager's Position follows the grid's
			// current row.
			myBind = this.BindingContext[myDataTable];
		}
		private void btn_MakeTable_Click(object sender, System.EventArgs e)
		{
			//从开始日期到截止日期生成指定员工的排班计划

			int i,j;
			System.TimeSpan periodTS;
			DateTime startDay = this.dt_From.Value;
			// Days counts whole days only. For example, from the 1st at 09:00 to the 8th at 10:00
			// gives 7, and the loop writes 8 dates. An end date before the start gives a negative
			// value, and nothing is generated.
			periodTS = dt_To.Value - dt_From.Value;  //计算出起止日期的天数间隔

			int period = periodTS.Days ;

			if( period >= 0 )
			{
				for(j = 0;j<lsbEmployee.SelectedItems.Count;j++)
				{
					// Reset for each employee so every one gets the full range.
					startDay = dt_From.Value;
					for(i = 0;i<period + 1;i++ )     //包括到期日
					{
						insertToDb(this.lsbEmployee.SelectedItems[j].Text,startDay,this.cb_WorkTime.Text);
						startDay = startDay.AddDays(1);
					}
				}
				dispTable();
			}
		}
		private void btn_DispTable_Click(object sender, System.EventArgs e)
		{
			dispTable();
		}

		private void btnDelete_Click(object sender, System.EventArgs e)
		{
			if (myBind == null || myBind.Position < 0)
				return;
			// Delete only marks the row; the following UpdateDataSource call writes the removal
			// using strCom.
			myDataTable.Rows[myBind.Position].Delete();
			dBo.UpdateDataSource(myDataTable,strCom);
		}

		private void btnDeleteAll_Click(object sender, System.EventArgs e)
		{
			// Marks every loaded row for deletion, then writes them all in one update.
			for(int i=0;i<myDataTable.Rows.Count;i++)
				myDataTable.Rows[i].Delete();
			dBo.UpdateDataSource(myDataTable,strCom);
		}

		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// The confirmation is shown only when the update reports a positive count; zero
			// changes show nothing.
			if(dBo.UpdateDataSource(myDataTable,strCom) > 0)
			{
				MyMessageBox ms=new MyMessageBox("您输入的数据已经保存!");
				ms.ShowDialog();
			}
		}
		#endregion 事件方法。

    }
}
