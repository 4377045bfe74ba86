/*
 * A navigation panel for the customer card workflow: ten image buttons laid out on a gradient
 * group box, each forwarding its click to one open method on the host main form. The host
 * reference comes from the fmMain constructor, and every click handler depends on it. On Load,
 * buttons are disabled from single characters of the shared user permission string, so what a user
 * can open is decided once, when the form loads.
 */
using System;
using System.Data.SqlClient;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Net.Mail;
using System.Resources;
using CrystalDecisions.Shared;
using CrystalDecisions.CrystalReports.Engine;

namespace elvetra
{
	/// <summary>
	/// 顾客消费流程
	/// </summary>
	public class fmCardFlow : System.Windows.Forms.Form
	{
        /// <summary>
        /// Host form that all click handlers delegate to; only the fmMain constructor assigns it.
        /// </summary>
        fmMain formMain;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.EditControls.UIButton btnServiceInforSetting;
        private Janus.Windows.EditControls.UIButton btnProductInforSetting;
        private Janus.Windows.EditControls.UIButton btnMemberInforSetting;
        private Janus.Windows.EditControls.UIButton btnCardClassSetting;
        private Janus.Windows.EditControls.UIButton btnCardFill;
        private Janus.Windows.EditControls.UIButton btnBusiBillFind;
        private Janus.Windows.EditControls.UIButton btnServiceReceipt;
        private Janus.Windows.EditControls.UIButton btnMemberAccountFind;
        private Janus.Windows.EditControls.UIButton btnCardFind;
        private Janus.Windows.EditControls.UIButton btnCardRegister;
        csMakeLog ml = new csMakeLog();
		
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;
        public fmCardFlow()
		{
            InitializeComponent();
		}

