/*
 * Runs the program's start-up and login. Main uses a named system mutex to refuse a second copy,
 * attaches logging for unhandled exceptions, shows a splash screen and then runs loginForm. The
 * form's Load handler first upgrades the database schema step by step against a stored version
 * number. It then backs up the database if that is enabled, binds the user list and decides
 * between licensed and trial mode. That decision comes either from a decrypted end date in RegData
 * or from a hardware check object, and is read back through csBasicConfig.isAuthor. A successful
 * login checks name and password against UserInfor, copies user, shift and lookup data into
 * csBasicConfig through cscfig, hides this form and opens fmMain with this form as its argument.
 * Because the form has no border, the caption label acts as the drag handle, and a hidden keypad
 * can type digits into the password box.
 */
using System;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.EditControls;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Runtime.InteropServices;
using System.Data.SqlClient;
using System.Configuration;      //该命名空间中类的作用是用于从配置文件中读取值


namespace elvetra
{
	/// <summary>
	/// 软件登录界面
	/// </summary>
	public partial class loginForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Drop-down list bound in Load to the UserInfor table, showing its 用户名称 column. Its Text
		/// is the user name put into the login query, and its designer text only shows until data
		/// binding replaces it.
		/// </summary>
		private Janus.Windows.EditControls.UIComboBox cb_Name;
		/// <summary>
		/// Masked password box. Load clears it and every Activated event clears it again, so its
		/// designer value is never submitted. Its KeyDown handler turns Enter into a login and
		/// Escape into exit.
		/// </summary>
		private Janus.Windows.GridEX.EditControls.EditBox tb_Password;
		/// <summary>
		/// First holds the whole UserInfor table bound to cb_Name, then is replaced by each login
		/// query result. cb_Name keeps its own reference to the first table, so replacing this
		/// field does not rebind the list.
		/// </summary>
		private System.Data.DataTable myDataTable = new System.Data.DataTable();     //定义一个DataTable
        /// <summary>
        /// Read-only box that Load fills with the current date in the long date format.
        /// </summary>
        private Janus.Windows.GridEX.EditControls.EditBox tb_Date;
		/// <summary>
		/// 登录控件
		/// </summary>
        protected Janus.Windows.EditControls.UIButton btnLogon;
		private System.Windows.Forms.Label label5;      //"用户名称"标签
		/// <summary>
		/// 退出控件
		/// </summary>
        protected Janus.Windows.EditControls.UIButton btnExit;
		private System.Windows.Forms.Label label3;      //"系统日期"标签
		private System.Windows.Forms.Label label4;
		/// <summary>
		/// Hint label about the initial password. Its text is fixed in the designer and not changed
		/// in code.
		/// </summary>
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// Clickable label. Load sets it to the product version plus a licensed or trial tag, and
		/// clicking it opens fmAbout or fmRegister.
		/// </summary>
		private System.Windows.Forms.Label lb_Version;
		/// <summary>
		///版权提示
		/// </summary>
		protected System.Windows.Forms.Label lb_CopyRight;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        /// <summary>
        /// 64-pixel caption docked across the top. Load gives it the pic/logon.jpg image, and its
        /// three mouse handlers let the user drag the borderless form.
        /// </summary>
        private System.Windows.Forms.Label lb_Caption;
        /// <summary>
        /// The form location minus the cursor position at left-button-down. Adding it to later
        /// cursor positions keeps the grabbed point under the cursor.
        /// </summary>
        private Point mouseOffset;      //用于记录拖动窗口坐标
        /// <summary>
        /// True only between a left-button down and up on the caption. MouseMove moves the form
        /// only while this is set.
        /// </summary>
        private bool isMouseDown = false;  //是否鼠标按下
        /// <summary>
        /// Its designer text is a prefix. Load appends the number returned by getDataBaseVersion,
        /// which is read after UpdateDataBase has run.
        /// </summary>
        private System.Windows.Forms.Label lbDataVersion;
        /// <summary>
        /// Small button beside the password box that shows or hides the keypad panel.
        /// </summary>
        protected Janus.Windows.EditControls.UIButton btSoftPad;
        /// <summary>
        /// Keypad panel, hidden at start. It holds ten digit buttons plus clear and confirm. When
        /// shown it covers the lower middle of the form, including the login button area.
        /// </summary>
        private Janus.Windows.EditControls.UIGroupBox uiSoftPad;
        /// <summary>
        /// Empties the password box completely; it does not remove only the last digit.
        /// </summary>
        protected Janus.Windows.EditControls.UIButton btnPadClear;
        /// <summary>
        /// Only hides the keypad. It does not submit the login.
        /// </summary>
        protected Janus.Windows.EditControls.UIButton btnPadConfirm;
        /// <summary>
        /// Each digit button has its own Click handler that appends that digit to the end of the
        /// password text.
        /// </summary>
        protected Janus.Windows.EditControls.UIButton btnPad0;
        protected Janus.Windows.EditControls.UIButton btnPad9;
        protected Janus.Windows.EditControls.UIButton btnPad8;
        protected Janus.Windows.EditControls.UIButton btnPad7;
        protected Janus.Windows.EditControls.UIButton btnPad6;
        protected Janus.Windows.EditControls.UIButton btnPad5;
        protected Janus.Windows.EditControls.UIButton btnPad4;
        protected Janus.Windows.EditControls.UIButton btnPad3;
        protected Janus.Windows.EditControls.UIButton btnPad2;
        protected Janus.Windows.EditControls.UIButton btnPad1;
        /// <summary>
        /// Label that starts hidden. Clicking it opens the fmAuthor dialog.
        /// </summary>
        private Label lbAuthor;
        /// <summary>
        /// InitializeComponent here never assigns this container, so it stays null and the null
        /// check in Dispose skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;


		//程序执行过程需要调用的类，“.cs”文件
		private csDataBaseOperator dBo = new csDataBaseOperator();        //定义基本控制文件类
		/// <summary>
		/// Helper used for the database version number, backups, row counts, basic settings, user
		/// power and recording the logon.
		/// </summary>
		private csMakeLog ml = new csMakeLog();                  //定义制表类
		/// <summary>
		/// Object whose setters store shared values. Other code reads those values back through
		/// static members of csBasicConfig, such as isAuthor and strUserName.
		/// </summary>
		private csBasicConfig cscfig = new csBasicConfig();      //定义基本配置类
        /// <summary>
        /// Guard that lets the Layout handler do its splash-screen work only on the first Layout
        /// event, since Layout fires many times.
        /// </summary>
        private bool m_bLayoutCalled = false;  //布局一次

        #region  公共变量

        /// <summary>
        /// Copy of the password from a successful login, stored just before fmMain is created. It
        /// is public so that code holding this form can read it.
        /// </summary>
        public string strPassword = "";

        #endregion


