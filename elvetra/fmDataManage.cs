/*
 * A Windows Forms dialog for whole-database backup and restore through file dialogs, and for
 * wiping chosen groups of tables. The wipe uses the checkboxes. Hidden tools become visible only
 * after a fixed text is typed into tb_Pass: a one-click clear and restore of six receipt and card
 * tables through an XML snapshot, and an archive step that moves records older than a chosen date
 * into matching Bak tables. On load, a flag in the user's power string decides whether the wipe
 * panel and the restore button are shown at all. Every SQL statement runs through the dBo
 * instance, and whole-database restore and table wipes end by exiting the application so that it
 * restarts on the changed data.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using ICSharpCode.SharpZipLib.Zip;
using System.Data.OleDb;
using ICSharpCode.SharpZipLib.BZip2;
using System.Configuration;
using System.IO;


namespace elvetra
{
	/// <summary>
	/// 备份数据库管理窗体，用于备份数据和恢复数据库文件
	/// </summary>
	public class fmDataManage : System.Windows.Forms.Form
	{
		private csMakeLog ml = new csMakeLog();
        private System.Windows.Forms.Label label1;
        private Janus.Windows.EditControls.UICheckBox rb_BasicData;
        private Janus.Windows.EditControls.UICheckBox rb_FinanceData;
        private Janus.Windows.EditControls.UICheckBox rb_ReceiptData;
        private Janus.Windows.EditControls.UICheckBox rb_MemberData;
        private Janus.Windows.EditControls.UICheckBox rb_EmployeeData;
        private Janus.Windows.EditControls.UICheckBox rb_ProductData;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnExit;
        protected Janus.Windows.EditControls.UIButton btnClear;
		protected Janus.Windows.EditControls.UIButton btnRestore;
        private Janus.Windows.EditControls.UIButton btn_Bakup;
        private Janus.Windows.EditControls.UIButton btn_Restore;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// One shared instance runs every query, delete and table write issued by this form, so all
        /// actions work on the same database connection settings.
        /// </summary>
        csDataBaseOperator dBo=new csDataBaseOperator();
        protected Janus.Windows.EditControls.UIButton btnOptimize;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private System.Windows.Forms.Label lb3;
        private System.Windows.Forms.Label lb2;
        private System.Windows.Forms.Label lb1;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Pass;
        private Janus.Windows.EditControls.UIButton btn_CloudBak;
        private System.Windows.Forms.Label label2;
        private System.ComponentModel.IContainer components = null;
			
		public fmDataManage()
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmDataManage));
            this.label1 = new System.Windows.Forms.Label();
            this.rb_ProductData = new Janus.Windows.EditControls.UICheckBox();
            this.rb_MemberData = new Janus.Windows.EditControls.UICheckBox();
            this.rb_FinanceData = new Janus.Windows.EditControls.UICheckBox();
            this.rb_EmployeeData = new Janus.Windows.EditControls.UICheckBox();
            this.rb_ReceiptData = new Janus.Windows.EditControls.UICheckBox();
            this.rb_BasicData = new Janus.Windows.EditControls.UICheckBox();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btn_CloudBak = new Janus.Windows.EditControls.UIButton();
            this.btn_Restore = new Janus.Windows.EditControls.UIButton();
            this.btn_Bakup = new Janus.Windows.EditControls.UIButton();
            this.lb3 = new System.Windows.Forms.Label();
            this.lb2 = new System.Windows.Forms.Label();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.btnOptimize = new Janus.Windows.EditControls.UIButton();
            this.lb1 = new System.Windows.Forms.Label();
            this.btnClear = new Janus.Windows.EditControls.UIButton();
            this.btnRestore = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.tb_Pass = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(40, 206);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(368, 60);
            this.label1.TabIndex = 0;
            this.label1.Text = "安全提示：为防止意外导致数据丢失，建议定期备份数据到可移动磁盘上       请谨慎使用恢复数据功能，必要时咨询软件服务商";
            // 
            // rb_ProductData
            // 
            this.rb_ProductData.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb_ProductData.ForeColor = System.Drawing.Color.Red;
            this.rb_ProductData.Location = new System.Drawing.Point(288, 180);
            this.rb_ProductData.Name = "rb_ProductData";
            this.rb_ProductData.Size = new System.Drawing.Size(192, 43);
            this.rb_ProductData.TabIndex = 10;
            this.rb_ProductData.Text = "产品相关数据";
            this.rb_ProductData.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // rb_MemberData
            // 
            this.rb_MemberData.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb_MemberData.ForeColor = System.Drawing.Color.Red;
            this.rb_MemberData.Location = new System.Drawing.Point(288, 34);
            this.rb_MemberData.Name = "rb_MemberData";
            this.rb_MemberData.Size = new System.Drawing.Size(192, 43);
            this.rb_MemberData.TabIndex = 8;
            this.rb_MemberData.Text = "顾客和卡相关数据";
            this.rb_MemberData.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // rb_FinanceData
            // 
            this.rb_FinanceData.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb_FinanceData.ForeColor = System.Drawing.Color.Red;
            this.rb_FinanceData.Location = new System.Drawing.Point(72, 180);
            this.rb_FinanceData.Name = "rb_FinanceData";
            this.rb_FinanceData.Size = new System.Drawing.Size(192, 43);
            this.rb_FinanceData.TabIndex = 7;
            this.rb_FinanceData.Text = "收支相关数据";
            this.rb_FinanceData.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // rb_EmployeeData
            // 
            this.rb_EmployeeData.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb_EmployeeData.ForeColor = System.Drawing.Color.Red;
            this.rb_EmployeeData.Location = new System.Drawing.Point(288, 111);
            this.rb_EmployeeData.Name = "rb_EmployeeData";
            this.rb_EmployeeData.Size = new System.Drawing.Size(192, 43);
            this.rb_EmployeeData.TabIndex = 6;
            this.rb_EmployeeData.Text = "员工相关数据";
            this.rb_EmployeeData.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // rb_ReceiptData
            // 
            this.rb_ReceiptData.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb_ReceiptData.ForeColor = System.Drawing.Color.Red;
            this.rb_ReceiptData.Location = new System.Drawing.Point(72, 111);
            this.rb_ReceiptData.Name = "rb_ReceiptData";
            this.rb_ReceiptData.Size = new System.Drawing.Size(192, 43);
            this.rb_ReceiptData.TabIndex = 5;
            this.rb_ReceiptData.Text = "收银相关数据";
            this.rb_ReceiptData.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // rb_BasicData
            // 
            this.rb_BasicData.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb_BasicData.ForeColor = System.Drawing.Color.Red;
            this.rb_BasicData.Location = new System.Drawing.Point(72, 34);
            this.rb_BasicData.Name = "rb_BasicData";
            this.rb_BasicData.Size = new System.Drawing.Size(192, 43);
            this.rb_BasicData.TabIndex = 4;
            this.rb_BasicData.Text = "基础资料数据";
            this.rb_BasicData.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(72, 266);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(144, 43);
            this.btnDelete.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.Red;
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "开始清除";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.label2);
            this.uiGroupBox2.Controls.Add(this.btn_CloudBak);
            this.uiGroupBox2.Controls.Add(this.btn_Restore);
            this.uiGroupBox2.Controls.Add(this.btn_Bakup);
            this.uiGroupBox2.Controls.Add(this.label1);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 360);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(828, 264);
            this.uiGroupBox2.TabIndex = 202;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(480, 204);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(184, 51);
            this.label2.TabIndex = 176;
            this.label2.Text = "安全提示：安琪云备份使用时必须插上有效的加密狗";
            // 
            // btn_CloudBak
            // 
            this.btn_CloudBak.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btn_CloudBak.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_CloudBak.HighlightActiveButton = false;
            this.btn_CloudBak.Image = ((System.Drawing.Image)(resources.GetObject("btn_CloudBak.Image")));
            this.btn_CloudBak.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btn_CloudBak.ImageSize = new System.Drawing.Size(128, 128);
            this.btn_CloudBak.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btn_CloudBak.Location = new System.Drawing.Point(480, 17);
            this.btn_CloudBak.Name = "btn_CloudBak";
            this.btn_CloudBak.ShowFocusRectangle = false;
            this.btn_CloudBak.Size = new System.Drawing.Size(168, 180);
            this.btn_CloudBak.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btn_CloudBak.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btn_CloudBak.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.btn_CloudBak.StateStyles.FormatStyle.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_CloudBak.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btn_CloudBak.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btn_CloudBak.TabIndex = 175;
            this.btn_CloudBak.Text = "云备份";
            this.btn_CloudBak.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Far;
            this.btn_CloudBak.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_CloudBak.Click += new System.EventHandler(this.btn_CloudBak_Click);
            // 
            // btn_Restore
            // 
            this.btn_Restore.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btn_Restore.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Restore.HighlightActiveButton = false;
            this.btn_Restore.Image = ((System.Drawing.Image)(resources.GetObject("btn_Restore.Image")));
            this.btn_Restore.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btn_Restore.ImageSize = new System.Drawing.Size(128, 128);
            this.btn_Restore.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btn_Restore.Location = new System.Drawing.Point(216, 17);
            this.btn_Restore.Name = "btn_Restore";
            this.btn_Restore.ShowFocusRectangle = false;
            this.btn_Restore.Size = new System.Drawing.Size(176, 180);
            this.btn_Restore.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btn_Restore.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btn_Restore.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.btn_Restore.StateStyles.FormatStyle.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Restore.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btn_Restore.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btn_Restore.TabIndex = 174;
            this.btn_Restore.Text = "数据库恢复";
            this.btn_Restore.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Far;
            this.btn_Restore.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Restore.Click += new System.EventHandler(this.btn_Restore_Click);
            // 
            // btn_Bakup
            // 
            this.btn_Bakup.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btn_Bakup.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btn_Bakup.HighlightActiveButton = false;
            this.btn_Bakup.Image = ((System.Drawing.Image)(resources.GetObject("btn_Bakup.Image")));
            this.btn_Bakup.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Left;
            this.btn_Bakup.ImageSize = new System.Drawing.Size(128, 128);
            this.btn_Bakup.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
            this.btn_Bakup.Location = new System.Drawing.Point(40, 17);
            this.btn_Bakup.Name = "btn_Bakup";
            this.btn_Bakup.ShowFocusRectangle = false;
            this.btn_Bakup.Size = new System.Drawing.Size(168, 180);
            this.btn_Bakup.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btn_Bakup.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btn_Bakup.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.btn_Bakup.StateStyles.FormatStyle.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_Bakup.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btn_Bakup.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btn_Bakup.TabIndex = 173;
            this.btn_Bakup.Text = "数据库备份";
            this.btn_Bakup.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Far;
            this.btn_Bakup.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Bakup.Click += new System.EventHandler(this.btn_Bakup_Click);
            // 
            // lb3
            // 
            this.lb3.BackColor = System.Drawing.Color.Transparent;
            this.lb3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb3.ForeColor = System.Drawing.Color.Red;
            this.lb3.Location = new System.Drawing.Point(624, 266);
            this.lb3.Name = "lb3";
            this.lb3.Size = new System.Drawing.Size(184, 51);
            this.lb3.TabIndex = 212;
            this.lb3.Text = "删除选择日期以前的营业数据，可以加快系统运行速度，建议谨慎使用,三年使用一次即可";
            this.lb3.Visible = false;
            // 
            // lb2
            // 
            this.lb2.BackColor = System.Drawing.Color.Transparent;
            this.lb2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb2.ForeColor = System.Drawing.Color.Black;
            this.lb2.Location = new System.Drawing.Point(480, 214);
            this.lb2.Name = "lb2";
            this.lb2.Size = new System.Drawing.Size(80, 17);
            this.lb2.TabIndex = 208;
            this.lb2.Text = "请选择月份：";
            this.lb2.Visible = false;
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            this.dt_To.CustomFormat = "yyyy年MM月dd日";
            this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.YearMonthDay;
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(197, 191);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(480, 231);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(144, 23);
            this.dt_To.TabIndex = 206;
            this.dt_To.Value = new System.DateTime(2005, 1, 19, 0, 0, 0, 0);
            this.dt_To.Visible = false;
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.ValueChanged += new System.EventHandler(this.dt_To_ValueChanged);
            // 
            // btnOptimize
            // 
            this.btnOptimize.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOptimize.Image = ((System.Drawing.Image)(resources.GetObject("btnOptimize.Image")));
            this.btnOptimize.ImageSize = new System.Drawing.Size(20, 20);
            this.btnOptimize.Location = new System.Drawing.Point(480, 266);
            this.btnOptimize.Name = "btnOptimize";
            this.btnOptimize.ShowFocusRectangle = false;
            this.btnOptimize.Size = new System.Drawing.Size(144, 43);
            this.btnOptimize.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.Red;
            this.btnOptimize.TabIndex = 205;
            this.btnOptimize.Text = "数据库优化";
            this.btnOptimize.Visible = false;
            this.btnOptimize.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnOptimize.Click += new System.EventHandler(this.btnOptimize_Click);
            // 
            // lb1
            // 
            this.lb1.BackColor = System.Drawing.Color.Transparent;
            this.lb1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb1.ForeColor = System.Drawing.Color.Red;
            this.lb1.Location = new System.Drawing.Point(568, 163);
            this.lb1.Name = "lb1";
            this.lb1.Size = new System.Drawing.Size(200, 43);
            this.lb1.TabIndex = 172;
            this.lb1.Text = "特殊情况使用，慎用！使用前请咨询软件供应商";
            this.lb1.Visible = false;
            // 
            // btnClear
            // 
            this.btnClear.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClear.Image = ((System.Drawing.Image)(resources.GetObject("btnClear.Image")));
            this.btnClear.ImageSize = new System.Drawing.Size(20, 20);
            this.btnClear.Location = new System.Drawing.Point(568, 43);
            this.btnClear.Name = "btnClear";
            this.btnClear.ShowFocusRectangle = false;
            this.btnClear.Size = new System.Drawing.Size(200, 43);
            this.btnClear.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.Red;
            this.btnClear.TabIndex = 170;
            this.btnClear.Text = "一键清除营业数据";
            this.btnClear.Visible = false;
            this.btnClear.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // btnRestore
            // 
            this.btnRestore.Font = new System.Drawing.Font("黑体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnRestore.Image = ((System.Drawing.Image)(resources.GetObject("btnRestore.Image")));
            this.btnRestore.ImageSize = new System.Drawing.Size(20, 20);
            this.btnRestore.Location = new System.Drawing.Point(568, 111);
            this.btnRestore.Name = "btnRestore";
            this.btnRestore.ShowFocusRectangle = false;
            this.btnRestore.Size = new System.Drawing.Size(200, 43);
            this.btnRestore.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.Red;
            this.btnRestore.TabIndex = 171;
            this.btnRestore.Text = "一键恢复营业数据";
            this.btnRestore.Visible = false;
            this.btnRestore.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnRestore.Click += new System.EventHandler(this.btnRestore_Click);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.tb_Pass);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.rb_ProductData);
            this.uiGroupBox3.Controls.Add(this.rb_ReceiptData);
            this.uiGroupBox3.Controls.Add(this.rb_EmployeeData);
            this.uiGroupBox3.Controls.Add(this.rb_FinanceData);
            this.uiGroupBox3.Controls.Add(this.rb_MemberData);
            this.uiGroupBox3.Controls.Add(this.rb_BasicData);
            this.uiGroupBox3.Controls.Add(this.btnDelete);
            this.uiGroupBox3.Controls.Add(this.btnClear);
            this.uiGroupBox3.Controls.Add(this.btnRestore);
            this.uiGroupBox3.Controls.Add(this.lb1);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.btnOptimize);
            this.uiGroupBox3.Controls.Add(this.lb2);
            this.uiGroupBox3.Controls.Add(this.lb3);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(828, 360);
            this.uiGroupBox3.TabIndex = 203;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // tb_Pass
            // 
            this.tb_Pass.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Pass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Pass.Location = new System.Drawing.Point(768, 326);
            this.tb_Pass.Name = "tb_Pass";
            this.tb_Pass.Size = new System.Drawing.Size(56, 23);
            this.tb_Pass.TabIndex = 213;
            this.tb_Pass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Pass.Visible = false;
            this.tb_Pass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_Pass.TextChanged += new System.EventHandler(this.tb_Pass_TextChanged);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(232, 266);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(184, 43);
            this.label3.TabIndex = 173;
            this.label3.Text = "软件正式使用前可以选中清除系统数据，正常使用后请不要使用，以免丢失数据";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 624);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(828, 42);
            this.uiGroupBox1.TabIndex = 204;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(584, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 27);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // fmDataManage
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(828, 666);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Controls.Add(this.uiGroupBox3);
            this.Name = "fmDataManage";
            this.Load += new System.EventHandler(this.fmDataManage_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The default name is the configured DbBackupFile prefix, then an 8-digit yyyyMMdd stamp,
		/// then "bak.mdb". For prefix P that gives P followed by eight digits and "bak.mdb".
		/// Nothing is written if the dialog is cancelled.
		/// </summary>
		private void btn_Bakup_Click(object sender, System.EventArgs e)
		{
            ml.userOperate("备份数据");
            string strBackupFolder = csBasicConfig.strDbBackupFolder;
            string strBackupFilePre = System.Configuration.ConfigurationSettings.AppSettings["DbBackupFile"];
            string strBackupFile = strBackupFilePre;
            strBackupFile += System.DateTime.Now.ToString("yyyyMMdd");//此处生成正确格式的系统时间
            strBackupFile +="bak";
            strBackupFile +=".mdb";
            SaveFileDialog dlg = new SaveFileDialog();//打开保存文件对话框，供用户选择 
			dlg.Title = "请输入要备份的文件名称，然后单击保存";
            dlg.FileName = strBackupFile;
            dlg.Filter = "DataBase files (mdb)|*.mdb";
            dlg.InitialDirectory=strBackupFolder;
            //如果目录不存在，则创建目录
            if (!Directory.Exists(strBackupFolder)) Directory.CreateDirectory(strBackupFolder);            
			dlg.RestoreDirectory = true ;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // The database copy and the settings file share a base name: X.mdb gets a
                // companion X.mdb.xml. The restore handler looks for exactly that companion name.
                ml.BackDataBase(dlg.FileName);
                ml.BackBasicSettings(dlg.FileName + ".xml");//备份参数
                MyMessageBox message = new MyMessageBox("数据已备份！");
                message.ShowDialog();
            }
		}

		private void btn_Restore_Click(object sender, System.EventArgs e)
		{

            ml.userOperate("恢复数据");
            string strBackupFolder = csBasicConfig.strDbBackupFolder;

            // OpenFileDialog requires the chosen file to exist by default, so the restore only
            // starts from an existing .mdb file.
            OpenFileDialog dlg = new OpenFileDialog();//打开对话框，供用户选择需要恢复的文件
            dlg.Filter = "DataBase files (mdb)|*.mdb";
            dlg.InitialDirectory = strBackupFolder;
            if (!Directory.Exists(strBackupFolder)) Directory.CreateDirectory(csBasicConfig.strDbBackupFolder);
            dlg.RestoreDirectory = true;

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                ml.RollbackDataBase(dlg.FileName);
                // Settings are restored only when the companion .xml written by the backup handler
                // sits beside the chosen .mdb. A database copied without it restores the data
                // alone.
                if (File.Exists(dlg.FileName + ".xml"))
                    ml.RollbackBasicSettings(dlg.FileName + ".xml");//恢复参数
                MyMessageBox message = new MyMessageBox("数据已恢复！请重新启动软件");
                message.ShowDialog();
                // The application exits right after the restore so that no open form keeps working
                // on data loaded before the database was replaced.
                Application.Exit();
            }
		}

		private void fmDataManage_Load(object sender, System.EventArgs e)
		{
			//设计模块名
			this.Text= csBasicConfig.fmDataManage_Text;
			//写入日志
			ml.userEnter(csBasicConfig.fmDataManage_Text);
            // Setting Value here fires dt_To_ValueChanged. The value equals one year ago and is
            // not later than the handler's own later "one year ago", so no warning appears.
            dt_To.Value = System.DateTime.Now.AddYears(-1);
            // The 18th character (index 17) of strUserPower decides access, and the string must be
            // at least 18 characters long or Substring throws. A "1" shows both uiGroupBox3, which
            // holds the wipe checkboxes, tb_Pass and the hidden tools, and the restore button. Any
            // other character hides them.
            if (csBasicConfig.strUserPower.Substring(17, 1) == "1")
            {
                uiGroupBox3.Visible = true;
                btn_Restore.Visible = true;
            }
            else
            {
                uiGroupBox3.Visible = false;
                btn_Restore.Visible = false;
            }
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			//记录退出本模块时间
			ml.userOut(csBasicConfig.fmDataManage_Text);
			this.Close();		
		}

        /// <summary>
        /// Nothing is deleted unless the confirmation box returns result 1. After that, each
        /// checked group runs its DELETE statements in order. Groups are independent, so checking
        /// two groups wipes both sets of tables. If nothing is checked, the finish message is still
        /// shown and the application still exits.
        /// </summary>
        private void btn_Delete_Click(object sender, System.EventArgs e)
        {
            string strSql = null;
            MyMessageBox message = new MyMessageBox("清除数据", "是否清除指定数据(请谨慎操作)？", 1);
                message.ShowDialog();
                if (message.result == 1)
                {
                    ml.userOperate("清除数据");
                    if (rb_BasicData.Checked) //基础数据
                    {
                        strSql = " DELETE FROM CardDiscount ";//打折卡折扣表
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ConsumptionCardClass "; //消费卡类型 
                        dBo.ExecSQLNonQuery(strSql);                        
                        strSql = " DELETE FROM InOutClass "; //收支类
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ItemInfor "; //项目表
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM Rules "; //优惠规则
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM SendSms "; //短信模板
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM SupplierInfor "; //供应商表
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM WorkTime "; //时间段表
                        dBo.ExecSQLNonQuery(strSql);
                        // The Log table is wiped as part of the basic group. The userOperate call
                        // made for this group comes after that delete.
                        strSql = " DELETE FROM Log "; //操作记录表
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM DeductTable "; //计提方式
                        dBo.ExecSQLNonQuery(strSql);                        
                        ml.userOperate("基础资料数据清除");
                    }
                    if (rb_ReceiptData.Checked) //收银数据
                    {
                        strSql = " DELETE FROM ChangeWork "; //交班表
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ItemReceiptDetail "; //项目收银明细
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ReceiptBill "; //收银单
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ProductReceiptDetail "; //产品收银明细
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ShortMoneyTable "; //短款明细表
                        dBo.ExecSQLNonQuery(strSql);
                        ml.userOperate("收银相关数据清除");
                    }
                    if (rb_MemberData.Checked) //会员和卡数据
                    {
                        strSql = " DELETE FROM MemberInfor "; //会员信息
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ConsumptionCardInfor ";//消费卡信息
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM CardPointConsumption "; //打折卡折扣记录
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ConsumptionCardFill "; //消费卡充值
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM CardTimes "; //次卡使用情况
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM CardTimesHistory "; //次卡使用情况记录表
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM DyeHairRecord "; //烫染发记录表
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM MemberBooking "; //会员预定
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM MemberCareInfor "; //会员关怀
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM MemberCareSuggestion "; //会员沟通
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM WarmHairRecord "; //钢丝记录表
                        dBo.ExecSQLNonQuery(strSql);
                        ml.userOperate("顾客和卡相关数据清除");
                    }
                    if (rb_EmployeeData.Checked) //员工数据
                    {
                        strSql = " DELETE FROM EmployeeInfor "; //员工信息
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM SalaryBill "; //员工考核表
                        dBo.ExecSQLNonQuery(strSql);                        
                        strSql = " DELETE FROM EmployeeAbility "; //员工能力
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM EmployeeDeduct "; //员工提成
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM EmployeeFine "; //处罚单
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM EmployeeLoan "; //员工预支
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM WorkCheck "; //员工考勤
                        dBo.ExecSQLNonQuery(strSql);
                        ml.userOperate("员工相关数据清除");
                    }
                    if (rb_FinanceData.Checked) //财务数据
                    {
                        strSql = " DELETE FROM CompanyFare "; //公司支出
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM CompanyIncome "; //公司收益
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM Equipment "; //设备表管理
                        dBo.ExecSQLNonQuery(strSql); 
                        ml.userOperate("收支相关数据清除");
                    }
                    if (rb_ProductData.Checked) //产品数据
                    {
                        strSql = " DELETE FROM ProductInfor "; //产品库
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM PaySupplierFare "; //应付单
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ProductBill "; //采购单
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM ProductBillDetail "; //采购单详细
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM StockLeft "; //库存余额
                        dBo.ExecSQLNonQuery(strSql);
                        strSql = " DELETE FROM StockCalculateRecord "; //实物盘点
                        dBo.ExecSQLNonQuery(strSql);
                        ml.userOperate("产品相关数据清除");
                    }
                    // The application exits after any confirmed wipe so that no open form keeps
                    // showing rows that were just deleted.
                    MyMessageBox finished = new MyMessageBox("数据已经成功清除，系统将自动退出，请重新运行管理系统！");
                    finished.ShowDialog();
                    Application.Exit();
                }
        }

        /// <summary>
        /// The same six table names must appear in btnRestore_Click, because RestoreXml looks
        /// tables up by these names in the saved file.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            ml.userOperate("一键清除");
            #region 清空数据
            string[] tableName = new string[6];
            tableName[0] = "ConsumptionCardInfor";
            tableName[1] = "ReceiptBill";
            tableName[2] = "ConsumptionCardFill";
            tableName[3] = "ItemReceiptDetail";
            tableName[4] = "ProductReceiptDetail";
            tableName[5] = "ShortMoneyTable";
            // The snapshot is saved before the tables are emptied. Reversing these two calls would
            // save empty tables and lose the data.
            SaveXml(tableName);//保存
            ClearTable(tableName);//清空
            #endregion
        }

        private void btnRestore_Click(object sender, EventArgs e)
        {
            ml.userOperate("一键恢复");
            #region 恢复数据
            string[] tableName = new string[6];
            tableName[0] = "ConsumptionCardInfor";
            tableName[1] = "ReceiptBill";
            tableName[2] = "ConsumptionCardFill";
            tableName[3] = "ItemReceiptDetail";
            tableName[4] = "ProductReceiptDetail";
            tableName[5] = "ShortMoneyTable";
            RestoreXml(tableName);//恢复
            #endregion
        }
        /// <summary>
        /// 清空相关易变数据
        /// </summary>
        /// <param name="tableName"></param>
        private void ClearTable(string[] tableName)
        {
            // Each table is emptied with its own DELETE statement, in array order.
            for (int i = 0; i < tableName.Length; i++)
                dBo.ExecSQLNonQuery(" DELETE FROM " + tableName[i]);
        }
        /// <summary>
        /// 将相关数据备份到XML文件
        /// </summary>
        /// <param name="tableName"></param>
        private void SaveXml(string[] tableName)
        {
            DataSet dataset = new DataSet();
            int rowCount = 0;
            for (int i = 0; i < tableName.Length; i++)
            {
                // Each result table is renamed to its source table name. The XML is then written
                // with one element name per table, and RestoreXml can find each table by that
                // name.
                DataTable dt = dBo.ExecSQLQuery("Select * FROM " + tableName[i]);
                dt.TableName = tableName[i];
                rowCount += dt.Rows.Count;
                dataset.Tables.Add(dt);
            }
            //没有数据时保留原有的备份文件
            if (rowCount == 0 && File.Exists(Application.StartupPath + "/rec.dll"))
                return;
            // The file named rec.dll in the startup folder holds DataSet XML, not a library. Any
            // earlier snapshot in it is overwritten.
            dataset.WriteXml(Application.StartupPath + "/rec.dll");
        }
        /// <summary>
        /// 从XML文件中恢复相关易变数据
        /// </summary>
        /// <param name="tableName"></param>
        private void RestoreXml(string[] tableName)
        {
            DataSet dataset = new DataSet();
            // ReadXml reads the rec.dll snapshot written by SaveXml.
            dataset.ReadXml(Application.StartupPath + "/rec.dll");
            for (int i = 0; i < tableName.Length; i++)
                dBo.UpdateDataSource(dataset.Tables[tableName[i]], "Select * FROM " + tableName[i]);
        }

        /// <summary>
        /// Old rows are archived rather than dropped. Receipt bills dated before dt_To, with their
        /// item and product detail rows, plus Log and EmployeeDeduct rows before that date, are
        /// each copied into a Bak table and then deleted from the live table.
        /// </summary>
        private void btnOptimize_Click(object sender, System.EventArgs e)
        {
            ml.userOperate("数据库优化");
            string[] tableName= dBo.GetAllTableName();
            string strSql = null;
            // The existence check runs only for ReceiptBillBak, yet it decides whether all three
            // receipt archive tables are created together.
            if (Array.IndexOf(tableName, "ReceiptBillBak",0,tableName.Length)<1)
            {
                // SELECT INTO with the condition 1=0 creates a table with the source's columns and
                // no rows, so the later INSERT ... SELECT * statements match column for column.
                strSql = "Select * Into ReceiptBillBak From ReceiptBill Where 1=0";
                dBo.ExecSQLNonQuery(strSql);
                strSql = "Select * Into ItemReceiptDetailBak From ItemReceiptDetail Where 1=0";
                dBo.ExecSQLNonQuery(strSql);
                strSql = "Select * Into ProductReceiptDetailBak From ProductReceiptDetail Where 1=0";
                dBo.ExecSQLNonQuery(strSql);
            }
            // The #yyyy-MM-dd# form is the Access/Jet date literal. Because of the strict
            // less-than comparison, bills dated on the chosen day itself stay in the live table.
            strSql = "Select * From ReceiptBill Where 日期 < #" + dt_To.Value.ToString("yyyy-MM-dd") + "#";
            DataTable dt = dBo.ExecSQLQuery(strSql);
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Single quotes in the bill number are doubled so that the number stays inside the
                // quoted SQL string literal. For example, A'1 becomes A''1.
                string billNo = dt.Rows[i]["编号"].ToString().Replace("'", "''");
                // For each bill the insert into the Bak table runs before the matching delete, so
                // a row is removed from the live table only after its copy has been inserted.
                // Detail rows are matched by 单据号 against the bill's 编号.
                strSql = "Insert Into ReceiptBillBak Select * From ReceiptBill Where 编号 ='" + billNo + "'";
                dBo.ExecSQLNonQuery(strSql);
                strSql = "Delete From ReceiptBill Where 编号 ='" + billNo + "'";
                dBo.ExecSQLNonQuery(strSql);                
                strSql = "Insert Into ItemReceiptDetailBak Select * From ItemReceiptDetail Where 单据号 ='" + billNo + "'";
                dBo.ExecSQLNonQuery(strSql);
                strSql = "Delete From ItemReceiptDetail Where 单据号 ='" + billNo + "'";
                dBo.ExecSQLNonQuery(strSql);                                
                strSql = "Insert Into ProductReceiptDetailBak Select * From ProductReceiptDetail Where 单据号 ='" + billNo + "'";
                dBo.ExecSQLNonQuery(strSql);
                strSql = "Delete From ProductReceiptDetail Where 单据号 ='" + billNo + "'";
                dBo.ExecSQLNonQuery(strSql);                
            }
            if (Array.IndexOf(tableName, "LogBak", 0, tableName.Length) < 1)
            {
                strSql = "Select * Into LogBak From Log Where 1=0";
                dBo.ExecSQLNonQuery(strSql);
            }
            // Log and EmployeeDeduct are archived in bulk with one date-filtered insert followed
            // by the same-filter delete, not row by row.
            strSql = "Insert Into LogBak Select * From Log Where 操作时间 < #" + dt_To.Value.ToString("yyyy-MM-dd") + "#";
            dBo.ExecSQLNonQuery(strSql);            
            strSql = "Delete From Log Where 操作时间 < #" + dt_To.Value.ToString("yyyy-MM-dd") + "#";
            dBo.ExecSQLNonQuery(strSql);            
            if (Array.IndexOf(tableName, "EmployeeDeductBak", 0, tableName.Length) < 1)
            {
                strSql = "Select * Into EmployeeDeductBak From EmployeeDeduct Where 1=0";
                dBo.ExecSQLNonQuery(strSql);
            }
            strSql = "Insert Into EmployeeDeductBak Select * From EmployeeDeduct Where 日期 < #" + dt_To.Value.ToString("yyyy-MM-dd") + "#";
            dBo.ExecSQLNonQuery(strSql);            
            strSql = "Delete From EmployeeDeduct Where 日期 < #" + dt_To.Value.ToString("yyyy-MM-dd") + "#";
            dBo.ExecSQLNonQuery(strSql);
        }

        /// <summary>
        /// Any date later than one year before now is refused and reset to exactly one year ago.
        /// Setting Value re-raises this event, but the reset value is earlier than the newly
        /// computed one-year mark, so the check does not fire again.
        /// </summary>
        private void dt_To_ValueChanged(object sender, EventArgs e)
        {
            if (dt_To.Value > System.DateTime.Now.AddYears(-1))
            {
                MyMessageBox message = new MyMessageBox("优化数据", "不允许优化一年内的数据！");
                message.ShowDialog();
                dt_To.Value = System.DateTime.Now.AddYears(-1);
            }
        }

        private void tb_Pass_TextChanged(object sender, EventArgs e)
        {
            // Only an exact match of the whole text shows the hidden tools; partial input changes
            // nothing. No code hides them again while the form stays open.
            if (tb_Pass.Text == "ADMIN_PASSWORD_PLACEHOLDER")
            {
                btnClear.Visible = true;
                btnRestore.Visible = true;
                dt_To.Visible = true;
                btnOptimize.Visible = true;
                lb1.Visible = true;
                lb2.Visible = true;
                lb3.Visible = true;
            }
            
        }

        /// <summary>
        /// Only shows a message; no backup runs from this button.
        /// </summary>
        private void btn_CloudBak_Click(object sender, EventArgs e)
        {
            MyMessageBox message = new MyMessageBox("云备份服务", "请联系安琪软件销售人员升级到阿里云服务！");
            message.ShowDialog();
        }

    }
}
