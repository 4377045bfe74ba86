/*
 * Lets a user search product bills and their detail lines by date range, status, type,
 * counterparty, payment method, warehouse or bill-number prefix, shows them in a two-level grid,
 * and acts on the selected bill. Load fills the lookup combos and then calls dataRefresh, which
 * rebuilds tmpDataSet from two SQL queries and rebinds the grid; the Find button and each
 * completed delete or reversal call dataRefresh again. The print, accept, delete and reversal
 * buttons all read the bill at myBind's position in tmpDataSet, so they depend on dataRefresh
 * having run. A reversal negates a bill's lines, adjusts stock through the ml helpers and writes
 * an HC-prefixed counter-bill, all as one batch passed to TransExecute.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using Janus.Windows.GridEX.EditControls;

namespace elvetra
{
    /// <summary>
    /// Search form built on fmBaseForm; all of its state lives in the fields below and is rebuilt
    /// by dataRefresh.
    /// </summary>
    public class fmProductBillFind : elvetra.fmBaseForm
    {
        /// <summary>
        /// Supplies userEnter/userOut, stringToSingle, getDataByFilter, sDefaultStock and the
        /// GetInStock/GetOutStock helpers used by the reversal.
        /// </summary>
        private csMakeLog ml = new csMakeLog();
        private DataTable myDataTable = new DataTable();
        /// <summary>
        /// Runs every query and statement in this form, including the reversal batch through
        /// TransExecute.
        /// </summary>
        private csDataBaseOperator dBo = new csDataBaseOperator();

        /// <summary>
        /// Number of bill headers returned by the last refresh.
        /// </summary>
        private int iCount;
        /// <summary>
        /// Stays null until the first dataRefresh; its Position selects the row that the print,
        /// accept, delete and reversal handlers work on.
        /// </summary>
        private BindingManagerBase myBind;//==绑定数据表
        /// <summary>
        /// Replaced with a new DataSet on every refresh, so references to its tables from an older
        /// refresh no longer track the grid.
        /// </summary>
        private DataSet tmpDataSet;
        /// <summary>
        /// Only the fmMain constructor sets this, and btnSave_Click calls into it.
        /// </summary>
        private fmMain fatherForm;

        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Supplier;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnNew;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Dataset1 dataset11;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private Janus.Windows.GridEX.EditControls.EditBox tb_BillNumber;
        private Janus.Windows.EditControls.UIComboBox cb_Status;
        private Janus.Windows.EditControls.UIButton btn_Find;
        private Janus.Windows.EditControls.UIComboBox cb_Type;
        private Janus.Windows.EditControls.UIComboBox cb_PayType;
        private Janus.Windows.EditControls.UICheckBox chb_Supplier;
        private Janus.Windows.EditControls.UICheckBox chb_Type;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.EditControls.UICheckBox chb_Date;
        private Janus.Windows.EditControls.UICheckBox chb_PayType;
        protected Janus.Windows.EditControls.UIButton uiButton1;
        private Janus.Windows.EditControls.UICheckBox rb_BillNumber;
        private Janus.Windows.EditControls.UICheckBox chb_Status;
        private Janus.Windows.EditControls.UIComboBox cb_Stock;
        private System.Windows.Forms.Label label6;
        private System.ComponentModel.Container components = null;

        public fmProductBillFind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Use this constructor whenever the accept button must work, because it supplies the
        /// parent form that btnSave_Click opens the bill in.
        /// </summary>
        public fmProductBillFind(fmMain f)
        {
            InitializeComponent();
            fatherForm = f;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout. The grid's root table is bound to ProductBill, with ProductBillDetail
        /// as its child table. It groups by 往来单位 and sorts by 日期. Its format conditions test column
        /// 9 (状态): 红冲 rows turn red and 作废 rows turn gray with strikeout. The supplier combo uses
        /// 往来单位名称 as both display and value member, so its Text is the name that dataRefresh
        /// compares with 往来单位.
        /// </summary>
        private void InitializeComponent() {
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem1 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem2 = new Janus.Windows.EditControls.UIComboBoxItem();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(elvetra.fmProductBillFind));
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem3 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem5 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem6 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem7 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem8 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.GridEX.GridEXLayout mcc_Supplier_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.chb_Supplier = new Janus.Windows.EditControls.UICheckBox();
            this.chb_Type = new Janus.Windows.EditControls.UICheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.chb_Date = new Janus.Windows.EditControls.UICheckBox();
            this.chb_PayType = new Janus.Windows.EditControls.UICheckBox();
            this.rb_BillNumber = new Janus.Windows.EditControls.UICheckBox();
            this.chb_Status = new Janus.Windows.EditControls.UICheckBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.dataset11 = new elvetra.Dataset1();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.tb_BillNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.cb_Status = new Janus.Windows.EditControls.UIComboBox();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.cb_Type = new Janus.Windows.EditControls.UIComboBox();
            this.cb_PayType = new Janus.Windows.EditControls.UIComboBox();
            this.mcc_Supplier = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiButton1 = new Janus.Windows.EditControls.UIButton();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.cb_Stock = new Janus.Windows.EditControls.UIComboBox();
            this.label6 = new System.Windows.Forms.Label();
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
            // chb_Supplier
            // 
            this.chb_Supplier.BackColor = System.Drawing.Color.Transparent;
            this.chb_Supplier.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_Supplier.Location = new System.Drawing.Point(208, 16);
            this.chb_Supplier.Name = "chb_Supplier";
            this.chb_Supplier.Size = new System.Drawing.Size(96, 24);
            this.chb_Supplier.TabIndex = 3;
            this.chb_Supplier.Text = "往来单位：";
            this.chb_Supplier.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_Supplier.CheckedChanged += new System.EventHandler(this.chb_Supplier_CheckedChanged);
            // 
            // chb_Type
            // 
            this.chb_Type.BackColor = System.Drawing.Color.Transparent;
            this.chb_Type.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_Type.Location = new System.Drawing.Point(504, 46);
            this.chb_Type.Name = "chb_Type";
            this.chb_Type.Size = new System.Drawing.Size(96, 24);
            this.chb_Type.TabIndex = 5;
            this.chb_Type.Text = "单据类型：";
            this.chb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_Type.CheckedChanged += new System.EventHandler(this.chb_Type_CheckedChanged);
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(168, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 24);
            this.label2.TabIndex = 391;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chb_Date
            // 
            this.chb_Date.BackColor = System.Drawing.Color.Transparent;
            this.chb_Date.Checked = true;
            this.chb_Date.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chb_Date.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_Date.Location = new System.Drawing.Point(8, 48);
            this.chb_Date.Name = "chb_Date";
            this.chb_Date.Size = new System.Drawing.Size(80, 24);
            this.chb_Date.TabIndex = 7;
            this.chb_Date.Text = "日期从：";
            this.chb_Date.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_Date.CheckedChanged += new System.EventHandler(this.chb_Date_CheckedChanged);
            // 
            // chb_PayType
            // 
            this.chb_PayType.BackColor = System.Drawing.Color.Transparent;
            this.chb_PayType.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_PayType.Location = new System.Drawing.Point(320, 46);
            this.chb_PayType.Name = "chb_PayType";
            this.chb_PayType.Size = new System.Drawing.Size(88, 24);
            this.chb_PayType.TabIndex = 10;
            this.chb_PayType.Text = "支付方式：";
            this.chb_PayType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_PayType.CheckedChanged += new System.EventHandler(this.chb_PayType_CheckedChanged);
            // 
            // rb_BillNumber
            // 
            this.rb_BillNumber.BackColor = System.Drawing.Color.Transparent;
            this.rb_BillNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb_BillNumber.Location = new System.Drawing.Point(8, 16);
            this.rb_BillNumber.Name = "rb_BillNumber";
            this.rb_BillNumber.Size = new System.Drawing.Size(72, 24);
            this.rb_BillNumber.TabIndex = 1;
            this.rb_BillNumber.Text = "单据号：";
            this.rb_BillNumber.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.rb_BillNumber.CheckedChanged += new System.EventHandler(this.rb_BillNumber_CheckedChanged);
            // 
            // chb_Status
            // 
            this.chb_Status.BackColor = System.Drawing.Color.Transparent;
            this.chb_Status.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_Status.Location = new System.Drawing.Point(656, 16);
            this.chb_Status.Name = "chb_Status";
            this.chb_Status.Size = new System.Drawing.Size(64, 24);
            this.chb_Status.TabIndex = 12;
            this.chb_Status.Text = "状态：";
            this.chb_Status.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.chb_Status.CheckedChanged += new System.EventHandler(this.chb_Status_CheckedChanged);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>产品单据</Caption><ChildTables Collection=\"true\"><Table0 ID=\"Table1\"><Columns Collection=\"true\"><Column0 ID=\"产品编号\"><Caption>产品编号</Caption><DataMember>产品编号</DataMember><Key>产品编号</Key><Position>0</Position></Column0><Column1 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>1</Position></Column1><Column2 ID=\"规格\"><Caption>规格</Caption><DataMember>规格</DataMember><Key>规格</Key><Position>2</Position></Column2><Column3 ID=\"单位\"><Caption>单位</Caption><DataMember>单位</DataMember><Key>单位</Key><Position>3</Position></Column3><Column4 ID=\"数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>数量</DataMember><Key>数量</Key><Position>4</Position><Width>60</Width></Column4><Column5 ID=\"单价\"><Caption>价格</Caption><DataMember>单价</DataMember><DefaultGroupPrefix>单价:</DefaultGroupPrefix><Key>单价</Key><Position>5</Position><Width>61</Width></Column5><Column6 ID=\"金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>6</Position><Width>68</Width></Column6></Columns><DataMember>ProductBillDetail</DataMember><GroupCondition ID=\"\" /><Key>Table1</Key></Table0></ChildTables><Columns Collection=\"true\"><Column0 ID=\"单据号\"><AggregateFunction>Count</AggregateFunction><Caption>单据号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>单据号</DataMember><Key>单据号</Key><Position>0</Position><Width>144</Width><TotalFormatString>单据总数： 0</TotalFormatString></Column0><Column1 ID=\"单据类型\"><Caption>单据类型</Caption><DataMember>单据类型</DataMember><Key>单据类型</Key><Position>1</Position><Width>62</Width></Column1><Column2 ID=\"往来单位\"><Caption>往来单位</Caption><DataMember>往来单位</DataMember><Key>往来单位</Key><Position>2</Position><Width>150</Width></Column2><Column3 ID=\"经办人\"><Caption>经办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Position>3</Position><Width>60</Width></Column3><Column4 ID=\"存放仓库\"><Caption>存放仓库</Caption><DataMember>存放仓库</DataMember><Key>存放仓库</Key><Position>4</Position><Width>82</Width></Column4><Column5 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>5</Position><Width>88</Width></Column5><Column6 ID=\"总金额\"><Caption>金额</Caption><DataMember>总金额</DataMember><Key>总金额</Key><Position>6</Position><Width>63</Width></Column6><Column7 ID=\"库存金额\"><Caption>库存金额</Caption><DataMember>库存金额</DataMember><Key>库存金额</Key><Position>7</Position><Width>61</Width></Column7><Column8 ID=\"销售金额\"><Caption>销售金额</Caption><DataMember>销售金额</DataMember><Key>销售金额</Key><Position>8</Position><Width>63</Width></Column8><Column9 ID=\"状态\"><Caption>状态</Caption><DataMember>状态</DataMember><Key>状态</Key><Position>9</Position><Width>45</Width></Column9><Column10 ID=\"支付方式\"><Caption>支付方式</Caption><DataMember>支付方式</DataMember><Key>支付方式</Key><Position>10</Position><Width>72</Width></Column10><Column11 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>11</Position></Column11></Columns><FormatConditions Collection=\"true\"><Condition0 ID=\"FormatCondition1\"><FormatStyle><ForeColor>Red</ForeColor></FormatStyle><Key>FormatCondition1</Key><FilterCondition><ColumnIndex>9</ColumnIndex><Value1>红冲</Value1></FilterCondition></Condition0><Condition1 ID=\"FormatCondition2\"><FormatStyle><ForeColor>Gray</ForeColor><FontStrikeout>True</FontStrikeout></FormatStyle><Key>FormatCondition2</Key><FilterCondition><ColumnIndex>9</ColumnIndex><Value1>作废</Value1></FilterCondition></Condition1></FormatConditions><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>2</ColIndex></Group0></Groups><Key>ProductBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>5</ColIndex></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.DataMember = "ProductBill";
            this.gridEX1.DataSource = this.dataset11;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 517);
            this.gridEX1.TabIndex = 392;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // dataset11
            // 
            this.dataset11.DataSetName = "Dataset1";
            this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(72, 48);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(104, 21);
            this.dt_From.TabIndex = 8;
            this.dt_From.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // 
            // 
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(208, 48);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(104, 21);
            this.dt_To.TabIndex = 9;
            this.dt_To.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // tb_BillNumber
            // 
            this.tb_BillNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_BillNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_BillNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_BillNumber.Location = new System.Drawing.Point(72, 16);
            this.tb_BillNumber.MaxLength = 30;
            this.tb_BillNumber.Name = "tb_BillNumber";
            this.tb_BillNumber.Size = new System.Drawing.Size(128, 21);
            this.tb_BillNumber.TabIndex = 2;
            this.tb_BillNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Left;
            this.tb_BillNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // cb_Status
            // 
            this.cb_Status.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem1.FormatStyle.Alpha = 0;
            uiComboBoxItem1.Text = "验收";
            uiComboBoxItem2.FormatStyle.Alpha = 0;
            uiComboBoxItem2.Text = "保存";
            this.cb_Status.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem1,
            uiComboBoxItem2});
            this.cb_Status.Location = new System.Drawing.Point(712, 18);
            this.cb_Status.Name = "cb_Status";
            this.cb_Status.SelectedIndex = 0;
            this.cb_Status.Size = new System.Drawing.Size(64, 21);
            this.cb_Status.TabIndex = 13;
            this.cb_Status.Text = "验收";
            this.cb_Status.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // btn_Find
            // 
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(704, 48);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(72, 24);
            this.btn_Find.TabIndex = 14;
            this.btn_Find.Text = "查询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // cb_Type
            // 
            this.cb_Type.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem3.FormatStyle.Alpha = 0;
            uiComboBoxItem3.Text = "采购单";
            uiComboBoxItem4.FormatStyle.Alpha = 0;
            uiComboBoxItem4.Text = "出库单";
            uiComboBoxItem5.FormatStyle.Alpha = 0;
            uiComboBoxItem5.Text = "内耗单";
            uiComboBoxItem6.FormatStyle.Alpha = 0;
            uiComboBoxItem6.Text = "调拨单";
            uiComboBoxItem7.FormatStyle.Alpha = 0;
            uiComboBoxItem7.Text = "客户退货单";
            uiComboBoxItem8.FormatStyle.Alpha = 0;
            uiComboBoxItem8.Text = "退货供应商单";
            this.cb_Type.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem3,
            uiComboBoxItem4,
            uiComboBoxItem5,
            uiComboBoxItem6,
            uiComboBoxItem7,
            uiComboBoxItem8});
            this.cb_Type.Location = new System.Drawing.Point(584, 48);
            this.cb_Type.Name = "cb_Type";
            this.cb_Type.SelectedIndex = 0;
            this.cb_Type.Size = new System.Drawing.Size(80, 21);
            this.cb_Type.TabIndex = 6;
            this.cb_Type.Text = "采购单";
            this.cb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_PayType
            // 
            this.cb_PayType.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_PayType.Location = new System.Drawing.Point(400, 48);
            this.cb_PayType.Name = "cb_PayType";
            this.cb_PayType.Size = new System.Drawing.Size(80, 21);
            this.cb_PayType.TabIndex = 11;
            this.cb_PayType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // mcc_Supplier
            // 
            this.mcc_Supplier.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Supplier.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Supplier_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"往来单位编号\"><Caption>往来单位编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>往来单位编号</DataMember><Key>往来单位编号</Key><Position>0</Position><Width>30</Width></Column0><Column1 ID=\"往来单位名称\"><Caption>往来单位名称</Caption><DataMember>往来单位名称</DataMember><Key>往来单位名称</Key><Position>1</Position><Width>180</Width></Column1><Column2 ID=\"地区\"><Caption>地区</Caption><DataMember>地区</DataMember><Key>地区</Key><Position>2</Position><Visible>False</Visible></Column2></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>2</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>往来单位名称</DisplayMember><ValueMember>往来单位名称</ValueMember></GridEXLayoutData>";
            this.mcc_Supplier.DataSource = this.dataset11.SupplierInfor;
            this.mcc_Supplier.DesignTimeLayout = mcc_Supplier_DesignTimeLayout;
            this.mcc_Supplier.DisplayMember = "往来单位名称";
            this.mcc_Supplier.Location = new System.Drawing.Point(288, 18);
            this.mcc_Supplier.Name = "mcc_Supplier";
            this.mcc_Supplier.Size = new System.Drawing.Size(176, 21);
            this.mcc_Supplier.TabIndex = 459;
            this.mcc_Supplier.TextAlignment = Janus.Windows.GridEX.TextAlignment.Left;
            this.mcc_Supplier.ValueMember = "往来单位名称";
            this.mcc_Supplier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // btnExit
            // 
            this.btnExit.BackColor = System.Drawing.Color.WhiteSmoke;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(632, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.uiButton1);
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnNew);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoBorders;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
            this.uiGroupBox1.TabIndex = 460;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiButton1
            // 
            this.uiButton1.Image = ((System.Drawing.Image)(resources.GetObject("uiButton1.Image")));
            this.uiButton1.ImageSize = new System.Drawing.Size(20, 20);
            this.uiButton1.Location = new System.Drawing.Point(512, 8);
            this.uiButton1.Name = "uiButton1";
            this.uiButton1.ShowFocusRectangle = false;
            this.uiButton1.Size = new System.Drawing.Size(88, 26);
            this.uiButton1.TabIndex = 173;
            this.uiButton1.Text = "红 冲(&R)";
            this.uiButton1.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uiButton1.Click += new System.EventHandler(this.uiButton1_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(392, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(88, 26);
            this.btnDelete.TabIndex = 169;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(264, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 170;
            this.btnSave.Text = "验 收";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnNew
            // 
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
            this.btnNew.Location = new System.Drawing.Point(136, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.ShowFocusRectangle = false;
            this.btnNew.Size = new System.Drawing.Size(96, 26);
            this.btnNew.TabIndex = 172;
            this.btnNew.Text = "打 印(&P)";
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.gridEX1);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoBorders;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 80);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 517);
            this.uiGroupBox2.TabIndex = 461;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.cb_Stock);
            this.uiGroupBox3.Controls.Add(this.label6);
            this.uiGroupBox3.Controls.Add(this.cb_Type);
            this.uiGroupBox3.Controls.Add(this.cb_PayType);
            this.uiGroupBox3.Controls.Add(this.mcc_Supplier);
            this.uiGroupBox3.Controls.Add(this.dt_From);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.tb_BillNumber);
            this.uiGroupBox3.Controls.Add(this.cb_Status);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.chb_PayType);
            this.uiGroupBox3.Controls.Add(this.chb_Supplier);
            this.uiGroupBox3.Controls.Add(this.chb_Type);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.chb_Date);
            this.uiGroupBox3.Controls.Add(this.rb_BillNumber);
            this.uiGroupBox3.Controls.Add(this.chb_Status);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoBorders;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 80);
            this.uiGroupBox3.TabIndex = 462;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cb_Stock
            // 
            this.cb_Stock.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Stock.Location = new System.Drawing.Point(544, 18);
            this.cb_Stock.Name = "cb_Stock";
            this.cb_Stock.Size = new System.Drawing.Size(96, 21);
            this.cb_Stock.TabIndex = 460;
            this.cb_Stock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label6
            // 
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(472, 20);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(72, 16);
            this.label6.TabIndex = 461;
            this.label6.Text = "仓库选择：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // fmProductBillFind
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmProductBillFind";
            this.Text = "fmProductBillFind";
            this.Load += new System.EventHandler(this.fmProductBillFind_Load);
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
        /// Rebuilds tmpDataSet from scratch. It runs one query for bill headers and one for detail
        /// lines under the same filters, links the two tables, adjusts transfer prices, hides
        /// amount columns for users without that right, and rebinds the grid to the first bill.
        /// </summary>
        private void dataRefresh()
        {
            string strSQL = null;
            string strTime = "00:00:00";
            tmpDataSet = new DataSet();
            // The From day becomes its own start, "day 00:00:00", and the To day becomes its own
            // end, "day 23:59:59", so the whole last day falls inside the inclusive range.
            strTime = dt_From.Value.ToString("yyyy-MM-dd") + " " + strTime;
            string strTime2 = "23:59:59";
            strTime2 = dt_To.Value.ToString("yyyy-MM-dd") + " " + strTime2;
            // Each header row also gets two correlated subqueries. They sum its detail lines' 销售金额
            // and 库存金额, rounded to two places.
            strSQL = " SELECT * ,";
            strSQL += " (Select round(sum(productbilldetail.销售金额),2) from productbilldetail  where ProductBill.单据号=productbilldetail.单据号) as 销售金额,";
            strSQL += " (Select round(sum(productbilldetail.库存金额),2) from productbilldetail  where ProductBill.单据号=productbilldetail.单据号) as 库存金额";
            strSQL += "  FROM ProductBill WHERE 1 = 1";
            // The dates go into the SQL as #...# literals. The filter applies only while chb_Date
            // is checked, and Load leaves it checked.
            if (chb_Date.Checked)
            {
                strSQL += " and 日期 >= #";
                strSQL = strSQL + strTime + "# and 日期 <= #";
                strSQL = strSQL + strTime2 + "#";
            }
            if (chb_Status.Checked)
                strSQL = strSQL + " And 状态= '" + quoteText(cb_Status.Text) + "'";
            if (chb_Type.Checked)
                strSQL = strSQL + " And 单据类型= '" + quoteText(cb_Type.Text) + "'";
            if (chb_Supplier.Checked)
                strSQL = strSQL + " And 往来单位 = '" + mcc_Supplier.Text.Replace("'", "''") + "'";
            if (chb_PayType.Checked)
                strSQL = strSQL + " And 支付方式= '" + quoteText(cb_PayType.Text) + "'";
            // "所有" is the extra item that Load appends to cb_Stock. Choosing it drops the
            // warehouse filter.
            if (cb_Stock.Text != "所有")
                strSQL = strSQL + " And 存放仓库= '" + quoteText(cb_Stock.Text) + "'";
            // Bill-number mode throws away every other filter and does a prefix match. Typing "CG"
            // matches "CG001" and "CGX2". This query also omits the computed 销售金额/库存金额 columns.
            if (rb_BillNumber.Checked)
            {
                strSQL = " SELECT * FROM ProductBill ";
                strSQL += " WHERE 单据号 LIKE '";
                strSQL = strSQL + tb_BillNumber.Text.Replace("'", "''") + "%'";
            }
            DataTable dt = dBo.ExecSQLQuery(strSQL);
            // The name must be ProductBill, because the grid's DataMember, the relation and the
            // handlers all look the table up by it.
            dt.TableName = "ProductBill";

            tmpDataSet.Tables.Add(dt);
            // The detail query joins back to ProductBill and repeats the header filters, so it
            // returns lines only for the headers just loaded. The left join adds 销售价 and still
            // keeps lines whose product has no ProductInfor row.
            strSQL = " SELECT ProductBillDetail.*,ProductInfor.销售价 FROM (ProductBillDetail INNER JOIN ProductBill ";
            strSQL += " ON ProductBillDetail.单据号 = ProductBill.单据号)";
            strSQL += " LEFT OUTER JOIN ProductInfor ON ProductBillDetail.产品编号 = ProductInfor.产品编号";
            strSQL += " WHERE 1 = 1";
            if (chb_Date.Checked)
            {
                strSQL += " and ProductBill.日期 >= #";
                strSQL = strSQL + strTime + "# and ProductBill.日期 <= #";
                strSQL = strSQL + strTime2 + "#";
            }
            if (chb_Status.Checked)
                strSQL = strSQL + " And ProductBill.状态= '" + quoteText(cb_Status.Text) + "'";
            if (chb_Type.Checked)
                strSQL = strSQL + " And ProductBill.单据类型= '" + quoteText(cb_Type.Text) + "'";
            if (chb_Supplier.Checked)
                strSQL = strSQL + " And ProductBill.往来单位 = '" + mcc_Supplier.Text.Replace("'", "''") + "'";
            if (chb_PayType.Checked)
                strSQL = strSQL + " And ProductBill.支付方式= '" + quoteText(cb_PayType.Text) + "'";
            if (cb_Stock.Text != "所有")
                strSQL = strSQL + " And 存放仓库= '" + quoteText(cb_Stock.Text) + "'";
            // In bill-number mode the detail lines use the same prefix match as the headers, so
            // both tables cover the same bills.
            if (rb_BillNumber.Checked)
            {
                strSQL = " SELECT * FROM ProductBillDetail ";
                strSQL += " WHERE 单据号 LIKE '";
                strSQL = strSQL + tb_BillNumber.Text.Replace("'", "''") + "%'";
            }
            dt = dBo.ExecSQLQuery(strSQL);
            dt.TableName = "ProductBillDetail";

            tmpDataSet.Tables.Add(dt);
            DataColumn colParent = tmpDataSet.Tables["ProductBill"].Columns["单据号"];
            DataColumn colChild = tmpDataSet.Tables["ProductBillDetail"].Columns["单据号"];
            // The relation name matches the grid layout's child DataMember, which is how lines
            // appear under their bill. Adding the relation also creates constraints. 单据号 must
            // therefore be unique among headers and present there for every line, or Add throws.
            DataRelation relOrderDetail = new DataRelation("ProductBillDetail", colParent, colChild);
            tmpDataSet.Relations.Add(relOrderDetail);


            // For transfer bills the displayed unit price is derived from the stock amount. For
            // example, 库存金额 30 over 数量 4 gives 单价 7.5.
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Finds the line's header in the loaded ProductBill table, quoting the bill number
                // so that apostrophes in it don't break the filter expression.
                DataRow[] drr = tmpDataSet.Tables["ProductBill"].Select("单据号='" + quoteText(dt.Rows[i]["单据号"].ToString()) + "'");
                if (drr.Length > 0 && drr[0]["单据类型"].ToString() == "调拨单" && drr.Length > 0)
                    dt.Rows[i]["单价"] = Math.Round(ml.stringToSingle(dt.Rows[i]["库存金额"].ToString()) / ml.stringToSingle(dt.Rows[i]["数量"].ToString()), 2);
            }
            // Reads the character at index 68 of strUserPower, which must therefore be at least 69
            // characters long. "0" hides the price and amount columns from both tables.
            if (csBasicConfig.strUserPower.Substring(68, 1) == "0")
            {
                dt.Columns.Remove("单价");
                dt.Columns.Remove("金额");
                // Bill-number mode leaves out the computed 库存金额 column, so it is removed only when
                // present.
                if (tmpDataSet.Tables["ProductBill"].Columns.Contains("库存金额"))
                    tmpDataSet.Tables["ProductBill"].Columns.Remove("库存金额");
                tmpDataSet.Tables["ProductBill"].Columns.Remove("总金额");
            }
            gridEX1.SetDataBinding(tmpDataSet, "ProductBill");
            // Taken from this form's BindingContext on the new DataSet, so Position follows the
            // grid's current bill.
            myBind = this.BindingContext[tmpDataSet, "ProductBill"];
            myBind.Position = 0;
            iCount = tmpDataSet.Tables["ProductBill"].Rows.Count;
        }

        /// <summary>
        /// Doubles single quotes for SQL string literals, so "O'Neil" becomes "O''Neil". Null
        /// becomes an empty string.
        /// </summary>
        private static string quoteText(string s)
        {
            return s == null ? "" : s.Replace("'", "''");
        }

        #region form event
        /// <summary>
        /// The order matters here. Combos are filled first, and the default warehouse is set before
        /// the "所有" item is added. A user restricted to a warehouse then has it forced and locked.
        /// Only after that does the first search run, which with the default checked date box lists
        /// today's bills.
        /// </summary>
        private void fmProductBillFind_Load(object sender, System.EventArgs e) {
            this.Text = csBasicConfig.fmProductBillFind_Text;
            ml.userEnter(csBasicConfig.fmProductBillFind_Text);
            dt_From.Value = System.DateTime.Now;
            dt_To.Value = System.DateTime.Now;
            // Payment methods come from the shared dtOtherInfor table rows whose 类别 is 支付方式; 名称 is
            // shown.
            cb_PayType.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='支付方式'");
            cb_PayType.DisplayMember = "名称";
            string strSQL = "SELECT * FROM SupplierInfor";
            DataTable dtM = dBo.ExecSQLQuery(strSQL);
            // Replaces the designer's dataset binding with a fresh SupplierInfor query.
            mcc_Supplier.DataSource = dtM;
            cb_Stock.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='仓库信息'");
            cb_Stock.DisplayMember = "名称";
            cb_Stock.Text = ml.sDefaultStock;
            // Appended after the default text is set, so the default warehouse stays selected
            // unless the user picks "所有".
            cb_Stock.Items.Add("所有", null);
            // A user tied to one warehouse can only search that warehouse. The combo is disabled
            // so the filter can't be changed.
            if (csBasicConfig.strUserStock != "所有")
            {
                cb_Stock.Text = csBasicConfig.strUserStock;
                cb_Stock.Enabled = false;
            }
            this.dataRefresh();
        }

        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // Records leaving the form through ml before closing; btnExit is also the form's
            // Cancel result button.
            ml.userOut(csBasicConfig.fmProductBillFind_Text);
            this.Close();
        }

        private void btn_Find_Click(object sender, System.EventArgs e)
        {
            this.dataRefresh();
        }

        /// <summary>
        /// Each checkbox handler only enables or disables its editor and focuses it when turned on.
        /// dataRefresh reads the checkboxes, not the Enabled state.
        /// </summary>
        private void rb_BillNumber_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rb_BillNumber.Checked)
            {
                tb_BillNumber.Enabled = true;
                tb_BillNumber.Focus();
            }
            else
            {
                tb_BillNumber.Enabled = false;
            }
        }

        private void chb_Date_CheckedChanged(object sender, System.EventArgs e) {
            if (chb_Date.Checked) {
                dt_From.Enabled = true;
                dt_To.Enabled = true;
                dt_From.Focus();
            } else {
                dt_From.Enabled = false;
                dt_To.Enabled = false;
            }
        }

        private void chb_Type_CheckedChanged(object sender, System.EventArgs e) {
            if (chb_Type.Checked) {
                cb_Type.Enabled = true;
                cb_Type.Focus();
            } else {
                cb_Type.Enabled = false;
                cb_Type.Enabled = false;
            }
        }

        private void chb_Supplier_CheckedChanged(object sender, System.EventArgs e) {
            if (chb_Supplier.Checked) {
                mcc_Supplier.Enabled = true;
                mcc_Supplier.Focus();
            } else {
                mcc_Supplier.Enabled = false;
                mcc_Supplier.Enabled = false;
            }
        }

        private void chb_PayType_CheckedChanged(object sender, System.EventArgs e) {
            if (chb_PayType.Checked) {
                cb_PayType.Enabled = true;
                cb_PayType.Focus();
            } else {
                cb_PayType.Enabled = false;
                cb_PayType.Enabled = false;
            }
        }
        private void chb_Status_CheckedChanged(object sender, System.EventArgs e) {
            if (chb_Status.Checked) {
                cb_Status.Enabled = true;
                cb_Status.Focus();
            } else {
                cb_Status.Enabled = false;
                cb_Status.Enabled = false;
            }
        }
        #endregion

        #region Button event
        /// <summary>
        /// Despite its name this is the print button. It opens fmProductBillPrint modally for the
        /// current bill's number and type. An empty list leaves Position at -1, so nothing opens.
        /// </summary>
        private void btnNew_Click(object sender, System.EventArgs e) {
            if (myBind.Position >= 0) {
                fmProductBillPrint fib = new fmProductBillPrint(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString(), tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据类型"].ToString());
                fib.ShowDialog();
            }
        }

        /// <summary>
        /// Accept button. A bill still in 保存 status is handed to the parent form for acceptance.
        /// Otherwise the list is refreshed.
        /// </summary>
        private void btnSave_Click(object sender, System.EventArgs e)
        {
            if (myBind.Position >= 0)
            {
                // Checks the stored status rather than the cached row, so a bill accepted since
                // the last refresh is not reopened.
                DataTable dt = dBo.ExecSQLQuery("Select * From ProductBill Where 单据号='" + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString()) + "'");
                if ((dt != null) && (dt.Rows.Count > 0) && dt.Rows[0]["状态"].ToString() == "保存")
                {
                    DataRow dr = tmpDataSet.Tables["ProductBill"].Rows[myBind.Position];
                    // fatherForm is null unless the fmMain constructor was used.
                    this.fatherForm.openProductBillRecord(dr);
                }
                else
                    this.dataRefresh();
            }
        }

        /// <summary>
        /// Deletion requires a "1" at index 67 of strUserPower, a selected bill and 保存 status;
        /// accepted bills can only be reversed. The user must confirm, and a result of 1 means yes.
        /// </summary>
        private void btnDelete_Click(object sender, System.EventArgs e)
        {
            if (csBasicConfig.strUserPower.Substring(67, 1) == "1" && myBind.Position >= 0)
                if (tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["状态"].ToString() == "保存")
                {
                    MyMessageBox fmMe = new MyMessageBox("删除记录", "是否确定要删除？", 1);
                    fmMe.ShowDialog();
                    if (fmMe.result == 1)
                    {
                        // The header is deleted first, then its detail lines, using the same
                        // quoted bill number; the list is then reloaded.
                        string strSQL = " DELETE  FROM ProductBill WHERE 单据号 ='";
                        strSQL = strSQL + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString()) + "'";
                        dBo.ExecSQLNonQuery(strSQL);
                        strSQL = " DELETE  FROM ProductBillDetail";
                        strSQL += " WHERE 单据号 = '";
                        strSQL = strSQL + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString()) + "'";
                        dBo.ExecSQLNonQuery(strSQL);
                        dataRefresh();
                    }
                }
        }
        /// <summary>
        /// Reversal (红冲) of an accepted bill. It requires the same permission character as deletion
        /// and user confirmation. It checks stock, negates the lines, queues the stock changes and
        /// the counter-bill statements in al, and runs them in one TransExecute call.
        /// </summary>
        private void uiButton1_Click(object sender, System.EventArgs e)
        {
            if (csBasicConfig.strUserPower.Substring(67, 1) == "1" && myBind.Position >= 0)
                if (tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["状态"].ToString() == "验收")
                {
                    MyMessageBox fmMe = new MyMessageBox("红冲单据", "是否确定要红冲该单据，单据号[" + tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString() + "]", 1);
                    fmMe.ShowDialog();
                    if (fmMe.result == 1)
                    {
                        string strSQL = " Select * FROM ProductBillDetail";
                        strSQL += " WHERE 单据号 = '";
                        strSQL = strSQL + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString()) + "'";
                        DataTable dt_1 = dBo.ExecSQLQuery(strSQL);
                        // The copy is taken before negation, so dt_2 keeps the original positive
                        // values that the transfer reversal needs.
                        DataTable dt_2 = dt_1.Copy();
                        if (dt_1.Rows.Count > 0)
                        {
                            // b stays true only while every line checked so far has enough stock.
                            // After the first shortfall no more StockLeft queries run.
                            bool b = true;
                            for (int i = 0; i < dt_1.Rows.Count; i++)
                            {
                                if (b)
                                {
                                    strSQL = " Select * FROM StockLeft";
                                    strSQL += " WHERE 仓库 = '";
                                    // A transfer's goods went to the 往来单位 warehouse, so that is
                                    // where stock must remain; other bill types check 存放仓库.
                                    if (tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据类型"].ToString() == "调拨单")
                                        strSQL = strSQL + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["往来单位"].ToString()) + "'";
                                    else
                                        strSQL = strSQL + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["存放仓库"].ToString()) + "'";
                                    strSQL += " And 产品编号 = '";
                                    strSQL = strSQL + quoteText(dt_1.Rows[i]["产品编号"].ToString()) + "'";
                                    // Tests stock ≥ line quantity as "> OR =". A line of 5 passes
                                    // when the stock is 5 and fails when it is 4.
                                    strSQL += " And (数量 >";
                                    strSQL += dt_1.Rows[i]["数量"].ToString();
                                    strSQL += " OR 数量 =";
                                    strSQL = strSQL + dt_1.Rows[i]["数量"].ToString() + ")";
                                    if (dBo.ExecSQLQuery(strSQL).Rows.Count < 1) b = false;
                                }
                                // Quantity and the three amounts are negated, so 5 becomes -5; 单价
                                // is left positive.
                                dt_1.Rows[i]["数量"] = 0 - ml.stringToSingle(dt_1.Rows[i]["数量"].ToString());
                                dt_1.Rows[i]["金额"] = 0 - ml.stringToSingle(dt_1.Rows[i]["金额"].ToString());
                                //==调拨单仓单件，该字段数据存储在库存金额单元中
                                dt_1.Rows[i]["库存金额"] = 0 - ml.stringToSingle(dt_1.Rows[i]["库存金额"].ToString());
                                dt_1.Rows[i]["销售金额"] = 0 - ml.stringToSingle(dt_1.Rows[i]["销售金额"].ToString());
                            }
                            // Collects every statement of the reversal. The stock helpers receive
                            // the same list, and all entries are later run together by
                            // TransExecute.
                            ArrayList al = new ArrayList();
                            // A shortfall blocks only the 采购单, 客户退货单 and 调拨单 reversals; the three
                            // outgoing types below are reversed without it.
                            if (tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据类型"].ToString() == "采购单")
                            {
                                if (b)
                                    this.ml.GetInStock(dt_1, tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["存放仓库"].ToString(), true, al);
                                else
                                {
                                    MyMessageBox fm = new MyMessageBox("库存不足", "库存不足，请检查库存！");
                                    fm.ShowDialog();
                                    return;
                                }
                            }
                            if (tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据类型"].ToString() == "客户退货单")
                            {
                                if (b)
                                    this.ml.GetInStock(dt_1, tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["存放仓库"].ToString(), false, al);
                                else
                                {
                                    MyMessageBox fm = new MyMessageBox("库存不足", "库存不足，请检查库存！");
                                    fm.ShowDialog();
                                    return;
                                }
                            }
                            if (tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据类型"].ToString() == "调拨单")
                            {
                                if (b)
                                {
                                    // For transfers the unnegated copy is used, with 金额
                                    // overwritten by 库存金额, where the transfer price is stored. It
                                    // goes into 存放仓库 and out of the 往来单位 warehouse.
                                    for (int i = 0; i < dt_2.Rows.Count; i++) dt_2.Rows[i]["金额"] = dt_2.Rows[i]["库存金额"].ToString();
                                    ml.GetInStock(dt_2, tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["存放仓库"].ToString(), true, al);
                                    ml.GetOutStock(dt_2, tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["往来单位"].ToString(), true, al);
                                }
                                else
                                {
                                    MyMessageBox fm = new MyMessageBox("库存不足", "库存不足，请检查库存！");
                                    fm.ShowDialog();
                                    return;
                                }
                            }
                            if (tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据类型"].ToString() == "出库单"
                                || tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据类型"].ToString() == "内耗单"
                                || tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据类型"].ToString() == "退货供应商单")
                                ml.GetOutStock(dt_1, tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["存放仓库"].ToString(), false, al);
                            // The counter-bill takes "HC" plus the original number, with the
                            // current user, the current time, status 红冲 and the negated total. For
                            // example, CG001 with total 150 becomes HCCG001 with -150.
                            strSQL = " INSERT INTO ProductBill ( 单据号, 单据类型, 往来单位, 经办人, 存放仓库, 日期, 状态, 支付方式, 总金额, 备注) VALUES\t( '";
                            strSQL += "HC" + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString()) + "','";
                            strSQL += quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据类型"].ToString()) + "','";
                            strSQL += quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["往来单位"].ToString()) + "','";
                            strSQL += quoteText(csBasicConfig.strUserName) + "','";
                            strSQL += quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["存放仓库"].ToString()) + "','";
                            strSQL += System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','";
                            strSQL += "红冲','";
                            strSQL += quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["支付方式"].ToString()) + "',";
                            strSQL = strSQL + (0 - ml.stringToSingle(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["总金额"].ToString())) + ",'";
                            strSQL += "单据红冲')";
                            al.Add(strSQL);
                            // The original is marked 作废, which the grid shows gray and struck out.
                            strSQL = "Update ProductBill Set 状态='作废'";
                            strSQL += " WHERE 单据号 = '";
                            strSQL = strSQL + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString()) + "'";
                            al.Add(strSQL);
                            // For prepaid or prereceived bills, a PaySupplierFare row records the
                            // negated total under 采购 with 0 付款, today's date and the HC number as
                            // remark.
                            if (tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["支付方式"].ToString() == "预付款"
                                || tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["支付方式"].ToString() == "预收款")
                            {
                                strSQL = " INSERT INTO PaySupplierFare ( 往来单位名称, 采购, 付款, 经办人, 日期, 备注) VALUES ( '";
                                strSQL = strSQL + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["往来单位"].ToString()) + "',";
                                strSQL = strSQL + (0 - ml.stringToSingle(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["总金额"].ToString())) + ",";
                                strSQL += "0,'";
                                strSQL = strSQL + quoteText(csBasicConfig.strUserName) + "','";
                                strSQL = strSQL + System.DateTime.Now.ToShortDateString() + "','";
                                strSQL = strSQL + "HC" + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString()) + "')";
                                al.Add(strSQL);
                            }
                            // One HC detail row per original line, taken from the negated dt_1; 单价
                            // is copied unchanged.
                            for (int i = 0; i < dt_1.Rows.Count; i++)
                            {
                                strSQL = " INSERT INTO ProductBillDetail ( 单据号, 产品编号, 产品名称, 规格, 单位, 数量, 单价, 金额, 库存金额, 销售金额) VALUES\t( '";
                                strSQL = strSQL + "HC" + quoteText(tmpDataSet.Tables["ProductBill"].Rows[myBind.Position]["单据号"].ToString()) + "','";
                                strSQL = strSQL + quoteText(dt_1.Rows[i]["产品编号"].ToString()) + "','";
                                strSQL = strSQL + quoteText(dt_1.Rows[i]["产品名称"].ToString()) + "','";
                                strSQL = strSQL + quoteText(dt_1.Rows[i]["规格"].ToString()) + "','";
                                strSQL = strSQL + quoteText(dt_1.Rows[i]["单位"].ToString()) + "',";
                                strSQL = strSQL + ml.stringToSingle(dt_1.Rows[i]["数量"].ToString()) + ",";
                                strSQL = strSQL + dt_1.Rows[i]["单价"].ToString() + ",";
                                strSQL = strSQL + ml.stringToSingle(dt_1.Rows[i]["金额"].ToString()) + ",";
                                strSQL = strSQL + ml.stringToSingle(dt_1.Rows[i]["库存金额"].ToString()) + ",";
                                strSQL = strSQL + ml.stringToSingle(dt_1.Rows[i]["销售金额"].ToString()) + ")";
                                al.Add(strSQL);
                            }
                            // A return value of 1 counts as success, and only then is the list
                            // reloaded. On any other result the grid keeps showing the
                            // pre-reversal data.
                            if (dBo.TransExecute(al) == 1)
                            {
                                MyMessageBox fm = new MyMessageBox("单据红冲", "单据红冲成功！");
                                fm.ShowDialog();
                                this.dataRefresh();
                            }
                            else
                            {
                                MyMessageBox fm = new MyMessageBox("单据红冲", "单据红冲失败！");
                                fm.ShowDialog();
                            }
                        }
                    }
                }
        }
        #endregion
    }
}
