/*
 * Records and edits stock bills of the six types offered in cb_Type. The bill's lines live in the
 * in-memory table dtProductTable until they are written to the ProductBill and ProductBillDetail
 * tables. A product is picked by code, bar code or a selection dialog, and its quantity and price
 * go into tb_Times and tb_Price; addProduct then appends a line, while allMoney keeps fAllMoney
 * and tb_AllMoney at the sum of the lines' 金额. Saving runs dataValidate and then saveProductBill;
 * the 验收 button also runs the stock routine for the bill type and sets 状态 to 验收 only when that
 * routine succeeds. The field isNew decides between INSERT and UPDATE and whether the bill number
 * is checked for duplicates, and every SQL statement and filter is built by string concatenation,
 * with text values passed through sqlEscape first.
 */
namespace elvetra
{
	using System;
	using System.Collections;
	using System.Data;
	using System.Drawing;
	using System.Windows.Forms;
	using Janus.Windows.GridEX;
	using Janus.Windows.UI.Dock;

	public class fmProductBillRecord : Form
	{
		private csMakeLog ml = new csMakeLog();
		private csDataBaseOperator dBo = new csDataBaseOperator();
		/// <summary>
		/// 1 while the form holds a bill never written to ProductBill, and 0 once the bill was
		/// loaded by dataFill or saved. saveProductBill reads it to choose INSERT or UPDATE plus
		/// deletion of details, and lb_BillNumber_Leave checks for duplicate numbers only while it
		/// is 1.
		/// </summary>
		private int isNew = 1;
		
		private System.Data.DataTable myDataTable = new System.Data.DataTable();
		/// <summary>
		/// Line items of the bill, shown in gridEX1. For a new bill its columns are created by
		/// createProductTable with the default string type, so quantities and money are held as
		/// text; dataFill replaces it with the table returned by the ProductBillDetail query.
		/// </summary>
		private System.Data.DataTable dtProductTable = new System.Data.DataTable();
		/// <summary>
		/// Currency manager of dtProductTable. Its Position is the row btn_Delete_Click removes,
		/// and it is rebound whenever dtProductTable is replaced.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myProductBind;
		/// <summary>
		/// Kept equal to lb_BillNumber.Text by lb_BillNumber_TextChanged, so a number typed by the
		/// user is the one validated, saved and printed.
		/// </summary>
		private string strBillNumber;
		/// <summary>
		/// Code of the product currently picked. Null means none is picked, which makes addProduct
		/// refuse to add a line.
		/// </summary>
		private string strProductNumber;
		private string strProductName;
		/// <summary>
		/// 销售价 of the picked product, as text. calcPrice multiplies it by the discount, and
		/// addProduct uses it for the line's 销售金额.
		/// </summary>
		private string strProductPrice;
		/// <summary>
		/// Sum of the 金额 column as last computed by allMoney. saveProductBill and the ledger rows
		/// of the bill routines write this value, so allMoney must have run after the last change
		/// to the lines.
		/// </summary>
		private double fAllMoney;

		private Janus.Windows.EditControls.UICheckBox cb_BarCode;
		private Janus.Windows.GridEX.EditControls.EditBox tb_BarCode;
		private System.Windows.Forms.Label label23;
		private Janus.Windows.GridEX.EditControls.EditBox tb_ProductSelect;
		private System.Windows.Forms.Label label18;
		private Janus.Windows.GridEX.EditControls.EditBox lb_BillNumber;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
		private System.Windows.Forms.Label lbPriceLabel;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_StockPrice;
		private Janus.Windows.EditControls.UIComboBox cb_Type;
		private Janus.Windows.GridEX.GridEX gridEX1;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label lb_Stock;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Price;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Times;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_AllMoney;
		private System.Windows.Forms.Label tb_Format;
		private System.Windows.Forms.Label tb_Unit;
		private Janus.Windows.EditControls.UIButton btn_Del;
		private Janus.Windows.EditControls.UIButton btn_Add;
		private Janus.Windows.EditControls.UIComboBox cb_Stock;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_Date;
		private System.Drawing.Printing.PrintDocument printDoc;
		private System.Windows.Forms.PrintPreviewDialog printPrvDlg;
		private System.Windows.Forms.Label lb_Memo;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Supplier;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Operator;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Discount;
		private System.Windows.Forms.Label label10;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnNew;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private System.Windows.Forms.Label label20;
		private System.Windows.Forms.Label label21;
		private System.Windows.Forms.Label label17;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
		private System.Windows.Forms.Label label104;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label9;
		private Janus.Windows.EditControls.UIComboBox cb_PayType;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label11;
		private Janus.Windows.EditControls.UIComboBox cb_OutStock;
		/// <summary> 
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// A new bill: refresh gives it a generated number, the current date and an empty line list
		/// before the form loads.
		/// </summary>
		public fmProductBillRecord()
		{
			InitializeComponent();
			refresh();
		}

