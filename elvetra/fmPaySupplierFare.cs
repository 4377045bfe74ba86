/*
 * Records payments to a named counterparty in the PaySupplierFare table and shows them either as
 * individual rows or as per-counterparty totals for a chosen date range. On load, the operator and
 * counterparty combos are filled from EmployeeInfor and SupplierInfor. dataRefresh then loads the
 * matching rows into myDataTable, binds them to gridEX1 and resets myBind, which delete uses to
 * find the current row. Save inserts a row and refreshes. The summary button swaps in gridEX2 and
 * disables save and delete until the detail or new button swaps back. All SQL is built by
 * concatenation, with text values passed through SqlText.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace elvetra
{
    public class fmPaySupplierFare : fmBaseForm
    {
        /// <summary>
        /// Recreated by every dataRefresh; its Position is the index into myDataTable that delete
        /// uses. It is null until the first dataRefresh, which Load performs.
        /// </summary>
        private System.Windows.Forms.BindingManagerBase myBind;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Date;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Operator;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Supplier;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        /// <summary>
        /// Replaced on each dataRefresh with the detail query result; delete reads the 编号 key from
        /// it.
        /// </summary>
        private System.Data.DataTable myDataTable = new System.Data.DataTable();//创建一个表
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money;
        private Janus.Windows.EditControls.UIButton btn_Find;
        private Janus.Windows.GridEX.GridEX gridEX1;
        /// <summary>
        /// Logs entering and leaving the form, keyed by the form title.
        /// </summary>
        csMakeLog ml = new csMakeLog();
        private Janus.Windows.GridEX.EditControls.EditBox rb_Memo;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label1;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Type;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private Janus.Windows.EditControls.UIButton btn_FindAll;
        private Janus.Windows.GridEX.GridEX gridEX2;
        protected Janus.Windows.EditControls.UIButton btn_New;
        /// <summary>
        /// Runs every query and command issued by this form.
        /// </summary>
        csDataBaseOperator dBo = new csDataBaseOperator();
        private System.ComponentModel.Container components;

        public fmPaySupplierFare()
        {
            //
            // Required for Windows Form Designer support
            //
            components = null;
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing) if (this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmPaySupplierFare));
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Operator_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Supplier_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.rb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_Type = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label14 = new System.Windows.Forms.Label();
            this.dt_Date = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.tb_Money = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.mcc_Operator = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.mcc_Supplier = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btn_New = new Janus.Windows.EditControls.UIButton();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.btn_FindAll = new Janus.Windows.EditControls.UIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label2 = new System.Windows.Forms.Label();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_Memo
            // 
            this.rb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.rb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.rb_Memo.Location = new System.Drawing.Point(184, 120);
            this.rb_Memo.Multiline = true;
            this.rb_Memo.Name = "rb_Memo";
            this.rb_Memo.Size = new System.Drawing.Size(448, 48);
            this.rb_Memo.TabIndex = 7;
            this.rb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.rb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.Location = new System.Drawing.Point(144, 96);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 17);
            this.label10.TabIndex = 154;
            this.label10.Text = "金额：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.Location = new System.Drawing.Point(136, 128);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 17);
            this.label12.TabIndex = 153;
            this.label12.Text = "备 注：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.Location = new System.Drawing.Point(472, 96);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 17);
            this.label9.TabIndex = 152;
            this.label9.Text = "日 期：";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(288, 96);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 17);
            this.label6.TabIndex = 151;
            this.label6.Text = "经办人：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(416, 61);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 17);
            this.label1.TabIndex = 160;
            this.label1.Text = "类 型：";
            // 
            // tb_Type
            // 
            this.tb_Type.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Type.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Type.Location = new System.Drawing.Point(464, 59);
            this.tb_Type.Name = "tb_Type";
            this.tb_Type.Size = new System.Drawing.Size(80, 21);
            this.tb_Type.TabIndex = 2;
            this.tb_Type.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Type.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("宋体", 9F);
            this.label14.Location = new System.Drawing.Point(96, 61);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(91, 17);
            this.label14.TabIndex = 155;
            this.label14.Text = "往来单位名称：";
            // 
            // dt_Date
            // 
            this.dt_Date.BindableValue = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_Date.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_Date.DropDownCalendar.Name = "";
            this.dt_Date.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_Date.DropDownCalendar.TabIndex = 0;
            this.dt_Date.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_Date.Location = new System.Drawing.Point(520, 94);
            this.dt_Date.Name = "dt_Date";
            this.dt_Date.Size = new System.Drawing.Size(112, 21);
            this.dt_Date.TabIndex = 6;
            this.dt_Date.Value = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            this.dt_Date.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // tb_Money
            // 
            this.tb_Money.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Money.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Money.DecimalDigits = 2;
            this.tb_Money.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Numeric;
            this.tb_Money.Location = new System.Drawing.Point(184, 94);
            this.tb_Money.Name = "tb_Money";
            this.tb_Money.Size = new System.Drawing.Size(80, 21);
            this.tb_Money.TabIndex = 4;
            this.tb_Money.Text = "0";
            this.tb_Money.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Money.Value = new decimal(new int[] { 0, 0, 0, 0 });
            this.tb_Money.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // btn_Find
            // 
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(360, 200);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(88, 24);
            this.btn_Find.TabIndex = 3;
            this.btn_Find.Text = "查询明细";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要" +
                "进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>PaySupplierFare</Caption><Columns Collection=\"true\">" +
                "<Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue>" +
                "<EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>49</Width></Column0>" +
                "<Column1 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString>" +
                "<EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>1</Position><Width>93</Width></Column1>" +
                "<Column2 ID=\"付款\"><AggregateFunction>Sum</AggregateFunction><Caption>付款</Caption><DataMember>付款</DataMember>" +
                "<Key>付款</Key><Position>2</Position><Width>83</Width></Column2>" +
                "<Column3 ID=\"采购\"><AggregateFunction>Sum</AggregateFunction><Caption>采购</Caption><DataMember>采购</DataMember>" +
                "<Key>采购</Key><Position>3</Position><Width>84</Width></Column3>" +
                "<Column4 ID=\"经办人\"><Caption>经办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Position>4</Position><Width>67</Width></Column4>" +
                "<Column5 ID=\"往来单位名称\"><Caption>往来单位名称</Caption><DataMember>往来单位名称</DataMember><Key>往来单位名称</Key><Position>5</Position><Width>190</Width></Column5>" +
                "<Column6 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>6</Position><Width>168</Width></Column6>" +
                "</Columns><GroupCondition ID=\"\" /><Key>PaySupplierFare</Key></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 365);
            this.gridEX1.TabIndex = 456;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // mcc_Operator
            // 
            this.mcc_Operator.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Operator.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Operator_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Cap" +
                "tion>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0<" +
                "/Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember>" +
                "<HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>" +
                "False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"" +
                "><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</Gro" +
                "upInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit" +
                ">False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</Expan" +
                "dableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</Hi" +
                "deSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember>" +
                "</GridEXLayoutData>";
            this.mcc_Operator.DesignTimeLayout = mcc_Operator_DesignTimeLayout;
            this.mcc_Operator.DisplayMember = "员工姓名";
            this.mcc_Operator.Location = new System.Drawing.Point(344, 94);
            this.mcc_Operator.Name = "mcc_Operator";
            this.mcc_Operator.Size = new System.Drawing.Size(104, 21);
            this.mcc_Operator.TabIndex = 457;
            this.mcc_Operator.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_Operator.ValueMember = "员工姓名";
            this.mcc_Operator.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // mcc_Supplier
            // 
            this.mcc_Supplier.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Supplier.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_Supplier.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDown;
            mcc_Supplier_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\">" +
                "<Column0 ID=\"往来单位编号\"><Caption>往来单位编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue>" +
                "<EmptyStringValue /><DataMember>往来单位编号</DataMember><Key>往来单位编号</Key><Position>0</Position><Width>30</Width></Column0>" +
                "<Column1 ID=\"往来单位名称\"><Caption>往来单位名称</Caption><DataMember>往来单位名称</DataMember><Key>往来单位名称</Key><Position>1</Position><Width>180</Width></Column1>" +
                "<Column2 ID=\"地区\"><Caption>地区</Caption><DataMember>地区</DataMember><Key>地区</Key><Position>2</Position><Visible>False</Visible></Column2>" +
                "</Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>2</ColIndex><GroupPrefix />" +
                "<GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle />" +
                "<AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups>" +
                "<GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection>" +
                "<DisplayMember>往来单位名称</DisplayMember><ValueMember>往来单位名称</ValueMember></GridEXLayoutData>";
            this.mcc_Supplier.DesignTimeLayout = mcc_Supplier_DesignTimeLayout;
            this.mcc_Supplier.DisplayMember = "往来单位名称";
            this.mcc_Supplier.Location = new System.Drawing.Point(184, 59);
            this.mcc_Supplier.Name = "mcc_Supplier";
            this.mcc_Supplier.Size = new System.Drawing.Size(224, 21);
            this.mcc_Supplier.TabIndex = 458;
            this.mcc_Supplier.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_Supplier.ValueMember = "往来单位名称";
            this.mcc_Supplier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_Supplier.TextChanged += new System.EventHandler(this.mcc_Supplier_TextChanged);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btn_New);
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
            this.uiGroupBox1.TabIndex = 459;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btn_New
            // 
            this.btn_New.Image = ((System.Drawing.Image)(resources.GetObject("btn_New.Image")));
            this.btn_New.ImageSize = new System.Drawing.Size(20, 20);
            this.btn_New.Location = new System.Drawing.Point(120, 8);
            this.btn_New.Name = "btn_New";
            this.btn_New.ShowFocusRectangle = false;
            this.btn_New.Size = new System.Drawing.Size(96, 26);
            this.btn_New.TabIndex = 172;
            this.btn_New.Text = "新 增(&N)";
            this.btn_New.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_New.Click += new System.EventHandler(this.btn_New_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(384, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(256, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 170;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(512, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.gridEX1);
            this.uiGroupBox2.Controls.Add(this.gridEX2);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 232);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 365);
            this.uiGroupBox2.TabIndex = 460;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // gridEX2
            // 
            this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX2.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要" +
                "进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>PaySupplierFare</Caption><Columns Collection=\"true\">" +
                "<Column0 ID=\"往来单位名称\"><Caption>往来单位名称</Caption><DataMember>往来单位名称</DataMember><Key>往来单位名称</Key><Position>0</Position><Width>190</Width></Column0>" +
                "<Column1 ID=\"付款\"><AggregateFunction>Sum</AggregateFunction><Caption>付款</Caption><DataMember>付款</DataMember>" +
                "<Key>付款</Key><Position>1</Position><Width>83</Width></Column1>" +
                "<Column2 ID=\"采购\"><AggregateFunction>Sum</AggregateFunction><Caption>采购</Caption><DataMember>采购</DataMember>" +
                "<Key>采购</Key><Position>2</Position><Width>84</Width></Column2>" +
                "<Column3 ID=\"结余\"><AggregateFunction>Sum</AggregateFunction><Caption>结余</Caption><DataMember>结余</DataMember>" +
                "<Key>结余</Key><Position>3</Position></Column3>" +
                "</Columns><GroupCondition ID=\"\" /><Key>PaySupplierFare</Key></RootTable></GridEXLayoutData>";
            this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
            this.gridEX2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX2.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX2.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX2.Hierarchical = true;
            this.gridEX2.Location = new System.Drawing.Point(0, 0);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.Size = new System.Drawing.Size(826, 365);
            this.gridEX2.TabIndex = 457;
            this.gridEX2.TabStop = false;
            this.gridEX2.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.btn_FindAll);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.dt_From);
            this.uiGroupBox3.Controls.Add(this.rb_Memo);
            this.uiGroupBox3.Controls.Add(this.label9);
            this.uiGroupBox3.Controls.Add(this.mcc_Operator);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.tb_Type);
            this.uiGroupBox3.Controls.Add(this.mcc_Supplier);
            this.uiGroupBox3.Controls.Add(this.dt_Date);
            this.uiGroupBox3.Controls.Add(this.tb_Money);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.label10);
            this.uiGroupBox3.Controls.Add(this.label12);
            this.uiGroupBox3.Controls.Add(this.label14);
            this.uiGroupBox3.Controls.Add(this.label6);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 232);
            this.uiGroupBox3.TabIndex = 461;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btn_FindAll
            // 
            this.btn_FindAll.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_FindAll.Image = ((System.Drawing.Image)(resources.GetObject("btn_FindAll.Image")));
            this.btn_FindAll.Location = new System.Drawing.Point(464, 200);
            this.btn_FindAll.Name = "btn_FindAll";
            this.btn_FindAll.ShowFocusRectangle = false;
            this.btn_FindAll.Size = new System.Drawing.Size(88, 24);
            this.btn_FindAll.TabIndex = 463;
            this.btn_FindAll.Text = "查询汇总";
            this.btn_FindAll.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_FindAll.Click += new System.EventHandler(this.btn_FindAll_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(200, 202);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 17);
            this.label3.TabIndex = 462;
            this.label3.Text = "到：";
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(232, 200);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 461;
            this.dt_To.Value = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F);
            this.label2.Location = new System.Drawing.Point(16, 202);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(54, 17);
            this.label2.TabIndex = 460;
            this.label2.Text = "显示从：";
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(72, 200);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 459;
            this.dt_From.Value = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // fmPaySupplierFare
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmPaySupplierFare";
            this.Text = "fmPaySupplierFare";
            this.Load += new System.EventHandler(this.fmPaySupplierFare_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Doubles each single quote so a value can sit inside a '...' SQL literal, for example a'b
        /// becomes a''b; null becomes an empty string.
        /// </summary>
        private static string SqlText(string value)
        {
            return value == null ? "" : value.Replace("'", "''");
        }

        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // The exit is logged before Close so it is recorded while the form still exists.
            ml.userOut(csBasicConfig.fmPaySupplierFare_Text);
            this.Close();
        }

        #region 初始设置
        private void fmPaySupplierFare_Load(object sender, System.EventArgs e)
        {
            this.Text = csBasicConfig.fmPaySupplierFare_Text;

            ml.userEnter(csBasicConfig.fmPaySupplierFare_Text);
            // The entry date defaults to now, and the query range defaults to one month back
            // through now.
            this.dt_Date.Value = System.DateTime.Now;
            this.dt_From.Value = System.DateTime.Now.AddMonths(-1);
            this.dt_To.Value = System.DateTime.Now;

            String strSQL = "SELECT * FROM EmployeeInfor";
            System.Data.DataTable myDataTable1 = dBo.ExecSQLQuery(strSQL);
            mcc_Operator.DataSource = myDataTable1;
            // Preselects the logged-in user as the operator.
            mcc_Operator.Text = csBasicConfig.strUserName;

            strSQL = "SELECT * FROM SupplierInfor";
            myDataTable1 = dBo.ExecSQLQuery(strSQL);
            mcc_Supplier.DataSource = myDataTable1;

            // Runs with whatever counterparty text the combo shows at this point, and guarantees
            // myBind is set before delete can be clicked.
            dataRefresh();
        }
        #endregion

        #region 刷新
        private void dataRefresh()
        {
            String strSQL = " SELECT 编号, 日期 ,付款 ,采购 ,经办人, 往来单位名称, 备注 FROM PaySupplierFare ";
            // Matches the counterparty name exactly, so only one counterparty's rows are listed.
            strSQL += "WHERE 往来单位名称 ='" + SqlText(mcc_Supplier.Text) + "'";
            strSQL += " AND 日期 >= #";
            // Dates go inside # delimiters as yyyy-MM-dd with the time removed, and both ends of
            // the range are inclusive.
            strSQL += Convert.ToDateTime(this.dt_From.Text).Date.ToString("yyyy-MM-dd") + "# and 日期 <= #";
            strSQL += Convert.ToDateTime(this.dt_To.Text).Date.ToString("yyyy-MM-dd") + "#";
            this.myDataTable = dBo.ExecSQLQuery(strSQL);
            this.gridEX1.DataSource = myDataTable;
            // The form's binding manager for this table tracks the current row; it is reset to the
            // first row after each reload.
            this.myBind = this.BindingContext[myDataTable];
            this.myBind.Position = 0;
        }
        #endregion
        //===================================================================================================
        #region 付款保存

        private void btn_Save_Click(object sender, System.EventArgs e)
        {
            // Only the counterparty name is checked; a zero amount or empty memo is still saved.
            if (this.mcc_Supplier.Text != "")
            {
                String strSQL = " INSERT INTO PaySupplierFare ( 往来单位名称, 付款, 采购, 经办人, 日期, 备注) VALUES ( '";
                strSQL += SqlText(this.mcc_Supplier.Text) + "',";
                // Invariant culture keeps the decimal point as a period whatever the locale, so
                // 12.5 is written as 12.5.
                strSQL += Convert.ToDecimal(this.tb_Money.Value).ToString(System.Globalization.CultureInfo.InvariantCulture) + ",";
                // Rows entered here always have 0 in 采购, so each adds its full amount to 结余 in the
                // summary.
                strSQL += "0,'";
                strSQL += SqlText(this.mcc_Operator.Text) + "','";
                // The date is stored from the calendar's display text as a quoted string.
                strSQL += SqlText(this.dt_Date.Text) + "','";
                strSQL += SqlText(this.rb_Memo.Text) + "')";
                dBo.ExecSQLNonQuery(strSQL);

                MyMessageBox mMb = new MyMessageBox("定金信息已保存！");
                mMb.ShowDialog();

                // Reloads so the new row appears in the detail grid and myBind matches the new
                // table.
                dataRefresh();
            }
            else
            {
                MyMessageBox mMb = new MyMessageBox("往来单位名称不能为空！");
                mMb.ShowDialog();
                this.mcc_Supplier.Focus();
            }
        }
        #endregion
        //===================================================================================================
        #region 删除
        private void btn_Delete_Click(object sender, System.EventArgs e)
        {
            // The character at index 67 of the user's permission string must be "1", and there
            // must be a current row.
            if (csBasicConfig.strUserPower.Substring(67, 1) == "1" && this.myBind.Position >= 0)
            {
                MyMessageBox mMb = new MyMessageBox("删除记录", "是否删除，是选确定，否选取消？", 1);
                mMb.ShowDialog();
                // A result of 1 means the user confirmed.
                if (mMb.result == 1)
                {
                    String strSQL = " DELETE  FROM PaySupplierFare WHERE 编号 =";
                    // The key is taken from the row at myBind's position and appended unquoted, as
                    // a number.
                    strSQL += this.myDataTable.Rows[this.myBind.Position]["编号"].ToString();
                    dBo.ExecSQLNonQuery(strSQL);
                    dataRefresh();
                }
            }
        }
        #endregion
        //===================================================================================================
        #region 显示明细
        private void btn_Find_Click(object sender, System.EventArgs e)
        {
            dataRefresh();
            gridEX1.Show();
            // Shows the detail grid and re-enables editing that the summary view turned off.
            gridEX2.Hide();
            this.btnSave.Enabled = true;
            this.btnDelete.Enabled = true;
        }
        #endregion
        //===================================================================================================
        #region 显示供应商类型
        private void mcc_Supplier_TextChanged(object sender, System.EventArgs e)
        {
            // Looks up the type in the cached supplier table held by csBasicConfig, not in the
            // database. The first match is used, and no match clears the field.
            System.Data.DataRow[] dtTypeRows = csBasicConfig.dtSupplierInfor.Select("往来单位名称 ='" + SqlText(this.mcc_Supplier.Text) + "'");
            if (dtTypeRows.Length > 0)
                this.tb_Type.Text = dtTypeRows[0]["类型"].ToString();
            else
                this.tb_Type.Text = "";
        }
        #endregion
        //===================================================================================================
        #region 汇总查询
        private void btn_FindAll_Click(object sender, System.EventArgs e)
        {
            // Totals every counterparty in the range, one row per name. 结余 is the sum of 付款 minus
            // 采购, so payments of 300 with 采购 at 0 give 300.
            String strSQL = " SELECT sum(付款) as 付款 ,sum(采购) as 采购, sum(付款-采购) as 结余 , 往来单位名称 FROM PaySupplierFare ";
            strSQL += "WHERE 日期 >= #";
            strSQL += Convert.ToDateTime(this.dt_From.Text).Date.ToString("yyyy-MM-dd") + "# and 日期 <= #";
            strSQL += Convert.ToDateTime(this.dt_To.Text).Date.ToString("yyyy-MM-dd") + "#";
            strSQL += " Group by 往来单位名称 ";
            gridEX2.DataSource = dBo.ExecSQLQuery(strSQL);
            gridEX1.Hide();
            // Save and delete are disabled because summary rows are not individual records and
            // myDataTable no longer matches what is shown.
            this.btnSave.Enabled = false;
            this.btnDelete.Enabled = false;
            gridEX2.Show();
        }
        #endregion

        private void btn_New_Click(object sender, EventArgs e)
        {
            // Does the same as the detail button; the input fields keep their current values.
            dataRefresh();
            gridEX1.Show();
            gridEX2.Hide();
            this.btnSave.Enabled = true;
            this.btnDelete.Enabled = true;
        }

    }
}
