/*
 * Runs a form for browsing, adding, editing, deleting and exporting member records kept in the
 * shared csBasicConfig.dtMemberInfor table, with a photo taken from a file or a webcam and a
 * fingerprint string. The grid and a BindingManagerBase share that table. Releasing the mouse on
 * the grid copies the row at the binding position into the edit controls and sets isNew to 0,
 * while dataRefresh clears the controls and sets isNew to 1. Saving copies the control values into
 * myDataRow, appends the row when it is new, and sends the whole table through
 * dBo.UpdateDataSource. When an existing member's name changes, the new name is first copied into
 * related tables in one transaction. Delete, export and the phone column's visibility depend on
 * single characters of csBasicConfig.strUserPower, and actions are logged through ml.
 */
using System;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace elvetra
{
    /// <summary>
    /// FmMemberInforBrowse 的摘要说明。
    /// </summary>
    public class fmMemberInforSetting : elvetra.fmBaseForm
    {
        /// <summary>
        /// dataRefresh replaces this with a reference to csBasicConfig.dtMemberInfor, so adds and
        /// deletes made here change the table other forms read.
        /// </summary>
        private System.Data.DataTable myDataTable = new DataTable();
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();

        /// <summary>
        /// Holds a camera object only between starting the preview and capturing an image; it is
        /// null at all other times.
        /// </summary>
        WebCamera wcPre = null;
        public fmMemberInforSetting()
        {
            InitializeComponent();
        }

        /// <summary>
        /// fatherForm is used after a new member is saved, to open card registration, so this
        /// constructor supports that path.
        /// </summary>
        public fmMemberInforSetting(fmMain f)
        {
            InitializeComponent();
            this.fatherForm = f;
        }

        #region Windows Form Designer generated code
        //数据存储用的相关量
        private int isNew;
        /// <summary>
        /// Tracks the current row of myDataTable in this form's binding context; handlers read its
        /// Position as the row selected in the grid. It stays null until dataRefresh runs from
        /// Load.
        /// </summary>
        private BindingManagerBase myBind;
        /// <summary>
        /// Passed to dBo.UpdateDataSource together with the table whenever changes are written
        /// back.
        /// </summary>
        private string strUpdateSql = "SELECT * FROM MemberInfor";
        private fmMain fatherForm;
        /// <summary>
        /// The row being edited: either an existing row taken from the grid, or a new detached row
        /// created during Save.
        /// </summary>
        private DataRow myDataRow;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label16;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Number;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
        private Janus.Windows.GridEX.EditControls.EditBox tb_CertificateNumber;
        private Janus.Windows.EditControls.UIComboBox cb_Sex;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Address;
        private Janus.Windows.GridEX.EditControls.EditBox tb_PostNumber;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.GridEX.EditControls.EditBox tb_MobilePhone;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Telephone;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Birthday;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Company;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberClass;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Email;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_RegisterDate;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.EditControls.UIComboBox cb_Child;
        private Janus.Windows.EditControls.UICheckBox ucb_YL;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnNew;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        protected Janus.Windows.EditControls.UIButton btnExport;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_ServiceBeautician;
        private System.Windows.Forms.Label lbS1;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
        private System.Windows.Forms.Label label29;
        private Janus.Windows.EditControls.UICheckBox cbSms;
        protected Janus.Windows.EditControls.UIButton btnCapturePre;
        protected Janus.Windows.EditControls.UIButton btnCameraPre;
        /// <summary>
        /// Occupies the same bounds as pictureBox1 and is hidden except while the webcam preview
        /// draws into it.
        /// </summary>
        private PictureBox cb_PhotoPre;
        protected Janus.Windows.EditControls.UIButton btnBeginEnroll;
        /// <summary>
        /// Hidden box that holds the fingerprint string returned by enrollment; Save writes it to
        /// 指纹1.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.EditBox tb_ZW;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.Container components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器
        /// 修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem5 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem6 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout1 = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMemberInforSetting));
            Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_ServiceBeautician_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.ucb_YL = new Janus.Windows.EditControls.UICheckBox();
            this.dt_RegisterDate = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.cb_Child = new Janus.Windows.EditControls.UIComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Email = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_PostNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.mcc_MemberClass = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.dt_Birthday = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.cb_Sex = new Janus.Windows.EditControls.UIComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Number = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_Telephone = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_MobilePhone = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_CertificateNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Company = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label20 = new System.Windows.Forms.Label();
            this.tb_Address = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label28 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label32 = new System.Windows.Forms.Label();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnExport = new Janus.Windows.EditControls.UIButton();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnBeginEnroll = new Janus.Windows.EditControls.UIButton();
            this.btnCapturePre = new Janus.Windows.EditControls.UIButton();
            this.btnCameraPre = new Janus.Windows.EditControls.UIButton();
            this.cbSms = new Janus.Windows.EditControls.UICheckBox();
            this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label29 = new System.Windows.Forms.Label();
            this.mcc_ServiceBeautician = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.lbS1 = new System.Windows.Forms.Label();
            this.cb_PhotoPre = new System.Windows.Forms.PictureBox();
            this.tb_ZW = new Janus.Windows.GridEX.EditControls.EditBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // ucb_YL
            // 
            this.ucb_YL.Location = new System.Drawing.Point(216, 129);
            this.ucb_YL.Name = "ucb_YL";
            this.ucb_YL.Size = new System.Drawing.Size(48, 24);
            this.ucb_YL.TabIndex = 12;
            this.ucb_YL.Text = "阴历";
            this.ucb_YL.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // dt_RegisterDate
            // 
            this.dt_RegisterDate.BindableValue = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            this.dt_RegisterDate.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_RegisterDate.DropDownCalendar.Name = "";
            this.dt_RegisterDate.DropDownCalendar.Size = new System.Drawing.Size(197, 191);
            this.dt_RegisterDate.DropDownCalendar.TabIndex = 0;
            this.dt_RegisterDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_RegisterDate.Location = new System.Drawing.Point(528, 42);
            this.dt_RegisterDate.Name = "dt_RegisterDate";
            this.dt_RegisterDate.Size = new System.Drawing.Size(112, 22);
            this.dt_RegisterDate.TabIndex = 6;
            this.dt_RegisterDate.Value = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            this.dt_RegisterDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // cb_Child
            // 
            this.cb_Child.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.Text = "未知";
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.Text = "有";
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.Text = "无";
            this.cb_Child.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2,
            uiComboBoxItem3});
            this.cb_Child.Location = new System.Drawing.Point(392, 131);
            this.cb_Child.Name = "cb_Child";
            this.cb_Child.SelectedIndex = 0;
            this.cb_Child.Size = new System.Drawing.Size(64, 22);
            this.cb_Child.TabIndex = 13;
            this.cb_Child.Text = "未知";
            this.cb_Child.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(320, 135);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(72, 18);
            this.label3.TabIndex = 174;
            this.label3.Text = "有无子女：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Email
            // 
            this.tb_Email.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Email.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Email.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Email.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_Email.Location = new System.Drawing.Point(80, 102);
            this.tb_Email.Name = "tb_Email";
            this.tb_Email.Size = new System.Drawing.Size(376, 21);
            this.tb_Email.TabIndex = 9;
            this.tb_Email.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Email.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(14, 105);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 17);
            this.label2.TabIndex = 172;
            this.label2.Text = "电子邮件：";
            // 
            // tb_PostNumber
            // 
            this.tb_PostNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_PostNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_PostNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_PostNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_PostNumber.Location = new System.Drawing.Point(528, 73);
            this.tb_PostNumber.MaxLength = 6;
            this.tb_PostNumber.Name = "tb_PostNumber";
            this.tb_PostNumber.Size = new System.Drawing.Size(104, 21);
            this.tb_PostNumber.TabIndex = 8;
            this.tb_PostNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_PostNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(462, 75);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 17);
            this.label1.TabIndex = 170;
            this.label1.Text = "邮政编码：";
            // 
            // mcc_MemberClass
            // 
            this.mcc_MemberClass.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_MemberClass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_MemberClass.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"名称\">" +
    "<Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position" +
    ">0</Position></Column0></Columns><GroupCondition ID=\"\" /></RootTable><Waterma" +
    "rkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</Co" +
    "lumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False" +
    "</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>名称" +
    "</DisplayMember><ValueMember>名称</ValueMember></GridEXLayoutData>";
            this.mcc_MemberClass.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.mcc_MemberClass.DisplayMember = "名称";
            this.mcc_MemberClass.Location = new System.Drawing.Point(528, 131);
            this.mcc_MemberClass.Name = "mcc_MemberClass";
            this.mcc_MemberClass.Size = new System.Drawing.Size(104, 22);
            this.mcc_MemberClass.TabIndex = 14;
            this.mcc_MemberClass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_MemberClass.ValueMember = "名称";
            this.mcc_MemberClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_MemberClass.DropDown += new System.EventHandler(this.mcc_MemberClass_DropDown);
            // 
            // pictureBox1
            // 
            this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pictureBox1.Location = new System.Drawing.Point(640, 0);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(355, 288);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pictureBox1.TabIndex = 56;
            this.pictureBox1.TabStop = false;
            this.pictureBox1.Click += new System.EventHandler(this.pictureBox1_Click);
            // 
            // dt_Birthday
            // 
            this.dt_Birthday.BindableValue = new System.DateTime(2006, 9, 5, 0, 0, 0, 0);
            this.dt_Birthday.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_Birthday.DropDownCalendar.Name = "";
            this.dt_Birthday.DropDownCalendar.Size = new System.Drawing.Size(197, 191);
            this.dt_Birthday.DropDownCalendar.TabIndex = 0;
            this.dt_Birthday.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_Birthday.Location = new System.Drawing.Point(80, 131);
            this.dt_Birthday.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dt_Birthday.MinDate = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.dt_Birthday.Name = "dt_Birthday";
            this.dt_Birthday.Size = new System.Drawing.Size(128, 22);
            this.dt_Birthday.TabIndex = 11;
            this.dt_Birthday.Value = new System.DateTime(2006, 9, 5, 0, 0, 0, 0);
            this.dt_Birthday.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // cb_Sex
            // 
            this.cb_Sex.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem4.FormatStyle.Alpha = 0;
            uiComboBoxItem4.Text = "男";
            uiComboBoxItem5.FormatStyle.Alpha = 0;
            uiComboBoxItem5.Text = "女";
            uiComboBoxItem6.FormatStyle.Alpha = 0;
            uiComboBoxItem6.Text = "未知";
            this.cb_Sex.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem4,
            uiComboBoxItem5,
            uiComboBoxItem6});
            this.cb_Sex.Location = new System.Drawing.Point(392, 15);
            this.cb_Sex.Name = "cb_Sex";
            this.cb_Sex.SelectedIndex = 2;
            this.cb_Sex.Size = new System.Drawing.Size(64, 22);
            this.cb_Sex.TabIndex = 2;
            this.cb_Sex.Text = "未知";
            this.cb_Sex.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(462, 135);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 17);
            this.label16.TabIndex = 156;
            this.label16.Text = "顾客级别：";
            // 
            // tb_Name
            // 
            this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Name.BackColor = System.Drawing.Color.Lavender;
            this.tb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Name.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_Name.Location = new System.Drawing.Point(256, 15);
            this.tb_Name.MaxLength = 10;
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.Size = new System.Drawing.Size(80, 21);
            this.tb_Name.TabIndex = 1;
            this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Number
            // 
            this.tb_Number.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Number.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Number.BackColor = System.Drawing.Color.Lavender;
            this.tb_Number.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Number.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_Number.Location = new System.Drawing.Point(80, 15);
            this.tb_Number.MaxLength = 12;
            this.tb_Number.Name = "tb_Number";
            this.tb_Number.Size = new System.Drawing.Size(96, 21);
            this.tb_Number.TabIndex = 0;
            this.tb_Number.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(192, 17);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(66, 17);
            this.label17.TabIndex = 33;
            this.label17.Text = "顾客姓名：";
            // 
            // tb_Telephone
            // 
            this.tb_Telephone.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Telephone.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Telephone.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Telephone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Telephone.Location = new System.Drawing.Point(80, 44);
            this.tb_Telephone.Name = "tb_Telephone";
            this.tb_Telephone.Size = new System.Drawing.Size(168, 21);
            this.tb_Telephone.TabIndex = 4;
            this.tb_Telephone.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Telephone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_MobilePhone
            // 
            this.tb_MobilePhone.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_MobilePhone.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_MobilePhone.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_MobilePhone.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_MobilePhone.Location = new System.Drawing.Point(312, 42);
            this.tb_MobilePhone.Name = "tb_MobilePhone";
            this.tb_MobilePhone.Size = new System.Drawing.Size(144, 21);
            this.tb_MobilePhone.TabIndex = 5;
            this.tb_MobilePhone.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_MobilePhone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(248, 46);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(66, 17);
            this.label19.TabIndex = 60;
            this.label19.Text = "手机号码：";
            // 
            // tb_CertificateNumber
            // 
            this.tb_CertificateNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_CertificateNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_CertificateNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_CertificateNumber.Location = new System.Drawing.Point(528, 15);
            this.tb_CertificateNumber.Name = "tb_CertificateNumber";
            this.tb_CertificateNumber.Size = new System.Drawing.Size(112, 21);
            this.tb_CertificateNumber.TabIndex = 3;
            this.tb_CertificateNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_CertificateNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Company
            // 
            this.tb_Company.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Company.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Company.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Company.Location = new System.Drawing.Point(528, 102);
            this.tb_Company.Name = "tb_Company";
            this.tb_Company.Size = new System.Drawing.Size(104, 21);
            this.tb_Company.TabIndex = 10;
            this.tb_Company.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Company.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(462, 105);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(66, 17);
            this.label20.TabIndex = 150;
            this.label20.Text = "所在单位：";
            // 
            // tb_Address
            // 
            this.tb_Address.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Address.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Address.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Address.Location = new System.Drawing.Point(80, 73);
            this.tb_Address.Name = "tb_Address";
            this.tb_Address.Size = new System.Drawing.Size(376, 21);
            this.tb_Address.TabIndex = 7;
            this.tb_Address.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Address.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(462, 46);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(72, 18);
            this.label28.TabIndex = 31;
            this.label28.Text = "开户日期：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(14, 17);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 17);
            this.label22.TabIndex = 32;
            this.label22.Text = "顾客编号：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(15, 46);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(66, 17);
            this.label24.TabIndex = 44;
            this.label24.Text = "固定电话：";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(474, 17);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, 17);
            this.label25.TabIndex = 148;
            this.label25.Text = "证件号：";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(14, 75);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(66, 17);
            this.label26.TabIndex = 43;
            this.label26.Text = "联系地址：";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(344, 17);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(49, 18);
            this.label30.TabIndex = 55;
            this.label30.Text = "性 别：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(32, 135);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(48, 17);
            this.label31.TabIndex = 165;
            this.label31.Text = "生 日：";
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Memo.Location = new System.Drawing.Point(80, 189);
            this.tb_Memo.MaxLength = 200;
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(376, 42);
            this.tb_Memo.TabIndex = 20;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.BackColor = System.Drawing.Color.Transparent;
            this.label32.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label32.Location = new System.Drawing.Point(32, 189);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(48, 17);
            this.label32.TabIndex = 45;
            this.label32.Text = "备 注：";
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout1.LayoutString = "<GridEXLayoutData><RootTable><Caption>MemberInfor</Caption><Columns Collection=\"true\">" +
    "<Column0 ID=\"顾客编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><PrintMode>PrintAlways</PrintMode><Position>0</Position><Width>53</Width></Column0>" +
    "<Column1 ID=\"顾客姓名\"><Caption>姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><PrintMode>PrintAlways</PrintMode><Position>1</Position><Width>58</Width></Column1>" +
    "<Column2 ID=\"证件号\"><Caption>证件号</Caption><DataMember>证件号</DataMember><Key>证件号</Key><PrintMode>PrintAlways</PrintMode><Position>2</Position><Width>121</Width></Column2>" +
    "<Column3 ID=\"固定电话\"><Caption>固定电话</Caption><DataMember>固定电话</DataMember><Key>固定电话</Key><PrintMode>PrintAlways</PrintMode><Position>3</Position><Width>79</Width></Column3>" +
    "<Column4 ID=\"手机号码\"><Caption>手机号码</Caption><DataMember>手机号码</DataMember><Key>手机号码</Key><PrintMode>PrintAlways</PrintMode><Position>4</Position></Column4>" +
    "<Column5 ID=\"生日\"><Caption>生日</Caption><DataMember>生日</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>生日</Key><PrintMode>PrintAlways</PrintMode><Position>5</Position><Width>83</Width></Column5>" +
    "<Column6 ID=\"顾客性别\"><Caption>性别</Caption><DataMember>顾客性别</DataMember><Key>顾客性别</Key><PrintMode>PrintAlways</PrintMode><Position>6</Position><Width>38</Width></Column6>" +
    "<Column7 ID=\"联系地址\"><Caption>联系地址</Caption><DataMember>联系地址</DataMember><Key>联系地址</Key><PrintMode>PrintAlways</PrintMode><Position>7</Position><Width>138</Width></Column7>" +
    "<Column8 ID=\"电子邮件\"><Caption>电子邮件</Caption><DataMember>电子邮件</DataMember><Key>电子邮件</Key><PrintMode>PrintNever</PrintMode><Position>8</Position><Width>80</Width></Column8>" +
    "<Column9 ID=\"介绍人\"><Caption>介绍人</Caption><DataMember>介绍人</DataMember><Key>介绍人</Key><Position>9</Position><Width>56</Width></Column9>" +
    "<Column10 ID=\"拼音码\"><Caption>拼音码</Caption><DataMember>拼音码</DataMember><Key>拼音码</Key><PrintMode>PrintNever</PrintMode><Position>10</Position><Width>54</Width></Column10>" +
    "<Column11 ID=\"邮政编码\"><Caption>邮政编码</Caption><DataMember>邮政编码</DataMember><Key>邮政编码</Key><PrintMode>PrintNever</PrintMode><Position>11</Position></Column11>" +
    "<Column12 ID=\"开户日期\"><Caption>开户日期</Caption><DataMember>开户日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>开户日期</Key><PrintMode>PrintNever</PrintMode><Position>12</Position></Column12>" +
    "<Column13 ID=\"顾客级别\"><Caption>级别</Caption><DataMember>顾客级别</DataMember><Key>顾客级别</Key><PrintMode>PrintNever</PrintMode><Position>13</Position><Width>77</Width></Column13>" +
    "<Column14 ID=\"所在单位\"><Caption>所在单位</Caption><DataMember>所在单位</DataMember><Key>所在单位</Key><PrintMode>PrintNever</PrintMode><Position>14</Position></Column14>" +
    "<Column15 ID=\"有无子女\"><Caption>有无子女</Caption><DataMember>有无子女</DataMember><Key>有无子女</Key><PrintMode>PrintNever</PrintMode><Position>15</Position></Column15>" +
    "<Column16 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><PrintMode>PrintNever</PrintMode><Position>16</Position></Column16>" +
    "</Columns><GroupCondition ID=\"\" /><Key>MemberInfor</Key></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout1;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEX1.FilterRowInfoText = "输入查询条件";
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(1000, 400);
            this.gridEX1.TabIndex = 168;
            this.gridEX1.TabStop = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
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
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 640);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(1000, 42);
            this.uiGroupBox1.TabIndex = 2;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExport.Location = new System.Drawing.Point(104, 9);
            this.btnExport.Name = "btnExport";
            this.btnExport.ShowFocusRectangle = false;
            this.btnExport.Size = new System.Drawing.Size(88, 27);
            this.btnExport.TabIndex = 0;
            this.btnExport.Text = "导 出";
            this.btnExport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(448, 9);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 27);
            this.btnDelete.TabIndex = 3;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(336, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 27);
            this.btnSave.TabIndex = 2;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // btnNew
            // 
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
            this.btnNew.Location = new System.Drawing.Point(216, 9);
            this.btnNew.Name = "btnNew";
            this.btnNew.ShowFocusRectangle = false;
            this.btnNew.Size = new System.Drawing.Size(96, 27);
            this.btnNew.TabIndex = 1;
            this.btnNew.Text = "新 增(&A)";
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnNew.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(568, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 27);
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.btnBeginEnroll);
            this.uiGroupBox2.Controls.Add(this.btnCapturePre);
            this.uiGroupBox2.Controls.Add(this.btnCameraPre);
            this.uiGroupBox2.Controls.Add(this.cbSms);
            this.uiGroupBox2.Controls.Add(this.mcc_MemberInfor);
            this.uiGroupBox2.Controls.Add(this.label29);
            this.uiGroupBox2.Controls.Add(this.mcc_ServiceBeautician);
            this.uiGroupBox2.Controls.Add(this.lbS1);
            this.uiGroupBox2.Controls.Add(this.tb_Name);
            this.uiGroupBox2.Controls.Add(this.cb_Sex);
            this.uiGroupBox2.Controls.Add(this.dt_Birthday);
            this.uiGroupBox2.Controls.Add(this.ucb_YL);
            this.uiGroupBox2.Controls.Add(this.tb_Memo);
            this.uiGroupBox2.Controls.Add(this.dt_RegisterDate);
            this.uiGroupBox2.Controls.Add(this.cb_Child);
            this.uiGroupBox2.Controls.Add(this.label3);
            this.uiGroupBox2.Controls.Add(this.tb_Email);
            this.uiGroupBox2.Controls.Add(this.tb_PostNumber);
            this.uiGroupBox2.Controls.Add(this.mcc_MemberClass);
            this.uiGroupBox2.Controls.Add(this.label30);
            this.uiGroupBox2.Controls.Add(this.tb_Address);
            this.uiGroupBox2.Controls.Add(this.tb_Company);
            this.uiGroupBox2.Controls.Add(this.tb_CertificateNumber);
            this.uiGroupBox2.Controls.Add(this.tb_MobilePhone);
            this.uiGroupBox2.Controls.Add(this.tb_Telephone);
            this.uiGroupBox2.Controls.Add(this.label17);
            this.uiGroupBox2.Controls.Add(this.tb_Number);
            this.uiGroupBox2.Controls.Add(this.label16);
            this.uiGroupBox2.Controls.Add(this.label1);
            this.uiGroupBox2.Controls.Add(this.label25);
            this.uiGroupBox2.Controls.Add(this.label28);
            this.uiGroupBox2.Controls.Add(this.label20);
            this.uiGroupBox2.Controls.Add(this.label31);
            this.uiGroupBox2.Controls.Add(this.label32);
            this.uiGroupBox2.Controls.Add(this.label2);
            this.uiGroupBox2.Controls.Add(this.label26);
            this.uiGroupBox2.Controls.Add(this.label24);
            this.uiGroupBox2.Controls.Add(this.label22);
            this.uiGroupBox2.Controls.Add(this.label19);
            this.uiGroupBox2.Controls.Add(this.cb_PhotoPre);
            this.uiGroupBox2.Controls.Add(this.pictureBox1);
            this.uiGroupBox2.Controls.Add(this.tb_ZW);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(1000, 240);
            this.uiGroupBox2.TabIndex = 0;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnBeginEnroll
            // 
            this.btnBeginEnroll.ImageSize = new System.Drawing.Size(20, 20);
            this.btnBeginEnroll.Location = new System.Drawing.Point(528, 189);
            this.btnBeginEnroll.Name = "btnBeginEnroll";
            this.btnBeginEnroll.ShowFocusRectangle = false;
            this.btnBeginEnroll.Size = new System.Drawing.Size(104, 42);
            this.btnBeginEnroll.TabIndex = 489;
            this.btnBeginEnroll.Text = "指纹采集";
            this.btnBeginEnroll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnBeginEnroll.Click += new System.EventHandler(this.btnBeginEnroll_Click);
            // 
            // btnCapturePre
            // 
            this.btnCapturePre.ImageSize = new System.Drawing.Size(20, 20);
            this.btnCapturePre.Location = new System.Drawing.Point(712, 192);
            this.btnCapturePre.Name = "btnCapturePre";
            this.btnCapturePre.ShowFocusRectangle = false;
            this.btnCapturePre.Size = new System.Drawing.Size(64, 40);
            this.btnCapturePre.TabIndex = 487;
            this.btnCapturePre.Text = "抓图";
            this.btnCapturePre.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCapturePre.Click += new System.EventHandler(this.btnCapturePre_Click);
            // 
            // btnCameraPre
            // 
            this.btnCameraPre.ImageSize = new System.Drawing.Size(20, 20);
            this.btnCameraPre.Location = new System.Drawing.Point(648, 192);
            this.btnCameraPre.Name = "btnCameraPre";
            this.btnCameraPre.ShowFocusRectangle = false;
            this.btnCameraPre.Size = new System.Drawing.Size(64, 40);
            this.btnCameraPre.TabIndex = 486;
            this.btnCameraPre.Text = "预览";
            this.btnCameraPre.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCameraPre.Click += new System.EventHandler(this.btnCameraPre_Click);
            // 
            // cbSms
            // 
            this.cbSms.Location = new System.Drawing.Point(184, 157);
            this.cbSms.Name = "cbSms";
            this.cbSms.Size = new System.Drawing.Size(96, 25);
            this.cbSms.TabIndex = 18;
            this.cbSms.Text = "是否短信提醒";
            this.cbSms.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // mcc_MemberInfor
            // 
            this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\">" +
    "<Column0 ID=\"拼音码\"><Caption>拼音码</Caption><DataMember>拼音码</DataMember><Key>拼音码</Key><Position>0</Position><Width>70</Width></Column0>" +
    "<Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>1</Position><Width>70</Width></Column1>" +
    "<Column2 ID=\"顾客编号\"><Caption>顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>2</Position><Width>70</Width></Column2>" +
    "</Columns><GroupCondition ID=\"\" /><PreviewRow>True</PreviewRow><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys></RootTable>" +
    "<WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection>" +
    "<DisplayMember>顾客姓名</DisplayMember><ValueMember>顾客编号</ValueMember></GridEXLayoutData>";
            this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
            this.mcc_MemberInfor.DisplayMember = "顾客姓名";
            this.mcc_MemberInfor.Location = new System.Drawing.Point(80, 160);
            this.mcc_MemberInfor.Name = "mcc_MemberInfor";
            this.mcc_MemberInfor.Size = new System.Drawing.Size(96, 22);
            this.mcc_MemberInfor.TabIndex = 17;
            this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_MemberInfor.ValueMember = "顾客编号";
            this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.Location = new System.Drawing.Point(26, 163);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(54, 17);
            this.label29.TabIndex = 485;
            this.label29.Text = "介绍人：";
            // 
            // mcc_ServiceBeautician
            // 
            this.mcc_ServiceBeautician.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_ServiceBeautician.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_ServiceBeautician.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_ServiceBeautician_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\">" +
    "<Column0 ID=\"员工编号\"><Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position>0</Position><Width>60</Width></Column0>" +
    "<Column1 ID=\"员工姓名\"><Caption>姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1>" +
    "<Column2 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>2</Position><Visible>False</Visible></Column2>" +
    "</Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>2</ColIndex><GroupPrefix /><HeaderCaption /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable>" +
    "<WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection>" +
    "<DisplayMember>员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
            this.mcc_ServiceBeautician.DesignTimeLayout = mcc_ServiceBeautician_DesignTimeLayout;
            this.mcc_ServiceBeautician.DisplayMember = "员工姓名";
            this.mcc_ServiceBeautician.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.mcc_ServiceBeautician.Location = new System.Drawing.Point(528, 160);
            this.mcc_ServiceBeautician.Name = "mcc_ServiceBeautician";
            this.mcc_ServiceBeautician.Size = new System.Drawing.Size(104, 22);
            this.mcc_ServiceBeautician.TabIndex = 19;
            this.mcc_ServiceBeautician.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_ServiceBeautician.ValueMember = "员工编号";
            this.mcc_ServiceBeautician.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // lbS1
            // 
            this.lbS1.AutoSize = true;
            this.lbS1.BackColor = System.Drawing.Color.Transparent;
            this.lbS1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbS1.Location = new System.Drawing.Point(480, 163);
            this.lbS1.Name = "lbS1";
            this.lbS1.Size = new System.Drawing.Size(48, 17);
            this.lbS1.TabIndex = 481;
            this.lbS1.Text = "顾 问：";
            this.lbS1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cb_PhotoPre
            // 
            this.cb_PhotoPre.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.cb_PhotoPre.Location = new System.Drawing.Point(640, 0);
            this.cb_PhotoPre.Name = "cb_PhotoPre";
            this.cb_PhotoPre.Size = new System.Drawing.Size(355, 288);
            this.cb_PhotoPre.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.cb_PhotoPre.TabIndex = 488;
            this.cb_PhotoPre.TabStop = false;
            this.cb_PhotoPre.Visible = false;
            // 
            // tb_ZW
            // 
            this.tb_ZW.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ZW.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ZW.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_ZW.Location = new System.Drawing.Point(552, 189);
            this.tb_ZW.Multiline = true;
            this.tb_ZW.Name = "tb_ZW";
            this.tb_ZW.Size = new System.Drawing.Size(80, 34);
            this.tb_ZW.TabIndex = 490;
            this.tb_ZW.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ZW.Visible = false;
            this.tb_ZW.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.gridEX1);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 240);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(1000, 400);
            this.uiGroupBox3.TabIndex = 180;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // fmMemberInforSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(1000, 682);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmMemberInforSetting";
            this.Text = "fmMemberInforBrowse";
            this.Load += new System.EventHandler(this.fmMemberInforSetting_Load);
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

        /// <summary>
        /// Load binds the data sources before calling dataRefresh, which must run before any
        /// handler touches myBind.
        /// </summary>
        private void fmMemberInforSetting_Load(object sender, System.EventArgs e  )
        {
            // The referrer combo and the grid both read csBasicConfig.dtMemberInfor.
            mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;
            ml.userEnter(csBasicConfig.fmMemberInforSetting_Text);
            this.Text = csBasicConfig.fmMemberInforSetting_Text ;
            mcc_ServiceBeautician.DataSource = csBasicConfig.dtEmployeeInfor;
            dataRefresh();
            // When the character at index 47 of the power string is "0", the phone column is
            // hidden. The user can still see the number in the edit box after selecting a row.
            if (csBasicConfig.strUserPower.Substring(47,1)=="0")
                gridEX1.Tables["MemberInfor"].Columns["手机号码"].Visible =false; 

        }

        /// <summary>
        /// 数据刷新
        /// </summary>
        private void dataRefresh()
        {
            // The table is shared by reference, not copied.
            myDataTable = csBasicConfig.dtMemberInfor;
            gridEX1.DataSource = myDataTable;
            myBind = this.BindingContext[myDataTable ] ;
            tb_Number.Text = "" ;
            // New entries default to SMS reminders on.
            cbSms.Checked = true;
            mcc_MemberInfor.Value = null;
            tb_Number.Enabled =true;
            tb_Name.Text = "";
            tb_CertificateNumber.Text ="";
            tb_Telephone.Text = "";
            tb_MobilePhone.Text = "";
            tb_Address.Text = "";
            tb_Email.Text = "";
            tb_PostNumber.Text = "";
            tb_Company.Text = "";
            ucb_YL.Checked = false;
            dt_RegisterDate.Value = DateTime.Now;
            // The default birthday is today minus 20 years plus one month.
            dt_Birthday .Value =DateTime .Now .AddYears (-20).AddMonths (1);
            mcc_MemberClass.Text = "未知";
            tb_Memo.Text = "";
            pictureBox1.Image =null;
            

            // isNew = 1 makes the next Save insert a row, not update one.
            isNew = 1;
            tb_ZW.Text = "";
        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // Logs the exit under the form's title before closing.
            ml.userOut(csBasicConfig.fmMemberInforSetting_Text);
            this.Close();
        }

        private void btn_Delete_Click(object sender, System.EventArgs e)
        {
            //若登陆者具有删除此表记录的权限，则按照序号删除当前显在界面上的数据
            if (csBasicConfig.strUserPower.Substring(15, 1) == "1")
            {
                // Position is -1 when the table has no current row, and then the delete does
                // nothing.
                if (myBind.Position >= 0)
                {
                    //检验如果有相应的卡封闭，则提示用户先删除卡
                    string str = " Select * From ConsumptionCardInfor Where 顾客编号 ='" + myDataTable.Rows[myBind.Position]["顾客编号"].ToString().Replace("'", "''") + "'";
                    // Any row in ConsumptionCardInfor for this member blocks the delete; the
                    // message shows the first card number found.
                    DataTable dt = dBo.ExecSQLQuery(str);
                    if (dt.Rows.Count > 0)
                    {
                        new MyMessageBox("无法删除", "该顾客有正在使用的消费卡[" + dt.Rows[0]["卡号"].ToString() + "]，请先删除卡！").ShowDialog();
                        return;
                    }

                    MyMessageBox md = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", 1);
                    md.ShowDialog();
                    // A result of 1 means the user confirmed.
                    if (md.result == 1)
                    {
                        string strLog = "顾客资料删除：";
                        strLog = strLog + "顾客编号[" + myDataTable.Rows[myBind.Position]["顾客编号"].ToString() + "]，";
                        strLog = strLog + "顾客姓名[" + myDataTable.Rows[myBind.Position]["顾客姓名"].ToString() + "]，";
                        strLog = strLog + "手机号码[" + myDataTable.Rows[myBind.Position]["手机号码"].ToString() + "]";
                        // Delete only marks the row, and UpdateDataSource then sends the delete to
                        // the database. The log text is built first because the row's values can
                        // no longer be read once it is deleted.
                        myDataTable.Rows[myBind.Position].Delete();
                        dBo.UpdateDataSource(myDataTable, strUpdateSql);
                        ml.userOperate(strLog);
                        // Resets the form to new-entry mode after the row is removed.
                        dataRefresh();
                    }
                }
            }
        }
        /// <summary>
        /// 数据有效性校验
        /// </summary>
        /// <returns></returns>
        private int dataValidate()
        {
            // Returns 0 after a message and focuses the first empty field, checking the number
            // before the name. It returns 1 only when neither is empty.
            if ("" == tb_Number.Text  )
            {
                MyMessageBox md1 = new MyMessageBox("请重新输入顾客编号！");
                md1.ShowDialog();
                tb_Number.Focus();
                return 0;
            }
            if ("" == tb_Name.Text )
            {
                MyMessageBox md1 = new MyMessageBox("请重新输入顾客姓名！");
                md1.ShowDialog();
                tb_Name.Focus();
                return 0;
            }
            return 1;
        }

        /// <summary>
        /// Adding is just a form reset; no row is created until Save.
        /// </summary>
        private void btn_Add_Click(object sender, System.EventArgs e)
        {
           dataRefresh();
            tb_Number.Focus();
        }

        /// <summary>
        /// 保存记录
        /// </summary>
        private void btn_Modify_Click(object sender, System.EventArgs e)
        {
            // Without authorization, saving stops once the MemberInfor row count exceeds
            // csBasicConfig.iMaxMember, and a notifier is shown.
            if (!csBasicConfig.isAuthor && (ml.getDataCount("MemberInfor") > csBasicConfig.iMaxMember))
            {
                //提示需要申请正式作者
                ml.ShowTaskbarNotifier();
                return;
            }
            if (dataValidate() == 1)
            {

                // The duplicate-number check applies only to inserts. During an edit the number
                // box is disabled, so the key cannot change.
                if (ml.isValueExistInTable("MemberInfor", "顾客编号", tb_Number.Text.Trim()) && isNew == 1)//若本次操作为新增数据且该编号已经有数据存储（该编号重复）
                {

                    MyMessageBox md3 = new MyMessageBox("您输入的编号已经存在!");
                    md3.ShowDialog();
                    tb_Number.Focus();
                    return;
                }

                // A detached snapshot is taken before any change so it can be restored if the
                // write fails.
                DataTable dt1 = myDataTable.Copy();
                if (isNew == 1)
                {
                    // A new row starts 累计消费金额 and 积分 at 0. Edits skip this, so accumulated values
                    // are kept.
                    myDataRow = myDataTable.NewRow();
                    myDataRow["累计消费金额"] = 0;
                    myDataRow["积分"] = 0;
                }
                //修改了顾客姓名则将相关表中顾客姓名的字段修改为当前的顾客姓名
                if (isNew == 0 && myDataRow["顾客姓名"].ToString() != tb_Name.Text.Trim())
                {
                    // Runs before the member row itself is written. The old name is still in
                    // myDataRow at this point, so the log can show both names.
                    string strLog = "顾客名称修改：";
                    strLog = strLog + "顾客编号[" + myDataRow["顾客编号"].ToString() + "]，";
                    strLog = strLog + "原顾客姓名[" + myDataRow["顾客姓名"].ToString() + "]，";
                    strLog = strLog + "新顾客姓名[" + tb_Name.Text.Trim() + "]，";
                    strLog = strLog + "手机号码[" + myDataTable.Rows[myBind.Position]["手机号码"].ToString() + "]";
                    ml.userOperate(strLog);
                    this.UpdateAllMemberName(myDataRow["顾客编号"].ToString(), tb_Name.Text.Trim());
                }


                myDataRow["顾客编号"] = tb_Number.Text.Trim();
                myDataRow["顾客姓名"] = tb_Name.Text.Trim();
                // Stores the referrer's 顾客编号, which is the combo's ValueMember, or an empty string
                // when none is chosen.
                if ( mcc_MemberInfor .Value != null)
                    myDataRow["介绍人"] =( mcc_MemberInfor .Value).ToString ();
                else
                    myDataRow["介绍人"] = "";
                // Recomputed from the trimmed name on every save, so it follows name changes.
                myDataRow["拼音码"] = ml.GetFirstLetter(tb_Name.Text.Trim());
                // Stored as the strings "1"/"0"; gridEX1_MouseUp compares the value against "1"
                // when reading it back.
                if (cbSms.Checked)
                    myDataRow["是否提醒"] = "1";
                else
                    myDataRow["是否提醒"] ="0";
                myDataRow["证件号"] = tb_CertificateNumber.Text.Trim();
                myDataRow["顾客级别"] = mcc_MemberClass.Text;
                myDataRow["电子邮件"] = tb_Email.Text.Trim();
                myDataRow["顾客性别"] = cb_Sex.Text;
                myDataRow["固定电话"] = tb_Telephone.Text.Trim ();
                myDataRow["手机号码"] = tb_MobilePhone.Text.Trim ();
                myDataRow["联系地址"] = tb_Address.Text;
                myDataRow["邮政编码"] = tb_PostNumber.Text;
                myDataRow["所在单位"] = tb_Company.Text;
                myDataRow["阴历"] = ucb_YL.Checked;
                // Both dates are stored from the controls' displayed Text, not from their DateTime
                // values.
                myDataRow["开户日期"] = dt_RegisterDate.Text;
                myDataRow["生日"] = dt_Birthday.Text;
                myDataRow["有无子女"] = cb_Child.Text;
                myDataRow["备注"] = tb_Memo.Text;
                myDataRow["美容顾问"] = mcc_ServiceBeautician.Text;
                myDataRow["更新"] = 0;
                myDataRow["指纹1"] = tb_ZW.Text;
                // The image is encoded as JPEG into memory. If encoding throws, the exception is
                // discarded and 照片 keeps its previous value.
                MemoryStream ms = new MemoryStream();
                // With no image, the 照片 column is set to DBNull, which gridEX1_MouseUp later
                // treats as no photo.
                if (pictureBox1.Image != null)
                {
                    try
                    {
                        pictureBox1.Image.Save(ms, ImageFormat.Jpeg);
                        byte[] imgBytesIn = ms.ToArray();
                        myDataRow["照片"] = imgBytesIn;
                    }
                    catch (Exception ee)
                    {
                        ee.ToString();
                    }
                }
                else
                    myDataRow["照片"] = System.DBNull.Value;
                // Edits already changed a row inside the table; only a new row needs adding.
                if (isNew == 1)
                    myDataTable.Rows.Add(myDataRow);
                // A return value above 0 counts as success.
                if (dBo.UpdateDataSource(myDataTable, strUpdateSql) > 0)
                {
                    // This branch does not call dataRefresh, so the controls keep the saved values
                    // and isNew stays 1. Saving again with the same number therefore stops at the
                    // duplicate check.
                    if (isNew == 1)
                    {
                        MyMessageBox md = new MyMessageBox("顾客资料已经保存", "是否给顾客发卡，是点确定，否选取消？", 1);
                        md.ShowDialog();
                        if (md.result == 1)
                            fatherForm.openCardRegister(tb_Number.Text);//开卡
                    }
                    else
                    {
                        MyMessageBox md = new MyMessageBox("您输入的数据已经保存");
                        md.ShowDialog();
                        this.dataRefresh();
                    }
                }
                else
                {
                    MyMessageBox md = new MyMessageBox("数据保存失败！");
                    md.ShowDialog();
                    // On failure, both this form and csBasicConfig point to a copy of the pre-save
                    // snapshot, and the form closes.
                    myDataTable = dt1.Copy();
                    csBasicConfig.dtMemberInfor = myDataTable;
                    this.Close();
                }
            }
        }

        /// <summary>
        /// 将顾客名称全部修改
        /// </summary>
        /// <param name="strNumber"></param>
        /// <param name="strName"></param>
        private void UpdateAllMemberName(string strNumber, string strName)
        {
            // Collects one UPDATE per related table that stores 顾客姓名 beside 顾客编号, nine in all.
            ArrayList arrSql = new ArrayList();
            string str = null;
            // Single quotes are doubled so the values stay inside the SQL string literals; for
            // example x'y becomes x''y. Null becomes an empty string.
            strName = (strName ?? "").Replace("'", "''");
            strNumber = (strNumber ?? "").Replace("'", "''");

            str = "Update ConsumptionCardInfor Set 顾客姓名 ='";
            str = str + strName + "' Where 顾客编号 ='";
            str = str + strNumber + "'";
            arrSql.Add(str);

            str = "Update CardPointConsumption Set 顾客姓名 ='";
            str = str + strName + "' Where 顾客编号 ='";
            str = str + strNumber + "'";
            arrSql.Add(str);

            str = "Update ConsumptionCardFill Set 顾客姓名 ='";
            str = str + strName + "' Where 顾客编号 ='";
            str = str + strNumber + "'";
            arrSql.Add(str);

            str = "Update DyeHairRecord Set 顾客姓名 ='";
            str = str + strName + "' Where 顾客编号 ='";
            str = str + strNumber + "'";
            arrSql.Add(str);

            str = "Update WarmHairRecord Set 顾客姓名 ='";
            str = str + strName + "' Where 顾客编号 ='";
            str = str + strNumber + "'";
            arrSql.Add(str);

            str = "Update MemberBooking Set 顾客姓名 ='";
            str = str + strName + "' Where 顾客编号 ='";
            str = str + strNumber + "'";
            arrSql.Add(str);

            str = "Update MemberCareInfor Set 顾客姓名 ='";
            str = str + strName + "' Where 顾客编号 ='";
            str = str + strNumber + "'";
            arrSql.Add(str);

            str = "Update MemberCareSuggestion Set 顾客姓名 ='";
            str = str + strName + "' Where 顾客编号 ='";
            str = str + strNumber + "'";
            arrSql.Add(str);

            str = "Update ShortMoneyTable Set 顾客姓名 ='";
            str = str + strName + "' Where 顾客编号 ='";
            str = str + strNumber + "'";
            arrSql.Add(str);

            // All nine statements go to TransExecute together; its result is turned into a string
            // and then discarded.
            dBo.TransExecute(arrSql).ToString();
        }

        /// <summary>
        /// DataGrid的MouseUp事件响应函数 显示当前行的记录
        /// </summary>
        private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Loads the current binding row into the controls and switches the form to edit mode.
            if (myBind.Position > -1)
            {
                isNew = 0;
                myDataRow = myDataTable.Rows[myBind.Position];
                // The number is locked while editing because it is the key that related tables and
                // the delete check match on.
                tb_Number.Enabled = false;
                tb_Number.Text = myDataRow["顾客编号"].ToString();
                tb_Name.Text = myDataRow["顾客姓名"].ToString();
                // Sets the referrer by its number; the combo shows the matching name.
                mcc_MemberInfor.Value = myDataRow["介绍人"].ToString ();
                if (myDataRow["是否提醒"].ToString() == "1")
                    cbSms.Checked = true;
                else
                    cbSms.Checked = false;
                tb_CertificateNumber.Text = myDataRow["证件号"].ToString();
                mcc_MemberClass.Text = myDataRow["顾客级别"].ToString();
                tb_Email.Text = myDataRow["电子邮件"].ToString();
                cb_Sex.Text = myDataRow["顾客性别"].ToString();
                tb_Telephone.Text = myDataRow["固定电话"].ToString();
                tb_MobilePhone.Text = myDataRow["手机号码"].ToString();
                tb_Address.Text = myDataRow["联系地址"].ToString();
                tb_PostNumber.Text = myDataRow["邮政编码"].ToString();
                tb_Company.Text = myDataRow["所在单位"].ToString();
                ucb_YL.Checked = Convert.ToBoolean(myDataRow["阴历"]);
                dt_RegisterDate.Text = myDataRow["开户日期"].ToString();
                dt_Birthday.Text = myDataRow["生日"].ToString();
                cb_Child.Text = myDataRow["有无子女"].ToString();
                mcc_ServiceBeautician.Text = myDataRow["美容顾问"].ToString();

                // ToString of a byte[] cell gives its type name "System.Byte[]" (13 characters),
                // while DBNull gives "", so a length above 10 separates a stored photo from an
                // empty one.
                if (myDataRow["照片"].ToString().Length > 10)
                {
                    byte[] imgBytesOut = new byte[0];
                    imgBytesOut = (byte[])myDataRow["照片"];
                    int iLength = 0;
                    //得到数据的长度 
                    iLength = imgBytesOut.GetUpperBound(0);
                    //将非压缩的数据流读入到Fs 
                    System.IO.MemoryStream ms = new MemoryStream(imgBytesOut, true);
                    ms.Write(imgBytesOut, 0, iLength);
                    System.Drawing.Bitmap bm;
                    // The outer Bitmap copies the decoded image, so the stream can be closed on
                    // the next line without breaking the picture.
                    bm = new Bitmap(new Bitmap(ms));
                    ms.Close();

                    // Shrinks only when both sides exceed the box (355×288). For example, 800×600
                    // becomes a 355×288 copy, but 400×200 is kept because only its width is
                    // larger.
                    if (bm.Width > pictureBox1.Size.Width && bm.Height > pictureBox1.Size.Height)//原始图片大小超过规定的大小，则进行缩小
                    {
                        Bitmap bNew = new Bitmap(bm, new Size(pictureBox1.Size.Width, pictureBox1.Size.Height));
                        pictureBox1.Image = bNew;
                    }
                    else
                        pictureBox1.Image = bm;
                }
                else
                    pictureBox1.Image = null;

                tb_Memo.Text = myDataRow["备注"].ToString();
            }

        }

        /// <summary>
        /// 显示照片
        /// </summary>
        private void pictureBox1_Click(object sender, System.EventArgs e)
        {
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "照片文件 ( jpg jpeg )|*.jpg;*.jpeg";
            // Cancelling the dialog clears the current photo instead of keeping it.
            if (fd.ShowDialog() == DialogResult.OK)
            {
                FileInfo fileStr = new FileInfo(fd.FileName);
                Bitmap bm1 = new Bitmap(fileStr.OpenRead());
                // Uses the same rule as gridEX1_MouseUp: the image is shrunk to the box only when
                // it is larger in both width and height.
                if (bm1.Width > pictureBox1.Size.Width && bm1.Height > pictureBox1.Size.Height)//原始图片大小超过规定的大小，则进行缩小
                {
                    Bitmap bNew = new Bitmap(bm1, new Size(pictureBox1.Size.Width, pictureBox1.Size.Height));
                    pictureBox1.Image = bNew;
                }
                else
                    pictureBox1.Image = bm1;
            }
            else
            {
                pictureBox1.Image = null;
            }
            fd.Dispose();
        }

        private void btn_MemberClass_Click(object sender, System.EventArgs e)
        {
            // Asks the parent form to open the settings page for the 顾客级别 category.
            fatherForm.openOtherInforSetting("顾客级别");
        }

        private void mcc_MemberClass_DropDown(object sender, System.EventArgs e)
        {
            // Rebuilt on every drop-down from csBasicConfig.dtOtherInfor rows whose 类别 is 顾客级别, so
            // newly added levels appear without reopening the form.
            mcc_MemberClass.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='顾客级别'");
        }

        /// <summary>
        /// 将顾客资料导出
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {
            // Export requires the character at index 16 of the power string to be "1".
            if (csBasicConfig.strUserPower.Substring(16, 1) == "1")
            {
                string strFileName = "顾客资料";
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Title = "请输入要导出的文件名称，然后单击保存";
                saveFileDialog.FileName = strFileName;
                saveFileDialog.Filter = "Excel工作表(xls)|*.xls";
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    // Passes the table itself rather than the grid's current view, together with
                    // the path the user chose.
                    ml.Export(myDataTable, strFileName, saveFileDialog.FileName);
                    new MyMessageBox("数据已导出！").ShowDialog();
                }
            }
            else
            {
                new MyMessageBox("没有导出权限！").ShowDialog();
            }
        }

        private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicking the referrer combo opens a selection dialog; its callback, SelectMemberRow,
            // sets the value.
            fmMemberSelect ff = new fmMemberSelect();
            ff.eventSendItemInfor += new fmMemberSelect.SendItemInfor(SelectMemberRow);
            ff.ShowDialog(this);
        }
        private void SelectMemberRow(DataRow drItem)
        {
            // A null row clears the displayed text instead of setting a value.
            if (drItem != null)
                mcc_MemberInfor.Value = drItem["顾客编号"].ToString();
            else
                mcc_MemberInfor.Text = "";
        }


        private void btnCameraPre_Click(object sender, System.EventArgs e)
        {
            // The current photo is disposed so the preview surface, stacked over pictureBox1, is
            // what the user sees.
            if (pictureBox1.Image != null)
            {
                pictureBox1.Image.Dispose();
                pictureBox1.Image = null;
            }
            cb_PhotoPre.Visible = true;
            // The camera draws into cb_PhotoPre's window handle at pictureBox1's size.
            wcPre = new WebCamera(cb_PhotoPre.Handle, pictureBox1.Width, pictureBox1.Height );
            wcPre.StartWebCam();
        }

        private void btnCapturePre_Click(object sender, System.EventArgs e)
        {
            // Capturing without an active preview does nothing.
            if (wcPre == null)
                return;
            // The file name is a timestamp down to hundredths of a second. It is a relative path,
            // so the file lands in the current working directory.
            string filename = DateTime.Now.ToString("yyyyMMddHHmmssff") + ".bmp";
            wcPre.CaptureImage(filename);
            wcPre.CloseWebcam();
            // The camera is closed and released, so another capture needs a new preview first.
            wcPre = null;
            cb_PhotoPre.Visible = false;
            // Image.FromFile keeps the file open for as long as the image is in use.
            pictureBox1.Image = System.Drawing.Image.FromFile(filename);
        }

        /// <summary>
        /// 指纹采集
        /// </summary>
        private void btnBeginEnroll_Click(object sender, System.EventArgs e)
        {  
            // Enrollment needs a number and a name first, because a successful enrollment saves
            // the record immediately.
            if (dataValidate() == 1)
            {
                fmBeginEnroll ff = new fmBeginEnroll();
                ff.eventEndRoll += new fmBeginEnroll.EndRoll(SetFingerImage);
                ff.ShowDialog();
            }
        }
        private void SetFingerImage(string strZW)
        {
            tb_ZW.Text = strZW;
            // A non-empty fingerprint string triggers Save with null arguments, which is the same
            // path as pressing the Save button; an empty string changes nothing else.
            if (strZW.Length > 0)
                this.btn_Modify_Click(null, null);
           
        }

    }
}
