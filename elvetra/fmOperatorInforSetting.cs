/*
 * Lets the user create, edit and delete operator accounts stored in the UserInfor table. Each
 * account has a name, a password, two minimum discounts, a stock, a memo and a permission flag
 * string. On load the permission tree is built and dataRefresh puts the form in new-record mode.
 * Clicking a grid row copies that row into the editors and the tree, and switches to edit mode.
 * Save turns the tree's checks into a string with setGroupPower and writes the table back through
 * dBo; toGroupPower does the reverse. isNew, myDataRow and myBind carry the current mode and row
 * between these handlers. Save and Delete both refuse a change that would leave no other user with
 * the third permission flag.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
namespace elvetra
{
	/// <summary>
	/// fmOperatorInforSetting 的摘要说明。
	/// </summary>
	public class fmOperatorInforSetting : fmBaseForm
	{
        /// <summary>
        /// Holds the UserInfor rows. Each dataRefresh replaces it, Save and Delete edit it in
        /// memory, and it is passed back to dBo to write the changes.
        /// </summary>
        private DataTable myDataTable=new DataTable();   //声明与数据库相关的变量
        private csDataBaseOperator dBo = new csDataBaseOperator();   //声明一个数据库动作类
        /// <summary>
        /// Used here for entry and exit logging, the duplicate-name lookup in Save and the filtered
        /// stock list on load.
        /// </summary>
        private csMakeLog ml = new csMakeLog();
        /// <summary>
        /// 1 means Save inserts a new row; dataRefresh sets this. 0 means Save overwrites
        /// myDataRow; gridEX1_MouseUp sets this.
        /// </summary>
        private int isNew;
        /// <summary>
        /// The same SELECT text loads the table in dataRefresh and is passed to
        /// dBo.UpdateDataSource whenever changes are written back.
        /// </summary>
        private string strUpdateSql="SELECT * FROM UserInfor";
        /// <summary>
        /// The form's binding manager for myDataTable. Its Position selects the row read by the
        /// grid click, by Delete and by the admin check in Save.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase myBind;
        /// <summary>
        /// The row being edited. gridEX1_MouseUp sets it to the clicked row; in new mode Save sets
        /// it to a freshly created row.
        /// </summary>
        private System.Data.DataRow myDataRow;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TreeListView treeListView1;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.ImageList imageList1;
        private Janus.Windows.EditControls.UIButton btn_AddAll;
        private Janus.Windows.EditControls.UIButton btn_CancelAll;
        private Janus.Windows.EditControls.UIButton btn_ExpandAll;
        private Janus.Windows.EditControls.UIButton btn_CollapseAll;
        private Janus.Windows.EditControls.UIButton btn_AddReceipt;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Dataset1 dataset11;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Password;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Operator;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Service;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Product;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnDelete;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnNew;
		protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.EditControls.UIComboBox cb_Stock;
        private System.Windows.Forms.Label label37;
        private System.ComponentModel.IContainer components;

		/// <summary>
		/// Only builds the designer controls; data and the permission tree are set up later in
		/// fmOperatorInforSetting_Load.
		/// </summary>
		public fmOperatorInforSetting()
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
			// Designer components are released only on explicit disposal; base.Dispose runs in
			// both cases.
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
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmOperatorInforSetting));
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Operator_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.btn_ExpandAll = new Janus.Windows.EditControls.UIButton();
            this.treeListView1 = new System.Windows.Forms.TreeListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.btn_AddAll = new Janus.Windows.EditControls.UIButton();
            this.btn_CancelAll = new Janus.Windows.EditControls.UIButton();
            this.btn_CollapseAll = new Janus.Windows.EditControls.UIButton();
            this.btn_AddReceipt = new Janus.Windows.EditControls.UIButton();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.dataset11 = new elvetra.Dataset1();
            this.tb_Password = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_Service = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label35 = new System.Windows.Forms.Label();
            this.tb_Product = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.cb_Stock = new Janus.Windows.EditControls.UIComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.mcc_Operator = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(16, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 110;
            this.label1.Text = "用户名：";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(184, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 112;
            this.label2.Text = "密 码：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(24, 152);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(48, 17);
            this.label6.TabIndex = 120;
            this.label6.Text = "备 注：";
            // 
            // btn_ExpandAll
            // 
            this.btn_ExpandAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_ExpandAll.Location = new System.Drawing.Point(384, 128);
            this.btn_ExpandAll.Name = "btn_ExpandAll";
            this.btn_ExpandAll.Size = new System.Drawing.Size(88, 24);
            this.btn_ExpandAll.TabIndex = 6;
            this.btn_ExpandAll.Text = "展开所有";
            this.btn_ExpandAll.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btn_ExpandAll.Click += new System.EventHandler(this.btn_ExpandAll_Click);
            // 
            // treeListView1
            // 
            this.treeListView1.AllowColumnReorder = true;
            this.treeListView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.treeListView1.BackColor = System.Drawing.SystemColors.Info;
            this.treeListView1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.treeListView1.CheckBoxes = System.Windows.Forms.CheckBoxesTypes.RecursiveCheckboxes;
            this.treeListView1.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.treeListView1.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.treeListView1.HideSelection = false;
            this.treeListView1.LabelEdit = true;
            this.treeListView1.Location = new System.Drawing.Point(8, 40);
            this.treeListView1.Name = "treeListView1";
            this.treeListView1.Size = new System.Drawing.Size(370, 552);
            this.treeListView1.SmallImageList = this.imageList1;
            this.treeListView1.Sorting = System.Windows.Forms.SortOrder.None;
            this.treeListView1.TabIndex = 4;
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "Name";
            this.columnHeader1.Width = 180;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Attribute";
            this.columnHeader2.Width = 180;
            // 
            // imageList1
            // 
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // btn_AddAll
            // 
            this.btn_AddAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AddAll.Location = new System.Drawing.Point(384, 224);
            this.btn_AddAll.Name = "btn_AddAll";
            this.btn_AddAll.Size = new System.Drawing.Size(88, 24);
            this.btn_AddAll.TabIndex = 8;
            this.btn_AddAll.Text = "增加所有权限";
            this.btn_AddAll.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btn_AddAll.Click += new System.EventHandler(this.btn_AddAll_Click);
            // 
            // btn_CancelAll
            // 
            this.btn_CancelAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CancelAll.Location = new System.Drawing.Point(384, 264);
            this.btn_CancelAll.Name = "btn_CancelAll";
            this.btn_CancelAll.Size = new System.Drawing.Size(88, 24);
            this.btn_CancelAll.TabIndex = 9;
            this.btn_CancelAll.Text = "取消所有权限";
            this.btn_CancelAll.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btn_CancelAll.Click += new System.EventHandler(this.btn_CancelAll_Click);
            // 
            // btn_CollapseAll
            // 
            this.btn_CollapseAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_CollapseAll.Location = new System.Drawing.Point(384, 168);
            this.btn_CollapseAll.Name = "btn_CollapseAll";
            this.btn_CollapseAll.Size = new System.Drawing.Size(88, 24);
            this.btn_CollapseAll.TabIndex = 7;
            this.btn_CollapseAll.Text = "收缩所有";
            this.btn_CollapseAll.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btn_CollapseAll.Click += new System.EventHandler(this.btn_CollapseAll_Click);
            // 
            // btn_AddReceipt
            // 
            this.btn_AddReceipt.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btn_AddReceipt.Location = new System.Drawing.Point(384, 304);
            this.btn_AddReceipt.Name = "btn_AddReceipt";
            this.btn_AddReceipt.Size = new System.Drawing.Size(88, 24);
            this.btn_AddReceipt.TabIndex = 10;
            this.btn_AddReceipt.Text = "增加收银权限";
            this.btn_AddReceipt.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btn_AddReceipt.Click += new System.EventHandler(this.btn_AddReceipt_Click);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行" +
                "分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            this.gridEX1.DataSource = this.dataset11.UserInfor;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>UserInfor</Caption><Columns Collection=\"true\"><Co" +
                "lumn0 ID=\"用户名称\"><Caption>用户名称</Caption><TypeNameEmptyStringValue>System.String</Typ" +
                "eNameEmptyStringValue><EmptyStringValue /><DataMember>用户名称</DataMember><Key>用户名称</Ke" +
                "y><Position>0</Position><Width>64</Width></Column0><Column1 ID=\"项目消费折扣\"><Caption>项" +
                "目折扣</Caption><DataMember>项目消费折扣</DataMember><Key>项目消费折扣</Key><Position>1</Position" +
                "><Width>63</Width></Column1><Column2 ID=\"产品销售折扣\"><Caption>产品折扣</Caption><DataMemb" +
                "er>产品销售折扣</DataMember><Key>产品销售折扣</Key><Position>2</Position><Width>70</Width></Col" +
                "umn2><Column3 ID=\"权限\"><Caption>权限</Caption><DataMember>权限</DataMember><Key>权限</Key" +
                "><Position>3</Position><Visible>False</Visible></Column3><Column4 ID=\"使用简化界面\"><Capt" +
                "ion>使用收银界面</Caption><DataMember>使用简化界面</DataMember><Key>使用简化界面</Key><Position>4</P" +
                "osition><Width>88</Width></Column4><Column5 ID=\"备注\"><Caption>备注</Caption><DataMembe" +
                "r>备注</DataMember><Key>备注</Key><Position>5</Position></Column5></Columns><GroupCondit" +
                "ion ID=\"\" /><Key>UserInfor</Key></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Location = new System.Drawing.Point(68, 192);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(260, 400);
            this.gridEX1.TabIndex = 193;
            this.gridEX1.TabStop = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.TwoTone;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            // 
            // dataset11
            // 
            this.dataset11.DataSetName = "Dataset1";
            this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // tb_Password
            // 
            this.tb_Password.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Password.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Password.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Password.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Password.Location = new System.Drawing.Point(232, 40);
            this.tb_Password.Name = "tb_Password";
            this.tb_Password.PasswordChar = '*';
            this.tb_Password.Size = new System.Drawing.Size(88, 21);
            this.tb_Password.TabIndex = 2;
            this.tb_Password.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Password.VisualStyle = Janus.Windows.GridEX.VisualStyle.TwoTone;
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Memo.Location = new System.Drawing.Point(72, 144);
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(256, 48);
            this.tb_Memo.TabIndex = 3;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.TwoTone;
            // 
            // tb_Service
            // 
            this.tb_Service.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Service.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Service.DecimalDigits = 3;
            this.tb_Service.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_Service.Location = new System.Drawing.Point(72, 64);
            this.tb_Service.Name = "tb_Service";
            this.tb_Service.Size = new System.Drawing.Size(96, 21);
            this.tb_Service.TabIndex = 440;
            this.tb_Service.Text = "0";
            this.tb_Service.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Service.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Service.VisualStyle = Janus.Windows.GridEX.VisualStyle.TwoTone;
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.Transparent;
            this.label35.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label35.Location = new System.Drawing.Point(176, 72);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(128, 17);
            this.label35.TabIndex = 439;
            this.label35.Text = "（项目消费最低折扣）";
            // 
            // tb_Product
            // 
            this.tb_Product.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Product.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Product.DecimalDigits = 3;
            this.tb_Product.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_Product.Location = new System.Drawing.Point(72, 88);
            this.tb_Product.Name = "tb_Product";
            this.tb_Product.Size = new System.Drawing.Size(96, 21);
            this.tb_Product.TabIndex = 442;
            this.tb_Product.Text = "0";
            this.tb_Product.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Product.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Product.VisualStyle = Janus.Windows.GridEX.VisualStyle.TwoTone;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(176, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(128, 17);
            this.label3.TabIndex = 441;
            this.label3.Text = "（产品销售最低折扣）";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(16, 72);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(54, 17);
            this.label4.TabIndex = 443;
            this.label4.Text = "折扣权：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(16, 96);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 17);
            this.label5.TabIndex = 444;
            this.label5.Text = "折扣权：";
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnNew);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.Left;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
            this.uiGroupBox1.TabIndex = 445;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(416, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(312, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 170;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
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
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btnNew.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(520, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.cb_Stock);
            this.uiGroupBox2.Controls.Add(this.label37);
            this.uiGroupBox2.Controls.Add(this.label4);
            this.uiGroupBox2.Controls.Add(this.tb_Memo);
            this.uiGroupBox2.Controls.Add(this.tb_Password);
            this.uiGroupBox2.Controls.Add(this.label2);
            this.uiGroupBox2.Controls.Add(this.label6);
            this.uiGroupBox2.Controls.Add(this.label1);
            this.uiGroupBox2.Controls.Add(this.label5);
            this.uiGroupBox2.Controls.Add(this.mcc_Operator);
            this.uiGroupBox2.Controls.Add(this.tb_Service);
            this.uiGroupBox2.Controls.Add(this.label35);
            this.uiGroupBox2.Controls.Add(this.tb_Product);
            this.uiGroupBox2.Controls.Add(this.label3);
            this.uiGroupBox2.Controls.Add(this.gridEX1);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.Left;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(336, 597);
            this.uiGroupBox2.TabIndex = 446;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cb_Stock
            // 
            this.cb_Stock.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Stock.Location = new System.Drawing.Point(72, 120);
            this.cb_Stock.Name = "cb_Stock";
            this.cb_Stock.Size = new System.Drawing.Size(224, 21);
            this.cb_Stock.TabIndex = 445;
            this.cb_Stock.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(4, 122);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(66, 17);
            this.label37.TabIndex = 446;
            this.label37.Text = "仓库权限：";
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.treeListView1);
            this.uiGroupBox3.Controls.Add(this.btn_ExpandAll);
            this.uiGroupBox3.Controls.Add(this.btn_AddAll);
            this.uiGroupBox3.Controls.Add(this.btn_CancelAll);
            this.uiGroupBox3.Controls.Add(this.btn_CollapseAll);
            this.uiGroupBox3.Controls.Add(this.btn_AddReceipt);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.Left;
            this.uiGroupBox3.Location = new System.Drawing.Point(336, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(490, 597);
            this.uiGroupBox3.TabIndex = 447;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // mcc_Operator
            // 
            this.mcc_Operator.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Operator.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_Operator.DataSource = this.dataset11.EmployeeInfor;
            mcc_Operator_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Ca" +
                "ption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0<" +
                "/Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMe" +
                "mber><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visi" +
                "ble>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=" +
                "\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Valu" +
                "e</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><A" +
                "llowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>Fa" +
                "lse</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>H" +
                "ighlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMem" +
                "ber></GridEXLayoutData>";
            this.mcc_Operator.DesignTimeLayout = mcc_Operator_DesignTimeLayout;
            this.mcc_Operator.DisplayMember = "员工姓名";
            this.mcc_Operator.Location = new System.Drawing.Point(72, 40);
            this.mcc_Operator.Name = "mcc_Operator";
            this.mcc_Operator.Size = new System.Drawing.Size(104, 21);
            this.mcc_Operator.TabIndex = 438;
            this.mcc_Operator.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Operator.ValueMember = "员工姓名";
            this.mcc_Operator.VisualStyle = Janus.Windows.GridEX.VisualStyle.TwoTone;
            // 
            // fmOperatorInforSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmOperatorInforSetting";
            this.Text = "消费卡级设置";
            this.Load += new System.EventHandler(this.fmOperatorInforSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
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
        /// Reloads all users and resets the editors, leaving the form ready to enter a new user. It
        /// runs on load, on New, and after each successful Save or Delete.
        /// </summary>
        private void dataRefresh()
        {
            // Switches Save to insert mode; it stays so until a grid row is clicked.
            isNew = 1;
            // Each call fetches a new table, so any row reference from before the refresh no
            // longer belongs to myDataTable.
            myDataTable = dBo.ExecSQLQuery(strUpdateSql);
            this.gridEX1.DataSource = this.myDataTable;
            // Must be taken again after the table is replaced, or Position would track the old
            // table.
            myBind = this.BindingContext[myDataTable];
            this.tb_Password.Text = "";
            this.tb_Memo.Text = "";
            // New users start with 0.5 as both minimum discounts.
            this.tb_Service.Text = "0.5";
            this.tb_Product.Text = "0.5";
            this.mcc_Operator.Text = "";
            // Only top-level category items are unchecked here; the tree's check boxes are set to
            // RecursiveCheckboxes in the designer.
            for (int i = 0; i < treeListView1.Items.Count; i++)
                treeListView1.Items[i].Checked = false;
        }

        /// <summary>
        /// Moves focus to the name box so entry can start at once.
        /// </summary>
        private void btn_Add_Click(object sender, System.EventArgs e)
        {
            dataRefresh();
            this.mcc_Operator.Focus();
        }
        /// <summary>
        /// Returns 1 when a user name is present and 0 otherwise; the name is the only field
        /// checked here.
        /// </summary>
        private int dataValidate()
        {
            if (this.mcc_Operator.Text == "")
                return 0;    //没有输入用户名称为错
            else
                return 1;
        }

        /// <summary>
        /// Saves the editors into the table, inserting or updating by isNew, after four checks in
        /// order: the name is filled in, the password has at least four characters, the name is not
        /// a duplicate, and the admin flag is kept.
        /// </summary>
        private void btn_Modify_Click(object sender, System.EventArgs e)
        {
            if (dataValidate() == 1)//验证数据完整性
            {
                // For example "abc" (3 characters) is rejected; the password box is then cleared
                // and nothing is written.
                if (this.tb_Password.Text.Length < 4)
                {
                    MyMessageBox myMessageBox = new MyMessageBox("密码不能少于四位！");
                    myMessageBox.ShowDialog();
                    this.tb_Password.Focus();
                    this.tb_Password.Text = "";
                }
                else
                {
                    // A name that already exists is refused in new mode. In edit mode it is
                    // refused only when it differs from the edited row's own name, so saving user
                    // "A" unchanged passes but renaming it to an existing "B" fails. When isNew is
                    // 1 the || stops before myDataRow is read, so a null row there is not touched.
                    if (ml.isValueExistInTable("UserInfor", "用户名称", this.mcc_Operator.Text) && (isNew == 1 || this.mcc_Operator.Text != myDataRow["用户名称"].ToString()))
                    {
                        MyMessageBox myMessageBox = new MyMessageBox("您输入的编号已经存在!");
                        myMessageBox.ShowDialog();
                    }
                    else
                    {
                        // The admin check is made only when editing an existing user.
                        if (isNew != 1)
                        {
                            int exists = 0;

                            // Lists every user except the one at the current grid position.
                            DataTable strDataTable = dBo.ExecSQLQuery(@"SELECT * FROM UserInfor WHERE 用户名称 <>'" + myDataTable.Rows[myBind.Position]["用户名称"].ToString().Replace("'", "''") + "'");
                            // Character 2 of 权限 is child index 2 of the first category (操作员设置),
                            // given the layout setGroupPower writes. A 权限 value shorter than 3
                            // characters makes Substring throw.
                            for (int i = 0; i < strDataTable.Rows.Count; i++)
                                if (strDataTable.Rows[i]["权限"].ToString().Substring(2, 1) == "1")
                                {
                                    exists = 1;
                                    i = 1000;
                                }
                            // If no other user holds that flag, the edited user must keep it
                            // checked; otherwise the save is abandoned and no field is written.
                            if (exists != 1 && ! treeListView1.Items[0].Items[2].Checked)
                            {
                                MyMessageBox myMessageBox1 = new MyMessageBox("没有其他的具有管理权限的用户，该权限不能删除！");
                                myMessageBox1.ShowDialog();
                                return;
                            }
                        }
                        // In edit mode myDataRow already belongs to myDataTable, so the
                        // assignments below change that row in place.
                        if (isNew == 1)
                            myDataRow = this.myDataTable.NewRow(); //如果是插入数据时，按表结构建立新一行

                        myDataRow["用户名称"] = this.mcc_Operator.Text;
                        myDataRow["密码"] = this.tb_Password.Text;
                        // The numeric boxes' text is stored as shown, not their Value.
                        myDataRow["项目消费折扣"] = this.tb_Service.Text;
                        myDataRow["产品销售折扣"] = this.tb_Product.Text;
                        // Builds the 140-character flag string from the tree's current checks.
                        myDataRow["权限"] = setGroupPower();
                        myDataRow["备注"] = tb_Memo.Text;
                        myDataRow["仓库"] = cb_Stock.Text;
                        // Only a new row needs adding; an edited row is already in the table.
                        if(isNew==1)
                            this.myDataTable.Rows.Add(myDataRow);//在数据集中加入新一行

                        // After a successful write the form returns to new mode with cleared
                        // editors.
                        dBo.UpdateDataSource(this.myDataTable,strUpdateSql);
                        MyMessageBox myMessageBox = new MyMessageBox("用户权限设置成功！");

                        myMessageBox.ShowDialog();
                        dataRefresh();
                    }
                }
            }
            else
            {
                MyMessageBox myMessageBox = new MyMessageBox("请重新输入用户名称！");
                myMessageBox.ShowDialog();
                this.mcc_Operator.Focus();
            }
        }

        /// <summary>
        /// Deletes the user at the current grid position after confirmation. The user signed in now
        /// cannot be deleted, and neither can any user unless someone else holds the third flag.
        /// </summary>
        private void btn_Delete_Click(object sender, System.EventArgs e)
        {
            int exists =0;
            // A negative Position means no row is selected, and then nothing happens.
            if (this.myBind.Position >= 0)
            {
                MyMessageBox myMessageBox = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", 1);
                myMessageBox.ShowDialog();
                // result 1 is the confirm choice of this dialog; any other value leaves the data
                // unchanged.
                if (myMessageBox.result == 1)
                {
                    // Compared with the signed-in user name kept in csBasicConfig.
                    if (csBasicConfig.strUserName != myDataTable.Rows[myBind.Position]["用户名称"].ToString())
                    {
                        // The same other-users scan as in Save. Example: users A (flag 1) and B
                        // (flag 0). Deleting B finds A, so it is allowed. Deleting A finds only B,
                        // so it is refused. The check is made even when the user being deleted
                        // lacks the flag.
                        DataTable strDataTable = dBo.ExecSQLQuery(@"SELECT * FROM UserInfor WHERE 用户名称 <>'" + myDataTable.Rows[myBind.Position]["用户名称"].ToString().Replace("'", "''") + "'");
                        for (int i = 0; i < strDataTable.Rows.Count; i++)
                        {
                            if (strDataTable.Rows[i]["权限"].ToString().Substring(2, 1) == "1")
                            {
                                exists = 1;
                                i = 1000;
                            }
                        }
                        if (exists == 1)
                        {
                            // Delete only marks the row; UpdateDataSource writes the removal, and
                            // dataRefresh then reloads.
                            myDataTable.Rows[myBind.Position].Delete();
                            dBo.UpdateDataSource(this.myDataTable, strUpdateSql);
                            dataRefresh();
                        }
                        else
                        {
                            MyMessageBox myMessageBox1 = new MyMessageBox("没有其他的具有管理权限的用户，该管理员不能删除！");
                            myMessageBox1.ShowDialog();
                        }
                    }
                    else
                    {
                        MyMessageBox myMessageBox2 = new MyMessageBox("不允许删除正在操作系统的用户，请注销后用其他用户登陆！");
                        myMessageBox2.ShowDialog();
                    }
                }
            }
        }

        /// <summary>
        /// Logs the exit with the form title before closing.
        /// </summary>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            ml.userOut(csBasicConfig.fmOperatorInforSetting_Text);
            this.Close();
        }



        //初始化加载
        private void fmOperatorInforSetting_Load(object sender, System.EventArgs e)
        {
            // Logs entry under the configured title, matching the exit log in btn_Close_Click.
            ml.userEnter(csBasicConfig.fmOperatorInforSetting_Text);
            //初始化加载添加的信息
            this.Text = csBasicConfig.fmOperatorInforSetting_Text;
            mcc_Operator.DataSource = csBasicConfig.dtEmployeeInfor;
            // The stock choices are the rows of dtOtherInfor whose 类别 is 仓库信息; an extra 所有 item is
            // added after them.
            cb_Stock.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='仓库信息'");
            cb_Stock.DisplayMember = "名称";
            cb_Stock.Items.Add("所有", "所有");
            // Must run once, before any save or grid click. setGroupPower and toGroupPower index
            // categories 0–6 and their children by position, so the tree has to exist first.
            initListTree();
            dataRefresh();
        }

        /// <summary>
        /// Builds the permission tree with seven top-level categories. Each child's position inside
        /// its category is its flag position in the 权限 string. Reordering, inserting or removing
        /// children changes the meaning of strings already stored. Each category must keep at most
        /// 20 children to fit its block.
        /// </summary>
        private void initListTree()
        {
            TreeListViewItem myTreeListViewItem;
            TreeListViewItem my1TreeListViewItem;
            //分类1,系统管理
            myTreeListViewItem = new TreeListViewItem("系统管理", 0);
            // The second column holds a description of the category.
            myTreeListViewItem.SubItems.Add("设置系统管理的各项权限");
            myTreeListViewItem.ImageIndex = 0;
            treeListView1.Items.Add(myTreeListViewItem);         //将新创建的表项加入到表项列表中

            // Children start at index 0 within each category; this one is flag character 0.
            my1TreeListViewItem = new TreeListViewItem("基本数据设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("员工资料设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            // Child index 2 of category 0, that is flag character 2, which Save and Delete check
            // for admin rights.
            my1TreeListViewItem = new TreeListViewItem("操作员设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            my1TreeListViewItem = new TreeListViewItem("服务项目设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("消费卡级设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("顾客资料设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("产品资料设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("往来单位设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("操作日志查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("其他资料设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中 
            my1TreeListViewItem = new TreeListViewItem("数据备份", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("班次信息设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("收支科目设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("规章制度设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            my1TreeListViewItem = new TreeListViewItem("短信发送", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("基本资料删除", 1);
            // Red and gray colors only change how items look; colored items take flag positions
            // like any other child.
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("资料导出", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("资料清除及恢复", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中

            //分类2,收银管理
            myTreeListViewItem = new TreeListViewItem("收银管理", 0);
            myTreeListViewItem.SubItems.Add("设置收银管理的各项权限");
            // Category icons come from imageList1 by index.
            myTreeListViewItem.ImageIndex = 3;
            treeListView1.Items.Add(myTreeListViewItem);         //将新创建的表项加入到表项列表中
            my1TreeListViewItem = new TreeListViewItem("消费开单", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("业务单查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("发卡", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            my1TreeListViewItem = new TreeListViewItem("消费卡查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("顾客帐务查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("积分消费", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("应收帐款查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("充值", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("补卡", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("密码修改", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("收银相关资料删除", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("卡过户", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("卡升级", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            my1TreeListViewItem = new TreeListViewItem("卡删除", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("允许开单修改价格", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中


            //分类3,顾客管理
            myTreeListViewItem = new TreeListViewItem("顾客管理", 0);
            myTreeListViewItem.SubItems.Add("设置顾客管理的各项权限");
            myTreeListViewItem.ImageIndex = 4;
            treeListView1.Items.Add(myTreeListViewItem);         //将新创建的表项加入到表项列表中
            my1TreeListViewItem = new TreeListViewItem("顾客资料查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("顾客预约登记", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("顾客服务记录", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            // The three gray 扩展权限 items are flag positions 3, 4 and 5 of the customer block
            // (characters 43–45); they are stored like the others.
            my1TreeListViewItem = new TreeListViewItem("扩展权限", 1);
            my1TreeListViewItem.ForeColor = System.Drawing.Color.Gray;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中

            my1TreeListViewItem = new TreeListViewItem("扩展权限", 1);
            my1TreeListViewItem.ForeColor = System.Drawing.Color.Gray;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("扩展权限", 1);
            my1TreeListViewItem.ForeColor = System.Drawing.Color.Gray;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("顾客相关资料删除", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("显示顾客手机号码", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中

            //分类4,产品管理
            myTreeListViewItem = new TreeListViewItem("产品管理", 0);
            myTreeListViewItem.SubItems.Add("设置产品管理的各项权限");
            myTreeListViewItem.ImageIndex = 5;
            treeListView1.Items.Add(myTreeListViewItem);         //将新创建的表项加入到表项列表中
            my1TreeListViewItem = new TreeListViewItem("产品单据录入", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("盘点单录入", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("产品单据查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            my1TreeListViewItem = new TreeListViewItem("库存信息查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("盘点单查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("往来单位定金", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("库存变动明细", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("产品相关资料删除", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("允许查看库存价格", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中


            //分类5,员工管理
            myTreeListViewItem = new TreeListViewItem("员工管理", 0);
            // Category 4 starts at character 80 of the flag string.
            myTreeListViewItem.SubItems.Add("设置员工管理的各项权限");
            myTreeListViewItem.ImageIndex = 7;
            treeListView1.Items.Add(myTreeListViewItem);         //将新创建的表项加入到表项列表中
            my1TreeListViewItem = new TreeListViewItem("生产工资单", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("工资单修改", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("业绩提成修改", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            my1TreeListViewItem = new TreeListViewItem("考勤排班", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("考勤登记", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("考勤查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("考勤处理", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中

            my1TreeListViewItem = new TreeListViewItem("员工借款", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            my1TreeListViewItem = new TreeListViewItem("员工扣款", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("员工奖励", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("员工测评", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("员工相关资料删除", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中


            //分类6,收支管理
            myTreeListViewItem = new TreeListViewItem("收支管理", 0);
            // Category 5 starts at character 100.
            myTreeListViewItem.SubItems.Add("设置收支管理的各项权限");
            myTreeListViewItem.ImageIndex = 6;
            treeListView1.Items.Add(myTreeListViewItem);         //将新创建的表项加入到表项列表中
            my1TreeListViewItem = new TreeListViewItem("公司支出", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("公司收入", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("收支查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            my1TreeListViewItem = new TreeListViewItem("固定资产设置", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("固定资产查询", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中

            my1TreeListViewItem = new TreeListViewItem("收支相关资料删除", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中

            //分类7,经营分析
            myTreeListViewItem = new TreeListViewItem("经营分析", 0);
            // Category 6, the last one indexed, starts at character 120.
            myTreeListViewItem.SubItems.Add("设置经营分析的各项权限");
            myTreeListViewItem.ImageIndex = 8;
            treeListView1.Items.Add(myTreeListViewItem);         //将新创建的表项加入到表项列表中
            my1TreeListViewItem = new TreeListViewItem("营业总表", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中

            my1TreeListViewItem = new TreeListViewItem("收支汇总表", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("收支明细表", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中              
            my1TreeListViewItem = new TreeListViewItem("顾客总量报表", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("顾客消费报表", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中


            my1TreeListViewItem = new TreeListViewItem("工资报表", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中         
            my1TreeListViewItem = new TreeListViewItem("提成报表", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("员工业绩排名", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中          
            my1TreeListViewItem = new TreeListViewItem("产品单据报表", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("库存总量分析", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("交接班报表", 1);
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中
            my1TreeListViewItem = new TreeListViewItem("无查询日期限制", 1);
            my1TreeListViewItem.ForeColor = Color.Red;
            myTreeListViewItem.Items.Add(my1TreeListViewItem); //将新创建的表项加入方Edit子菜单中

        }

        /// <summary>
        ///  根据选中的权限返回相应的权限二进制串!
        /// </summary>
        private string setGroupPower()
        {
            // The string starts null; in C# adding to a null string treats it as empty, so the
            // first append gives "1" or "0".
            string powerStr = null;
            // Exactly seven categories are read, matching what initListTree builds.
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < treeListView1.Items[i].Items.Count; j++)
                {
                    // Each child adds one character: 1 if checked, 0 if not.
                    if (treeListView1.Items[i].Items[j].Checked)
                        powerStr += "1";
                    else
                        powerStr += "0";
                }
                // Pads each category to 20 characters with 1s. Category 0 has 18 children, so it
                // gives 18 flags plus "11", and category 1 then starts at character 20. A category
                // with more than 20 children gets no padding, and every later block would shift.
                for (int j = 0; j < (20 - treeListView1.Items[i].Items.Count); j++)
                {
                    powerStr += "1";
                }
            }
            // With seven 20-character blocks the result has 140 characters.
            return powerStr;
        }
        /// <summary>
        /// Checks each child whose flag is 1 at position 20*i + j and unchecks the others; padding
        /// characters are never read. Example: category 1, child 3 reads character 23. A string too
        /// short for a position makes Substring throw.
        /// </summary>
        private void toGroupPower(string strPower)
        {
            for (int i = 0; i < 7; i++)
            {
                for (int j = 0; j < treeListView1.Items[i].Items.Count; j++)
                {
                    if (strPower.Substring(20 * i + j, 1).CompareTo("1") == 0)
                        treeListView1.Items[i].Items[j].Checked = true;
                    else
                        treeListView1.Items[i].Items[j].Checked = false;
                }
            }
        }

        private void btn_AddAll_Click(object sender, System.EventArgs e)
        {
            // An all-ones string, so every child in every category ends up checked.
            toGroupPower("1111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111111");
        }

        private void btn_AddReceipt_Click(object sender, System.EventArgs e)
        {
            // A preset mask, read with the same 20-per-category layout as any stored 权限 value.
            toGroupPower("00000100000000000011111111111100001111111110000111111111111100000000011111111111000000000000111111110000001111111111111100000000000111111111");
        }
        private void btn_CancelAll_Click(object sender, System.EventArgs e)
        {
            // Touches only the seven category items, as dataRefresh does; the tree is set to
            // RecursiveCheckboxes.
            for (int i = 0; i <treeListView1.Items.Count; i++)
                treeListView1.Items[i].Checked = false;
        }

        private void btn_ExpandAll_Click(object sender, System.EventArgs e)
        {
            treeListView1.ExpandAll();
        }

        private void btn_CollapseAll_Click(object sender, System.EventArgs e)
        {
            treeListView1.CollapseAll();
        }

        /// <summary>
        /// Loads the selected user into the editors and the tree, and switches Save to update that
        /// row.
        /// </summary>
        private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Position is -1 when no row is current, for example in an empty table.
            if (myBind.Position > -1)
            {
                // From here on Save overwrites this row instead of adding a new one, until
                // dataRefresh runs again.
                isNew = 0;
                myDataRow = myDataTable.Rows[myBind.Position];
                // Expands the tree so the restored checks can be seen.
                treeListView1.ExpandAll();
                this.mcc_Operator.Text = myDataRow["用户名称"].ToString();
                this.tb_Service.Text = myDataRow["项目消费折扣"].ToString();
                this.tb_Product.Text = myDataRow["产品销售折扣"].ToString();
                this.tb_Password.Text = myDataRow["密码"].ToString();
                // Sets each child's check box from the stored string, using the layout
                // setGroupPower writes.
                toGroupPower(myDataRow["权限"].ToString());
                cb_Stock.Text = myDataRow["仓库"].ToString();
                tb_Memo.Text = myDataRow["备注"].ToString();
            }
        }
    }
}