        /// <summary>
        /// Constructor the click handlers need, since it stores the host form that opens each
        /// target screen.
        /// </summary>
        public fmCardFlow(fmMain f)
		{
			InitializeComponent();
            formMain = f;
		}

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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmCardFlow));
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.btnMemberInforSetting = new Janus.Windows.EditControls.UIButton();
            this.btnProductInforSetting = new Janus.Windows.EditControls.UIButton();
            this.btnServiceInforSetting = new Janus.Windows.EditControls.UIButton();
            this.btnCardClassSetting = new Janus.Windows.EditControls.UIButton();
            this.btnCardFind = new Janus.Windows.EditControls.UIButton();
            this.btnMemberAccountFind = new Janus.Windows.EditControls.UIButton();
            this.btnCardRegister = new Janus.Windows.EditControls.UIButton();
            this.btnCardFill = new Janus.Windows.EditControls.UIButton();
            this.btnBusiBillFind = new Janus.Windows.EditControls.UIButton();
            this.btnServiceReceipt = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Controls.Add(this.btnMemberInforSetting);
            this.uiGroupBox1.Controls.Add(this.btnProductInforSetting);
            this.uiGroupBox1.Controls.Add(this.btnServiceInforSetting);
            this.uiGroupBox1.Controls.Add(this.btnCardClassSetting);
            this.uiGroupBox1.Controls.Add(this.btnCardFind);
            this.uiGroupBox1.Controls.Add(this.btnMemberAccountFind);
            this.uiGroupBox1.Controls.Add(this.btnCardRegister);
            this.uiGroupBox1.Controls.Add(this.btnCardFill);
            this.uiGroupBox1.Controls.Add(this.btnBusiBillFind);
            this.uiGroupBox1.Controls.Add(this.btnServiceReceipt);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.FormatStyle.BackColor = System.Drawing.Color.White;
            this.uiGroupBox1.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.uiGroupBox1.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.Top;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(756, 560);
            this.uiGroupBox1.TabIndex = 3;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Custom;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Location = new System.Drawing.Point(504, 224);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 40);
            this.label3.TabIndex = 26;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(320, 224);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 40);
            this.label2.TabIndex = 25;
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(136, 224);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 40);
            this.label1.TabIndex = 24;
            // 
            // btnMemberInforSetting
            // 
            this.btnMemberInforSetting.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnMemberInforSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMemberInforSetting.HighlightActiveButton = false;
            this.btnMemberInforSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnMemberInforSetting.Image")));
            this.btnMemberInforSetting.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnMemberInforSetting.ImageSize = new System.Drawing.Size(96, 96);
            this.btnMemberInforSetting.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnMemberInforSetting.Location = new System.Drawing.Point(40, 328);
            this.btnMemberInforSetting.Name = "btnMemberInforSetting";
            this.btnMemberInforSetting.ShowFocusRectangle = false;
            this.btnMemberInforSetting.Size = new System.Drawing.Size(96, 120);
            this.btnMemberInforSetting.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnMemberInforSetting.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnMemberInforSetting.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnMemberInforSetting.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnMemberInforSetting.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnMemberInforSetting.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnMemberInforSetting.TabIndex = 22;
            this.btnMemberInforSetting.Text = "顾客资料设置";
            this.btnMemberInforSetting.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnMemberInforSetting.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnMemberInforSetting.Click += new System.EventHandler(this.btnMemberInforSetting_Click);
            // 
            // btnProductInforSetting
            // 
            this.btnProductInforSetting.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnProductInforSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductInforSetting.HighlightActiveButton = false;
            this.btnProductInforSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnProductInforSetting.Image")));
            this.btnProductInforSetting.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnProductInforSetting.ImageSize = new System.Drawing.Size(96, 96);
            this.btnProductInforSetting.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnProductInforSetting.Location = new System.Drawing.Point(40, 176);
            this.btnProductInforSetting.Name = "btnProductInforSetting";
            this.btnProductInforSetting.ShowFocusRectangle = false;
            this.btnProductInforSetting.Size = new System.Drawing.Size(96, 120);
            this.btnProductInforSetting.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnProductInforSetting.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnProductInforSetting.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnProductInforSetting.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnProductInforSetting.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnProductInforSetting.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnProductInforSetting.TabIndex = 21;
            this.btnProductInforSetting.Text = "产品资料设置";
            this.btnProductInforSetting.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnProductInforSetting.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnProductInforSetting.Click += new System.EventHandler(this.btnProductInforSetting_Click);
            // 
            // btnServiceInforSetting
            // 
            this.btnServiceInforSetting.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnServiceInforSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnServiceInforSetting.HighlightActiveButton = false;
            this.btnServiceInforSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnServiceInforSetting.Image")));
            this.btnServiceInforSetting.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnServiceInforSetting.ImageSize = new System.Drawing.Size(96, 96);
            this.btnServiceInforSetting.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnServiceInforSetting.Location = new System.Drawing.Point(40, 24);
            this.btnServiceInforSetting.Name = "btnServiceInforSetting";
            this.btnServiceInforSetting.ShowFocusRectangle = false;
            this.btnServiceInforSetting.Size = new System.Drawing.Size(96, 120);
            this.btnServiceInforSetting.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnServiceInforSetting.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnServiceInforSetting.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnServiceInforSetting.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnServiceInforSetting.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnServiceInforSetting.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnServiceInforSetting.TabIndex = 20;
            this.btnServiceInforSetting.Text = "服务项目设置";
            this.btnServiceInforSetting.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnServiceInforSetting.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnServiceInforSetting.Click += new System.EventHandler(this.btnServiceInforSetting_Click);
            // 
            // btnCardClassSetting
            // 
            this.btnCardClassSetting.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnCardClassSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardClassSetting.HighlightActiveButton = false;
            this.btnCardClassSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnCardClassSetting.Image")));
            this.btnCardClassSetting.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCardClassSetting.ImageSize = new System.Drawing.Size(96, 96);
            this.btnCardClassSetting.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnCardClassSetting.Location = new System.Drawing.Point(224, 176);
            this.btnCardClassSetting.Name = "btnCardClassSetting";
            this.btnCardClassSetting.ShowFocusRectangle = false;
            this.btnCardClassSetting.Size = new System.Drawing.Size(96, 120);
            this.btnCardClassSetting.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnCardClassSetting.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnCardClassSetting.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnCardClassSetting.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnCardClassSetting.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCardClassSetting.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnCardClassSetting.TabIndex = 19;
            this.btnCardClassSetting.Text = "消费卡级设置";
            this.btnCardClassSetting.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnCardClassSetting.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCardClassSetting.Click += new System.EventHandler(this.btnCardClassSetting_Click);
            // 
            // btnCardFind
            // 
            this.btnCardFind.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnCardFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardFind.HighlightActiveButton = false;
            this.btnCardFind.Image = ((System.Drawing.Image)(resources.GetObject("btnCardFind.Image")));
            this.btnCardFind.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCardFind.ImageSize = new System.Drawing.Size(96, 96);
            this.btnCardFind.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnCardFind.Location = new System.Drawing.Point(408, 328);
            this.btnCardFind.Name = "btnCardFind";
            this.btnCardFind.ShowFocusRectangle = false;
            this.btnCardFind.Size = new System.Drawing.Size(96, 120);
            this.btnCardFind.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnCardFind.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnCardFind.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnCardFind.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnCardFind.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCardFind.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnCardFind.TabIndex = 18;
            this.btnCardFind.Text = "消费卡查询";
            this.btnCardFind.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnCardFind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCardFind.Click += new System.EventHandler(this.btnCardFind_Click);
            // 
            // btnMemberAccountFind
            // 
            this.btnMemberAccountFind.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnMemberAccountFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMemberAccountFind.HighlightActiveButton = false;
            this.btnMemberAccountFind.Image = ((System.Drawing.Image)(resources.GetObject("btnMemberAccountFind.Image")));
            this.btnMemberAccountFind.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnMemberAccountFind.ImageSize = new System.Drawing.Size(96, 96);
            this.btnMemberAccountFind.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnMemberAccountFind.Location = new System.Drawing.Point(592, 328);
            this.btnMemberAccountFind.Name = "btnMemberAccountFind";
            this.btnMemberAccountFind.ShowFocusRectangle = false;
            this.btnMemberAccountFind.Size = new System.Drawing.Size(96, 120);
            this.btnMemberAccountFind.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnMemberAccountFind.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnMemberAccountFind.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnMemberAccountFind.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnMemberAccountFind.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnMemberAccountFind.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnMemberAccountFind.TabIndex = 17;
            this.btnMemberAccountFind.Text = "顾客账务查询";
            this.btnMemberAccountFind.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnMemberAccountFind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnMemberAccountFind.Click += new System.EventHandler(this.btnMemberAccountFind_Click);
            // 
            // btnCardRegister
            // 
            this.btnCardRegister.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnCardRegister.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardRegister.HighlightActiveButton = false;
            this.btnCardRegister.Image = ((System.Drawing.Image)(resources.GetObject("btnCardRegister.Image")));
            this.btnCardRegister.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCardRegister.ImageSize = new System.Drawing.Size(96, 96);
            this.btnCardRegister.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnCardRegister.Location = new System.Drawing.Point(408, 176);
            this.btnCardRegister.Name = "btnCardRegister";
            this.btnCardRegister.ShowFocusRectangle = false;
            this.btnCardRegister.Size = new System.Drawing.Size(96, 120);
            this.btnCardRegister.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnCardRegister.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnCardRegister.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnCardRegister.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnCardRegister.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCardRegister.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnCardRegister.TabIndex = 16;
            this.btnCardRegister.Text = "顾客发卡";
            this.btnCardRegister.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnCardRegister.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCardRegister.Click += new System.EventHandler(this.btnCardRegister_Click);
            // 
            // btnCardFill
            // 
            this.btnCardFill.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnCardFill.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCardFill.HighlightActiveButton = false;
            this.btnCardFill.Image = ((System.Drawing.Image)(resources.GetObject("btnCardFill.Image")));
            this.btnCardFill.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnCardFill.ImageSize = new System.Drawing.Size(96, 96);
            this.btnCardFill.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnCardFill.Location = new System.Drawing.Point(408, 24);
            this.btnCardFill.Name = "btnCardFill";
            this.btnCardFill.ShowFocusRectangle = false;
            this.btnCardFill.Size = new System.Drawing.Size(96, 120);
            this.btnCardFill.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnCardFill.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnCardFill.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnCardFill.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnCardFill.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnCardFill.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnCardFill.TabIndex = 15;
            this.btnCardFill.Text = "消费卡充值";
            this.btnCardFill.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnCardFill.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCardFill.Click += new System.EventHandler(this.btnCardFill_Click);
            // 
            // btnBusiBillFind
            // 
            this.btnBusiBillFind.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnBusiBillFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBusiBillFind.HighlightActiveButton = false;
            this.btnBusiBillFind.Image = ((System.Drawing.Image)(resources.GetObject("btnBusiBillFind.Image")));
            this.btnBusiBillFind.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnBusiBillFind.ImageSize = new System.Drawing.Size(96, 96);
            this.btnBusiBillFind.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnBusiBillFind.Location = new System.Drawing.Point(592, 24);
            this.btnBusiBillFind.Name = "btnBusiBillFind";
            this.btnBusiBillFind.ShowFocusRectangle = false;
            this.btnBusiBillFind.Size = new System.Drawing.Size(96, 120);
            this.btnBusiBillFind.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnBusiBillFind.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnBusiBillFind.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnBusiBillFind.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnBusiBillFind.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnBusiBillFind.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnBusiBillFind.TabIndex = 14;
            this.btnBusiBillFind.Text = "业务单查询";
            this.btnBusiBillFind.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnBusiBillFind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnBusiBillFind.Click += new System.EventHandler(this.btnBusiBillFind_Click);
            // 
            // btnServiceReceipt
            // 
            this.btnServiceReceipt.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnServiceReceipt.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnServiceReceipt.HighlightActiveButton = false;
            this.btnServiceReceipt.Image = ((System.Drawing.Image)(resources.GetObject("btnServiceReceipt.Image")));
            this.btnServiceReceipt.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnServiceReceipt.ImageSize = new System.Drawing.Size(96, 96);
            this.btnServiceReceipt.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btnServiceReceipt.Location = new System.Drawing.Point(592, 176);
            this.btnServiceReceipt.Name = "btnServiceReceipt";
            this.btnServiceReceipt.ShowFocusRectangle = false;
            this.btnServiceReceipt.Size = new System.Drawing.Size(96, 120);
            this.btnServiceReceipt.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnServiceReceipt.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnServiceReceipt.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnServiceReceipt.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
            this.btnServiceReceipt.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnServiceReceipt.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnServiceReceipt.TabIndex = 9;
            this.btnServiceReceipt.Text = "消费开单";
            this.btnServiceReceipt.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnServiceReceipt.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnServiceReceipt.Click += new System.EventHandler(this.btnServiceReceipt_Click);
            // 
            // fmCardFlow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(756, 560);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmCardFlow";
            this.Text = "顾客消费流程";
            this.Load += new System.EventHandler(this.fmCardFlow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Each click handler only calls the matching open method on formMain; opening, placing and
        /// any reuse of the target window are up to the host.
        /// </summary>
        private void btnServiceInforSetting_Click(object sender, EventArgs e)
        {
            formMain.openServiceInforSetting();
        }

        private void btnProductInforSetting_Click(object sender, EventArgs e)
        {
            formMain.openProductInforSetting();
        }

        private void btnMemberInforSetting_Click(object sender, EventArgs e)
        {
            formMain.openMemberInforSetting();
        }

        private void btnCardClassSetting_Click(object sender, EventArgs e)
        {
            formMain.openCardClassSetting();
        }

        private void btnCardFill_Click(object sender, EventArgs e)
        {
            formMain.openCardFill();
        }

        private void btnCardFind_Click(object sender, EventArgs e)
        {
            formMain.openCardFind();
        }

        private void btnBusiBillFind_Click(object sender, EventArgs e)
        {
            formMain.openBusiBillFind();
        }

        private void btnServiceReceipt_Click(object sender, EventArgs e)
        {
            formMain.openServiceReceipt();
        }

        private void btnMemberAccountFind_Click(object sender, EventArgs e)
        {
            formMain.openMemberAccountFind();
        }

        private void btnCardRegister_Click(object sender, EventArgs e)
        {
            formMain.openCardRegister();
        }

        /// <summary>
        /// Each button is tied to one fixed character index of csBasicConfig.strUserPower; a "0"
        /// there disables it, and any other character leaves the designer's default Enabled state.
        /// Nothing here re-enables a button. The string must hold at least 28 characters, because
        /// index 27 is the highest read and Substring throws past the end.
        /// </summary>
        private void fmCardFlow_Load(object sender, EventArgs e)
        {
            // Indices 3 to 6 govern the settings buttons, though not in button order: 3 service
            // items, 4 card classes, 5 customer data, 6 products.
            if (csBasicConfig.strUserPower.Substring(3, 1) == "0")
                btnServiceInforSetting.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(6, 1) == "0")
                btnProductInforSetting.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(5, 1) == "0")
                btnMemberInforSetting.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(4, 1) == "0")
                btnCardClassSetting.Enabled = false;
            // Index 27 controls card top-up. For example, "0" at index 27 disables btnCardFill
            // even if indices 20 to 24 are all "1".
            if (csBasicConfig.strUserPower.Substring(27, 1) == "0")
                btnCardFill.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(22, 1) == "0")
                btnCardRegister.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(23, 1) == "0")
                btnCardFind.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(21, 1) == "0")
                btnBusiBillFind.Enabled = false;
            // Indices 20 to 24 cover the daily operations: 20 receipts, 21 bill lookup, 22 card
            // issue, 23 card lookup, 24 customer accounts.
            if (csBasicConfig.strUserPower.Substring(20, 1) == "0")
                btnServiceReceipt.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(24, 1) == "0")
                btnMemberAccountFind.Enabled = false;
        }
	}
}