        /// <summary>
        /// 构造函数
        /// </summary>
        public loginForm()
		{
			// Creates, places and wires all controls. Filling them with data waits for the Load
			// event.
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call. Managed components are released
			// only then, not from a finalizer.
			if( disposing )
			{
				if(components != null)
				{
                    components.Dispose();
				}
			}
			// Lets the base Form release its handle and child controls after this class's own
			// cleanup.
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(loginForm));
            this.cb_Name = new Janus.Windows.EditControls.UIComboBox();
            this.tb_Password = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Date = new Janus.Windows.GridEX.EditControls.EditBox();
            this.btnLogon = new Janus.Windows.EditControls.UIButton();
            this.label5 = new System.Windows.Forms.Label();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lb_Version = new System.Windows.Forms.Label();
            this.lb_CopyRight = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.lbAuthor = new System.Windows.Forms.Label();
            this.btSoftPad = new Janus.Windows.EditControls.UIButton();
            this.uiSoftPad = new Janus.Windows.EditControls.UIGroupBox();
            this.btnPadClear = new Janus.Windows.EditControls.UIButton();
            this.btnPadConfirm = new Janus.Windows.EditControls.UIButton();
            this.btnPad0 = new Janus.Windows.EditControls.UIButton();
            this.btnPad9 = new Janus.Windows.EditControls.UIButton();
            this.btnPad8 = new Janus.Windows.EditControls.UIButton();
            this.btnPad7 = new Janus.Windows.EditControls.UIButton();
            this.btnPad6 = new Janus.Windows.EditControls.UIButton();
            this.btnPad5 = new Janus.Windows.EditControls.UIButton();
            this.btnPad4 = new Janus.Windows.EditControls.UIButton();
            this.btnPad3 = new Janus.Windows.EditControls.UIButton();
            this.btnPad2 = new Janus.Windows.EditControls.UIButton();
            this.btnPad1 = new Janus.Windows.EditControls.UIButton();
            this.lb_Caption = new System.Windows.Forms.Label();
            this.lbDataVersion = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiSoftPad)).BeginInit();
            this.uiSoftPad.SuspendLayout();
            this.SuspendLayout();
            // 
            // cb_Name
            // 
            this.cb_Name.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.cb_Name.BackColor = System.Drawing.Color.FloralWhite;
            this.cb_Name.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Name.Location = new System.Drawing.Point(234, 120);
            this.cb_Name.Name = "cb_Name";
            this.cb_Name.Size = new System.Drawing.Size(200, 21);
            this.cb_Name.TabIndex = 2;
            this.cb_Name.Text = "数据库未连接，请检查";
            this.cb_Name.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.cb_Name.SelectedIndexChanged += new System.EventHandler(this.cb_Name_SelectedIndexChanged);
            // 
            // tb_Password
            // 
            this.tb_Password.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.tb_Password.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Password.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Password.BackColor = System.Drawing.Color.FloralWhite;
            this.tb_Password.BorderStyle = Janus.Windows.GridEX.BorderStyle.RaisedLight;
            this.tb_Password.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_Password.Location = new System.Drawing.Point(234, 150);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(177, 21);
            this.tb_Password.TabIndex = 1;
            this.tb_Password.Text = "1234";
            this.tb_Password.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Password.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_Password.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Password_KeyDown);
            // 
            // tb_Date
            // 
            this.tb_Date.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.tb_Date.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Date.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Date.BackColor = System.Drawing.Color.FloralWhite;
            this.tb_Date.BorderStyle = Janus.Windows.GridEX.BorderStyle.RaisedLight;
            this.tb_Date.Location = new System.Drawing.Point(234, 94);
            this.tb_Date.Name = "tb_Date";
            this.tb_Date.ReadOnly = true;
            this.tb_Date.Size = new System.Drawing.Size(200, 21);
            this.tb_Date.TabIndex = 5;
            this.tb_Date.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Date.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // btnLogon
            // 
            this.btnLogon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnLogon.BackColor = System.Drawing.Color.Lavender;
            this.btnLogon.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnLogon.HighlightActiveButton = false;
            this.btnLogon.Image = ((System.Drawing.Image)(resources.GetObject("btnLogon.Image")));
            this.btnLogon.ImageSize = new System.Drawing.Size(20, 20);
            this.btnLogon.Location = new System.Drawing.Point(234, 192);
            this.btnLogon.Name = "btnLogon";
            this.btnLogon.ShowFocusRectangle = false;
            this.btnLogon.Size = new System.Drawing.Size(86, 32);
            this.btnLogon.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnLogon.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnLogon.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnLogon.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnLogon.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnLogon.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnLogon.TabIndex = 3;
            this.btnLogon.Text = "登录(&S)";
            this.btnLogon.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnLogon.Click += new System.EventHandler(this.lb_Confirm_Click);
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label5.Location = new System.Drawing.Point(170, 125);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(66, 17);
            this.label5.TabIndex = 16;
            this.label5.Text = "用户名称：";
            // 
            // btnExit
            // 
            this.btnExit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnExit.BackColor = System.Drawing.Color.Lavender;
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(360, 192);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(78, 32);
            this.btnExit.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnExit.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnExit.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnExit.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnExit.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnExit.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnExit.TabIndex = 4;
            this.btnExit.Text = "退出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.lb_Cancel_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label3.Location = new System.Drawing.Point(170, 96);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(66, 17);
            this.label3.TabIndex = 15;
            this.label3.Text = "系统日期：";
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label4.Location = new System.Drawing.Point(170, 155);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 17);
            this.label4.TabIndex = 17;
            this.label4.Text = "用户密码：";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.label1.Location = new System.Drawing.Point(237, 174);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(190, 17);
            this.label1.TabIndex = 8;
            this.label1.Text = "初始密码“1234”，进入后请修改";
            // 
            // lb_Version
            // 
            this.lb_Version.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lb_Version.AutoSize = true;
            this.lb_Version.BackColor = System.Drawing.Color.Transparent;
            this.lb_Version.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lb_Version.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_Version.Location = new System.Drawing.Point(336, 72);
            this.lb_Version.Name = "lb_Version";
            this.lb_Version.Size = new System.Drawing.Size(48, 17);
            this.lb_Version.TabIndex = 0;
            this.lb_Version.Text = "Version";
            this.lb_Version.Click += new System.EventHandler(this.lb_Version_Click);
            // 
            // lb_CopyRight
            // 
            this.lb_CopyRight.BackColor = System.Drawing.Color.SkyBlue;
            this.lb_CopyRight.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.lb_CopyRight.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lb_CopyRight.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_CopyRight.ForeColor = System.Drawing.Color.WhiteSmoke;
            this.lb_CopyRight.Location = new System.Drawing.Point(0, 228);
            this.lb_CopyRight.Name = "lb_CopyRight";
            this.lb_CopyRight.Size = new System.Drawing.Size(474, 24);
            this.lb_CopyRight.TabIndex = 103;
            this.lb_CopyRight.Text = "版权所有(C)2017-2020";
            this.lb_CopyRight.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.White;
            this.uiGroupBox1.Controls.Add(this.lbAuthor);
            this.uiGroupBox1.Controls.Add(this.btSoftPad);
            this.uiGroupBox1.Controls.Add(this.tb_Password);
            this.uiGroupBox1.Controls.Add(this.uiSoftPad);
            this.uiGroupBox1.Controls.Add(this.lb_Caption);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.lb_Version);
            this.uiGroupBox1.Controls.Add(this.tb_Date);
            this.uiGroupBox1.Controls.Add(this.btnLogon);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Controls.Add(this.cb_Name);
            this.uiGroupBox1.Controls.Add(this.label4);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.label5);
            this.uiGroupBox1.Controls.Add(this.lbDataVersion);
            this.uiGroupBox1.Controls.Add(this.lb_CopyRight);
            this.uiGroupBox1.Cursor = System.Windows.Forms.Cursors.Arrow;
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.FormatStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.uiGroupBox1.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(474, 252);
            this.uiGroupBox1.TabIndex = 176;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // lbAuthor
            // 
            this.lbAuthor.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lbAuthor.BackColor = System.Drawing.Color.Transparent;
            this.lbAuthor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.lbAuthor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lbAuthor.ForeColor = System.Drawing.Color.Red;
            this.lbAuthor.Location = new System.Drawing.Point(444, 221);
            this.lbAuthor.Name = "lbAuthor";
            this.lbAuthor.Size = new System.Drawing.Size(32, 32);
            this.lbAuthor.TabIndex = 106;
            this.lbAuthor.Text = "正版验证";
            this.lbAuthor.Visible = false;
            this.lbAuthor.Click += new System.EventHandler(this.lbAuthor_Click);
            // 
            // btSoftPad
            // 
            this.btSoftPad.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btSoftPad.BackColor = System.Drawing.Color.Lavender;
            this.btSoftPad.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btSoftPad.HighlightActiveButton = false;
            this.btSoftPad.Image = ((System.Drawing.Image)(resources.GetObject("btSoftPad.Image")));
            this.btSoftPad.ImageSize = new System.Drawing.Size(20, 20);
            this.btSoftPad.Location = new System.Drawing.Point(411, 149);
            this.btSoftPad.Name = "btSoftPad";
            this.btSoftPad.ShowFocusRectangle = false;
            this.btSoftPad.Size = new System.Drawing.Size(22, 22);
            this.btSoftPad.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btSoftPad.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btSoftPad.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btSoftPad.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btSoftPad.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btSoftPad.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btSoftPad.TabIndex = 24;
            this.btSoftPad.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btSoftPad.Click += new System.EventHandler(this.btSoftPad_Click);
            // 
            // uiSoftPad
            // 
            this.uiSoftPad.BackColor = System.Drawing.Color.Transparent;
            this.uiSoftPad.Controls.Add(this.btnPadClear);
            this.uiSoftPad.Controls.Add(this.btnPadConfirm);
            this.uiSoftPad.Controls.Add(this.btnPad0);
            this.uiSoftPad.Controls.Add(this.btnPad9);
            this.uiSoftPad.Controls.Add(this.btnPad8);
            this.uiSoftPad.Controls.Add(this.btnPad7);
            this.uiSoftPad.Controls.Add(this.btnPad6);
            this.uiSoftPad.Controls.Add(this.btnPad5);
            this.uiSoftPad.Controls.Add(this.btnPad4);
            this.uiSoftPad.Controls.Add(this.btnPad3);
            this.uiSoftPad.Controls.Add(this.btnPad2);
            this.uiSoftPad.Controls.Add(this.btnPad1);
            this.uiSoftPad.Location = new System.Drawing.Point(224, 166);
            this.uiSoftPad.Name = "uiSoftPad";
            this.uiSoftPad.Size = new System.Drawing.Size(192, 80);
            this.uiSoftPad.TabIndex = 105;
            this.uiSoftPad.Visible = false;
            this.uiSoftPad.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnPadClear
            // 
            this.btnPadClear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPadClear.BackColor = System.Drawing.Color.Lavender;
            this.btnPadClear.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPadClear.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPadClear.HighlightActiveButton = false;
            this.btnPadClear.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPadClear.Location = new System.Drawing.Point(77, 56);
            this.btnPadClear.Name = "btnPadClear";
            this.btnPadClear.ShowFocusRectangle = false;
            this.btnPadClear.Size = new System.Drawing.Size(56, 22);
            this.btnPadClear.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPadClear.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPadClear.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPadClear.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPadClear.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPadClear.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPadClear.TabIndex = 35;
            this.btnPadClear.Text = "清空";
            this.btnPadClear.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPadClear.Click += new System.EventHandler(this.btnPadClear_Click);
            // 
            // btnPadConfirm
            // 
            this.btnPadConfirm.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPadConfirm.BackColor = System.Drawing.Color.Lavender;
            this.btnPadConfirm.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPadConfirm.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPadConfirm.HighlightActiveButton = false;
            this.btnPadConfirm.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPadConfirm.Location = new System.Drawing.Point(134, 56);
            this.btnPadConfirm.Name = "btnPadConfirm";
            this.btnPadConfirm.ShowFocusRectangle = false;
            this.btnPadConfirm.Size = new System.Drawing.Size(56, 22);
            this.btnPadConfirm.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPadConfirm.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPadConfirm.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPadConfirm.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPadConfirm.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPadConfirm.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPadConfirm.TabIndex = 34;
            this.btnPadConfirm.Text = "确定";
            this.btnPadConfirm.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPadConfirm.Click += new System.EventHandler(this.btnPadConfirm_Click);
            // 
            // btnPad0
            // 
            this.btnPad0.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad0.BackColor = System.Drawing.Color.Lavender;
            this.btnPad0.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad0.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad0.HighlightActiveButton = false;
            this.btnPad0.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad0.Location = new System.Drawing.Point(154, 32);
            this.btnPad0.Name = "btnPad0";
            this.btnPad0.ShowFocusRectangle = false;
            this.btnPad0.Size = new System.Drawing.Size(36, 22);
            this.btnPad0.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad0.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad0.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad0.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad0.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad0.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad0.TabIndex = 33;
            this.btnPad0.Text = "0";
            this.btnPad0.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad0.Click += new System.EventHandler(this.btnPad0_Click);
            // 
            // btnPad9
            // 
            this.btnPad9.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad9.BackColor = System.Drawing.Color.Lavender;
            this.btnPad9.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad9.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad9.HighlightActiveButton = false;
            this.btnPad9.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad9.Location = new System.Drawing.Point(116, 32);
            this.btnPad9.Name = "btnPad9";
            this.btnPad9.ShowFocusRectangle = false;
            this.btnPad9.Size = new System.Drawing.Size(36, 22);
            this.btnPad9.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad9.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad9.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad9.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad9.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad9.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad9.TabIndex = 32;
            this.btnPad9.Text = "9";
            this.btnPad9.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad9.Click += new System.EventHandler(this.btnPad9_Click);
            // 
            // btnPad8
            // 
            this.btnPad8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad8.BackColor = System.Drawing.Color.Lavender;
            this.btnPad8.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad8.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad8.HighlightActiveButton = false;
            this.btnPad8.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad8.Location = new System.Drawing.Point(78, 32);
            this.btnPad8.Name = "btnPad8";
            this.btnPad8.ShowFocusRectangle = false;
            this.btnPad8.Size = new System.Drawing.Size(36, 22);
            this.btnPad8.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad8.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad8.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad8.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad8.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad8.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad8.TabIndex = 31;
            this.btnPad8.Text = "8";
            this.btnPad8.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad8.Click += new System.EventHandler(this.btnPad8_Click);
            // 
            // btnPad7
            // 
            this.btnPad7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad7.BackColor = System.Drawing.Color.Lavender;
            this.btnPad7.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad7.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad7.HighlightActiveButton = false;
            this.btnPad7.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad7.Location = new System.Drawing.Point(40, 32);
            this.btnPad7.Name = "btnPad7";
            this.btnPad7.ShowFocusRectangle = false;
            this.btnPad7.Size = new System.Drawing.Size(36, 22);
            this.btnPad7.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad7.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad7.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad7.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad7.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad7.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad7.TabIndex = 30;
            this.btnPad7.Text = "7";
            this.btnPad7.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad7.Click += new System.EventHandler(this.btnPad7_Click);
            // 
            // btnPad6
            // 
            this.btnPad6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad6.BackColor = System.Drawing.Color.Lavender;
            this.btnPad6.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad6.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad6.HighlightActiveButton = false;
            this.btnPad6.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad6.Location = new System.Drawing.Point(2, 32);
            this.btnPad6.Name = "btnPad6";
            this.btnPad6.ShowFocusRectangle = false;
            this.btnPad6.Size = new System.Drawing.Size(36, 22);
            this.btnPad6.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad6.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad6.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad6.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad6.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad6.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad6.TabIndex = 29;
            this.btnPad6.Text = "6";
            this.btnPad6.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad6.Click += new System.EventHandler(this.btnPad6_Click);
            // 
            // btnPad5
            // 
            this.btnPad5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad5.BackColor = System.Drawing.Color.Lavender;
            this.btnPad5.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad5.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad5.HighlightActiveButton = false;
            this.btnPad5.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad5.Location = new System.Drawing.Point(154, 8);
            this.btnPad5.Name = "btnPad5";
            this.btnPad5.ShowFocusRectangle = false;
            this.btnPad5.Size = new System.Drawing.Size(36, 22);
            this.btnPad5.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad5.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad5.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad5.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad5.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad5.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad5.TabIndex = 28;
            this.btnPad5.Text = "5";
            this.btnPad5.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad5.Click += new System.EventHandler(this.btnPad5_Click);
            // 
            // btnPad4
            // 
            this.btnPad4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad4.BackColor = System.Drawing.Color.Lavender;
            this.btnPad4.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad4.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad4.HighlightActiveButton = false;
            this.btnPad4.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad4.Location = new System.Drawing.Point(116, 8);
            this.btnPad4.Name = "btnPad4";
            this.btnPad4.ShowFocusRectangle = false;
            this.btnPad4.Size = new System.Drawing.Size(36, 22);
            this.btnPad4.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad4.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad4.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad4.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad4.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad4.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad4.TabIndex = 27;
            this.btnPad4.Text = "4";
            this.btnPad4.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad4.Click += new System.EventHandler(this.btnPad4_Click);
            // 
            // btnPad3
            // 
            this.btnPad3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad3.BackColor = System.Drawing.Color.Lavender;
            this.btnPad3.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad3.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad3.HighlightActiveButton = false;
            this.btnPad3.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad3.Location = new System.Drawing.Point(78, 8);
            this.btnPad3.Name = "btnPad3";
            this.btnPad3.ShowFocusRectangle = false;
            this.btnPad3.Size = new System.Drawing.Size(36, 22);
            this.btnPad3.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad3.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad3.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad3.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad3.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad3.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad3.TabIndex = 26;
            this.btnPad3.Text = "3";
            this.btnPad3.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad3.Click += new System.EventHandler(this.btnPad3_Click);
            // 
            // btnPad2
            // 
            this.btnPad2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad2.BackColor = System.Drawing.Color.Lavender;
            this.btnPad2.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad2.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad2.HighlightActiveButton = false;
            this.btnPad2.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad2.Location = new System.Drawing.Point(40, 8);
            this.btnPad2.Name = "btnPad2";
            this.btnPad2.ShowFocusRectangle = false;
            this.btnPad2.Size = new System.Drawing.Size(36, 22);
            this.btnPad2.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad2.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad2.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad2.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad2.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad2.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad2.TabIndex = 25;
            this.btnPad2.Text = "2";
            this.btnPad2.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad2.Click += new System.EventHandler(this.btnPad2_Click);
            // 
            // btnPad1
            // 
            this.btnPad1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.btnPad1.BackColor = System.Drawing.Color.Lavender;
            this.btnPad1.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnPad1.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnPad1.HighlightActiveButton = false;
            this.btnPad1.ImageSize = new System.Drawing.Size(20, 20);
            this.btnPad1.Location = new System.Drawing.Point(2, 8);
            this.btnPad1.Name = "btnPad1";
            this.btnPad1.ShowFocusRectangle = false;
            this.btnPad1.Size = new System.Drawing.Size(36, 22);
            this.btnPad1.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad1.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnPad1.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad1.StateStyles.HotFormatStyle.BackColor = System.Drawing.Color.White;
            this.btnPad1.StateStyles.HotFormatStyle.BackColorGradient = System.Drawing.Color.RoyalBlue;
            this.btnPad1.StateStyles.HotFormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Vertical;
            this.btnPad1.TabIndex = 24;
            this.btnPad1.Text = "1";
            this.btnPad1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnPad1.Click += new System.EventHandler(this.btnPad1_Click);
            // 
            // lb_Caption
            // 
            this.lb_Caption.BackColor = System.Drawing.Color.Transparent;
            this.lb_Caption.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_Caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_Caption.Font = new System.Drawing.Font("宋体", 14.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.lb_Caption.ForeColor = System.Drawing.Color.Black;
            this.lb_Caption.Location = new System.Drawing.Point(0, 0);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new System.Drawing.Size(474, 64);
            this.lb_Caption.TabIndex = 18;
            this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lb_Caption.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lb_Caption_MouseUp);
            this.lb_Caption.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lb_Caption_MouseMove);
            this.lb_Caption.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lb_Caption_MouseDown);
            // 
            // lbDataVersion
            // 
            this.lbDataVersion.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
            this.lbDataVersion.AutoSize = true;
            this.lbDataVersion.BackColor = System.Drawing.Color.Transparent;
            this.lbDataVersion.ForeColor = System.Drawing.Color.White;
            this.lbDataVersion.Location = new System.Drawing.Point(8, 72);
            this.lbDataVersion.Name = "lbDataVersion";
            this.lbDataVersion.Size = new System.Drawing.Size(79, 17);
            this.lbDataVersion.TabIndex = 20;
            this.lbDataVersion.Text = "数据库版本：";
            // 
            // loginForm
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.BackColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ClientSize = new System.Drawing.Size(474, 252);
            this.Controls.Add(this.uiGroupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(300, 200);
            this.Name = "loginForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "系统登录";
            this.Load += new System.EventHandler(this.loginForm_Load);
            this.Layout += new System.Windows.Forms.LayoutEventHandler(this.loginForm_Layout);
            this.Activated += new System.EventHandler(this.loginForm_Activated);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiSoftPad)).EndInit();
            this.uiSoftPad.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region  单实例处理类
		/// <summary>
		/// Calls the Win32 mutex functions directly to tell whether another process already holds a
		/// given name. It is abstract and has only static members, so it is never instantiated.
		/// </summary>
		public abstract class OneInstance
		{

			/// <summary>
			/// 判断指定名称的Mutex是否已存在（存在表示已存在运行中的程序）
			/// </summary>
			/// <param name="appId"></param>
			/// <returns></returns>
			public static bool IsFirst(string appId)
			{
				// Stays false unless this call is the one that creates the named mutex.
				bool isFirst = false;
				//打开已存在的命名系统级互斥
				if (OpenMutex(0x001F0001, false, appId) == IntPtr.Zero)
				{
					// The mutex is created without initial ownership, and its handle is neither
					// stored nor closed. The name therefore stays registered until this process
					// exits, so later launches find it with OpenMutex.
					CreateMutex(IntPtr.Zero, false, appId);
					isFirst = true;
				}
				// True only in the process that found no existing mutex of that name.
				return isFirst;
			}

			/// <summary>
			/// 创建或打开命名互斥
			/// </summary>
			/// <param name="lpMutexAttributes"></param>
			/// <param name="bInitialOwner"></param>
			/// <param name="lpName"></param>
			/// <returns></returns>
			[DllImport("Kernel32.dll", EntryPoint = "CreateMutex", CharSet = CharSet.Auto)]
			private static extern IntPtr CreateMutex(
									 IntPtr lpMutexAttributes,
									 bool bInitialOwner,
									 string lpName);
			/// <summary>
			/// 只打开命名的互斥
			/// 如：打开系统级的互斥（不存在时返回零）
			/// </summary>
			/// <param name="dwDesiredAccess"></param>
			/// <param name="bInheritHandle"></param>
			/// <param name="lpName"></param>
			/// <returns></returns>
			[DllImport("Kernel32.dll", EntryPoint = "OpenMutex", CharSet = CharSet.Auto)]
			private static extern IntPtr OpenMutex(
										uint dwDesiredAccess,
										bool bInheritHandle,
										string lpName);

		}
		#endregion

        /// <summary>
        /// 应用程序入口
        /// </summary>
        [STAThread]
		private static void Main()
		{
            // The mutex name is the DbBackupFile setting. Two installations with different values
            // for that key can run side by side, but copies sharing the value cannot.
            string DbBackupFile = System.Configuration.ConfigurationSettings.AppSettings["DbBackupFile"];

            // A second launch only shows a message and returns, so Main ends without starting a
            // message loop.
            if (!OneInstance.IsFirst(DbBackupFile))
            {
                // The message names the product from the ProductNameCn setting in the
                // configuration file.
                MyMessageBox dlg = new MyMessageBox("[" + System.Configuration.ConfigurationSettings.AppSettings["ProductNameCn"] + "]已经在运行中！");
                dlg.ShowDialog();

            } 
            else
            {
                //处理UI线程异常         
                Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(Application_ThreadException);
                //处理非UI线程异常   ，所有非UI线程异常都从AppDomain里扔出来
                AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);
                // Both exception handlers are attached above, before the splash and the login form
                // are created, so failures from this point on reach the log.
                SplashScreen.ShowSplashScreen();
                // Pumps pending messages so the splash screen can paint before the blocking sleeps
                // that follow.
                Application.DoEvents();

                // Each status text stays visible for a fixed 100 ms sleep. The real database and
                // configuration work happens later, in loginForm_Load.
                SplashScreen.SetStatus("程序初始化....");
                System.Threading.Thread.Sleep(100); //时间可以改变状态，根据详细设定时间为加载状态
                // Status text only. The database connection itself is used from loginForm_Load.
                SplashScreen.SetStatus("连接数据库....");
                System.Threading.Thread.Sleep(100); //时间可以改变状态，根据详细设定时间为加载状态
                // Status text only. Settings are read later through ConfigurationSettings and ml.
                SplashScreen.SetStatus("读取配置文件....");
                System.Threading.Thread.Sleep(100); //时间可以改变状态，根据详细设定时间为加载状态
                // Last status before Run. The splash is closed by the login form's first Layout
                // event.
                SplashScreen.SetStatus("开始.....");

                // Run keeps pumping messages until the login form closes or Application.Exit is
                // called. A successful login only hides this form, so the loop keeps serving
                // fmMain.
                Application.Run(new loginForm());
            }
        }


		/// <summary>
		/// 载入"用户登录"窗口
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void loginForm_Load(object sender, System.EventArgs e)
		{
            // The schema upgrade runs first, so the version label, the user list and the RegData
            // query below all see the upgraded tables.
            UpdateDataBase();

			// Holds the UserInfor query used to fill the user list further down.
			String sqlText = null;

			//获取当前数据库版本
            lbDataVersion.Text += ml.getDataBaseVersion();

            //备份数据

            cscfig.setDbBackupFolder(ConfigurationSettings.AppSettings["DbBackupFolder"]);
            // If no D: drive is present, the configured backup folder is replaced with a fixed
            // folder on C:.
            if (Directory.Exists("D:") == false)
                cscfig.setDbBackupFolder("C:/aldata");

            #region 是否自动备份
            // Backup runs only when iAutoBackDatabase is exactly 1. Any other value skips both
            // copies.
            if (ml.iAutoBackDatabase == 1)
            {
                // Read from the static field that setDbBackupFolder above is meant to fill, so the
                // D: drive check has already been applied.
                string strbackupdir = csBasicConfig.strDbBackupFolder;
                string strdbbackupfile = ConfigurationSettings.AppSettings["DbBackupFile"];
                // The path is built as folder + "/" + file setting + date + "_1.mdb". For example,
                // folder C:/aldata and file setting shop give C:/aldata/shopYYYYMMDD_1.mdb, so
                // every launch on the same day reuses one name.
                string strsrcdb = strbackupdir + "/" + strdbbackupfile;
                strsrcdb  += DateTime.Now.ToString("yyyyMMdd");
                strsrcdb  += "_1.mdb";


                // The folder is created first so that the backup copy has a place to be written.
                if (!Directory.Exists(strbackupdir))
                {
                    global::System.IO.Directory.CreateDirectory(strbackupdir);
                }
                // Database copy written to the path built above.
                ml.BackDataBase(strsrcdb);
                // Settings copy written next to the database copy, with ".xml" added to the same
                // name.
                ml.BackBasicSettings(strsrcdb + ".xml");
            }
            #endregion

            // Focus is set, then the box is cleared, so the designer's default password never
            // stays visible.
            tb_Password.Focus();
			tb_Password.Clear();
			// Reads every UserInfor column. Only 用户名称 is shown in the list.
			sqlText = "SELECT * FROM UserInfor";
			//初始化登录界面
			if (dBo.errorNumber != 0)
			{
                // A nonzero errorNumber from dBo is treated as a failed database. The user gets a
                // message and the application is asked to exit.
                MyMessageBox dlg = new MyMessageBox("请检查数据库！");
                dlg.ShowDialog();
				// Exit does not stop this method. The statements after this if-else, such as the
				// date, image and version text, still run.
				Application.Exit();
			}
			else
			{
				// The whole UserInfor table becomes the list source, and DisplayMember chooses
				// which column the user sees.
				myDataTable = dBo.ExecSQLQuery(sqlText);
				cb_Name.DataSource = myDataTable;
				cb_Name.DisplayMember = "用户名称";

                // Traced: this literal has 16 characters, iCrackLen becomes 21, and appending the
                // 5 characters of "can't" makes the length 21. The length comparisons below
                // therefore hold as long as these three literals stay as they are.
                string strCrack = "Crack is illegal";
                int iCrackLen = strCrack.Length;
                iCrackLen += 5;
                strCrack += "can't";


                // "RegNumber" selects the registration-date path. Any other value, including a
                // missing key, uses the hardware check path.
                string strRegMethod = System.Configuration.ConfigurationSettings.AppSettings["RegMethod"];
                // Registration path: the trial flag is set when isSerialNumber reports false.
                // Otherwise the end date stored in RegData decides.
                if (strRegMethod == "RegNumber")
                {
                    // With the length test holding, this branch depends only on isSerialNumber.
                    // When it returns false the program is set to trial mode without reading
                    // RegData.
                    if (!ml.isSerialNumber() && strCrack.Length == iCrackLen)
                        cscfig.setAuthor(false);

                    else
                    {    
                        // This local table hides the field of the same name inside this block
                        // only.
                        DataTable myDataTable = dBo.ExecSQLQuery("Select 结束 From RegData");
                        // A null result or an empty RegData table both lead to trial mode.
                        if (myDataTable != null && myDataTable.Rows.Count > 0)
                        {

                            // The first row's 结束 value is decrypted with csSecurity.SDecryptString
                            // and must yield an eight-digit yyyyMMdd text. If it does not,
                            // ParseExact throws, and nothing here catches it.
                            String strDateNum = csSecurity.SDecryptString(myDataTable.Rows[0]["结束"].ToString(), "REGDATA_KEY_PLACEHOLDER");
                            // The parsed end date is midnight at the start of that day. Licensing
                            // therefore holds only while that midnight is still later than now,
                            // and ends as soon as the end day begins.
                            if (DateTime.Compare(System.DateTime.ParseExact(strDateNum, "yyyyMMdd", System.Globalization.CultureInfo.CurrentCulture), DateTime.Now) > 0)
                                cscfig.setAuthor(true);
                            else
                            {
                                // An expired end date shows a message before switching to trial
                                // mode.
                                MyMessageBox dlg = new MyMessageBox("软件已经过期", "软件已经过期，请联系销售商重新注册！");
                                dlg.ShowDialog();
                                cscfig.setAuthor(false);
                            }

                        }
                        else
                            cscfig.setAuthor(false);

                    }

                }
                else
                {
                    // Hardware check path. Given the literals traced above, this condition holds,
                    // so the check always runs.
                    if (strCrack.Length == iCrackLen)
                    {
                        try
                        {
                            // A fresh check object is created for each load.
                            csCheckDog cscheckDog = new csCheckDog();
                            // A StartCheck result of 0 means licensed. Any other return code means
                            // trial.
                            if (cscheckDog.StartCheck() == 0)
                                cscfig.setAuthor(true);
                            else
                                cscfig.setAuthor(false);
                        }

                        catch (Exception)
                        {
                            // Any exception from creating or running the check object leads to
                            // trial mode. The message that follows tells the user to register the
                            // component the check depends on.
                            cscfig.setAuthor(false);
                            MyMessageBox dlg = new MyMessageBox("NoxAppCOM未注册", "请拷贝 NoxAppCOM.dll 文件到系统 System32目录，并运行 regsvr32进行注册！");
                            dlg.ShowDialog();
                        }
                    }
                }
			}
		    // Shows today's date in the long date format of the current culture.
		    tb_Date.Text = System.DateTime.Now.ToLongDateString();
            // The path is relative to the current working directory. If the file is missing,
            // Image.FromFile throws and Load stops here.
            this.lb_Caption.Image = Image.FromFile("pic/logon.jpg");

            lb_CopyRight.Text = "版权所有(C)2018-2020  " + System.Configuration.ConfigurationSettings.AppSettings["CompanyNameEn"] + " " + System.Configuration.ConfigurationSettings.AppSettings["CompanyNameCn"] + "保留所有权利";
            // Reads the flag set by the registration or hardware branch above.
            if (csBasicConfig.isAuthor)
                lb_Version.Text = Application.ProductVersion + "【授权】";
            else
            {
                // Trial mode: the version label carries the trial tag, and the extra checks below
                // run.
                lb_Version.Text = Application.ProductVersion + "【体验】";

                // The reminder to buy appears only on the 15th day of each month.
                if (DateTime.Now.Day == 15)
                {
                    MyMessageBox dlg = new MyMessageBox("您现在使用的是软件体验版本，如需长期使用并获得完善的售后服务支持 ---------请购买正式版---------（注意：带硬件加密狗）！！！");
                    dlg.ShowDialog();
                }

                // If any of the three table counts exceeds its limit in csBasicConfig, a taskbar
                // notification is shown. Each count is a separate getDataCount call.
                if (ml.getDataCount("Receiptbill") > csBasicConfig.iMaxReceipt ||
                    ml.getDataCount("MemberInfor") > csBasicConfig.iMaxMember ||
                    ml.getDataCount("ConsumptioncardInfor") > csBasicConfig.iMaxCard)
                    ml.ShowTaskbarNotifier();

            }

        }

        /// <summary>
        /// Reads the stored version once, then runs each block whose date-like number is above it,
        /// in ascending order, and records that block's number. Because iDbVersion is not read
        /// again, an old database runs every later block in one call. For example, a stored
        /// 20100908 runs 20100910 and everything after it. Most column and table additions are
        /// guarded by HasColumn or HasTable; the ALTER COLUMN blocks are not.
        /// </summary>
        private void UpdateDataBase()        
        {
            // Reused for every statement below. Each block overwrites it before use.
            string sqlText = null;

            //获取当前数据库版本
            int iDbVersion = ml.getDataBaseVersion();

            #region 版本控制
            // Creates the version table with one starting row of 0 when it is missing. iDbVersion
            // above was read before this point, so the comparisons use whatever value
            // getDataBaseVersion returned then.
            if (dBo.HasTable("DataBaseVersion") == false)
            {
                sqlText = "CREATE TABLE DataBaseVersion ( ";
                sqlText += "\t\t\t\t\t\t\t\t\t\t编号 COUNTER PRIMARY KEY,";
                sqlText += "\t\t\t\t\t\t\t\t\t\t版本 int )";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = " INSERT INTO DataBaseVersion ( 版本) VALUES (";
                sqlText += 0 + ")";
                dBo.ExecSQLNonQuery(sqlText);
            }
            #endregion

            #region 20080501数据库升级
            // The Access SQL types used below (COUNTER, SINGLE, TEXT(n), Memo, BIT) fit the .mdb
            // database that the backups copy.
            if (iDbVersion < 20080501)
            {

                if (dBo.HasColumn("ProductInfor", "是否积分") == false)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  ADD 是否积分 BIT";
                    dBo.ExecSQLNonQuery(sqlText);
                    // In Access a BIT value of -1 is true, so every existing product is marked as
                    // earning points.
                    sqlText = "UPDATE ProductInfor SET 是否积分=-1";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ProductBill", "总金额") == false)
                {
                    sqlText = "ALTER TABLE ProductBill";
                    sqlText += "  ADD 总金额 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ProductReceiptDetail", "成本价") == false)
                {
                    sqlText = "ALTER TABLE ProductReceiptDetail";
                    sqlText += "  ADD 成本价 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("EmployeeDeduct", "序号") == false)
                {
                    sqlText = "ALTER TABLE EmployeeDeduct";
                    // Adds an autonumber primary key to EmployeeDeduct, so its existing rows get
                    // numbered.
                    sqlText += "  ADD 序号 COUNTER PRIMARY KEY";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                // Records this step. The blocks below still compare against the iDbVersion read at
                // the start.
                ml.updateDataBaseVersion(20080501);

             }
			#endregion

            #region 20080619数据库升级
            if (iDbVersion < 20080619)
            {

                // The two attendance columns are added without a default value, so existing rows
                // keep null in them.
                if (dBo.HasColumn("WorkCheck", "早退时间") == false)
                {
                    sqlText = "ALTER TABLE WorkCheck";
                    sqlText += "  ADD 早退时间 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("WorkCheck", "迟到时间") == false)
                {
                    sqlText = "ALTER TABLE WorkCheck";
                    sqlText += "  ADD 迟到时间 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20080619);

            }
            #endregion

            #region 20080626数据库升级
            if (iDbVersion < 20080626)
            {

                // After each column is added it is set to 0 for all rows, so existing items have
                // numbers instead of nulls.
                if (dBo.HasColumn("ItemInfor", "服务师点客") == false)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  ADD 服务师点客 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ItemInfor SET 服务师点客=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ItemInfor", "助理点客") == false)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  ADD 助理点客 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ItemInfor SET 助理点客=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ItemInfor", "第二助理点客") == false)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  ADD 第二助理点客 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ItemInfor SET 第二助理点客=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ItemInfor", "第三助理点客") == false)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  ADD 第三助理点客 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ItemInfor SET 第三助理点客=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ItemInfor", "第四助理点客") == false)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  ADD 第四助理点客 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ItemInfor SET 第四助理点客=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                // Same pattern for products: add the column, then set it to 0 on every existing
                // row.
                if (dBo.HasColumn("ProductInfor", "点客提成") == false)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  ADD 点客提成 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ProductInfor SET 点客提成=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20080626);

				}
			#endregion

            #region 20080722数据库升级
            if (iDbVersion < 20080722)
            {

                // The running spend total starts at 0 for existing members, and the new INT flag
                // 更新 also starts at 0.
                if (dBo.HasColumn("MemberInfor", "累计消费金额") == false)
                {
                    sqlText = "ALTER TABLE MemberInfor";
                    sqlText += "  ADD 累计消费金额 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE MemberInfor SET 累计消费金额=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("MemberInfor", "更新") == false)
                {
                    sqlText = "ALTER TABLE MemberInfor";
                    sqlText += "  ADD 更新 INT";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE MemberInfor SET 更新=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20080722);

            }
            #endregion

            #region  20081006数据库升级
            if (iDbVersion < 20081006)
            {

                // Text columns added here get no default, so existing members keep null values.
                if (dBo.HasColumn("MemberInfor", "美容顾问") == false)
                {
                    sqlText = "ALTER TABLE MemberInfor";
                    sqlText += "  ADD 美容顾问 TEXT(20)";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20081006);

            }
            #endregion

            #region 20081008数据库升级
            if (iDbVersion < 20081008)
            {

                if (dBo.HasColumn("MemberInfor", "分店") == false)
                {
                    sqlText = "ALTER TABLE MemberInfor";
                    sqlText += "  ADD 分店 TEXT(20)";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20081008);

            }
            #endregion

            #region 20081012数据库升级
            if (iDbVersion < 20081012)
            {

                // The amount column is zeroed after being added, while the payment-type text
                // column added below is left null.
                if (dBo.HasColumn("ItemReceiptDetail", "其他金额") == false)
                {
                    sqlText = "ALTER TABLE ItemReceiptDetail";
                    sqlText += "  ADD 其他金额 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ItemReceiptDetail SET 其他金额=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ItemReceiptDetail", "其他支付") == false)
                {
                    sqlText = "ALTER TABLE ItemReceiptDetail";
                    sqlText += "  ADD 其他支付 TEXT(20)";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ProductReceiptDetail", "其他金额") == false)
                {
                    sqlText = "ALTER TABLE ProductReceiptDetail";
                    sqlText += "  ADD 其他金额 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ProductReceiptDetail SET 其他金额=0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ProductReceiptDetail", "其他支付") == false)
                {
                    sqlText = "ALTER TABLE ProductReceiptDetail";
                    sqlText += "  ADD 其他支付 TEXT(20)";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20081012);

            }
            #endregion

            #region 20081014数据库升级
            if (iDbVersion < 20081014)
            {

                // Four columns are added to card top-up records and one to the card table, all
                // without defaults.
                if (dBo.HasColumn("ConsumptionCardFill", "类别") == false)
                {
                    sqlText = "ALTER TABLE ConsumptionCardFill";
                    sqlText += "  ADD 类别 TEXT(20)";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ConsumptionCardFill", "单号") == false)
                {
                    sqlText = "ALTER TABLE ConsumptionCardFill";
                    sqlText += "  ADD 单号 TEXT(20)";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ConsumptionCardFill", "前次余额") == false)
                {
                    sqlText = "ALTER TABLE ConsumptionCardFill";
                    sqlText += "  ADD 前次余额 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ConsumptionCardFill", "本次余额") == false)
                {
                    sqlText = "ALTER TABLE ConsumptionCardFill";
                    sqlText += "  ADD 本次余额 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ConsumptionCardInfor", "日期") == false)
                {
                    sqlText = "ALTER TABLE ConsumptionCardInfor";
                    sqlText += "  ADD 日期 datetime";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20081014);

            }
            #endregion

            #region 20081023数据库升级
            if (iDbVersion < 20081023)
            {

                // The same voucher-number column is added separately to the expense table and the
                // income table.
                if (dBo.HasColumn("CompanyFare", "凭证编号") == false)
                {
                    sqlText = "ALTER TABLE CompanyFare";
                    sqlText += "  ADD 凭证编号 TEXT(50)";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("CompanyIncome", "凭证编号") == false)
                {
                    sqlText = "ALTER TABLE CompanyIncome";
                    sqlText += "  ADD 凭证编号 TEXT(50)";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20081023);

            }
            #endregion

            #region 20081101数据库升级
            if (iDbVersion < 20081101)
            {

                if (dBo.HasColumn("MemberInfor", "介绍人") == false)
                {
                    sqlText = "ALTER TABLE MemberInfor";
                    sqlText += "  ADD 介绍人 TEXT(20)";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                // The one-character reminder flag is set to 1 for all existing members.
                if (dBo.HasColumn("MemberInfor", "是否提醒") == false)
                {
                    sqlText = "ALTER TABLE MemberInfor";
                    sqlText += "  ADD 是否提醒 TEXT(1)";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE MemberInfor SET 是否提醒=1";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20081101);

            }
            #endregion

            #region 20081104数据库升级
            if (iDbVersion < 20081104)
            {

                // The ALTER COLUMN statements in this block are not guarded by HasColumn. Each
                // runs whenever the stored version is older than this block.
                sqlText = "ALTER TABLE StockCalculateRecord ALTER COLUMN 产品名称 TEXT(50)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE SupplierInfor ALTER COLUMN 开户行 TEXT(50)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductReceiptDetail ALTER COLUMN 产品名称 TEXT(50)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductInfor ALTER COLUMN 产品类别 TEXT(30)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductInfor ALTER COLUMN 产品系列 TEXT(30)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE OtherInfor ALTER COLUMN 名称 TEXT(30)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE MemberCareSuggestion ALTER COLUMN 项目名称 TEXT(50)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE MemberBooking ALTER COLUMN 项目名称 TEXT(50)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE Equipment ALTER COLUMN 品名 TEXT(50)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE EmployeeDeduct ALTER COLUMN 名称 TEXT(50)";
                dBo.ExecSQLNonQuery(sqlText);
                ml.updateDataBaseVersion(20081104);

            }
            #endregion

            #region 20090201 数据库升级
            if (iDbVersion < 20090201)
            {

                // Resizes the customer-name column to TEXT(20) in six tables, including the
                // ReceiptBillBak table.
                sqlText = "ALTER TABLE MemberBooking ALTER COLUMN 顾客姓名 TEXT(20)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE MemberCareSuggestion ALTER COLUMN 顾客姓名 TEXT(20)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ReceiptBill ALTER COLUMN 顾客姓名 TEXT(20)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ConsumptionCardInfor ALTER COLUMN 顾客姓名 TEXT(20)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ConsumptionCardFill ALTER COLUMN 顾客姓名 TEXT(20)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ReceiptBillBak ALTER COLUMN 顾客姓名 TEXT(20)";
                dBo.ExecSQLNonQuery(sqlText);
                ml.updateDataBaseVersion(20090201);

            }
            #endregion

            #region 20090501 数据库升级
            if (iDbVersion < 20090501)
            {
                //电话预约,手机号码
                if (dBo.HasColumn("MemberBooking", "手机号码") == false)
                {
                    // Adds a mobile-number column to bookings when it is missing.
                    sqlText = "ALTER TABLE MemberBooking";
                    sqlText += "  ADD 手机号码 TEXT(50)";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20081104);

            }
            #endregion

            #region 20090518 数据库升级
            if (iDbVersion < 20090518)
            {
                //电话预约,房号
                if (dBo.HasColumn("MemberBooking", "房号") == false)
                {
                    // Adds a room-number column to bookings when it is missing.
                    sqlText = "ALTER TABLE MemberBooking";
                    sqlText += "  ADD 房号 TEXT(50)";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20090518);

            }
            #endregion

            #region 20090602 数据库升级
            if (iDbVersion < 20090602)
            {
                //EmployeeDeduct,数量
                if (dBo.HasColumn("EmployeeDeduct", "数量") == false)
                {
                    // Quantity starts at 1 for existing deduction rows, so each old row counts as
                    // one unit.
                    sqlText = "ALTER TABLE EmployeeDeduct";
                    sqlText += " ADD 数量 Int";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE EmployeeDeduct SET 数量=1";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                //ConsumptionCardClass,消费提成系数
                if (dBo.HasColumn("ConsumptionCardClass", "消费提成系数") == false)
                {
                    // The coefficient is added to both the card class table and the deduction
                    // table, and starts at 1 in each.
                    sqlText = "ALTER TABLE ConsumptionCardClass";
                    sqlText += "  ADD 消费提成系数 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ConsumptionCardClass SET 消费提成系数=1";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                //EmployeeDeduct,消费提成系数
                if (dBo.HasColumn("EmployeeDeduct", "消费提成系数") == false)
                {
                    sqlText = "ALTER TABLE EmployeeDeduct";
                    sqlText += "  ADD 消费提成系数 SINGLE";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE EmployeeDeduct SET 消费提成系数=1";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20090602);

            }
            #endregion

            #region 20090608数据库升级
            if (iDbVersion < 20090608)
            {

                if (dBo.HasColumn("UserInfor", "仓库") == false)
                {
                    sqlText = "ALTER TABLE UserInfor";
                    sqlText += "  ADD 仓库 TEXT(50)";
                    dBo.ExecSQLNonQuery(sqlText);
                    // Existing users get the stock value '所有' when the column is added.
                    sqlText = "UPDATE UserInfor SET 仓库='所有'";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20090608);

            }
			#endregion

            #region 20090711数据库升级
            if (iDbVersion < 20090711)
            {
                //StockCalculateRecord 盘点数据   增加    金额字段,    单据号

                if (dBo.HasColumn("StockCalculateRecord", "金额") == false)
                {
                    sqlText = "ALTER TABLE StockCalculateRecord";
                    sqlText += "  ADD 金额 Single";
                    dBo.ExecSQLNonQuery(sqlText);
                    // Every existing stock-count row is given amount 0 and a fixed remark, not
                    // only the rows that lacked the column.
                    sqlText = "UPDATE StockCalculateRecord SET 金额='0' , 备注 ='20090601版本升级-老版本盘点数据仅作记录不作查询依据'";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("StockCalculateRecord", "单据号") == false)
                {
                    sqlText = "ALTER TABLE StockCalculateRecord";
                    // The document number is added as varchar(30) with no default.
                    sqlText += "  ADD 单据号 varchar(30)";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20090711);

            }
            #endregion

            #region 20090919数据库升级
            if (iDbVersion < 20090919)
            {

                // Converts count and amount columns to Decimal(10,2), which holds values up to
                // 99999999.99. The 20101118 block later converts these same columns to single.
                sqlText = "ALTER TABLE ItemReceiptDetail ALTER COLUMN 项目次数 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ItemReceiptDetail ALTER COLUMN 项目金额 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE EmployeeDeduct ALTER COLUMN 数量 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductReceiptDetail ALTER COLUMN 产品数量 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductReceiptDetail ALTER COLUMN 产品金额 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE StockLeft ALTER COLUMN 数量 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE StockLeft ALTER COLUMN 金额 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductBillDetail ALTER COLUMN 数量 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductBillDetail ALTER COLUMN 金额 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE StockCalculateRecord ALTER COLUMN 数量 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE StockCalculateRecord ALTER COLUMN 金额 Decimal(10,2)";
                dBo.ExecSQLNonQuery(sqlText);
                ml.updateDataBaseVersion(20090919);

            }
            #endregion

            #region 20090930数据库升级
            if (iDbVersion < 20090930)
            {

                //userinfor表中加入仓库字段	
                if (dBo.HasColumn("UserInfor", "仓库") == false)
                {

                    sqlText = "ALTER TABLE UserInfor";
                    sqlText += "  ADD 仓库 TEXT(50)";
                    dBo.ExecSQLNonQuery(sqlText);

                    sqlText = "UPDATE UserInfor SET 仓库='所有";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20090930);

            }
			#endregion

            #region 20091104数据库升级
            if (iDbVersion < 20091104)
            {
                //ConsumptionCard..,单号
                if (dBo.HasColumn("ConsumptionCardInfor", "单号") == false)
                {
                    // Adds a document-number column to the card table.
                    sqlText = "ALTER TABLE ConsumptionCardInfor";
                    sqlText += "  ADD 单号 TEXT(50)";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                //ProductInfor,销售提成1,2,3,4
                if (dBo.HasColumn("ProductInfor", "销售提成1") == false)
                {
                    // The first of four sales-commission columns, each Decimal(10,3).
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  ADD 销售提成1 Decimal(10,3)";
                    dBo.ExecSQLNonQuery(sqlText);

                    // The old 提成比例 value is copied into 销售提成1 here, before 提成比例 is dropped further
                    // down. This order keeps the old rate.
                    sqlText = "UPDATE ProductInfor SET 销售提成1=提成比例";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ProductInfor", "销售提成2") == false)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  ADD 销售提成2 Decimal(10,3)";
                    dBo.ExecSQLNonQuery(sqlText);

                    // The second to fourth commission columns start at 0.
                    sqlText = "UPDATE ProductInfor SET 销售提成2=0";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ProductInfor", "销售提成3") == false)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  ADD 销售提成3 Decimal(10,3)";
                    dBo.ExecSQLNonQuery(sqlText);

                    sqlText = "UPDATE ProductInfor SET 销售提成3=0";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ProductInfor", "销售提成4") == false)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  ADD 销售提成4 Decimal(10,3)";
                    dBo.ExecSQLNonQuery(sqlText);

                    sqlText = "UPDATE ProductInfor SET 销售提成4=0";
                    dBo.ExecSQLNonQuery(sqlText);

                }

                // Each old column is dropped only if it still exists, so running this block again
                // is tolerated.
                if (dBo.HasColumn("ProductInfor", "提成比例") == true)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  Drop Column 提成比例";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ProductInfor", "折扣") == true)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  Drop Column 折扣";
                    dBo.ExecSQLNonQuery(sqlText);

                }

                if (dBo.HasColumn("ProductInfor", "销售提乘") == true)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  Drop Column 销售提乘";
                    dBo.ExecSQLNonQuery(sqlText);

                }

                //ProductReceiptDetail,销售员1,销售员2,销售员3,销售员4,销售员
                if (dBo.HasColumn("ProductReceiptDetail", "销售员1") == false)
                {
                    sqlText = "ALTER TABLE ProductReceiptDetail";
                    sqlText += "  ADD 销售员1 TEXT(10)";
                    dBo.ExecSQLNonQuery(sqlText);

                    // The old single salesperson is copied into 销售员1 here, before the 销售员 column
                    // is dropped below.
                    sqlText = "UPDATE ProductReceiptDetail SET 销售员1=销售员";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ProductReceiptDetail", "销售员2") == false)
                {
                    sqlText = "ALTER TABLE ProductReceiptDetail";
                    sqlText += "  ADD 销售员2 TEXT(10)";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ProductReceiptDetail", "销售员3") == false)
                {
                    sqlText = "ALTER TABLE ProductReceiptDetail";
                    sqlText += "  ADD 销售员3 TEXT(10)";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ProductReceiptDetail", "销售员4") == false)
                {
                    sqlText = "ALTER TABLE ProductReceiptDetail";
                    sqlText += "  ADD 销售员4 TEXT(10)";
                    dBo.ExecSQLNonQuery(sqlText);

                }

                // Drops the old salesperson column after its value has been copied.
                if (dBo.HasColumn("ProductReceiptDetail", "销售员") == true)
                {
                    sqlText = "ALTER TABLE ProductReceiptDetail";
                    sqlText += "  Drop Column 销售员";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ProductReceiptDetail", "销售员点客") == true)
                {
                    sqlText = "ALTER TABLE ProductReceiptDetail";
                    sqlText += "  Drop Column 销售员点客";
                    dBo.ExecSQLNonQuery(sqlText);

                }

                ml.updateDataBaseVersion(20091104);

            }
            #endregion

            #region 2009_12数据库升级
            if (iDbVersion < 20091201)
            {
                //添加品项的积分字段
                if (dBo.HasColumn("ItemInfor", "是否积分") == false)
                {
                    // Items get a points flag set to -1 (true), matching the product flag added in
                    // the first block.
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  ADD 是否积分 BIT";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = "UPDATE ItemInfor SET 是否积分=-1";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20091201);

            }
            #endregion

            #region 2010_01数据库升级
            if (iDbVersion < 20100101)
            {
                //添加品项的会员价字段
                if (dBo.HasColumn("ItemInfor", "会员价") == false)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  ADD 会员价 Decimal(10,2)";
                    dBo.ExecSQLNonQuery(sqlText);
                    // The member price starts equal to the item's 单价, so nothing changes in price
                    // until it is edited.
                    sqlText = "Update ItemInfor Set 会员价=单价";
                    dBo.ExecSQLNonQuery(sqlText);

                }

                //添加零售产品的会员价字段
                if (dBo.HasColumn("ProductInfor", "会员价") == false)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  ADD 会员价 Decimal(10,2)";
                    dBo.ExecSQLNonQuery(sqlText);
                    // The product member price starts equal to the product's 销售价.
                    sqlText = "Update ProductInfor Set 会员价=销售价";
                    dBo.ExecSQLNonQuery(sqlText);

                }

                ml.updateDataBaseVersion(20100101);

            }
            #endregion

            #region 2010_01_20数据库升级
            if (iDbVersion < 20100120)
            {
                //添加提成规则表
                if (dBo.HasTable("DeductRule") == false)
                {
                    // Creates the rule table with two starting rows, one for 服务 and one for 产品.
                    sqlText = "CREATE TABLE DeductRule ( ";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t编号 COUNTER PRIMARY KEY,";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t规则类别 TEXT(10),";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t规则编号 TEXT(2) )";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = " INSERT INTO DeductRule ( 规则类别, 规则编号) VALUES ('";
                    sqlText += "服务',";
                    // 0 + ")" makes the text "0)", so each row gets rule number 0 in its
                    // two-character text column.
                    sqlText += 0 + ")";
                    dBo.ExecSQLNonQuery(sqlText);
                    sqlText = " INSERT INTO DeductRule ( 规则类别, 规则编号) VALUES ('";
                    sqlText += "产品',";
                    sqlText += 0 + ")";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20100120);
            }
            #endregion

            #region 2010_03_02数据库升级
            if (iDbVersion < 20100302)
            {
                //添加顾客指纹字段

                if (dBo.HasColumn("MemberInfor", "指纹1") == false)
                {
                    sqlText = "ALTER TABLE MemberInfor";
                    // Memo columns are added to hold fingerprint data for members and for
                    // employees.
                    sqlText += "  ADD 指纹1 Memo";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("EmployeeInfor", "指纹1") == false)
                {
                    sqlText = "ALTER TABLE EmployeeInfor";
                    sqlText += "  ADD 指纹1 Memo";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20100302);


            }
            #endregion

            #region 2010_04_12数据库升级
            if (iDbVersion < 20100412)
            {
                //添加次卡充值消耗更换记录表
                if (dBo.HasTable("CardTimesHistory") == false)
                {
                    // Creates the table of card-times history when it is missing. No starting rows
                    // are added.
                    sqlText = "CREATE TABLE CardTimesHistory ( ";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t编号 COUNTER PRIMARY KEY,";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t卡号 TEXT(20),";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t名称 TEXT(50),";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t单据号 TEXT(50),";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t次数 Integer,";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t金额 Decimal(10,2))";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                ml.updateDataBaseVersion(20100412);

            }
            #endregion

            #region 20100503 数据库升级
            if (iDbVersion < 20100503)
            {
                //消费单,类型
                if (dBo.HasColumn("ReceiptBill", "类型") == false)
                {
                    sqlText = "ALTER TABLE ReceiptBill";
                    sqlText += " ADD 类型 TEXT(10)";
                    dBo.ExecSQLNonQuery(sqlText);

                    // Rows whose 备注 is 发卡, 充值 or 还款 copy that value into 类型.
                    sqlText = "Update ReceiptBill Set 类型 = 备注 Where 备注='发卡' OR 备注='充值' OR 备注='还款'";
                    dBo.ExecSQLNonQuery(sqlText);

                    // All other rows become 消费. Rows whose 备注 is null match neither statement,
                    // because SQL comparisons with null are never true, so their 类型 stays null.
                    sqlText = "Update ReceiptBill Set 类型 = '消费' Where 备注<>'发卡' AND 备注<>'充值' AND 备注<>'还款'";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20100503);

            }
            #endregion

            #region 2010_05_4数据库升级
            if (iDbVersion < 20100504)
            {

                //添加员工营销奖励表
                if (dBo.HasTable("EmployeeReward") == false)
                {
                    // Creates the employee reward table when it is missing.
                    sqlText = "CREATE TABLE EmployeeReward ( ";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t编号 COUNTER PRIMARY KEY,";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t员工 TEXT(10),";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t金额 single,";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t日期 datetime,";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t备注 TEXT(200))";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                //添加工资单营销奖励字段
                if (dBo.HasColumn("SalaryBill", "员工奖励") == false)
                {
                    sqlText = "ALTER TABLE SalaryBill";
                    sqlText += "  ADD 员工奖励 single";
                    dBo.ExecSQLNonQuery(sqlText);
                    // The new reward column is zeroed on existing salary bills.
                    sqlText = "UPDATE SalaryBill SET 员工奖励=0";
                    dBo.ExecSQLNonQuery(sqlText);

                }

                ml.updateDataBaseVersion(20100504);

            }
            #endregion

            #region 2010_06_01数据库升级
            if (iDbVersion < 20100601)
            {

                //添加注册表
                if (dBo.HasTable("RegData") == false)
                {
                    // Creates RegData, the table Load reads the encrypted end date from in
                    // registration mode.
                    sqlText = "CREATE TABLE RegData ( ";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t编号 COUNTER PRIMARY KEY,";
                    sqlText += "\t\t\t\t\t\t\t\t\t\t结束 TEXT(50) )";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                // Widens the member remark column to Memo. This statement is not guarded.
                sqlText = "ALTER TABLE MemberInfor ALTER COLUMN 备注 Memo";
                dBo.ExecSQLNonQuery(sqlText);

                ml.updateDataBaseVersion(20100601);

            }
            #endregion

            #region 2010_09_01数据库升级
            if (iDbVersion < 20100901)
            {

                if (dBo.HasColumn("MemberInfor", "积分") == false)
                {
                    // Points are added to members and filled in three steps that must run in this
                    // order: total per customer into the PointTmp table, copy by joining on 顾客编号,
                    // then drop PointTmp.
                    sqlText = "ALTER TABLE MemberInfor ADD 积分 Int";
                    dBo.ExecSQLNonQuery(sqlText);

                    // SELECT ... INTO creates PointTmp with one row per 顾客编号, summing 积分 over that
                    // customer's cards.
                    sqlText = "Select sum(积分) as 积分汇总, 顾客编号 into PointTmp From consumptioncardinfor Group By 顾客编号";
                    dBo.ExecSQLNonQuery(sqlText);

                    // Members with no card row have no match in this join, so their 积分 stays null.
                    sqlText = "Update MemberInfor,PointTmp Set MemberInfor.积分 = PointTmp.积分汇总 where MemberInfor.顾客编号=PointTmp.顾客编号";
                    dBo.ExecSQLNonQuery(sqlText);

                    sqlText = "Drop Table PointTmp";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20100901);

            }
            #endregion

            #region 2010_09_08数据库升级
            if (iDbVersion < 20100908)
            {

                if (dBo.HasColumn("ConsumptionCardClass", "发卡积分比例") == false)
                {
                    sqlText = "ALTER TABLE ConsumptionCardClass ADD 发卡积分比例 single";
                    dBo.ExecSQLNonQuery(sqlText);

                    sqlText = "Update ConsumptionCardClass Set 发卡积分比例 = 0";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ConsumptionCardClass", "充值积分比例") == false)
                {
                    sqlText = "ALTER TABLE ConsumptionCardClass ADD 充值积分比例 single";
                    dBo.ExecSQLNonQuery(sqlText);

                    sqlText = "Update ConsumptionCardClass Set 充值积分比例 = 0";
                    dBo.ExecSQLNonQuery(sqlText);

                }

                ml.updateDataBaseVersion(20100908);

            }
            #endregion

            #region 2010_09_10数据库升级
            if (iDbVersion < 20100910)
            {

                // Sets the null points left by the earlier join to 0.
                sqlText = "Update MemberInfor Set 积分 = 0 where 积分 is null";
                dBo.ExecSQLNonQuery(sqlText);

                ml.updateDataBaseVersion(20100910);

            }
            #endregion

            #region 20101115 数据库升级
            if (iDbVersion < 20101115)
            {
                if (dBo.HasColumn("StockCalculateRecord", "库存金额") == false)
                {
                    // Four amount columns are added as single, without defaults.
                    sqlText = "ALTER TABLE StockCalculateRecord ADD 库存金额 single";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("StockCalculateRecord", "销售金额") == false)
                {
                    sqlText = "ALTER TABLE StockCalculateRecord ADD 销售金额 single";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ProductBillDetail", "库存金额") == false)
                {
                    sqlText = "ALTER TABLE ProductBillDetail ADD 库存金额 single";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                if (dBo.HasColumn("ProductBillDetail", "销售金额") == false)
                {
                    sqlText = "ALTER TABLE ProductBillDetail ADD 销售金额 single";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20101115);
            }
            #endregion

            #region 20101118 数据库升级
            if (iDbVersion < 20101118)
            {
                // Converts the quantity and amount columns back to single, undoing the
                // Decimal(10,2) type set in 20090919.
                sqlText = "ALTER TABLE StockCalculateRecord ALTER COLUMN 数量 single";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE StockCalculateRecord ALTER COLUMN 金额 single";
                dBo.ExecSQLNonQuery(sqlText);

                sqlText = "ALTER TABLE StockLeft ALTER COLUMN 数量 single";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE StockLeft ALTER COLUMN 金额 single";
                dBo.ExecSQLNonQuery(sqlText);

                sqlText = "ALTER TABLE ProductBill ALTER COLUMN 总金额 single";
                dBo.ExecSQLNonQuery(sqlText);

                sqlText = "ALTER TABLE ProductBillDetail ALTER COLUMN 数量 single";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductBillDetail ALTER COLUMN 金额 single";
                dBo.ExecSQLNonQuery(sqlText);

                sqlText = "ALTER TABLE ProductReceiptDetail ALTER COLUMN 产品数量 single";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductReceiptDetail ALTER COLUMN 产品金额 single";
                dBo.ExecSQLNonQuery(sqlText);


                sqlText = "ALTER TABLE ItemReceiptDetail ALTER COLUMN 项目次数 single";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ItemReceiptDetail ALTER COLUMN 项目金额 single";
                dBo.ExecSQLNonQuery(sqlText);


                // The member price columns added as Decimal(10,2) in 20100101 also become single.
                sqlText = "ALTER TABLE ItemInfor ALTER COLUMN 会员价 single";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ProductInfor ALTER COLUMN 会员价 single";
                dBo.ExecSQLNonQuery(sqlText);

                ml.updateDataBaseVersion(20101118);
            }
            #endregion

            #region 2011_01_01数据库升级
            if (iDbVersion < 20110101)
            {
                if (dBo.HasColumn("ShortMoneyTable", "新业务单号") == false)
                {
                    // Adds a new business-number column to ShortMoneyTable.
                    sqlText = "ALTER TABLE ShortMoneyTable ADD 新业务单号 TEXT(50)";
                    dBo.ExecSQLNonQuery(sqlText);
                }
                ml.updateDataBaseVersion(20110101);

            }
            #endregion

            #region 20110102 数据库升级
            if (iDbVersion < 20110102)
            {
                // Decimal(8,2) limits debt and balance values to 999999.99.
                sqlText = "ALTER TABLE ReceiptBill ALTER COLUMN 欠款 Decimal(8,2)";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE ConsumptionCardInfor ALTER COLUMN 余额 Decimal(8,2)";
                dBo.ExecSQLNonQuery(sqlText);

                ml.updateDataBaseVersion(20110102);

            }
            #endregion

            #region 20110210 数据库升级，修改会员关键信息表结构
            if (iDbVersion < 20110210)
            {
                // MemberCareInfor is dropped if it exists and created again, so any rows it held
                // are lost.
                if (dBo.HasTable("MemberCareInfor"))
                {
                    sqlText = "Drop Table MemberCareInfor";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                sqlText = "CREATE TABLE MemberCareInfor ( ";
                sqlText += "\t\t\t\t\t\t\t\t\t\t编号 COUNTER PRIMARY KEY,";
                sqlText += "\t\t\t\t\t\t\t\t\t\t顾客编号 TEXT(20),";
                sqlText += "\t\t\t\t\t\t\t\t\t\t顾客姓名 TEXT(20),";
                sqlText += "\t\t\t\t\t\t\t\t\t\t列名 Memo,";
                sqlText += "\t\t\t\t\t\t\t\t\t\t内容 Memo)";
                dBo.ExecSQLNonQuery(sqlText);

                ml.updateDataBaseVersion(20110210);

            }
            #endregion

            #region 20110501 数据库升级
            if (iDbVersion < 20110501)
            {
                //ProductInfor,是否零售
                if (dBo.HasColumn("ProductInfor", "是否零售") == false)
                {
                    sqlText = "ALTER TABLE ProductInfor";
                    sqlText += "  ADD 是否零售 BIT";
                    dBo.ExecSQLNonQuery(sqlText);
                    // Every existing product is marked as retail (-1, true).
                    sqlText = "UPDATE ProductInfor SET 是否零售=-1";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20110501);
            }
            #endregion

            #region 20120801数据库升级
            if (iDbVersion < 20120801)
            {
                if (dBo.HasColumn("CheckSetting", "无效") == false)
                {
                    sqlText = "ALTER TABLE CheckSetting";
                    sqlText += "  ADD 无效 Single";
                    dBo.ExecSQLNonQuery(sqlText);
                    // The new setting starts at 60 for all existing CheckSetting rows.
                    sqlText = "UPDATE CheckSetting SET 无效=60";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                ml.updateDataBaseVersion(20120801);
            }
            #endregion

            #region 20120802数据库升级
            if (iDbVersion < 20120802)
            {
                // Widens the SMS content column to memo.
                sqlText = "ALTER TABLE SendSms ALTER COLUMN 内容 memo";
                dBo.ExecSQLNonQuery(sqlText);

                ml.updateDataBaseVersion(20120802);
            }
            #endregion            

            #region 20130301数据库升级
            if (iDbVersion < 20130301)
            {
                // Each old commission column on items is dropped only if it is present.
                if (dBo.HasColumn("ItemInfor", "服务师提乘") == true)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  Drop Column 服务师提乘";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ItemInfor", "助理提乘") == true)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  Drop Column 助理提乘";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ItemInfor", "第二助理提乘") == true)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  Drop Column 第二助理提乘";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ItemInfor", "第三助理提乘") == true)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  Drop Column 第三助理提乘";
                    dBo.ExecSQLNonQuery(sqlText);

                }
                if (dBo.HasColumn("ItemInfor", "第四助理提乘") == true)
                {
                    sqlText = "ALTER TABLE ItemInfor";
                    sqlText += "  Drop Column 第四助理提乘";
                    dBo.ExecSQLNonQuery(sqlText);

                }


                ml.updateDataBaseVersion(20130301);
            }
            #endregion          

            #region 20130501数据库升级
            if (iDbVersion < 20130501)
            {
                // Appends a fixed run of '1' characters to every user's 权限 string. Only the
                // version check keeps this from being appended again.
                sqlText = "Update UserInfor SET 权限= 权限 +'1111111111111111111111'";
                dBo.ExecSQLNonQuery(sqlText);

                ml.updateDataBaseVersion(20130501);
                
            }
            #endregion     

            #region 2014_07_01 数据库升级
            if (iDbVersion < 20140701)
            {
                //会员增加微信字段
                if (dBo.HasColumn("MemberInfor", "微信原始号") == false)
                {
                    // The WeChat id column is guarded, but the CREATE TABLE for WeiXin below has
                    // no HasTable check.
                    sqlText = "ALTER TABLE MemberInfor";
                    sqlText += "  ADD 微信原始号 TEXT(50)";
                    dBo.ExecSQLNonQuery(sqlText);
                }

                // The keyword is the primary key, so each keyword can have only one content and
                // type row.
                sqlText = "CREATE TABLE WeiXin ( ";
                sqlText += "\t\t\t\t\t\t\t\t\t\t关键词 TEXT(50) PRIMARY KEY,";
                sqlText += "\t\t\t\t\t\t\t\t\t\t内容 Memo,";
                sqlText += "\t\t\t\t\t\t\t\t\t\t类型 TEXT(10))";
                dBo.ExecSQLNonQuery(sqlText);

                ml.updateDataBaseVersion(20140701);
         
            }
            #endregion

            #region 20140901 数据库升级
            if (iDbVersion < 20140901)
            {
                // Widens the SMS number and name columns to memo.
                sqlText = "ALTER TABLE SendSms ALTER COLUMN 号码 memo";
                dBo.ExecSQLNonQuery(sqlText);
                sqlText = "ALTER TABLE SendSms ALTER COLUMN 姓名 memo";
                dBo.ExecSQLNonQuery(sqlText);

                ml.updateDataBaseVersion(20140901);
            }
            #endregion
        }
        /// <summary>
        /// 得用户名称的下拉列表项
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void cb_Name_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Choosing a user moves the cursor to the password box, ready for typing.
			tb_Password.Focus();
		}

		/// <summary>
		/// 布局窗体完成后载入以下内容
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
		private void loginForm_Layout(object sender, System.Windows.Forms.LayoutEventArgs e)
		{
			// Runs only on the first Layout event. It makes this form the splash owner, brings
			// itself forward and then closes the splash.
			if (m_bLayoutCalled == false)
			{
				//1) 布局一次
				m_bLayoutCalled = true;
				//2) 设置 Owner 窗体
				if (SplashScreen.SplashForm != null)
					SplashScreen.SplashForm.Owner = this;
				// Activated before the splash closes, so focus goes to the login form and not to
				// another window.
				Activate();
				//3) 关闭“启动画面”窗体
				SplashScreen.CloseForm();
			}
		}


		/// <summary>
		/// 实行登录系统的操作
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_Confirm_Click(object sender, System.EventArgs e)
		{
			//如果用户在完成用户登录窗口的操作之后按下了“确定”按钮，则实现以下功能。
			String sqlText = " SELECT * FROM UserInfor WHERE 用户名称 = '";                                 //应该执行的SQL语句，查询数据库中的用户名及密码，与在界面中的输入比较
			// Single quotes are doubled so that a quote in the name stays inside the SQL literal.
			// For example, O'Neil becomes O''Neil.
			sqlText += cb_Name.Text.Replace("'", "''") + "' and 密码 = '";
			// The password is quoted the same way and compared as plain text with the 密码 column.
			sqlText += tb_Password.Text.Replace("'", "''") + "'";
			// The result replaces the field's table. cb_Name keeps showing the table it was bound
			// to in Load.
			myDataTable = dBo.ExecSQLQuery(sqlText);                     //执行SQL语句

			// Exactly one matching row counts as success. Zero rows and duplicate rows both go to
			// the password-error branch.
			if (myDataTable.Rows.Count == 1)
			{
				// The user name stored here is the one used right below in the shift query,
				// through csBasicConfig.strUserName.
				cscfig.setUserName(cb_Name.Text);
				cscfig.setCompanyName(ml.GetCompanyName());
                // The stock scope comes from the matched user row.
                cscfig.setUserStock(myDataTable.Rows[0]["仓库"].ToString());
                // Print type, card type and print count come from the basic settings through ml.
                cscfig.setPrintType(ml.getBasicSettingValue("PrintType"));
                cscfig.setCardType(ml.getBasicSettingValue("CardType"));
                cscfig.setPrintTimes(ml.getBasicSettingValue("PrintTimes"));

                //initChangeWorkStatus
                sqlText = " SELECT * FROM ChangeWork " + "Where 收银员 ='" + (csBasicConfig.strUserName ?? "").Replace("'", "''") + "' And 分店 ='" + (ml.GetSubCompanyName() ?? "").Replace("'", "''") + "' Order by 接班时间 desc";
			    // Reads this cashier's shift records for the current branch, newest 接班时间 first.
			    // The name and branch are quoted the same way as the login query, with null
			    // treated as empty.
			    DataTable tmpChangeWorkTable = dBo.ExecSQLQuery(sqlText);
                //Update
                if (tmpChangeWorkTable.Rows.Count > 0)
                {
                    // Only the newest row's 状态 decides. "在岗" sets 1; any other value, or no rows
                    // at all, sets 0.
                    if (tmpChangeWorkTable.Rows[0]["状态"].ToString() == "在岗")
                        cscfig.setChangeWorkStatue(1);
                    else
                        cscfig.setChangeWorkStatue(0);
                }
                else 
                    cscfig.setChangeWorkStatue(0);

                // Power is read after the user name is stored, and userLogon and loadData run
                // before the main form is created.
                csBasicConfig.strUserPower = ml.getUserPower();
                ml.userLogon();
                // The lookup tables are cached before fmMain opens.
                loadData();

                // The form is hidden, not closed. Closing the form passed to Application.Run would
                // end the message loop, but hiding it keeps it alive for fmMain, which receives
                // it.
                this.Hide();                             //Hide()方法的作用是“使窗体为不可见的”
                // Stored after the hide but before fmMain is built, so the main form can read the
                // password that was accepted.
                strPassword = tb_Password.Text;

				// fmMain gets this form as its argument. It is shown without a dialog, so this
				// handler returns right away.
				Form newF = new fmMain(this);
				newF.Show();
			}
			else
			{
                // After the message, focus returns to the password box with its text selected, so
                // the next typing replaces it.
                MyMessageBox dlg = new MyMessageBox("密码错误!");
                dlg.ShowDialog();
				tb_Password.Focus();
				tb_Password.SelectAll();
               
			}
		}

		/// <summary>
		/// 实现退出操作
		/// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void lb_Cancel_Click(object sender, System.EventArgs e)
		{
			//当用户登录不成功或者用户选择退出时，应关闭窗口退出程序。Exit（）方法：该方法关闭应用程序的所有窗口并终止该程序。
            Application.Exit();
		}

        /// <summary>
        /// 密码框的快捷操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tb_Password_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Enter submits through the same handler as the login button.
            if (e.KeyCode == Keys.Enter)
                lb_Confirm_Click(sender, e);

            // Escape exits the application through the exit button's handler. The two checks are
            // independent.
            if (e.KeyCode == Keys.Escape)
                lb_Cancel_Click(sender, e);
        }

        /// <summary>
        /// 数据有效期限制
        /// </summary>
        private void dateRestrict(int iRestrict)
        {
            // Finds the oldest ReceiptBill row by 日期, then the newest one, and parses both with
            // the current culture.
            string strSql = "SELECT Top 1 * FROM ReceiptBill order by 日期";
            DataTable expDT = dBo.ExecSQLQuery(strSql);

            // An empty table skips the whole check.
            if (expDT.Rows.Count > 0)
            {
                DateTime dateFirst = DateTime.Parse(expDT.Rows[0]["日期"].ToString());

                strSql = "SELECT Top 1 * FROM ReceiptBill order by 日期 desc";
                expDT = dBo.ExecSQLQuery(strSql);

                if (expDT.Rows.Count > 0)
                {
                    DateTime dateLast = DateTime.Parse(expDT.Rows[0]["日期"].ToString());

                    // Only the whole days of the span count. For example, with iRestrict 30, a
                    // first bill on day 1 and a last bill 40 days later give 40 > 30, so clearData
                    // runs.
                    TimeSpan ts = dateLast - dateFirst;

                    if (ts.Days > iRestrict)
                        clearData();
                }
            }
        }

        /// <summary>
        /// Makes a backup first, then overwrites values in four tables on every row and shows a
        /// message. The backup is the only copy of the original values.
        /// </summary>
        private void clearData()
        {
            //备份数据
            string strbackupdir = csBasicConfig.strDbBackupFolder;
            string strdbbackupfile = ConfigurationSettings.AppSettings["DbBackupFile"];
            // This path uses a backslash separator and the "_X.mdb" suffix, so it does not clash
            // with the automatic "_1.mdb" backup made in Load.
            string strsrcdb = strbackupdir + "\\" + strdbbackupfile;
            strsrcdb += DateTime.Now.ToString("yyyyMMdd");
            strsrcdb += "_X.mdb";


            // The backup folder is created when missing, before the copy is made.
            if (!Directory.Exists(strbackupdir))
            {
                global::System.IO.Directory.CreateDirectory(strbackupdir);
            }
            // The backup is taken before any of the updates below run.
            ml.BackDataBase(strsrcdb);

            //清除数据
            string strSql = "Update ReceiptBill Set 顾客编号 ='Test'";
            // Each statement has no WHERE clause, so it changes every row in its table.
            dBo.ExecSQLNonQuery(strSql);

            strSql = "Update MemberInfor Set 顾客姓名 ='请注册软件'";
            dBo.ExecSQLNonQuery(strSql);

            strSql = "Update ItemInfor Set 名称 ='请注册软件'";
            dBo.ExecSQLNonQuery(strSql);

            // All card balances are set to 0.
            strSql = "Update ConsumptionCardInfor Set 余额 =0";
            dBo.ExecSQLNonQuery(strSql);


            // Tells the user that trial data has been cleared and points them to registration.
            MyMessageBox dlg = new MyMessageBox("试用数据已经自动清除，请联系晨星软件注册并恢复数据！");
            dlg.ShowDialog();
        }

		#region 加载数据
		/// <summary>
		/// Reads eight tables in full and hands each DataTable to cscfig. It runs once per
		/// successful login, so later changes to these tables are not picked up here.
		/// </summary>
		private void loadData()
		{
			// Member, employee and item tables come first. The order of these independent queries
			// does not matter.
			String sql = " SELECT * FROM MemberInfor";
			cscfig.setMemberInfor(dBo.ExecSQLQuery(sql));

			sql = " SELECT * FROM EmployeeInfor ";
			cscfig.setEmployeeInfor(dBo.ExecSQLQuery(sql));

			sql = " SELECT * FROM ItemInfor";
			cscfig.setItemInfor(dBo.ExecSQLQuery(sql));

			sql = " SELECT * FROM ConsumptionCardClass";
			cscfig.setCardClass(dBo.ExecSQLQuery(sql));

			sql = " SELECT * FROM ProductInfor";
			cscfig.setProductInfor(dBo.ExecSQLQuery(sql));


			sql = " SELECT * FROM SupplierInfor";
			cscfig.setSupplierInfor(dBo.ExecSQLQuery(sql));

			sql = " SELECT * FROM OtherInfor";
			cscfig.setOtherInfor(dBo.ExecSQLQuery(sql));
			
            //加载规则

            sql = " SELECT * FROM DeductRule";
            // Reads the rule table that UpdateDataBase creates in its 20100120 step.
            cscfig.setDeductRule(dBo.ExecSQLQuery(sql));

        }
        #endregion
        /// <summary>
        /// 显示关于信息
        /// </summary>
        private void lb_Version_Click(object sender, System.EventArgs e)
		{
			// Uses the same RegMethod switch as Load. In registration mode an unlicensed copy
			// opens fmRegister, and every other case opens fmAbout.
			string strRegMethod = System.Configuration.ConfigurationSettings.AppSettings["RegMethod"];
            if (strRegMethod == "RegNumber")
            {
                if (csBasicConfig.isAuthor)
                {
                    Form fmAbout = new fmAbout();
                    fmAbout.ShowDialog();
                }
                else
                {
                    Form fmRegister = new fmRegister();
                    fmRegister.ShowDialog();
                }
            }
            else
            {
                Form fmAbout = new fmAbout();
                fmAbout.ShowDialog();
            }
		}
        /// <summary>
        /// 应用程序域未处理异常事件处理，它作为查缺补漏，处理没有被try catch捕获的异常，
        /// 辅助修正。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            //e.ExceptionObject 未经处理的例外情况对象
            csWriteLog writelog = new csWriteLog();
            // Only writes a log entry. The exception's full text goes to WriteAppLog under the
            // handler's name.
            writelog.WriteAppLog("应用程序域出错：" + e.ExceptionObject.ToString(), "CurrentDomain_UnhandledException");
        }
        /// <summary>
        /// 在UI线程出现未处理的异常后，调用该方法记录异常信息，保证程序不会中断
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        static void Application_ThreadException(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            // A new log writer is made for each exception.
            csWriteLog writelog = new csWriteLog();
            // Logs exceptions from the UI thread. Because a ThreadException handler is attached,
            // the application keeps running instead of showing the default error dialog.
            writelog.WriteAppLog("应用程序出错：" + e.Exception.ToString(), "Application_ThreadException");
        }

        /// <summary>
        /// While dragging, the form moves to the cursor position plus the stored offset.
        /// </summary>
        private void lb_Caption_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (isMouseDown)
            {
                //设置窗口位置
                Point mousePos = Control.MousePosition;
                // Example: with the form at (300,200) and the button pressed at screen (350,210),
                // the offset is (-50,-10). Moving the cursor to (400,260) then puts the form at
                // (350,250).
                mousePos.Offset(mouseOffset.X, mouseOffset.Y);
                Location = mousePos;
            }
        }

        /// <summary>
        /// A left-button press on the caption starts a drag. Other buttons are ignored.
        /// </summary>
        private void lb_Caption_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The offset is taken in screen coordinates from Control.MousePosition, matching the
            // coordinates MouseMove uses.
            if (e.Button == MouseButtons.Left)
            {
                //记录窗口相对鼠标的位置，开始拖动
                mouseOffset = new Point(Location.X - Control.MousePosition.X, Location.Y - Control.MousePosition.Y);
                isMouseDown = true;
            }
        }

        /// <summary>
        /// Releasing the left button ends the drag.
        /// </summary>
        private void lb_Caption_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                //鼠标起开
                isMouseDown = false;
            }
        }

        /// <summary>
        /// Runs every time the form becomes active, not only the first time.
        /// </summary>
        private void loginForm_Activated(object sender, EventArgs e)
        {
            // Empties the password on each activation, so a password left in the box does not
            // survive the form being activated again.
            tb_Password.Text = "";
        }

        /// <summary>
        /// Each click flips the keypad between shown and hidden.
        /// </summary>
        private void btSoftPad_Click(object sender, EventArgs e)
        {
            if (uiSoftPad.Visible)
                uiSoftPad.Visible = false;
            else
                uiSoftPad.Visible = true;
        }

        /// <summary>
        /// Appends 1 to the end of the current password text. The other digit handlers below do the
        /// same with their own digit.
        /// </summary>
        private void btnPad1_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "1";
        }

        private void btnPad2_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "2";
        }

        private void btnPad3_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "3";
        }

        private void btnPad4_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "4";
        }

        private void btnPad5_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "5";
        }

        private void btnPad6_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "6";
        }

        private void btnPad7_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "7";
        }

        private void btnPad8_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "8";
        }

        private void btnPad9_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "9";
        }

        private void btnPad0_Click(object sender, EventArgs e)
        {
            tb_Password.Text = tb_Password.Text + "0";
        }

        /// <summary>
        /// Clears the whole password, the same as the Activated handler does.
        /// </summary>
        private void btnPadClear_Click(object sender, EventArgs e)
        {
            tb_Password.Text = "";
        }

        /// <summary>
        /// Hides the keypad only. The password stays in the box for Enter or the login button.
        /// </summary>
        private void btnPadConfirm_Click(object sender, EventArgs e)
        {
            uiSoftPad.Visible = false;
        }

        /// <summary>
        /// Opens fmAuthor as a modal dialog, blocking the login form until it closes.
        /// </summary>
        private void lbAuthor_Click(object sender, EventArgs e)
        {
            Form fmAuthor = new fmAuthor();
            fmAuthor.ShowDialog();
        }
    }
}
