/*
 * Shows one customer's record as a borderless card. Construct the form, then call SetMemberInfor:
 * it finds the customer by number in the shared cache csBasicConfig.dtMemberInfor, fills the
 * read-only fields, and loads product and item purchase history into two grids through dBo. The
 * memo box and the 有无子女 box are not read-only, but only the memo is saved, and only by
 * btnSave_Click. That handler writes the memo to the database and mirrors it into the cache.
 * Escape or the close image closes the form.
 */
namespace elvetra
{
    using Janus.Windows.CalendarCombo;
    using Janus.Windows.EditControls;
    using TextAlignment = Janus.Windows.GridEX.TextAlignment;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class fmMemberRecord : fmBaseForm
    {
        private EditBox tb_Name;
        private CalendarCombo dt_Birthday;
        private UICheckBox ucb_YL;
        private CalendarCombo dt_RegisterDate;
        private Label label3;
        private EditBox tb_Email;
        private EditBox tb_PostNumber;
        private UIGroupBox uiGroupBox2;
        private Label lb_Caption;
        private EditBox tb_Memo;
        private Label label32;
        private Label lbClose;
        protected UIButton btnSave;
        private GridEX gridItem;
        private GridEX gridProduct;
        private Label label30;
        private EditBox tb_Address;
        private EditBox tb_Company;
        private EditBox tb_CertificateNumber;
        private EditBox tb_MobilePhone;
        private EditBox tb_Telephone;
        private Label label17;
        private EditBox tb_Number;
        private Label label16;
        private Label label1;
        private Label label25;
        private Label label28;
        private Label label20;
        private Label label31;
        private Label label2;
        private Label label26;
        private Label label24;
        private Label label22;
        private Label label19;
        private UIGroupBox uiGroupBox1;
        private EditBox tb_MemberClass;
        private EditBox tb_Child;
        private EditBox tb_Sex;
        private Label label4;
        /// <summary>
        /// Runs the SQL for both history grids and for the memo update.
        /// </summary>
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private System.ComponentModel.Container components = null;

        public fmMemberRecord() => this.InitializeComponent();

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ResourceManager resources = new ResourceManager(typeof(fmMemberRecord));
            GridEXLayout layout = new GridEXLayout();
            GridEXLayout layout2 = new GridEXLayout();
            this.tb_Name = new EditBox();
            this.dt_Birthday = new CalendarCombo();
            this.ucb_YL = new UICheckBox();
            this.dt_RegisterDate = new CalendarCombo();
            this.label3 = new Label();
            this.tb_Email = new EditBox();
            this.tb_PostNumber = new EditBox();
            this.label30 = new Label();
            this.tb_Address = new EditBox();
            this.tb_Company = new EditBox();
            this.tb_CertificateNumber = new EditBox();
            this.tb_MobilePhone = new EditBox();
            this.tb_Telephone = new EditBox();
            this.label17 = new Label();
            this.tb_Number = new EditBox();
            this.label16 = new Label();
            this.label1 = new Label();
            this.label25 = new Label();
            this.label28 = new Label();
            this.label20 = new Label();
            this.label31 = new Label();
            this.label2 = new Label();
            this.label26 = new Label();
            this.label24 = new Label();
            this.label22 = new Label();
            this.label19 = new Label();
            this.uiGroupBox1 = new UIGroupBox();
            this.label4 = new Label();
            this.btnSave = new UIButton();
            this.tb_Memo = new EditBox();
            this.tb_Sex = new EditBox();
            this.tb_Child = new EditBox();
            this.tb_MemberClass = new EditBox();
            this.label32 = new Label();
            this.uiGroupBox2 = new UIGroupBox();
            this.gridItem = new GridEX();
            this.gridProduct = new GridEX();
            this.lb_Caption = new Label();
            this.lbClose = new Label();
            this.uiGroupBox1.BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.gridItem.BeginInit();
            this.gridProduct.BeginInit();
            base.SuspendLayout();
            this.tb_Name.AutoScrollMargin = new Size(0, 0);
            this.tb_Name.AutoScrollMinSize = new Size(0, 0);
            this.tb_Name.BackColor = Color.Lavender;
            this.tb_Name.BorderStyle = Janus.Windows.GridEX.BorderStyle.Flat;
            this.tb_Name.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_Name.Location = new Point(0x108, 0x20);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.ReadOnly = true;
            this.tb_Name.Size = new Size(80, 0x15);
            this.tb_Name.TabIndex = 0xb1;
            this.tb_Name.TextAlignment = TextAlignment.Center;
            this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.dt_Birthday.BindableValue = new DateTime(0x7d6, 9, 5, 0, 0, 0, 0);
            this.dt_Birthday.DropDownCalendar.Location = new Point(15, 0x23);
            this.dt_Birthday.DropDownCalendar.Name = "";
            this.dt_Birthday.DropDownCalendar.Size = new Size(170, 0xae);
            this.dt_Birthday.DropDownCalendar.TabIndex = 0;
            this.dt_Birthday.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_Birthday.Location = new Point(0x58, 0x80);
            this.dt_Birthday.MaxDate = new DateTime(0x802, 1, 1, 0, 0, 0, 0);
            this.dt_Birthday.MinDate = new DateTime(0x76d, 1, 1, 0, 0, 0, 0);
            this.dt_Birthday.Name = "dt_Birthday";
            this.dt_Birthday.ReadOnly = true;
            this.dt_Birthday.Size = new Size(0x80, 0x15);
            this.dt_Birthday.TabIndex = 0xb6;
            this.dt_Birthday.Value = new DateTime(0x7d6, 9, 5, 0, 0, 0, 0);
            this.dt_Birthday.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.ucb_YL.Enabled = false;
            this.ucb_YL.Location = new Point(0xe0, 0x80);
            this.ucb_YL.Name = "ucb_YL";
            this.ucb_YL.Size = new Size(0x30, 0x17);
            this.ucb_YL.TabIndex = 0xcd;
            this.ucb_YL.Text = "阴历";
            this.ucb_YL.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.dt_RegisterDate.BindableValue = new DateTime(0x7d5, 1, 0x13, 0, 0, 0, 0);
            this.dt_RegisterDate.DropDownCalendar.Location = new Point(15, 0x23);
            this.dt_RegisterDate.DropDownCalendar.Name = "";
            this.dt_RegisterDate.DropDownCalendar.Size = new Size(170, 0xae);
            this.dt_RegisterDate.DropDownCalendar.TabIndex = 0;
            this.dt_RegisterDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_RegisterDate.Location = new Point(0x228, 0x38);
            this.dt_RegisterDate.Name = "dt_RegisterDate";
            this.dt_RegisterDate.ReadOnly = true;
            this.dt_RegisterDate.Size = new Size(0x70, 0x15);
            this.dt_RegisterDate.TabIndex = 0xbb;
            this.dt_RegisterDate.Value = new DateTime(0x7d5, 1, 0x13, 0, 0, 0, 0);
            this.dt_RegisterDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.label3.AutoSize = true;
            this.label3.BackColor = Color.Transparent;
            this.label3.Location = new Point(0x148, 0x83);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x42, 0x11);
            this.label3.TabIndex = 0xcc;
            this.label3.Text = "有无子女：";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.tb_Email.AutoScrollMargin = new Size(0, 0);
            this.tb_Email.AutoScrollMinSize = new Size(0, 0);
            this.tb_Email.BackColor = Color.Lavender;
            this.tb_Email.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_Email.Location = new Point(0x58, 0x68);
            this.tb_Email.Name = "tb_Email";
            this.tb_Email.ReadOnly = true;
            this.tb_Email.Size = new Size(0x180, 0x15);
            this.tb_Email.TabIndex = 0xb9;
            this.tb_Email.TextAlignment = TextAlignment.Center;
            this.tb_Email.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.tb_PostNumber.AutoScrollMargin = new Size(0, 0);
            this.tb_PostNumber.AutoScrollMinSize = new Size(0, 0);
            this.tb_PostNumber.BackColor = Color.Lavender;
            this.tb_PostNumber.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_PostNumber.Location = new Point(0x228, 80);
            this.tb_PostNumber.Name = "tb_PostNumber";
            this.tb_PostNumber.ReadOnly = true;
            this.tb_PostNumber.Size = new Size(0x70, 0x15);
            this.tb_PostNumber.TabIndex = 0xb8;
            this.tb_PostNumber.TextAlignment = TextAlignment.Center;
            this.tb_PostNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.label30.AutoSize = true;
            this.label30.BackColor = Color.Transparent;
            this.label30.Location = new Point(360, 0x20);
            this.label30.Name = "label30";
            this.label30.Size = new Size(0x30, 0x11);
            this.label30.TabIndex = 0xc4;
            this.label30.Text = "性 别：";
            this.label30.TextAlign = ContentAlignment.MiddleRight;
            this.tb_Address.AutoScrollMargin = new Size(0, 0);
            this.tb_Address.AutoScrollMinSize = new Size(0, 0);
            this.tb_Address.BackColor = Color.Lavender;
            this.tb_Address.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_Address.Location = new Point(0x58, 80);
            this.tb_Address.Name = "tb_Address";
            this.tb_Address.ReadOnly = true;
            this.tb_Address.Size = new Size(0x180, 0x15);
            this.tb_Address.TabIndex = 0xb7;
            this.tb_Address.TextAlignment = TextAlignment.Center;
            this.tb_Address.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.tb_Company.AutoScrollMargin = new Size(0, 0);
            this.tb_Company.AutoScrollMinSize = new Size(0, 0);
            this.tb_Company.BackColor = Color.Lavender;
            this.tb_Company.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_Company.Location = new Point(0x228, 0x68);
            this.tb_Company.Name = "tb_Company";
            this.tb_Company.ReadOnly = true;
            this.tb_Company.Size = new Size(0x70, 0x15);
            this.tb_Company.TabIndex = 0xba;
            this.tb_Company.TextAlignment = TextAlignment.Center;
            this.tb_Company.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.tb_Company.Click += new EventHandler(this.tb_Company_Click);
            this.tb_CertificateNumber.AutoScrollMargin = new Size(0, 0);
            this.tb_CertificateNumber.AutoScrollMinSize = new Size(0, 0);
            this.tb_CertificateNumber.BackColor = Color.Lavender;
            this.tb_CertificateNumber.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_CertificateNumber.Location = new Point(0x228, 0x20);
            this.tb_CertificateNumber.Name = "tb_CertificateNumber";
            this.tb_CertificateNumber.ReadOnly = true;
            this.tb_CertificateNumber.Size = new Size(0x70, 0x15);
            this.tb_CertificateNumber.TabIndex = 0xb3;
            this.tb_CertificateNumber.TextAlignment = TextAlignment.Center;
            this.tb_CertificateNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.tb_MobilePhone.AutoScrollMargin = new Size(0, 0);
            this.tb_MobilePhone.AutoScrollMinSize = new Size(0, 0);
            this.tb_MobilePhone.BackColor = Color.Lavender;
            this.tb_MobilePhone.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_MobilePhone.ImeMode = ImeMode.Disable;
            this.tb_MobilePhone.Location = new Point(320, 0x38);
            this.tb_MobilePhone.Name = "tb_MobilePhone";
            this.tb_MobilePhone.ReadOnly = true;
            this.tb_MobilePhone.Size = new Size(0x98, 0x15);
            this.tb_MobilePhone.TabIndex = 0xb5;
            this.tb_MobilePhone.TextAlignment = TextAlignment.Center;
            this.tb_MobilePhone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.tb_Telephone.AutoScrollMargin = new Size(0, 0);
            this.tb_Telephone.AutoScrollMinSize = new Size(0, 0);
            this.tb_Telephone.BackColor = Color.Lavender;
            this.tb_Telephone.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_Telephone.ImeMode = ImeMode.Disable;
            this.tb_Telephone.Location = new Point(0x58, 0x38);
            this.tb_Telephone.Name = "tb_Telephone";
            this.tb_Telephone.ReadOnly = true;
            this.tb_Telephone.Size = new Size(0xa8, 0x15);
            this.tb_Telephone.TabIndex = 0xb4;
            this.tb_Telephone.TextAlignment = TextAlignment.Center;
            this.tb_Telephone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.label17.AutoSize = true;
            this.label17.BackColor = Color.Transparent;
            this.label17.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label17.Location = new Point(200, 0x20);
            this.label17.Name = "label17";
            this.label17.Size = new Size(0x42, 0x11);
            this.label17.TabIndex = 0xc1;
            this.label17.Text = "顾客姓名：";
            this.tb_Number.AutoScrollMargin = new Size(0, 0);
            this.tb_Number.AutoScrollMinSize = new Size(0, 0);
            this.tb_Number.BackColor = Color.Lavender;
            this.tb_Number.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_Number.ImeMode = ImeMode.Disable;
            this.tb_Number.Location = new Point(0x58, 0x20);
            this.tb_Number.Name = "tb_Number";
            this.tb_Number.ReadOnly = true;
            this.tb_Number.Size = new Size(0x60, 0x15);
            this.tb_Number.TabIndex = 0xb0;
            this.tb_Number.TextAlignment = TextAlignment.Center;
            this.tb_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.label16.AutoSize = true;
            this.label16.BackColor = Color.Transparent;
            this.label16.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label16.Location = new Point(0x1e1, 0x83);
            this.label16.Name = "label16";
            this.label16.Size = new Size(0x42, 0x11);
            this.label16.TabIndex = 200;
            this.label16.Text = "顾客级别：";
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(0x1e1, 80);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x42, 0x11);
            this.label1.TabIndex = 0xca;
            this.label1.Text = "邮政编码：";
            this.label25.AutoSize = true;
            this.label25.BackColor = Color.Transparent;
            this.label25.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label25.Location = new Point(0x1ed, 0x20);
            this.label25.Name = "label25";
            this.label25.Size = new Size(0x36, 0x11);
            this.label25.TabIndex = 0xc6;
            this.label25.Text = "证件号：";
            this.label28.AutoSize = true;
            this.label28.BackColor = Color.Transparent;
            this.label28.Location = new Point(0x1e1, 0x3a);
            this.label28.Name = "label28";
            this.label28.Size = new Size(0x42, 0x11);
            this.label28.TabIndex = 0xbf;
            this.label28.Text = "开户日期：";
            this.label28.TextAlign = ContentAlignment.MiddleRight;
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.Transparent;
            this.label20.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label20.Location = new Point(0x1e1, 0x68);
            this.label20.Name = "label20";
            this.label20.Size = new Size(0x42, 0x11);
            this.label20.TabIndex = 0xc7;
            this.label20.Text = "所在单位：";
            this.label31.AutoSize = true;
            this.label31.BackColor = Color.Transparent;
            this.label31.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label31.Location = new Point(40, 0x83);
            this.label31.Name = "label31";
            this.label31.Size = new Size(0x30, 0x11);
            this.label31.TabIndex = 0xc9;
            this.label31.Text = "生 日：";
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.Location = new Point(0x16, 0x68);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x42, 0x11);
            this.label2.TabIndex = 0xcb;
            this.label2.Text = "电子邮件：";
            this.label26.AutoSize = true;
            this.label26.BackColor = Color.Transparent;
            this.label26.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label26.Location = new Point(0x16, 80);
            this.label26.Name = "label26";
            this.label26.Size = new Size(0x42, 0x11);
            this.label26.TabIndex = 0xc2;
            this.label26.Text = "联系地址：";
            this.label24.AutoSize = true;
            this.label24.BackColor = Color.Transparent;
            this.label24.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label24.Location = new Point(0x16, 0x3a);
            this.label24.Name = "label24";
            this.label24.Size = new Size(0x42, 0x11);
            this.label24.TabIndex = 0xc3;
            this.label24.Text = "固定电话：";
            this.label22.AutoSize = true;
            this.label22.BackColor = Color.Transparent;
            this.label22.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label22.Location = new Point(0x16, 0x20);
            this.label22.Name = "label22";
            this.label22.Size = new Size(0x42, 0x11);
            this.label22.TabIndex = 0xc0;
            this.label22.Text = "顾客编号：";
            this.label19.AutoSize = true;
            this.label19.BackColor = Color.Transparent;
            this.label19.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label19.Location = new Point(0x100, 0x3a);
            this.label19.Name = "label19";
            this.label19.Size = new Size(0x42, 0x11);
            this.label19.TabIndex = 0xc5;
            this.label19.Text = "手机号码：";
            this.uiGroupBox1.BackColor = Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.label4);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.tb_Memo);
            this.uiGroupBox1.Controls.Add(this.tb_Sex);
            this.uiGroupBox1.Controls.Add(this.tb_Child);
            this.uiGroupBox1.Controls.Add(this.tb_MemberClass);
            this.uiGroupBox1.Controls.Add(this.ucb_YL);
            this.uiGroupBox1.Controls.Add(this.dt_RegisterDate);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.tb_Email);
            this.uiGroupBox1.Controls.Add(this.tb_PostNumber);
            this.uiGroupBox1.Controls.Add(this.label30);
            this.uiGroupBox1.Controls.Add(this.tb_Address);
            this.uiGroupBox1.Controls.Add(this.tb_Company);
            this.uiGroupBox1.Controls.Add(this.tb_CertificateNumber);
            this.uiGroupBox1.Controls.Add(this.tb_MobilePhone);
            this.uiGroupBox1.Controls.Add(this.tb_Name);
            this.uiGroupBox1.Controls.Add(this.tb_Number);
            this.uiGroupBox1.Controls.Add(this.dt_Birthday);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.tb_Telephone);
            this.uiGroupBox1.Controls.Add(this.label17);
            this.uiGroupBox1.Controls.Add(this.label28);
            this.uiGroupBox1.Controls.Add(this.label20);
            this.uiGroupBox1.Controls.Add(this.label25);
            this.uiGroupBox1.Controls.Add(this.label16);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.label26);
            this.uiGroupBox1.Controls.Add(this.label31);
            this.uiGroupBox1.Controls.Add(this.label24);
            this.uiGroupBox1.Controls.Add(this.label22);
            this.uiGroupBox1.Controls.Add(this.label19);
            this.uiGroupBox1.Dock = DockStyle.Top;
            this.uiGroupBox1.Location = new Point(0, 0x23);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new Size(0x2e0, 0xcd);
            this.uiGroupBox1.TabIndex = 0x1bb;
            this.uiGroupBox1.Text = "基本资料";
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.Location = new Point(40, 0x9a);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x30, 0x11);
            this.label4.TabIndex = 0xd3;
            this.label4.Text = "备 注：";
            this.btnSave.Image = (Image) resources.GetObject("btnSave.Image");
            this.btnSave.ImageSize = new Size(20, 20);
            this.btnSave.Location = new Point(0x298, 160);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new Size(0x38, 40);
            this.btnSave.TabIndex = 210;
            this.btnSave.Text = "更新备注";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.tb_Memo.AutoScrollMargin = new Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new Size(0, 0);
            this.tb_Memo.BackColor = Color.Lavender;
            this.tb_Memo.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_Memo.Location = new Point(0x58, 0x98);
            this.tb_Memo.MaxLength = 200;
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new Size(0x240, 0x30);
            this.tb_Memo.TabIndex = 0xd1;
            this.tb_Memo.TextAlignment = TextAlignment.Center;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.tb_Sex.AutoScrollMargin = new Size(0, 0);
            this.tb_Sex.AutoScrollMinSize = new Size(0, 0);
            this.tb_Sex.BackColor = Color.Lavender;
            this.tb_Sex.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_Sex.ImeMode = ImeMode.Disable;
            this.tb_Sex.Location = new Point(0x198, 0x20);
            this.tb_Sex.Name = "tb_Sex";
            this.tb_Sex.ReadOnly = true;
            this.tb_Sex.Size = new Size(0x40, 0x15);
            this.tb_Sex.TabIndex = 0xd0;
            this.tb_Sex.TextAlignment = TextAlignment.Center;
            this.tb_Sex.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.tb_Child.AutoScrollMargin = new Size(0, 0);
            this.tb_Child.AutoScrollMinSize = new Size(0, 0);
            this.tb_Child.BackColor = Color.Lavender;
            this.tb_Child.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_Child.ImeMode = ImeMode.Disable;
            this.tb_Child.Location = new Point(0x198, 0x80);
            this.tb_Child.Name = "tb_Child";
            this.tb_Child.Size = new Size(0x40, 0x15);
            this.tb_Child.TabIndex = 0xcf;
            this.tb_Child.TextAlignment = TextAlignment.Center;
            this.tb_Child.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.tb_MemberClass.AutoScrollMargin = new Size(0, 0);
            this.tb_MemberClass.AutoScrollMinSize = new Size(0, 0);
            this.tb_MemberClass.BackColor = Color.Lavender;
            this.tb_MemberClass.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.tb_MemberClass.ImeMode = ImeMode.Disable;
            this.tb_MemberClass.Location = new Point(0x228, 0x80);
            this.tb_MemberClass.Name = "tb_MemberClass";
            this.tb_MemberClass.ReadOnly = true;
            this.tb_MemberClass.Size = new Size(0x70, 0x15);
            this.tb_MemberClass.TabIndex = 0xce;
            this.tb_MemberClass.TextAlignment = TextAlignment.Center;
            this.tb_MemberClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.label32.Location = new Point(0, 0);
            this.label32.Name = "label32";
            this.label32.TabIndex = 0;
            this.uiGroupBox2.BackColor = Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.gridItem);
            this.uiGroupBox2.Controls.Add(this.gridProduct);
            this.uiGroupBox2.Dock = DockStyle.Fill;
            this.uiGroupBox2.Location = new Point(0, 240);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new Size(0x2e0, 0xd8);
            this.uiGroupBox2.TabIndex = 0x1bc;
            this.uiGroupBox2.Text = "消费记录";
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            this.gridItem.AllowEdit = InheritableBoolean.False;
            layout.LayoutString = "<GridEXLayoutData><RootTable><Caption>项目消费记录</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position><Width>89</Width></Column0><Column1 ID=\"单据号\"><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position></Column1><Column2 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>2</Position><Width>119</Width></Column2><Column3 ID=\"项目次数\"><AggregateFunction>Sum</AggregateFunction><Caption>次数</Caption><DataMember>项目次数</DataMember><Key>项目次数</Key><Position>3</Position><Width>37</Width></Column3><Column4 ID=\"项目单价\"><Caption>单价</Caption><DataMember>项目单价</DataMember><Key>项目单价</Key><Position>4</Position><Width>44</Width></Column4><Column5 ID=\"项目折扣\"><Caption>折扣</Caption><DataMember>项目折扣</DataMember><Key>项目折扣</Key><Position>5</Position><Width>46</Width></Column5><Column6 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>6</Position><Width>58</Width></Column6><Column7 ID=\"其他金额\"><AggregateFunction>Sum</AggregateFunction><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>7</Position><Width>60</Width></Column7><Column8 ID=\"项目金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>项目金额</DataMember><Key>项目金额</Key><Position>8</Position><Width>62</Width></Column8><Column9 ID=\"服务师\"><Caption>服务师</Caption><DataMember>服务师</DataMember><Key>服务师</Key><Position>9</Position><Width>48</Width></Column9><Column10 ID=\"助理\"><Caption>助理</Caption><DataMember>助理</DataMember><Key>助理</Key><Position>10</Position><Width>43</Width></Column10><Column11 ID=\"第二助理\"><Caption>第二助理</Caption><DataMember>第二助理</DataMember><Key>第二助理</Key><Position>11</Position><Width>60</Width></Column11><Column12 ID=\"第三助理\"><Caption>第三助理</Caption><DataMember>第三助理</DataMember><Key>第三助理</Key><Position>12</Position><Width>66</Width></Column12><Column13 ID=\"第四助理\"><Caption>第四助理</Caption><DataMember>第四助理</DataMember><Key>第四助理</Key><Position>13</Position><Width>64</Width></Column13></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridItem.DesignTimeLayout = layout;
            this.gridItem.Dock = DockStyle.Fill;
            this.gridItem.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            this.gridItem.Font = new Font("宋体", 9f);
            this.gridItem.GroupByBoxVisible = false;
            this.gridItem.HideSelection = HideSelection.HighlightInactive;
            this.gridItem.Hierarchical = true;
            this.gridItem.Location = new Point(0, 0);
            this.gridItem.Name = "gridItem";
            this.gridItem.Size = new Size(0x2e0, 120);
            this.gridItem.TabIndex = 0x180;
            this.gridItem.TableHeaders = InheritableBoolean.True;
            this.gridItem.TabStop = false;
            this.gridItem.TotalRow = InheritableBoolean.True;
            this.gridItem.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridItem.FormattingRow += new RowLoadEventHandler(this.gridItem_FormattingRow);
            this.gridProduct.AllowEdit = InheritableBoolean.False;
            layout2.LayoutString = "<GridEXLayoutData><RootTable><Caption>产品购买记录</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position><Width>87</Width></Column0><Column1 ID=\"单据号\"><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position></Column1><Column2 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>2</Position><Width>120</Width></Column2><Column3 ID=\"产品数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>产品数量</DataMember><Key>产品数量</Key><Position>3</Position><Width>39</Width></Column3><Column4 ID=\"产品单价\"><Caption>单价</Caption><DataMember>产品单价</DataMember><Key>产品单价</Key><Position>4</Position><Width>44</Width></Column4><Column5 ID=\"产品折扣\"><Caption>折扣</Caption><DataMember>产品折扣</DataMember><Key>产品折扣</Key><Position>5</Position><Width>43</Width></Column5><Column6 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>6</Position><Width>60</Width></Column6><Column7 ID=\"其他金额\"><AggregateFunction>Sum</AggregateFunction><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>7</Position><Width>60</Width></Column7><Column8 ID=\"产品金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>产品金额</DataMember><Key>产品金额</Key><Position>8</Position><Width>60</Width></Column8><Column9 ID=\"销售员1\"><Caption>销售员1</Caption><DataMember>销售员1</DataMember><Key>销售员1</Key><Position>9</Position><Width>54</Width></Column9><Column10 ID=\"销售员2\"><Caption>销售员2</Caption><DataMember>销售员2</DataMember><Key>销售员2</Key><Position>10</Position><Width>52</Width></Column10><Column11 ID=\"销售员3\"><Caption>销售员3</Caption><DataMember>销售员3</DataMember><Key>销售员3</Key><Position>11</Position><Width>53</Width></Column11><Column12 ID=\"销售员4\"><Caption>销售员4</Caption><DataMember>销售员4</DataMember><Key>销售员4</Key><Position>12</Position><Width>55</Width></Column12></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridProduct.DesignTimeLayout = layout2;
            this.gridProduct.Dock = DockStyle.Bottom;
            this.gridProduct.EditorsControlStyle.ButtonAppearance = ButtonAppearance.Regular;
            this.gridProduct.Font = new Font("宋体", 9f);
            this.gridProduct.GroupByBoxVisible = false;
            this.gridProduct.HideSelection = HideSelection.HighlightInactive;
            this.gridProduct.Hierarchical = true;
            this.gridProduct.Location = new Point(0, 120);
            this.gridProduct.Name = "gridProduct";
            this.gridProduct.Size = new Size(0x2e0, 0x60);
            this.gridProduct.TabIndex = 0x181;
            this.gridProduct.TableHeaders = InheritableBoolean.True;
            this.gridProduct.TabStop = false;
            this.gridProduct.TotalRow = InheritableBoolean.True;
            this.gridProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.lb_Caption.BackColor = Color.SteelBlue;
            this.lb_Caption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_Caption.Dock = DockStyle.Top;
            this.lb_Caption.FlatStyle = FlatStyle.Flat;
            this.lb_Caption.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lb_Caption.ForeColor = SystemColors.ControlLightLight;
            this.lb_Caption.Image = (Image) resources.GetObject("lb_Caption.Image");
            this.lb_Caption.ImageAlign = ContentAlignment.TopLeft;
            this.lb_Caption.Location = new Point(0, 0);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new Size(0x2e0, 0x23);
            this.lb_Caption.TabIndex = 0x1bd;
            this.lb_Caption.Text = "顾客资料卡";
            this.lb_Caption.TextAlign = ContentAlignment.MiddleCenter;
            this.lbClose.BackColor = Color.SteelBlue;
            this.lbClose.FlatStyle = FlatStyle.Flat;
            this.lbClose.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbClose.Image = (Image) resources.GetObject("lbClose.Image");
            this.lbClose.Location = new Point(0x2ba, 2);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new Size(0x20, 0x20);
            this.lbClose.TabIndex = 210;
            this.lbClose.Click += new EventHandler(this.lbClose_Click);
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(0x2e0, 0x1c8);
            base.Controls.Add(this.lbClose);
            base.Controls.Add(this.uiGroupBox2);
            base.Controls.Add(this.uiGroupBox1);
            base.Controls.Add(this.lb_Caption);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Name = "fmMemberRecord";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "顾客资料卡";
            base.Load += new EventHandler(this.fmMemberRecord_Load);
            this.uiGroupBox1.EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox2.EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.gridItem.EndInit();
            this.gridProduct.EndInit();
            base.ResumeLayout(false);
        }

        private void fmMemberRecord_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Returns false for every key, so each key, Escape included, still goes on to normal
        /// processing after Close is called.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                base.Close();
            }
            return false;
        }

        public void SetMemberInfor(string strNumber)
        {
            DataRow[] rowArray = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + strNumber + "'");
            // Only the first matching row is used. If none match, the fields keep their designer
            // defaults and both grids stay unbound.
            if (rowArray.Length > 0)
            {
                this.DisplayBasicInfor(rowArray[0]);
                // The number comes from the matched row, not from the argument, so both queries
                // use the value stored in the cache.
                this.DisplayConsumptionInfor(rowArray[0]["顾客编号"].ToString());
            }
        }

        private void DisplayBasicInfor(DataRow dr)
        {
            this.tb_Number.Text = dr["顾客编号"].ToString();
            this.tb_Name.Text = dr["顾客姓名"].ToString();
            this.tb_CertificateNumber.Text = dr["证件号"].ToString();
            this.tb_MemberClass.Text = dr["顾客级别"].ToString();
            this.tb_Email.Text = dr["电子邮件"].ToString();
            this.tb_Sex.Text = dr["顾客性别"].ToString();
            this.tb_Telephone.Text = dr["固定电话"].ToString();
            this.tb_MobilePhone.Text = dr["手机号码"].ToString();
            this.tb_Address.Text = dr["联系地址"].ToString();
            this.tb_PostNumber.Text = dr["邮政编码"].ToString();
            this.tb_Company.Text = dr["所在单位"].ToString();
            // The 阴历 column must hold a value that converts to bool; Convert.ToBoolean throws on
            // DBNull.
            this.ucb_YL.Checked = Convert.ToBoolean(dr["阴历"]);
            // The dates are assigned as text, so the calendar controls parse them. The designer
            // defaults stay only if no row is found.
            this.dt_RegisterDate.Text = dr["开户日期"].ToString();
            this.dt_Birthday.Text = dr["生日"].ToString();
            this.tb_Child.Text = dr["有无子女"].ToString();
            this.tb_Memo.Text = dr["备注"].ToString();
        }

        /// <summary>
        /// Each query joins ReceiptBill to a detail table on 编号 = 单据号, filters by customer number
        /// and sorts newest first. Products bind to gridProduct and items to gridItem. The column
        /// keys in the designer layouts must match the detail column names, or those columns show
        /// nothing.
        /// </summary>
        private void DisplayConsumptionInfor(string strNumber)
        {
            string str = "SELECT ReceiptBill.日期,ProductReceiptDetail.* ";
            str = (str + " FROM ReceiptBill INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号 ") + " Where 顾客编号='";
            str = (str + strNumber.Replace("'", "''") + "'") + " Order by 日期 desc";
            this.gridProduct.DataSource = this.dBo.ExecSQLQuery(str);
            str = "SELECT ReceiptBill.日期, ItemReceiptDetail.* ";
            str = (str + " FROM ReceiptBill INNER JOIN ItemReceiptDetail ON ReceiptBill.编号 = ItemReceiptDetail.单据号 ") + " Where 顾客编号='";
            str = (str + strNumber.Replace("'", "''") + "'") + " Order by 日期 desc";
            this.gridItem.DataSource = this.dBo.ExecSQLQuery(str);
        }

        private void tb_Company_Click(object sender, EventArgs e)
        {
        }

        private void lbClose_Click(object sender, EventArgs e) => base.Close();

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Single quotes are doubled so the values sit inside SQL literals; for example, O'Neil
            // becomes O''Neil.
            string cmdText = "Update MemberInfor Set 备注 ='" + this.tb_Memo.Text.Replace("'", "''") + "' Where 顾客编号 ='" + this.tb_Number.Text.Replace("'", "''") + "'";
            // When no row is updated, there is no message and the cache is left unchanged.
            if (this.dBo.ExecSQLNonQuery(cmdText) > 0)
            {
                MyMessageBox box = new MyMessageBox("更新顾客资料成功！");
                box.ShowDialog();
                // After the success dialog closes, the cached row gets the new memo. AcceptChanges
                // then keeps the edit from staying pending as a modified row.
                DataRow[] rowArray = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + this.tb_Number.Text + "'");
                if (rowArray.Length > 0)
                {
                    rowArray[0]["备注"] = this.tb_Memo.Text;
                    csBasicConfig.dtMemberInfor.AcceptChanges();
                }
            }
        }

        /// <summary>
        /// Hooked to gridItem.FormattingRow in InitializeComponent; it currently changes no row
        /// formatting.
        /// </summary>
        private void gridItem_FormattingRow(object sender, RowLoadEventArgs e)
        {
        }
    }
}
