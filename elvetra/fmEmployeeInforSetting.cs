/*
 * A Windows Forms editor for employee records: the grid shows the shared
 * csBasicConfig.dtEmployeeInfor table, and releasing the mouse over the grid loads the current row
 * into the edit fields. Save copies the fields back into a DataRow and writes the whole table
 * through dBo.UpdateDataSource. The fields isNew and myDataRow hold the edit state: dataRefresh
 * sets isNew to 1 so the next save inserts, and gridEX1_MouseUp sets it to 0 and picks the row to
 * overwrite. dataRefresh must run (from Load) before any button handler, because it sets myBind.
 * Fingerprint capture opens a dialog whose callback stores the captured text and starts the same
 * save path.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using Vallalia.Common;
namespace elvetra
{
	/// <summary>
	/// fmEmployeeInforSetting 的摘要说明。
	/// </summary>
	public class fmEmployeeInforSetting : fmBaseForm
	{
		/// <summary>
		/// dataRefresh replaces this with the shared table object, so row edits and deletes also
		/// change csBasicConfig.dtEmployeeInfor.
		/// </summary>
		private System.Data.DataTable myDataTable = new System.Data.DataTable();
		/// <summary>
		/// Currency manager for the grid's table; its Position gives the index of the row the user
		/// last selected.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csMakeLog ml = new csMakeLog();
		private fmMain fatherForm;       
		/// <summary>
		/// 1 means the next save adds a new row and checks that number and name are unique; 0 means
		/// it overwrites myDataRow.
		/// </summary>
		private int isNew ;
		/// <summary>
		/// Select text passed with the table to UpdateDataSource each time the whole table is
		/// written back.
		/// </summary>
		private string strUpdateSql="SELECT * FROM EmployeeInfor";
        /// <summary>
        /// Card number that save writes; set on leaving comCardNumber or when a grid row is loaded,
        /// not read from the control at save time.
        /// </summary>
        private string strCardNumber="";
        /// <summary>
        /// Row being edited; a fresh unattached row for new entries, or a row of myDataTable after
        /// a grid click.
        /// </summary>
        private System.Data.DataRow myDataRow;

        private System.Windows.Forms.Label label9;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Identify;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_NameDeduct;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_SubCompany;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnNew;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Deduct;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Salary;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private System.Windows.Forms.PictureBox pictureBox1;
        private Janus.Windows.EditControls.UIButton btn_SubCompanySetting;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Date;
        private Janus.Windows.EditControls.UIComboBox cb_Sex;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label5;
        private Janus.Windows.EditControls.UIButton btn_WorkTypeSetting;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_WorkType;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Register;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Telephone;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Address;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Mobile;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label13;
        private Janus.Windows.GridEX.EditControls.EditBox tb_HomeLand;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Culture;
        private System.Windows.Forms.Label label15;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Number;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private Vallalia.Common.comCardNumber comCardNumber;
        protected Janus.Windows.EditControls.UIButton btnExport;
        protected Janus.Windows.EditControls.UIButton btnBeginEnroll;
        private Janus.Windows.GridEX.EditControls.EditBox tb_ZW;
        private System.ComponentModel.IContainer components;
	
		public fmEmployeeInforSetting()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Stores the main form so the department and work-type buttons can open its settings
		/// window; the parameterless constructor leaves fatherForm null.
		/// </summary>
		public fmEmployeeInforSetting(fmMain f)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            fatherForm = f;    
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



		/// <summary>
		/// Designer layout; the numeric defaults set here (decimal scale 196608 is scale 3, so 1200
		/// becomes 1.200; 50000 at scale 2 is 500.00) are overwritten by dataRefresh on Load.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_SubCompany_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_WorkType_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmEmployeeInforSetting));
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Telephone = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Address = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Number = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Mobile = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_HomeLand = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Culture = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_Identify = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_NameDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_Deduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_Salary = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.mcc_SubCompany = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label9 = new System.Windows.Forms.Label();
            this.dt_Register = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.comCardNumber = new Vallalia.Common.comCardNumber(this.components);
            this.mcc_WorkType = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.btn_WorkTypeSetting = new Janus.Windows.EditControls.UIButton();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.btn_SubCompanySetting = new Janus.Windows.EditControls.UIButton();
            this.dt_Date = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.cb_Sex = new Janus.Windows.EditControls.UIComboBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnExport = new Janus.Windows.EditControls.UIButton();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnBeginEnroll = new Janus.Windows.EditControls.UIButton();
            this.tb_ZW = new Janus.Windows.GridEX.EditControls.EditBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Memo.Location = new System.Drawing.Point(80, 170);
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(440, 21);
            this.tb_Memo.TabIndex = 21;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Telephone
            // 
            this.tb_Telephone.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Telephone.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Telephone.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Telephone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Telephone.Location = new System.Drawing.Point(256, 120);
            this.tb_Telephone.Name = "tb_Telephone";
            this.tb_Telephone.Size = new System.Drawing.Size(112, 21);
            this.tb_Telephone.TabIndex = 19;
            this.tb_Telephone.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Telephone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Address
            // 
            this.tb_Address.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Address.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Address.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Address.Location = new System.Drawing.Point(80, 144);
            this.tb_Address.Name = "tb_Address";
            this.tb_Address.Size = new System.Drawing.Size(440, 21);
            this.tb_Address.TabIndex = 20;
            this.tb_Address.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Address.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(24, 174);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(48, 17);
            this.label10.TabIndex = 45;
            this.label10.Text = "备 注：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(192, 123);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(66, 17);
            this.label8.TabIndex = 44;
            this.label8.Text = "电话号码：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(24, 149);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 17);
            this.label7.TabIndex = 43;
            this.label7.Text = "住 址：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(184, 50);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(79, 17);
            this.label6.TabIndex = 39;
            this.label6.Text = "身份证号码：";
            // 
            // tb_Name
            // 
            this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Name.BackColor = System.Drawing.Color.Lavender;
            this.tb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Name.Location = new System.Drawing.Point(256, 24);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(80, 21);
            this.tb_Name.TabIndex = 2;
            this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Number
            // 
            this.tb_Number.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Number.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Number.BackColor = System.Drawing.Color.Lavender;
            this.tb_Number.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Number.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Number.Location = new System.Drawing.Point(80, 24);
            this.tb_Number.Name = "tb_Number";
            this.tb_Number.Size = new System.Drawing.Size(96, 21);
            this.tb_Number.TabIndex = 1;
            this.tb_Number.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(192, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 17);
            this.label1.TabIndex = 33;
            this.label1.Text = "员工姓名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(8, 29);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 17);
            this.label2.TabIndex = 32;
            this.label2.Text = "员工编号：";
            // 
            // tb_Mobile
            // 
            this.tb_Mobile.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Mobile.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Mobile.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Mobile.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_Mobile.Location = new System.Drawing.Point(80, 120);
            this.tb_Mobile.Name = "tb_Mobile";
            this.tb_Mobile.Size = new System.Drawing.Size(112, 21);
            this.tb_Mobile.TabIndex = 17;
            this.tb_Mobile.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Mobile.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label11.Location = new System.Drawing.Point(24, 122);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(54, 17);
            this.label11.TabIndex = 60;
            this.label11.Text = "手机号：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(8, 52);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 17);
            this.label4.TabIndex = 146;
            this.label4.Text = "基本工资：";
            // 
            // tb_HomeLand
            // 
            this.tb_HomeLand.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_HomeLand.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_HomeLand.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_HomeLand.Location = new System.Drawing.Point(528, 24);
            this.tb_HomeLand.Name = "tb_HomeLand";
            this.tb_HomeLand.Size = new System.Drawing.Size(120, 21);
            this.tb_HomeLand.TabIndex = 4;
            this.tb_HomeLand.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_HomeLand.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(480, 29);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 17);
            this.label3.TabIndex = 148;
            this.label3.Text = "户 籍：";
            // 
            // tb_Culture
            // 
            this.tb_Culture.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Culture.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Culture.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Culture.Location = new System.Drawing.Point(528, 72);
            this.tb_Culture.Name = "tb_Culture";
            this.tb_Culture.Size = new System.Drawing.Size(120, 21);
            this.tb_Culture.TabIndex = 14;
            this.tb_Culture.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Culture.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(464, 77);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(66, 17);
            this.label12.TabIndex = 150;
            this.label12.Text = "文化程度：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label13.Location = new System.Drawing.Point(8, 101);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(66, 17);
            this.label13.TabIndex = 152;
            this.label13.Text = "进店日期：";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label15.Location = new System.Drawing.Point(208, 77);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(48, 17);
            this.label15.TabIndex = 156;
            this.label15.Text = "工 种：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(464, 98);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 17);
            this.label16.TabIndex = 158;
            this.label16.Text = "提成系数：";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(360, 264);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(66, 17);
            this.label17.TabIndex = 160;
            this.label17.Text = "点客提成：";
            // 
            // tb_Identify
            // 
            this.tb_Identify.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Identify.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Identify.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Identify.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_Identify.Location = new System.Drawing.Point(256, 48);
            this.tb_Identify.Name = "tb_Identify";
            this.tb_Identify.Size = new System.Drawing.Size(208, 21);
            this.tb_Identify.TabIndex = 18;
            this.tb_Identify.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Identify.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_NameDeduct
            // 
            this.tb_NameDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_NameDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_NameDeduct.DecimalDigits = 3;
            this.tb_NameDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Number;
            this.tb_NameDeduct.Location = new System.Drawing.Point(424, 264);
            this.tb_NameDeduct.Name = "tb_NameDeduct";
            this.tb_NameDeduct.Size = new System.Drawing.Size(64, 21);
            this.tb_NameDeduct.TabIndex = 7;
            this.tb_NameDeduct.Text = "1.200";
            this.tb_NameDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_NameDeduct.Value = new decimal(new int[] {
            1200,
            0,
            0,
            196608});
            this.tb_NameDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Deduct
            // 
            this.tb_Deduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Deduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Deduct.DecimalDigits = 3;
            this.tb_Deduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Number;
            this.tb_Deduct.Location = new System.Drawing.Point(528, 96);
            this.tb_Deduct.Name = "tb_Deduct";
            this.tb_Deduct.Size = new System.Drawing.Size(75, 21);
            this.tb_Deduct.TabIndex = 6;
            this.tb_Deduct.Text = "1.000";
            this.tb_Deduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Deduct.Value = new decimal(new int[] {
            1000,
            0,
            0,
            196608});
            this.tb_Deduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Salary
            // 
            this.tb_Salary.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Salary.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Salary.DecimalDigits = 2;
            this.tb_Salary.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Number;
            this.tb_Salary.Location = new System.Drawing.Point(80, 48);
            this.tb_Salary.Name = "tb_Salary";
            this.tb_Salary.Size = new System.Drawing.Size(96, 21);
            this.tb_Salary.TabIndex = 5;
            this.tb_Salary.Text = "500.00";
            this.tb_Salary.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Salary.Value = new decimal(new int[] {
            50000,
            0,
            0,
            131072});
            this.tb_Salary.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
                "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>EmployeeInfor</Caption><Columns Collection=" +
                "\"true\"><Column0 ID=\"员工编号\"><Caption>员工编号</Caption><TypeNameEmptyStringValue>Sy" +
                "stem.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>员工编号</DataMe" +
                "mber><Key>员工编号</Key><Position>0</Position><Width>80</Width></Column0><Column1 ID" +
                "=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key" +
                "><Position>1</Position><Width>75</Width></Column1><Column2 ID=\"员工卡号\"><Caption>员" +
                "工卡号</Caption><DataMember>员工卡号</DataMember><Key>员工卡号</Key><Position>2</Position></" +
                "Column2><Column3 ID=\"基本工资\"><Caption>基本工资</Caption><DataMember>基本工资</DataMember><" +
                "Key>基本工资</Key><Position>3</Position><Width>64</Width></Column3><Column4 ID=\"提成系数" +
                "\"><Caption>提成系数</Caption><DataMember>提成系数</DataMember><Key>提成系数</Key><Position>4" +
                "</Position><Width>63</Width></Column4><Column5 ID=\"点客提成\"><Caption>点客提成</Caption><" +
                "DataMember>点客提成</DataMember><Key>点客提成</Key><Position>5</Position><Visible>False</Vi" +
                "sible><Width>61</Width></Column5><Column6 ID=\"生日\"><Caption>生日</Caption><DataMember>生日</" +
                "DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCo" +
                "mbo</EditType><FormatString>d</FormatString><Key>生日</Key><Position>6</Position><Width>8" +
                "6</Width></Column6><Column7 ID=\"性别\"><Caption>性别</Caption><DataMember>性别</DataMember><Key" +
                ">性别</Key><Position>7</Position><Width>38</Width></Column7><Column8 ID=\"身份证号码\"><Capt" +
                "ion>身份证号码</Caption><DataMember>身份证号码</DataMember><Key>身份证号码</Key><Position>8</Position>" +
                "<Width>146</Width></Column8><Column9 ID=\"住址\"><Caption>住址</Caption><DataMember>住址</Data" +
                "Member><Key>住址</Key><Position>9</Position><Width>134</Width></Column9><Column10 ID=\"电话" +
                "号码\"><Caption>电话号码</Caption><DataMember>电话号码</DataMember><Key>电话号码</Key><Position>1" +
                "0</Position></Column10><Column11 ID=\"手机号\"><Caption>手机号</Caption><DataMember>手机号</Dat" +
                "aMember><Key>手机号</Key><Position>11</Position></Column11><Column12 ID=\"文化程度\"><Capti" +
                "on>文化程度</Caption><DataMember>文化程度</DataMember><Key>文化程度</Key><Position>12</Position>" +
                "</Column12><Column13 ID=\"进店日期\"><Caption>进店日期</Caption><DataMember>进店日期</DataMember>" +
                "<DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditTy" +
                "pe><FormatString>d</FormatString><Key>进店日期</Key><Position>13</Position></Column13><" +
                "Column14 ID=\"户籍\"><Caption>户籍</Caption><DataMember>户籍</DataMember><Key>户籍</Key><Position" +
                ">14</Position></Column14><Column15 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataM" +
                "ember><Key>工种</Key><Position>15</Position></Column15><Column16 ID=\"部门\"><Caption>部门<" +
                "/Caption><DataMember>部门</DataMember><Key>部门</Key><Position>16</Position></Column16><Col" +
                "umn17 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>17</" +
                "Position></Column17></Columns><GroupCondition ID=\"\" /><Key>EmployeeInfor</Key></Ro" +
                "otTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 397);
            this.gridEX1.TabIndex = 165;
            this.gridEX1.TabStop = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            // 
            // mcc_SubCompany
            // 
            this.mcc_SubCompany.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_SubCompany.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_SubCompany.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_SubCompany_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"名称\"><Caption>名称</Ca" +
                "ption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position></Column0></Columns><G" +
                "roupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False" +
                "</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableG" +
                "roups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSele" +
                "ction><DisplayMember>名称</DisplayMember><ValueMember>名称</ValueMember></GridEXLayoutData>";
            this.mcc_SubCompany.DesignTimeLayout = mcc_SubCompany_DesignTimeLayout;
            this.mcc_SubCompany.DisplayMember = "名称";
            this.mcc_SubCompany.Location = new System.Drawing.Point(80, 72);
            this.mcc_SubCompany.Name = "mcc_SubCompany";
            this.mcc_SubCompany.Size = new System.Drawing.Size(96, 21);
            this.mcc_SubCompany.TabIndex = 9;
            this.mcc_SubCompany.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_SubCompany.ValueMember = "名称";
            this.mcc_SubCompany.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_SubCompany.DropDown += new System.EventHandler(this.mcc_SubCompany_DropDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(480, 52);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 17);
            this.label9.TabIndex = 170;
            this.label9.Text = "卡 号：";
            // 
            // dt_Register
            // 
            this.dt_Register.BindableValue = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_Register.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_Register.DropDownCalendar.Name = "";
            this.dt_Register.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_Register.DropDownCalendar.TabIndex = 0;
            this.dt_Register.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_Register.Location = new System.Drawing.Point(80, 96);
            this.dt_Register.Name = "dt_Register";
            this.dt_Register.Size = new System.Drawing.Size(112, 21);
            this.dt_Register.TabIndex = 15;
            this.dt_Register.Value = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            this.dt_Register.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // comCardNumber
            // 
            this.comCardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.comCardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.comCardNumber.CardFlag = 0;
            this.comCardNumber.CardNumber = "";
            this.comCardNumber.CardNumberLength = 0;
            this.comCardNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.comCardNumber.Location = new System.Drawing.Point(528, 48);
            this.comCardNumber.Name = "comCardNumber";
            this.comCardNumber.Size = new System.Drawing.Size(120, 21);
            this.comCardNumber.TabIndex = 438;
            this.comCardNumber.Text = "comCardNumber1";
            this.comCardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.comCardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.comCardNumber.Leave += new System.EventHandler(this.comCardNumber_Leave);
            // 
            // mcc_WorkType
            // 
            this.mcc_WorkType.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_WorkType.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_WorkType.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_WorkType_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"名称\"><Caption>名称</Ca" +
                "ption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position></Column0></Columns><G" +
                "roupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False" +
                "</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableG" +
                "roups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSele" +
                "ction><DisplayMember>名称</DisplayMember><ValueMember>名称</ValueMember></GridEXLayoutData>";
            this.mcc_WorkType.DesignTimeLayout = mcc_WorkType_DesignTimeLayout;
            this.mcc_WorkType.DisplayMember = "名称";
            this.mcc_WorkType.Location = new System.Drawing.Point(256, 72);
            this.mcc_WorkType.Name = "mcc_WorkType";
            this.mcc_WorkType.Size = new System.Drawing.Size(96, 21);
            this.mcc_WorkType.TabIndex = 12;
            this.mcc_WorkType.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_WorkType.ValueMember = "名称";
            this.mcc_WorkType.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_WorkType.DropDown += new System.EventHandler(this.mcc_WorkType_DropDown);
            // 
            // btn_WorkTypeSetting
            // 
            this.btn_WorkTypeSetting.Image = ((System.Drawing.Image)(resources.GetObject("btn_WorkTypeSetting.Image")));
            this.btn_WorkTypeSetting.Location = new System.Drawing.Point(352, 72);
            this.btn_WorkTypeSetting.Name = "btn_WorkTypeSetting";
            this.btn_WorkTypeSetting.ShowFocusRectangle = false;
            this.btn_WorkTypeSetting.Size = new System.Drawing.Size(24, 20);
            this.btn_WorkTypeSetting.TabIndex = 13;
            this.btn_WorkTypeSetting.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btn_WorkTypeSetting.Click += new System.EventHandler(this.btn_WorkTypeSetting_Click);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(649, 8);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(168, 184);
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // btn_SubCompanySetting
            // 
            this.btn_SubCompanySetting.Image = ((System.Drawing.Image)(resources.GetObject("btn_SubCompanySetting.Image")));
            this.btn_SubCompanySetting.Location = new System.Drawing.Point(176, 72);
            this.btn_SubCompanySetting.Name = "btn_SubCompanySetting";
            this.btn_SubCompanySetting.ShowFocusRectangle = false;
            this.btn_SubCompanySetting.Size = new System.Drawing.Size(24, 20);
            this.btn_SubCompanySetting.TabIndex = 11;
            this.btn_SubCompanySetting.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btn_SubCompanySetting.Click += new System.EventHandler(this.btn_SubCompanySetting_Click);
            // 
            // dt_Date
            // 
            this.dt_Date.BindableValue = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_Date.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_Date.DropDownCalendar.Name = "";
            this.dt_Date.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_Date.DropDownCalendar.TabIndex = 0;
            this.dt_Date.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_Date.Location = new System.Drawing.Point(256, 96);
            this.dt_Date.Name = "dt_Date";
            this.dt_Date.Size = new System.Drawing.Size(112, 21);
            this.dt_Date.TabIndex = 16;
            this.dt_Date.Value = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            this.dt_Date.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // cb_Sex
            // 
            this.cb_Sex.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.Text = "男";
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.Text = "女";
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.Text = "未知";
            this.cb_Sex.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3});
            this.cb_Sex.Location = new System.Drawing.Point(400, 24);
            this.cb_Sex.Name = "cb_Sex";
            this.cb_Sex.SelectedIndex = 0;
            this.cb_Sex.Size = new System.Drawing.Size(64, 21);
            this.cb_Sex.TabIndex = 3;
            this.cb_Sex.Text = "男";
            this.cb_Sex.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(24, 77);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(48, 17);
            this.label28.TabIndex = 31;
            this.label28.Text = "部 门：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Location = new System.Drawing.Point(352, 29);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(48, 17);
            this.label27.TabIndex = 55;
            this.label27.Text = "性 别：";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(208, 101);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(48, 17);
            this.label5.TabIndex = 165;
            this.label5.Text = "生 日：";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnExport);
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnNew);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
            this.uiGroupBox1.TabIndex = 177;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExport.Location = new System.Drawing.Point(104, 7);
            this.btnExport.Name = "btnExport";
            this.btnExport.ShowFocusRectangle = false;
            this.btnExport.Size = new System.Drawing.Size(88, 26);
            this.btnExport.TabIndex = 174;
            this.btnExport.Text = "导 出";
            this.btnExport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(440, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(320, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 170;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // btnNew
            // 
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
            this.btnNew.Location = new System.Drawing.Point(208, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.ShowFocusRectangle = false;
            this.btnNew.Size = new System.Drawing.Size(96, 26);
            this.btnNew.TabIndex = 172;
            this.btnNew.Text = "新 增(&A)";
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnNew.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(552, 8);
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
            this.uiGroupBox2.Controls.Add(this.gridEX1);
            this.uiGroupBox2.Controls.Add(this.label17);
            this.uiGroupBox2.Controls.Add(this.tb_NameDeduct);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 200);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 397);
            this.uiGroupBox2.TabIndex = 178;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.btnBeginEnroll);
            this.uiGroupBox3.Controls.Add(this.tb_Identify);
            this.uiGroupBox3.Controls.Add(this.tb_Memo);
            this.uiGroupBox3.Controls.Add(this.comCardNumber);
            this.uiGroupBox3.Controls.Add(this.tb_Address);
            this.uiGroupBox3.Controls.Add(this.tb_Culture);
            this.uiGroupBox3.Controls.Add(this.tb_Mobile);
            this.uiGroupBox3.Controls.Add(this.dt_Register);
            this.uiGroupBox3.Controls.Add(this.tb_HomeLand);
            this.uiGroupBox3.Controls.Add(this.mcc_WorkType);
            this.uiGroupBox3.Controls.Add(this.tb_Name);
            this.uiGroupBox3.Controls.Add(this.btn_WorkTypeSetting);
            this.uiGroupBox3.Controls.Add(this.pictureBox1);
            this.uiGroupBox3.Controls.Add(this.tb_Number);
            this.uiGroupBox3.Controls.Add(this.dt_Date);
            this.uiGroupBox3.Controls.Add(this.tb_Telephone);
            this.uiGroupBox3.Controls.Add(this.cb_Sex);
            this.uiGroupBox3.Controls.Add(this.mcc_SubCompany);
            this.uiGroupBox3.Controls.Add(this.btn_SubCompanySetting);
            this.uiGroupBox3.Controls.Add(this.tb_Salary);
            this.uiGroupBox3.Controls.Add(this.label6);
            this.uiGroupBox3.Controls.Add(this.label10);
            this.uiGroupBox3.Controls.Add(this.label7);
            this.uiGroupBox3.Controls.Add(this.label13);
            this.uiGroupBox3.Controls.Add(this.label28);
            this.uiGroupBox3.Controls.Add(this.label4);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.label15);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.label5);
            this.uiGroupBox3.Controls.Add(this.label27);
            this.uiGroupBox3.Controls.Add(this.label12);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.label9);
            this.uiGroupBox3.Controls.Add(this.label11);
            this.uiGroupBox3.Controls.Add(this.label8);
            this.uiGroupBox3.Controls.Add(this.tb_Deduct);
            this.uiGroupBox3.Controls.Add(this.label16);
            this.uiGroupBox3.Controls.Add(this.tb_ZW);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 200);
            this.uiGroupBox3.TabIndex = 179;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnBeginEnroll
            // 
            this.btnBeginEnroll.ImageSize = new System.Drawing.Size(20, 20);
            this.btnBeginEnroll.Location = new System.Drawing.Point(528, 144);
            this.btnBeginEnroll.Name = "btnBeginEnroll";
            this.btnBeginEnroll.ShowFocusRectangle = false;
            this.btnBeginEnroll.Size = new System.Drawing.Size(104, 40);
            this.btnBeginEnroll.TabIndex = 490;
            this.btnBeginEnroll.Text = "指纹采集";
            this.btnBeginEnroll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnBeginEnroll.Click += new System.EventHandler(this.btnBeginEnroll_Click);
            // 
            // tb_ZW
            // 
            this.tb_ZW.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ZW.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ZW.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_ZW.Location = new System.Drawing.Point(560, 144);
            this.tb_ZW.Multiline = true;
            this.tb_ZW.Name = "tb_ZW";
            this.tb_ZW.Size = new System.Drawing.Size(31, 32);
            this.tb_ZW.TabIndex = 491;
            this.tb_ZW.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ZW.Visible = false;
            this.tb_ZW.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // fmEmployeeInforSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmEmployeeInforSetting";
            this.Text = "员工信息设置";
            this.Load += new System.EventHandler(this.fmEmployeeInforSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		
		#region dataFresh
		private void dataRefresh()
		{
			// Binds to the shared cache rather than querying, so the grid shows whatever rows
			// other forms have loaded or changed.
			myDataTable = csBasicConfig.dtEmployeeInfor;
			gridEX1.DataSource = myDataTable;
			myBind = this.BindingContext[myDataTable];

			// Default birthday is twenty years back, moved forward one month.
			dt_Date.Value = System.DateTime.Now.AddYears(-20).AddMonths(1);
			dt_Register.Value = System.DateTime.Now;
			tb_Number.Text = "";
			// Re-enables the number box that gridEX1_MouseUp disables while an existing row is
			// edited.
			tb_Number.Enabled = true;
			tb_Name.Text = "";
            comCardNumber.TextBox.Text = "";
            strCardNumber = "";
            // Overrides the designer's initial selection with this default.
            cb_Sex.Text = "女";
			tb_Telephone.Text = "";
			tb_Mobile.Text = "";
			tb_Culture.Text = "";
			tb_HomeLand.Text = "";
			tb_Salary.Text = "0";
			tb_Deduct.Text = "1.0";
            // These defaults are text; the numeric boxes parse them into their values.
            tb_NameDeduct.Text ="1.2";
			tb_Identify.Text = "";
			tb_Address.Text = "";
			tb_Memo.Text = "";
            pictureBox1.Image = null;
            // Puts the form into insert mode, so a save after a refresh always adds a row.
            isNew = 1;
            tb_ZW.Text = "";
		}
		#endregion
		
		#region add new
		/// <summary>
		/// Clears the form into insert mode and puts the cursor on the employee number.
		/// </summary>
		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			dataRefresh();
			tb_Number.Focus();
		}

		#endregion
		
		#region modify
		/// <summary>
		/// Returns 1 when number and name are filled, else 0 after a message. Blank numeric boxes
		/// are filled with defaults first, even when validation then fails.
		/// </summary>
		private int dataValidate()
		{
			if(tb_Salary.Text=="")
			{
				tb_Salary.Text = "0"; 
			}
			if(tb_Deduct.Text=="")
			{
				tb_Deduct.Text = "1";
			}
            if (tb_NameDeduct.Text == "")
            {
                tb_NameDeduct.Text = "1";
            }
			if(tb_Number.Text =="")
			{
				MyMessageBox mmb = new MyMessageBox("请重新输入员工编号！");
				mmb.ShowDialog();
				tb_Number.Focus();
				return 0;
			}
			if(tb_Name.Text =="")
			{
				MyMessageBox mmb = new MyMessageBox("请重新输入员工姓名！");
				mmb.ShowDialog();
				tb_Name.Focus();
				return 0;
			}
			return 1;
		}
		/// <summary>
		/// Validates, checks uniqueness for new rows, copies every field into myDataRow, and writes
		/// the whole table; on success the form resets, on failure the cache is restored and the
		/// form closes.
		/// </summary>
		private void btn_Modify_Click(object sender, System.EventArgs e)
		{
			if(dataValidate() == 1)
			{
				// Uniqueness of number and name against the EmployeeInfor table is checked here
				// only for inserts; edits check the name below and cannot change the number.
				if(ml.isValueExistInTable("EmployeeInfor","员工编号",tb_Number.Text.Trim())==true && isNew == 1)
				{
					MyMessageBox mmb = new MyMessageBox("您输入的员工编号已经存在!");
					mmb.ShowDialog();
					tb_Number.Focus();
				}
				else if(ml.isValueExistInTable("EmployeeInfor","员工姓名",tb_Name.Text.Trim())==true && isNew == 1)
				{
					MyMessageBox mmb = new MyMessageBox("您输入的员工姓名已经存在!");
					mmb.ShowDialog();
					tb_Name.Focus();
				}
				else
				{
					// Snapshot of the table before any change, used to restore the shared cache if
					// the write fails.
					DataTable tempTable = myDataTable.Copy();
					if(isNew == 1)
						myDataRow = myDataTable.NewRow();

					// A renamed existing employee must not clash with another name; the rename is
					// carried into the related tables before the row itself is written.
					if(isNew == 0 && myDataRow["员工姓名"].ToString() != tb_Name.Text.Trim())
					{
						if(ml.isValueExistInTable("EmployeeInfor","员工姓名",tb_Name.Text.Trim())==true)
						{
							MyMessageBox mmb = new MyMessageBox("您输入的员工姓名已经存在!");
							mmb.ShowDialog();
							tb_Name.Focus();
							return;
						}
						UpdateAllEmployeeName(myDataRow["员工姓名"].ToString(),tb_Name.Text.Trim());
					}

					// Numeric and date columns receive control text; the DataRow converts it to
					// each column's type.
					myDataRow["员工编号"] = tb_Number.Text.Trim();
					myDataRow["员工姓名"] = tb_Name.Text.Trim();
					// Uses strCardNumber, so a card typed but not yet committed by leaving the box
					// is not saved.
					myDataRow["员工卡号"] = strCardNumber.Trim();
					myDataRow["基本工资"] = tb_Salary.Text;
					myDataRow["提成系数"] = tb_Deduct.Text;
                    myDataRow["点客提成"] = tb_NameDeduct.Text;
					myDataRow["生日"] = dt_Date.Text;
					myDataRow["性别"] = cb_Sex.Text;
					myDataRow["身份证号码"] = tb_Identify.Text.Trim();
					myDataRow["文化程度"] = tb_Culture.Text;
					myDataRow["进店日期"] = dt_Register.Text;
					myDataRow["户籍"] = tb_HomeLand.Text;		
					myDataRow["部门"] = mcc_SubCompany.Text;
					myDataRow["工种"] = mcc_WorkType.Text;
					myDataRow["住址"] = tb_Address.Text;
					myDataRow["手机号"] = tb_Mobile.Text.Trim();
					myDataRow["电话号码"] = tb_Telephone.Text.Trim();
					myDataRow["备注"] = tb_Memo.Text;
                    myDataRow["指纹1"] = tb_ZW.Text;

					// The photo is re-encoded as JPEG; with no image shown, the photo column is
					// left as it was.
					MemoryStream ms = new MemoryStream();
                    if (pictureBox1.Image != null)
                    {
                        try
                        {
                            pictureBox1.Image.Save(ms, System.Drawing.Imaging.ImageFormat.Jpeg);
                            byte[] byteImage = ms.ToArray();
                            myDataRow["照片"] = byteImage;
                        }
                        catch (System.Exception error)
                        {
                            // An encoding error is ignored and the row is saved without a new
                            // photo.
                            error.ToString();
                        }
                    }
                    // A new row joins the table only after all its fields are set.
                    if (isNew == 1)
                        myDataTable.Rows.Add(myDataRow);
                    
                    // Any positive count from UpdateDataSource is treated as success; dataRefresh
                    // then returns to insert mode.
                    if (dBo.UpdateDataSource(myDataTable, strUpdateSql) > 0)
                    {
                        MyMessageBox mmb = new MyMessageBox("您输入的数据已经保存");
                        mmb.ShowDialog();
                        dataRefresh();
                    }
                    else
                    {
                        MyMessageBox mmb = new MyMessageBox("数据保存失败！");
                        mmb.ShowDialog();
                        // Restores the pre-save snapshot into both this form and the shared cache
                        // before closing.
                        myDataTable = tempTable.Copy();
                        csBasicConfig.dtEmployeeInfor = myDataTable;
                        this.Close();
                    }

				}
			}
		}
		


		/// <summary>
		/// Renames an employee across six related tables inside one TransExecute call; its result
		/// is discarded.
		/// </summary>
		private void UpdateAllEmployeeName(string strOldName,string strNewName)
		{

			string [] strUpdate = new string[6];
			string strTemp;

			// Single quotes are doubled for the SQL literals, so a name a'b is written as a''b.
			strNewName = strNewName.Replace("'", "''");
			strOldName = strOldName.Replace("'", "''");

			strTemp = "Update EmployeeAbility Set 员工姓名 ='";
			strTemp += strNewName +"' Where 员工姓名 ='";
			strTemp += strOldName + "'";
			strUpdate[0] = strTemp;

	
			strTemp = "Update EmployeeDeduct Set 员工姓名 ='";
			strTemp += strNewName +"' Where 员工姓名 ='";
			strTemp += strOldName + "'";
			strUpdate[1] = strTemp;

			// EmployeeFine and EmployeeLoan key on column 员工, the other tables on 员工姓名.
			strTemp = "Update EmployeeFine Set 员工 ='";
			strTemp += strNewName +"' Where 员工 ='";
			strTemp += strOldName + "'";
			strUpdate[2] = strTemp;

			strTemp = "Update EmployeeLoan Set 员工 ='";
			strTemp += strNewName +"' Where 员工 ='";
			strTemp += strOldName + "'";
			strUpdate[3] = strTemp;

			strTemp = "Update WorkCheck Set 员工姓名 ='";
			strTemp += strNewName +"' Where 员工姓名 ='";
			strTemp += strOldName + "'";
			strUpdate[4] = strTemp;

			strTemp = "Update SalaryBill Set 员工姓名 ='";
			strTemp += strNewName +"' Where 员工姓名 ='";
			strTemp += strOldName + "'";
			strUpdate[5] = strTemp;

			dBo.TransExecute(strUpdate,strUpdate.Length).ToString();

		}
		#endregion
		
		#region delete
		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
            // Character 16 (index 15) of the user's permission string must be "1"; otherwise the
            // click does nothing and shows no message.
            if (csBasicConfig.strUserPower.Substring(15,1) == "1")
            {
                // Position is -1 when the table has no rows.
                if (myBind.Position >= 0)
                {
                    MyMessageBox mmb = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", 1);
                    mmb.ShowDialog();
                    if (mmb.result == 1)
                    {
                        ((DataRowView)myBind.Current).Row.Delete();
                        dBo.UpdateDataSource(myDataTable, strUpdateSql);
                    }

                }
            }

		}
		#endregion

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			// Logs leaving this screen before closing.
			ml.userOut(csBasicConfig.fmEmployeeInforSetting_Text);
			this.Close();
		}

		private void fmEmployeeInforSetting_Load(object sender, System.EventArgs e)
		{
			// Logs entry, loads the table and defaults, then configures the card control from the
			// card settings held by ml.
			ml.userEnter(csBasicConfig.fmEmployeeInforSetting_Text);
			dataRefresh();
            comCardNumber.CardFlag = ml.iCardFlag;
            comCardNumber.CardNumberLength = ml.iCardNumberLenth;
		}

		private void btn_SubCompanySetting_Click(object sender, System.EventArgs e)
		{
			// The category name passed here matches the filter used by mcc_SubCompany_DropDown.
			fatherForm.openOtherInforSetting("部门信息");
		}

		private void btn_WorkTypeSetting_Click(object sender, System.EventArgs e)
		{
			fatherForm.openOtherInforSetting("工种信息");
		}

        private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Runs on every mouse release in the grid, including on headers, and loads whichever
            // row is current.
            if (this.myBind.Position > -1)
            {
                isNew = 0;
                myDataRow = myDataTable.Rows[myBind.Position];

                // The number is the record key and is locked while editing; dataRefresh unlocks
                // it.
                tb_Number.Enabled = false;
                tb_Number.Text = myDataRow["员工编号"].ToString();
                tb_Name.Text = myDataRow["员工姓名"].ToString();
                comCardNumber.TextBox.Text = myDataRow["员工卡号"].ToString();           
                strCardNumber = comCardNumber.TextBox.Text;
                tb_Telephone.Text = myDataRow["电话号码"].ToString();
                cb_Sex.Text = myDataRow["性别"].ToString();
                tb_Mobile.Text = myDataRow["手机号"].ToString();
                tb_Culture.Text = myDataRow["文化程度"].ToString();
                dt_Register.Text = myDataRow["进店日期"].ToString();
                tb_HomeLand.Text = myDataRow["户籍"].ToString();
                mcc_SubCompany.Text = myDataRow["部门"].ToString();
                mcc_WorkType.Text = myDataRow["工种"].ToString();
                tb_Salary.Text = myDataRow["基本工资"].ToString();
                tb_Deduct.Text = myDataRow["提成系数"].ToString();
                tb_NameDeduct.Text = myDataRow["点客提成"].ToString();
                tb_Identify.Text = myDataRow["身份证号码"].ToString();
                dt_Date.Text = myDataRow["生日"].ToString(); ;
                tb_Address.Text = myDataRow["住址"].ToString();
                // DBNull.ToString gives an empty string while a byte array gives "System.Byte[]",
                // so this length test separates stored photos from empty ones.
                if (myDataRow["照片"].ToString().Length > 10)
                {
                    byte[] byteBasicImage = new byte[0];
                    byteBasicImage = (byte[])(myDataRow["照片"]);
                    int intImageLength = 0;

                    // GetUpperBound(0) is length minus one.
                    intImageLength = byteBasicImage.GetUpperBound(0);

                    System.IO.MemoryStream baseMs = new System.IO.MemoryStream(byteBasicImage, true);
                    baseMs.Write(byteBasicImage, 0, intImageLength);

                    // Copying into a second Bitmap lets the stream be closed on the next line
                    // while the image stays usable.
                    System.Drawing.Bitmap basicImage = new System.Drawing.Bitmap(new System.Drawing.Bitmap(baseMs));
                    baseMs.Close();
                    // Only scaled when both sides exceed the 168x184 box, without keeping aspect:
                    // 400x300 becomes 168x184, while 400x100 is shown unscaled.
                    if (basicImage.Width > pictureBox1.Size.Width && basicImage.Height > pictureBox1.Size.Height)
                    {
                        System.Drawing.Bitmap backImage = new System.Drawing.Bitmap(basicImage, new System.Drawing.Size(pictureBox1.Size.Width, pictureBox1.Size.Height));
                        pictureBox1.Image = backImage;
                    }
                    else
                        pictureBox1.Image = basicImage;
                }
                else
                    pictureBox1.Image = null;

                tb_Memo.Text = myDataRow["备注"].ToString();    
            }
        }

		private void mcc_SubCompany_DropDown(object sender, System.EventArgs e)
		{
			// Re-filtered on each drop-down, so entries added through the settings window appear
			// without reopening this form.
			mcc_SubCompany.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='部门信息'");
		}

		private void mcc_WorkType_DropDown(object sender, System.EventArgs e)
		{
			mcc_WorkType.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='工种信息'");
		}

        /// <summary>
        /// Loads a chosen JPEG into the box using the same scaling rule as grid loading; it is only
        /// stored when Save is clicked.
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            System.Windows.Forms.OpenFileDialog openFileDialog1 = new OpenFileDialog();
            openFileDialog1.Filter = "照片文件 ( jpg jpeg )|*.jpg;*.jpeg";
            if (openFileDialog1.ShowDialog() == DialogResult.OK)
            {
                FileInfo file = new FileInfo(openFileDialog1.FileName);
                System.Drawing.Bitmap basicImage = new System.Drawing.Bitmap(file.OpenRead());
                if (basicImage.Width > pictureBox1.Size.Width && basicImage.Height > pictureBox1.Size.Height)
                {
                    System.Drawing.Bitmap backImage = new System.Drawing.Bitmap(basicImage, new System.Drawing.Size(pictureBox1.Size.Width, pictureBox1.Size.Height));
                    pictureBox1.Image = backImage;
                }
                else
                    pictureBox1.Image = basicImage;
            }
            openFileDialog1.Dispose();
        }

        /// <summary>
        /// Commits the card number read by comCardNumber into strCardNumber when focus leaves it.
        /// </summary>
        private void comCardNumber_Leave(object sender, System.EventArgs e)
        {
            if (this.comCardNumber.CardNumber != "")
                strCardNumber = this.comCardNumber.CardNumber;
            else
                strCardNumber = "";

        }

        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // Character 17 (index 16) of the permission string controls export.
            if(csBasicConfig.strUserPower.Substring(16,1) == "1")
            {
                string strFileName = "员工资料";
                System.Windows.Forms.SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = "请输入要导出的文件名称，然后单击保存";
                saveFileDialog.FileName = strFileName;
                saveFileDialog.Filter = "Excel工作表(xls)|*.xls";
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Exports every row of the cached table to the chosen path.
                    ml.Export(myDataTable, strFileName, saveFileDialog.FileName);
                    MyMessageBox mmb = new MyMessageBox("数据已导出！");
                    mmb.ShowDialog();
                }
            }
            else
            {
                MyMessageBox mmb = new MyMessageBox("没有导出权限！");
                mmb.ShowDialog();
            }

        }

        /// <summary>
        /// Validates first so the automatic save after capture will not stop on a blank number or
        /// name.
        /// </summary>
        private void btnBeginEnroll_Click(object sender, System.EventArgs e)
        {
            if (dataValidate() == 1)
            {
                fmBeginEnroll fmBE = new fmBeginEnroll();
                // The dialog is modal; SetFingerImage runs when it raises eventEndRoll.
                fmBE.eventEndRoll += new fmBeginEnroll.EndRoll(SetFingerImage);
                fmBE.ShowDialog();
            }        
        }

        /// <summary>
        /// Stores the captured fingerprint text in the hidden box that save writes to 指纹1; a
        /// non-empty capture saves at once, as if Save were clicked.
        /// </summary>
        private void SetFingerImage(string strZW)
        {
            tb_ZW.Text = strZW;
            if (strZW.Length > 0)
                btn_Modify_Click(null, null);
        }

    }

}
