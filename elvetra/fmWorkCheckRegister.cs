/*
 * Records employee clock-in and clock-out attendance in the WorkCheck table. An employee is
 * identified in one of three ways: a card number (comCardNumber_Leave), the employee picker
 * (mcc_Employee_ValueChanged), or the fingerprint dialog (GetNumber). Each path fills the detail
 * labels through dispInfor and then calls btn_Save_Click directly. Load reads the shift table into
 * dtWorkTime and the punch window into uselessTime; both are shared by GetWorkTime and the save
 * logic. The shared employee table csBasicConfig.dtEmployeeInfor backs every lookup, and
 * ml.bFingerRegister decides which identification controls are enabled.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.IO;
using System.Data.SqlClient;
using System.Data.SqlTypes;

namespace elvetra
{
	/// <summary>
	/// 员工上下班刷卡考勤登记
	/// </summary>
	public class fmWorkCheckRegister : fmBaseForm
    {
        #region 变量设置
        private Label label9;
        private PictureBox pictureBox1;
        private Label label7;
        private Janus.Windows.EditControls.UIComboBox cb_Tag;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Label label27;
        private Label label11;
        private Label label15;
        private Label lb_Name;
        private Label lb_Sex;
        private Label lb_MobileNumber;
        private Label lb_Type;
        private Label label1;
        private Label label4;
        private Label label6;
        private Janus.Windows.GridEX.EditControls.EditBox rb_Memo;
        private Vallalia.Common.comCardNumber comCardNumber;
        private Timer timer1;
        private Janus.Windows.EditControls.UIComboBox cb_WorkTime;
        private Label label5;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
        /// <summary>
        /// Holds today's WorkCheck rows for the employee named in lb_Name; each save refills it
        /// before deciding between the shift check, insert and update.
        /// </summary>
        private DataTable myDataTable = new DataTable();
        /// <summary>
        /// Shift table with 班次, 上班时间 and 下班时间 columns, filled in Load; GetWorkTime and the save
        /// shift lookup both depend on it being loaded first.
        /// </summary>
        private DataTable dtWorkTime = new DataTable();
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();
        private Label lbInfor;
        private Janus.Windows.EditControls.UICheckBox cb_AutoRecord;
        protected Janus.Windows.EditControls.UIButton btnIdentification;
        private string strCardNumber = "";
        /// <summary>
        /// Punch window in minutes: a punch counts only when it falls within this many minutes of
        /// the shift start or end. It defaults to 60 and is replaced by the CheckSetting value on
        /// Load.
        /// </summary>
        private float uselessTime = Convert.ToSingle(60.0);

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Created at run time by ShowLabel rather than by InitializeComponent, so it stays null
        /// until Load runs; timer1_Tick writes the clock text into it.
        /// </summary>
        private ClockLabel MainLabel;
        #endregion

		#region 构造
		/// <summary>
		/// 构造函数
		/// </summary>
		public fmWorkCheckRegister()
		{
			InitializeComponent(); 
		}
		#endregion 

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout mcc_Employee_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmWorkCheckRegister));
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.rb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lb_Name = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cb_Tag = new Janus.Windows.EditControls.UIComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.lb_Sex = new System.Windows.Forms.Label();
            this.lb_MobileNumber = new System.Windows.Forms.Label();
            this.lb_Type = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnIdentification = new Janus.Windows.EditControls.UIButton();
            this.cb_AutoRecord = new Janus.Windows.EditControls.UICheckBox();
            this.lbInfor = new System.Windows.Forms.Label();
            this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.cb_WorkTime = new Janus.Windows.EditControls.UIComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.comCardNumber = new Vallalia.Common.comCardNumber(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(376, 136);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(85, 25);
            this.label4.TabIndex = 21;
            this.label4.Text = "上下班：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(148, 424);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 17);
            this.label6.TabIndex = 199;
            this.label6.Text = "备 注：";
            // 
            // rb_Memo
            // 
            this.rb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.rb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.rb_Memo.Location = new System.Drawing.Point(200, 421);
            this.rb_Memo.Multiline = true;
            this.rb_Memo.Name = "rb_Memo";
            this.rb_Memo.Size = new System.Drawing.Size(344, 96);
            this.rb_Memo.TabIndex = 6;
            this.rb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.rb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(117, 221);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(85, 25);
            this.label9.TabIndex = 201;
            this.label9.Text = "请刷卡：";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_Name
            // 
            this.lb_Name.BackColor = System.Drawing.Color.Transparent;
            this.lb_Name.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Name.Location = new System.Drawing.Point(200, 293);
            this.lb_Name.Name = "lb_Name";
            this.lb_Name.Size = new System.Drawing.Size(152, 20);
            this.lb_Name.TabIndex = 425;
            this.lb_Name.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(376, 229);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(168, 184);
            this.pictureBox1.TabIndex = 426;
            this.pictureBox1.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(130, 293);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(66, 17);
            this.label7.TabIndex = 424;
            this.label7.Text = "员工姓名：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_Tag
            // 
            this.cb_Tag.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Tag.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.Text = "下班";
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.Text = "上班";
            this.cb_Tag.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2});
            this.cb_Tag.Location = new System.Drawing.Point(456, 128);
            this.cb_Tag.Name = "cb_Tag";
            this.cb_Tag.SelectedIndex = 1;
            this.cb_Tag.Size = new System.Drawing.Size(88, 29);
            this.cb_Tag.TabIndex = 3;
            this.cb_Tag.Text = "上班";
            this.cb_Tag.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(148, 325);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(48, 17);
            this.label27.TabIndex = 430;
            this.label27.Text = "性 别：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(142, 357);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 17);
            this.label11.TabIndex = 431;
            this.label11.Text = "手机号：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(148, 389);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 17);
            this.label15.TabIndex = 433;
            this.label15.Text = "工 种：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_Sex
            // 
            this.lb_Sex.BackColor = System.Drawing.Color.Transparent;
            this.lb_Sex.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_Sex.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Sex.Location = new System.Drawing.Point(200, 325);
            this.lb_Sex.Name = "lb_Sex";
            this.lb_Sex.Size = new System.Drawing.Size(152, 20);
            this.lb_Sex.TabIndex = 434;
            this.lb_Sex.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lb_MobileNumber
            // 
            this.lb_MobileNumber.BackColor = System.Drawing.Color.Transparent;
            this.lb_MobileNumber.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_MobileNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_MobileNumber.Location = new System.Drawing.Point(200, 357);
            this.lb_MobileNumber.Name = "lb_MobileNumber";
            this.lb_MobileNumber.Size = new System.Drawing.Size(152, 20);
            this.lb_MobileNumber.TabIndex = 435;
            this.lb_MobileNumber.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lb_Type
            // 
            this.lb_Type.BackColor = System.Drawing.Color.Transparent;
            this.lb_Type.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_Type.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Type.Location = new System.Drawing.Point(200, 389);
            this.lb_Type.Name = "lb_Type";
            this.lb_Type.Size = new System.Drawing.Size(152, 20);
            this.lb_Type.TabIndex = 437;
            this.lb_Type.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(130, 261);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 17);
            this.label1.TabIndex = 439;
            this.label1.Text = "员工编号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoBorders;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 581);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 56);
            this.uiGroupBox1.TabIndex = 440;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(216, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(424, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.btnIdentification);
            this.uiGroupBox2.Controls.Add(this.cb_AutoRecord);
            this.uiGroupBox2.Controls.Add(this.lbInfor);
            this.uiGroupBox2.Controls.Add(this.mcc_Employee);
            this.uiGroupBox2.Controls.Add(this.cb_WorkTime);
            this.uiGroupBox2.Controls.Add(this.label5);
            this.uiGroupBox2.Controls.Add(this.comCardNumber);
            this.uiGroupBox2.Controls.Add(this.rb_Memo);
            this.uiGroupBox2.Controls.Add(this.label9);
            this.uiGroupBox2.Controls.Add(this.lb_Name);
            this.uiGroupBox2.Controls.Add(this.pictureBox1);
            this.uiGroupBox2.Controls.Add(this.label7);
            this.uiGroupBox2.Controls.Add(this.cb_Tag);
            this.uiGroupBox2.Controls.Add(this.label27);
            this.uiGroupBox2.Controls.Add(this.label11);
            this.uiGroupBox2.Controls.Add(this.label15);
            this.uiGroupBox2.Controls.Add(this.lb_Sex);
            this.uiGroupBox2.Controls.Add(this.lb_MobileNumber);
            this.uiGroupBox2.Controls.Add(this.lb_Type);
            this.uiGroupBox2.Controls.Add(this.label1);
            this.uiGroupBox2.Controls.Add(this.label4);
            this.uiGroupBox2.Controls.Add(this.label6);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoBorders;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 581);
            this.uiGroupBox2.TabIndex = 0;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // btnIdentification
            // 
            this.btnIdentification.Image = ((System.Drawing.Image)(resources.GetObject("btnIdentification.Image")));
            this.btnIdentification.ImageSize = new System.Drawing.Size(20, 20);
            this.btnIdentification.Location = new System.Drawing.Point(200, 168);
            this.btnIdentification.Name = "btnIdentification";
            this.btnIdentification.ShowFocusRectangle = false;
            this.btnIdentification.Size = new System.Drawing.Size(80, 32);
            this.btnIdentification.TabIndex = 491;
            this.btnIdentification.Text = "指纹登记";
            this.btnIdentification.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnIdentification.Click += new System.EventHandler(this.btnIdentification_Click);
            // 
            // cb_AutoRecord
            // 
            this.cb_AutoRecord.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_AutoRecord.Location = new System.Drawing.Point(192, 24);
            this.cb_AutoRecord.Name = "cb_AutoRecord";
            this.cb_AutoRecord.Size = new System.Drawing.Size(160, 23);
            this.cb_AutoRecord.TabIndex = 467;
            this.cb_AutoRecord.Text = "自动选择班次";
            this.cb_AutoRecord.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // lbInfor
            // 
            this.lbInfor.AutoSize = true;
            this.lbInfor.BackColor = System.Drawing.Color.Transparent;
            this.lbInfor.Font = new System.Drawing.Font("黑体", 15.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbInfor.ForeColor = System.Drawing.Color.Blue;
            this.lbInfor.Location = new System.Drawing.Point(200, 56);
            this.lbInfor.Name = "lbInfor";
            this.lbInfor.Size = new System.Drawing.Size(94, 27);
            this.lbInfor.TabIndex = 465;
            this.lbInfor.Text = "系统提示";
            this.lbInfor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // mcc_Employee
            // 
            this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Employee_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工编号</DisplayMember><ValueMember>员工编号</ValueMember></GridEXLayoutData>";
            this.mcc_Employee.DesignTimeLayout = mcc_Employee_DesignTimeLayout;
            this.mcc_Employee.DisplayMember = "员工编号";
            this.mcc_Employee.Location = new System.Drawing.Point(200, 261);
            this.mcc_Employee.Name = "mcc_Employee";
            this.mcc_Employee.Size = new System.Drawing.Size(152, 21);
            this.mcc_Employee.TabIndex = 464;
            this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Employee.ValueMember = "员工编号";
            this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.mcc_Employee.ValueChanged += new System.EventHandler(this.mcc_Employee_ValueChanged);
            // 
            // cb_WorkTime
            // 
            this.cb_WorkTime.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_WorkTime.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.cb_WorkTime.Location = new System.Drawing.Point(200, 128);
            this.cb_WorkTime.Name = "cb_WorkTime";
            this.cb_WorkTime.Size = new System.Drawing.Size(152, 29);
            this.cb_WorkTime.TabIndex = 440;
            this.cb_WorkTime.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(97, 128);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(105, 25);
            this.label5.TabIndex = 441;
            this.label5.Text = "当前班次：";
            // 
            // comCardNumber
            // 
            this.comCardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.comCardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.comCardNumber.CardFlag = 0;
            this.comCardNumber.CardNumber = "";
            this.comCardNumber.CardNumberLength = 0;
            this.comCardNumber.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.comCardNumber.Location = new System.Drawing.Point(200, 221);
            this.comCardNumber.Name = "comCardNumber";
            this.comCardNumber.Size = new System.Drawing.Size(152, 29);
            this.comCardNumber.TabIndex = 1;
            this.comCardNumber.Text = "comCardNumber1";
            this.comCardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.comCardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.comCardNumber.Leave += new System.EventHandler(this.comCardNumber_Leave);
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // fmWorkCheckRegister
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmWorkCheckRegister";
            this.Text = "fmWorkCheckRegister";
            this.Load += new System.EventHandler(this.fmWorkCheckRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
		
		#region 按钮
        /// <summary>
        /// 退出
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // Logs the user leaving this screen before the form closes.
            ml.userOut(csBasicConfig.fmWorkCheckRegister_Text);
            this.Close();
        }
		#endregion

        #region 刷新数据
        /// <summary>
        /// 刷新
        /// </summary>
        private void dataRefresh()
        {
            // Fingerprint mode disables the card box and the employee picker, so the fingerprint
            // button is the only way to identify someone; otherwise the reverse applies.
            if (Convert.ToInt16(ml.bFingerRegister) == 1)
            {
                btnIdentification.Enabled = true;
                comCardNumber.Enabled = false;
                mcc_Employee.Enabled = false;
            }
            else
            {
                btnIdentification.Enabled = false;
                comCardNumber.Enabled = true;
                mcc_Employee.Enabled = true;
            }
            // Save stays disabled in both modes because saving is triggered by the identification
            // handlers calling btn_Save_Click themselves.
            btnSave.Enabled = false;
            // Puts focus in the card box so the next card entry lands there; leaving that box
            // later fires comCardNumber_Leave.
            comCardNumber.Focus();
            comCardNumber.TextBox.Text = "";
            mcc_Employee.Text = "";
            lb_Name.Text = "";
            lb_Sex.Text = "";
            lb_MobileNumber.Text = "";
            lb_Type.Text = "";
        }
        #endregion

        #region 窗体加载
        /// <summary>
        /// 窗体加载
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void fmWorkCheckRegister_Load(object sender, System.EventArgs e)
        {
            // Runs first so MainLabel exists before the one-second timer writes to it.
            ShowLabel();
            lbInfor.Text = "";
            //得到当前窗口的Text属性
            this.Text = csBasicConfig.fmWorkCheckRegister_Text;
            ml.userEnter(csBasicConfig.fmWorkCheckRegister_Text);
            // Card flag and length come from the ml settings and must be set on the card control
            // before any card is read.
            comCardNumber.CardFlag = ml.iCardFlag;
            comCardNumber.CardNumberLength = ml.iCardNumberLenth;
            dataRefresh();
            //获取当前班次
            mcc_Employee.DataSource = csBasicConfig.dtEmployeeInfor;

            string strQuery = " SELECT * FROM WorkTime ";
            // The shift table must be loaded before GetWorkTime, which scans dtWorkTime to
            // preselect the shift that covers the current time; if no shift matches, the text is
            // set to an empty string.
            dtWorkTime = dBo.ExecSQLQuery(strQuery);
            cb_WorkTime.DataSource = dtWorkTime;
            cb_WorkTime.DisplayMember = "班次";
            cb_WorkTime.Text = GetWorkTime(DateTime.Now);

            //获取无效刷卡间隔时间
            strQuery = " SELECT * FROM CheckSetting ";
            DataTable dtTemp = dBo.ExecSQLQuery(strQuery);
            // Only the first CheckSetting row is used; an empty table leaves the 60-minute default
            // in place.
            if (dtTemp.Rows.Count > 0)
                uselessTime = Convert.ToSingle(dtTemp.Rows[0]["无效"].ToString());
        }
        #endregion
        
		#region 保存按钮
        /// <summary>
        /// 保存
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btn_Save_Click(object sender, System.EventArgs e)
        {
            //检测该员工是否有该天的排班记录
            string qStr = " SELECT * FROM WorkCheck WHERE 员工姓名 = '";
            // Single quotes are doubled to keep the name inside its SQL string literal; dates are
            // wrapped in # as Access/Jet date literals.
            qStr = qStr + lb_Name.Text.Replace("'", "''") + "' and 日期 = #";
            qStr = qStr + DateTime.Now.ToString("yyyy-MM-dd") + "#";
            myDataTable = dBo.ExecSQLQuery(qStr);

            // This if has no braces, so the first else pairs with the row-count test. In
            // non-direct mode a missing schedule row is rejected and an existing row goes through
            // the shift and time-window check. In direct mode (the final else) a row is inserted
            // or updated with no window check.
            if(!ml.bDirectWorkCheckRegister)
            if (myDataTable.Rows.Count < 1)
            {
                lbInfor.Text = "系统提示：该员工尚未排次班次，请先排班!";
                comCardNumber.TextBox.Text = "";
            }
            else
            {
                //自动选择班次
                if (Convert.ToBoolean(cb_AutoRecord.Checked))
                    cb_WorkTime.Text = myDataTable.Rows[0]["班次"].ToString();

                //按上下班及班次更新数据记录
                DataRow[] drArrary = dtWorkTime.Select("班次='" + cb_WorkTime.Text.Replace("'", "''") + "'");
                // An empty result means the selected shift name is absent from the shift table,
                // which is reported as a mismatch.
                if (drArrary.Length > 0)
                {
                    DateTime workTime_RecordedWorkTime = Convert.ToDateTime(drArrary[0]["上班时间"]);
                    DateTime workTime_OffWorkTime = Convert.ToDateTime(drArrary[0]["下班时间"]);
                    // Signed differences from the shift start and end times. With shift
                    // 08:00–17:00, uselessTime 60 and a punch at 08:20: span1 is 20 minutes and
                    // span2 is −520, so 20 < 60 accepts the punch. At 07:30 span1 is −30, whose
                    // absolute value 30 also passes. At 12:00 the values are 240 and 300, which
                    // fails.
                    TimeSpan workTimeSpan1 = DateTime.Now.TimeOfDay - workTime_RecordedWorkTime.TimeOfDay;
                    TimeSpan workTimeSpan2 = DateTime.Now.TimeOfDay - workTime_OffWorkTime.TimeOfDay;
                    //存在无效刷卡
                    if ((Math.Abs(workTimeSpan1.TotalMinutes) < uselessTime) || (Math.Abs(workTimeSpan2.TotalMinutes) < uselessTime))
                    {
                        // The tag is chosen only when auto selection is on; the nearer boundary
                        // wins, so in the 08:20 example 20 < 520 gives 上班.
                        if (Convert.ToBoolean(cb_AutoRecord.Checked))
                            if (Math.Abs(workTimeSpan1.TotalMinutes) < Math.Abs(workTimeSpan2.TotalMinutes))
                                cb_Tag.Text = "上班";
                            else
                                cb_Tag.Text = "下班";

                        if (cb_Tag.Text == "上班")
                            qStr = " UPDATE WorkCheck SET 上班结果 = '";
                        else
                            qStr = " UPDATE WorkCheck SET 下班结果 = '";

                        // Writes the punch time in short-time form into the clock-in or clock-out
                        // column and appends the memo to the existing 备注 text instead of replacing
                        // it.
                        qStr = qStr + DateTime.Now.ToShortTimeString() + "', 备注 = 备注 + '";
                        qStr = qStr + rb_Memo.Text.Replace("'", "''") + "' WHERE 员工姓名 = '";
                        qStr = qStr + lb_Name.Text.Replace("'", "''") + "' and 日期 = #";
                        qStr = qStr + DateTime.Now.ToString("yyyy-MM-dd") + "# And 班次='";
                        qStr = qStr + cb_WorkTime.Text.Replace("'", "''") + "'";

                        // Success means exactly one row changed. Any other count leaves lbInfor
                        // and the card number untouched.
                        if (dBo.ExecSQLNonQuery(qStr) == 1)
                        {
                            lbInfor.Text = "[" + lb_Name.Text + "]考勤成功，请继续!";

                            // Clearing the card number readies the control for the next swipe.
                            comCardNumber.CardNumber = "";
                        }
                    }
                    else
                    {
                        lbInfor.Text = "系统提示：刷卡时间已经无效!";
                        comCardNumber.TextBox.Text = "";
                    }
                }
                else
                {
                    lbInfor.Text = "系统提示：该员工排班班次和选定的考勤班次不一致，请修改!";
                    comCardNumber.TextBox.Text = "";
                }
            }
            else
            {
                //增加新的数据记录
                if (myDataTable.Rows.Count < 1)
                {
                    // In direct mode with no row for today, a new row is created holding the shift
                    // and either the clock-in or the clock-out time, depending on cb_Tag.
                    qStr = " INSERT INTO WorkCheck ( 员工姓名, 日期, 班次, ";
                    if (cb_Tag.Text == "上班")
                        qStr = qStr + "上班结果, 备注) VALUES ( '";
                    else
                        qStr = qStr + "下班结果, 备注) VALUES ( '";
                    qStr = qStr + lb_Name.Text.Replace("'", "''") + "','";
                    qStr = qStr + DateTime.Now.ToShortDateString() + "','";
                    qStr = qStr + cb_WorkTime.Text.Replace("'", "''") + "','";
                    qStr = qStr + DateTime.Now.ToShortTimeString() + "','";
                    qStr = qStr + rb_Memo.Text.Replace("'", "''") + "')";
                }
                else //更新数据记录
                {
                    // In direct mode with an existing row, the same update as above runs, without
                    // the time-window check.
                    if (cb_Tag.Text == "上班")
                        qStr = " UPDATE WorkCheck SET 上班结果 = '";
                    else
                        qStr = " UPDATE WorkCheck SET 下班结果 = '";

                    qStr = qStr + DateTime.Now.ToShortTimeString() + "', 备注 = 备注 + '";
                    qStr = qStr + rb_Memo.Text.Replace("'", "''") + "' WHERE 员工姓名 = '";
                    qStr = qStr + lb_Name.Text.Replace("'", "''") + "' and 日期 = #";
                    qStr = qStr + DateTime.Now.ToString("yyyy-MM-dd") + "# And 班次='";
                    qStr = qStr + cb_WorkTime.Text.Replace("'", "''") + "'";
                }

                // As above, success means exactly one inserted or updated row.
                if (dBo.ExecSQLNonQuery(qStr) == 1)
                {
                    lbInfor.Text = "[" + lb_Name.Text + "]考勤成功，请继续!";

                    comCardNumber.CardNumber = "";
                }
            }
        }
		#endregion
        
        #region 数据显示
        /// <summary>
        /// 数据显示
        /// </summary>
        /// <param name="drTmp"></param>
        private bool dispInfor(DataRow drTmp)
        {
            // Fills the labels from an employee row and returns false for a null row; every caller
            // ignores the result.
            if (drTmp != null)
            {
                lb_Name.Text = drTmp["员工姓名"].ToString();
                lb_Sex.Text = drTmp["性别"].ToString();
                lb_MobileNumber.Text = drTmp["手机号"].ToString();
                lb_Type.Text = drTmp["工种"].ToString();

                // A DBNull photo converts to an empty string and a byte array to its type name, so
                // this length test separates stored photos from empty cells.
                if (drTmp["照片"].ToString().Length > Convert.ToInt16(10))
                {
                    byte[] photoData = new byte[0];
                    photoData = (byte[])drTmp["照片"];
                    int arraySize = 0;
                    arraySize = photoData.GetUpperBound(0);
                    MemoryStream strmImage = new MemoryStream(photoData, true);
                    strmImage.Write(photoData, 0, arraySize);
                    // Copying into a new Bitmap detaches the image from the stream, which
                    // Image.FromStream would otherwise need to stay open, so the stream can be
                    // closed on the next line.
                    Bitmap imgPhoto = new Bitmap(Image.FromStream(strmImage));
                    strmImage.Close();
                    // The photo is stretched to the box size only when both dimensions exceed it.
                    // A 400×500 photo becomes 168×184, while a 400×100 photo is shown unchanged.
                    if (imgPhoto.Width > pictureBox1.Size.Width && imgPhoto.Height > pictureBox1.Size.Height)
                    {
                        Bitmap bitmapNoPhoto = new Bitmap(imgPhoto, new Size(pictureBox1.Size.Width, pictureBox1.Size.Height));
                        pictureBox1.Image = bitmapNoPhoto;
                    }
                    else
                        pictureBox1.Image = imgPhoto;
                }
                else
                    pictureBox1.Image = null;
                return (true);
            }
            else
                return (false);
        }
        #endregion

        #region 读取卡钥匙
        /// <summary>
        /// 读取卡钥匙
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comCardNumber_Leave(object sender, System.EventArgs e)
        {
            // Leaving the box with an empty card number does nothing; otherwise the number is
            // matched against 员工卡号 in the shared employee table.
            if (comCardNumber.CardNumber != "")
            {
                strCardNumber = comCardNumber.CardNumber;
                //查询是否有这个员工记录
                DataRow[] drArrayTmp = (csBasicConfig.dtEmployeeInfor).Select("员工卡号 = '" + strCardNumber + "'");
                //如果这个员工已经登记过了
                if (drArrayTmp.Length > 0)
                {
                    dispInfor(drArrayTmp[0]);
                    // The save runs immediately with null arguments; btn_Save_Click does not use
                    // its sender or event arguments.
                    btn_Save_Click(null, null);
                }
                else
                {
                    lbInfor.Text = "系统提示：无此员工记录！";
                    comCardNumber.TextBox.Text = "";
                }
            }
        }
        #endregion
        
        #region 时间显示
        /// <summary>
        /// 时间显示
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Runs every 1000 ms to refresh the clock label with the current date and time.
            MainLabel.Text = DateTime.Now.ToString();
        }
        #endregion

        #region 获取当前班次
        /// <summary>
        /// 获取当前班次
        /// </summary>
        /// <param name="dtNow"></param>
        /// <returns></returns>
        private string GetWorkTime(DateTime dtNow)
        {
            // Compares minutes since midnight, where a shift covers the range (start, end]. For
            // 08:00–17:00 that is 480 to 1020, so 08:00 itself is excluded and 17:00 is included.
            // When shifts overlap, the last matching row wins, and an empty string comes back if
            // none match.
            string workTime = "";

            for(int i = 0; i < dtWorkTime.Rows.Count; i ++)
            {
                DateTime workTime_RecordedWorkTime = Convert.ToDateTime(dtWorkTime.Rows[i]["上班时间"].ToString());
                DateTime workTime_OffWorkTime = Convert.ToDateTime(dtWorkTime.Rows[i]["下班时间"].ToString());

                // A shift whose start is later than its end, such as 22:00–06:00, can never
                // satisfy both comparisons.
                if (dtNow.Hour * 60 + dtNow.Minute > workTime_RecordedWorkTime.Hour * 60 + workTime_RecordedWorkTime.Minute
                    && dtNow.Hour * 60 + dtNow.Minute <= workTime_OffWorkTime.Hour * 60 + workTime_OffWorkTime.Minute)
                    workTime = dtWorkTime.Rows[i]["班次"].ToString();
            }

            return (workTime);
        }
        #endregion

        private void mcc_Employee_ValueChanged(object sender, EventArgs e)
        {
            //查询是否有这个员工记录
            if (mcc_Employee.Value == null)
                return;
            // Looks the picked value up by 员工编号 and, on a match, displays and saves exactly as a
            // card swipe does.
            DataRow[] drArrayTmp = (csBasicConfig.dtEmployeeInfor).Select("员工编号 = '" + mcc_Employee.Value.ToString() + "'");
            //如果这个员工已经登记过了
            if (drArrayTmp.Length > 0)
            {
                dispInfor(drArrayTmp[0]);
                btn_Save_Click(null, null);
            }
            else
            {
                lbInfor.Text = "系统提示：无此员工记录！";
                comCardNumber.TextBox.Text = "";
            }
        }

        #region MainLabel属性
        /// <summary>
        /// MainLabel属性
        /// </summary>
        private void ShowLabel()
        {
            // Built in code and added to uiGroupBox2 at (200, 88), between the status label and
            // the shift combo.
            MainLabel = new ClockLabel();										// 定义Label控件的大小和显示位置
            this.MainLabel.Size = new System.Drawing.Size(300, 25);
            this.MainLabel.Location = new System.Drawing.Point(200, 88);  // 定义Label控件两端的颜色
            this.MainLabel.ForeColor = System.Drawing.Color.White;
            this.MainLabel.TextAlign = ContentAlignment.MiddleCenter;
            this.MainLabel.Font = new Font("Arial", 18F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.MainLabel.GradientColorOne = System.Drawing.Color.Blue;
            this.MainLabel.GradientColorTwo = System.Drawing.Color.BlueViolet;  // 设置Label控件的边框为立体型
            this.MainLabel.BorderStyle = Border3DStyle.Adjust;
            this.uiGroupBox2.Controls.Add(this.MainLabel);
        }
        #endregion

        private void btnIdentification_Click(object sender, EventArgs e)
        {
            // The two arrays are parallel. Entry i holds row i's 指纹1 template and the id i, so the
            // number handed back to GetNumber is a row index into csBasicConfig.dtEmployeeInfor.
            string[] strFingerPrintTemplate = new string[csBasicConfig.dtEmployeeInfor.Rows.Count];
            int[] idArrary = new int[csBasicConfig.dtEmployeeInfor.Rows.Count];
            for (int i = 0; i < csBasicConfig.dtEmployeeInfor.Rows.Count; i++)
            {
                strFingerPrintTemplate[i] = csBasicConfig.dtEmployeeInfor.Rows[i]["指纹1"].ToString();
                idArrary[i] = i;
            }

            fmIdentification fim = new fmIdentification(idArrary, strFingerPrintTemplate);
            // The dialog reports its result through this event, and ShowDialog blocks until the
            // dialog closes.
            fim.eventEndIdentification += new fmIdentification.EndIdentification(GetNumber);
            fim.ShowDialog();
        }

        private void GetNumber(int number)
        {
            // Only non-negative numbers are treated as a row index; any negative value skips both
            // display and save.
            if (number > -1)
            {
                dispInfor((csBasicConfig.dtEmployeeInfor).Rows[number]);
                btn_Save_Click(null, null);
            }
        }
    }
}