		public fmProductBillRecord(DataRow rbRow)
		{
			InitializeComponent();
			// Loads the header and lines of an existing bill; isNew is then set to 0 so that
			// saving updates the bill instead of inserting it.
			dataFill(rbRow);
			isNew = 0;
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
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem17 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem18 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem19 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem20 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem21 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem22 = new Janus.Windows.EditControls.UIComboBoxItem();
			Janus.Windows.GridEX.GridEXLayout gridEXLayout77 = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmProductBillRecord));
			Janus.Windows.GridEX.GridEXLayout gridEXLayout78 = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiGroupBox10_Layout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout uiGroupBox11_Layout = new Janus.Windows.GridEX.GridEXLayout();
			this.lb_Memo = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label21 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label104 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.lbPriceLabel = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.cb_Type = new Janus.Windows.EditControls.UIComboBox();
			this.cb_PayType = new Janus.Windows.EditControls.UIComboBox();
			this.label14 = new System.Windows.Forms.Label();
			this.dt_Date = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.cb_Stock = new Janus.Windows.EditControls.UIComboBox();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.tb_Unit = new System.Windows.Forms.Label();
			this.tb_Format = new System.Windows.Forms.Label();
			this.tb_AllMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Price = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Times = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.btn_Del = new Janus.Windows.EditControls.UIButton();
			this.btn_Add = new Janus.Windows.EditControls.UIButton();
			this.label3 = new System.Windows.Forms.Label();
			this.tb_Money = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label5 = new System.Windows.Forms.Label();
			this.lb_Stock = new System.Windows.Forms.Label();
			this.printPrvDlg = new System.Windows.Forms.PrintPreviewDialog();
			this.printDoc = new System.Drawing.Printing.PrintDocument();
			this.mcc_Supplier = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_Operator = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.tb_Discount = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label10 = new System.Windows.Forms.Label();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnNew = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this.tb_StockPrice = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.lb_BillNumber = new Janus.Windows.GridEX.EditControls.EditBox();
			this.cb_BarCode = new Janus.Windows.EditControls.UICheckBox();
			this.tb_BarCode = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label23 = new System.Windows.Forms.Label();
			this.tb_ProductSelect = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label18 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.cb_OutStock = new Janus.Windows.EditControls.UIComboBox();
			this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
			this.uiGroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// lb_Memo
			// 
			this.lb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lb_Memo.Location = new System.Drawing.Point(0, 136);
			this.lb_Memo.Name = "lb_Memo";
			this.lb_Memo.Size = new System.Drawing.Size(88, 16);
			this.lb_Memo.TabIndex = 255;
			this.lb_Memo.Text = "备 注：";
			this.lb_Memo.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label20
			// 
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label20.Location = new System.Drawing.Point(64, 197);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(88, 16);
			this.label20.TabIndex = 329;
			this.label20.Text = "数 量：";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label21
			// 
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label21.Location = new System.Drawing.Point(88, 86);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(64, 16);
			this.label21.TabIndex = 330;
			this.label21.Text = "经办人：";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label17
			// 
			this.label17.BackColor = System.Drawing.Color.Transparent;
			this.label17.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label17.Location = new System.Drawing.Point(64, 113);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(88, 16);
			this.label17.TabIndex = 366;
			this.label17.Text = "备 注：";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tb_Memo
			// 
			this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Memo.Location = new System.Drawing.Point(152, 111);
			this.tb_Memo.Name = "tb_Memo";
			this.tb_Memo.Size = new System.Drawing.Size(544, 21);
			this.tb_Memo.TabIndex = 6;
			this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label104
			// 
			this.label104.BackColor = System.Drawing.Color.Transparent;
			this.label104.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label104.Location = new System.Drawing.Point(64, 57);
			this.label104.Name = "label104";
			this.label104.Size = new System.Drawing.Size(88, 16);
			this.label104.TabIndex = 343;
			this.label104.Text = "单据选择：";
			this.label104.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label4.Location = new System.Drawing.Point(320, 57);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(72, 16);
			this.label4.TabIndex = 378;
			this.label4.Text = "往来单位：";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label6
			// 
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.Location = new System.Drawing.Point(320, 86);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(72, 16);
			this.label6.TabIndex = 380;
			this.label6.Text = "仓库选择：";
			this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label7
			// 
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label7.Location = new System.Drawing.Point(520, 86);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(72, 16);
			this.label7.TabIndex = 382;
			this.label7.Text = "支付方式：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(432, 169);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 16);
			this.label1.TabIndex = 384;
			this.label1.Text = "规 格：";
			this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(568, 169);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 16);
			this.label2.TabIndex = 386;
			this.label2.Text = "单 位：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lbPriceLabel
			// 
			this.lbPriceLabel.BackColor = System.Drawing.Color.Transparent;
			this.lbPriceLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lbPriceLabel.Location = new System.Drawing.Point(200, 197);
			this.lbPriceLabel.Name = "lbPriceLabel";
			this.lbPriceLabel.Size = new System.Drawing.Size(48, 16);
			this.lbPriceLabel.TabIndex = 389;
			this.lbPriceLabel.Text = "进 价：";
			this.lbPriceLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label9
			// 
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label9.Location = new System.Drawing.Point(568, 197);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 16);
			this.label9.TabIndex = 395;
			this.label9.Text = "总 额：";
			this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cb_Type
			// 
			this.cb_Type.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			uiComboBoxItem17.FormatStyle.Alpha = 0;
			uiComboBoxItem17.Text = "采购单";
			uiComboBoxItem18.FormatStyle.Alpha = 0;
			uiComboBoxItem18.Text = "出库单";
			uiComboBoxItem19.FormatStyle.Alpha = 0;
			uiComboBoxItem19.Text = "内耗单";
			uiComboBoxItem20.FormatStyle.Alpha = 0;
			uiComboBoxItem20.Text = "调拨单";
			uiComboBoxItem21.FormatStyle.Alpha = 0;
			uiComboBoxItem21.Text = "客户退货单";
			uiComboBoxItem22.FormatStyle.Alpha = 0;
			uiComboBoxItem22.Text = "退货供应商单";
			this.cb_Type.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
																							uiComboBoxItem17,
																							uiComboBoxItem18,
																							uiComboBoxItem19,
																							uiComboBoxItem20,
																							uiComboBoxItem21,
																							uiComboBoxItem22});
			this.cb_Type.Location = new System.Drawing.Point(152, 55);
			this.cb_Type.Name = "cb_Type";
			this.cb_Type.SelectedIndex = 0;
			this.cb_Type.Size = new System.Drawing.Size(120, 21);
			this.cb_Type.TabIndex = 1;
			this.cb_Type.Text = "采购单";
			this.cb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.cb_Type.SelectedItemChanged += new System.EventHandler(this.cb_Type_SelectedItemChanged);
			// 
			// cb_PayType
			// 
			this.cb_PayType.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cb_PayType.Location = new System.Drawing.Point(592, 84);
			this.cb_PayType.Name = "cb_PayType";
			this.cb_PayType.Size = new System.Drawing.Size(104, 21);
			this.cb_PayType.TabIndex = 5;
			this.cb_PayType.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// label14
			// 
			this.label14.BackColor = System.Drawing.Color.Transparent;
			this.label14.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label14.Location = new System.Drawing.Point(64, 28);
			this.label14.Name = "label14";
			this.label14.Size = new System.Drawing.Size(88, 16);
			this.label14.TabIndex = 399;
			this.label14.Text = "单据号：";
			this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dt_Date
			// 
			this.dt_Date.BindableValue = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
			// 
			// dt_Date.DropDownCalendar
			// 
			this.dt_Date.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.dt_Date.DropDownCalendar.Name = "";
			this.dt_Date.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_Date.DropDownCalendar.TabIndex = 0;
			this.dt_Date.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dt_Date.Location = new System.Drawing.Point(560, 26);
			this.dt_Date.Name = "dt_Date";
			this.dt_Date.Size = new System.Drawing.Size(136, 21);
			this.dt_Date.TabIndex = 6;
			this.dt_Date.Value = new System.DateTime(2005, 7, 1, 0, 0, 0, 0);
			this.dt_Date.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			// 
			// cb_Stock
			// 
			this.cb_Stock.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cb_Stock.Location = new System.Drawing.Point(392, 84);
			this.cb_Stock.Name = "cb_Stock";
			this.cb_Stock.Size = new System.Drawing.Size(128, 21);
			this.cb_Stock.TabIndex = 4;
			this.cb_Stock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.cb_Stock.SelectedIndexChanged += new System.EventHandler(this.cb_Stock_SelectedIndexChanged);
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			gridEXLayout77.LayoutString = "<GridEXLayoutData><RootTable><Caption>ProductBillDetail</Caption><Columns Collec" +
				"tion=\"true\"><Column0 ID=\"产品编号\"><Caption>产品编号</Caption><DataMember>产品编号</DataMember><Key>产品编号</Key><Position" +
				">0</Position><Width>80</Width></Column0><Column1 ID=\"产品名称\"><Caption>产品名称</Capti" +
				"on><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>1</Position><Width>219</Width></" +
				"Column1><Column2 ID=\"规格\"><Caption>规格</Caption><DataMember>规格</DataMember><Key>规格</Key><Position>" +
				"2</Position></Column2><Column3 ID=\"单位\"><Caption>单位</Caption><DataMember>单位</DataMember><Key>单" +
				"位</Key><Position>3</Position></Column3><Column4 ID=\"数量\"><AggregateFunction>Sum</Aggre" +
				"gateFunction><Caption>数量</Caption><DataMember>数量</DataMember><Key>数量</Key><Position>4</Pos" +
				"ition><Width>51</Width></Column4><Column5 ID=\"单价\"><Caption>单价</Caption><DataMember>单价</D" +
				"ataMember><Key>单价</Key><Position>5</Position><Width>70</Width></Column5><Column6 ID=\"金" +
				"额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMe" +
				"mber><Key>金额</Key><Position>6</Position></Column6></Columns><GroupCondition ID=\"\" " +
				"/><Key>ProductBillDetail</Key></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEXLayout77;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
			this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridEX1.Location = new System.Drawing.Point(0, 0);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(826, 365);
			this.gridEX1.TabIndex = 419;
			this.gridEX1.TabStop = false;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_Unit
			// 
			this.tb_Unit.BackColor = System.Drawing.Color.Transparent;
			this.tb_Unit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb_Unit.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_Unit.Location = new System.Drawing.Point(616, 168);
			this.tb_Unit.Name = "tb_Unit";
			this.tb_Unit.Size = new System.Drawing.Size(80, 18);
			this.tb_Unit.TabIndex = 418;
			this.tb_Unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tb_Format
			// 
			this.tb_Format.BackColor = System.Drawing.Color.Transparent;
			this.tb_Format.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.tb_Format.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_Format.Location = new System.Drawing.Point(480, 168);
			this.tb_Format.Name = "tb_Format";
			this.tb_Format.Size = new System.Drawing.Size(80, 18);
			this.tb_Format.TabIndex = 416;
			this.tb_Format.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// tb_AllMoney
			// 
			this.tb_AllMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_AllMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_AllMoney.DecimalDigits = 2;
			this.tb_AllMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_AllMoney.Location = new System.Drawing.Point(616, 195);
			this.tb_AllMoney.Name = "tb_AllMoney";
			this.tb_AllMoney.ReadOnly = true;
			this.tb_AllMoney.Size = new System.Drawing.Size(80, 21);
			this.tb_AllMoney.TabIndex = 414;
			this.tb_AllMoney.Text = "0";
			this.tb_AllMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_AllMoney.Value = new decimal(new int[] {
															   0,
															   0,
															   0,
															   0});
			this.tb_AllMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_Price
			// 
			this.tb_Price.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Price.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Price.DecimalDigits = 2;
			this.tb_Price.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_Price.Location = new System.Drawing.Point(248, 195);
			this.tb_Price.Name = "tb_Price";
			this.tb_Price.Size = new System.Drawing.Size(64, 21);
			this.tb_Price.TabIndex = 9;
			this.tb_Price.Text = "0";
			this.tb_Price.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Price.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			this.tb_Price.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.tb_Price.TextChanged += new System.EventHandler(this.tb_Price_TextChanged);
			this.tb_Price.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Price_KeyDown);
			// 
			// tb_Times
			// 
			this.tb_Times.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Times.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Times.DecimalDigits = 2;
			this.tb_Times.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_Times.Location = new System.Drawing.Point(152, 195);
			this.tb_Times.Name = "tb_Times";
			this.tb_Times.Size = new System.Drawing.Size(48, 21);
			this.tb_Times.TabIndex = 8;
			this.tb_Times.Text = "1";
			this.tb_Times.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Times.Value = new decimal(new int[] {
															1,
															0,
															0,
															0});
			this.tb_Times.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.tb_Times.TextChanged += new System.EventHandler(this.tb_Times_TextChanged);
			this.tb_Times.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Times_KeyDown);
			// 
			// btn_Del
			// 
			this.btn_Del.Font = new System.Drawing.Font("宋体", 9F);
			this.btn_Del.Image = ((System.Drawing.Image)(resources.GetObject("btn_Del.Image")));
			this.btn_Del.Location = new System.Drawing.Point(206, 8);
			this.btn_Del.Name = "btn_Del";
			this.btn_Del.ShowFocusRectangle = false;
			this.btn_Del.Size = new System.Drawing.Size(96, 26);
			this.btn_Del.TabIndex = 1112;
			this.btn_Del.Text = "删 除(&D)";
			this.btn_Del.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Del.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// btn_Add
			// 
			this.btn_Add.Font = new System.Drawing.Font("宋体", 9F);
			this.btn_Add.Image = ((System.Drawing.Image)(resources.GetObject("btn_Add.Image")));
			this.btn_Add.Location = new System.Drawing.Point(72, 8);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.ShowFocusRectangle = false;
			this.btn_Add.Size = new System.Drawing.Size(96, 26);
			this.btn_Add.TabIndex = 1021;
			this.btn_Add.Text = "添 加(&A)";
			this.btn_Add.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// label3
			// 
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.Location = new System.Drawing.Point(472, 28);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(88, 16);
			this.label3.TabIndex = 419;
			this.label3.Text = "单据日期：";
			this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tb_Money
			// 
			this.tb_Money.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Money.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Money.DecimalDigits = 2;
			this.tb_Money.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_Money.Location = new System.Drawing.Point(480, 195);
			this.tb_Money.Name = "tb_Money";
			this.tb_Money.Size = new System.Drawing.Size(80, 21);
			this.tb_Money.TabIndex = 440;
			this.tb_Money.Text = "0";
			this.tb_Money.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Money.Value = new decimal(new int[] {
															0,
															0,
															0,
															0});
			this.tb_Money.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label5.Location = new System.Drawing.Point(432, 197);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 16);
			this.label5.TabIndex = 441;
			this.label5.Text = "金 额：";
			this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lb_Stock
			// 
			this.lb_Stock.BackColor = System.Drawing.Color.Transparent;
			this.lb_Stock.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.lb_Stock.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lb_Stock.Location = new System.Drawing.Point(360, 167);
			this.lb_Stock.Name = "lb_Stock";
			this.lb_Stock.Size = new System.Drawing.Size(64, 20);
			this.lb_Stock.TabIndex = 442;
			this.lb_Stock.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
			// 
			// printPrvDlg
			// 
			this.printPrvDlg.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.printPrvDlg.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.printPrvDlg.ClientSize = new System.Drawing.Size(400, 300);
			this.printPrvDlg.Document = this.printDoc;
			this.printPrvDlg.Enabled = true;
			this.printPrvDlg.Icon = ((System.Drawing.Icon)(resources.GetObject("printPrvDlg.Icon")));
			this.printPrvDlg.Location = new System.Drawing.Point(110, 110);
			this.printPrvDlg.MinimumSize = new System.Drawing.Size(375, 250);
			this.printPrvDlg.Name = "printPrvDlg";
			this.printPrvDlg.TransparencyKey = System.Drawing.Color.Empty;
			this.printPrvDlg.Visible = false;
			// 
			// printDoc
			// 
			this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
			// 
			// mcc_Supplier
			// 
			this.mcc_Supplier.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Supplier.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.mcc_Supplier.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			gridEXLayout78.LayoutString = @"<GridEXLayoutData><RootTable><Columns Collection=""true""><Column0 ID=""往来单位编号""><Caption>往来单位编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>往来单位编号</DataMember><Key>往来单位编号</Key><Position>0</Position><Width>30</Width></Column0><Column1 ID=""往来单位名称""><Caption>往来单位名称</Caption><DataMember>往来单位名称</DataMember><Key>往来单位名称</Key><Position>1</Position><Width>180</Width></Column1><Column2 ID=""地区""><Caption>地区</Caption><DataMember>地区</DataMember><Key>地区</Key><Position>2</Position><Visible>False</Visible></Column2></Columns><GroupCondition ID="""" /><Groups Collection=""true""><Group0 ID=""Group0""><ColIndex>2</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>往来单位名称</DisplayMember><ValueMember>往来单位名称</ValueMember></GridEXLayoutData>";
			this.mcc_Supplier.DesignTimeLayout = gridEXLayout78;
			this.mcc_Supplier.DisplayMember = "往来单位名称";
			this.mcc_Supplier.Location = new System.Drawing.Point(392, 56);
			this.mcc_Supplier.Name = "mcc_Supplier";
			this.mcc_Supplier.Size = new System.Drawing.Size(304, 21);
			this.mcc_Supplier.TabIndex = 459;
			this.mcc_Supplier.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_Supplier.ValueMember = "往来单位名称";
			this.mcc_Supplier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// mcc_Operator
			// 
			this.mcc_Operator.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Operator.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			uiGroupBox10_Layout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption" +
				">员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Co" +
				"lumn0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped" +
				">True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1" +
				"></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIn" +
				"dex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></Root" +
				"Table><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</Co" +
				"lumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVi" +
				"sible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><Valu" +
				"eMember>员工姓名</ValueMember></GridEXLayoutData>";
			this.mcc_Operator.DesignTimeLayout = uiGroupBox10_Layout;
			this.mcc_Operator.DisplayMember = "员工姓名";
			this.mcc_Operator.Location = new System.Drawing.Point(152, 84);
			this.mcc_Operator.Name = "mcc_Operator";
			this.mcc_Operator.Size = new System.Drawing.Size(120, 21);
			this.mcc_Operator.TabIndex = 460;
			this.mcc_Operator.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_Operator.ValueMember = "员工姓名";
			this.mcc_Operator.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_Discount
			// 
			this.tb_Discount.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Discount.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Discount.DecimalDigits = 3;
			this.tb_Discount.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_Discount.Location = new System.Drawing.Point(360, 195);
			this.tb_Discount.Name = "tb_Discount";
			this.tb_Discount.Size = new System.Drawing.Size(56, 21);
			this.tb_Discount.TabIndex = 462;
			this.tb_Discount.Text = "1";
			this.tb_Discount.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Discount.Value = new decimal(new int[] {
															   1,
															   0,
															   0,
															   0});
			this.tb_Discount.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.tb_Discount.TextChanged += new System.EventHandler(this.tb_Discount_TextChanged);
			this.tb_Discount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_Discount_KeyDown);
			// 
			// label10
			// 
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label10.Location = new System.Drawing.Point(312, 197);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 16);
			this.label10.TabIndex = 463;
			this.label10.Text = "折 扣：";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox1.Controls.Add(this.btnSave);
			this.uiGroupBox1.Controls.Add(this.btnNew);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Controls.Add(this.btn_Add);
			this.uiGroupBox1.Controls.Add(this.btn_Del);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 589);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(826, 48);
			this.uiGroupBox1.TabIndex = 465;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(474, 8);
			this.btnSave.Name = "btnSave";
			this.btnSave.ShowFocusRectangle = false;
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 170;
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnSave.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btnNew
			// 
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
			this.btnNew.Location = new System.Drawing.Point(340, 8);
			this.btnNew.Name = "btnNew";
			this.btnNew.ShowFocusRectangle = false;
			this.btnNew.Size = new System.Drawing.Size(96, 26);
			this.btnNew.TabIndex = 172;
			this.btnNew.Text = "验 收";
			this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnNew.Click += new System.EventHandler(this.btn_Test_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
			this.btnExit.Location = new System.Drawing.Point(608, 8);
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
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 224);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(826, 365);
			this.uiGroupBox2.TabIndex = 466;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox3.Controls.Add(this.tb_StockPrice);
			this.uiGroupBox3.Controls.Add(this.lb_BillNumber);
			this.uiGroupBox3.Controls.Add(this.cb_BarCode);
			this.uiGroupBox3.Controls.Add(this.tb_BarCode);
			this.uiGroupBox3.Controls.Add(this.label23);
			this.uiGroupBox3.Controls.Add(this.tb_ProductSelect);
			this.uiGroupBox3.Controls.Add(this.label18);
			this.uiGroupBox3.Controls.Add(this.label11);
			this.uiGroupBox3.Controls.Add(this.lb_Stock);
			this.uiGroupBox3.Controls.Add(this.label5);
			this.uiGroupBox3.Controls.Add(this.tb_Money);
			this.uiGroupBox3.Controls.Add(this.cb_Type);
			this.uiGroupBox3.Controls.Add(this.cb_PayType);
			this.uiGroupBox3.Controls.Add(this.tb_Times);
			this.uiGroupBox3.Controls.Add(this.tb_Price);
			this.uiGroupBox3.Controls.Add(this.tb_AllMoney);
			this.uiGroupBox3.Controls.Add(this.tb_Format);
			this.uiGroupBox3.Controls.Add(this.cb_Stock);
			this.uiGroupBox3.Controls.Add(this.label17);
			this.uiGroupBox3.Controls.Add(this.label3);
			this.uiGroupBox3.Controls.Add(this.label9);
			this.uiGroupBox3.Controls.Add(this.lbPriceLabel);
			this.uiGroupBox3.Controls.Add(this.label2);
			this.uiGroupBox3.Controls.Add(this.label1);
			this.uiGroupBox3.Controls.Add(this.label7);
			this.uiGroupBox3.Controls.Add(this.label6);
			this.uiGroupBox3.Controls.Add(this.label4);
			this.uiGroupBox3.Controls.Add(this.label104);
			this.uiGroupBox3.Controls.Add(this.tb_Memo);
			this.uiGroupBox3.Controls.Add(this.tb_Unit);
			this.uiGroupBox3.Controls.Add(this.label21);
			this.uiGroupBox3.Controls.Add(this.label20);
			this.uiGroupBox3.Controls.Add(this.label10);
			this.uiGroupBox3.Controls.Add(this.tb_Discount);
			this.uiGroupBox3.Controls.Add(this.mcc_Operator);
			this.uiGroupBox3.Controls.Add(this.mcc_Supplier);
			this.uiGroupBox3.Controls.Add(this.label14);
			this.uiGroupBox3.Controls.Add(this.dt_Date);
			this.uiGroupBox3.Controls.Add(this.cb_OutStock);
			this.uiGroupBox3.Controls.Add(this.mcc_Employee);
			this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(826, 224);
			this.uiGroupBox3.TabIndex = 1;
			this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// tb_StockPrice
			// 
			this.tb_StockPrice.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_StockPrice.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_StockPrice.DecimalDigits = 9;
			this.tb_StockPrice.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_StockPrice.Location = new System.Drawing.Point(360, 144);
			this.tb_StockPrice.Name = "tb_StockPrice";
			this.tb_StockPrice.Size = new System.Drawing.Size(64, 21);
			this.tb_StockPrice.TabIndex = 490;
			this.tb_StockPrice.Text = "0";
			this.tb_StockPrice.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_StockPrice.Value = new decimal(new int[] {
																 0,
																 0,
																 0,
																 0});
			this.tb_StockPrice.Visible = false;
			this.tb_StockPrice.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// lb_BillNumber
			// 
			this.lb_BillNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.lb_BillNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.lb_BillNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lb_BillNumber.Location = new System.Drawing.Point(152, 26);
			this.lb_BillNumber.MaxLength = 30;
			this.lb_BillNumber.Name = "lb_BillNumber";
			this.lb_BillNumber.Size = new System.Drawing.Size(312, 21);
			this.lb_BillNumber.TabIndex = 488;
			this.lb_BillNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.lb_BillNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.lb_BillNumber.Click += new System.EventHandler(this.lb_BillNumber_Click);
			this.lb_BillNumber.TextChanged += new System.EventHandler(this.lb_BillNumber_TextChanged);
			this.lb_BillNumber.Leave += new System.EventHandler(this.lb_BillNumber_Leave);
			// 
			// cb_BarCode
			// 
			this.cb_BarCode.Location = new System.Drawing.Point(280, 140);
			this.cb_BarCode.Name = "cb_BarCode";
			this.cb_BarCode.Size = new System.Drawing.Size(56, 23);
			this.cb_BarCode.TabIndex = 487;
			this.cb_BarCode.Text = "条码";
			this.cb_BarCode.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// tb_BarCode
			// 
			this.tb_BarCode.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_BarCode.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_BarCode.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_BarCode.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.tb_BarCode.Location = new System.Drawing.Point(152, 141);
			this.tb_BarCode.MaxLength = 30;
			this.tb_BarCode.Name = "tb_BarCode";
			this.tb_BarCode.Size = new System.Drawing.Size(120, 21);
			this.tb_BarCode.TabIndex = 1;
			this.tb_BarCode.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_BarCode.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.tb_BarCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_BarCode_KeyDown);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label23.Location = new System.Drawing.Point(72, 143);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(79, 17);
			this.label23.TabIndex = 485;
			this.label23.Text = "请输入编号：";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// tb_ProductSelect
			// 
			this.tb_ProductSelect.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_ProductSelect.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_ProductSelect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_ProductSelect.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.tb_ProductSelect.Location = new System.Drawing.Point(152, 167);
			this.tb_ProductSelect.MaxLength = 30;
			this.tb_ProductSelect.Name = "tb_ProductSelect";
			this.tb_ProductSelect.ReadOnly = true;
			this.tb_ProductSelect.Size = new System.Drawing.Size(160, 21);
			this.tb_ProductSelect.TabIndex = 484;
			this.tb_ProductSelect.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_ProductSelect.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.tb_ProductSelect.Click += new System.EventHandler(this.tb_ProductSelect_Click);
			this.tb_ProductSelect.KeyDown += new System.Windows.Forms.KeyEventHandler(this.tb_ProductSelect_KeyDown);
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label18.Location = new System.Drawing.Point(72, 169);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(79, 17);
			this.label18.TabIndex = 483;
			this.label18.Text = "请选择产品：";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label11
			// 
			this.label11.BackColor = System.Drawing.Color.Transparent;
			this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label11.Location = new System.Drawing.Point(312, 169);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(48, 16);
			this.label11.TabIndex = 465;
			this.label11.Text = "库 存：";
			this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cb_OutStock
			// 
			this.cb_OutStock.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cb_OutStock.Location = new System.Drawing.Point(392, 56);
			this.cb_OutStock.Name = "cb_OutStock";
			this.cb_OutStock.Size = new System.Drawing.Size(304, 21);
			this.cb_OutStock.TabIndex = 466;
			this.cb_OutStock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// mcc_Employee
			// 
			this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			uiGroupBox11_Layout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Caption" +
				">员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position></Co" +
				"lumn0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><HideWhenGrouped" +
				">True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>False</Visible></Column1" +
				"></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIn" +
				"dex>1</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></Root" +
				"Table><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</Co" +
				"lumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVi" +
				"sible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><Valu" +
				"eMember>员工姓名</ValueMember></GridEXLayoutData>";
			this.mcc_Employee.DesignTimeLayout = uiGroupBox11_Layout;
			this.mcc_Employee.DisplayMember = "员工姓名";
			this.mcc_Employee.Location = new System.Drawing.Point(392, 56);
			this.mcc_Employee.Name = "mcc_Employee";
			this.mcc_Employee.Size = new System.Drawing.Size(120, 21);
			this.mcc_Employee.TabIndex = 489;
			this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.mcc_Employee.ValueMember = "员工姓名";
			this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// fmProductBillRecord
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(826, 637);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox3);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmProductBillRecord";
			this.Text = "fmEmployeeLoan";
			this.Load += new System.EventHandler(this.fmProductBillRecord_Load);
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

		//转义单引号，用于拼接SQL语句与筛选条件
		private static string sqlEscape(string strValue)
		{
			// Doubles every single quote so the value fits inside a quoted SQL literal or
			// DataTable filter; for example a'b becomes a''b. Null passes through, and
			// concatenating null into a string adds nothing.
			if (strValue == null) return null;
			return strValue.Replace("'", "''");
		}

		private void fmProductBillRecord_Load(object sender, System.EventArgs e)
		{
			// Load runs after either constructor, so the data sources and the default stock set
			// here also apply to a bill opened through dataFill.
			this.Text = csBasicConfig.fmProductBillRecord_Text;
			//窗体载入日志
			ml.userEnter(csBasicConfig.fmProductBillRecord_Text);

			this.mcc_Employee.DataSource = csBasicConfig.dtEmployeeInfor;

			mcc_Operator.DataSource = csBasicConfig.dtEmployeeInfor;
			mcc_Operator.Text = csBasicConfig.strUserName;

			mcc_Supplier.DataSource = csBasicConfig.dtSupplierInfor;

			// The stock list is the dtOtherInfor rows whose 类别 is 仓库信息, shown by 名称.
			cb_Stock.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='仓库信息'");
			cb_Stock.DisplayMember = "名称";
			cb_Stock.Text = ml.sDefaultStock;
			// A user whose strUserStock is anything but 所有 is fixed to that one stock and cannot
			// change it.
			if (csBasicConfig.strUserStock != "所有")
			{
				cb_Stock.Text = csBasicConfig.strUserStock;
				cb_Stock.Enabled = false;
			}

			// The opposite-stock list holds every stock except the one now in cb_Stock;
			// cb_Stock_SelectedIndexChanged rebuilds it on each change.
			cb_OutStock.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='仓库信息' and 名称 <>'"+sqlEscape(cb_Stock.Text)+"'");
			cb_OutStock.DisplayMember = "名称";
			
			cb_PayType.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='支付方式'");
			cb_PayType.DisplayMember = "名称";
			
			createProductTable();
			// When ml.iUseBarCodeAsSelect is 1, Enter in tb_BarCode searches the 条码 column instead
			// of 产品编号.
			if (ml.iUseBarCodeAsSelect == 1) cb_BarCode.Checked = true;
		}
		private void createProductTable()
		{
			//创建临时产品信息表
			string[] arrColumn = {"产品名称","产品编号","单位","规格","数量","金额","单价","库存金额","销售金额"};

			// Adds only the columns the table lacks. In edit mode dtProductTable is already the
			// table loaded by dataFill, and adding a column name it already has would throw.
			foreach(String strItem in arrColumn) 
			{
				DataColumn autoID = new DataColumn();
				autoID.ColumnName = strItem;
				if (!dtProductTable.Columns.Contains(strItem)) dtProductTable.Columns.Add(autoID);
			}

			gridEX1.DataSource = dtProductTable;    
  
			//绑定源 
			myProductBind = this.BindingContext[dtProductTable]; 
			myProductBind.Position = 0; 
		}
		//初始刷新
		private void refresh()
		{
			// Resets the form for the next new bill. The stock box stays locked for users bound to
			// one stock, and the type and opposite-stock boxes, which dataFill disables, are
			// enabled again.
			cb_Stock.Enabled = (csBasicConfig.strUserStock == "所有");
			cb_OutStock.Enabled = true;
			cb_Type.Enabled = true;
			isNew = 1;//设置为新录入

			//日期显示为当天
			strBillNumber = "PB" + System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
			// The generated number is PB followed by 18 digits: year, month, day, hour, minute,
			// second and four digits of fractional seconds. Setting lb_BillNumber.Text also passes
			// through lb_BillNumber_TextChanged.
			lb_BillNumber.Text = strBillNumber;
			mcc_Operator.Text = csBasicConfig.strUserName;
			dt_Date.Value = System.DateTime.Now;
			strProductNumber = null;
			tb_ProductSelect.Text = "";

			// Clear removes rows but keeps the columns, so later adds still find 产品编号 and the
			// other fields.
			dtProductTable.Clear();

			cb_Type.SelectedIndex = 0;

			// Setting tb_Times and tb_Price fires their TextChanged handlers, so calcMoney
			// recomputes tb_Money too.
			tb_Times.Text = "1";
			tb_Price.Text ="0";
			tb_AllMoney.Text ="0";

			tb_Format.Text = "";
			tb_Money.Text = "0";
			lb_Stock.Text = "";
			tb_Unit.Text = "";
		}
		//显示已选行的数据
		private void dataFill(DataRow rbRow)
		{
			// Fills the header controls from a ProductBill row. The type and both stock boxes are
			// then disabled, so an opened bill keeps them.
			strBillNumber = rbRow["单据号"].ToString();
			lb_BillNumber.Text = strBillNumber;

			mcc_Operator.Text = rbRow["经办人"].ToString();

			dt_Date.Text = rbRow["日期"].ToString();
			cb_Type.Text = rbRow["单据类型"].ToString();
			cb_Stock.Enabled = false;
			cb_OutStock.Enabled = false;
			cb_Type.Enabled = false;

			
			// Shows whichever of cb_OutStock, mcc_Employee or mcc_Supplier belongs to the type,
			// since all three sit at the same spot. 往来单位 goes to the one shown, matching how
			// saveProductBill picks strComp.
			if (cb_Type.Text == "调拨单")
			{
				label4.Text = "对方仓库：";
				mcc_Supplier.Hide();
				cb_OutStock.Show();
				mcc_Employee.Hide();

				cb_OutStock.Text = rbRow["往来单位"].ToString();
			}
			else if (cb_Type.Text == "内耗单")
			{
				label4.Text = "领用人：";
				mcc_Employee.Show();
				cb_OutStock.Hide();
				mcc_Supplier.Hide();

				mcc_Employee.Text = rbRow["往来单位"].ToString();
			}
			else
			{
				label4.Text = "往来单位：";
				mcc_Supplier.Show();
				cb_OutStock.Hide();
				mcc_Employee.Hide();

				mcc_Supplier.Text = rbRow["往来单位"].ToString();
			}

			cb_Stock.Text = rbRow["存放仓库"].ToString();
			cb_PayType.Text = rbRow["支付方式"].ToString();

			tb_Memo.Text = rbRow["备注"].ToString();
			
			
			//从数据库取出产品信息进行显示
			string SQLText= "SELECT * FROM ProductBillDetail WHERE 单据号 ='"+sqlEscape(strBillNumber)+"'";
			// The detail rows replace dtProductTable as a new table, and allMoney recomputes the
			// total from their 金额.
			dtProductTable = dBo.ExecSQLQuery(SQLText);
			allMoney();
			// For the four types that take goods out of 存放仓库, each line's quantity is compared
			// with that stock's StockLeft quantity, and a missing StockLeft row counts as 0. The
			// first shortage shows a message, closes the form and stops the loop.
			if ((cb_Type.Text == "调拨单")||(cb_Type.Text == "内耗单")||(cb_Type.Text == "出库单")||(cb_Type.Text == "退货供应商单"))
			{
				for (int i = 0; i < dtProductTable.Rows.Count; i++) 
				{
					double iSum = 0;
					//取该产品的库存并显示
					SQLText = " SELECT 产品编号, 数量 From StockLeft ";
					SQLText = SQLText + " WHERE  仓库 ='";
					SQLText = SQLText + sqlEscape(rbRow["存放仓库"].ToString()) + "'";
					SQLText =  SQLText + " AND 产品编号 ='";
					SQLText =  SQLText + sqlEscape(dtProductTable.Rows[i]["产品编号"].ToString()) + "'";
					DataTable dtProductStock = dBo.ExecSQLQuery(SQLText);
					if (dtProductStock.Rows.Count>0) iSum = ml.stringToSingle(dtProductStock.Rows[0]["数量"].ToString());
					else iSum = 0;
					if (iSum<ml.stringToSingle(dtProductTable.Rows[i]["数量"].ToString()))
					{
						MyMessageBox msgBox = new MyMessageBox("单据验收","有产品库存不足，无法验收",1);
						msgBox.ShowDialog();
						this.Close();
						break;
					}
				}
			}
			// The grid and the currency manager are rebound because dtProductTable now refers to a
			// different table than the one createProductTable may have bound.
			gridEX1.SetDataBinding(dtProductTable, "");    
  
			//绑定源 
			myProductBind = this.BindingContext[dtProductTable, ""]; 
			myProductBind.Position = 0; 
		}
		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			addProduct();
		}
		/// <summary>
		/// 加入产品列表
		/// </summary>
		private void addProduct()
		{
			// Appends the picked product as a line. A product already in the list is left
			// unchanged and nothing is reported.
			if (strProductNumber == null)
			{
				MyMessageBox myMsg = new MyMessageBox("抱歉！请输入正确编码");
				myMsg.ShowDialog();
				tb_BarCode.Text = "";
				return;
			}
			// The stock check applies only when ml.iAutoSaleReduceStock is not 1 and the type
			// moves goods out. For example, tb_Times 5 against lb_Stock 3 stops with a message and
			// returns focus to tb_Times.
			if (ml.iAutoSaleReduceStock!=1) if ((cb_Type.Text == "出库单")||(cb_Type.Text == "内耗单")||(cb_Type.Text == "调拨单")||(cb_Type.Text == "退货供应商单"))
			{
				if (Convert.ToDouble(tb_Times.Text) > Convert.ToDouble(lb_Stock.Text))
				{
					MyMessageBox msgBox = new MyMessageBox("抱歉！产品库存不足，请修改数量");
					msgBox.ShowDialog();
					tb_Times.Focus();
					return;
				}
			}
			// Empty fields fall back to price 0 and quantity 1 before the line is built.
			if (tb_Price.Text == "") tb_Price.Text = "0";
			if (tb_Times.Text == "") tb_Times.Text = "1";

			// The code is escaped because DataTable.Select filters use the same quoted-literal
			// syntax as SQL.
			DataRow[]  drProductSelect = dtProductTable.Select("产品编号 ='"+sqlEscape(strProductNumber)+"'");	
			if (drProductSelect.Length < 1)
			{
				DataRow dr = dtProductTable.NewRow();

				dr["产品编号"] = strProductNumber;
				dr["产品名称"] = strProductName;
				dr["单位"] = tb_Unit.Text;
				dr["规格"] = tb_Format.Text;
				dr["数量"] = tb_Times.Text;
				dr["单价"] = tb_Price.Text;
				// 库存金额 is quantity times the stock unit price set by dispStock, and 销售金额 is
				// quantity times 销售价, both rounded to 8 decimals. With quantity 3, stock price 2.5
				// and 销售价 4, they are 7.5 and 12.
				dr["库存金额"] = System.Math.Round(ml.stringToSingle(tb_Times.Text)*ml.stringToSingle(tb_StockPrice.Text),8);
				dr["销售金额"] = System.Math.Round(ml.stringToSingle(tb_Times.Text) * ml.stringToSingle(strProductPrice),8);
				// 金额 is copied from tb_Money, which calcMoney keeps at quantity times tb_Price.
				dr["金额"] = tb_Money.Text;

				dtProductTable.Rows.Add(dr);

				// The total is recomputed, then focus returns to tb_BarCode for the next product.
				allMoney();
				tb_BarCode.Focus();
			}
		}
		//计算总金额
		private void allMoney()
		{
			// Recomputes the total from scratch over all lines instead of adjusting it, so it
			// stays right after adds, deletes and loads. An empty list gives 0.
			fAllMoney = 0;
			for (int i = 0; i < dtProductTable.Rows.Count; i++)
			{
				fAllMoney += ml.stringToSingle(dtProductTable.Rows[i]["金额"].ToString());
			}
			tb_AllMoney.Text = fAllMoney.ToString();
		}
		//删除
		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Position is -1 when no row is current, and then nothing is removed.
			if (myProductBind.Position > -1)
			{
				dtProductTable.Rows.Remove(dtProductTable.Rows[myProductBind.Position]);
				allMoney();
			}
		}
		//验证输入
		private int dataValidate()
		{
			// Returns 1 when the bill may be saved. Otherwise it shows the first problem, focuses
			// a control and returns 0. The checks run in order: at least one line, a non-empty
			// bill number, a 往来单位 for types other than 调拨单 and 内耗单, and an opposite stock for 调拨单.
			if (dtProductTable.Rows.Count<1)
			{
				MyMessageBox myMsg = new MyMessageBox("没有添加所选择产品！");
				myMsg.ShowDialog();
				tb_BarCode.Focus();
				return 0;
			}
			if (strBillNumber == "")
			{
				MyMessageBox myMsg = new MyMessageBox("单据号不能为空！");
				myMsg.ShowDialog();
				lb_BillNumber.Focus();
				return 0;
			}
			// 内耗单 takes its counterpart from mcc_Employee, which is not checked here.
			if ((cb_Type.Text != "调拨单")&&(cb_Type.Text != "内耗单")&&(mcc_Supplier.Text == ""))
			{
				MyMessageBox myMsg = new MyMessageBox("往来单位不能为空！");
				myMsg.ShowDialog();
				mcc_Supplier.Focus();
				return 0;
			}
			if ((cb_OutStock.Text == "")&&(cb_Type.Text == "调拨单"))
			{
				MyMessageBox myMsg = new MyMessageBox("对方仓库不能为空！");
				myMsg.ShowDialog();
				mcc_Supplier.Focus();
				return 0;
			}
			return 1;
		}
		//保存
		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// Only a successful save reaches the prompt. Answer 1 starts a new bill through
			// refresh; any other answer logs the exit and closes.
			if (dataValidate() == 1)
			{
				if (!saveProductBill()) return;

				MyMessageBox myMsg = new MyMessageBox("单据录入","单据已保存，是否继续输入？",1);
				myMsg.ShowDialog();
				if (myMsg.result == 1) refresh();
				else
				{
					//退出窗体日志
					ml.userOut(csBasicConfig.fmProductBillRecord_Text);

					this.Close();
				}
			}
		}
		//保存订单及明细
		private bool saveProductBill()
		{
			// Builds every statement for the bill first and passes the whole list to one
			// dBo.TransExecute call, whose return of 1 alone counts as success.
			string SQLText = null;
			string strType = cb_Type.Text;
			string strComp;
			// The counterpart saved as 往来单位 comes from whichever control the type shows.
			if (cb_Type.Text == "调拨单")
				strComp = cb_OutStock.Text;
			else if (cb_Type.Text == "内耗单")
				strComp = mcc_Employee.Text;
			else
				strComp = mcc_Supplier.Text;

			string strOperator = mcc_Operator.Text;
			string strStock = cb_Stock.Text;
			string strState = "保存";
			string strPayType = cb_PayType.Text;

			ArrayList arrList = new ArrayList();
			// A new bill inserts its header. An existing one updates the header and deletes all
			// its detail rows, which the loop below inserts again from dtProductTable, so the
			// current lines replace the stored ones entirely.
			if (isNew == 1)
			{
				SQLText = " INSERT INTO ProductBill ( 单据号, 单据类型, 往来单位, 经办人, 存放仓库, 日期, 状态, 支付方式, 总金额, 备注) VALUES\t( '"; 
				SQLText = SQLText + sqlEscape(strBillNumber) + "','";
				SQLText =  SQLText + sqlEscape(strType) + "','";
				SQLText =  SQLText + sqlEscape(strComp) + "','";
				SQLText =  SQLText + sqlEscape(strOperator) + "','";
				SQLText =  SQLText + sqlEscape(strStock) + "','";
				// The date is written as yyyy-MM-dd HH:mm:ss text, and fAllMoney is concatenated
				// with the default double formatting.
				SQLText =  SQLText + dt_Date.Value.ToString("yyyy-MM-dd HH:mm:ss") + "','";
				SQLText =  SQLText + strState + "','";
				SQLText =  SQLText + sqlEscape(strPayType) + "',";
				SQLText =  SQLText + fAllMoney + ",'";
				SQLText =  SQLText + sqlEscape(tb_Memo.Text) + "')";
				arrList.Add(SQLText);
			}
			else
			{
				SQLText = " UPDATE ProductBill SET 单据类型 ='";
				SQLText =  SQLText + sqlEscape(strType) + "' , 往来单位 ='" + sqlEscape(strComp);
				SQLText =  SQLText + "', 经办人 ='" + sqlEscape(strOperator);
				SQLText =  SQLText + "', 存放仓库 ='" + sqlEscape(strStock);
				SQLText =  SQLText + "', 日期 ='" + dt_Date.Value.ToString("yyyy-MM-dd HH:mm:ss");
				SQLText =  SQLText + "', 状态 ='" + strState;
				SQLText =  SQLText + "', 支付方式 ='" + sqlEscape(strPayType);
				SQLText =  SQLText + "', 总金额 =" + fAllMoney;
				SQLText =  SQLText + ", 备注 ='" + sqlEscape(tb_Memo.Text);
				SQLText =  SQLText + "' WHERE 单据号 = '" + sqlEscape(strBillNumber)  + "'";
				arrList.Add(SQLText);

				SQLText = " DELETE FROM ProductBillDetail WHERE 单据号 ='"+sqlEscape(strBillNumber)+"'";
				arrList.Add(SQLText);
			}

			for (int i = 0; i< dtProductTable.Rows.Count; i++)
			{
				SQLText = " INSERT INTO ProductBillDetail ( 单据号, 产品编号, 产品名称, 规格, 单位, 数量, 单价, 金额, 销售金额, 库存金额) VALUES\t( '"; 
				SQLText = SQLText + sqlEscape(strBillNumber) + "','";
				SQLText =  SQLText + sqlEscape(dtProductTable.Rows[i]["产品编号"].ToString()) + "','";
				SQLText =  SQLText + sqlEscape(dtProductTable.Rows[i]["产品名称"].ToString())+ "','";
				SQLText =  SQLText + sqlEscape(dtProductTable.Rows[i]["规格"].ToString())+ "','";
				SQLText =  SQLText + sqlEscape(dtProductTable.Rows[i]["单位"].ToString())+ "',";
				// 数量, 单价, 金额, 销售金额 and 库存金额 go in unquoted, as the text the table holds.
				SQLText =  SQLText + dtProductTable.Rows[i]["数量"].ToString()+ ",";
				SQLText =  SQLText + dtProductTable.Rows[i]["单价"].ToString()+ ",";
				SQLText =  SQLText + dtProductTable.Rows[i]["金额"].ToString()+ ",";
				SQLText =  SQLText + dtProductTable.Rows[i]["销售金额"].ToString()+ ",";
				SQLText =  SQLText + dtProductTable.Rows[i]["库存金额"].ToString()+ ")";
				arrList.Add(SQLText);
			}
			if (dBo.TransExecute(arrList)==1)
			{
				// isNew becomes 0, so a later save, such as the one 验收 performs, updates this bill
				// instead of inserting it again.
				isNew = 0;
				MyMessageBox myMsg = new MyMessageBox("单据打印","是否打印单据？",1);
				myMsg.ShowDialog();
				if (myMsg.result == 1)
				{
					// Printing is handed to fmProductBillPrint with the bill number and type.
					fmProductBillPrint find = new fmProductBillPrint(strBillNumber, cb_Type.Text);
					find.ShowDialog();
				}

				return true;
			}
			else return false;
		}
		/// <summary>
		/// Acceptance: saves the bill, runs the stock routine for its type, and sets 状态 to 验收 only
		/// when that routine returns 1.
		/// </summary>
		private void btn_Test_Click(object sender, System.EventArgs e)
		{
			// Without csBasicConfig.isAuthor, acceptance is refused once ml.getDataCount for
			// ProductBill exceeds csBasicConfig.iMaxProduct.
			if (!csBasicConfig.isAuthor&&( ml.getDataCount("ProductBill")>csBasicConfig.iMaxProduct) )
			{
				ml.ShowTaskbarNotifier();
				return;
			}

			if (dataValidate() == 1)
			{
				if (saveProductBill())
				{
					// i stays 0 for a type text matching none of the six, so such a bill is saved
					// but not accepted. 出库单 and 内耗单 share billSale.
					int i = 0;
					if (cb_Type.Text == "采购单")
						i = billBuy();
					if (cb_Type.Text == "出库单")
						i = billSale();
					if (cb_Type.Text == "调拨单")
						i = billSend();
					if (cb_Type.Text == "内耗单")
						i = billSale();
					if (cb_Type.Text == "客户退货单")
						i = billCancelCustomer();
					if (cb_Type.Text == "退货供应商单")
						i = billCancelSupplier();

					if (i == 1)
					{
						// This update runs as its own statement after the stock routine, outside
						// the save batch.
						string SQLText = " UPDATE ProductBill SET 状态 = '";
						SQLText =  SQLText + "验收' WHERE 单据号 = '" + sqlEscape(strBillNumber) + "'";
						dBo.ExecSQLNonQuery(SQLText);

						MyMessageBox myMsg = new MyMessageBox("单据录入","单据已验收，是否继续输入？",1);
						myMsg.ShowDialog();
						if (myMsg.result == 1) refresh();
						else
						{
							//退出窗体日志
							ml.userOut(csBasicConfig.fmProductBillRecord_Text);

							this.Close();
						}
					}
				}
			}
		}
		/// <summary>
		/// 采购单
		/// </summary>
		private int billBuy()
		{
			// With pay type 预付款, a PaySupplierFare row records fAllMoney under 采购 and 0 under 付款,
			// with the bill number as 备注. That row is written before the stock call, and the stock
			// call's result is what the method returns.
			string SQLText=null;
			//当付款方式为预付款时处理往来单位帐户
			if (cb_PayType.Text == "预付款")
			{
				SQLText = " INSERT INTO PaySupplierFare ( 往来单位名称, 采购, 付款, 经办人, 日期, 备注) VALUES ( '"; 
				SQLText = SQLText+sqlEscape(mcc_Supplier.Text)+"',";
				SQLText = SQLText+fAllMoney.ToString()+",";
				SQLText = SQLText+"0,'";
				SQLText = SQLText+sqlEscape(mcc_Operator.Text)+"','";
				// The ledger date uses ToShortDateString, so its text follows the current culture,
				// unlike the fixed format in saveProductBill.
				SQLText = SQLText+dt_Date.Value.ToShortDateString()+"','";
				SQLText = SQLText+sqlEscape(strBillNumber)+"')";

				dBo.ExecSQLNonQuery(SQLText);
			}
			// The value of ml.GetInStock for the lines and cb_Stock, with true as last argument,
			// is returned as is; btn_Test_Click treats 1 as success.
			return ml.GetInStock(dtProductTable, cb_Stock.Text, true);
		}
		/// <summary>
		/// 销售出库单
		/// </summary>
		private int billSale()
		{
			// Writes the same ledger row as billBuy, but for pay type 预收款, then returns
			// ml.GetOutStock for the lines and cb_Stock.
			string SQLText=null;
			//当付款方式为预收款时处理往来单位帐户
			if (cb_PayType.Text == "预收款")
			{
				SQLText = " INSERT INTO PaySupplierFare ( 往来单位名称, 采购, 付款, 经办人, 日期, 备注) VALUES ( '"; 
				SQLText = SQLText+sqlEscape(mcc_Supplier.Text)+"',";
				SQLText = SQLText+fAllMoney.ToString()+",";
				SQLText = SQLText+"0,'";
				SQLText = SQLText+sqlEscape(mcc_Operator.Text)+"','";
				SQLText = SQLText+dt_Date.Value.ToShortDateString()+"','";
				SQLText = SQLText+sqlEscape(strBillNumber)+"')";

				dBo.ExecSQLNonQuery(SQLText);
			}
			return ml.GetOutStock(dtProductTable, cb_Stock.Text);
		}
		/// <summary>
		/// 调拨单
		/// </summary>
		private int billSend()
		{
			// A transfer. ml.GetOutStock runs on cb_Stock first, and only when it returns 1 do the
			// lines go to ml.GetInStock for cb_OutStock; any other result returns 0 before that
			// step.
			if (ml.GetOutStock(dtProductTable, cb_Stock.Text) != 1) return 0;

			// The copy carries stock cost without touching the bill's own lines. 单价 becomes 库存金额
			// divided by 数量, rounded to 8 decimals, and 金额 becomes 库存金额; for example, 库存金额 30 over
			// 数量 4 gives 单价 7.5 and 金额 30.
			DataTable dtTemp = dtProductTable.Copy();

			for (int i = 0; i < dtTemp.Rows.Count; i++)
			{
				dtTemp.Rows[i]["单价"] = System.Math.Round(ml.stringToSingle(dtProductTable.Rows[i]["库存金额"].ToString()) /
					ml.stringToSingle(dtProductTable.Rows[i]["数量"].ToString()), 8).ToString();
				dtTemp.Rows[i]["金额"] = dtProductTable.Rows[i]["库存金额"].ToString();
			}
			return ml.GetInStock(dtTemp, cb_OutStock.Text, true);
		}
		/// <summary>
		/// Customer return. With 预收款 the ledger row holds the negated total, such as -120 for a
		/// bill of 120, then ml.GetInStock runs for cb_Stock with false as last argument.
		/// </summary>
		private int billCancelCustomer()
		{
			string SQLText=null;
			//当付款方式为预收款时处理往来单位帐户
			if (cb_PayType.Text == "预收款")
			{
				SQLText = " INSERT INTO PaySupplierFare ( 往来单位名称, 采购, 付款, 经办人, 日期, 备注) VALUES ( '"; 
				SQLText = SQLText+sqlEscape(mcc_Supplier.Text)+"',";
				SQLText = SQLText+(0 - fAllMoney)+",";
				SQLText = SQLText+0+",'";
				SQLText = SQLText+sqlEscape(mcc_Operator.Text)+"','";
				SQLText = SQLText+dt_Date.Value.ToShortDateString()+"','";
				SQLText = SQLText+sqlEscape(strBillNumber)+"')";

				dBo.ExecSQLNonQuery(SQLText);
			}
			return ml.GetInStock(dtProductTable, cb_Stock.Text, false);
		}
		/// <summary>
		/// Return to supplier. With 预付款 the ledger row holds the negated total, then ml.GetOutStock
		/// runs for cb_Stock.
		/// </summary>
		private int billCancelSupplier()
		{
			string SQLText=null;
			//当付款方式为预付款时处理往来单位帐户
			if (cb_PayType.Text == "预付款")
			{
				SQLText = " INSERT INTO PaySupplierFare ( 往来单位名称, 采购, 付款, 经办人, 日期, 备注) VALUES ( '"; 
				SQLText = SQLText+sqlEscape(mcc_Supplier.Text)+"',";
				SQLText = SQLText+(0 - fAllMoney)+",";
				SQLText = SQLText+0+",'";
				SQLText = SQLText+sqlEscape(mcc_Operator.Text)+"','";
				SQLText = SQLText+dt_Date.Value.ToShortDateString()+"','";
				SQLText = SQLText+sqlEscape(strBillNumber)+"')";

				dBo.ExecSQLNonQuery(SQLText);
			}
			return ml.GetOutStock(dtProductTable, cb_Stock.Text);
		}
		//退出
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			//退出窗体日志
			ml.userOut(csBasicConfig.fmProductBillRecord_Text);

			// Logs the exit before closing, as the save and accept paths do when the user declines
			// to continue.
			this.Close();
		}
		private void calcMoney()
		{
			double dTimes;
			if (tb_Times.Text == "") dTimes = 0;
			else dTimes = Convert.ToDouble(tb_Times.Text);

			double dPrice;
			if (tb_Price.Text == "")	dPrice = 0;
			else dPrice = Convert.ToDouble(tb_Price.Text);

			tb_Money.Text = (dTimes * dPrice).ToString();
		}
		/// <summary>
		/// Sets tb_Price to discount times the picked product's 销售价, with an empty discount
		/// counting as 0. Discount 0.9 and 销售价 20 give 18, and that change in turn reruns calcMoney
		/// through tb_Price_TextChanged.
		/// </summary>
		private void calcPrice()
		{
			double iPrice;
			double dDiscount;
			if (tb_Discount.Text == "") dDiscount = 0;
			else dDiscount = Convert.ToDouble(tb_Discount.Text);

			if (strProductPrice == "") iPrice = 0;
			else iPrice = Convert.ToDouble(strProductPrice);
		
			tb_Price.Text = (dDiscount * iPrice).ToString();
		}

		private void tb_Discount_TextChanged(object sender, System.EventArgs e)
		{
			calcPrice();
		}

		private void tb_Times_TextChanged(object sender, System.EventArgs e)
		{
			calcMoney();
		}

		private void tb_Price_TextChanged(object sender, System.EventArgs e)
		{
			calcMoney();
		}
		//打印单据
		private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			// Draws the whole bill on one page: a title, a row of column headings, one row 23
			// units high per line, and two rows of totals. 出库单 uses a narrower 8pt layout from x 8
			// to 400; every other type uses a 9pt layout from x 10 to 750.
			int iAllProduct=0;
			// This local fAllMoney hides the field, so the printed total is summed here from 金额
			// and the field is left as it is.
			float fAllMoney=0.0f;
			//计算数量总计
			for (int i = 0; i < dtProductTable.Rows.Count; i++)
			{
				iAllProduct += int.Parse(dtProductTable.Rows[i]["数量"].ToString());
				fAllMoney += float.Parse(dtProductTable.Rows[i]["金额"].ToString());
			}
			//***出入库单
			if (cb_Type.Text != "出库单")
			{// 打印区域开始 -
				string strText=null;

				System.Drawing.Font fntTitle = new Font("宋体, 15pt, style=Bold",15);
				System.Drawing.Font fntInfor = new Font("宋体, 9pt,  style=Bold",9);
				int txtHeight=23;
				int iRow = 1;
				Pen final,common;
				final =new Pen(Brushes.Black,2);
				common=new Pen(Brushes.Black,1);

				// The heading row spans y 181 to 204, with the thick pen marking its top and outer
				// edges.
				e.Graphics.DrawLine(final, new Point(10,181),new Point(750,181));
				strText = ml.GetCompanyName() + "－" + cb_Type.Text;
				e.Graphics.DrawString(strText, fntTitle, Brushes.Black,250,80); 

				strText = "单号：" + strBillNumber;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,550,140); 
				strText = "仓库名称：" + cb_Stock.Text ;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,10,160); 
				strText = "开单日期：" + dt_Date.Value.ToString("yyyy-MM-dd") ;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,550,160);

				e.Graphics.DrawLine(final, new Point(10,181),new Point(10, 204));
				strText= setText("产品编号",40);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 10, 184);

				e.Graphics.DrawLine(common, new Point(90,181),new Point(90, 204));
				strText= setText("产品名称",90);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 90, 184);

				e.Graphics.DrawLine(common, new Point(300,181),new Point(300, 204));
				strText = setText("单位",26);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 300, 184);

				e.Graphics.DrawLine(common, new Point(370,181),new Point(370, 204));
				strText = setText("规格",26);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 370, 184);

				e.Graphics.DrawLine(common, new Point(440,181),new Point(440, 204));
				strText = setText("数量",26);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 440, 184);

				e.Graphics.DrawLine(common, new Point(510,181),new Point(510, 204));
				strText = setText("单价",26);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 510, 184);

				e.Graphics.DrawLine(common, new Point(580,182),new Point(580, 204));
				strText = setText("金额",52);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 580, 184);

				e.Graphics.DrawLine(final, new Point(750,181),new Point(750, 204));
				//显示商品记录
				for(int i=0;i<dtProductTable.Rows.Count;i++)
				{
					// Line i is drawn between y 181+23*(i+1) and 204+23*(i+1), so the first line's
					// cells span 204 to 227 with text at 208.
					e.Graphics.DrawLine(common, new Point(10,181+txtHeight*(i+1)),new Point(750,181+txtHeight*(i+1)));

					e.Graphics.DrawLine(final, new Point(10,181+txtHeight*(i+1)),new Point(10, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["产品编号"].ToString(),40);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,10,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(90,181+txtHeight*(i+1)),new Point(90, 204+txtHeight*(i+1)));
					strText= setText(dtProductTable.Rows[i]["产品名称"].ToString(),90);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,90,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(300,181+txtHeight*(i+1)),new Point(300, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["单位"].ToString(),26);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,300,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(370,181+txtHeight*(i+1)),new Point(370, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["规格"].ToString(),26);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,370,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(440,181+txtHeight*(i+1)),new Point(440, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["数量"].ToString(),26);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,440,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(510,181+txtHeight*(i+1)),new Point(510, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["单价"].ToString(),26);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,510,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(580,181+txtHeight*(i+1)),new Point(580, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["金额"].ToString(),52);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,580,185+txtHeight*(i+1));

					e.Graphics.DrawLine(final, new Point(750,181+txtHeight*(i+1)),new Point(750, 204+txtHeight*(i+1)));
					iRow++;
				}
				//显示打印总计
				e.Graphics.DrawLine(final, new Point(10,181+txtHeight*iRow),new Point(750,181+txtHeight*iRow));
				// iRow starts at 1 and gains one per line, so the totals row sits just below the
				// last line. With 2 lines its rule is at y 250 and its text at 255, and the
				// counterpart and operator row follows 23 lower.
				strText = "数量总计：" + iAllProduct.ToString() ;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,8,186+txtHeight*iRow); 

				strText = "金额总计：" + fAllMoney.ToString() ;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,150,186+txtHeight*iRow); 
				iRow++;
				strText = "往来单位名称：" + mcc_Supplier.Text;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 10, 186+txtHeight*iRow);

				strText = "经办人：" + mcc_Operator.Text;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 550, 186+txtHeight*iRow);
                // 打印区域结束} - 
			}
			//***出库单
			else
			{// 打印区域开始 -
				string strText=null;

				System.Drawing.Font fntTitle = new Font("宋体, 15pt, style=Bold",15);
				System.Drawing.Font fntInfor = new Font("宋体, 8pt,  style=Bold",8);
				int txtHeight=23;
				int iRow = 1;
				Pen final,common;
				final =new Pen(Brushes.Black,2);
				common=new Pen(Brushes.Black,1);

				// The same table, scaled to the narrower width, with 货号 as the first heading and
				// product names padded to 10 instead of 30.
				e.Graphics.DrawLine(final, new Point(8,181),new Point(400,181));
				strText = ml.GetCompanyName() + "－" + cb_Type.Text;
				e.Graphics.DrawString(strText, fntTitle, Brushes.Black,50,80); 

				strText = "单号：" + strBillNumber;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,230,140); 
				strText = "仓库名称：" + cb_Stock.Text ;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,8,160); 
				strText = "开单日期：" + dt_Date.Value.ToString("yyyy-MM-dd") ;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,230,160); 

				e.Graphics.DrawLine(final, new Point(8,181),new Point(8, 204));
				strText= setText("货号",40);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 8, 184);

				e.Graphics.DrawLine(common, new Point(80,181),new Point(80, 204));
				strText= setText("产品名称",30);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 80, 184);

				e.Graphics.DrawLine(common, new Point(190,181),new Point(190, 204));
				strText = setText("单位",23);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 190, 184);

				e.Graphics.DrawLine(common, new Point(230,181),new Point(230, 204));
				strText = setText("规格",23);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 230, 184);

				e.Graphics.DrawLine(common, new Point(270,181),new Point(270, 204));
				strText = setText("数量",18);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 270, 184);

				e.Graphics.DrawLine(common, new Point(310,181),new Point(310, 204));
				strText = setText("单价",23);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 310, 184);

				e.Graphics.DrawLine(common, new Point(350,182),new Point(350, 204));
				strText = setText("金额",35);
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 350, 184);

				e.Graphics.DrawLine(final, new Point(400,181),new Point(400, 204));
				//显示商品记录
				for(int i=0;i<dtProductTable.Rows.Count;i++)
				{
					e.Graphics.DrawLine(common, new Point(8,181+txtHeight*(i+1)),new Point(400,181+txtHeight*(i+1)));

					e.Graphics.DrawLine(final, new Point(8,181+txtHeight*(i+1)),new Point(8, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["产品编号"].ToString(),40);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,8,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(80,181+txtHeight*(i+1)),new Point(80, 204+txtHeight*(i+1)));
					strText= setText(dtProductTable.Rows[i]["产品名称"].ToString(),10);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,80,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(190,181+txtHeight*(i+1)),new Point(190, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["单位"].ToString(),23);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,190,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(230,181+txtHeight*(i+1)),new Point(230, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["规格"].ToString(),23);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,230,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(270,181+txtHeight*(i+1)),new Point(270, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["数量"].ToString(),18);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,270,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(310,181+txtHeight*(i+1)),new Point(310, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["单价"].ToString(),23);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,310,185+txtHeight*(i+1));

					e.Graphics.DrawLine(common, new Point(350,181+txtHeight*(i+1)),new Point(350, 204+txtHeight*(i+1)));
					strText = setText(dtProductTable.Rows[i]["金额"].ToString(),35);
					e.Graphics.DrawString(strText, fntInfor, Brushes.Black,350,185+txtHeight*(i+1));

					e.Graphics.DrawLine(final, new Point(400,181+txtHeight*(i+1)),new Point(400, 204+txtHeight*(i+1)));
					iRow++;
				}
				//显示打印总计
				e.Graphics.DrawLine(final, new Point(8,181+txtHeight*iRow),new Point(400,181+txtHeight*iRow));
				strText = "数量总计：" + iAllProduct.ToString() ;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,8,186+txtHeight*iRow); 
                
				strText = "金额总计：" + fAllMoney.ToString() ;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black,150,186+txtHeight*iRow); 
				iRow++;
				strText = "经办人：" + mcc_Operator.Text;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 290, 186+txtHeight*iRow);
				strText = "往来单位名称：" + mcc_Supplier.Text;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 8, 186+txtHeight*iRow);
				strText = "经办人：" + mcc_Operator.Text;
				e.Graphics.DrawString(strText, fntInfor, Brushes.Black, 290, 186+txtHeight*iRow);
                // 打印区域结束} - 
			}
		}
		/// <summary>
		/// Pads a string shorter than len with spaces added alternately at the end and the front.
		/// The bound, len minus twice the current length, is recomputed on every pass as the string
		/// grows, so 数量 with len 26 gets 8 spaces, 4 on each side, for length 10. A string whose
		/// doubled length reaches len is returned unchanged.
		/// </summary>
		private string setText(string strText,int len)
		{
			if (strText.Length < len)
			{
				for (int i = 0; i<len-strText.Length*2; i++)
					if (i%2 == 0) strText = strText + " ";
					else strText = " " + strText;
			}
			return strText;
		}

		/// <summary>
		/// Enter looks up csBasicConfig.dtProductInfor by 条码 when cb_BarCode is checked, otherwise
		/// by 产品编号, using the text as typed. Blank text does nothing; a match picks the first row
		/// and moves to tb_Times, and no match opens the selection dialog instead.
		/// </summary>
		private void tb_BarCode_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				if (tb_BarCode.Text.Trim().Length < 1) return;
				DataRow[] dr=null;
				if (cb_BarCode.Checked)
					dr = csBasicConfig.dtProductInfor.Select("条码 ='"+sqlEscape(tb_BarCode.Text)+"'");
				else
					dr = csBasicConfig.dtProductInfor.Select("产品编号 ='"+sqlEscape(tb_BarCode.Text)+"'");

				if (dr.Length>0)
				{
					tb_BarCode.Text = "";
					SelectProductRow(dr[0]);
					tb_Times.Focus();
				}
				else
					tb_ProductSelect_Click(null,null);
			}
		}
		private void tb_ProductSelect_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				tb_Times.Focus();
		}
		//选择产品编辑窗口
		private void tb_ProductSelect_Click(object sender, System.EventArgs e)
		{
			// A new fmProductItemSelect is created on each click, and SelectProductRow is attached
			// to its eventSendItemInfor before the modal ShowDialog, so the rows it sends set the
			// picked product.
			fmProductItemSelect fmSelect = new fmProductItemSelect();
			fmSelect.eventSendItemInfor+=new elvetra.fmProductItemSelect.SendItemInfor(SelectProductRow);
			fmSelect.ShowDialog(this);
		}
		//选择产品
		private void SelectProductRow(DataRow drItem)
		{
			// A row fills the product fields and sets tb_Price to 销售价 without applying
			// tb_Discount, then dispStock shows its stock. Null clears the code, name, price,
			// format and unit, so addProduct refuses to add.
			if (drItem!=null)
			{
				strProductNumber = drItem["产品编号"].ToString();
				strProductName = drItem["产品名称"].ToString();
				strProductPrice = drItem["销售价"].ToString();
				tb_ProductSelect.Text = strProductName;
				tb_Price.Text = drItem["销售价"].ToString();
				tb_Format.Text = drItem["规格"].ToString();
				tb_Unit.Text = drItem["单位"].ToString();

				//取该产品的库存并显示
				dispStock();
			}
			else
			{
				strProductNumber = null;
				strProductName = null;
				tb_Price.Text = "";
				tb_Format.Text = "";
				tb_Unit.Text = "";
			}

		}
		/// <summary>
		/// Reads 数量 and 单价 from StockLeft for cb_Stock and strProductNumber into lb_Stock and
		/// tb_StockPrice, using 0 when no row exists; addProduct compares against lb_Stock and uses
		/// tb_StockPrice for 库存金额. With no product picked, the null code joins the SQL as empty
		/// text.
		/// </summary>
		private void dispStock()
		{
			string SQLText = " SELECT 产品编号, 数量, 单价 From StockLeft ";
			SQLText = SQLText + " WHERE  仓库 ='";
			SQLText = SQLText + sqlEscape(cb_Stock.Text) + "'";
			SQLText =  SQLText + " AND 产品编号 ='";
			SQLText =  SQLText + sqlEscape(strProductNumber) + "'";
			DataTable dtProductStock = dBo.ExecSQLQuery(SQLText);
			if (dtProductStock.Rows.Count>0)
			{
				lb_Stock.Text = dtProductStock.Rows[0]["数量"].ToString();
				tb_StockPrice.Text = dtProductStock.Rows[0]["单价"].ToString();
			}
			else
			{
				lb_Stock.Text = "0";
				tb_StockPrice.Text = "0";
			}
		}

		/// <summary>
		/// Enter moves from quantity to price, and Enter in price adds the line. This gives a
		/// keyboard loop from code to quantity to price and back to tb_BarCode.
		/// </summary>
		private void tb_Times_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				tb_Price.Focus();
		}

		private void tb_Price_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				addProduct();
		}

		private void tb_Discount_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
		
		}

		/// <summary>
		/// Lets a caller load a bill into an existing form, with the same effect as the DataRow
		/// constructor.
		/// </summary>
		public void SetFillRow(System.Data.DataRow dr)
		{
			dataFill(dr);
			isNew = 0;//设置为修改
		}

		private void cb_Type_SelectedItemChanged(object sender, System.EventArgs e)
		{
			// Any change of type empties the line list, so lines are always added under the
			// current type. It then swaps label texts and shows the counterpart control for the
			// type.
			dtProductTable.Clear();
			if (cb_Type.Text == "调拨单")
			{
				label4.Text = "调入仓库：";
				label6.Text = "调出仓库：";
				mcc_Supplier.Hide();
				cb_OutStock.Show();
				mcc_Employee.Hide();
			}
			else if (cb_Type.Text == "内耗单")
			{
				label4.Text = "领用人：";
				label6.Text = "仓库选择：";
				mcc_Employee.Show();
				cb_OutStock.Hide();
				mcc_Supplier.Hide();
			}
			else
			{
				label4.Text = "往来单位：";
				label6.Text = "仓库选择：";
				mcc_Supplier.Show();
				cb_OutStock.Hide();
				mcc_Employee.Hide();
			}

			// Only 采购单 labels the price as 进 价.
			if (cb_Type.Text == "采购单")
				lbPriceLabel.Text = "进 价：";
			else
				lbPriceLabel.Text = "单 价：";
		}

		private void cb_Stock_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Changing the stock rebuilds the opposite-stock list without the new stock and
			// reloads the picked product's displayed stock for it.
			cb_OutStock.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='仓库信息' and 名称 <>'"+sqlEscape(cb_Stock.Text)+"'");
			cb_OutStock.DisplayMember = "名称";
			dispStock();
		}
		
		private void lb_BillNumber_Leave(object sender, System.EventArgs e)
		{
			// Only a new bill is checked. If ProductBill already has the typed number, a message
			// appears and focus returns to lb_BillNumber.
			string sqlTxt = "Select 单据号 From ProductBill Where 单据号 ='" + sqlEscape(lb_BillNumber.Text) + "'";
			if(isNew == 1 && dBo.ExecSQLQuery(sqlTxt).Rows.Count > 0)
			{
				MyMessageBox msgBox = new MyMessageBox("单据编号重复，请重新输入！");
				msgBox.ShowDialog();
				lb_BillNumber.Focus();
			}
		}

		private void lb_BillNumber_Click(object sender, System.EventArgs e)
		{
			lb_BillNumber.SelectAll();
		}

		private void lb_BillNumber_TextChanged(object sender, System.EventArgs e)
		{
			strBillNumber = lb_BillNumber.Text;
		}
	}
}
