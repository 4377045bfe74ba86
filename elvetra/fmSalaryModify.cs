/*
 * Lets a user look up monthly salary bills, change one employee's figures and write them back,
 * with detail views for the records behind several of the amounts. Loading fills the month list
 * and calls dataRefresh, which queries SalaryBill into myDataTable and binds it to the main grid.
 * Clicking a row copies its values into the edit boxes and stores its month and employee in
 * strSelectMonth and strSelectEmployee. Each amount box's TextChanged handler recomputes the
 * payable total through salaryCal. Save and every detail button need that selection first: save
 * runs an UPDATE keyed on month and employee, and each detail button queries the month's date
 * range from getDay, then switches tabs.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using System.Data.OleDb;
using System.Data ;
namespace elvetra
{
	/// <summary>
	/// Edit form for one row of SalaryBill at a time; the row is chosen in gridEX5, and the other
	/// tab pages show read-only detail grids for the chosen employee and month.
	/// </summary>
	public class fmSalaryModify : fmBaseForm
	{
		/// <summary>
		/// Currency manager for myDataTable, taken from the form's BindingContext in dataRefresh;
		/// gridEX5_MouseUp reads its Position to find the clicked row.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase 	myBind ;
		/// <summary>
		/// Scratch values parsed by salaryCal from the edit boxes; no other method reads them.
		/// </summary>
		private float fSalaryBasic;
		private float fReward;
		private float fPrize;
		private float fSaleDeduct;
		private float fServiceDeduct;
		private float fSubtract;
		private float fAdd;
		private float fLoan;
		private float fCardSaleDeduct;
		private csMakeLog 						ml				= new csMakeLog() ;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label9;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_SalaryBasic;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ServiceDeduct;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_SaleDeduct;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_SalaryPay;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Prize;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Loan;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Subtract;
		private System.Windows.Forms.Label label10;
		private Janus.Windows.EditControls.UIButton btn_ProductDeduct;
		private Janus.Windows.EditControls.UIButton btn_ServiceDeduct;
		private Janus.Windows.EditControls.UIButton btn_Loan;
		private Janus.Windows.EditControls.UIButton btn_Fine;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Add;
		private Janus.Windows.UI.Tab.UITab tbc_Salary;
		private Janus.Windows.UI.Tab.UITabPage tp_SalaryModify;
		private Janus.Windows.UI.Tab.UITabPage tp_ServiceDeduct;
		private Janus.Windows.UI.Tab.UITabPage tp_Loan;
		private Janus.Windows.UI.Tab.UITabPage tp_Fine;
		private Janus.Windows.GridEX.GridEX gridEX1;
		private Dataset1 dataset11;
		private Janus.Windows.GridEX.GridEX gridEX2;
		private Janus.Windows.GridEX.GridEX gridEX3;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox5;
		private Janus.Windows.EditControls.UIButton btn_Find;
		private Janus.Windows.EditControls.UICheckBox chb_Employee;
		private Janus.Windows.EditControls.UIComboBox cb_Month;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee;
		private Janus.Windows.EditControls.UICheckBox chb_Month;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
		private Janus.Windows.GridEX.GridEX gridEX5;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.EditControls.UIButton btn_CardDeduct;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_CardSaleDeduct;
		private System.Windows.Forms.Label label6;
		private Janus.Windows.EditControls.UIButton btn_Reward;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Reward;
		private Janus.Windows.UI.Tab.UITabPage tp_Reward;
		private Janus.Windows.GridEX.GridEX gridEX6;
		private Janus.Windows.GridEX.GridEX gridEX4;
		/// <summary>
		/// Replaced on every dataRefresh; the row at myBind.Position is the one copied into the
		/// edit boxes.
		/// </summary>
		private DataTable myDataTable = new DataTable() ;//工资单表
		private csDataBaseOperator dBo = new csDataBaseOperator() ;
		/// <summary>
		/// Set from the clicked row in gridEX5_MouseUp; an empty value here or in strSelectEmployee
		/// means no row is chosen, and save and the detail buttons then only show a prompt.
		/// </summary>
		private string strSelectMonth = "";//选择当前月
		private string strSelectEmployee = "";//选择当前员工

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmSalaryModify()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEX5_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmSalaryModify));
			Janus.Windows.GridEX.GridEXLayout mcc_Employee_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEX4_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEX3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEX6_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.tb_SalaryBasic = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Loan = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_ServiceDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_SaleDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_SalaryPay = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Subtract = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Prize = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Add = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.btn_Fine = new Janus.Windows.EditControls.UIButton();
			this.btn_Loan = new Janus.Windows.EditControls.UIButton();
			this.btn_ServiceDeduct = new Janus.Windows.EditControls.UIButton();
			this.btn_ProductDeduct = new Janus.Windows.EditControls.UIButton();
			this.label10 = new System.Windows.Forms.Label();
			this.tbc_Salary = new Janus.Windows.UI.Tab.UITab();
			this.tp_SalaryModify = new Janus.Windows.UI.Tab.UITabPage();
			this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
			this.gridEX5 = new Janus.Windows.GridEX.GridEX();
			this.dataset11 = new elvetra.Dataset1();
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this.btn_Reward = new Janus.Windows.EditControls.UIButton();
			this.label6 = new System.Windows.Forms.Label();
			this.tb_Reward = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label2 = new System.Windows.Forms.Label();
			this.tb_CardSaleDeduct = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.btn_CardDeduct = new Janus.Windows.EditControls.UIButton();
			this.label1 = new System.Windows.Forms.Label();
			this.uiGroupBox5 = new Janus.Windows.EditControls.UIGroupBox();
			this.btn_Find = new Janus.Windows.EditControls.UIButton();
			this.chb_Employee = new Janus.Windows.EditControls.UICheckBox();
			this.cb_Month = new Janus.Windows.EditControls.UIComboBox();
			this.mcc_Employee = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.chb_Month = new Janus.Windows.EditControls.UICheckBox();
			this.tp_Fine = new Janus.Windows.UI.Tab.UITabPage();
			this.gridEX4 = new Janus.Windows.GridEX.GridEX();
			this.tp_Loan = new Janus.Windows.UI.Tab.UITabPage();
			this.gridEX3 = new Janus.Windows.GridEX.GridEX();
			this.tp_ServiceDeduct = new Janus.Windows.UI.Tab.UITabPage();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.tp_Reward = new Janus.Windows.UI.Tab.UITabPage();
			this.gridEX6 = new Janus.Windows.GridEX.GridEX();
			this.gridEX2 = new Janus.Windows.GridEX.GridEX();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			((System.ComponentModel.ISupportInitialize)(this.tbc_Salary)).BeginInit();
			this.tbc_Salary.SuspendLayout();
			this.tp_SalaryModify.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
			this.uiGroupBox4.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEX5)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
			this.uiGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).BeginInit();
			this.uiGroupBox5.SuspendLayout();
			this.tp_Fine.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEX4)).BeginInit();
			this.tp_Loan.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEX3)).BeginInit();
			this.tp_ServiceDeduct.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			this.tp_Reward.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEX6)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.Font = new System.Drawing.Font("宋体", 9F);
			this.label3.Location = new System.Drawing.Point(261, 31);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 17);
			this.label3.TabIndex = 121;
			this.label3.Text = "应发工资：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.Font = new System.Drawing.Font("宋体", 9F);
			this.label4.Location = new System.Drawing.Point(46, 31);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(66, 17);
			this.label4.TabIndex = 123;
			this.label4.Text = "基本工资：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.Font = new System.Drawing.Font("宋体", 9F);
			this.label5.Location = new System.Drawing.Point(504, 31);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 17);
			this.label5.TabIndex = 125;
			this.label5.Text = "奖 金：";
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.Font = new System.Drawing.Font("宋体", 9F);
			this.label7.Location = new System.Drawing.Point(261, 62);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(66, 17);
			this.label7.TabIndex = 127;
			this.label7.Text = "项目提成：";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.Font = new System.Drawing.Font("宋体", 9F);
			this.label8.Location = new System.Drawing.Point(486, 62);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(66, 17);
			this.label8.TabIndex = 129;
			this.label8.Text = "产品提成：";
			// 
			// label11
			// 
			this.label11.AutoSize = true;
			this.label11.Font = new System.Drawing.Font("宋体", 9F);
			this.label11.Location = new System.Drawing.Point(486, 94);
			this.label11.Name = "label11";
			this.label11.Size = new System.Drawing.Size(66, 17);
			this.label11.TabIndex = 135;
			this.label11.Text = "员工扣款：";
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.Font = new System.Drawing.Font("宋体", 9F);
			this.label9.Location = new System.Drawing.Point(261, 94);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(66, 17);
			this.label9.TabIndex = 153;
			this.label9.Text = "员工借款：";
			// 
			// tb_SalaryBasic
			// 
			this.tb_SalaryBasic.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_SalaryBasic.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_SalaryBasic.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_SalaryBasic.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_SalaryBasic.Location = new System.Drawing.Point(112, 27);
			this.tb_SalaryBasic.Name = "tb_SalaryBasic";
			this.tb_SalaryBasic.Size = new System.Drawing.Size(72, 21);
			this.tb_SalaryBasic.TabIndex = 5;
			this.tb_SalaryBasic.Text = "0";
			this.tb_SalaryBasic.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_SalaryBasic.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_SalaryBasic.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.tb_SalaryBasic.TextChanged += new System.EventHandler(this.tb_SalaryBasic_TextChanged);
			// 
			// tb_Loan
			// 
			this.tb_Loan.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Loan.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Loan.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_Loan.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_Loan.Location = new System.Drawing.Point(328, 90);
			this.tb_Loan.Name = "tb_Loan";
			this.tb_Loan.Size = new System.Drawing.Size(72, 21);
			this.tb_Loan.TabIndex = 17;
			this.tb_Loan.Text = "0";
			this.tb_Loan.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Loan.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_Loan.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.tb_Loan.TextChanged += new System.EventHandler(this.tb_Loan_TextChanged);
			// 
			// tb_ServiceDeduct
			// 
			this.tb_ServiceDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_ServiceDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_ServiceDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_ServiceDeduct.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_ServiceDeduct.Location = new System.Drawing.Point(328, 58);
			this.tb_ServiceDeduct.Name = "tb_ServiceDeduct";
			this.tb_ServiceDeduct.Size = new System.Drawing.Size(72, 21);
			this.tb_ServiceDeduct.TabIndex = 11;
			this.tb_ServiceDeduct.Text = "0";
			this.tb_ServiceDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_ServiceDeduct.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_ServiceDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.tb_ServiceDeduct.TextChanged += new System.EventHandler(this.tb_ServiceDeduct_TextChanged);
			// 
			// tb_SaleDeduct
			// 
			this.tb_SaleDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_SaleDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_SaleDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_SaleDeduct.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_SaleDeduct.Location = new System.Drawing.Point(552, 58);
			this.tb_SaleDeduct.Name = "tb_SaleDeduct";
			this.tb_SaleDeduct.Size = new System.Drawing.Size(72, 21);
			this.tb_SaleDeduct.TabIndex = 8;
			this.tb_SaleDeduct.Text = "0";
			this.tb_SaleDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_SaleDeduct.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_SaleDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.tb_SaleDeduct.TextChanged += new System.EventHandler(this.tb_SaleDeduct_TextChanged);
			// 
			// tb_SalaryPay
			// 
			this.tb_SalaryPay.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_SalaryPay.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_SalaryPay.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_SalaryPay.Location = new System.Drawing.Point(328, 27);
			this.tb_SalaryPay.Name = "tb_SalaryPay";
			this.tb_SalaryPay.ReadOnly = true;
			this.tb_SalaryPay.Size = new System.Drawing.Size(72, 21);
			this.tb_SalaryPay.TabIndex = 7;
			this.tb_SalaryPay.Text = "0";
			this.tb_SalaryPay.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_SalaryPay.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_SalaryPay.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			// 
			// tb_Subtract
			// 
			this.tb_Subtract.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Subtract.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Subtract.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_Subtract.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_Subtract.Location = new System.Drawing.Point(552, 90);
			this.tb_Subtract.Name = "tb_Subtract";
			this.tb_Subtract.Size = new System.Drawing.Size(72, 21);
			this.tb_Subtract.TabIndex = 14;
			this.tb_Subtract.Text = "0";
			this.tb_Subtract.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Subtract.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_Subtract.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.tb_Subtract.TextChanged += new System.EventHandler(this.tb_Subtract_TextChanged);
			// 
			// tb_Prize
			// 
			this.tb_Prize.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Prize.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Prize.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_Prize.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_Prize.Location = new System.Drawing.Point(552, 27);
			this.tb_Prize.Name = "tb_Prize";
			this.tb_Prize.Size = new System.Drawing.Size(72, 21);
			this.tb_Prize.TabIndex = 6;
			this.tb_Prize.Text = "0";
			this.tb_Prize.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Prize.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_Prize.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.tb_Prize.TextChanged += new System.EventHandler(this.tb_Prize_TextChanged);
			// 
			// tb_Add
			// 
			this.tb_Add.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Add.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Add.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_Add.Location = new System.Drawing.Point(720, 24);
			this.tb_Add.Name = "tb_Add";
			this.tb_Add.Size = new System.Drawing.Size(72, 21);
			this.tb_Add.TabIndex = 13;
			this.tb_Add.Text = "0";
			this.tb_Add.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Add.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_Add.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.tb_Add.TextChanged += new System.EventHandler(this.tb_Add_TextChanged);
			// 
			// btn_Fine
			// 
			this.btn_Fine.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_Fine.Location = new System.Drawing.Point(624, 87);
			this.btn_Fine.Name = "btn_Fine";
			this.btn_Fine.ShowFocusRectangle = false;
			this.btn_Fine.Size = new System.Drawing.Size(56, 24);
			this.btn_Fine.TabIndex = 15;
			this.btn_Fine.Text = "明 细";
			this.btn_Fine.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Fine.Click += new System.EventHandler(this.btn_Fine_Click);
			// 
			// btn_Loan
			// 
			this.btn_Loan.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_Loan.Location = new System.Drawing.Point(400, 87);
			this.btn_Loan.Name = "btn_Loan";
			this.btn_Loan.ShowFocusRectangle = false;
			this.btn_Loan.Size = new System.Drawing.Size(56, 24);
			this.btn_Loan.TabIndex = 18;
			this.btn_Loan.Text = "明 细";
			this.btn_Loan.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Loan.Click += new System.EventHandler(this.btn_Loan_Click);
			// 
			// btn_ServiceDeduct
			// 
			this.btn_ServiceDeduct.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_ServiceDeduct.Location = new System.Drawing.Point(400, 55);
			this.btn_ServiceDeduct.Name = "btn_ServiceDeduct";
			this.btn_ServiceDeduct.ShowFocusRectangle = false;
			this.btn_ServiceDeduct.Size = new System.Drawing.Size(56, 24);
			this.btn_ServiceDeduct.TabIndex = 12;
			this.btn_ServiceDeduct.Text = "明 细";
			this.btn_ServiceDeduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_ServiceDeduct.Click += new System.EventHandler(this.btn_ServiceDeduct_Click);
			// 
			// btn_ProductDeduct
			// 
			this.btn_ProductDeduct.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_ProductDeduct.Location = new System.Drawing.Point(624, 55);
			this.btn_ProductDeduct.Name = "btn_ProductDeduct";
			this.btn_ProductDeduct.ShowFocusRectangle = false;
			this.btn_ProductDeduct.Size = new System.Drawing.Size(56, 24);
			this.btn_ProductDeduct.TabIndex = 9;
			this.btn_ProductDeduct.Text = "明 细";
			this.btn_ProductDeduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_ProductDeduct.Click += new System.EventHandler(this.btn_ProductDeduct_Click);
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.Font = new System.Drawing.Font("宋体", 9F);
			this.label10.Location = new System.Drawing.Point(672, 32);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(48, 17);
			this.label10.TabIndex = 169;
			this.label10.Text = "补 贴：";
			// 
			// tbc_Salary
			// 
			this.tbc_Salary.BackColor = System.Drawing.Color.Transparent;
			this.tbc_Salary.Controls.Add(this.tp_SalaryModify);
			this.tbc_Salary.Controls.Add(this.tp_ServiceDeduct);
			this.tbc_Salary.Controls.Add(this.tp_Loan);
			this.tbc_Salary.Controls.Add(this.tp_Fine);
			this.tbc_Salary.Controls.Add(this.tp_Reward);
			this.tbc_Salary.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tbc_Salary.Location = new System.Drawing.Point(0, 0);
			this.tbc_Salary.Name = "tbc_Salary";
			this.tbc_Salary.SelectedIndex = 0;
			this.tbc_Salary.Size = new System.Drawing.Size(826, 581);
			this.tbc_Salary.TabIndex = 0;
			this.tbc_Salary.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tp_SalaryModify,
            this.tp_ServiceDeduct,
            this.tp_Loan,
            this.tp_Fine,
            this.tp_Reward});
			this.tbc_Salary.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Left;
			this.tbc_Salary.TabStripFormatStyle.BackColor = System.Drawing.Color.FromArgb(255, 255, 192);
			this.tbc_Salary.TabStripFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(254, 205, 180);
			this.tbc_Salary.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Platform;
			// 
			// tp_SalaryModify
			// 
			this.tp_SalaryModify.Controls.Add(this.uiGroupBox4);
			this.tp_SalaryModify.Controls.Add(this.uiGroupBox3);
			this.tp_SalaryModify.Controls.Add(this.uiGroupBox5);
			this.tp_SalaryModify.Location = new System.Drawing.Point(23, 1);
			this.tp_SalaryModify.Name = "tp_SalaryModify";
			this.tp_SalaryModify.Size = new System.Drawing.Size(802, 579);
			this.tp_SalaryModify.TabIndex = 1;
			this.tp_SalaryModify.Text = "工资修改";
			// 
			// uiGroupBox4
			// 
			this.uiGroupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox4.Controls.Add(this.gridEX5);
			this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox4.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox4.Location = new System.Drawing.Point(0, 56);
			this.uiGroupBox4.Name = "uiGroupBox4";
			this.uiGroupBox4.Size = new System.Drawing.Size(802, 363);
			this.uiGroupBox4.TabIndex = 475;
			this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// gridEX5
			// 
			this.gridEX5.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX5.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进" +
    "行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
			this.gridEX5.DataSource = this.dataset11.StockLeft;
			gridEX5_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>工资单</Caption><Columns Collection=\"true\"><Column0 ID=\"月份\"><Caption>月份</Caption><DataMember>月份</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>月份</Key><Position>0</Position><Visible>False</Visible><Width>77</Width></Column0><Column1 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><DefaultGroupPrefix>员工姓名:</DefaultGroupPrefix><Key>员工姓名</Key><Position>1</Position><Width>63</Width></Column1><Column2 ID=\"应发工资\"><AggregateFunction>Sum</AggregateFunction><Caption>应发工资</Caption><DataMember>应发工资</DataMember><Key>应发工资</Key><Position>2</Position><Width>63</Width></Column2><Column3 ID=\"基本工资\"><Caption>基本工资</Caption><DataMember>基本工资</DataMember><Key>基本工资</Key><Position>3</Position><Width>61</Width></Column3><Column4 ID=\"项目提成\"><AggregateFunction>Sum</AggregateFunction><Caption>项目提成</Caption><DataMember>项目提成</DataMember><Key>项目提成</Key><Position>4</Position><Width>58</Width></Column4><Column5 ID=\"产品提成\"><AggregateFunction>Sum</AggregateFunction><Caption>产品提成</Caption><DataMember>产品提成</DataMember><Key>产品提成</Key><Position>5</Position><Width>59</Width></Column5><Column6 ID=\"开卡提成\"><AggregateFunction>Sum</AggregateFunction><Caption>开卡提成</Caption><DataMember>开卡提成</DataMember><Key>开卡提成</Key><Position>6</Position><Width>61</Width></Column6><Column7 ID=\"补贴\"><AggregateFunction>Sum</AggregateFunction><Caption>补贴</Caption><DataMember>补贴</DataMember><Key>补贴</Key><Position>7</Position><Width>42</Width></Column7><Column8 ID=\"奖金\"><AggregateFunction>Sum</AggregateFunction><Caption>奖金</Caption><DataMember>奖金</DataMember><Key>奖金</Key><Position>8</Position><Width>50</Width></Column8><Column9 ID=\"员工奖励\"><Caption>员工奖励</Caption><DataMember>员工奖励</DataMember><Key>员工奖励</Key><Position>9</Position><Width>62</Width></Column9><Column10 ID=\"质量扣款\"><Caption>员工扣款</Caption><DataMember>质量扣款</DataMember><Key>质量扣款</Key><Position>10</Position><Width>64</Width></Column10><Column11 ID=\"员工借款\"><Caption>员工借款</Caption><DataMember>员工借款</DataMember><Key>员工借款</Key><Position>11</Position><Width>64</Width></Column11><Column12 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>12</Position><Width>164</Width></Column12></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>0</ColIndex></Group0></Groups><Key>Salary</Key></RootTable></GridEXLayoutData>";
			this.gridEX5.DesignTimeLayout = gridEX5_DesignTimeLayout;
			this.gridEX5.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX5.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.gridEX5.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX5.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridEX5.Hierarchical = true;
			this.gridEX5.Location = new System.Drawing.Point(0, 0);
			this.gridEX5.Name = "gridEX5";
			this.gridEX5.Size = new System.Drawing.Size(802, 363);
			this.gridEX5.TabIndex = 464;
			this.gridEX5.TabStop = false;
			this.gridEX5.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridEX5.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.gridEX5.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX5_MouseUp);
			// 
			// dataset11
			// 
			this.dataset11.DataSetName = "Dataset1";
			this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox3.Controls.Add(this.btn_Reward);
			this.uiGroupBox3.Controls.Add(this.label6);
			this.uiGroupBox3.Controls.Add(this.tb_Reward);
			this.uiGroupBox3.Controls.Add(this.tb_Memo);
			this.uiGroupBox3.Controls.Add(this.label2);
			this.uiGroupBox3.Controls.Add(this.tb_CardSaleDeduct);
			this.uiGroupBox3.Controls.Add(this.btn_CardDeduct);
			this.uiGroupBox3.Controls.Add(this.btn_Fine);
			this.uiGroupBox3.Controls.Add(this.btn_Loan);
			this.uiGroupBox3.Controls.Add(this.btn_ServiceDeduct);
			this.uiGroupBox3.Controls.Add(this.label10);
			this.uiGroupBox3.Controls.Add(this.label3);
			this.uiGroupBox3.Controls.Add(this.label4);
			this.uiGroupBox3.Controls.Add(this.label5);
			this.uiGroupBox3.Controls.Add(this.label7);
			this.uiGroupBox3.Controls.Add(this.label8);
			this.uiGroupBox3.Controls.Add(this.tb_SalaryBasic);
			this.uiGroupBox3.Controls.Add(this.tb_Loan);
			this.uiGroupBox3.Controls.Add(this.tb_ServiceDeduct);
			this.uiGroupBox3.Controls.Add(this.tb_SaleDeduct);
			this.uiGroupBox3.Controls.Add(this.tb_SalaryPay);
			this.uiGroupBox3.Controls.Add(this.tb_Subtract);
			this.uiGroupBox3.Controls.Add(this.tb_Prize);
			this.uiGroupBox3.Controls.Add(this.btn_ProductDeduct);
			this.uiGroupBox3.Controls.Add(this.tb_Add);
			this.uiGroupBox3.Controls.Add(this.label1);
			this.uiGroupBox3.Controls.Add(this.label11);
			this.uiGroupBox3.Controls.Add(this.label9);
			this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox3.Location = new System.Drawing.Point(0, 419);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(802, 160);
			this.uiGroupBox3.TabIndex = 474;
			this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btn_Reward
			// 
			this.btn_Reward.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_Reward.Location = new System.Drawing.Point(184, 58);
			this.btn_Reward.Name = "btn_Reward";
			this.btn_Reward.ShowFocusRectangle = false;
			this.btn_Reward.Size = new System.Drawing.Size(56, 24);
			this.btn_Reward.TabIndex = 473;
			this.btn_Reward.Text = "明 细";
			this.btn_Reward.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Reward.Click += new System.EventHandler(this.btn_Reward_Click);
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.Font = new System.Drawing.Font("宋体", 9F);
			this.label6.Location = new System.Drawing.Point(46, 62);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 17);
			this.label6.TabIndex = 474;
			this.label6.Text = "员工奖励：";
			// 
			// tb_Reward
			// 
			this.tb_Reward.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Reward.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Reward.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_Reward.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_Reward.Location = new System.Drawing.Point(112, 60);
			this.tb_Reward.Name = "tb_Reward";
			this.tb_Reward.Size = new System.Drawing.Size(72, 21);
			this.tb_Reward.TabIndex = 472;
			this.tb_Reward.Text = "0";
			this.tb_Reward.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Reward.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_Reward.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.tb_Reward.TextChanged += new System.EventHandler(this.tb_Reward_TextChanged);
			// 
			// tb_Memo
			// 
			this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_Memo.Location = new System.Drawing.Point(112, 120);
			this.tb_Memo.MaxLength = 30;
			this.tb_Memo.Multiline = true;
			this.tb_Memo.Name = "tb_Memo";
			this.tb_Memo.Size = new System.Drawing.Size(568, 32);
			this.tb_Memo.TabIndex = 471;
			this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("宋体", 9F);
			this.label2.Location = new System.Drawing.Point(64, 120);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(48, 17);
			this.label2.TabIndex = 470;
			this.label2.Text = "备 注：";
			// 
			// tb_CardSaleDeduct
			// 
			this.tb_CardSaleDeduct.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_CardSaleDeduct.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_CardSaleDeduct.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
			this.tb_CardSaleDeduct.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_CardSaleDeduct.Location = new System.Drawing.Point(112, 90);
			this.tb_CardSaleDeduct.Name = "tb_CardSaleDeduct";
			this.tb_CardSaleDeduct.Size = new System.Drawing.Size(72, 21);
			this.tb_CardSaleDeduct.TabIndex = 172;
			this.tb_CardSaleDeduct.Text = "0";
			this.tb_CardSaleDeduct.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_CardSaleDeduct.Value = new decimal(new int[] {
			0,
			0,
			0,
			0});
			this.tb_CardSaleDeduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			this.tb_CardSaleDeduct.TextChanged += new System.EventHandler(this.tb_CardSaleDeduct_TextChanged);
			// 
			// btn_CardDeduct
			// 
			this.btn_CardDeduct.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_CardDeduct.Location = new System.Drawing.Point(184, 87);
			this.btn_CardDeduct.Name = "btn_CardDeduct";
			this.btn_CardDeduct.ShowFocusRectangle = false;
			this.btn_CardDeduct.Size = new System.Drawing.Size(56, 24);
			this.btn_CardDeduct.TabIndex = 173;
			this.btn_CardDeduct.Text = "明 细";
			this.btn_CardDeduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_CardDeduct.Click += new System.EventHandler(this.btn_CardDeduct_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("宋体", 9F);
			this.label1.Location = new System.Drawing.Point(46, 94);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 174;
			this.label1.Text = "开卡提成：";
			// 
			// uiGroupBox5
			// 
			this.uiGroupBox5.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox5.Controls.Add(this.btn_Find);
			this.uiGroupBox5.Controls.Add(this.chb_Employee);
			this.uiGroupBox5.Controls.Add(this.cb_Month);
			this.uiGroupBox5.Controls.Add(this.mcc_Employee);
			this.uiGroupBox5.Controls.Add(this.chb_Month);
			this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox5.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox5.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox5.Name = "uiGroupBox5";
			this.uiGroupBox5.Size = new System.Drawing.Size(802, 56);
			this.uiGroupBox5.TabIndex = 473;
			this.uiGroupBox5.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btn_Find
			// 
			this.btn_Find.BackColor = System.Drawing.Color.FromArgb(0, 212, 208, 200);
			this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
			this.btn_Find.Location = new System.Drawing.Point(568, 16);
			this.btn_Find.Name = "btn_Find";
			this.btn_Find.ShowFocusRectangle = false;
			this.btn_Find.Size = new System.Drawing.Size(80, 24);
			this.btn_Find.TabIndex = 4;
			this.btn_Find.Text = "查 询(&F)";
			this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
			// 
			// chb_Employee
			// 
			this.chb_Employee.BackColor = System.Drawing.Color.Transparent;
			this.chb_Employee.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.chb_Employee.Location = new System.Drawing.Point(336, 16);
			this.chb_Employee.Name = "chb_Employee";
			this.chb_Employee.Size = new System.Drawing.Size(88, 24);
			this.chb_Employee.TabIndex = 466;
			this.chb_Employee.Text = "选择员工：";
			this.chb_Employee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// cb_Month
			// 
			this.cb_Month.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cb_Month.Location = new System.Drawing.Point(184, 16);
			this.cb_Month.Name = "cb_Month";
			this.cb_Month.Size = new System.Drawing.Size(120, 21);
			this.cb_Month.TabIndex = 2;
			this.cb_Month.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// mcc_Employee
			// 
			this.mcc_Employee.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Employee.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Employee_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Ca" +
    "ption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0" +
    "</Position></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataM" +
    "ember><HideWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Vis" +
    "ible>False</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=" +
    "\"true\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Valu" +
    "e</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><All" +
    "owEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False<" +
    "/ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highligh" +
    "t</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</ValueMember" +
    "></GridEXLayoutData>";
			this.mcc_Employee.DesignTimeLayout = mcc_Employee_DesignTimeLayout;
			this.mcc_Employee.DisplayMember = "员工姓名";
			this.mcc_Employee.Location = new System.Drawing.Point(424, 16);
			this.mcc_Employee.Name = "mcc_Employee";
			this.mcc_Employee.Size = new System.Drawing.Size(128, 21);
			this.mcc_Employee.TabIndex = 463;
			this.mcc_Employee.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_Employee.ValueMember = "员工姓名";
			this.mcc_Employee.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			// 
			// chb_Month
			// 
			this.chb_Month.BackColor = System.Drawing.Color.Transparent;
			this.chb_Month.Checked = true;
			this.chb_Month.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chb_Month.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.chb_Month.Location = new System.Drawing.Point(104, 16);
			this.chb_Month.Name = "chb_Month";
			this.chb_Month.Size = new System.Drawing.Size(88, 24);
			this.chb_Month.TabIndex = 465;
			this.chb_Month.Text = "选择月份：";
			this.chb_Month.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// tp_Fine
			// 
			this.tp_Fine.Controls.Add(this.gridEX4);
			this.tp_Fine.Location = new System.Drawing.Point(23, 1);
			this.tp_Fine.Name = "tp_Fine";
			this.tp_Fine.Size = new System.Drawing.Size(802, 579);
			this.tp_Fine.TabIndex = 5;
			this.tp_Fine.Text = "员工扣款";
			// 
			// gridEX4
			// 
			this.gridEX4.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX4.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进" +
    "行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
			this.gridEX4.DataSource = this.dataset11.EmployeeFine;
			gridEX4_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>EmployeeFine</Caption><Columns Co" +
    "llection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL<" +
    "/TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号<" +
    "/Key><Position>0</Position><Width>48</Width></Column0><Column1 ID=\"日期\"><Caption>日期<" +
    "/Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatSt" +
    "ring><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Po" +
    "sition>1</Position></Column1><Column2 ID=\"员工\"><Caption>员工</Caption><DataMember>员工</D" +
    "ataMember><Key>员工</Key><Position>2</Position></Column2><Column3 ID=\"扣款\"><AggregateF" +
    "unction>Sum</AggregateFunction><Caption>扣款</Caption><DataMember>扣款</DataMember><Key>" +
    "扣款</Key><Position>3</Position><Width>67</Width><TotalFormatString>f</TotalFormatStrin" +
    "g></Column3><Column4 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>" +
    "备注</Key><Position>4</Position><Width>505</Width></Column4></Columns><GroupCondition" +
    " ID=\"\" /><Key>EmployeeFine</Key></RootTable></GridEXLayoutData>";
			this.gridEX4.DesignTimeLayout = gridEX4_DesignTimeLayout;
			this.gridEX4.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX4.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.gridEX4.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX4.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridEX4.Location = new System.Drawing.Point(0, 0);
			this.gridEX4.Name = "gridEX4";
			this.gridEX4.Size = new System.Drawing.Size(802, 579);
			this.gridEX4.TabIndex = 202;
			this.gridEX4.TabStop = false;
			this.gridEX4.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			// 
			// tp_Loan
			// 
			this.tp_Loan.Controls.Add(this.gridEX3);
			this.tp_Loan.Location = new System.Drawing.Point(23, 1);
			this.tp_Loan.Name = "tp_Loan";
			this.tp_Loan.Size = new System.Drawing.Size(802, 579);
			this.tp_Loan.TabIndex = 4;
			this.tp_Loan.Text = "员工借款";
			// 
			// gridEX3
			// 
			this.gridEX3.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX3.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进" +
    "行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
			this.gridEX3.DataSource = this.dataset11.EmployeeLoan;
			gridEX3_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>EmployeeLoan</Caption><Columns" +
    " Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>" +
    "NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编" +
    "号</Key><Position>0</Position><Width>48</Width></Column0><Column1 ID=\"日期\"><Caption>日" +
    "期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupForma" +
    "tString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key>" +
    "<Position>1</Position></Column1><Column2 ID=\"员工\"><Caption>员工</Caption><DataMember>员" +
    "工</DataMember><Key>员工</Key><Position>2</Position><Width>74</Width></Column2><Column" +
    "3 ID=\"员工借款\"><AggregateFunction>Sum</AggregateFunction><Caption>员工借款</Caption><D" +
    "ataMember>员工借款</DataMember><Key>员工借款</Key><Position>3</Position><Width>67</Width" +
    "><TotalFormatString>f</TotalFormatString></Column3><Column4 ID=\"备注\"><Caption>备注</Cap" +
    "tion><DataMember>备注</DataMember><Key>备注</Key><Position>4</Position><Width>531</Width" +
    "></Column4></Columns><GroupCondition ID=\"\" /><Key>EmployeeLoan</Key></RootTable></Gr" +
    "idEXLayoutData>";
			this.gridEX3.DesignTimeLayout = gridEX3_DesignTimeLayout;
			this.gridEX3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX3.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.gridEX3.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX3.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridEX3.Location = new System.Drawing.Point(0, 0);
			this.gridEX3.Name = "gridEX3";
			this.gridEX3.Size = new System.Drawing.Size(802, 579);
			this.gridEX3.TabIndex = 202;
			this.gridEX3.TabStop = false;
			this.gridEX3.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			// 
			// tp_ServiceDeduct
			// 
			this.tp_ServiceDeduct.Controls.Add(this.gridEX1);
			this.tp_ServiceDeduct.Location = new System.Drawing.Point(23, 1);
			this.tp_ServiceDeduct.Name = "tp_ServiceDeduct";
			this.tp_ServiceDeduct.Size = new System.Drawing.Size(802, 579);
			this.tp_ServiceDeduct.TabIndex = 2;
			this.tp_ServiceDeduct.Text = "提成明细";
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进" +
    "行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
			this.gridEX1.DataSource = this.dataset11.EmployeeDeduct;
			gridEX1_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>EmployeeDeduct</Caption><Columns Collection=""true""><Column0 ID=""编号""><Caption>编号</Caption><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>36</Width></Column0><Column1 ID=""员工姓名""><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position><Width>58</Width></Column1><Column2 ID=""类别""><Caption>类别</Caption><DataMember>类别</DataMember><Key>类别</Key><Position>2</Position><Width>51</Width></Column2><Column3 ID=""名称""><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>3</Position></Column3><Column4 ID=""金额""><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>4</Position><Width>56</Width></Column4><Column5 ID=""提成比例""><Caption>提成比例</Caption><DataMember>提成比例</DataMember><Key>提成比例</Key><Position>5</Position><Width>59</Width></Column5><Column6 ID=""提成系数""><Caption>提成系数</Caption><DataMember>提成系数</DataMember><Key>提成系数</Key><Position>6</Position><Width>62</Width></Column6><Column7 ID=""点客提成""><Caption>点客提成</Caption><DataMember>点客提成</DataMember><Key>点客提成</Key><Position>7</Position><Width>65</Width></Column7><Column8 ID=""是否点客""><Caption>是否点客</Caption><DataMember>是否点客</DataMember><Key>是否点客</Key><Position>8</Position><Width>61</Width></Column8><Column9 ID=""提成额""><AggregateFunction>Sum</AggregateFunction><Caption>提成额</Caption><DataMember>提成额</DataMember><Key>提成额</Key><Position>9</Position><Width>63</Width><TotalFormatString>f</TotalFormatString></Column9><Column10 ID=""日期""><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>10</Position><Width>93</Width></Column10><Column11 ID=""备注""><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>11</Position></Column11></Columns><GroupCondition ID="""" /><Key>EmployeeDeduct</Key></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridEX1.Location = new System.Drawing.Point(0, 0);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(802, 579);
			this.gridEX1.TabIndex = 201;
			this.gridEX1.TabStop = false;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			// 
			// tp_Reward
			// 
			this.tp_Reward.Controls.Add(this.gridEX6);
			this.tp_Reward.Location = new System.Drawing.Point(23, 1);
			this.tp_Reward.Name = "tp_Reward";
			this.tp_Reward.Size = new System.Drawing.Size(802, 579);
			this.tp_Reward.TabIndex = 6;
			this.tp_Reward.Text = "员工奖励";
			// 
			// gridEX6
			// 
			this.gridEX6.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX6.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进" +
    "行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
			this.gridEX6.DataSource = this.dataset11.EmployeeFine;
			gridEX6_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>EmployeeFine</Caption><Columns Co" +
    "llection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL<" +
    "/TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号<" +
    "/Key><Position>0</Position><Width>48</Width></Column0><Column1 ID=\"日期\"><Caption>日期<" +
    "/Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatSt" +
    "ring><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Po" +
    "sition>1</Position></Column1><Column2 ID=\"员工\"><Caption>员工</Caption><DataMember>员工</D" +
    "ataMember><Key>员工</Key><Position>2</Position></Column2><Column3 ID=\"金额\"><AggregateFu" +
    "nction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMember><Key>金" +
    "额</Key><Position>3</Position><TotalFormatString>f</TotalFormatString></Column3><Colu" +
    "mn4 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Posit" +
    "ion>4</Position><Width>505</Width></Column4></Columns><GroupCondition ID=\"\" /><Key>E" +
    "mployeeFine</Key></RootTable></GridEXLayoutData>";
			this.gridEX6.DesignTimeLayout = gridEX6_DesignTimeLayout;
			this.gridEX6.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX6.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.gridEX6.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX6.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridEX6.Location = new System.Drawing.Point(0, 0);
			this.gridEX6.Name = "gridEX6";
			this.gridEX6.Size = new System.Drawing.Size(802, 579);
			this.gridEX6.TabIndex = 203;
			this.gridEX6.TabStop = false;
			this.gridEX6.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridEX6.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			// 
			// gridEX2
			// 
			this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX2.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进" +
    "行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
			this.gridEX2.DataSource = this.dataset11.EmployeeDeduct;
			gridEX2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>EmployeeDeduct</Caption><Columns Co" +
    "llection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><DataMember>编号</DataMember><Key" +
    ">编号</Key><Position>0</Position><Width>36</Width></Column0><Column1 ID=\"员工姓名\"><Captio" +
    "n>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position>" +
    "<Width>58</Width></Column1><Column2 ID=\"类别\"><Caption>类别</Caption><DataMember>类别</Dat" +
    "aMember><Key>类别</Key><Position>2</Position><Width>51</Width></Column2><Column3 ID=\"" +
    "名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>3</Posit" +
    "ion></Column3><Column4 ID=\"金额\"><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额" +
    "</Key><Position>4</Position><Width>56</Width></Column4><Column5 ID=\"提成比例\"><Caption>提成" +
    "比例</Caption><DataMember>提成比例</DataMember><Key>提成比例</Key><Position>5</Position><Widt" +
    "h>59</Width></Column5><Column6 ID=\"提成系数\"><Caption>提成系数</Caption><DataMember>提成系数" +
    "</DataMember><Key>提成系数</Key><Position>6</Position><Width>62</Width></Column6><Column7" +
    " ID=\"点客提成\"><Caption>点客提成</Caption><DataMember>点客提成</DataMember><Key>点客提成</Key" +
    "><Position>7</Position><Width>65</Width></Column7><Column8 ID=\"是否点客\"><Caption>是否点客" +
    "</Caption><DataMember>是否点客</DataMember><Key>是否点客</Key><Position>8</Position><Width>6" +
    "1</Width></Column8><Column9 ID=\"提成额\"><Caption>提成额</Caption><DataMember>提成额</DataMem" +
    "ber><Key>提成额</Key><Position>9</Position><Width>63</Width></Column9><Column10 ID=\"日期" +
    "\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</Defaul" +
    "tGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key" +
    ">日期</Key><Position>10</Position><Width>93</Width></Column10><Column11 ID=\"备注\"><Capti" +
    "on>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>11</Position></Colum" +
    "n11></Columns><GroupCondition ID=\"\" /><Key>EmployeeDeduct</Key></RootTable></GridEXL" +
    "ayoutData>";
			this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
			this.gridEX2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Flat;
			this.gridEX2.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX2.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridEX2.Location = new System.Drawing.Point(0, 0);
			this.gridEX2.Name = "gridEX2";
			this.gridEX2.Size = new System.Drawing.Size(802, 579);
			this.gridEX2.TabIndex = 202;
			this.gridEX2.TabStop = false;
			this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.TSQL2005;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox1.Controls.Add(this.btnSave);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 581);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(826, 56);
			this.uiGroupBox1.TabIndex = 201;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(296, 8);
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
			this.btnExit.Location = new System.Drawing.Point(504, 8);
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
			this.uiGroupBox2.Controls.Add(this.tbc_Salary);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(826, 581);
			this.uiGroupBox2.TabIndex = 202;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// fmSalaryModify
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(826, 637);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmSalaryModify";
			this.Text = "fmSalaryModify";
			this.Load += new System.EventHandler(this.fmSalaryModify_Load);
			((System.ComponentModel.ISupportInitialize)(this.tbc_Salary)).EndInit();
			this.tbc_Salary.ResumeLayout(false);
			this.tp_SalaryModify.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
			this.uiGroupBox4.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEX5)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
			this.uiGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).EndInit();
			this.uiGroupBox5.ResumeLayout(false);
			this.tp_Fine.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEX4)).EndInit();
			this.tp_Loan.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEX3)).EndInit();
			this.tp_ServiceDeduct.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			this.tp_Reward.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEX6)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
		
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			// Logs the user leaving this form under the form's configured title before closing.
			ml.userOut(csBasicConfig.fmSalaryModify_Text);
			this.Close();
		}

		#region "事件"

		/// <summary>
		/// 保存修改的工资
		/// </summary>
		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			// Without a chosen row there is no month and employee to put in the WHERE clause, so
			// nothing is written.
			if (strSelectEmployee == "" || strSelectMonth == "")
			{						
				MyMessageBox myMessageBox = new MyMessageBox("请选择员工！");
                myMessageBox.ShowDialog();
				
			}
			else
			{
				string stemp;
				stemp=" UPDATE SalaryBill SET 应发工资 = "; 
				// Each amount goes into the statement as the box's text; sqlAmount turns an empty
				// box into 0 so the SET list stays valid SQL.
				stemp = stemp + sqlAmount(this.tb_SalaryPay.Text) + ", 基本工资 = ";
				stemp = stemp + sqlAmount(this.tb_SalaryBasic.Text) + ", 奖金 = ";
				stemp = stemp + sqlAmount(this.tb_Prize.Text) + ", 项目提成 = ";
				stemp = stemp + sqlAmount(this.tb_ServiceDeduct.Text) + ", 产品提成 = ";
				stemp = stemp + sqlAmount(this.tb_SaleDeduct.Text) + ", 质量扣款 = ";
				stemp = stemp + sqlAmount(this.tb_Subtract.Text) + ", 员工奖励 = ";
				stemp = stemp + sqlAmount(this.tb_Reward.Text) + ", 补贴 = ";
				stemp=stemp + sqlAmount(this.tb_Add.Text) + ", 员工借款 = "; 
				stemp = stemp + sqlAmount(this.tb_Loan.Text) + ", 备注 = '";
				// The memo is the only text column, so it is quoted and its single quotes are
				// doubled.
				stemp=stemp + this.tb_Memo.Text.Replace("'", "''") + "', 开卡提成 = "; 
				stemp=stemp + sqlAmount(this.tb_CardSaleDeduct.Text);
				// The month and employee name together pick the row; if several rows share both
				// values, all of them are updated.
				stemp = stemp + " WHERE 月份 = '" + strSelectMonth.Replace("'", "''") + "' and 员工姓名 = '";
				stemp = stemp + strSelectEmployee.Replace("'", "''") +"'";
				dBo.ExecSQLNonQuery(stemp);				
				MyMessageBox myMessageBox = new MyMessageBox("工资修改成功！");
                myMessageBox.ShowDialog();
				// Requerying shows the saved values in the grid; the selection strings keep their
				// values, so a second save targets the same row.
				dataRefresh();			
			}
		}

		private void fmSalaryModify_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmSalaryModify_Text;
			ml.userEnter(csBasicConfig.strUserName)	;
			// Employee picker lists the shared employee table; its text is the 员工姓名 value used by
			// the filter in dataRefresh.
			this.mcc_Employee.DataSource = csBasicConfig.dtEmployeeInfor;
			//画月份下拉列表			
			for (int i =DateTime.Now.Month ; i < 13;i ++)
			{
				// Months below 10 get a leading zero so every item has the fixed "yyyy年MM月" shape
				// that getDay cuts apart by position.
				if (i < 10)
				{
					this.cb_Month.Items.Add(DateTime.Now.AddYears(-1).Year.ToString()+ "年0"
						+ i.ToString() + "月");
				}
				else
				{
					this.cb_Month.Items.Add(DateTime.Now.AddYears(-1).Year.ToString()+ "年"+ 
						i.ToString() + "月");
				}				
			}
			// Second loop adds this year's months up to the current one. The current month
			// therefore appears twice: with current month 3, the list holds last year's 03 to 12
			// (10 items) and then this year's 01 to 03 (3 items).
			for (int i = 1 ;i <= DateTime.Now.Month;i ++)
			{
				if (i < 10)
				{    
					this.cb_Month.Items.Add(DateTime.Now.Year.ToString()+ "年0"
						 + i.ToString() + "月");
				}
				else
				{    
					this.cb_Month.Items.Add(DateTime.Now.Year.ToString()+ "年"
						+ i.ToString() + "月");
				}				
			}


			// Last item is the current month of the current year, so the first query loads this
			// month's bills when the month filter is on.
			this.cb_Month.SelectedIndex = this.cb_Month.Items.Count - 1 ;
			this.dataRefresh();
		}	
		private DateTime[] getDay(string strMonth)
		{
			// Expects "yyyy年MM月": characters 0 to 3 are the year and characters 5 to 6 the month,
			// with the 年 at index 4 skipped.
			int MMonth = Convert.ToInt16(strMonth.Substring(5,2));//月
			int MYear = Convert.ToInt16(strMonth.Substring(0,4));//年
			int iCount = 0;

			DateTime [] dt = new DateTime[2];
			DateTime MBegin = new DateTime(MYear, MMonth,1,0,0,0);
			DateTime MTemp = MBegin;
			DateTime OldBegin = MBegin;

			// Counts days until MBegin leaves the month. For a 30-day month, i = 0..29 set days
			// 1..30 (count 30), i = 30 moves MBegin to the next month's first day (count 31), and
			// i = 31 stops; iCount - 1 is then 30, the last day.
			for(int i=0;i<32;i++)
			{
				if (MBegin.Month == MMonth)
				{
					MBegin = MTemp.AddDays( i );
					iCount ++;
				}
			}

			// The end is the last day at 23:59:59, so records timed on that day fall inside the
			// inclusive range.
			DateTime MEnd = new DateTime(MYear, MMonth,iCount - 1,23,59,59);	
			dt[0] = OldBegin;
			dt[1] = MEnd;
			return dt;
			 
		}
		/// <summary>
		/// 根据类别，员工，月份，查询显示员工明细（产品与服务）
		/// </summary>
		/// <param name="strType">类别</param>
		/// <param name="strEmployee">员工</param>
		/// <param name="strMonth">月份</param>
		private void setDeductDetail(string strType,string strEmployee,string strMonth)
		{
			DateTime[] dt =new DateTime[2]; 
			dt = getDay(strMonth);
			string wt ="";

			wt = " SELECT * FROM EmployeeDeduct ";
			// Date bounds are formatted as #-delimited literals covering the whole month, from the
			// first day at 00:00:00 to the last day at 23:59:59.
			wt = wt + " WHERE 日期 >= #" + dt[0].ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + dt[1].ToString("yyyy-MM-dd HH:mm:ss") + "#";  
			wt = wt + " AND 员工姓名 = '"+strEmployee.Replace("'", "''")+"'";
			// The category separates product, service and card records inside the same
			// EmployeeDeduct table.
			wt = wt + " AND 类别 = '"+strType.Replace("'", "''")+"'";
			gridEX1.DataSource = dBo.ExecSQLQuery(wt);
		}
		/// <summary>
		/// 查询显示员工的借款明细
		/// </summary>
		private void setLoan()
		{
			DateTime[] dt =new DateTime[2]; 
			dt = getDay(strSelectMonth);
			string wt ="";

			// Same month-range filter as setDeductDetail, but this table names the employee in
			// column 员工.
			wt = " SELECT * FROM EmployeeLoan WHERE 日期 >= #" + dt[0].ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + dt[1].ToString("yyyy-MM-dd HH:mm:ss") + "# AND 员工 ='"; 
            wt = wt  + strSelectEmployee.Replace("'", "''") +"'";
			gridEX3.DataSource = dBo.ExecSQLQuery(wt);
		}
		/// <summary>
		/// 查询显示员工的扣款明细
		/// </summary>
		private void setFine()
		{
			DateTime[] dt =new DateTime[2]; 
			dt = getDay(strSelectMonth);
			string wt ="";

            // Same pattern as setLoan against EmployeeFine, shown in gridEX4.
            wt = " SELECT * FROM EmployeeFine WHERE 日期 >= #" + dt[0].ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + dt[1].ToString("yyyy-MM-dd HH:mm:ss") + "# AND 员工 ='"; 
            wt = wt  + strSelectEmployee.Replace("'", "''") +"'";
			gridEX4.DataSource = dBo.ExecSQLQuery(wt);
		}
		
		private void setReward()
		{
			DateTime[] dt =new DateTime[2]; 
			dt = getDay(strSelectMonth);
			string wt ="";

            // Same pattern against EmployeeReward; the result replaces gridEX6's design-time data
            // source.
            wt = " SELECT * FROM EmployeeReward WHERE 日期 >= #" + dt[0].ToString("yyyy-MM-dd HH:mm:ss") + "# AND 日期 <= #" + dt[1].ToString("yyyy-MM-dd HH:mm:ss") + "# AND 员工 ='"; 
            wt = wt  + strSelectEmployee.Replace("'", "''") +"'";
			gridEX6.DataSource = dBo.ExecSQLQuery(wt);
		}
		private string sqlAmount(string strAmount)
		{
			// Only the empty string becomes "0"; any other text is returned unchanged.
			return strAmount == "" ? "0" : strAmount;
		}
		//计算月份工资
		private void salaryCal()
		{
			try
			{
				// Each empty box counts as 0, so a cleared field does not stop the total being
				// recomputed.
				if (this.tb_SalaryBasic.Text == "")
				{
					fSalaryBasic = 0; 
				}
				else
				{
					fSalaryBasic = Convert.ToSingle(this.tb_SalaryBasic.Text);
				}
				if (this.tb_Reward.Text == "")
				{
					fReward = 0; 
				}
				else
				{
					fReward = Convert.ToSingle(this.tb_Reward.Text);
				}
				if (this.tb_Prize.Text == "")
				{
					fPrize = 0; 
				}
				else
				{
					fPrize = Convert.ToSingle(this.tb_Prize.Text);
				}
				if (this.tb_SaleDeduct.Text == "")
				{
					fSaleDeduct = 0; 
				}
				else
				{
					fSaleDeduct = Convert.ToSingle(this.tb_SaleDeduct.Text);
				}
				if (this.tb_ServiceDeduct.Text == "")
				{
					fServiceDeduct = 0; 
				}
				else
				{
					fServiceDeduct = Convert.ToSingle(this.tb_ServiceDeduct.Text);
				}
				if (this.tb_Subtract.Text == "")
				{
					fSubtract = 0; 
				}
				else
				{
					fSubtract = Convert.ToSingle(this.tb_Subtract.Text);
				}
				if (this.tb_Loan.Text == "")
				{
					fLoan = 0; 
				}
				else
				{
					fLoan = Convert.ToSingle(this.tb_Loan.Text);
				}
				if (this.tb_Add.Text == "")
				{
					fAdd = 0; 
				}
				else
				{
					fAdd = Convert.ToSingle(this.tb_Add.Text);
				}
				if (this.tb_CardSaleDeduct.Text == "")
				{
					fCardSaleDeduct = 0; 
				}
				else
				{
					fCardSaleDeduct= Convert.ToSingle(this.tb_CardSaleDeduct.Text);
				}
			
				// Payable = basic + bonus + product + service + allowance + reward + card
				// commission − deductions − loan. Example: 2000 + 300 + 150 + 200 + 100 + 50 + 60
				// − 80 − 500 = 2280. If any box holds non-numeric text, the FormatException is
				// swallowed and tb_SalaryPay keeps its previous value.
				this.tb_SalaryPay.Text = (fSalaryBasic + fPrize + fSaleDeduct + fServiceDeduct + fAdd + fReward
					- fSubtract - fLoan + fCardSaleDeduct ).ToString();
			}
			catch (FormatException)
			{
			}
		}

		#region
		private void btn_Loan_Click(object sender, System.EventArgs e)
		{
			if (strSelectEmployee == "" || strSelectMonth == "")
			{
				MyMessageBox myMessageBox = new MyMessageBox("请选择员工！");
				myMessageBox.ShowDialog();
				return;
			}
			// Fills gridEX3 before switching to its tab, so the tab opens with the chosen
			// employee's loans for that month.
			setLoan();
			this.tbc_Salary.SelectedTab = tp_Loan;
		}

		private void btn_Fine_Click(object sender, System.EventArgs e)
		{
			if (strSelectEmployee == "" || strSelectMonth == "")
			{
				MyMessageBox myMessageBox = new MyMessageBox("请选择员工！");
				myMessageBox.ShowDialog();
				return;
			}
			setFine();
			this.tbc_Salary.SelectedTab = tp_Fine;
		}

		private void btn_Reward_Click(object sender, System.EventArgs e)
		{
			if (strSelectEmployee == "" || strSelectMonth == "")
			{
				MyMessageBox myMessageBox = new MyMessageBox("请选择员工！");
				myMessageBox.ShowDialog();
				return;
			}
			setReward();
			this.tbc_Salary.SelectedTab = tp_Reward;
		}

		
		/// <summary>
		/// All nine amount boxes route here, so the total follows every keystroke and every value
		/// set by gridEX5_MouseUp.
		/// </summary>
		private void tb_SalaryBasic_TextChanged(object sender, System.EventArgs e)
		{
			salaryCal();
		}

		private void tb_Prize_TextChanged(object sender, System.EventArgs e)
		{
			salaryCal();
		}

		private void tb_SaleDeduct_TextChanged(object sender, System.EventArgs e)
		{
			salaryCal();
		}

		private void tb_ServiceDeduct_TextChanged(object sender, System.EventArgs e)
		{
			salaryCal();
		}

		private void tb_Subtract_TextChanged(object sender, System.EventArgs e)
		{
			salaryCal();
		}

		private void tb_Loan_TextChanged(object sender, System.EventArgs e)
		{
			salaryCal();	
		}

		private void tb_Add_TextChanged(object sender, System.EventArgs e)
		{
			salaryCal();
		}

		private void tb_CardSaleDeduct_TextChanged(object sender, System.EventArgs e)
		{
			salaryCal();
		}

		private void tb_Reward_TextChanged(object sender, System.EventArgs e)
		{
			salaryCal();
		}
		#endregion

		private void btn_Find_Click(object sender, System.EventArgs e)
		{
			this.dataRefresh();
		}
		//根据条件刷新数据，查询符合条件的员工对应月份的工资单
		private void dataRefresh()
		{
			// "1=1" lets each optional filter be appended with " And ..." whether or not an
			// earlier filter was added; with both boxes unchecked, every bill is returned.
			string stemp ="SELECT * FROM SalaryBill WHERE  1=1 ";
			//查询条件设置
			if (this.chb_Employee.Checked)
			{
				// When the employee box is checked but no name is entered, the filter compares
				// with an empty name.
				stemp = stemp + " And 员工姓名 = '"+ this.mcc_Employee.Text.Replace("'", "''") + "'";
			}
			if (this.chb_Month.Checked)
			{
				stemp = stemp + " And 月份 = '"+ this.cb_Month.Text.Replace("'", "''") + "'";
			}

			this.myDataTable = dBo.ExecSQLQuery(stemp);
			this.gridEX5.DataSource = myDataTable;
			// The manager must be fetched again for each new table; gridEX5_MouseUp indexes
			// myDataTable.Rows with its Position.
			this.myBind = this.BindingContext[myDataTable];
			myBind.Position = 0;
		}
		//查询显示员工的产品提成明细
		private void btn_ProductDeduct_Click(object sender, System.EventArgs e)
		{
			if (strSelectEmployee == "" || strSelectMonth == "")
			{						
				MyMessageBox myMessageBox = new MyMessageBox("请选择员工！");
                myMessageBox.ShowDialog();
				
			}
			else
			{
				// "产品" selects product commissions; all three commission buttons share gridEX1 and
				// the tp_ServiceDeduct tab.
				setDeductDetail("产品",strSelectEmployee,strSelectMonth);
				this.tbc_Salary.SelectedTab = tp_ServiceDeduct;
			}

		}
		//查询显示员工的服务提成明细
		private void btn_ServiceDeduct_Click(object sender, System.EventArgs e)
		{
			if (strSelectEmployee == "" || strSelectMonth == "")
			{						
				MyMessageBox myMessageBox = new MyMessageBox("请选择员工！");
                myMessageBox.ShowDialog();
				
			}
			else
			{
				setDeductDetail("服务",strSelectEmployee,strSelectMonth);
				this.tbc_Salary.SelectedTab = tp_ServiceDeduct;
			}
		}

		private void btn_CardDeduct_Click(object sender, System.EventArgs e)
		{
			if (strSelectEmployee == "" || strSelectMonth == "")
			{						
				MyMessageBox myMessageBox = new MyMessageBox("请选择员工！");
                myMessageBox.ShowDialog();
				
			}
			else
			{
				setDeductDetail("消费卡",strSelectEmployee,strSelectMonth);
				this.tbc_Salary.SelectedTab = tp_ServiceDeduct;
			}
		}
		private void gridEX5_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Position is -1 when the bound table has no rows; the selection is then cleared, and
			// save and the detail buttons refuse to run.
			if (this.myBind.Position > -1)
			{
				strSelectEmployee = this.myDataTable.Rows[myBind.Position]["员工姓名"].ToString();
				strSelectMonth = this.myDataTable.Rows[myBind.Position]["月份"].ToString();
				// Each assignment raises TextChanged, so salaryCal runs once for every box as it
				// is filled.
				this.tb_SalaryBasic.Text = this.myDataTable.Rows[myBind.Position]["基本工资"].ToString();
				this.tb_Prize.Text = this.myDataTable.Rows[myBind.Position]["奖金"].ToString();
				this.tb_Add.Text = this.myDataTable.Rows[myBind.Position]["补贴"].ToString();
				this.tb_ServiceDeduct.Text = this.myDataTable.Rows[myBind.Position]["项目提成"].ToString();
				this.tb_SaleDeduct.Text = this.myDataTable.Rows[myBind.Position]["产品提成"].ToString();
				this.tb_Loan.Text = this.myDataTable.Rows[myBind.Position]["员工借款"].ToString();
				this.tb_Subtract.Text = this.myDataTable.Rows[myBind.Position]["质量扣款"].ToString();
				this.tb_Reward.Text = this.myDataTable.Rows[myBind.Position]["员工奖励"].ToString();
				this.tb_CardSaleDeduct.Text = this.myDataTable.Rows[myBind.Position]["开卡提成"].ToString();
				this.tb_Memo.Text = this.myDataTable.Rows[myBind.Position]["备注"].ToString();
				// Set last so the stored payable amount replaces the totals that salaryCal
				// computed while the other boxes were being filled.
				this.tb_SalaryPay.Text   = this.myDataTable.Rows[myBind.Position]["应发工资"].ToString();
			}
			else
			{
				strSelectEmployee = "";
				strSelectMonth = "";
			}						
		}
		#endregion	


	}
}
