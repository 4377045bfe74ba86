/*
 * A launcher panel of image buttons, each of which forwards its click to a matching open method on
 * the owning fmMain form. The form keeps no data of its own beyond the fmMain reference. On Load
 * it reads single characters of the shared permission string csBasicConfig.strUserPower and
 * disables every button whose character is "0".
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;
namespace elvetra{
	/// <summary>
	/// Summary description for fmStockFlow.
	/// </summary>
	public class fmStockFlow : System.Windows.Forms.Form {
        /// <summary>
        /// Only the fmMain constructor sets this field. Every click handler calls through it, so
        /// create the form with that overload for the buttons to work.
        /// </summary>
        private fmMain formMain;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.EditControls.UIButton btnOtherInforSetting;
		private Janus.Windows.EditControls.UIButton btnProductInforSetting;
		private Janus.Windows.EditControls.UIButton btnSupplierInforSetting;
		private Janus.Windows.EditControls.UIButton btnProductBillRecord;
		private Janus.Windows.EditControls.UIButton btnProductBillFind;
		private Janus.Windows.EditControls.UIButton btnStockInforFind;
		private Janus.Windows.EditControls.UIButton btnMemberAccountFind;
		private Janus.Windows.EditControls.UIButton btnBusiBillFind;
		private Janus.Windows.EditControls.UIButton btnServiceReceipt;
		private Janus.Windows.EditControls.UIButton btnStockCalculate;
        private csMakeLog ml = new csMakeLog();
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.Container components = null;
        public fmStockFlow(){
		    InitializeComponent();
		}
        public fmStockFlow(fmMain f)
        {
            InitializeComponent();
            this.formMain = f;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ){
		    // The designer container is released only on an explicit dispose. The base call runs
		    // in both cases.
		    if( disposing ){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent(){
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmStockFlow));
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnStockCalculate = new Janus.Windows.EditControls.UIButton();
            this.btnMemberAccountFind = new Janus.Windows.EditControls.UIButton();
            this.btnBusiBillFind = new Janus.Windows.EditControls.UIButton();
            this.btnServiceReceipt = new Janus.Windows.EditControls.UIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnSupplierInforSetting = new Janus.Windows.EditControls.UIButton();
            this.btnProductInforSetting = new Janus.Windows.EditControls.UIButton();
            this.btnOtherInforSetting = new Janus.Windows.EditControls.UIButton();
            this.btnProductBillRecord = new Janus.Windows.EditControls.UIButton();
            this.btnProductBillFind = new Janus.Windows.EditControls.UIButton();
            this.btnStockInforFind = new Janus.Windows.EditControls.UIButton();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.btnStockCalculate);
            this.uiGroupBox1.Controls.Add(this.btnMemberAccountFind);
            this.uiGroupBox1.Controls.Add(this.btnBusiBillFind);
            this.uiGroupBox1.Controls.Add(this.btnServiceReceipt);
            this.uiGroupBox1.Controls.Add(this.label3);
            this.uiGroupBox1.Controls.Add(this.label2);
            this.uiGroupBox1.Controls.Add(this.btnSupplierInforSetting);
            this.uiGroupBox1.Controls.Add(this.btnProductInforSetting);
            this.uiGroupBox1.Controls.Add(this.btnOtherInforSetting);
            this.uiGroupBox1.Controls.Add(this.btnProductBillRecord);
            this.uiGroupBox1.Controls.Add(this.btnProductBillFind);
            this.uiGroupBox1.Controls.Add(this.btnStockInforFind);
            this.uiGroupBox1.Controls.Add(this.label1);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox1.FormatStyle.BackColor = System.Drawing.Color.White;
            this.uiGroupBox1.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.uiGroupBox1.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(816, 526);
            this.uiGroupBox1.TabIndex = 4;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnStockCalculate
            // 
            this.btnStockCalculate.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnStockCalculate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStockCalculate.HighlightActiveButton = false;
            this.btnStockCalculate.Image = ((System.Drawing.Image)(resources.GetObject("btnStockCalculate.Image")));
            this.btnStockCalculate.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnStockCalculate.ImageSize = new System.Drawing.Size(96, 96);
            this.btnStockCalculate.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnStockCalculate.Location = new System.Drawing.Point(416, 328);
            this.btnStockCalculate.Name = "btnStockCalculate";
            this.btnStockCalculate.ShowFocusRectangle = false;
            this.btnStockCalculate.Size = new System.Drawing.Size(96, 120);
            this.btnStockCalculate.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnStockCalculate.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnStockCalculate.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnStockCalculate.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStockCalculate.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnStockCalculate.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnStockCalculate.TabIndex = 31;
            this.btnStockCalculate.Text = "库存盘点";
            this.btnStockCalculate.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnStockCalculate.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
            this.btnStockCalculate.Click += new System.EventHandler(this.btnStockCalculate_Click);
            // 
            // btnMemberAccountFind
            // 
            this.btnMemberAccountFind.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnMemberAccountFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnMemberAccountFind.HighlightActiveButton = false;
            this.btnMemberAccountFind.Image = ((System.Drawing.Image)(resources.GetObject("btnMemberAccountFind.Image")));
            this.btnMemberAccountFind.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnMemberAccountFind.ImageSize = new System.Drawing.Size(96, 96);
            this.btnMemberAccountFind.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnMemberAccountFind.Location = new System.Drawing.Point(600, 328);
            this.btnMemberAccountFind.Name = "btnMemberAccountFind";
            this.btnMemberAccountFind.ShowFocusRectangle = false;
            this.btnMemberAccountFind.Size = new System.Drawing.Size(96, 120);
            this.btnMemberAccountFind.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnMemberAccountFind.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnMemberAccountFind.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnMemberAccountFind.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnMemberAccountFind.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnMemberAccountFind.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnMemberAccountFind.TabIndex = 30;
            this.btnMemberAccountFind.Text = "顾客账务查询";
            this.btnMemberAccountFind.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnMemberAccountFind.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
            this.btnMemberAccountFind.Click += new System.EventHandler(this.btnMemberAccountFind_Click);
            // 
            // btnBusiBillFind
            // 
            this.btnBusiBillFind.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnBusiBillFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnBusiBillFind.HighlightActiveButton = false;
            this.btnBusiBillFind.Image = ((System.Drawing.Image)(resources.GetObject("btnBusiBillFind.Image")));
            this.btnBusiBillFind.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnBusiBillFind.ImageSize = new System.Drawing.Size(96, 96);
            this.btnBusiBillFind.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnBusiBillFind.Location = new System.Drawing.Point(600, 24);
            this.btnBusiBillFind.Name = "btnBusiBillFind";
            this.btnBusiBillFind.ShowFocusRectangle = false;
            this.btnBusiBillFind.Size = new System.Drawing.Size(96, 120);
            this.btnBusiBillFind.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnBusiBillFind.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnBusiBillFind.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnBusiBillFind.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnBusiBillFind.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnBusiBillFind.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnBusiBillFind.TabIndex = 29;
            this.btnBusiBillFind.Text = "业务单查询";
            this.btnBusiBillFind.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnBusiBillFind.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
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
            this.btnServiceReceipt.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnServiceReceipt.Location = new System.Drawing.Point(600, 176);
            this.btnServiceReceipt.Name = "btnServiceReceipt";
            this.btnServiceReceipt.ShowFocusRectangle = false;
            this.btnServiceReceipt.Size = new System.Drawing.Size(96, 120);
            this.btnServiceReceipt.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnServiceReceipt.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnServiceReceipt.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnServiceReceipt.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnServiceReceipt.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnServiceReceipt.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnServiceReceipt.TabIndex = 28;
            this.btnServiceReceipt.Text = "消费开单";
            this.btnServiceReceipt.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnServiceReceipt.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
            this.btnServiceReceipt.Click += new System.EventHandler(this.btnServiceReceipt_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Image = ((System.Drawing.Image)(resources.GetObject("label3.Image")));
            this.label3.Location = new System.Drawing.Point(512, 216);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(88, 40);
            this.label3.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Image = ((System.Drawing.Image)(resources.GetObject("label2.Image")));
            this.label2.Location = new System.Drawing.Point(328, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(88, 40);
            this.label2.TabIndex = 26;
            // 
            // btnSupplierInforSetting
            // 
            this.btnSupplierInforSetting.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnSupplierInforSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSupplierInforSetting.HighlightActiveButton = false;
            this.btnSupplierInforSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnSupplierInforSetting.Image")));
            this.btnSupplierInforSetting.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnSupplierInforSetting.ImageSize = new System.Drawing.Size(96, 96);
            this.btnSupplierInforSetting.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnSupplierInforSetting.Location = new System.Drawing.Point(48, 328);
            this.btnSupplierInforSetting.Name = "btnSupplierInforSetting";
            this.btnSupplierInforSetting.ShowFocusRectangle = false;
            this.btnSupplierInforSetting.Size = new System.Drawing.Size(96, 120);
            this.btnSupplierInforSetting.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnSupplierInforSetting.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnSupplierInforSetting.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnSupplierInforSetting.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnSupplierInforSetting.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnSupplierInforSetting.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnSupplierInforSetting.TabIndex = 22;
            this.btnSupplierInforSetting.Text = "往来单位设置";
            this.btnSupplierInforSetting.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnSupplierInforSetting.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
            this.btnSupplierInforSetting.Click += new System.EventHandler(this.btnSupplierInforSetting_Click);
            // 
            // btnProductInforSetting
            // 
            this.btnProductInforSetting.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnProductInforSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductInforSetting.HighlightActiveButton = false;
            this.btnProductInforSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnProductInforSetting.Image")));
            this.btnProductInforSetting.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnProductInforSetting.ImageSize = new System.Drawing.Size(96, 96);
            this.btnProductInforSetting.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnProductInforSetting.Location = new System.Drawing.Point(48, 176);
            this.btnProductInforSetting.Name = "btnProductInforSetting";
            this.btnProductInforSetting.ShowFocusRectangle = false;
            this.btnProductInforSetting.Size = new System.Drawing.Size(96, 120);
            this.btnProductInforSetting.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnProductInforSetting.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnProductInforSetting.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnProductInforSetting.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProductInforSetting.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnProductInforSetting.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnProductInforSetting.TabIndex = 21;
            this.btnProductInforSetting.Text = "产品资料设置";
            this.btnProductInforSetting.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnProductInforSetting.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
            this.btnProductInforSetting.Click += new System.EventHandler(this.btnProductInforSetting_Click);
            // 
            // btnOtherInforSetting
            // 
            this.btnOtherInforSetting.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnOtherInforSetting.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnOtherInforSetting.HighlightActiveButton = false;
            this.btnOtherInforSetting.Image = ((System.Drawing.Image)(resources.GetObject("btnOtherInforSetting.Image")));
            this.btnOtherInforSetting.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnOtherInforSetting.ImageSize = new System.Drawing.Size(96, 96);
            this.btnOtherInforSetting.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnOtherInforSetting.Location = new System.Drawing.Point(48, 24);
            this.btnOtherInforSetting.Name = "btnOtherInforSetting";
            this.btnOtherInforSetting.ShowFocusRectangle = false;
            this.btnOtherInforSetting.Size = new System.Drawing.Size(96, 120);
            this.btnOtherInforSetting.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnOtherInforSetting.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnOtherInforSetting.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnOtherInforSetting.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnOtherInforSetting.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnOtherInforSetting.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnOtherInforSetting.TabIndex = 20;
            this.btnOtherInforSetting.Text = "仓库设置";
            this.btnOtherInforSetting.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnOtherInforSetting.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
            this.btnOtherInforSetting.Click += new System.EventHandler(this.btnOtherInforSetting_Click);
            // 
            // btnProductBillRecord
            // 
            this.btnProductBillRecord.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnProductBillRecord.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductBillRecord.HighlightActiveButton = false;
            this.btnProductBillRecord.Image = ((System.Drawing.Image)(resources.GetObject("btnProductBillRecord.Image")));
            this.btnProductBillRecord.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnProductBillRecord.ImageSize = new System.Drawing.Size(96, 96);
            this.btnProductBillRecord.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnProductBillRecord.Location = new System.Drawing.Point(232, 24);
            this.btnProductBillRecord.Name = "btnProductBillRecord";
            this.btnProductBillRecord.ShowFocusRectangle = false;
            this.btnProductBillRecord.Size = new System.Drawing.Size(96, 184);
            this.btnProductBillRecord.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnProductBillRecord.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnProductBillRecord.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnProductBillRecord.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProductBillRecord.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnProductBillRecord.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnProductBillRecord.TabIndex = 19;
            this.btnProductBillRecord.Text = "产品单据录入入库\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000出库\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000调拨\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000内耗";
            this.btnProductBillRecord.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnProductBillRecord.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
            this.btnProductBillRecord.Click += new System.EventHandler(this.btnProductBillRecord_Click);
            // 
            // btnProductBillFind
            // 
            this.btnProductBillFind.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnProductBillFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnProductBillFind.HighlightActiveButton = false;
            this.btnProductBillFind.Image = ((System.Drawing.Image)(resources.GetObject("btnProductBillFind.Image")));
            this.btnProductBillFind.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnProductBillFind.ImageSize = new System.Drawing.Size(96, 96);
            this.btnProductBillFind.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnProductBillFind.Location = new System.Drawing.Point(232, 256);
            this.btnProductBillFind.Name = "btnProductBillFind";
            this.btnProductBillFind.ShowFocusRectangle = false;
            this.btnProductBillFind.Size = new System.Drawing.Size(96, 192);
            this.btnProductBillFind.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnProductBillFind.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnProductBillFind.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnProductBillFind.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnProductBillFind.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnProductBillFind.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnProductBillFind.TabIndex = 18;
            this.btnProductBillFind.Text = "产品单据查询\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000入库\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000出库\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000调拨\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000\u3000内耗";
            this.btnProductBillFind.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnProductBillFind.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
            this.btnProductBillFind.Click += new System.EventHandler(this.btnProductBillFind_Click);
            // 
            // btnStockInforFind
            // 
            this.btnStockInforFind.Appearance = Janus.Windows.UI.Appearance.FlatBorderless;
            this.btnStockInforFind.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnStockInforFind.HighlightActiveButton = false;
            this.btnStockInforFind.Image = ((System.Drawing.Image)(resources.GetObject("btnStockInforFind.Image")));
            this.btnStockInforFind.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.btnStockInforFind.ImageSize = new System.Drawing.Size(96, 96);
            this.btnStockInforFind.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
            this.btnStockInforFind.Location = new System.Drawing.Point(416, 176);
            this.btnStockInforFind.Name = "btnStockInforFind";
            this.btnStockInforFind.ShowFocusRectangle = false;
            this.btnStockInforFind.Size = new System.Drawing.Size(96, 120);
            this.btnStockInforFind.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnStockInforFind.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnStockInforFind.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.Horizontal;
            this.btnStockInforFind.StateStyles.FormatStyle.Font = new System.Drawing.Font("新宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnStockInforFind.StateStyles.FormatStyle.ForeColor = System.Drawing.Color.DarkBlue;
            this.btnStockInforFind.StateStyles.HotFormatStyle.ForeColor = System.Drawing.Color.White;
            this.btnStockInforFind.TabIndex = 15;
            this.btnStockInforFind.Text = "仓库库存";
            this.btnStockInforFind.TextVerticalAlignment = Janus.Windows.EditControls.TextAlignment.Bottom;
            this.btnStockInforFind.VisualStyle = Janus.Windows.UI.VisualStyle.TwoTone;
            this.btnStockInforFind.Click += new System.EventHandler(this.btnStockInforFind_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Image = ((System.Drawing.Image)(resources.GetObject("label1.Image")));
            this.label1.Location = new System.Drawing.Point(144, 216);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(88, 40);
            this.label1.TabIndex = 25;
            // 
            // fmStockFlow
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(816, 526);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmStockFlow";
            this.Text = "产品入库销售流程";
            this.Load += new System.EventHandler(this.fmStockFlow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

        private void btnOtherInforSetting_Click(object sender, System.EventArgs e)
        {
            // This is the only handler that passes an argument: a fixed caption string handed to
            // fmMain.
            this.formMain.openOtherInforSetting("仓库信息");
        }

        private void btnProductInforSetting_Click(object sender, System.EventArgs e)
        {
            this.formMain.openProductInforSetting();
        }

        private void btnSupplierInforSetting_Click(object sender, System.EventArgs e)
        {
            this.formMain.openSupplierInforSetting();
        }

        private void btnProductBillRecord_Click(object sender, System.EventArgs e)
        {
            this.formMain.openProductBillRecord();
        }

        private void btnProductBillFind_Click(object sender, System.EventArgs e)
        {
            this.formMain.openProductBillFind();
        }

        private void btnStockInforFind_Click(object sender, System.EventArgs e)
        {
            this.formMain.openStockInforFind();
        }

        private void btnBusiBillFind_Click(object sender, System.EventArgs e)
        {
            this.formMain.openBusiBillFind();
        }

        private void btnServiceReceipt_Click(object sender, System.EventArgs e)
        {
            this.formMain.openServiceReceipt();
        }

        private void btnMemberAccountFind_Click(object sender, System.EventArgs e)
        {
            this.formMain.openMemberAccountFind();
        }

        private void btnStockCalculate_Click(object sender, System.EventArgs e)
        {
            this.formMain.openStockCalculate();
        }

        //权限控制
        private void fmStockFlow_Load(object sender, System.EventArgs e)
        {
            // Each button maps to one character position in strUserPower. A "0" there disables the
            // button, and any other character leaves it as the designer set it. For example, "0"
            // at index 9 disables the warehouse-setting button. Substring throws
            // ArgumentOutOfRangeException unless the string has at least 64 characters, because
            // index 63 is read below.
            if (csBasicConfig.strUserPower.Substring(9, 1) == "0") this.btnOtherInforSetting.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(6, 1) == "0") this.btnProductInforSetting.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(7, 1) == "0") this.btnSupplierInforSetting.Enabled = false;

            // The indexes 60–63 are not in button order. Each test is independent, so the order of
            // these lines has no effect.
            if (csBasicConfig.strUserPower.Substring(60, 1) == "0") this.btnProductBillRecord.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(62, 1) == "0") this.btnProductBillFind.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(63, 1) == "0") this.btnStockInforFind.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(61, 1) == "0") this.btnStockCalculate.Enabled = false;

            // Positions 20, 21 and 24 gate the receipt, bill-query and customer-account buttons.
            if (csBasicConfig.strUserPower.Substring(21, 1) == "0") this.btnBusiBillFind.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(20, 1) == "0") this.btnServiceReceipt.Enabled = false;
            if (csBasicConfig.strUserPower.Substring(24, 1) == "0") this.btnMemberAccountFind.Enabled = false;
        }
        
	}
}
