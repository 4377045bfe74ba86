/*
 * Runs the card top-up screen. A card is read from a reader, typed in, or picked through a member;
 * its record and card class are loaded; then the operator enters the deposit, free amount and
 * payment split, and saving writes the top-up. Card loading happens in comCardNumber_Leave, which
 * first calls refresh to clear all per-card state and fetch a new bill number. The money handlers
 * form a chain: tb_Money feeds allMoney, which feeds discountMoney, whose write to the cash box
 * triggers oddMoney, while the bank box goes through changeMoney. btnSave_Click checks the input,
 * builds a list of SQL statements run as one transaction, then records salesperson commissions,
 * optionally prints, and may open the SMS form. Stored-value cards change the balance, and count
 * cards rewrite their per-item remaining counts from myTable.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;

namespace elvetra
{
	/// <summary>
	/// 储值卡充值
	/// </summary>
	public class fmCardFill : fmBaseForm
	{
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		/// <summary>
		/// Scratch table for card lookups; comCardNumber_Leave reuses it for the card row and then
		/// for the card-class row, so the card row is gone after the second query.
		/// </summary>
		private DataTable myDataTable;
		/// <summary>
		/// Binding manager over myTable, assigned only when a count card is loaded; btn_Del_Click
		/// reads its Position to find the row to delete.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
		private Janus.Windows.UI.Tab.UITab uiTab2;
		private System.Windows.Forms.Label label19;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_BankMoney;
		private System.Windows.Forms.Label label11;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_CashMoney;
		private System.Windows.Forms.Label label13;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_OddMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_RealMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ExtraMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_AllMoney;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label lb_OddMoney;
		private Janus.Windows.GridEX.GridEX gridEX1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Janus.Windows.UI.Tab.UITab uiTab1;
		private Janus.Windows.UI.Tab.UITabPage uiTabPage1;
		private Janus.Windows.EditControls.UICheckBox chb_Print;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label tb_PointDisp;
		private System.Windows.Forms.Label tb_DiscountDisp;
		private System.Windows.Forms.Label tb_CareMoneyLeftDisp;
		private System.Windows.Forms.Label lb_CardClassDisp;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label18;
		private System.Windows.Forms.Label lb_CardNumberDisp;
		private System.Windows.Forms.Label label21;
		/// <summary>
		/// Card-number entry box; comCardNumber_Leave reads its CardNumber property and writes the
		/// resolved number back into its TextBox.
		/// </summary>
		private Vallalia.Common.comCardNumber comCardNumber;
		private csWriteLog cwl = new csWriteLog();
		private csMakeLog ml = new csMakeLog();
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private System.Drawing.Printing.PrintDocument printDoc;
		private System.Windows.Forms.PrintPreviewDialog printPrvDlg;
		private System.Windows.Forms.PictureBox pictureBox2;
		private Janus.Windows.UI.Tab.UITabPage uitp_Check;
		private Janus.Windows.UI.Tab.UITabPage uitp_PrintView;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
		private System.Windows.Forms.Label label29;
		/// <summary>
		/// Per-item rows of a count card with columns 余次, 名称, 充次数 and 金额; it is replaced by the
		/// CardTimes query when a count card is read, and refresh clears its rows.
		/// </summary>
		private System.Data.DataTable myTable = new DataTable();
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_CardNumber;
		private Janus.Windows.GridEX.EditControls.EditBox lb_BillNumber;
		private Janus.Windows.EditControls.UIButton btn_Add;
		private Janus.Windows.EditControls.UIButton btn_Del;
		private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label16;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money4;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money2;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money3;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money1;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee4;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee3;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee2;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee1;
        /// <summary>
        /// Card class type from ConsumptionCardClass; save branches on the values 储值卡, 次卡 and 折扣卡,
        /// and refresh resets it to empty.
        /// </summary>
        private string strCardType;
		private string strMemberNumber;
		private string strMemberSex = "";
		/// <summary>
		/// Balance before this top-up; it is set when the card is read and read again from the
		/// database at save time.
		/// </summary>
		private double fLastMoney = 0.00f;
		private double fLeftMoney = 0.00f;
        private string strBillNumber;
		private string strDate;
        private System.Windows.Forms.Label label9;
        /// <summary>
        /// Number of the loaded card; empty means no valid card, and btnSave_Click refuses to save
        /// in that case.
        /// </summary>
        private string strCardNumber = "";
		/// <summary>
		/// Amounts of the current bill, kept in step with the money boxes by allMoney,
		/// discountMoney, changeMoney and oddMoney and then written to ReceiptBill and the
		/// printout.
		/// </summary>
		private double fAllMoney = 0.00f;
		private double fExtraDiscount = 0.00f;
		private double fRealMoney = 0.00f;
		private double fOddMoney = 0.00f;
		private double fCashMoney = 0.00f;
		private double fExtraMoney = 0.00f;
		private double fBankMoney = 0.00f;
		/// <summary>
		/// Unpaid part of the bill, set only at save time from a negative fOddMoney.
		/// </summary>
		private double fShortMoney = 0.00f;
		/// <summary>
		/// Commission setting of the card class: a value below 1 is a rate on the salesperson's
		/// amount, and 1 or more is a fixed amount per salesperson.
		/// </summary>
		private float fCardDeduct = 0.00f;
		/// <summary>
		/// Points earned per unit of money deposited, from the card class field 充值积分比例.
		/// </summary>
		private double fCardPoint=0.00f;
        private Janus.Windows.EditControls.UIButton btn_AddProduct;
        private System.Drawing.Printing.PrintDocument printDocEmployee;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Janus.Windows.EditControls.UICheckBox chb_PrintEmployee;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
        private System.ComponentModel.IContainer components;

		public fmCardFill()
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();

		}
		/// <summary>
		/// Stores the given member number; later card reads set strMemberNumber from the card row.
		/// </summary>
		public fmCardFill(string MemberNumber)
		{
			// Windows 窗体设计器支持所必需的
			InitializeComponent();
			strMemberNumber = MemberNumber;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only a managed dispose releases the designer container and the components registered
			// in it, comCardNumber among them.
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
		/// Builds the controls and wires the handlers that drive the form: TextChanged on the money
		/// boxes recalculates totals, Leave on comCardNumber loads a card, and the picture boxes'
		/// Paint draws the receipt previews.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmCardFill));
            Janus.Windows.GridEX.GridEXLayout mcc_Employee4_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Employee3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Employee2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Employee1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_CardNumber_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.tb_Money = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label10 = new System.Windows.Forms.Label();
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.uiTab2 = new Janus.Windows.UI.Tab.UITab();
            this.uitp_Check = new Janus.Windows.UI.Tab.UITabPage();
            this.chb_PrintEmployee = new Janus.Windows.EditControls.UICheckBox();
            this.chb_Print = new Janus.Windows.EditControls.UICheckBox();
            this.label19 = new System.Windows.Forms.Label();
            this.tb_BankMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tb_CashMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tb_OddMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_RealMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_ExtraMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_AllMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.lb_OddMoney = new System.Windows.Forms.Label();
            this.uitp_PrintView = new Janus.Windows.UI.Tab.UITabPage();
            this.pictureBox3 = new System.Windows.Forms.PictureBox();
            this.pictureBox2 = new System.Windows.Forms.PictureBox();
            this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
            this.uiTabPage1 = new Janus.Windows.UI.Tab.UITabPage();
            this.btn_AddProduct = new Janus.Windows.EditControls.UIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.tb_Money4 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_Money2 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_Money3 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.tb_Money1 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.mcc_Employee4 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.mcc_Employee3 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.mcc_Employee2 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.mcc_Employee1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label9 = new System.Windows.Forms.Label();
            this.btn_Del = new Janus.Windows.EditControls.UIButton();
            this.btn_Add = new Janus.Windows.EditControls.UIButton();
            this.lb_BillNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.mcc_CardNumber = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.label29 = new System.Windows.Forms.Label();
            this.comCardNumber = new Vallalia.Common.comCardNumber(this.components);
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.lb_CardNumberDisp = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tb_PointDisp = new System.Windows.Forms.Label();
            this.tb_DiscountDisp = new System.Windows.Forms.Label();
            this.tb_CareMoneyLeftDisp = new System.Windows.Forms.Label();
            this.lb_CardClassDisp = new System.Windows.Forms.Label();
            this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.printDoc = new System.Drawing.Printing.PrintDocument();
            this.printPrvDlg = new System.Windows.Forms.PrintPreviewDialog();
            this.printDocEmployee = new System.Drawing.Printing.PrintDocument();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab2)).BeginInit();
            this.uiTab2.SuspendLayout();
            this.uitp_Check.SuspendLayout();
            this.uitp_PrintView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).BeginInit();
            this.uiTab1.SuspendLayout();
            this.uiTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_Money
            // 
            this.tb_Money.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Money.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Money.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Money.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_Money.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Money.Location = new System.Drawing.Point(80, 118);
            this.tb_Money.MaxLength = 9;
            this.tb_Money.Name = "tb_Money";
            this.tb_Money.Size = new System.Drawing.Size(128, 21);
            this.tb_Money.TabIndex = 6;
            this.tb_Money.Text = "0";
            this.tb_Money.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Money.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Money.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_Money.TextChanged += new System.EventHandler(this.tb_Money_TextChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label10.Location = new System.Drawing.Point(13, 120);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(66, 17);
            this.label10.TabIndex = 212;
            this.label10.Text = "存入金额：";
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Memo.Location = new System.Drawing.Point(88, 272);
            this.tb_Memo.MaxLength = 200;
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(120, 80);
            this.tb_Memo.TabIndex = 6;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label12.Location = new System.Drawing.Point(40, 272);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(48, 17);
            this.label12.TabIndex = 219;
            this.label12.Text = "备 注：";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(13, 216);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 17);
            this.label4.TabIndex = 223;
            this.label4.Text = "充值次数：";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F);
            this.label5.Location = new System.Drawing.Point(25, 45);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(54, 17);
            this.label5.TabIndex = 225;
            this.label5.Text = "请刷卡：";
            // 
            // uiTab2
            // 
            this.uiTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.uiTab2.BackColor = System.Drawing.Color.Transparent;
            this.uiTab2.Controls.Add(this.uitp_Check);
            this.uiTab2.Controls.Add(this.uitp_PrintView);
            this.uiTab2.Location = new System.Drawing.Point(8, 72);
            this.uiTab2.Name = "uiTab2";
            this.uiTab2.SelectedIndex = 0;
            this.uiTab2.Size = new System.Drawing.Size(224, 464);
            this.uiTab2.TabIndex = 10;
            this.uiTab2.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uitp_Check,
            this.uitp_PrintView});
            this.uiTab2.TabStripFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.uiTab2.TabStripFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(205)))), ((int)(((byte)(180)))));
            this.uiTab2.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.VisualStudio2005;
            // 
            // uitp_Check
            // 
            this.uitp_Check.Controls.Add(this.chb_PrintEmployee);
            this.uitp_Check.Controls.Add(this.chb_Print);
            this.uitp_Check.Controls.Add(this.label19);
            this.uitp_Check.Controls.Add(this.tb_BankMoney);
            this.uitp_Check.Controls.Add(this.label11);
            this.uitp_Check.Controls.Add(this.tb_CashMoney);
            this.uitp_Check.Controls.Add(this.label13);
            this.uitp_Check.Controls.Add(this.tb_OddMoney);
            this.uitp_Check.Controls.Add(this.tb_RealMoney);
            this.uitp_Check.Controls.Add(this.tb_ExtraMoney);
            this.uitp_Check.Controls.Add(this.tb_AllMoney);
            this.uitp_Check.Controls.Add(this.label14);
            this.uitp_Check.Controls.Add(this.label15);
            this.uitp_Check.Controls.Add(this.label17);
            this.uitp_Check.Controls.Add(this.lb_OddMoney);
            this.uitp_Check.Controls.Add(this.tb_Memo);
            this.uitp_Check.Controls.Add(this.label12);
            this.uitp_Check.Location = new System.Drawing.Point(1, 23);
            this.uitp_Check.Name = "uitp_Check";
            this.uitp_Check.Size = new System.Drawing.Size(222, 440);
            this.uitp_Check.TabIndex = 0;
            this.uitp_Check.Text = "结 帐";
            // 
            // chb_PrintEmployee
            // 
            this.chb_PrintEmployee.ForeColor = System.Drawing.Color.Red;
            this.chb_PrintEmployee.Location = new System.Drawing.Point(16, 392);
            this.chb_PrintEmployee.Name = "chb_PrintEmployee";
            this.chb_PrintEmployee.Size = new System.Drawing.Size(128, 23);
            this.chb_PrintEmployee.TabIndex = 398;
            this.chb_PrintEmployee.Text = "打印员工对账单";
            this.chb_PrintEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // chb_Print
            // 
            this.chb_Print.ForeColor = System.Drawing.Color.Red;
            this.chb_Print.Location = new System.Drawing.Point(16, 360);
            this.chb_Print.Name = "chb_Print";
            this.chb_Print.Size = new System.Drawing.Size(160, 23);
            this.chb_Print.TabIndex = 7;
            this.chb_Print.Text = "是否打印?选中表示打印";
            this.chb_Print.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label19
            // 
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label19.Location = new System.Drawing.Point(80, 256);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(96, 16);
            this.label19.TabIndex = 394;
            this.label19.Text = "负值即表示欠款";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_BankMoney
            // 
            this.tb_BankMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_BankMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_BankMoney.DecimalDigits = 2;
            this.tb_BankMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.tb_BankMoney.ForeColor = System.Drawing.Color.Red;
            this.tb_BankMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_BankMoney.Location = new System.Drawing.Point(88, 184);
            this.tb_BankMoney.Name = "tb_BankMoney";
            this.tb_BankMoney.Size = new System.Drawing.Size(96, 26);
            this.tb_BankMoney.TabIndex = 4;
            this.tb_BankMoney.Text = "0";
            this.tb_BankMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_BankMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_BankMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_BankMoney.TextChanged += new System.EventHandler(this.tb_BankMoney_TextChanged);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label11.Location = new System.Drawing.Point(24, 184);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(63, 19);
            this.label11.TabIndex = 366;
            this.label11.Text = "银行卡：";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_CashMoney
            // 
            this.tb_CashMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_CashMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_CashMoney.DecimalDigits = 2;
            this.tb_CashMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.tb_CashMoney.ForeColor = System.Drawing.Color.Red;
            this.tb_CashMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_CashMoney.Location = new System.Drawing.Point(88, 146);
            this.tb_CashMoney.Name = "tb_CashMoney";
            this.tb_CashMoney.Size = new System.Drawing.Size(96, 26);
            this.tb_CashMoney.TabIndex = 3;
            this.tb_CashMoney.Text = "0";
            this.tb_CashMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_CashMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_CashMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_CashMoney.TextChanged += new System.EventHandler(this.tb_CashMoney_TextChanged);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.Transparent;
            this.label13.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label13.Location = new System.Drawing.Point(32, 148);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(56, 19);
            this.label13.TabIndex = 362;
            this.label13.Text = "现 金：";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_OddMoney
            // 
            this.tb_OddMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_OddMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_OddMoney.DecimalDigits = 2;
            this.tb_OddMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.tb_OddMoney.ForeColor = System.Drawing.Color.Red;
            this.tb_OddMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_OddMoney.Location = new System.Drawing.Point(88, 222);
            this.tb_OddMoney.Name = "tb_OddMoney";
            this.tb_OddMoney.ReadOnly = true;
            this.tb_OddMoney.Size = new System.Drawing.Size(96, 26);
            this.tb_OddMoney.TabIndex = 5;
            this.tb_OddMoney.Text = "0";
            this.tb_OddMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_OddMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_OddMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_RealMoney
            // 
            this.tb_RealMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_RealMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_RealMoney.DecimalDigits = 2;
            this.tb_RealMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.tb_RealMoney.ForeColor = System.Drawing.Color.Red;
            this.tb_RealMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_RealMoney.Location = new System.Drawing.Point(88, 108);
            this.tb_RealMoney.Name = "tb_RealMoney";
            this.tb_RealMoney.ReadOnly = true;
            this.tb_RealMoney.Size = new System.Drawing.Size(96, 26);
            this.tb_RealMoney.TabIndex = 2;
            this.tb_RealMoney.Text = "0";
            this.tb_RealMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_RealMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_RealMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_RealMoney.TextChanged += new System.EventHandler(this.tb_RealMoney_TextChanged);
            // 
            // tb_ExtraMoney
            // 
            this.tb_ExtraMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ExtraMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ExtraMoney.DecimalDigits = 3;
            this.tb_ExtraMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.tb_ExtraMoney.ForeColor = System.Drawing.Color.Red;
            this.tb_ExtraMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_ExtraMoney.Location = new System.Drawing.Point(88, 70);
            this.tb_ExtraMoney.Name = "tb_ExtraMoney";
            this.tb_ExtraMoney.Size = new System.Drawing.Size(96, 26);
            this.tb_ExtraMoney.TabIndex = 1;
            this.tb_ExtraMoney.Text = "0";
            this.tb_ExtraMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ExtraMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_ExtraMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_ExtraMoney.TextChanged += new System.EventHandler(this.tb_ExtraMoney_TextChanged);
            // 
            // tb_AllMoney
            // 
            this.tb_AllMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_AllMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_AllMoney.DecimalDigits = 2;
            this.tb_AllMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
            this.tb_AllMoney.ForeColor = System.Drawing.Color.Red;
            this.tb_AllMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_AllMoney.Location = new System.Drawing.Point(88, 32);
            this.tb_AllMoney.Name = "tb_AllMoney";
            this.tb_AllMoney.ReadOnly = true;
            this.tb_AllMoney.Size = new System.Drawing.Size(96, 26);
            this.tb_AllMoney.TabIndex = 0;
            this.tb_AllMoney.Text = "0";
            this.tb_AllMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_AllMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_AllMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.Transparent;
            this.label14.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label14.Location = new System.Drawing.Point(24, 40);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(63, 19);
            this.label14.TabIndex = 354;
            this.label14.Text = "总金额：";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.Transparent;
            this.label15.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label15.Location = new System.Drawing.Point(32, 76);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(56, 19);
            this.label15.TabIndex = 358;
            this.label15.Text = "免 单：";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("宋体", 10.5F);
            this.label17.Location = new System.Drawing.Point(0, 112);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(92, 19);
            this.label17.TabIndex = 355;
            this.label17.Text = "优惠后金额：";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lb_OddMoney
            // 
            this.lb_OddMoney.AutoSize = true;
            this.lb_OddMoney.BackColor = System.Drawing.Color.Transparent;
            this.lb_OddMoney.Font = new System.Drawing.Font("宋体", 10.5F);
            this.lb_OddMoney.Location = new System.Drawing.Point(32, 220);
            this.lb_OddMoney.Name = "lb_OddMoney";
            this.lb_OddMoney.Size = new System.Drawing.Size(56, 19);
            this.lb_OddMoney.TabIndex = 359;
            this.lb_OddMoney.Text = "找 零：";
            this.lb_OddMoney.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uitp_PrintView
            // 
            this.uitp_PrintView.Controls.Add(this.pictureBox3);
            this.uitp_PrintView.Controls.Add(this.pictureBox2);
            this.uitp_PrintView.Location = new System.Drawing.Point(1, 23);
            this.uitp_PrintView.Name = "uitp_PrintView";
            this.uitp_PrintView.Size = new System.Drawing.Size(222, 440);
            this.uitp_PrintView.TabIndex = 1;
            this.uitp_PrintView.Text = "打印预览";
            // 
            // pictureBox3
            // 
            this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBox3.Location = new System.Drawing.Point(0, 264);
            this.pictureBox3.Name = "pictureBox3";
            this.pictureBox3.Size = new System.Drawing.Size(222, 176);
            this.pictureBox3.TabIndex = 418;
            this.pictureBox3.TabStop = false;
            this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
            // 
            // pictureBox2
            // 
            this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.pictureBox2.Location = new System.Drawing.Point(0, 0);
            this.pictureBox2.Name = "pictureBox2";
            this.pictureBox2.Size = new System.Drawing.Size(222, 264);
            this.pictureBox2.TabIndex = 417;
            this.pictureBox2.TabStop = false;
            this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
            // 
            // uiTab1
            // 
            this.uiTab1.BackColor = System.Drawing.Color.Transparent;
            this.uiTab1.Controls.Add(this.uiTabPage1);
            this.uiTab1.Location = new System.Drawing.Point(80, 72);
            this.uiTab1.Name = "uiTab1";
            this.uiTab1.SelectedIndex = 0;
            this.uiTab1.Size = new System.Drawing.Size(464, 464);
            this.uiTab1.TabIndex = 0;
            this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTabPage1});
            this.uiTab1.TabStripFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.uiTab1.TabStripFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(205)))), ((int)(((byte)(180)))));
            this.uiTab1.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.VisualStudio2005;
            // 
            // uiTabPage1
            // 
            this.uiTabPage1.Controls.Add(this.btn_AddProduct);
            this.uiTabPage1.Controls.Add(this.label3);
            this.uiTabPage1.Controls.Add(this.label20);
            this.uiTabPage1.Controls.Add(this.label16);
            this.uiTabPage1.Controls.Add(this.tb_Money4);
            this.uiTabPage1.Controls.Add(this.tb_Money2);
            this.uiTabPage1.Controls.Add(this.tb_Money3);
            this.uiTabPage1.Controls.Add(this.tb_Money1);
            this.uiTabPage1.Controls.Add(this.mcc_Employee4);
            this.uiTabPage1.Controls.Add(this.mcc_Employee3);
            this.uiTabPage1.Controls.Add(this.mcc_Employee2);
            this.uiTabPage1.Controls.Add(this.mcc_Employee1);
            this.uiTabPage1.Controls.Add(this.label9);
            this.uiTabPage1.Controls.Add(this.btn_Del);
            this.uiTabPage1.Controls.Add(this.btn_Add);
            this.uiTabPage1.Controls.Add(this.lb_BillNumber);
            this.uiTabPage1.Controls.Add(this.mcc_CardNumber);
            this.uiTabPage1.Controls.Add(this.mcc_MemberInfor);
            this.uiTabPage1.Controls.Add(this.label29);
            this.uiTabPage1.Controls.Add(this.comCardNumber);
            this.uiTabPage1.Controls.Add(this.gridEX1);
            this.uiTabPage1.Controls.Add(this.lb_CardNumberDisp);
            this.uiTabPage1.Controls.Add(this.label21);
            this.uiTabPage1.Controls.Add(this.label1);
            this.uiTabPage1.Controls.Add(this.tb_PointDisp);
            this.uiTabPage1.Controls.Add(this.tb_DiscountDisp);
            this.uiTabPage1.Controls.Add(this.tb_CareMoneyLeftDisp);
            this.uiTabPage1.Controls.Add(this.lb_CardClassDisp);
            this.uiTabPage1.Controls.Add(this.tb_Name);
            this.uiTabPage1.Controls.Add(this.label7);
            this.uiTabPage1.Controls.Add(this.label5);
            this.uiTabPage1.Controls.Add(this.tb_Money);
            this.uiTabPage1.Controls.Add(this.label10);
            this.uiTabPage1.Controls.Add(this.label4);
            this.uiTabPage1.Controls.Add(this.label2);
            this.uiTabPage1.Controls.Add(this.label6);
            this.uiTabPage1.Controls.Add(this.label8);
            this.uiTabPage1.Controls.Add(this.label18);
            this.uiTabPage1.Location = new System.Drawing.Point(1, 23);
            this.uiTabPage1.Name = "uiTabPage1";
            this.uiTabPage1.Size = new System.Drawing.Size(462, 440);
            this.uiTabPage1.TabIndex = 0;
            this.uiTabPage1.Text = "充值";
            // 
            // btn_AddProduct
            // 
            this.btn_AddProduct.Enabled = false;
            this.btn_AddProduct.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_AddProduct.Image = ((System.Drawing.Image)(resources.GetObject("btn_AddProduct.Image")));
            this.btn_AddProduct.Location = new System.Drawing.Point(192, 400);
            this.btn_AddProduct.Name = "btn_AddProduct";
            this.btn_AddProduct.ShowFocusRectangle = false;
            this.btn_AddProduct.Size = new System.Drawing.Size(96, 26);
            this.btn_AddProduct.TabIndex = 484;
            this.btn_AddProduct.Text = "添加产品";
            this.btn_AddProduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_AddProduct.Click += new System.EventHandler(this.btn_AddProduct_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(31, 178);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(48, 17);
            this.label3.TabIndex = 483;
            this.label3.Text = "销 售：";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Transparent;
            this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label20.Location = new System.Drawing.Point(240, 152);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(48, 17);
            this.label20.TabIndex = 482;
            this.label20.Text = "销 售：";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label16.Location = new System.Drawing.Point(240, 178);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(48, 17);
            this.label16.TabIndex = 481;
            this.label16.Text = "销 售：";
            // 
            // tb_Money4
            // 
            this.tb_Money4.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Money4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Money4.DecimalDigits = 2;
            this.tb_Money4.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_Money4.Location = new System.Drawing.Point(368, 176);
            this.tb_Money4.Name = "tb_Money4";
            this.tb_Money4.Size = new System.Drawing.Size(56, 21);
            this.tb_Money4.TabIndex = 480;
            this.tb_Money4.Text = "0";
            this.tb_Money4.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Money4.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Money4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Money2
            // 
            this.tb_Money2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Money2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Money2.DecimalDigits = 2;
            this.tb_Money2.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_Money2.Location = new System.Drawing.Point(368, 150);
            this.tb_Money2.Name = "tb_Money2";
            this.tb_Money2.Size = new System.Drawing.Size(56, 21);
            this.tb_Money2.TabIndex = 479;
            this.tb_Money2.Text = "0";
            this.tb_Money2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Money2.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Money2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Money3
            // 
            this.tb_Money3.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Money3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Money3.DecimalDigits = 2;
            this.tb_Money3.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_Money3.Location = new System.Drawing.Point(168, 176);
            this.tb_Money3.Name = "tb_Money3";
            this.tb_Money3.Size = new System.Drawing.Size(64, 21);
            this.tb_Money3.TabIndex = 478;
            this.tb_Money3.Text = "0";
            this.tb_Money3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Money3.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Money3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_Money1
            // 
            this.tb_Money1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Money1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Money1.DecimalDigits = 2;
            this.tb_Money1.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_Money1.Location = new System.Drawing.Point(168, 150);
            this.tb_Money1.Name = "tb_Money1";
            this.tb_Money1.Size = new System.Drawing.Size(64, 21);
            this.tb_Money1.TabIndex = 477;
            this.tb_Money1.Text = "0";
            this.tb_Money1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Money1.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Money1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // mcc_Employee4
            // 
            this.mcc_Employee4.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Employee4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Employee4_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><" +
    "Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position" +
    ">0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption" +
    "><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1" +
    "></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><A" +
    "llowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisi" +
    "ble>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember" +
    ">员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRow" +
    "s></GridEXLayoutData>";
            this.mcc_Employee4.DesignTimeLayout = mcc_Employee4_DesignTimeLayout;
            this.mcc_Employee4.DisplayMember = "员工姓名";
            this.mcc_Employee4.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.mcc_Employee4.Location = new System.Drawing.Point(288, 176);
            this.mcc_Employee4.Name = "mcc_Employee4";
            this.mcc_Employee4.Size = new System.Drawing.Size(80, 21);
            this.mcc_Employee4.TabIndex = 476;
            this.mcc_Employee4.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Employee4.ValueMember = "员工编号";
            this.mcc_Employee4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_Employee4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee4_MouseDown);
            // 
            // mcc_Employee3
            // 
            this.mcc_Employee3.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Employee3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Employee3_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><" +
    "Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position" +
    ">0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption" +
    "><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1" +
    "></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><A" +
    "llowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisi" +
    "ble>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember" +
    ">员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRow" +
    "s></GridEXLayoutData>";
            this.mcc_Employee3.DesignTimeLayout = mcc_Employee3_DesignTimeLayout;
            this.mcc_Employee3.DisplayMember = "员工姓名";
            this.mcc_Employee3.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.mcc_Employee3.Location = new System.Drawing.Point(80, 176);
            this.mcc_Employee3.Name = "mcc_Employee3";
            this.mcc_Employee3.Size = new System.Drawing.Size(88, 21);
            this.mcc_Employee3.TabIndex = 475;
            this.mcc_Employee3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Employee3.ValueMember = "员工编号";
            this.mcc_Employee3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_Employee3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee3_MouseDown);
            // 
            // mcc_Employee2
            // 
            this.mcc_Employee2.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Employee2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Employee2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><" +
    "Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position" +
    ">0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption" +
    "><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1" +
    "></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><A" +
    "llowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisi" +
    "ble>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember" +
    ">员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRow" +
    "s></GridEXLayoutData>";
            this.mcc_Employee2.DesignTimeLayout = mcc_Employee2_DesignTimeLayout;
            this.mcc_Employee2.DisplayMember = "员工姓名";
            this.mcc_Employee2.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.mcc_Employee2.Location = new System.Drawing.Point(288, 150);
            this.mcc_Employee2.Name = "mcc_Employee2";
            this.mcc_Employee2.Size = new System.Drawing.Size(80, 21);
            this.mcc_Employee2.TabIndex = 474;
            this.mcc_Employee2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Employee2.ValueMember = "员工编号";
            this.mcc_Employee2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_Employee2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee2_MouseDown);
            // 
            // mcc_Employee1
            // 
            this.mcc_Employee1.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Employee1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Employee1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><" +
    "Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position" +
    ">0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption" +
    "><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1" +
    "></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><A" +
    "llowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisi" +
    "ble>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember" +
    ">员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRow" +
    "s></GridEXLayoutData>";
            this.mcc_Employee1.DesignTimeLayout = mcc_Employee1_DesignTimeLayout;
            this.mcc_Employee1.DisplayMember = "员工姓名";
            this.mcc_Employee1.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.mcc_Employee1.Location = new System.Drawing.Point(80, 150);
            this.mcc_Employee1.Name = "mcc_Employee1";
            this.mcc_Employee1.Size = new System.Drawing.Size(88, 21);
            this.mcc_Employee1.TabIndex = 472;
            this.mcc_Employee1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Employee1.ValueMember = "员工编号";
            this.mcc_Employee1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_Employee1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee1_MouseDown);
            this.mcc_Employee1.TextChanged += new System.EventHandler(this.mcc_Employee1_TextChanged);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label9.Location = new System.Drawing.Point(31, 152);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(48, 17);
            this.label9.TabIndex = 473;
            this.label9.Text = "销 售：";
            // 
            // btn_Del
            // 
            this.btn_Del.Enabled = false;
            this.btn_Del.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Del.Image = ((System.Drawing.Image)(resources.GetObject("btn_Del.Image")));
            this.btn_Del.Location = new System.Drawing.Point(328, 400);
            this.btn_Del.Name = "btn_Del";
            this.btn_Del.ShowFocusRectangle = false;
            this.btn_Del.Size = new System.Drawing.Size(72, 26);
            this.btn_Del.TabIndex = 471;
            this.btn_Del.Text = "删除";
            this.btn_Del.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Del.Click += new System.EventHandler(this.btn_Del_Click);
            // 
            // btn_Add
            // 
            this.btn_Add.Enabled = false;
            this.btn_Add.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Add.Image = ((System.Drawing.Image)(resources.GetObject("btn_Add.Image")));
            this.btn_Add.Location = new System.Drawing.Point(80, 400);
            this.btn_Add.Name = "btn_Add";
            this.btn_Add.ShowFocusRectangle = false;
            this.btn_Add.Size = new System.Drawing.Size(96, 26);
            this.btn_Add.TabIndex = 470;
            this.btn_Add.Text = "添加服务";
            this.btn_Add.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
            // 
            // lb_BillNumber
            // 
            this.lb_BillNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.lb_BillNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.lb_BillNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_BillNumber.Location = new System.Drawing.Point(80, 16);
            this.lb_BillNumber.MaxLength = 30;
            this.lb_BillNumber.Name = "lb_BillNumber";
            this.lb_BillNumber.Size = new System.Drawing.Size(136, 21);
            this.lb_BillNumber.TabIndex = 0;
            this.lb_BillNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.lb_BillNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.lb_BillNumber.Click += new System.EventHandler(this.lb_BillNumber_Click);
            this.lb_BillNumber.Leave += new System.EventHandler(this.lb_BillNumber_Leave);
            // 
            // mcc_CardNumber
            // 
            this.mcc_CardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_CardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_CardNumber.BorderStyle = Janus.Windows.GridEX.BorderStyle.Dotted;
            this.mcc_CardNumber.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_CardNumber_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><Ca" +
    "ption>顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStrin" +
    "gValue><EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Positio" +
    "n>0</Position><Width>80</Width></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption" +
    "><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>1</Position><Width>80</Wid" +
    "th></Column1><Column2 ID=\"卡号\"><Caption>卡号</Caption><DataMember>卡号</DataMember><Key" +
    ">卡号</Key><Position>2</Position></Column2><Column3 ID=\"证件号\"><Caption>证件号</Caption><" +
    "DataMember>证件号</DataMember><Key>证件号</Key><Position>3</Position><Width>150</Width" +
    "></Column3><Column4 ID=\"手机号码\"><Caption>手机号码</Caption><DataMember>手机号码</DataMem" +
    "ber><Key>手机号码</Key><Position>4</Position></Column4><Column5 ID=\"卡级\"><Caption>卡级</Ca" +
    "ption><DataMember>卡级</DataMember><Key>卡级</Key><Position>5</Position></Column5></Col" +
    "umns><GroupCondition ID=\"\" /><PreviewRow>True</PreviewRow></RootTable><WatermarkIma" +
    "ge /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</Expandable" +
    "Groups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelec" +
    "tion><DisplayMember>卡号</DisplayMember><ValueMember>卡号</ValueMember></GridEXLayoutDat" +
    "a>";
            this.mcc_CardNumber.DesignTimeLayout = mcc_CardNumber_DesignTimeLayout;
            this.mcc_CardNumber.DisplayMember = "卡号";
            this.mcc_CardNumber.Location = new System.Drawing.Point(200, 40);
            this.mcc_CardNumber.Name = "mcc_CardNumber";
            this.mcc_CardNumber.Size = new System.Drawing.Size(14, 21);
            this.mcc_CardNumber.TabIndex = 469;
            this.mcc_CardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_CardNumber.ValueMember = "卡号";
            this.mcc_CardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_CardNumber.ValueChanged += new System.EventHandler(this.mcc_CardNumber_ValueChanged);
            // 
            // mcc_MemberInfor
            // 
            this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"拼音码\"><Capt" +
    "ion>拼音码</Caption><DataMember>拼音码</DataMember><Key>拼音码</Key><Position>0</Positio" +
    "n><Width>70</Width></Column0><Column1 ID=\"手机号码\"><Caption>手机号码</Caption><DataMember" +
    ">手机号码</DataMember><Key>手机号码</Key><Position>1</Position></Column1><Column2 ID=\"顾" +
    "客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><" +
    "Position>2</Position><Width>70</Width></Column2><Column3 ID=\"顾客编号\"><Caption>顾客编号<" +
    "/Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptySt" +
    "ringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>3</Position><Wid" +
    "th>70</Width></Column3></Columns><GroupCondition ID=\"\" /><PreviewRow>True</PreviewRo" +
    "w><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKe" +
    "y0></SortKeys></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEd" +
    "it><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVis" +
    "ible><HideSelection>Highlight</HideSelection><DisplayMember>拼音码</DisplayMember><ValueM" +
    "ember>顾客编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
            this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
            this.mcc_MemberInfor.DisplayMember = "拼音码";
            this.mcc_MemberInfor.Location = new System.Drawing.Point(288, 14);
            this.mcc_MemberInfor.Name = "mcc_MemberInfor";
            this.mcc_MemberInfor.Size = new System.Drawing.Size(112, 21);
            this.mcc_MemberInfor.TabIndex = 1;
            this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_MemberInfor.ValueMember = "顾客编号";
            this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
            this.mcc_MemberInfor.ValueChanged += new System.EventHandler(this.mcc_MemberInfor_ValueChanged);
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label29.Location = new System.Drawing.Point(222, 16);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(66, 17);
            this.label29.TabIndex = 467;
            this.label29.Text = "选择顾客：";
            // 
            // comCardNumber
            // 
            this.comCardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.comCardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.comCardNumber.CardFlag = 0;
            this.comCardNumber.CardNumber = "";
            this.comCardNumber.CardNumberLength = 0;
            this.comCardNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.comCardNumber.Location = new System.Drawing.Point(80, 40);
            this.comCardNumber.Name = "comCardNumber";
            this.comCardNumber.Size = new System.Drawing.Size(120, 21);
            this.comCardNumber.TabIndex = 2;
            this.comCardNumber.Text = "comCardNumber1";
            this.comCardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.comCardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.comCardNumber.Leave += new System.EventHandler(this.comCardNumber_Leave);
            // 
            // gridEX1
            // 
            this.gridEX1.AutoEdit = true;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要" +
    "进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>充值次数</Caption><Columns Collection=\"true\"" +
    "><Column0 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><P" +
    "osition>0</Position><Selectable>False</Selectable><Width>192</Width></Column0><Colu" +
    "mn1 ID=\"余次\"><Caption>余次</Caption><DataMember>余次</DataMember><DefaultGroupPrefix>余" +
    "次:</DefaultGroupPrefix><Key>余次</Key><Position>1</Position><Selectable>False</Selec" +
    "table><Width>40</Width></Column1><Column2 ID=\"充次数\"><Caption>充次数</Caption><DataMem" +
    "ber>充次数</DataMember><Key>充次数</Key><Position>2</Position><Width>46</Width></Column" +
    "2><Column3 ID=\"金额\"><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Pos" +
    "ition>3</Position><Width>58</Width></Column3></Columns><GroupCondition ID=\"\" /><Key>" +
    "CardDiscount</Key></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Enabled = false;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Location = new System.Drawing.Point(80, 208);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.NewRowPosition = Janus.Windows.GridEX.NewRowPosition.TopRow;
            this.gridEX1.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.Size = new System.Drawing.Size(360, 184);
            this.gridEX1.TabIndex = 434;
            this.gridEX1.TabStop = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // lb_CardNumberDisp
            // 
            this.lb_CardNumberDisp.BackColor = System.Drawing.Color.Transparent;
            this.lb_CardNumberDisp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_CardNumberDisp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_CardNumberDisp.Location = new System.Drawing.Point(80, 72);
            this.lb_CardNumberDisp.Name = "lb_CardNumberDisp";
            this.lb_CardNumberDisp.Size = new System.Drawing.Size(128, 16);
            this.lb_CardNumberDisp.TabIndex = 4;
            this.lb_CardNumberDisp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.BackColor = System.Drawing.Color.Transparent;
            this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label21.Location = new System.Drawing.Point(31, 72);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(48, 17);
            this.label21.TabIndex = 413;
            this.label21.Text = "卡 号：";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(25, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 409;
            this.label1.Text = "单据号：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_PointDisp
            // 
            this.tb_PointDisp.BackColor = System.Drawing.Color.Transparent;
            this.tb_PointDisp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_PointDisp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_PointDisp.Location = new System.Drawing.Point(288, 120);
            this.tb_PointDisp.Name = "tb_PointDisp";
            this.tb_PointDisp.Size = new System.Drawing.Size(112, 16);
            this.tb_PointDisp.TabIndex = 408;
            this.tb_PointDisp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tb_DiscountDisp
            // 
            this.tb_DiscountDisp.BackColor = System.Drawing.Color.Transparent;
            this.tb_DiscountDisp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_DiscountDisp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_DiscountDisp.Location = new System.Drawing.Point(288, 96);
            this.tb_DiscountDisp.Name = "tb_DiscountDisp";
            this.tb_DiscountDisp.Size = new System.Drawing.Size(112, 16);
            this.tb_DiscountDisp.TabIndex = 406;
            this.tb_DiscountDisp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tb_CareMoneyLeftDisp
            // 
            this.tb_CareMoneyLeftDisp.BackColor = System.Drawing.Color.Transparent;
            this.tb_CareMoneyLeftDisp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tb_CareMoneyLeftDisp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_CareMoneyLeftDisp.ForeColor = System.Drawing.Color.Red;
            this.tb_CareMoneyLeftDisp.Location = new System.Drawing.Point(80, 96);
            this.tb_CareMoneyLeftDisp.Name = "tb_CareMoneyLeftDisp";
            this.tb_CareMoneyLeftDisp.Size = new System.Drawing.Size(128, 16);
            this.tb_CareMoneyLeftDisp.TabIndex = 405;
            this.tb_CareMoneyLeftDisp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lb_CardClassDisp
            // 
            this.lb_CardClassDisp.BackColor = System.Drawing.Color.Transparent;
            this.lb_CardClassDisp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lb_CardClassDisp.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_CardClassDisp.Location = new System.Drawing.Point(288, 72);
            this.lb_CardClassDisp.Name = "lb_CardClassDisp";
            this.lb_CardClassDisp.Size = new System.Drawing.Size(112, 16);
            this.lb_CardClassDisp.TabIndex = 5;
            this.lb_CardClassDisp.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // tb_Name
            // 
            this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Name.Location = new System.Drawing.Point(288, 40);
            this.tb_Name.MaxLength = 30;
            this.tb_Name.Name = "tb_Name";
            this.tb_Name.ReadOnly = true;
            this.tb_Name.Size = new System.Drawing.Size(112, 21);
            this.tb_Name.TabIndex = 3;
            this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.Transparent;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(31, 96);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(48, 17);
            this.label7.TabIndex = 399;
            this.label7.Text = "余 额：";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(222, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 17);
            this.label2.TabIndex = 397;
            this.label2.Text = "顾客姓名：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label6.Location = new System.Drawing.Point(222, 72);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 17);
            this.label6.TabIndex = 398;
            this.label6.Text = "卡级名称：";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.Transparent;
            this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label8.Location = new System.Drawing.Point(234, 96);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(54, 17);
            this.label8.TabIndex = 400;
            this.label8.Text = "折扣率：";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label18.Location = new System.Drawing.Point(222, 120);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(66, 17);
            this.label18.TabIndex = 402;
            this.label18.Text = "累计积分：";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 585);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(792, 48);
            this.uiGroupBox1.TabIndex = 2;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(216, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "结 账(&C)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(424, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 26);
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.uiTab2);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(552, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(240, 585);
            this.uiGroupBox2.TabIndex = 1;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.uiTab1);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Left;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(552, 585);
            this.uiGroupBox3.TabIndex = 0;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // printDoc
            // 
            this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
            // 
            // printPrvDlg
            // 
            this.printPrvDlg.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.printPrvDlg.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.printPrvDlg.ClientSize = new System.Drawing.Size(400, 300);
            this.printPrvDlg.Document = this.printDoc;
            this.printPrvDlg.Enabled = true;
            this.printPrvDlg.Icon = ((System.Drawing.Icon)(resources.GetObject("printPrvDlg.Icon")));
            this.printPrvDlg.Location = new System.Drawing.Point(110, 17);
            this.printPrvDlg.MinimumSize = new System.Drawing.Size(375, 250);
            this.printPrvDlg.Name = "printPrvDlg";
            this.printPrvDlg.TransparencyKey = System.Drawing.Color.Empty;
            this.printPrvDlg.Visible = false;
            // 
            // printDocEmployee
            // 
            this.printDocEmployee.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocEmployee_PrintPage);
            // 
            // fmCardFill
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(792, 633);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmCardFill";
            this.Text = "fmConsumptionCardRegister";
            this.Load += new System.EventHandler(this.fmCardFill_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab2)).EndInit();
            this.uiTab2.ResumeLayout(false);
            this.uitp_Check.ResumeLayout(false);
            this.uitp_PrintView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
            this.uiTab1.ResumeLayout(false);
            this.uiTabPage1.ResumeLayout(false);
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

		/// <summary>
		/// Doubles each single quote so a value can sit inside a quoted SQL literal, and turns null
		/// into an empty string; for example O'Neil becomes O''Neil.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Parses text into a number for SQL, giving 0 when parsing fails; for example "12.5" gives
		/// 12.5 and "abc" gives 0. Parsing uses the current culture.
		/// </summary>
		private static double SqlNumber(string value)
		{
			double number;
			return double.TryParse(value, out number) ? number : 0;
		}

		/// <summary>
		/// Logs the user leaving this screen before closing it.
		/// </summary>
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmCardFill_Text);
			this.Close();
		}

		/// <summary>
		/// Prepares the form: logs entry, binds the pickers to the shared employee and member
		/// tables, applies the print and bill-number settings, clears state and puts focus on the
		/// card box.
		/// </summary>
		private void fmCardFill_Load(object sender, System.EventArgs e)
		{
            this.Text = csBasicConfig.fmCardFill_Text;
			ml.userEnter(csBasicConfig.fmCardFill_Text);
			//加载员工姓名
            mcc_Employee1.DataSource = csBasicConfig.dtEmployeeInfor;
            mcc_Employee2.DataSource = csBasicConfig.dtEmployeeInfor;
            mcc_Employee3.DataSource = csBasicConfig.dtEmployeeInfor;
            mcc_Employee4.DataSource = csBasicConfig.dtEmployeeInfor;
			//加载顾客姓名
			mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;

            // A setting of 1 turns the option on; any other value turns it off.
            if (ml.iConsumptionCardFillPrint == 1)
                chb_Print.Checked = true;
            else
                chb_Print.Checked = false;

            if (ml.iEmployeePrint == 1)
                chb_PrintEmployee.Checked = true;
            else
                chb_PrintEmployee.Checked = false;

            // The bill-number box can be edited only when manual bill numbers are configured;
            // otherwise it just shows the generated number.
            if (ml.iManualReceiptBillNumber == 1)
                lb_BillNumber.Enabled = true;
            else
                lb_BillNumber.Enabled = false;

            // Runs before the reader settings and focus so the form opens empty with a freshly
            // fetched bill number.
            refresh();
			// Passes the reader mode and expected card-number length to the entry box before it
			// gets focus.
			comCardNumber.CardFlag = ml.iCardFlag;
			comCardNumber.CardNumberLength = ml.iCardNumberLenth;
			comCardNumber.Select();
			// Initial timestamp; btnSave_Click overwrites it with the save time, and the printouts
			// use that value.
			strDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}

		/// <summary>
		/// Resets every per-card field and display and fetches a new bill number;
		/// comCardNumber_Leave calls it before each card read, so leaving the card box also
		/// discards any amount already typed.
		/// </summary>
		private void refresh()
		{
			strBillNumber = ml.GetBillNumber("收银单");
			lb_BillNumber.Text = strBillNumber;
			tb_Name.Text = "";
			lb_CardNumberDisp.Text = "";
			lb_CardClassDisp.Text = "";
			tb_CareMoneyLeftDisp.Text = "";
			tb_DiscountDisp.Text = "";
			tb_PointDisp.Text = "";
			strCardType = "";
			strMemberNumber = "";
			fAllMoney = 0;
			fLeftMoney = 0;
            // Setting the text fires tb_Money_TextChanged, so the totals recalculate down to zero.
            tb_Money.Text = "0";
            fCardDeduct = 0.00F;
            fCardPoint = 0;
            // Clear removes rows but keeps myTable's columns, so a previously loaded count-card
            // layout stays in place.
            myTable.Clear(); 
            // Item buttons and the grid stay disabled until a count card is loaded.
            btn_AddProduct.Enabled = false;
            btn_Add.Enabled = false;
            btn_Del.Enabled = false;
            gridEX1.Enabled = false;
		}
        
		/// <summary>
		/// Saves the top-up. It checks the card, the bill number and the salesperson, builds all
		/// database changes as one list run in a single transaction, then records commissions,
		/// prints, optionally sends an SMS and closes the form. On failure it shows a message and
		/// keeps the form open.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			strDate=System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			string strSQL=null;
			System.Collections.ArrayList alItem = new ArrayList();
			//判断卡号是否正确
			if (strCardNumber=="") 
			{
                MyMessageBox ff = new MyMessageBox("卡号不正确！");
                ff.ShowDialog();
				comCardNumber.Focus();
				return;
			}
			//判断卡号是否是折扣卡
			if (strCardType == "折扣卡")
			{
                MyMessageBox ff = new MyMessageBox("折扣卡不可以充值！");
                ff.ShowDialog();
                comCardNumber.Focus();
				return;
			}
            
            //手动输入单据号
            if (ml.iManualReceiptBillNumber == 1)
            {
                // With manual numbering the number is checked again against ReceiptBill here,
                // since the Leave check runs only when focus leaves the box.
                string d = "Select 编号 From ReceiptBill Where 编号 ='" + SqlText(lb_BillNumber.Text) + "'";
                if (dBo.ExecSQLQuery(d).Rows.Count > 0)
                {
                    MyMessageBox ff = new MyMessageBox("单据编号重复，请重新输入！");
                    ff.ShowDialog();
                    lb_BillNumber.Focus();
                    lb_BillNumber.Text = "";
                    return;
                }
                strBillNumber = lb_BillNumber.Text;
            }
            else
                strBillNumber = ml.GetBillNumber("收银单");
            
            // An empty first salesperson only asks for confirmation; any result other than 1 sends
            // focus back to the picker.
            if (mcc_Employee1.Text.Trim().Length < 1)
            {
                MyMessageBox ff = new MyMessageBox("软件提示", "没有选择销售员，是否继续结账？是选确定，否选取消", 1);
                ff.ShowDialog();
                if (ff.result != 1)
                {
                    mcc_Employee1.Focus();
                    return;
                } 
            }
			// Reads the balance again at save time so the new balance builds on the stored value;
			// if no row comes back, fLastMoney keeps the value from the card read.
			strSQL="Select 余额 From ConsumptionCardInfor Where 卡号='"+SqlText(strCardNumber)+"'";
			DataTable dtSQL = dBo.ExecSQLQuery(strSQL);
			if(dtSQL!=null && dtSQL.Rows.Count>0) 
				fLastMoney=ml.stringToSingle(dtSQL.Rows[0]["余额"].ToString());
			fLeftMoney=fLastMoney+ml.stringToSingle(tb_Money.Text);
			// Example: fCardPoint 0.1 and a deposit of 250 give 25 points. Math.Round with zero
			// digits rounds halves to even, so 2.5 gives 2.
			int iCardPoint=(int)Math.Round((fCardPoint*ml.stringToSingle(tb_Money.Text)),0);

			// The point increment is queued for every card type, not only stored-value cards.
			strSQL="UPDATE MemberInfor SET 积分 =积分+"+iCardPoint+" WHERE 顾客编号 = '";
			strSQL=strSQL+SqlText(strMemberNumber)+"'";
			alItem.Add(strSQL);

			// Only stored-value cards change the balance; fLeftMoney is the old balance plus the
			// deposit.
			if (strCardType=="储值卡") 
			{
				//更改余额
				strSQL=" UPDATE ConsumptionCardInfor SET 余额 =";
				strSQL=strSQL+fLeftMoney;
				strSQL+=" WHERE 卡号 = '";
				strSQL=strSQL+SqlText(strCardNumber)+"'";
				alItem.Add(strSQL);
			}
			
			// Count cards are rewritten: all CardTimes rows for the card are deleted, then one row
			// per myTable row is inserted with the new remaining count. For example, 余次 3 and 充次数
			// 5 give 8. Rows removed from the grid are therefore dropped from the card.
			if (strCardType=="次卡") 
			{
				//更改余次
				strSQL="Delete FROM CardTimes ";
				strSQL+="	WHERE 卡号 = '";
				strSQL=strSQL+SqlText(strCardNumber)+"'";
				alItem.Add(strSQL);
				for (int i=0;i<myTable.Rows.Count;i++)
				{
					strSQL=" INSERT INTO CardTimes( 卡号, 名称, 折扣率, 次数) VALUES	( '";
					strSQL=strSQL+SqlText(strCardNumber)+"','";
					strSQL=strSQL+SqlText(myTable.Rows[i]["名称"].ToString())+"',";
					// The discount rate column is written as 1 for every item row.
					strSQL=strSQL+1+",";
					strSQL=strSQL+((ml.stringToInt(myTable.Rows[i]["充次数"].ToString())+ml.stringToInt(myTable.Rows[i]["余次"].ToString())))+")";
					alItem.Add(strSQL);				
				}
				// A history row is written only for items where either the amount or the added
				// count is nonzero.
				for (int u=0;u<myTable.Rows.Count;u++)
					if (ml.stringToInt(myTable.Rows[u]["金额"].ToString())!=0 || ml.stringToInt(myTable.Rows[u]["充次数"].ToString())!=0)
					{
						strSQL=" INSERT INTO CardTimesHistory( 单据号, 卡号, 名称, 次数, 金额) VALUES	( '";
						strSQL=strSQL+SqlText(strBillNumber)+"','";
						strSQL=strSQL+SqlText(strCardNumber)+"','";
						strSQL=strSQL+SqlText(myTable.Rows[u]["名称"].ToString())+"',";
						strSQL=strSQL+ml.stringToInt(myTable.Rows[u]["充次数"].ToString())+",";
						strSQL=strSQL+ml.stringToSingle(myTable.Rows[u]["金额"].ToString())+")";
						alItem.Add(strSQL);				
					}
			}
			// A negative fOddMoney means underpayment and becomes fShortMoney. Otherwise the
			// change is taken off the cash so the bill records money kept. Example: real 100, cash
			// 120 gives change 20, stored cash 100. Cash 80 gives a shortfall of 20.
			if(fOddMoney<0) 
				fShortMoney=-fOddMoney;
			else 
			{
				fCashMoney=fCashMoney-fOddMoney;
				fShortMoney=0;
			}
			// The top-up ledger row is written only for stored-value cards and records the
			// previous and new balance.
			if (strCardType=="储值卡") 
			{
				//更改consumptionCardFill
				strSQL=" INSERT INTO ConsumptionCardFill ( 单号, 类别, 卡号, 顾客编号, 顾客姓名, 存入金额, 前次余额, 本次余额, 日期, 经办人, 备注 ) VALUES ( '";
				strSQL=strSQL+SqlText(strBillNumber)+"','";
				strSQL+="充值','";
				strSQL=strSQL+SqlText(strCardNumber)+"','";
				strSQL=strSQL+SqlText(strMemberNumber)+"','";
				strSQL=strSQL+SqlText(tb_Name.Text)+"',";
				strSQL=strSQL+SqlNumber(tb_Money.Text)+",";
				strSQL=strSQL+fLastMoney+",";
				strSQL=strSQL+fLeftMoney+",";
				strSQL=strSQL+"'"+strDate+"',";
				strSQL=strSQL+"'"+SqlText(csBasicConfig.strUserName)+"',";
				strSQL=strSQL+"'"+SqlText(tb_Memo.Text)+"')";
				alItem.Add(strSQL);
			}

            // A receipt row is written for every card type. Quantity is fixed at 1, the 会员卡
            // payment column at 0, and 折扣率 takes fExtraDiscount, which discountMoney sets to 0.
            strSQL = " INSERT INTO ReceiptBill ( 编号, 顾客编号, 顾客姓名, 总数量, 总金额, 应收金额, 免单, 现金, 会员卡, 银行卡, 欠款, 折扣率, 性别, 卡号, 日期, 操作员, 状态, 类型, 备注) VALUES	( '";
			strSQL=strSQL+SqlText(strBillNumber)+"','";
			strSQL=strSQL+SqlText(strMemberNumber)+"','";
			strSQL=strSQL+SqlText(tb_Name.Text)+"',";
			strSQL=strSQL+1+",";
			strSQL=strSQL+fAllMoney+",";
			strSQL=strSQL+fRealMoney+",";
			strSQL=strSQL+fExtraMoney+",";
			strSQL=strSQL+fCashMoney+",";
			strSQL+="0,";
			strSQL=strSQL+fBankMoney+",";
			strSQL=strSQL+fShortMoney+",";
			strSQL=strSQL+fExtraDiscount+",";
			strSQL=strSQL+"'"+SqlText(strMemberSex)+"',";
			strSQL=strSQL+"'"+SqlText(strCardNumber)+"',";
			strSQL=strSQL+"'"+strDate+"',";
			strSQL=strSQL+"'"+SqlText(csBasicConfig.strUserName)+"',";
			strSQL+="'已结帐',";
			strSQL+="'充值',";
			strSQL=strSQL+"'"+SqlText(tb_Memo.Text)+"')";
			alItem.Add(strSQL);
            // TransExecute returning 1 is treated as the only success result; any other value goes
            // to the failure message and nothing after this point runs.
            if (dBo.TransExecute(alItem) == 1)
            {
                //更新内存，不用重新读取会员数据库，提高速度
                DataRow[] curRows = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + strMemberNumber + "'");
                if (curRows.Length > 0)
                    curRows[0]["积分"] = iCardPoint + ml.stringToInt(curRows[0]["积分"].ToString());
                csBasicConfig.dtMemberInfor.AcceptChanges();

                // Commissions are inserted after the commit, each as a separate statement outside
                // the transaction.
                DeductCalculate();
               
                // Only generated numbers advance the stored bill counter; manual numbers leave it
                // untouched.
                if (ml.iManualReceiptBillNumber == 1 )
                {}
                else
                    ml.UpdateBillNumber(strBillNumber, "收银单");
                // Showing the preview tab lets the picture boxes paint the customer receipt and
                // the staff slip from the saved values.
                uiTab2.SelectedTab = uitp_PrintView;
                openBox();
                if (chb_Print.Checked==true)
                {
                    try
                    {
                        // Print errors are shown and logged but do not undo the save, which is
                        // already committed.
                        printDoc.Print();
                    }
                    catch (Exception ee)
                    {
                        MyMessageBox ff = new MyMessageBox("打印失败，请检查打印机设置！");
                        ff.ShowDialog();
                        cwl.ExceptionProcess(ee, "打印失败！");
                    }
                }
                if (chb_PrintEmployee.Checked == true)
                    try { printDocEmployee.Print(); } catch (Exception ee) { new MyMessageBox("打印失败，请检查打印机设置！").ShowDialog(); cwl.ExceptionProcess(ee, "打印失败！"); }
                MyMessageBox fff = new MyMessageBox("成功充值！", "卡号是：" + strCardNumber);
                fff.ShowDialog();
                // The SMS form opens only for stored-value cards whose member phone has 11
                // characters and starts with 1.
                if (ml.bAutoSendFillMessage && strCardType == "储值卡")
                {
                    DataRow[] drMemberNumber = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + strMemberNumber + "'");
                    if (drMemberNumber.Length > 0)
                    {
                        string strPhone = drMemberNumber[0]["手机号码"].ToString().Trim();
                        if (strPhone.Length == 11 && strPhone.Substring(0, 1) == "1")
                        {
                            fmSendMessage ShowForm = new fmSendMessage(strPhone, strMemberNumber, tb_Name.Text,
                                strCardNumber, lb_CardClassDisp.Text, 0, ml.stringToSingle(tb_Money.Text), fLeftMoney, "充值");
                            ShowForm.ShowDialog();
                        }
                    }
                }
                // The form closes after a successful save, so a new top-up needs the form opened
                // again.
                this.Close();
			}
			else
			{
                MyMessageBox ff = new MyMessageBox("充值失败！", "请关闭重新充值！");
                ff.ShowDialog();
			}
		}

        //点钟以及提成计算
        private void DeductCalculate()
        {
            // Writes one commission row per filled salesperson slot; the four blocks differ only
            // in the picker, amount box and slot label in 备注.
            string strSQL = null;
            //点客1
            string strEmployee = mcc_Employee1.Text;
            if (strEmployee != "")
            {
                double fDeductRatio;
                // Looks up the employee's commission factor by display name; if no employee row
                // matches, a factor of 1 is used.
                DataRow[] drEmployeeDeduct = csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='" + strEmployee + "'");
                if (drEmployeeDeduct.Length > 0)
                    fDeductRatio = ml.stringToSingle(drEmployeeDeduct[0]["提成系数"].ToString());
                else
                    fDeductRatio = 1;

                double fDeduct=0;
                // Example: amount 1000, fCardDeduct 0.05 and factor 1.2 give 60. A fixed
                // fCardDeduct of 20 with factor 1.5 gives 30, whatever the amount.
                if (fCardDeduct<1)
                    fDeduct = ml.stringToSingle(tb_Money1.Text) * fCardDeduct * fDeductRatio;
                else
                   fDeduct= fCardDeduct * fDeductRatio;
                
                fDeduct = Math.Round(fDeduct, 2);
                strSQL = " INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
                strSQL = strSQL + SqlText(strBillNumber) + "','";
                strSQL = strSQL + SqlText(strEmployee) + "','";
                strSQL += "充值','";
                strSQL = strSQL + SqlText(lb_CardClassDisp.Text) + "',";
                strSQL = strSQL + SqlNumber(tb_Money1.Text) + ",";
                strSQL = strSQL + fCardDeduct + ",";
                strSQL = strSQL + fDeductRatio + ",";
                strSQL = strSQL + 0 + ",'";
                strSQL += "否',";
                strSQL = strSQL + 1 + ",";
                strSQL = strSQL + 1 + ",";
                strSQL = strSQL + fDeduct + ", '";
                // The date uses DateTime.Now in the current culture's default format, not the
                // yyyy-MM-dd format of strDate.
                strSQL = strSQL + System.DateTime.Now.ToString() + "', '";
                strSQL += "销售员1')";

                dBo.ExecSQLNonQuery(strSQL);
            }
            // Second salesperson; this slot's amount comes only from what is typed in tb_Money2.
            strEmployee = mcc_Employee2.Text;
            if (strEmployee != "")
            {
                double fDeductRatio;
                DataRow[] drEmployeeDeduct = csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='" + strEmployee + "'");
                if (drEmployeeDeduct.Length > 0)
                    fDeductRatio = ml.stringToSingle(drEmployeeDeduct[0]["提成系数"].ToString());
                else
                    fDeductRatio = 1;
                
                double fDeduct=0;
                if (fCardDeduct < 1)
                    fDeduct = ml.stringToSingle(tb_Money2.Text) * fCardDeduct * fDeductRatio;
                else
                    fDeduct = fCardDeduct * fDeductRatio;

                fDeduct = Math.Round(fDeduct, 2);
                strSQL = " INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
                strSQL = strSQL + SqlText(strBillNumber) + "','";
                strSQL = strSQL + SqlText(strEmployee) + "','";
                strSQL += "充值','";
                strSQL = strSQL + SqlText(lb_CardClassDisp.Text) + "',";
                strSQL = strSQL + SqlNumber(tb_Money2.Text) + ",";
                strSQL = strSQL + fCardDeduct + ",";
                strSQL = strSQL + fDeductRatio + ",";
                strSQL = strSQL + 0 + ",'";
                strSQL += "否',";
                strSQL = strSQL + 1 + ",";
                strSQL = strSQL + 1 + ",";
                strSQL = strSQL + fDeduct + ", '";
                strSQL = strSQL + System.DateTime.Now.ToString() + "', '";
                strSQL += "销售员2')";

                dBo.ExecSQLNonQuery(strSQL);
            }
            // Third salesperson, calculated the same way from tb_Money3.
            strEmployee = mcc_Employee3.Text;
            if (strEmployee != "")
            {
                double fDeductRatio;
                DataRow[] drEmployeeDeduct = csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='" + strEmployee + "'");
                if (drEmployeeDeduct.Length > 0)
                    fDeductRatio = ml.stringToSingle(drEmployeeDeduct[0]["提成系数"].ToString());
                else
                    fDeductRatio = 1;

                double fDeduct=0;
                if (fCardDeduct < 1)
                    fDeduct = ml.stringToSingle(tb_Money3.Text) * fCardDeduct * fDeductRatio;
                else
                    fDeduct = fCardDeduct * fDeductRatio;

                fDeduct = Math.Round(fDeduct, 2);
                strSQL = " INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
                strSQL = strSQL + SqlText(strBillNumber) + "','";
                strSQL = strSQL + SqlText(strEmployee) + "','";
                strSQL += "充值','";
                strSQL = strSQL + SqlText(lb_CardClassDisp.Text) + "',";
                strSQL = strSQL + SqlNumber(tb_Money3.Text) + ",";
                strSQL = strSQL + fCardDeduct + ",";
                strSQL = strSQL + fDeductRatio + ",";
                strSQL = strSQL + 0 + ",'";
                strSQL += "否',";
                strSQL = strSQL + 1 + ",";
                strSQL = strSQL + 1 + ",";
                strSQL = strSQL + fDeduct + ", '";
                strSQL = strSQL + System.DateTime.Now.ToString() + "', '";
                strSQL += "销售员3')";

                dBo.ExecSQLNonQuery(strSQL);
            }
            // Fourth salesperson, calculated the same way from tb_Money4.
            strEmployee = mcc_Employee4.Text;
            if (strEmployee != "")
            {
                double fDeductRatio;
                DataRow[] drEmployeeDeduct = csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='" + strEmployee + "'");
                if (drEmployeeDeduct.Length > 0)
                    fDeductRatio = ml.stringToSingle(drEmployeeDeduct[0]["提成系数"].ToString());
                else
                    fDeductRatio = 1;

                double fDeduct=0;
                if (fCardDeduct < 1)
                    fDeduct = ml.stringToSingle(tb_Money4.Text) * fCardDeduct * fDeductRatio;
                else
                    fDeduct = fCardDeduct * fDeductRatio;

                fDeduct = Math.Round(fDeduct, 2);
                strSQL = " INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
                strSQL = strSQL + SqlText(strBillNumber) + "','";
                strSQL = strSQL + SqlText(strEmployee) + "','";
                strSQL += "充值','";
                strSQL = strSQL + SqlText(lb_CardClassDisp.Text) + "',";
                strSQL = strSQL + SqlNumber(tb_Money4.Text) + ",";
                strSQL = strSQL + fCardDeduct + ",";
                strSQL = strSQL + fDeductRatio + ",";
                strSQL = strSQL + 0 + ",'";
                strSQL += "否',";
                strSQL = strSQL + 1 + ",";
                strSQL = strSQL + 1 + ",";
                strSQL = strSQL + fDeduct + ", '";
                strSQL = strSQL + System.DateTime.Now.ToString() + "', '";
                strSQL += "销售员4')";

                dBo.ExecSQLNonQuery(strSQL);
            }
        }
       /// <summary>
       /// Every change to the deposit recomputes the whole bill through allMoney.
       /// </summary>
       private void tb_Money_TextChanged(object sender, System.EventArgs e)
		{
			allMoney();
		}
		private void allMoney()
		{
			//计算所有金额
			fAllMoney=0;
			if (tb_Money.Text=="")
				fAllMoney=0;
			else
				fAllMoney=System.Convert.ToDouble(tb_Money.Text);
			tb_AllMoney.Text=fAllMoney.ToString();
			// 实际金额
			discountMoney();
		}

		/// <summary>
		/// Amount due is the total minus the free amount, rounded to 2 places. Example: total 500,
		/// free 50 gives due 450. Cash is then reset to the full amount due, and writing
		/// tb_CashMoney fires oddMoney, so any bank amount shows up as change.
		/// </summary>
		private void discountMoney()
		{
			fExtraDiscount=0;
			// 免单
			if (tb_ExtraMoney.Text=="")
				fExtraMoney=0;
			else
				fExtraMoney=System.Convert.ToDouble(tb_ExtraMoney.Text);
			//应收金额
			fRealMoney=Math.Round(fAllMoney-fExtraMoney,2);
			tb_RealMoney.Text=fRealMoney.ToString();
			fCashMoney=fRealMoney;
			tb_CashMoney.Text=fRealMoney.ToString();
		}
		/// <summary>
		/// Bank payment reduces the cash needed, with a floor of 0. Example: due 450, bank 500
		/// gives cash 0; oddMoney then gives change of 50. Writing tb_CashMoney triggers oddMoney.
		/// </summary>
		private void changeMoney()
		{
			if (tb_ExtraMoney.Text=="")
				fExtraMoney=0;
			else
				fExtraMoney=System.Convert.ToDouble(tb_ExtraMoney.Text);
			if (tb_BankMoney.Text=="")
				fBankMoney=0;
			else
				fBankMoney=System.Convert.ToDouble(tb_BankMoney.Text);
			fCashMoney=fRealMoney-fBankMoney;
			
			if (fCashMoney<0) 
				fCashMoney=0;
			tb_CashMoney.Text=fCashMoney.ToString();

		}
		/// <summary>
		/// Change is cash plus bank minus the amount due. A negative result is a shortfall, which
		/// btnSave_Click stores as fShortMoney.
		/// </summary>
		private void oddMoney()
		{
			//计算找零
			if (tb_CashMoney.Text=="")
				fCashMoney=0;
			else
				fCashMoney=System.Convert.ToDouble(tb_CashMoney.Text);
			fOddMoney=fCashMoney+fBankMoney-fRealMoney;
			tb_OddMoney.Text=fOddMoney.ToString();
		}
		private void tb_ExtraMoney_TextChanged(object sender, System.EventArgs e)
		{
			//免单
			discountMoney();
		}
		private void tb_RealMoney_TextChanged(object sender, System.EventArgs e)
		{
			discountMoney();
		}
		private void tb_CashMoney_TextChanged(object sender, System.EventArgs e)
		{
			oddMoney();
		}
		private void tb_BankMoney_TextChanged(object sender, System.EventArgs e)
		{
			changeMoney();
		}
		/// <summary>
		/// Opens the cash drawer through the port from fileAPI and closes the port again
		/// afterwards.
		/// </summary>
		private void openBox()
		{
			fileAPI FA=new fileAPI();
			IntPtr intPtr=FA.getPort();
			FA.openMoneyBox(intPtr);
			FA.closePort(intPtr);
		}

		/// <summary>
		/// Loads the card whose number is in the entry box, or the number read from a reader, into
		/// the form. It clears everything first, so a failed lookup leaves strCardNumber empty and
		/// blocks saving.
		/// </summary>
		private void comCardNumber_Leave(object sender, System.EventArgs e)
		{
			refresh();
			strCardNumber="";
            //IC卡
            if (csBasicConfig.strCardType == "IC")
            {
                csICCard cICCardNumber = new csICCard(ml.iICCardPort, ml.iCardNumberLenth);
                comCardNumber.CardNumber = cICCardNumber.ReadCardNumber();
                cICCardNumber.DisposeSerialPort();
            }
            //M1卡
            if (csBasicConfig.strCardType == "M1")
            {
                csM1Card ccM1CardNumber = new csM1Card(ml.iICCardPort, ml.iCardNumberLenth);
                comCardNumber.CardNumber = ccM1CardNumber.ReadCardNumber();
                ccM1CardNumber.DisposeSerialPort();
            }
            //M1MH卡
            if (csBasicConfig.strCardType == "M1MH")
            {
                csM1MHCard ccM1MHCardNumber = new csM1MHCard(ml.iICCardPort, ml.iCardNumberLenth);
                comCardNumber.CardNumber = ccM1MHCardNumber.ReadCardNumber();
                ccM1MHCardNumber.DisposeSerialPort();
            }

			//手动输入
			if (comCardNumber.CardNumber !=  "")
			{
				strCardNumber=comCardNumber.CardNumber;
				string strSQL="SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '";
				strSQL=strSQL+SqlText(strCardNumber)+"'";
				myDataTable=dBo.ExecSQLQuery(strSQL);
				if (myDataTable.Rows.Count>0) 
				{
					//卡的基本信息
					tb_Name.Text=myDataTable.Rows[0]["顾客姓名"].ToString();
					strMemberNumber=myDataTable.Rows[0]["顾客编号"].ToString();
                    // Member sex comes from the shared member table and is written to ReceiptBill;
                    // it is not reset when no member row matches.
                    DataRow[] curRows = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + strMemberNumber + "'");
                    if (curRows.Length > 0)
                        strMemberSex =curRows[0]["顾客性别"].ToString();
					tb_PointDisp.Text=myDataTable.Rows[0]["积分"].ToString();
					tb_CareMoneyLeftDisp.Text=myDataTable.Rows[0]["余额"].ToString();
					// float.Parse throws if the stored balance is not numeric.
					fLastMoney=float.Parse(myDataTable.Rows[0]["余额"].ToString());
					lb_CardClassDisp.Text=myDataTable.Rows[0]["卡级"].ToString();
					strSQL="SELECT * FROM ConsumptionCardClass WHERE 类别名称 = '";
					strSQL=strSQL+SqlText(myDataTable.Rows[0]["卡级"].ToString())+"'";
					myDataTable=dBo.ExecSQLQuery(strSQL);
					// Without a class row the discount shows 1.0, strCardType stays empty, and the
					// commission and point settings keep the zeros set by refresh.
					if (myDataTable.Rows.Count>0) 
					{
						tb_DiscountDisp.Text=myDataTable.Rows[0]["折扣率"].ToString();
						strCardType=myDataTable.Rows[0]["类型"].ToString();
						fCardDeduct = System.Convert.ToSingle(myDataTable.Rows[0]["提成比例"].ToString());
						fCardPoint=ml.stringToSingle(myDataTable.Rows[0]["充值积分比例"].ToString());
					}
					else
						tb_DiscountDisp.Text="1.0";
					tb_Money.Focus();

					//按次卡显示所有该卡内可支付项目
					if (strCardType=="次卡") 
					{
						//记次记金额
						strSQL="Select 次数 as 余次,名称, 0 as 充次数, 0 as 金额 From CardTimes";
						strSQL+=" WHERE 卡号 = '";
						strSQL=strSQL+SqlText(strCardNumber)+"'";
						myTable=dBo.ExecSQLQuery(strSQL);
						gridEX1.DataSource=myTable;
						myBind=this.BindingContext[myTable];
						myBind.Position=0;
                        btn_AddProduct.Enabled = true;
                        btn_Add.Enabled = true;
                        btn_Del.Enabled = true;
                        gridEX1.Enabled = true;
					}
				}
				else
				{
                    MyMessageBox iconInformation = new MyMessageBox("充值", "卡号不存在！");
                    iconInformation.ShowDialog();
					strCardNumber="";
				}
			}
			// Writes the resolved number, or empty text, back into the box and the display label.
			comCardNumber.TextBox.Text = strCardNumber;
			lb_CardNumberDisp.Text=strCardNumber;
		}

		#region 打印
		/// <summary>
		/// Fills the receipt printer object from the form's current state and draws it; both
		/// printing and the on-screen preview use it, so they show the same content.
		/// </summary>
		private void printContent(Graphics g)
		{
			Vallalia.PrintBill.CardFillBillPrint cardFillBill=new Vallalia.PrintBill.CardFillBillPrint();
			// The code image is loaded from a path relative to the working directory and is used
			// only when that file exists.
			if (System.IO.File.Exists("pic/code.jpg"))
			{
				System.Drawing.Image image1=System.Drawing.Image.FromFile("pic/code.jpg");
				cardFillBill.ImgCode =image1;
			}
			cardFillBill.CompanyName = ml.GetCompanyName();
			cardFillBill.PrintMaxNameLength = ml.iPrintMaxNameLength;
			cardFillBill.BillNumber=strBillNumber;
			cardFillBill.Date=strDate;
			cardFillBill.CardClass=lb_CardClassDisp.Text;
			cardFillBill.MemberName=tb_Name.Text;
			cardFillBill.AllMoney=fAllMoney;
			cardFillBill.RealMoney=fRealMoney;
			cardFillBill.ExtraMoney=fExtraMoney;
			cardFillBill.BankMoney=fBankMoney;
			cardFillBill.CashMoney=fCashMoney;
			cardFillBill.OddMoney=fOddMoney;
			cardFillBill.CardNumber=strCardNumber;
			cardFillBill.CardLeftMoney=fLeftMoney;
            cardFillBill.CardFillMoney = ml.stringToSingle(tb_Money.Text);
			cardFillBill.CardType=strCardType;
			cardFillBill.CardTimes=myTable;
			cardFillBill.Operator=csBasicConfig.strUserName;
			cardFillBill.TelNumber=ml.GetTelNumber();
			cardFillBill.Address=ml.GetAddress();
			cardFillBill.Memo=tb_Memo.Text;
            cardFillBill.ServiceLogo = ml.GetServiceLogo();
			cardFillBill.printContent(g);
		}
        //打印员工对账单
        private void printContentEmployee(Graphics g)
        {
            Vallalia.PrintBill.CardFillBillPrint cardFillBill = new Vallalia.PrintBill.CardFillBillPrint();
            cardFillBill.CompanyName = ml.GetCompanyName();
            cardFillBill.PrintMaxNameLength = ml.iPrintMaxNameLength;
            cardFillBill.BillNumber = strBillNumber;
            cardFillBill.Date = strDate;
            cardFillBill.CardClass = lb_CardClassDisp.Text;
            cardFillBill.MemberName = tb_Name.Text;
            cardFillBill.AllMoney = fAllMoney;
            cardFillBill.RealMoney = fRealMoney;
            cardFillBill.ExtraMoney = fExtraMoney;
            cardFillBill.BankMoney = fBankMoney;
            cardFillBill.CashMoney = fCashMoney;
            cardFillBill.OddMoney = fOddMoney;
            cardFillBill.CardNumber = strCardNumber;
            cardFillBill.CardLeftMoney = fLeftMoney;
            cardFillBill.CardType = strCardType;
            cardFillBill.CardTimes = myTable;
            cardFillBill.Operator = csBasicConfig.strUserName;
            cardFillBill.TelNumber = ml.GetTelNumber();
            cardFillBill.Address = ml.GetAddress();
            cardFillBill.Memo = tb_Memo.Text;
            cardFillBill.ServiceLogo = ml.GetServiceLogo();
            cardFillBill.Employee1 = mcc_Employee1.Text;
            cardFillBill.Employee2 = mcc_Employee2.Text;
            cardFillBill.Employee3 = mcc_Employee3.Text;
            cardFillBill.Employee4 = mcc_Employee4.Text;
            cardFillBill.Money1 = ml.stringToSingle(tb_Money1.Text);
            cardFillBill.Money2 = ml.stringToSingle(tb_Money2.Text);
            cardFillBill.Money3 = ml.stringToSingle(tb_Money3.Text);
            cardFillBill.Money4 = ml.stringToSingle(tb_Money4.Text);
            cardFillBill.printContentEmployee(g);
        }
        /// <summary>
        /// Draws a single page per print job, since HasMorePages is left false.
        /// </summary>
        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            printContent(e.Graphics);
        }

        /// <summary>
        /// Redraws the customer receipt preview whenever the picture box paints.
        /// </summary>
        private void pictureBox2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            printContent(e.Graphics);
        }
        //打印员工对账单
        private void pictureBox3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            printContentEmployee(e.Graphics);
        }
        private void printDocEmployee_PrintPage(object sender, PrintPageEventArgs e)
        {
            printContentEmployee(e.Graphics);
        }
        #endregion
        //选择顾客
	    private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Opens the member picker modally; the chosen row arrives through SelectMemberRow.
			fmMemberSelect fmShow = new fmMemberSelect();
			fmShow.eventSendItemInfor += new fmMemberSelect.SendItemInfor(SelectMemberRow);
			fmShow.ShowDialog(this);
		}
		
		//顾客选择窗口中值发送过来的值
		private void SelectMemberRow(System.Data.DataRow drItem)
		{
			// Setting Value fires mcc_MemberInfor_ValueChanged, which loads that member's cards.
			if(drItem!=null)
				mcc_MemberInfor.Value = drItem["顾客编号"].ToString();//此中不注变量，而注控件的（如使用textBox，将相应的值赋给控件则可）
			else
				mcc_MemberInfor.Text = "";
		}
		//根据顾客编号选择顾客
		private void mcc_MemberInfor_ValueChanged(object sender, System.EventArgs e)
		{
			// Switching member clears any loaded card number before listing the new member's
			// cards.
			strCardNumber="";
			comCardNumber.TextBox.Text = "";
			comCardNumber.CardNumber ="";
            if (mcc_MemberInfor.Value != null)
            {
                // Lists every card linked to the member through the join on 顾客编号; a null value
                // empties the list.
                string strProjectClass = "SELECT MemberInfor.顾客编号,MemberInfor.顾客姓名,MemberInfor.手机号码,MemberInfor.证件号,ConsumptionCardInfor.卡号,ConsumptionCardInfor.卡级 ";
                strProjectClass += " FROM MemberInfor INNER JOIN ConsumptionCardInfor ";
                strProjectClass = strProjectClass + " ON MemberInfor.顾客编号 = ConsumptionCardInfor.顾客编号 where MemberInfor.顾客编号='" + SqlText(mcc_MemberInfor.Value.ToString()) + "'";
                mcc_CardNumber.DataSource = dBo.ExecSQLQuery(strProjectClass);
            }
            else
                mcc_CardNumber.DataSource = null;
		}

		private void mcc_CardNumber_ValueChanged(object sender, System.EventArgs e)
		{
			// Focusing comCardNumber and then tb_Money makes comCardNumber lose focus, so
			// comCardNumber_Leave runs after its text has been set from the chosen card.
			comCardNumber.Focus();
			comCardNumber.TextBox.Text = ml.GetMultiComboSelectItem("卡号",mcc_CardNumber); 
			tb_Money.Focus();
		}
		private void lb_BillNumber_Click(object sender, System.EventArgs e)
		{
			// Clicking clears the box so a manual number can be typed.
			lb_BillNumber.Text="";
		}

		private void lb_BillNumber_Leave(object sender, System.EventArgs e)
		{
			// Rejects a number already present in ReceiptBill, clears the box and keeps focus in
			// it.
			string strSQL="Select 编号 From ReceiptBill Where 编号 ='"+SqlText(lb_BillNumber.Text)+"'";
			if(dBo.ExecSQLQuery(strSQL).Rows.Count>0)
			{
                MyMessageBox ff = new MyMessageBox("单据编号重复，请重新输入！");
                ff.ShowDialog();
				lb_BillNumber.Focus();
				lb_BillNumber.Text="";
				return;
			}
		}
        //增加服务项目
        private void SelectItemRow(System.Data.DataRow drItem)
        {
            // Adds a service item only if myTable has no row of the same name, so duplicates are
            // ignored. 金额 is left unset on the new row.
            if (drItem != null && myTable.Select("名称 ='" + drItem["名称"].ToString() + "'").Length < 1)
            {
                DataRow drNew = myTable.NewRow();
                drNew["余次"] = "0";
                drNew["充次数"] = "0";
                drNew["名称"] = drItem["名称"].ToString();
                myTable.Rows.Add(drNew);
                myTable.AcceptChanges();
            }
        }
        //增加产品
        private void SelectProductRow(System.Data.DataRow drItem)
        {
            // Same as SelectItemRow, but takes the name from the product's 产品名称 field.
            if (drItem != null && myTable.Select("名称 ='" + drItem["产品名称"].ToString() + "'").Length < 1)
            {
                DataRow drNew = myTable.NewRow();
                drNew["余次"] = "0";
                drNew["充次数"] = "0";
                drNew["名称"] = drItem["产品名称"].ToString();
                myTable.Rows.Add(drNew);
                myTable.AcceptChanges();
            }
        }
		/// <summary>
		/// Opens the service picker; each chosen row is passed to SelectItemRow.
		/// </summary>
		private void btn_Add_Click(object sender, System.EventArgs e)
		{
            fmServiceItemSelect fmShow = new fmServiceItemSelect();
			fmShow.eventSendItemInfor += new fmServiceItemSelect.SendItemInfor(SelectItemRow);
            fmShow.ShowDialog(this);
		}
        private void btn_AddProduct_Click(object sender, EventArgs e)
        {
            fmProductItemSelect fmShow = new fmProductItemSelect();
            fmShow.eventSendItemInfor += new fmProductItemSelect.SendItemInfor(SelectProductRow);
            fmShow.ShowDialog(this);
        }

		private void btn_Del_Click(object sender, System.EventArgs e)
		{
			// Deletes the grid's current row; AcceptChanges removes it at once, so the save
			// rewrite of CardTimes leaves it out.
			if(myBind.Position>-1)
			{
				myTable.Rows[myBind.Position].Delete();
				myTable.AcceptChanges();
			}
		}
        //选择服务员工
        private void SelectItemRow1(System.Data.DataRow drItem)
        {
            // Picking the first salesperson also copies the deposit into that salesperson's
            // amount.
            if (drItem != null)
            {
                mcc_Employee1.Text = drItem["员工姓名"].ToString();
                tb_Money1.Text = tb_Money.Text;  
            }
            else
                mcc_Employee1.Text = "";
        }
        /// <summary>
        /// Slots 2 to 4 set only the name; their amounts must be typed by hand.
        /// </summary>
        private void SelectItemRow2(System.Data.DataRow drItem)
        {
            if (drItem != null)
                mcc_Employee2.Text = drItem["员工姓名"].ToString();
            else
                mcc_Employee2.Text = "";
        }
        private void SelectItemRow3(System.Data.DataRow drItem)
        {
            if (drItem != null)
                mcc_Employee3.Text = drItem["员工姓名"].ToString();
            else
                mcc_Employee3.Text = "";
        }
        private void SelectItemRow4(System.Data.DataRow drItem)
        {
            if (drItem != null)
                mcc_Employee4.Text = drItem["员工姓名"].ToString();
            else
                mcc_Employee4.Text = "";
        }
        /// <summary>
        /// Each salesperson picker opens the employee dialog modally with its own callback.
        /// </summary>
        private void mcc_Employee1_MouseDown(object sender, MouseEventArgs e)
        {
            fmEmployeeSelect fmShow = new fmEmployeeSelect();
            fmShow.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(SelectItemRow1);
            fmShow.ShowDialog(this);
        }

        private void mcc_Employee2_MouseDown(object sender, MouseEventArgs e)
        {
            fmEmployeeSelect fmShow = new fmEmployeeSelect();
            fmShow.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(SelectItemRow2);
            fmShow.ShowDialog(this);
        }

        private void mcc_Employee3_MouseDown(object sender, MouseEventArgs e)
        {
            fmEmployeeSelect fmShow = new fmEmployeeSelect();
            fmShow.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(SelectItemRow3);
            fmShow.ShowDialog(this);
        }

        private void mcc_Employee4_MouseDown(object sender, MouseEventArgs e)
        {
            fmEmployeeSelect fmShow = new fmEmployeeSelect();
            fmShow.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(SelectItemRow4);
            fmShow.ShowDialog(this);
        }

        /// <summary>
        /// Any change to the first salesperson's name copies the current deposit text into
        /// tb_Money1.
        /// </summary>
        private void mcc_Employee1_TextChanged(object sender, EventArgs e)
        {
            tb_Money1.Text = tb_Money.Text;
        }
	}
}
