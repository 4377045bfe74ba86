/*
 * Shows a borderless pop-up for an incoming call. It looks up the caller's number in the cached
 * member table `csBasicConfig.dtMemberInfor`, fills the read-only detail fields and loads product
 * and item purchase history into two grids. On load it plays a ring sound. A timer then plays one
 * sound file per character of the number and closes the form after 61 ticks. The memo can be saved
 * to `MemberInfor` and to the cached row, and the booking button passes the shown member to
 * `fmMemberBookingRegister`.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace elvetra
{
	public class fmMemberCall : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lb_Caption;
		private System.Windows.Forms.Label lbClose;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Sex;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Child;
        private Janus.Windows.GridEX.EditControls.EditBox tb_MemberClass;
        private Janus.Windows.EditControls.UICheckBox ucb_YL;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_RegisterDate;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Email;
        private Janus.Windows.GridEX.EditControls.EditBox tb_PostNumber;
        private System.Windows.Forms.Label label30;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Address;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Company;
        private Janus.Windows.GridEX.EditControls.EditBox tb_CertificateNumber;
        private Janus.Windows.GridEX.EditControls.EditBox tb_MobilePhone;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Number;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Birthday;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Telephone;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Timer timer1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.GridEX.GridEX gridItem;
        private Janus.Windows.GridEX.GridEX gridProduct;
        protected Janus.Windows.EditControls.UIButton btnBooking;
        protected Janus.Windows.EditControls.UIButton btnSave;
		// <summary>
		// 必需的设计器变量。
		// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays empty when the parameterless constructor is used. Then no lookup matches, no
		/// sounds play, and the timer still closes the form.
		/// </summary>
		private String strPhone="";
		/// <summary>
		/// Counts timer ticks. It drives both the digit playback and the auto-close in
		/// `timer1_Tick`.
		/// </summary>
		private int iCount=0;
		private csDataBaseOperator dBo=new csDataBaseOperator();
		public fmMemberCall()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		public fmMemberCall(string Phone)
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
			// Kept for `fmMemberCall_Load` and `timer1_Tick`. Showing it here replaces the
			// design-time placeholder text.
			strPhone=Phone;
			tb_MobilePhone.Text=strPhone;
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
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMemberCall));
            Janus.Windows.GridEX.GridEXLayout gridItem_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridProduct_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.lb_Caption = new System.Windows.Forms.Label();
            this.lbClose = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnBooking = new Janus.Windows.EditControls.UIButton();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Sex = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Child = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_MemberClass = new Janus.Windows.GridEX.EditControls.EditBox();
            this.ucb_YL = new Janus.Windows.EditControls.UICheckBox();
            this.dt_RegisterDate = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label3 = new System.Windows.Forms.Label();
            this.tb_Email = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_PostNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label30 = new System.Windows.Forms.Label();
            this.tb_Address = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Company = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_CertificateNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_MobilePhone = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Number = new Janus.Windows.GridEX.EditControls.EditBox();
            this.dt_Birthday = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Telephone = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.gridItem = new Janus.Windows.GridEX.GridEX();
            this.gridProduct = new Janus.Windows.GridEX.GridEX();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).BeginInit();
            this.SuspendLayout();
            // 
            // lb_Caption
            // 
            this.lb_Caption.BackColor = System.Drawing.Color.SteelBlue;
            this.lb_Caption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_Caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_Caption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_Caption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Caption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lb_Caption.Image = ((System.Drawing.Image)(resources.GetObject("lb_Caption.Image")));
            this.lb_Caption.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lb_Caption.Location = new System.Drawing.Point(0, 0);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new System.Drawing.Size(704, 35);
            this.lb_Caption.TabIndex = 446;
            this.lb_Caption.Text = "电话提醒";
            this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbClose
            // 
            this.lbClose.BackColor = System.Drawing.Color.SteelBlue;
            this.lbClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbClose.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbClose.Image = ((System.Drawing.Image)(resources.GetObject("lbClose.Image")));
            this.lbClose.Location = new System.Drawing.Point(631, 2);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new System.Drawing.Size(32, 32);
            this.lbClose.TabIndex = 447;
            this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnBooking);
            this.uiGroupBox1.Controls.Add(this.label4);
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
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 35);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(704, 245);
            this.uiGroupBox1.TabIndex = 448;
            this.uiGroupBox1.Text = "基本资料";
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnBooking
            // 
            this.btnBooking.Image = ((System.Drawing.Image)(resources.GetObject("btnBooking.Image")));
            this.btnBooking.ImageSize = new System.Drawing.Size(20, 20);
            this.btnBooking.Location = new System.Drawing.Point(552, 16);
            this.btnBooking.Name = "btnBooking";
            this.btnBooking.ShowFocusRectangle = false;
            this.btnBooking.Size = new System.Drawing.Size(112, 40);
            this.btnBooking.TabIndex = 213;
            this.btnBooking.Text = "转到预约";
            this.btnBooking.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnBooking.Click += new System.EventHandler(this.btnBooking_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(40, 184);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(48, 17);
            this.label4.TabIndex = 212;
            this.label4.Text = "备 注：";
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.BackColor = System.Drawing.Color.Lavender;
            this.tb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Memo.Location = new System.Drawing.Point(88, 184);
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(520, 48);
            this.tb_Memo.TabIndex = 209;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Sex
            // 
            this.tb_Sex.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Sex.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Sex.BackColor = System.Drawing.Color.Lavender;
            this.tb_Sex.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Sex.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Sex.Location = new System.Drawing.Point(408, 64);
            this.tb_Sex.Name = "tb_Sex";
            this.tb_Sex.ReadOnly = true;
            this.tb_Sex.Size = new System.Drawing.Size(64, 21);
            this.tb_Sex.TabIndex = 208;
            this.tb_Sex.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Sex.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Child
            // 
            this.tb_Child.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Child.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Child.BackColor = System.Drawing.Color.Lavender;
            this.tb_Child.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Child.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Child.Location = new System.Drawing.Point(408, 160);
            this.tb_Child.Name = "tb_Child";
            this.tb_Child.Size = new System.Drawing.Size(64, 21);
            this.tb_Child.TabIndex = 207;
            this.tb_Child.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Child.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_MemberClass
            // 
            this.tb_MemberClass.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_MemberClass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_MemberClass.BackColor = System.Drawing.Color.Lavender;
            this.tb_MemberClass.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_MemberClass.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_MemberClass.Location = new System.Drawing.Point(552, 160);
            this.tb_MemberClass.Name = "tb_MemberClass";
            this.tb_MemberClass.ReadOnly = true;
            this.tb_MemberClass.Size = new System.Drawing.Size(112, 21);
            this.tb_MemberClass.TabIndex = 206;
            this.tb_MemberClass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_MemberClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // ucb_YL
            // 
            this.ucb_YL.Enabled = false;
            this.ucb_YL.Location = new System.Drawing.Point(224, 159);
            this.ucb_YL.Name = "ucb_YL";
            this.ucb_YL.Size = new System.Drawing.Size(48, 23);
            this.ucb_YL.TabIndex = 205;
            this.ucb_YL.Text = "阴历";
            this.ucb_YL.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // dt_RegisterDate
            // 
            this.dt_RegisterDate.BindableValue = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_RegisterDate.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_RegisterDate.DropDownCalendar.Name = "";
            this.dt_RegisterDate.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_RegisterDate.DropDownCalendar.TabIndex = 0;
            this.dt_RegisterDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_RegisterDate.Location = new System.Drawing.Point(552, 88);
            this.dt_RegisterDate.Name = "dt_RegisterDate";
            this.dt_RegisterDate.ReadOnly = true;
            this.dt_RegisterDate.Size = new System.Drawing.Size(112, 21);
            this.dt_RegisterDate.TabIndex = 187;
            this.dt_RegisterDate.Value = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            this.dt_RegisterDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Location = new System.Drawing.Point(328, 162);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 17);
            this.label3.TabIndex = 204;
            this.label3.Text = "有无子女：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Email
            // 
            this.tb_Email.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Email.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Email.BackColor = System.Drawing.Color.Lavender;
            this.tb_Email.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Email.Location = new System.Drawing.Point(88, 136);
            this.tb_Email.Name = "tb_Email";
            this.tb_Email.ReadOnly = true;
            this.tb_Email.Size = new System.Drawing.Size(384, 21);
            this.tb_Email.TabIndex = 185;
            this.tb_Email.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Email.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_PostNumber
            // 
            this.tb_PostNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_PostNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_PostNumber.BackColor = System.Drawing.Color.Lavender;
            this.tb_PostNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_PostNumber.Location = new System.Drawing.Point(552, 112);
            this.tb_PostNumber.Name = "tb_PostNumber";
            this.tb_PostNumber.ReadOnly = true;
            this.tb_PostNumber.Size = new System.Drawing.Size(112, 21);
            this.tb_PostNumber.TabIndex = 184;
            this.tb_PostNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_PostNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Location = new System.Drawing.Point(360, 66);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(48, 17);
            this.label30.TabIndex = 196;
            this.label30.Text = "性 别：";
            this.label30.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Address
            // 
            this.tb_Address.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Address.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Address.BackColor = System.Drawing.Color.Lavender;
            this.tb_Address.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Address.Location = new System.Drawing.Point(88, 112);
            this.tb_Address.Name = "tb_Address";
            this.tb_Address.ReadOnly = true;
            this.tb_Address.Size = new System.Drawing.Size(384, 21);
            this.tb_Address.TabIndex = 183;
            this.tb_Address.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Address.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Company
            // 
            this.tb_Company.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Company.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Company.BackColor = System.Drawing.Color.Lavender;
            this.tb_Company.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Company.Location = new System.Drawing.Point(552, 136);
            this.tb_Company.Name = "tb_Company";
            this.tb_Company.ReadOnly = true;
            this.tb_Company.Size = new System.Drawing.Size(112, 21);
            this.tb_Company.TabIndex = 186;
            this.tb_Company.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Company.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_CertificateNumber
            // 
            this.tb_CertificateNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_CertificateNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_CertificateNumber.BackColor = System.Drawing.Color.Lavender;
            this.tb_CertificateNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_CertificateNumber.Location = new System.Drawing.Point(552, 64);
            this.tb_CertificateNumber.Name = "tb_CertificateNumber";
            this.tb_CertificateNumber.ReadOnly = true;
            this.tb_CertificateNumber.Size = new System.Drawing.Size(112, 21);
            this.tb_CertificateNumber.TabIndex = 179;
            this.tb_CertificateNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_CertificateNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_MobilePhone
            // 
            this.tb_MobilePhone.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_MobilePhone.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_MobilePhone.BackColor = System.Drawing.Color.Lavender;
            this.tb_MobilePhone.Font = new System.Drawing.Font("黑体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_MobilePhone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_MobilePhone.Location = new System.Drawing.Point(248, 16);
            this.tb_MobilePhone.Name = "tb_MobilePhone";
            this.tb_MobilePhone.ReadOnly = true;
            this.tb_MobilePhone.Size = new System.Drawing.Size(296, 44);
            this.tb_MobilePhone.TabIndex = 181;
            this.tb_MobilePhone.Text = "13500000000";
            this.tb_MobilePhone.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_MobilePhone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Name
            // 
            this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Name.BackColor = System.Drawing.Color.Lavender;
            this.tb_Name.BorderStyle = Janus.Windows.GridEX.BorderStyle.FixedSingle;
            this.tb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Name.Location = new System.Drawing.Point(264, 64);
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.ReadOnly = true;
            this.tb_Name.Size = new System.Drawing.Size(80, 21);
            this.tb_Name.TabIndex = 177;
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
            this.tb_Number.Location = new System.Drawing.Point(88, 64);
            this.tb_Number.Name = "tb_Number";
            this.tb_Number.ReadOnly = true;
            this.tb_Number.Size = new System.Drawing.Size(96, 21);
            this.tb_Number.TabIndex = 176;
            this.tb_Number.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // dt_Birthday
            // 
            this.dt_Birthday.BindableValue = new System.DateTime(2006, 9, 5, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_Birthday.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_Birthday.DropDownCalendar.Name = "";
            this.dt_Birthday.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_Birthday.DropDownCalendar.TabIndex = 0;
            this.dt_Birthday.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_Birthday.Location = new System.Drawing.Point(88, 160);
            this.dt_Birthday.MaxDate = new System.DateTime(2050, 1, 1, 0, 0, 0, 0);
            this.dt_Birthday.MinDate = new System.DateTime(1901, 1, 1, 0, 0, 0, 0);
            this.dt_Birthday.Name = "dt_Birthday";
            this.dt_Birthday.ReadOnly = true;
            this.dt_Birthday.Size = new System.Drawing.Size(128, 21);
            this.dt_Birthday.TabIndex = 182;
            this.dt_Birthday.Value = new System.DateTime(2006, 9, 5, 0, 0, 0, 0);
            this.dt_Birthday.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(481, 114);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 17);
            this.label1.TabIndex = 202;
            this.label1.Text = "邮政编码：";
            // 
            // tb_Telephone
            // 
            this.tb_Telephone.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Telephone.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Telephone.BackColor = System.Drawing.Color.Lavender;
            this.tb_Telephone.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Telephone.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Telephone.Location = new System.Drawing.Point(88, 88);
            this.tb_Telephone.Name = "tb_Telephone";
            this.tb_Telephone.ReadOnly = true;
            this.tb_Telephone.Size = new System.Drawing.Size(168, 21);
            this.tb_Telephone.TabIndex = 180;
            this.tb_Telephone.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Telephone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label17.Location = new System.Drawing.Point(200, 66);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(66, 17);
            this.label17.TabIndex = 193;
            this.label17.Text = "顾客姓名：";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Location = new System.Drawing.Point(481, 90);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(66, 17);
            this.label28.TabIndex = 191;
            this.label28.Text = "开户日期：";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(481, 138);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(66, 17);
            this.label20.TabIndex = 199;
            this.label20.Text = "所在单位：";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label25.Location = new System.Drawing.Point(493, 66);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(54, 17);
            this.label25.TabIndex = 198;
            this.label25.Text = "证件号：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(481, 162);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(66, 17);
            this.label16.TabIndex = 200;
            this.label16.Text = "顾客级别：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(22, 138);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 17);
            this.label2.TabIndex = 203;
            this.label2.Text = "电子邮件：";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.BackColor = System.Drawing.Color.Transparent;
            this.label26.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label26.Location = new System.Drawing.Point(22, 114);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(66, 17);
            this.label26.TabIndex = 194;
            this.label26.Text = "联系地址：";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.BackColor = System.Drawing.Color.Transparent;
            this.label31.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label31.Location = new System.Drawing.Point(40, 162);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(48, 17);
            this.label31.TabIndex = 201;
            this.label31.Text = "生 日：";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.Transparent;
            this.label24.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label24.Location = new System.Drawing.Point(22, 90);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(66, 17);
            this.label24.TabIndex = 195;
            this.label24.Text = "固定电话：";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(22, 66);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 17);
            this.label22.TabIndex = 192;
            this.label22.Text = "顾客编号：";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("宋体", 24F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(80, 16);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(176, 40);
            this.label19.TabIndex = 197;
            this.label19.Text = "来电号码：";
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 800;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.gridItem);
            this.uiGroupBox2.Controls.Add(this.gridProduct);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 280);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(704, 216);
            this.uiGroupBox2.TabIndex = 449;
            this.uiGroupBox2.Text = "消费记录";
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // gridItem
            // 
            this.gridItem.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridItem_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>项目消费记录</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position><Width>89</Width></Column0><Column1 ID=\"单据号\"><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position></Column1><Column2 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>2</Position><Width>119</Width></Column2><Column3 ID=\"项目次数\"><AggregateFunction>Sum</AggregateFunction><Caption>次数</Caption><DataMember>项目次数</DataMember><Key>项目次数</Key><Position>3</Position><Width>37</Width></Column3><Column4 ID=\"项目单价\"><Caption>单价</Caption><DataMember>项目单价</DataMember><Key>项目单价</Key><Position>4</Position><Width>44</Width></Column4><Column5 ID=\"项目折扣\"><Caption>折扣</Caption><DataMember>项目折扣</DataMember><Key>项目折扣</Key><Position>5</Position><Width>46</Width></Column5><Column6 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>6</Position><Width>58</Width></Column6><Column7 ID=\"其他金额\"><AggregateFunction>Sum</AggregateFunction><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>7</Position><Width>60</Width></Column7><Column8 ID=\"项目金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>项目金额</DataMember><Key>项目金额</Key><Position>8</Position><Width>62</Width></Column8><Column9 ID=\"服务师\"><Caption>服务师</Caption><DataMember>服务师</DataMember><Key>服务师</Key><Position>9</Position><Width>48</Width></Column9><Column10 ID=\"助理\"><Caption>助理</Caption><DataMember>助理</DataMember><Key>助理</Key><Position>10</Position><Visible>False</Visible><Width>43</Width></Column10><Column11 ID=\"第二助理\"><Caption>第二助理</Caption><DataMember>第二助理</DataMember><Key>第二助理</Key><Position>11</Position><Visible>False</Visible><Width>60</Width></Column11><Column12 ID=\"第三助理\"><Caption>第三助理</Caption><DataMember>第三助理</DataMember><Key>第三助理</Key><Position>12</Position><Visible>False</Visible><Width>66</Width></Column12><Column13 ID=\"第四助理\"><Caption>第四助理</Caption><DataMember>第四助理</DataMember><Key>第四助理</Key><Position>13</Position><Visible>False</Visible><Width>64</Width></Column13></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridItem.DesignTimeLayout = gridItem_DesignTimeLayout;
            this.gridItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItem.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridItem.Font = new System.Drawing.Font("宋体", 9F);
            this.gridItem.GroupByBoxVisible = false;
            this.gridItem.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridItem.Hierarchical = true;
            this.gridItem.Location = new System.Drawing.Point(0, 0);
            this.gridItem.Name = "gridItem";
            this.gridItem.Size = new System.Drawing.Size(704, 120);
            this.gridItem.TabIndex = 384;
            this.gridItem.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridItem.TabStop = false;
            this.gridItem.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridItem.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // gridProduct
            // 
            this.gridProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridProduct_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>产品购买记录</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position><Width>87</Width></Column0><Column1 ID=\"单据号\"><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position></Column1><Column2 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>2</Position><Width>120</Width></Column2><Column3 ID=\"产品数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>产品数量</DataMember><Key>产品数量</Key><Position>3</Position><Width>39</Width></Column3><Column4 ID=\"产品单价\"><Caption>单价</Caption><DataMember>产品单价</DataMember><Key>产品单价</Key><Position>4</Position><Width>44</Width></Column4><Column5 ID=\"产品折扣\"><Caption>折扣</Caption><DataMember>产品折扣</DataMember><Key>产品折扣</Key><Position>5</Position><Width>43</Width></Column5><Column6 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>6</Position><Width>60</Width></Column6><Column7 ID=\"其他金额\"><AggregateFunction>Sum</AggregateFunction><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>7</Position><Width>60</Width></Column7><Column8 ID=\"产品金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>产品金额</DataMember><Key>产品金额</Key><Position>8</Position><Width>60</Width></Column8><Column9 ID=\"销售员1\"><Caption>销售员1</Caption><DataMember>销售员1</DataMember><Key>销售员1</Key><Position>9</Position><Width>54</Width></Column9><Column10 ID=\"销售员2\"><Caption>销售员2</Caption><DataMember>销售员2</DataMember><Key>销售员2</Key><Position>10</Position><Visible>False</Visible><Width>52</Width></Column10><Column11 ID=\"销售员3\"><Caption>销售员3</Caption><DataMember>销售员3</DataMember><Key>销售员3</Key><Position>11</Position><Visible>False</Visible><Width>53</Width></Column11><Column12 ID=\"销售员4\"><Caption>销售员4</Caption><DataMember>销售员4</DataMember><Key>销售员4</Key><Position>12</Position><Visible>False</Visible><Width>55</Width></Column12></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridProduct.DesignTimeLayout = gridProduct_DesignTimeLayout;
            this.gridProduct.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridProduct.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridProduct.Font = new System.Drawing.Font("宋体", 9F);
            this.gridProduct.GroupByBoxVisible = false;
            this.gridProduct.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridProduct.Hierarchical = true;
            this.gridProduct.Location = new System.Drawing.Point(0, 120);
            this.gridProduct.Name = "gridProduct";
            this.gridProduct.Size = new System.Drawing.Size(704, 96);
            this.gridProduct.TabIndex = 385;
            this.gridProduct.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridProduct.TabStop = false;
            this.gridProduct.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(608, 192);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(56, 40);
            this.btnSave.TabIndex = 214;
            this.btnSave.Text = "更新备注";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // fmMemberCall
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(704, 496);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.lbClose);
            this.Controls.Add(this.lb_Caption);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "fmMemberCall";
            this.Text = "顾客来电";
            this.Load += new System.EventHandler(this.fmMemberCall_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion
		private void SetMemberInfor(String strNumber)
		{
			DataTable dt=csBasicConfig.dtMemberInfor;
			// Matches either the mobile or the fixed phone column. Only the first matching row is
			// used below.
			DataRow[] drArray=dt.Select("手机号码 ='"+strNumber+"' or 固定电话='"+strNumber+"'");
			// An empty number is rejected even if the filter found rows. This stops rows with a
			// blank phone column from being shown as the caller.
			if(strNumber.Length>0&&drArray.Length>0)
			{
				//显示基本资料
				DisplayBasicInfor(drArray[0]);
				//显示消费记录
				DisplayConsumptionInfor(drArray[0]["顾客编号"].ToString());
			}

		}

		private void DisplayBasicInfor(DataRow dr)
		{
			tb_Number.Text=dr["顾客编号"].ToString();
			tb_Name.Text=dr["顾客姓名"].ToString();
			tb_CertificateNumber.Text=dr["证件号"].ToString();
			tb_MemberClass.Text=dr["顾客级别"].ToString();
			tb_Email.Text=dr["电子邮件"].ToString();
			tb_Sex.Text=dr["顾客性别"].ToString();
			tb_Telephone.Text=dr["固定电话"].ToString();
			tb_Address.Text=dr["联系地址"].ToString();
			tb_PostNumber.Text=dr["邮政编码"].ToString();
			tb_Company.Text=dr["所在单位"].ToString();
			// `Convert.ToBoolean` needs a value in `阴历` that can be converted; a row with no value
			// there would stop the display at this line.
			ucb_YL.Checked=Convert.ToBoolean(dr["阴历"]);
			// The dates are set through `Text` from the row's string form. That depends on the
			// control parsing that format.
			dt_RegisterDate.Text=dr["开户日期"].ToString();
			dt_Birthday.Text=dr["生日"].ToString();
			tb_Child.Text=dr["有无子女"].ToString();
			tb_Memo.Text=dr["备注"].ToString();
		}
		private void DisplayConsumptionInfor(String strNumber)
		{
			// Doubling single quotes keeps a member number that contains a quote inside the SQL
			// string literal.
			String strSafeNumber=strNumber.Replace("'","''");
			// Joins bill headers to product detail rows by bill number, so each detail row carries
			// its bill date, newest first.
			String strsql="SELECT ReceiptBill.日期,ProductReceiptDetail.* ";
			strsql=strsql+" FROM ReceiptBill INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号 ";
			strsql=strsql+" Where 顾客编号='";
			strsql=strsql+strSafeNumber+"' Order by 日期 desc";
			gridProduct.DataSource=dBo.ExecSQLQuery(strsql);
			// Same query against the item detail table, for the item grid.
			strsql="SELECT ReceiptBill.日期, ItemReceiptDetail.* ";
			strsql=strsql+" FROM ReceiptBill INNER JOIN ItemReceiptDetail ON ReceiptBill.编号 = ItemReceiptDetail.单据号 ";
			strsql=strsql+" Where 顾客编号='";
			strsql=strsql+strSafeNumber+"' Order by 日期 desc";
			gridItem.DataSource=dBo.ExecSQLQuery(strsql);
		}

		private void fmMemberCall_Load(object sender, System.EventArgs e)
		{
			//显示手机号码
			this.Text="电话："+strPhone;
			// Runs after `InitializeComponent`, so the grids and text boxes already exist when
			// they are filled.
			SetMemberInfor(strPhone);
			//声音提示
			if(strPhone.Length>0)
				csPlaySound.PlayWav(Application.StartupPath+"/sound/call.wav");
		}

		private void lbClose_Click(object sender, System.EventArgs e)
		{	
			this.Close();
		}

		private void timer1_Tick(object sender, System.EventArgs e)
		{
			
			// At 800 ms per tick, the first three ticks are silent and leave time for the ring
			// sound.
			iCount=iCount+1;
			
			//播放来电号码
			if((iCount>3)&&((iCount-4)<strPhone.Length))
				csPlaySound.PlayWav(Application.StartupPath+"/sound/"+strPhone.Substring(iCount-4,1)+".wav");
			// Tick 61 is about 49 seconds after the form opens.
			if(iCount>60)
			{
				// Disabled before `Close` so no further tick runs during closing.
				timer1.Enabled=false;
				this.Close();
			}
		}

		private void btnBooking_Click(object sender, System.EventArgs e)
		{
			// Opened non-modally with the current field values. If no member matched, the number
			// and name are empty.
			fmMemberBookingRegister frmRegister=new fmMemberBookingRegister(tb_Number.Text,tb_Name.Text,tb_MobilePhone.Text);
			frmRegister.Show();
		}
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Updates only the memo column, keyed by the member number shown in `tb_Number`.
			String strsql="Update MemberInfor Set 备注 ='"+tb_Memo.Text.Replace("'","''")+"' Where 顾客编号 ='"+tb_Number.Text.Replace("'","''")+"'";
			// If no row changes, for example when no member was loaded, nothing is shown and the
			// cache is left alone.
			if(dBo.ExecSQLNonQuery(strsql)>0)
			{
				MyMessageBox msgbox=new MyMessageBox("更新顾客资料成功！");
				msgbox.ShowDialog();
				// Keeps the cached table in step with the database, so a later call from this
				// member shows the new memo.
				DataRow[] drs=csBasicConfig.dtMemberInfor.Select("顾客编号 ='"+tb_Number.Text+"'");
				if(drs.Length>0)
				{
					drs[0]["备注"]=tb_Memo.Text;
					// Marks the cached change as accepted, so the table does not keep it as a
					// pending modification.
					csBasicConfig.dtMemberInfor.AcceptChanges();
				}
			}
		}
	}
}
