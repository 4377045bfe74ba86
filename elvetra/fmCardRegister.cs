/*
 * Issues a new consumption card to a chosen customer and settles its payment in one receipt.
 * Picking a card class loads its amount, type, commission ratio, point ratio and validity. Setting
 * the amount starts a chain of TextChanged handlers that recompute the total, discounted, cash,
 * bank and change figures held in the f-prefixed fields. btnSave_Click validates the input and
 * writes the number to the physical card when a card reader type is configured. It then commits
 * the member points, fill record, card record, receipt and count-card rows in one transaction.
 * After that it records salesperson commissions, advances the bill number, opens the cash drawer,
 * prints, and may send a message. The same print routines draw both the on-screen preview tab and
 * the printed pages.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using System.Drawing.Drawing2D;
using System.Drawing.Printing;
using ICSharpCode.SharpZipLib.Zip;
//    发卡结帐单
namespace elvetra
{
	public class fmCardRegister : elvetra.fmBaseForm
	{
		/// <summary>
		/// Binding manager over the count-card detail table; mcc_CardClass_TextChanged creates it
		/// and moves it to the first row.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_cardNumber;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Deposit;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Password;
		private System.Windows.Forms.Label label1;
        private Janus.Windows.UI.Tab.UITab uiTab2;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.PictureBox pictureBox1;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_RegisterDate;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_ExpireDate;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_BankMoney;
        private Janus.Windows.GridEX.GridEX gridEX1;
        /// <summary>
        /// Value of the 类型 column of the selected card class. It decides whether deposit and
        /// balance are stored as 0 (次卡, 折扣卡), whether CardTimes rows are written (次卡), and whether
        /// a message is offered (储值卡).
        /// </summary>
        private string strCardType;
		private string strBillNumber;
		/// <summary>
		/// Timestamp shared by the fill, card and receipt rows and printed on the bill; set at load
		/// and reset at the start of each save.
		/// </summary>
		private string strDate;
        /// <summary>
        /// Customer sex copied from the member row when a member is chosen; written into the
        /// receipt.
        /// </summary>
        private string strSex;
        private csWriteLog cwl = new csWriteLog();
        private System.Windows.Forms.Label label6;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        /// <summary>
        /// Scratch table reused for the duplicate card lookup in save and for the count-card detail
        /// query.
        /// </summary>
        private System.Data.DataTable myDataTable = new System.Data.DataTable();
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private Janus.Windows.EditControls.UICheckBox chb_Print;
        private System.Windows.Forms.Label label11;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_CashMoney;
        private System.Windows.Forms.Label label13;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_OddMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_RealMoney;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ExtraMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_AllMoney;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lb_OddMoney;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private System.Windows.Forms.Label label18;
        private Janus.Windows.UI.Tab.UITab uiTab1;
        private System.Windows.Forms.Label label7;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
        private System.Windows.Forms.Label label10;
		/// <summary>
		/// Count-card detail rows (名称, 折扣率, 次数, 金额). Save turns them into CardTimes rows and the
		/// printed bill lists them; refresh empties them and a 次卡 class selection replaces them.
		/// </summary>
		private System.Data.DataTable myTable = new System.Data.DataTable();
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_CardClass;
        private Vallalia.Common.comCardNumber comCardNumber;
        /// <summary>
        /// Card number used by save. It is set only when comCardNumber loses focus holding a
        /// non-empty number, and save refuses an empty value.
        /// </summary>
        private string strCardNumber = "";
        private System.Drawing.Printing.PrintDocument printDoc;
        private System.Windows.Forms.PrintPreviewDialog printPrvDlg;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Janus.Windows.UI.Tab.UITabPage uitp_Check;
        private Janus.Windows.UI.Tab.UITabPage uitp_PrintView;
        private Janus.Windows.UI.Tab.UITabPage uitp_Card;
        private Janus.Windows.GridEX.EditControls.EditBox lb_BillNumber;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee4;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee3;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee2;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Employee1;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money1;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money3;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money2;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money4;
        /// <summary>
        /// Money state. fAllMoney is the deposit, fRealMoney is the total minus the free amount,
        /// fCashMoney and fBankMoney are the two payment parts, fOddMoney is the change (negative
        /// means underpaid), and fShortMoney is the debt recorded on the receipt.
        /// </summary>
        private double fAllMoney;
        private double fExtraDiscount;
        private double fRealMoney;
        private double fOddMoney;
        private double fCashMoney;
        private double fExtraMoney;
        private double fBankMoney;
        private double fShortMoney;
        /// <summary>
        /// Commission ratio of the card class. Below 1 it is a rate applied to each salesperson's
        /// amount; at 1 or above it is a fixed sum per salesperson.
        /// </summary>
        private double fCardDeduct = 0;
        /// <summary>
        /// Member points granted per unit of deposit; read from 发卡积分比例 of the card class.
        /// </summary>
        private double fCardPoint = 0;

        /// <summary>
        /// Main form used to open member setup; only the constructors taking fmMain set it.
        /// </summary>
        private fmMain fatherForm;

        private Janus.Windows.EditControls.UICheckBox chb_PrintEmployee;
        private System.Windows.Forms.PictureBox pictureBox3;
        private System.Drawing.Printing.PrintDocument printDocEmployee;
        /// <summary>
        /// Member number written to every table on save; set from the member lookup in
        /// mcc_MemberInfor_ValueChanged and copied from strFastNumber at load.
        /// </summary>
        private string strMemberNumber = "";
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Member number passed in by the caller to preselect a customer when the form loads; empty
        /// otherwise.
        /// </summary>
        private string strFastNumber = "";
        private csMakeLog ml = new csMakeLog();
	
		/// <summary>
		/// Builds the form without a main form, so fatherForm stays null.
		/// </summary>
		public fmCardRegister()
		{
			InitializeComponent();
		}

        public fmCardRegister(fmMain f)
        {
            InitializeComponent();
            this.fatherForm = f;
        }

        /// <summary>
        /// Same as the fmMain constructor, and also stores a member number that fmCardRegister_Load
        /// selects.
        /// </summary>
        public fmCardRegister(fmMain f, string MemberNumber)
        {
            InitializeComponent();
            this.fatherForm = f;
            strFastNumber = MemberNumber;
        }
        
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
					components.Dispose();
			}
			base.Dispose( disposing );
		}
		/// <summary>
		/// Designer layout. It also wires the TextChanged handlers of tb_Deposit, tb_ExtraMoney,
		/// tb_RealMoney, tb_CashMoney and tb_BankMoney that drive the money recalculation;
		/// tb_AllMoney and tb_OddMoney have no handler.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout mcc_cardNumber_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Employee1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Employee4_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Employee3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Employee2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout comCardNumber_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_CardClass_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmCardRegister));
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tb_Deposit = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label8 = new System.Windows.Forms.Label();
			this.tb_Password = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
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
			this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label18 = new System.Windows.Forms.Label();
			this.uitp_PrintView = new Janus.Windows.UI.Tab.UITabPage();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
			this.uitp_Card = new Janus.Windows.UI.Tab.UITabPage();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.tb_Money4 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Money2 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Money3 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Money1 = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.mcc_Employee4 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_Employee3 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_Employee2 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lb_BillNumber = new Janus.Windows.GridEX.EditControls.EditBox();
			this.mcc_Employee1 = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.comCardNumber = new Vallalia.Common.comCardNumber(this.components);
			this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.dt_ExpireDate = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.mcc_CardClass = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.dt_RegisterDate = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label2 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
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
			this.uitp_Card.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
			this.uiGroupBox3.SuspendLayout();
			this.SuspendLayout();
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label3.Location = new System.Drawing.Point(28, 91);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(66, 17);
			this.label3.TabIndex = 58;
			this.label3.Text = "卡级选择：";
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label4.Location = new System.Drawing.Point(46, 116);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 17);
			this.label4.TabIndex = 60;
			this.label4.Text = "金 额：";
			// 
			// label5
			// 
			this.label5.AutoSize = true;
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label5.Location = new System.Drawing.Point(28, 441);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(66, 17);
			this.label5.TabIndex = 65;
			this.label5.Text = "办卡日期：";
			// 
			// tb_Deposit
			// 
			this.tb_Deposit.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Deposit.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Deposit.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_Deposit.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_Deposit.Location = new System.Drawing.Point(96, 116);
			this.tb_Deposit.MaxLength = 20;
			this.tb_Deposit.Name = "tb_Deposit";
			this.tb_Deposit.Size = new System.Drawing.Size(160, 21);
			this.tb_Deposit.TabIndex = 6;
			this.tb_Deposit.Text = "0";
			this.tb_Deposit.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Deposit.Value = new decimal(new int[] {
																0,
																0,
																0,
																0});
			this.tb_Deposit.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.tb_Deposit.TextChanged += new System.EventHandler(this.tb_Deposit_TextChanged);
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label8.Location = new System.Drawing.Point(40, 141);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(54, 17);
			this.label8.TabIndex = 148;
			this.label8.Text = "请刷卡：";
			// 
			// tb_Password
			// 
			this.tb_Password.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Password.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Password.Location = new System.Drawing.Point(96, 166);
			this.tb_Password.MaxLength = 10;
			this.tb_Password.Name = "tb_Password";
			this.tb_Password.PasswordChar = '*';
			this.tb_Password.Size = new System.Drawing.Size(160, 21);
			this.tb_Password.TabIndex = 8;
			this.tb_Password.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Password.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label9.Location = new System.Drawing.Point(46, 166);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 17);
			this.label9.TabIndex = 150;
			this.label9.Text = "密 码：";
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label1.Location = new System.Drawing.Point(28, 41);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(66, 17);
			this.label1.TabIndex = 206;
			this.label1.Text = "选择顾客：";
			// 
			// uiTab2
			// 
			this.uiTab2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.uiTab2.BackColor = System.Drawing.Color.Transparent;
			this.uiTab2.Controls.Add(this.uitp_Check);
			this.uiTab2.Controls.Add(this.uitp_PrintView);
			this.uiTab2.Location = new System.Drawing.Point(0, 72);
			this.uiTab2.Name = "uiTab2";
			this.uiTab2.SelectedIndex = 0;
			this.uiTab2.Size = new System.Drawing.Size(342, 496);
			this.uiTab2.TabIndex = 12;
			this.uiTab2.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
																					this.uitp_Check,
																					this.uitp_PrintView});
			this.uiTab2.TabStripFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.uiTab2.TabStripFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(205)), ((System.Byte)(180)));
			this.uiTab2.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.VisualStudio2003;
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
			this.uitp_Check.Controls.Add(this.label18);
			this.uitp_Check.Location = new System.Drawing.Point(1, 23);
			this.uitp_Check.Name = "uitp_Check";
			this.uitp_Check.Size = new System.Drawing.Size(340, 472);
			this.uitp_Check.TabIndex = 0;
			this.uitp_Check.Text = "结 帐";
			// 
			// chb_PrintEmployee
			// 
			this.chb_PrintEmployee.ForeColor = System.Drawing.Color.Red;
			this.chb_PrintEmployee.Location = new System.Drawing.Point(32, 416);
			this.chb_PrintEmployee.Name = "chb_PrintEmployee";
			this.chb_PrintEmployee.Size = new System.Drawing.Size(128, 23);
			this.chb_PrintEmployee.TabIndex = 399;
			this.chb_PrintEmployee.Text = "打印员工对账单";
			this.chb_PrintEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// chb_Print
			// 
			this.chb_Print.ForeColor = System.Drawing.Color.Red;
			this.chb_Print.Location = new System.Drawing.Point(32, 376);
			this.chb_Print.Name = "chb_Print";
			this.chb_Print.Size = new System.Drawing.Size(160, 23);
			this.chb_Print.TabIndex = 8;
			this.chb_Print.Text = "是否打印?选中表示打印";
			this.chb_Print.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			// 
			// label19
			// 
			this.label19.BackColor = System.Drawing.Color.Transparent;
			this.label19.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label19.Location = new System.Drawing.Point(80, 248);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(96, 16);
			this.label19.TabIndex = 6;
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
			this.tb_BankMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_BankMoney.Location = new System.Drawing.Point(88, 184);
			this.tb_BankMoney.Name = "tb_BankMoney";
			this.tb_BankMoney.Size = new System.Drawing.Size(96, 26);
			this.tb_BankMoney.TabIndex = 4;
			this.tb_BankMoney.Text = "0";
			this.tb_BankMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			this.tb_CashMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_CashMoney.Location = new System.Drawing.Point(88, 146);
			this.tb_CashMoney.Name = "tb_CashMoney";
			this.tb_CashMoney.Size = new System.Drawing.Size(96, 26);
			this.tb_CashMoney.TabIndex = 3;
			this.tb_CashMoney.Text = "0";
			this.tb_CashMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			this.tb_OddMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_OddMoney.Location = new System.Drawing.Point(88, 222);
			this.tb_OddMoney.Name = "tb_OddMoney";
			this.tb_OddMoney.Size = new System.Drawing.Size(96, 26);
			this.tb_OddMoney.TabIndex = 5;
			this.tb_OddMoney.Text = "0";
			this.tb_OddMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			this.tb_RealMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_RealMoney.Location = new System.Drawing.Point(88, 108);
			this.tb_RealMoney.Name = "tb_RealMoney";
			this.tb_RealMoney.ReadOnly = true;
			this.tb_RealMoney.Size = new System.Drawing.Size(96, 26);
			this.tb_RealMoney.TabIndex = 2;
			this.tb_RealMoney.Text = "0";
			this.tb_RealMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			this.tb_ExtraMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_ExtraMoney.Location = new System.Drawing.Point(88, 70);
			this.tb_ExtraMoney.Name = "tb_ExtraMoney";
			this.tb_ExtraMoney.Size = new System.Drawing.Size(96, 26);
			this.tb_ExtraMoney.TabIndex = 1;
			this.tb_ExtraMoney.Text = "0";
			this.tb_ExtraMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			this.tb_AllMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_AllMoney.Location = new System.Drawing.Point(88, 32);
			this.tb_AllMoney.Name = "tb_AllMoney";
			this.tb_AllMoney.ReadOnly = true;
			this.tb_AllMoney.Size = new System.Drawing.Size(96, 26);
			this.tb_AllMoney.TabIndex = 0;
			this.tb_AllMoney.Text = "0";
			this.tb_AllMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			// tb_Memo
			// 
			this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Memo.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_Memo.Location = new System.Drawing.Point(88, 272);
			this.tb_Memo.MaxLength = 30;
			this.tb_Memo.Multiline = true;
			this.tb_Memo.Name = "tb_Memo";
			this.tb_Memo.Size = new System.Drawing.Size(128, 96);
			this.tb_Memo.TabIndex = 7;
			this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label18
			// 
			this.label18.AutoSize = true;
			this.label18.BackColor = System.Drawing.Color.Transparent;
			this.label18.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label18.Location = new System.Drawing.Point(32, 272);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(48, 17);
			this.label18.TabIndex = 366;
			this.label18.Text = "备 注：";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// uitp_PrintView
			// 
			this.uitp_PrintView.Controls.Add(this.pictureBox3);
			this.uitp_PrintView.Controls.Add(this.pictureBox2);
			this.uitp_PrintView.Location = new System.Drawing.Point(1, 23);
			this.uitp_PrintView.Name = "uitp_PrintView";
			this.uitp_PrintView.Size = new System.Drawing.Size(340, 472);
			this.uitp_PrintView.TabIndex = 1;
			this.uitp_PrintView.Text = "打印预览";
			// 
			// pictureBox3
			// 
			this.pictureBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.pictureBox3.Location = new System.Drawing.Point(0, 288);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(340, 184);
			this.pictureBox3.TabIndex = 419;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(340, 288);
			this.pictureBox2.TabIndex = 416;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
			// 
			// uiTab1
			// 
			this.uiTab1.BackColor = System.Drawing.Color.Transparent;
			this.uiTab1.Controls.Add(this.uitp_Card);
			this.uiTab1.Location = new System.Drawing.Point(80, 72);
			this.uiTab1.Name = "uiTab1";
			this.uiTab1.SelectedIndex = 0;
			this.uiTab1.Size = new System.Drawing.Size(456, 496);
			this.uiTab1.TabIndex = 1;
			this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
																				   this.uitp_Card});
			this.uiTab1.TabStripFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.uiTab1.TabStripFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(205)), ((System.Byte)(180)));
			this.uiTab1.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.VisualStudio2003;
			// 
			// uitp_Card
			// 
			this.uitp_Card.Controls.Add(this.label21);
			this.uitp_Card.Controls.Add(this.label20);
			this.uitp_Card.Controls.Add(this.label16);
			this.uitp_Card.Controls.Add(this.tb_Money4);
			this.uitp_Card.Controls.Add(this.tb_Money2);
			this.uitp_Card.Controls.Add(this.tb_Money3);
			this.uitp_Card.Controls.Add(this.tb_Money1);
			this.uitp_Card.Controls.Add(this.mcc_Employee4);
			this.uitp_Card.Controls.Add(this.mcc_Employee3);
			this.uitp_Card.Controls.Add(this.mcc_Employee2);
			this.uitp_Card.Controls.Add(this.lb_BillNumber);
			this.uitp_Card.Controls.Add(this.mcc_Employee1);
			this.uitp_Card.Controls.Add(this.comCardNumber);
			this.uitp_Card.Controls.Add(this.mcc_MemberInfor);
			this.uitp_Card.Controls.Add(this.dt_ExpireDate);
			this.uitp_Card.Controls.Add(this.mcc_CardClass);
			this.uitp_Card.Controls.Add(this.tb_Name);
			this.uitp_Card.Controls.Add(this.label7);
			this.uitp_Card.Controls.Add(this.tb_Deposit);
			this.uitp_Card.Controls.Add(this.tb_Password);
			this.uitp_Card.Controls.Add(this.label1);
			this.uitp_Card.Controls.Add(this.label4);
			this.uitp_Card.Controls.Add(this.label8);
			this.uitp_Card.Controls.Add(this.label10);
			this.uitp_Card.Controls.Add(this.dt_RegisterDate);
			this.uitp_Card.Controls.Add(this.label5);
			this.uitp_Card.Controls.Add(this.label9);
			this.uitp_Card.Controls.Add(this.gridEX1);
			this.uitp_Card.Controls.Add(this.label3);
			this.uitp_Card.Controls.Add(this.pictureBox1);
			this.uitp_Card.Controls.Add(this.label2);
			this.uitp_Card.Controls.Add(this.label6);
			this.uitp_Card.Controls.Add(this.label12);
			this.uitp_Card.Location = new System.Drawing.Point(1, 23);
			this.uitp_Card.Name = "uitp_Card";
			this.uitp_Card.Size = new System.Drawing.Size(454, 472);
			this.uitp_Card.TabIndex = 0;
			this.uitp_Card.Text = "发卡";
			// 
			// label21
			// 
			this.label21.AutoSize = true;
			this.label21.BackColor = System.Drawing.Color.Transparent;
			this.label21.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label21.Location = new System.Drawing.Point(46, 224);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(48, 17);
			this.label21.TabIndex = 447;
			this.label21.Text = "销 售：";
			// 
			// label20
			// 
			this.label20.AutoSize = true;
			this.label20.BackColor = System.Drawing.Color.Transparent;
			this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label20.Location = new System.Drawing.Point(256, 202);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(48, 17);
			this.label20.TabIndex = 446;
			this.label20.Text = "销 售：";
			// 
			// label16
			// 
			this.label16.AutoSize = true;
			this.label16.BackColor = System.Drawing.Color.Transparent;
			this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label16.Location = new System.Drawing.Point(256, 224);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(48, 17);
			this.label16.TabIndex = 445;
			this.label16.Text = "销 售：";
			// 
			// tb_Money4
			// 
			this.tb_Money4.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Money4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Money4.DecimalDigits = 2;
			this.tb_Money4.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_Money4.Location = new System.Drawing.Point(384, 222);
			this.tb_Money4.Name = "tb_Money4";
			this.tb_Money4.Size = new System.Drawing.Size(56, 21);
			this.tb_Money4.TabIndex = 444;
			this.tb_Money4.Text = "0";
			this.tb_Money4.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			this.tb_Money2.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_Money2.Location = new System.Drawing.Point(384, 200);
			this.tb_Money2.Name = "tb_Money2";
			this.tb_Money2.Size = new System.Drawing.Size(56, 21);
			this.tb_Money2.TabIndex = 443;
			this.tb_Money2.Text = "0";
			this.tb_Money2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			this.tb_Money3.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_Money3.Location = new System.Drawing.Point(184, 222);
			this.tb_Money3.Name = "tb_Money3";
			this.tb_Money3.Size = new System.Drawing.Size(64, 21);
			this.tb_Money3.TabIndex = 442;
			this.tb_Money3.Text = "0";
			this.tb_Money3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			this.tb_Money1.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.None;
			this.tb_Money1.Location = new System.Drawing.Point(184, 200);
			this.tb_Money1.Name = "tb_Money1";
			this.tb_Money1.Size = new System.Drawing.Size(64, 21);
			this.tb_Money1.TabIndex = 441;
			this.tb_Money1.Text = "0";
			this.tb_Money1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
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
			mcc_Employee4_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Capt" +
				"ion>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</" +
				"Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓" +
				"名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>" +
				"1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGro" +
				"ups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Hi" +
				"ghlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员" +
				"工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
			this.mcc_Employee4.DesignTimeLayout = mcc_Employee4_DesignTimeLayout;
			this.mcc_Employee4.DisplayMember = "员工姓名";
			this.mcc_Employee4.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.mcc_Employee4.Location = new System.Drawing.Point(304, 222);
			this.mcc_Employee4.Name = "mcc_Employee4";
			this.mcc_Employee4.Size = new System.Drawing.Size(80, 21);
			this.mcc_Employee4.TabIndex = 439;
			this.mcc_Employee4.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_Employee4.ValueMember = "员工编号";
			this.mcc_Employee4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_Employee4.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee4_MouseDown);
			// 
			// mcc_Employee3
			// 
			this.mcc_Employee3.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Employee3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Employee3_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Capt" +
				"ion>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</" +
				"Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓" +
				"名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>" +
				"1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGro" +
				"ups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Hi" +
				"ghlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员" +
				"工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
			this.mcc_Employee3.DesignTimeLayout = mcc_Employee3_DesignTimeLayout;
			this.mcc_Employee3.DisplayMember = "员工姓名";
			this.mcc_Employee3.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.mcc_Employee3.Location = new System.Drawing.Point(96, 222);
			this.mcc_Employee3.Name = "mcc_Employee3";
			this.mcc_Employee3.Size = new System.Drawing.Size(88, 21);
			this.mcc_Employee3.TabIndex = 437;
			this.mcc_Employee3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_Employee3.ValueMember = "员工编号";
			this.mcc_Employee3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_Employee3.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee3_MouseDown);
			// 
			// mcc_Employee2
			// 
			this.mcc_Employee2.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Employee2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Employee2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Capt" +
				"ion>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</" +
				"Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓" +
				"名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>" +
				"1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGro" +
				"ups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Hi" +
				"ghlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员" +
				"工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
			this.mcc_Employee2.DesignTimeLayout = mcc_Employee2_DesignTimeLayout;
			this.mcc_Employee2.DisplayMember = "员工姓名";
			this.mcc_Employee2.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.mcc_Employee2.Location = new System.Drawing.Point(304, 200);
			this.mcc_Employee2.Name = "mcc_Employee2";
			this.mcc_Employee2.Size = new System.Drawing.Size(80, 21);
			this.mcc_Employee2.TabIndex = 435;
			this.mcc_Employee2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_Employee2.ValueMember = "员工编号";
			this.mcc_Employee2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_Employee2.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee2_MouseDown);
			// 
			// lb_BillNumber
			// 
			this.lb_BillNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.lb_BillNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.lb_BillNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.lb_BillNumber.Location = new System.Drawing.Point(96, 16);
			this.lb_BillNumber.MaxLength = 30;
			this.lb_BillNumber.Name = "lb_BillNumber";
			this.lb_BillNumber.Size = new System.Drawing.Size(136, 21);
			this.lb_BillNumber.TabIndex = 2;
			this.lb_BillNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.lb_BillNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.lb_BillNumber.Click += new System.EventHandler(this.lb_BillNumber_Click);
			this.lb_BillNumber.Leave += new System.EventHandler(this.lb_BillNumber_Leave);
			// 
			// mcc_Employee1
			// 
			this.mcc_Employee1.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_Employee1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_Employee1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Capt" +
				"ion>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</" +
				"Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓" +
				"名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>" +
				"1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImag" +
				"e /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGro" +
				"ups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Hi" +
				"ghlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员" +
				"工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
			this.mcc_Employee1.DesignTimeLayout = mcc_Employee1_DesignTimeLayout;
			this.mcc_Employee1.DisplayMember = "员工姓名";
			this.mcc_Employee1.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
			this.mcc_Employee1.Location = new System.Drawing.Point(96, 200);
			this.mcc_Employee1.Name = "mcc_Employee1";
			this.mcc_Employee1.Size = new System.Drawing.Size(88, 21);
			this.mcc_Employee1.TabIndex = 9;
			this.mcc_Employee1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_Employee1.ValueMember = "员工编号";
			this.mcc_Employee1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_Employee1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_Employee1_MouseDown);
			this.mcc_Employee1.TextChanged += new System.EventHandler(this.mcc_Employee1_TextChanged);
			// 
			// comCardNumber
			// 
			this.comCardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.comCardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.comCardNumber.CardFlag = 0;
			this.comCardNumber.CardNumber = "";
			this.comCardNumber.CardNumberLength = 0;
			this.comCardNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
			this.comCardNumber.Location = new System.Drawing.Point(96, 141);
			this.comCardNumber.Name = "comCardNumber";
			this.comCardNumber.Size = new System.Drawing.Size(160, 21);
			this.comCardNumber.TabIndex = 7;
			this.comCardNumber.Text = "comCardNumber1";
			this.comCardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.comCardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.comCardNumber.Leave += new System.EventHandler(this.comCardNumber_Leave);
			// 
			// mcc_MemberInfor
			// 
			this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><Capt" +
				"ion>顾客编号</Caption><TypeNameEmptyStringValue>System.String</Type" +
				"NameEmptyStringValue><EmptyStringValue /><DataMember>顾客编号</DataMem" +
				"ber><Key>顾客编号</Key><Position>0</Position></Column0><Column1 ID=\"顾客姓名\"" +
				"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>" +
				"顾客姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /><Pr" +
				"eviewRow>True</PreviewRow></RootTable><WatermarkImage /><ControlSt" +
				"yle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</Expanda" +
				"bleGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelecti" +
				"on>Highlight</HideSelection><DisplayMember>顾客编号</DisplayMember><ValueMemb" +
				"er>顾客编号</ValueMember></GridEXLayoutData>";
			this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
			this.mcc_MemberInfor.DisplayMember = "顾客编号";
			this.mcc_MemberInfor.Location = new System.Drawing.Point(96, 41);
			this.mcc_MemberInfor.Name = "mcc_MemberInfor";
			this.mcc_MemberInfor.Size = new System.Drawing.Size(136, 21);
			this.mcc_MemberInfor.TabIndex = 3;
			this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_MemberInfor.ValueMember = "顾客编号";
			this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
			this.mcc_MemberInfor.DropDown += new System.EventHandler(this.mcc_MemberInfor_DropDown);
			this.mcc_MemberInfor.ValueChanged += new System.EventHandler(this.mcc_MemberInfor_ValueChanged);
			// 
			// dt_ExpireDate
			// 
			this.dt_ExpireDate.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
			this.dt_ExpireDate.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.dt_ExpireDate.DropDownCalendar.Name = "";
			this.dt_ExpireDate.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_ExpireDate.DropDownCalendar.TabIndex = 0;
			this.dt_ExpireDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dt_ExpireDate.Location = new System.Drawing.Point(320, 439);
			this.dt_ExpireDate.Name = "dt_ExpireDate";
			this.dt_ExpireDate.Size = new System.Drawing.Size(120, 21);
			this.dt_ExpireDate.TabIndex = 11;
			this.dt_ExpireDate.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
			this.dt_ExpireDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			// 
			// mcc_CardClass
			// 
			this.mcc_CardClass.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.mcc_CardClass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.mcc_CardClass.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			mcc_CardClass_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"类别名称\"><Capti" +
				"on>类别名称</Caption><DataMember>类别名称</DataMember><Key>类别名" +
				"称</Key><Position>0</Position><Width>200</Width></Column0><Column1 ID=\"类型\"><Capti" +
				"on>类型</Caption><DataMember>类型</DataMember><Key>类型</Key><Positi" +
				"on>1</Position></Column1><Column2 ID=\"金额\"><Caption>金额</Caption><DataMember>金" +
				"额</DataMember><Key>金额</Key><Position>2</Position></Column2><Column3 ID=\"折扣率" +
				"\"><Caption>折扣率</Caption><DataMember>折扣率</DataMember><Key>折扣率</Key>" +
				"<Position>3</Position></Column3></Columns><GroupCondition ID=\"\" /></RootTable><Water" +
				"markImage /><ControlStyle /><AllowEdit>False</AllowEdit><Expandable" +
				"Groups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxV" +
				"isible><HideSelection>Highlight</HideSelection><DisplayMember>类别名称</Dis" +
				"playMember><ValueMember>类别名称</ValueMember></GridEXLayoutData>";
			this.mcc_CardClass.DesignTimeLayout = mcc_CardClass_DesignTimeLayout;
			this.mcc_CardClass.DisplayMember = "类别名称";
			this.mcc_CardClass.Location = new System.Drawing.Point(96, 91);
			this.mcc_CardClass.Name = "mcc_CardClass";
			this.mcc_CardClass.Size = new System.Drawing.Size(160, 21);
			this.mcc_CardClass.TabIndex = 5;
			this.mcc_CardClass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.mcc_CardClass.ValueMember = "类别名称";
			this.mcc_CardClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.mcc_CardClass.DropDown += new System.EventHandler(this.mcc_CardClass_DropDown);
			this.mcc_CardClass.TextChanged += new System.EventHandler(this.mcc_CardClass_TextChanged);
			// 
			// tb_Name
			// 
			this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_Name.Location = new System.Drawing.Point(96, 66);
			this.tb_Name.MaxLength = 30;
			this.tb_Name.Name = "tb_Name";
			this.tb_Name.ReadOnly = true;
			this.tb_Name.Size = new System.Drawing.Size(136, 21);
			this.tb_Name.TabIndex = 4;
			this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label7
			// 
			this.label7.AutoSize = true;
			this.label7.BackColor = System.Drawing.Color.Transparent;
			this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label7.Location = new System.Drawing.Point(40, 16);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(54, 17);
			this.label7.TabIndex = 397;
			this.label7.Text = "单据号：";
			this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// label10
			// 
			this.label10.AutoSize = true;
			this.label10.BackColor = System.Drawing.Color.Transparent;
			this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label10.Location = new System.Drawing.Point(28, 66);
			this.label10.Name = "label10";
			this.label10.Size = new System.Drawing.Size(66, 17);
			this.label10.TabIndex = 401;
			this.label10.Text = "顾客姓名：";
			this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// dt_RegisterDate
			// 
			this.dt_RegisterDate.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
			this.dt_RegisterDate.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
			this.dt_RegisterDate.DropDownCalendar.Name = "";
			this.dt_RegisterDate.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
			this.dt_RegisterDate.DropDownCalendar.TabIndex = 0;
			this.dt_RegisterDate.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.dt_RegisterDate.Location = new System.Drawing.Point(96, 439);
			this.dt_RegisterDate.Name = "dt_RegisterDate";
			this.dt_RegisterDate.Size = new System.Drawing.Size(120, 21);
			this.dt_RegisterDate.TabIndex = 10;
			this.dt_RegisterDate.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
			this.dt_RegisterDate.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			// 
			// gridEX1
			// 
			this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
			gridEX1_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>CardDiscount</Caption><Columns Collection=""true""><Column0 ID=""名称""><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position><Width>193</Width></Column0><Column1 ID=""次数""><Caption>次数</Caption><DataMember>次数</DataMember><Key>次数</Key><Position>1</Position><Width>46</Width></Column1><Column2 ID=""金额""><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>2</Position><Width>46</Width></Column2></Columns><GroupCondition ID="""" /><Key>CardDiscount</Key></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.Location = new System.Drawing.Point(96, 256);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(344, 176);
			this.gridEX1.TabIndex = 12;
			this.gridEX1.TabStop = false;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// pictureBox1
			// 
			this.pictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBox1.Location = new System.Drawing.Point(272, 8);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(168, 184);
			this.pictureBox1.TabIndex = 422;
			this.pictureBox1.TabStop = false;
			// 
			// label2
			// 
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label2.Location = new System.Drawing.Point(256, 440);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(102, 19);
			this.label2.TabIndex = 424;
			this.label2.Text = "终止日期：";
			// 
			// label6
			// 
			this.label6.AutoSize = true;
			this.label6.BackColor = System.Drawing.Color.Transparent;
			this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label6.Location = new System.Drawing.Point(28, 264);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(66, 17);
			this.label6.TabIndex = 434;
			this.label6.Text = "次卡明细：";
			// 
			// label12
			// 
			this.label12.AutoSize = true;
			this.label12.BackColor = System.Drawing.Color.Transparent;
			this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label12.Location = new System.Drawing.Point(46, 202);
			this.label12.Name = "label12";
			this.label12.Size = new System.Drawing.Size(48, 17);
			this.label12.TabIndex = 426;
			this.label12.Text = "销 售：";
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox1.Controls.Add(this.btnSave);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 594);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(912, 40);
			this.uiGroupBox1.TabIndex = 2;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(312, 8);
			this.btnSave.Name = "btnSave";
			this.btnSave.ShowFocusRectangle = false;
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "结 账(&S)";
			this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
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
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
			this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox2.Controls.Add(this.uiTab2);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(562, 0);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(350, 594);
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
			this.uiGroupBox3.Size = new System.Drawing.Size(562, 594);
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
			this.printPrvDlg.Location = new System.Drawing.Point(289, 16);
			this.printPrvDlg.MinimumSize = new System.Drawing.Size(375, 250);
			this.printPrvDlg.Name = "printPrvDlg";
			this.printPrvDlg.TransparencyKey = System.Drawing.Color.Empty;
			this.printPrvDlg.Visible = false;
			// 
			// printDocEmployee
			// 
			this.printDocEmployee.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocEmployee_PrintPage);
			// 
			// fmCardRegister
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(912, 634);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox3);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmCardRegister";
			this.Text = ".";
			this.Load += new System.EventHandler(this.fmCardRegister_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiTab2)).EndInit();
			this.uiTab2.ResumeLayout(false);
			this.uitp_Check.ResumeLayout(false);
			this.uitp_PrintView.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
			this.uiTab1.ResumeLayout(false);
			this.uitp_Card.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
			this.uiGroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		/// <summary>
		/// Logs the user leaving this screen through ml.userOut before closing, matching the
		/// userEnter call made at load.
		/// </summary>
		private void btn_Close_Click(object sender, System.EventArgs e)
        {
            ml.userOut(csBasicConfig.fmCardRegister_Text);
            this.Close();
		}
		
		/// <summary>
		/// Sets the form title, defaults and data sources, then selects any preselected member.
		/// </summary>
		private void fmCardRegister_Load(object sender, System.EventArgs e)
        {
            this.Text = csBasicConfig.fmCardRegister_Text;
            ml.userEnter(csBasicConfig.fmCardRegister_Text);
            dt_RegisterDate.Value = DateTime.Now;
            // Default expiry one year ahead; mcc_CardClass_TextChanged replaces it with the
            // validity of the chosen class.
            dt_ExpireDate.Value = DateTime.Now.AddYears(1);
            
            // All four salesperson combos bind to the same shared employee table.
            mcc_Employee1.DataSource = csBasicConfig.dtEmployeeInfor;
            mcc_Employee2.DataSource = csBasicConfig.dtEmployeeInfor;
            mcc_Employee3.DataSource = csBasicConfig.dtEmployeeInfor;
            mcc_Employee4.DataSource = csBasicConfig.dtEmployeeInfor;

            mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;

            // Settings read from ml use 1 to mean on for the receipt print, employee print and
            // manual bill number options.
            if (ml.iConsumptionCardInforRegisterPrint == 1) chb_Print.Checked = true;
            else chb_Print.Checked = false;

            if (ml.iEmployeePrint == 1) chb_PrintEmployee.Checked = true;
            else chb_PrintEmployee.Checked = false;

            // Manual bill numbering lets the cashier edit the bill number box; otherwise the
            // number from GetBillNumber is shown read-only.
            if (ml.iManualReceiptBillNumber == 1) lb_BillNumber.Enabled = true;
            else lb_BillNumber.Enabled = false;
            
            // refresh clears strMemberNumber and the member combo, so the preselected member must
            // be assigned after it.
            refresh();
            
            strMemberNumber = strFastNumber;
            // Setting Value raises mcc_MemberInfor_ValueChanged, which fills the name, sex and
            // photo when the number exists in the cached member table.
            mcc_MemberInfor.Value = strMemberNumber;
            
            // The card number control needs the reader flag and number length from the settings
            // before a card is swiped.
            comCardNumber.CardFlag = ml.iCardFlag;
            comCardNumber.CardNumberLength = ml.iCardNumberLenth;
            strDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
		}
		/// <summary>
		/// Resets the per-bill state and shows a fresh bill number. The number is only committed
		/// through UpdateBillNumber after a successful save. Employee fields and payment boxes are
		/// not cleared here.
		/// </summary>
		private void refresh()
		{
            strBillNumber = ml.GetBillNumber("收银单");
            lb_BillNumber.Text = strBillNumber;
			strCardNumber = "";
			strCardType = "";
            fCardDeduct = 0;
			strMemberNumber = "";
            fAllMoney = 0;
            mcc_MemberInfor.Text = "";
            mcc_MemberInfor.Value = null;
            mcc_CardClass.Text = "";
			// Setting the text raises tb_Deposit_TextChanged, so the totals and cash field are
			// recomputed from 0.
			tb_Deposit.Text = "0";
            comCardNumber.TextBox.Text = "";
			// Empties the count-card details so a later save or print does not reuse rows from an
			// earlier class.
			myTable.Clear();
		}
		/// <summary>
		/// Validates in a fixed order: licence limit, member, card class, duplicate card number,
		/// empty card number. It then writes the physical card, checks the bill number and the
		/// salesperson, and commits everything in one transaction. Any failure before the
		/// transaction returns without touching the database.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
            // Without authorisation, saving is refused once the stored card count is above
            // csBasicConfig.iMaxCard. A count equal to the limit still passes because the test is
            // strictly greater.
            if (!csBasicConfig.isAuthor && ml.getDataCount("ConsumptionCardInfor") > csBasicConfig.iMaxCard)
            {
                ml.ShowTaskbarNotifier();
                return;
            }
            // Refreshed here so every row written by this save carries the same timestamp.
            strDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			if (strMemberNumber == "")
			{
				MyMessageBox m = new MyMessageBox("请选择顾客！");
				m.ShowDialog();
				mcc_MemberInfor.Focus();
			}
				
			else if (mcc_CardClass.Text.Trim().Length < 1)
			{
				MyMessageBox m1 = new MyMessageBox("请选择卡级！");
				m1.ShowDialog();
				mcc_CardClass.Focus();
			}
			else
			{
		        // Rejects a number already present in ConsumptionCardInfor before anything is
		        // written to the card.
		        string sql = "SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '";
		        sql = sql + safeText(strCardNumber) + "'";
		        myDataTable =  dBo.ExecSQLQuery(sql);
                if (myDataTable.Rows.Count > 0)
                {
                    MyMessageBox m2 = new MyMessageBox("该卡号已存在，请换卡！");
                    m2.ShowDialog();
                    comCardNumber.Focus();
                }
				else if ( strCardNumber == "")
				{
					MyMessageBox m3 = new MyMessageBox("卡号不正确！");
					m3.ShowDialog();
				}
				else
				{
					// Only one of the three reader branches can match, because the configured type
					// is compared with three different strings. A non-zero write result aborts
					// after the serial port is released, before any SQL runs.
					if (csBasicConfig.strCardType == "IC")
					{
						csICCard ic = new csICCard(ml.iICCardPort, ml.iCardNumberLenth);
                        if (ic.WriteCardNumber(strCardNumber, ml.sICCardPassword) != 0)
						{
                            MyMessageBox m4 = new MyMessageBox("卡无法写入，请检查再试！");
							m4.ShowDialog();
							ic.DisposeSerialPort();
							return;
						}
						ic.DisposeSerialPort();
					}
					
					if (csBasicConfig.strCardType == "M1")
					{
						csM1Card ic = new csM1Card(ml.iICCardPort, ml.iCardNumberLenth);
						if (ic.WriteCardNumber(strCardNumber) != 0)
						{
                            MyMessageBox m5 = new MyMessageBox("卡无法写入，请检查再试！");
							m5.ShowDialog();
							ic.DisposeSerialPort();
							return;
						}
						ic.DisposeSerialPort();
					}
					
					if (csBasicConfig.strCardType == "M1MH")
					{
						csM1MHCard ic = new csM1MHCard(ml.iICCardPort, ml.iCardNumberLenth);
						if (ic.WriteCardNumber(strCardNumber) != 0)
						{
                            MyMessageBox m5 = new MyMessageBox("卡无法写入，请检查再试！");
							m5.ShowDialog();
							ic.DisposeSerialPort();
							return;
						}
						ic.DisposeSerialPort();
					}               

                    // With manual numbering the box is checked again here, because it may have
                    // changed after its Leave check. A duplicate clears the box and aborts; the
                    // physical card has already been written by this point, but the database is
                    // unchanged.
                    if (ml.iManualReceiptBillNumber == 1)
                    {
                        string checkNum = "Select 编号 From ReceiptBill Where 编号 ='" + safeText(lb_BillNumber.Text) + "'";

                        if (dBo.ExecSQLQuery(checkNum).Rows.Count > 0)
                        {
                            MyMessageBox m6 = new MyMessageBox("单据编号重复，请重新输入！");
                            m6.ShowDialog();
                            lb_BillNumber.Focus();
                            lb_BillNumber.Text = "";
                            return;
                        }
                        strBillNumber = lb_BillNumber.Text;
                    }
                    else strBillNumber = ml.GetBillNumber("收银单");

                    // A missing first salesperson needs confirmation. MyMessageBox with mode 1
                    // returns result 1 for confirm; any other result returns focus to the
                    // salesperson field and aborts.
                    if (mcc_Employee1.Text.Trim().Length < 1)
                    {
                        MyMessageBox m6 = new MyMessageBox("软件提示", "没有选择销售员，是否继续结账？是选确定，否选取消", 1);
                        m6.ShowDialog();
                        if (m6.result != 1)
                        {
                            mcc_Employee1.Focus();
                            return;
                        }
                    }
					// Statements collected here run together through dBo.TransExecute, which
					// returns 1 on success.
					ArrayList mySqlList = new ArrayList();

                    // Points equal the class point ratio times the deposit, rounded to a whole
                    // number. For example, 0.5 × 300 gives 150; 0.5 × 301 = 150.5 also gives 150,
                    // because Math.Round rounds halves to even.
                    int point = (int)Math.Round(fCardPoint * ml.stringToSingle(tb_Deposit.Text));
                    sql = "UPDATE MemberInfor SET 积分 =积分+";
                    sql = sql + point + " WHERE 顾客编号 = '";
                    sql = sql + safeText(strMemberNumber) + "'";
                    mySqlList.Add(sql);
					// Fill record for the issue. Previous balance is 0. Stored and resulting
					// amounts are the deposit, or 0 for 次卡 and 折扣卡 cards, which hold no spendable
					// balance.
					sql =" INSERT INTO ConsumptionCardFill ( 单号, 类别, 卡号, 顾客编号, 顾客姓名, 存入金额, 前次余额, 本次余额, 日期, 经办人, 备注 ) VALUES ( '";
					sql = sql + safeText(strBillNumber)  + "','";
					sql = sql + "发卡" + "','";
					sql = sql + safeText(strCardNumber) +"','";
					sql = sql + safeText(strMemberNumber) + "','";
					sql = sql + safeText(tb_Name.Text) + "',";
					if (strCardType == "次卡" || strCardType == "折扣卡")	sql = sql + 0 + ",";
					else sql = sql + tb_Deposit.Text +",";
					sql = sql + 0 + ",";
					if (strCardType == "次卡" || strCardType == "折扣卡")	sql = sql + 0 + ",'";
					else sql = sql + tb_Deposit.Text +",'";
					sql = sql + strDate + "','";
					sql = sql + safeText(csBasicConfig.strUserName) + "', '";
					sql = sql + safeText(tb_Memo.Text) + "')";
					mySqlList.Add(sql);

					// Card record. 金额 is the deposit for every type, 余额 is the deposit or 0 for 次卡
					// and 折扣卡, and card points start at 0 while the member's points get the
					// increment.
					sql =" INSERT INTO ConsumptionCardInfor ( 顾客编号, 顾客姓名, 卡号, 单号, 密码, 卡级, 金额, 余额, 积分, 办卡日期, 终止日期, 经办人,日期, 备注 ) VALUES ( '";
					sql = sql + safeText(strMemberNumber)  + "','";
					sql = sql + safeText(tb_Name.Text) + "','";
					sql = sql + safeText(strCardNumber) +"','";
					sql = sql + safeText(strBillNumber) + "','";
					sql = sql + safeText(tb_Password.Text) + "','";
					sql = sql + safeText(mcc_CardClass.Text) +"',";
					sql = sql + tb_Deposit.Text + ",";
					if (strCardType == "次卡" || strCardType == "折扣卡")	sql = sql + 0 + ",";
					else sql = sql + tb_Deposit.Text +",";
					sql = sql + 0 + ",'";
					sql = sql + dt_RegisterDate.Value.ToString("yyyy-MM-dd") + "', '";
					sql = sql + dt_ExpireDate.Value.ToString("yyyy-MM-dd") + "', '";
					sql = sql + safeText(csBasicConfig.strUserName) + "', '";
					sql = sql + strDate + "', '";
					sql = sql + safeText(tb_Memo.Text) + "')";
					mySqlList.Add(sql);

                    // Turns change into stored figures. Underpayment becomes debt: real 300 with
                    // cash 200 gives change −100, so debt is 100 and cash stays 200. Overpayment
                    // is taken off the cash: cash 500 gives change 200, so stored cash is 300 and
                    // debt is 0. fCashMoney keeps this net value for the later print.
                    if (fOddMoney < 0) fShortMoney = 0 - fOddMoney;
                    else
                    {
                        fCashMoney = fCashMoney - fOddMoney;
                        fShortMoney = 0;
                    }
                    // Receipt row with quantity 1 and 0 in the 会员卡 column. The discount rate comes
                    // from fExtraDiscount, which discountMoney sets to 0 and which nothing in this
                    // form sets to any other value.
                    sql = " INSERT INTO ReceiptBill ( 编号, 顾客编号, 顾客姓名, 总数量, 总金额, 应收金额, 免单, 现金, 会员卡, 银行卡, 欠款, 折扣率, 性别, 卡号, 日期, 操作员, 状态, 类型, 备注) VALUES";
					sql = sql + "\t( '";
					sql = sql + safeText(strBillNumber)  + "','";
					sql = sql + safeText(strMemberNumber)  + "','";
					sql = sql + safeText(tb_Name.Text) + "',";
					sql = sql + 1 + ",";
					sql = sql + fAllMoney + ",";
					sql = sql + fRealMoney + ",";
                    sql = sql + fExtraMoney + ",";
                    sql = sql + fCashMoney + ",";
					sql = sql + 0 + ",";
					sql = sql + fBankMoney +",";
                    sql = sql + fShortMoney + ",";
					sql = sql + fExtraDiscount + ",'";
                    sql = sql + safeText(strSex) + "','";
                    sql = sql + safeText(strCardNumber) + "','";
					sql = sql + strDate + "','";
					sql = sql + safeText(csBasicConfig.strUserName) + "','";
					sql = sql + "已结帐" + "','";
					sql = sql + "发卡" + "','";
					sql = sql + safeText(tb_Memo.Text)  + "')";
					mySqlList.Add(sql);

					// For a 次卡 card, every detail row becomes a CardTimes row. Only rows with a
					// positive count are also logged in CardTimesHistory under this bill number.
					if (strCardType == "次卡")
					{
						for ( int i = 0; i < myTable.Rows.Count; i ++)
						{
							sql =" INSERT INTO CardTimes ( 卡号, 名称, 折扣率, 次数 ) VALUES ( '";
							sql = sql + safeText(strCardNumber)  + "','";
							sql = sql + safeText(myTable.Rows[i]["名称"].ToString()) + "',";
							sql = sql + myTable.Rows[i]["折扣率"].ToString() + ",";
							sql = sql + myTable.Rows[i]["次数"].ToString()  + ")";
							mySqlList.Add(sql);
						}
						for (int i = 0; i < myTable.Rows.Count; i ++)
						{
							if (ml.stringToInt(myTable.Rows[i]["次数"].ToString()) > 0)
							{
								sql = " INSERT INTO CardTimesHistory( 单据号, 卡号, 名称, 次数, 金额) VALUES\t( '";
								sql = sql + safeText(strBillNumber) + "','";
								sql = sql + safeText(strCardNumber)  + "','";
								sql = sql + safeText(myTable.Rows[i]["名称"].ToString()) + "',";
								sql = sql + ml.stringToInt(myTable.Rows[i]["次数"].ToString()) + ",";
								sql = sql + ml.stringToSingle(myTable.Rows[i]["金额"].ToString()) + ")";
								mySqlList.Add(sql);
							}
						}						
					
					}
					// Runs after the transaction commits.
					if (dBo.TransExecute(mySqlList) == 1)
					{
                        // Adds the points to the cached member row as well, so other forms see the
                        // new total without reloading. AcceptChanges marks the row unchanged.
                        DataRow[] MemberInforRow = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + safeText(strMemberNumber) + "'");
                        MemberInforRow[0]["积分"] = point + ml.stringToInt(MemberInforRow[0]["积分"].ToString());
                        csBasicConfig.dtMemberInfor.AcceptChanges();
                        
                        // Commission rows are written after the transaction by separate
                        // statements, so they are not rolled back with it.
                        this.DeductCalculate();
                        
                        // Manual bill numbers are not counted; only an automatically issued number
                        // advances the stored sequence.
                        if (ml.iManualReceiptBillNumber == 1)
                        { }
                        else ml.UpdateBillNumber(strBillNumber, "收银单");
			
						MyMessageBox m7 = new MyMessageBox("已经发卡！", "卡号是：" + strCardNumber);
						m7.ShowDialog();
                        // Switches to the preview tab so the two preview picture boxes repaint
                        // with the saved bill.
                        uiTab2.SelectedTab = uitp_PrintView;
                        this.openBox();
                        // A print failure is shown and logged but does not undo the issued card.
                        if (chb_Print.Checked)
                        {
                            try
                            {
                                printDoc.Print();
                            }
                            catch (Exception ex)
                            {
                                MyMessageBox m2 = new MyMessageBox("打印失败，请检查打印机设置！");
                                m2.ShowDialog();
                                cwl.ExceptionProcess(ex, "打印失败！");
                            }
                        }
                        if (chb_PrintEmployee.Checked) try { printDocEmployee.Print(); } catch (Exception ex) { new MyMessageBox("打印失败，请检查打印机设置！").ShowDialog(); cwl.ExceptionProcess(ex, "打印失败！"); }
                        // A message is offered only for 储值卡 cards when auto-send is on, and only
                        // if the member's mobile number has 11 characters and starts with "1".
                        if (ml.bAutoSendRegisterMessage && strCardType == "储值卡")
                        {
                            DataRow[] MemberInfor = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + safeText(strMemberNumber) + "'");
                            if (MemberInfor.Length > 0)
                            {
                                string MobileNumber = MemberInfor[0]["手机号码"].ToString().Trim();

                                if (MobileNumber.Length == 11 && MobileNumber.Substring(0, 1) == "1")
                                {
                                    fmSendMessage fm = new fmSendMessage(MobileNumber, strMemberNumber, tb_Name.Text, strCardNumber, mcc_CardClass.Text, 0, 0, ml.stringToSingle(tb_Deposit.Text), "发卡");
                                    fm.ShowDialog(); 
                                }
                            }
                        }
						// The form closes only after a successful commit; on failure it stays open
						// with its data.
						this.Close();
					}
					else
					{
						MyMessageBox m7 = new MyMessageBox("发卡失败！", "请关闭重新发卡！");
						m7.ShowDialog();
					}
				}
			}
		}

        /// <summary>
        /// Doubles single quotes so text can sit inside a quoted SQL literal or DataTable.Select
        /// filter, so a'b becomes a''b. Null becomes an empty string.
        /// </summary>
        private string safeText(string s)
        {
            if (s == null) return "";
            return s.Replace("'", "''");
        }

        /// <summary>
        /// Opens a port through fileAPI, sends the open command for the cash drawer, and closes the
        /// port again.
        /// </summary>
        private void openBox()    //           执行开钱箱动作			
        {
            fileAPI fa = new fileAPI();
            IntPtr pt = fa.getPort();
            fa.openMoneyBox(pt);
            fa.closePort(pt);
        }
		
		/// <summary>
		/// Writes one EmployeeDeduct row for each non-empty salesperson slot, each with its own
		/// ExecSQLNonQuery call. The rate comes from fCardDeduct and the employee's 提成系数, which
		/// defaults to 1 when the name is not found. Only tb_Money1 is filled from the deposit
		/// automatically; the other amounts stay 0 unless typed.
		/// </summary>
		private void DeductCalculate()          //              计算提成
        {
            string sql = null;
            
            string strName1 = this.mcc_Employee1.Text;
            if (strName1 != "")
            {
                DataRow[] rows = csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='" + safeText(strName1) + "'");
                double employeeCoefficient;
                if (rows.Length > 0) employeeCoefficient = ml.stringToSingle(rows[0]["提成系数"].ToString());
                else employeeCoefficient = 1;
                double deduct;
                // A ratio below 1 is a rate: 0.1 × 300 × 1.2 = 36.00. A ratio of 1 or more is a
                // fixed sum scaled only by the coefficient, for example 20 × 1.5 = 30, whatever
                // the slot amount is.
                if (fCardDeduct < 1) deduct = ml.stringToSingle(tb_Money1.Text) * fCardDeduct * employeeCoefficient;
                else deduct = fCardDeduct * employeeCoefficient;
                deduct = Math.Round(deduct, 2);

                sql = " INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
                sql = sql + safeText(strBillNumber) + "','";
                sql = sql + safeText(strName1) + "','";
                sql = sql + "发卡" + "','";
                sql = sql + safeText(mcc_CardClass.Text) + "',";
                //金额
                sql = sql + this.tb_Money1.Text + ",";
                //提成比例
                sql = sql + this.fCardDeduct + ",";
                //提成系数
                sql = sql + employeeCoefficient + ",";
                //点客提成
                sql = sql + 0 + ",'";
                //是否点客
                sql = sql + "否" + "',";
                //消费提成系数
                sql = sql + 1 + ",";
                //数量
                sql = sql + 1 + ",";
                sql = sql + deduct + ", '";
                sql = sql + System.DateTime.Now.ToString() + "', '";
                // The memo column records which salesperson slot produced the row.
                sql = sql + "销售员1" + "')";
                dBo.ExecSQLNonQuery(sql);
            }

            // Slot 2, computed the same way from mcc_Employee2 and tb_Money2.
            string strName2 = this.mcc_Employee2.Text;
            if (strName2 != "")
            {
                DataRow[] rows = csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='" + safeText(strName2) + "'");
                double employeeCoefficient;
                if (rows.Length > 0) employeeCoefficient = ml.stringToSingle(rows[0]["提成系数"].ToString());
                else employeeCoefficient = 1;
                double deduct;
                if (fCardDeduct < 1) deduct = ml.stringToSingle(tb_Money2.Text) * fCardDeduct * employeeCoefficient;
                else deduct = fCardDeduct * employeeCoefficient;
                deduct = Math.Round(deduct, 2);

                sql = " INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
                sql = sql + safeText(strBillNumber) + "','";
                sql = sql + safeText(strName2) + "','";
                sql = sql + "发卡" + "','";
                sql = sql + safeText(mcc_CardClass.Text) + "',";
                //金额
                sql = sql + this.tb_Money2.Text + ",";
                //提成比例
                sql = sql + this.fCardDeduct + ",";
                //提成系数
                sql = sql + employeeCoefficient + ",";
                //点客提成
                sql = sql + 0 + ",'";
                //是否点客
                sql = sql + "否" + "',";
                //消费提成系数
                sql = sql + 1 + ",";
                //数量
                sql = sql + 1 + ",";
                sql = sql + deduct + ", '";
                sql = sql + System.DateTime.Now.ToString() + "', '";
                sql = sql + "销售员2" + "')";
                dBo.ExecSQLNonQuery(sql);
            }
            // Slot 3, computed the same way from mcc_Employee3 and tb_Money3.
            string strName3 = this.mcc_Employee3.Text;
            if (strName3 != "")
            {
                DataRow[] rows = csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='" + safeText(strName3) + "'");
                double employeeCoefficient;
                if (rows.Length > 0) employeeCoefficient = ml.stringToSingle(rows[0]["提成系数"].ToString());
                else employeeCoefficient = 1;
                double deduct;
                if (fCardDeduct < 1) deduct = ml.stringToSingle(tb_Money3.Text) * fCardDeduct * employeeCoefficient;
                else deduct = fCardDeduct * employeeCoefficient;
                deduct = Math.Round(deduct, 2);

                sql = " INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
                sql = sql + safeText(strBillNumber) + "','";
                sql = sql + safeText(strName3) + "','";
                sql = sql + "发卡" + "','";
                sql = sql + safeText(mcc_CardClass.Text) + "',";
                //金额
                sql = sql + this.tb_Money3.Text + ",";
                //提成比例
                sql = sql + this.fCardDeduct + ",";
                //提成系数
                sql = sql + employeeCoefficient + ",";
                //点客提成
                sql = sql + 0 + ",'";
                //是否点客
                sql = sql + "否" + "',";
                //消费提成系数
                sql = sql + 1 + ",";
                //数量
                sql = sql + 1 + ",";
                sql = sql + deduct + ", '";
                sql = sql + System.DateTime.Now.ToString() + "', '";
                sql = sql + "销售员3" + "')";
                dBo.ExecSQLNonQuery(sql);
            }

            // Slot 4, computed the same way from mcc_Employee4 and tb_Money4.
            string strName4 = this.mcc_Employee4.Text;
            if (strName4 != "")
            {
                DataRow[] rows = csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='" + safeText(strName4) + "'");
                double employeeCoefficient;
                if (rows.Length > 0) employeeCoefficient = ml.stringToSingle(rows[0]["提成系数"].ToString());
                else employeeCoefficient = 1;
                double deduct;
                if (fCardDeduct < 1) deduct = ml.stringToSingle(tb_Money4.Text) * fCardDeduct * employeeCoefficient;
                else deduct = fCardDeduct * employeeCoefficient;
                deduct = Math.Round(deduct, 2);

                sql = " INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
                sql = sql + safeText(strBillNumber) + "','";
                sql = sql + safeText(strName4) + "','";
                sql = sql + "发卡" + "','";
                sql = sql + safeText(mcc_CardClass.Text) + "',";
                //金额
                sql = sql + this.tb_Money4.Text + ",";
                //提成比例
                sql = sql + this.fCardDeduct + ",";
                //提成系数
                sql = sql + employeeCoefficient + ",";
                //点客提成
                sql = sql + 0 + ",'";
                //是否点客
                sql = sql + "否" + "',";
                //消费提成系数
                sql = sql + 1 + ",";
                //数量
                sql = sql + 1 + ",";
                sql = sql + deduct + ", '";
                sql = sql + System.DateTime.Now.ToString() + "', '";
                sql = sql + "销售员4" + "')";
                dBo.ExecSQLNonQuery(sql);
            }
		}
        private void tb_Name_TextChanged(object sender, System.EventArgs e)
        {
            comCardNumber.Focus();
        }
		
        /// <summary>
        /// Reloads the class list each time the list opens, so new classes appear. The local
        /// myTable hides the field, so the count-card details are not touched.
        /// </summary>
        private void mcc_CardClass_DropDown(object sender, System.EventArgs e)
        {
            string sql = "SELECT * FROM ConsumptionCardClass";
            DataTable myTable = dBo.ExecSQLQuery(sql);
            mcc_CardClass.DataSource = myTable;
        }
		
        /// <summary>
        /// Looks up the typed class by name. Setting the deposit text starts the money
        /// recalculation. Type, commission ratio and point ratio are stored for save, and the
        /// expiry date is moved forward by the class validity in months. A name with no matching
        /// row changes nothing.
        /// </summary>
        private void mcc_CardClass_TextChanged(object sender, System.EventArgs e)
        {
            // Used when the class has a blank 有效期; for example, 6 in that column gives an expiry
            // of now plus 6 months.
            int iMonth = 12;
            string sql = "SELECT * FROM ConsumptionCardClass WHERE 类别名称 = '";
            sql = sql + safeText(this.mcc_CardClass.Text) + "'";
            DataTable myTable = dBo.ExecSQLQuery(sql);
            if (myTable.Rows.Count > 0)
            {
                tb_Deposit.Text = myTable.Rows[0]["金额"].ToString();
                strCardType = myTable.Rows[0]["类型"].ToString();
                fCardDeduct = ml.stringToSingle(myTable.Rows[0]["提成比例"].ToString());
                fCardPoint = ml.stringToSingle(myTable.Rows[0]["发卡积分比例"].ToString());
                if (myTable.Rows[0]["有效期"].ToString().Length > 0) iMonth = Convert.ToInt16(myTable.Rows[0]["有效期"].ToString());
                dt_ExpireDate.Value = System.DateTime.Now.AddMonths(iMonth);
                // Card number entry is enabled and focused once a valid class is chosen.
                comCardNumber.Enabled = true;
                comCardNumber.Focus();
                if (strCardType == "次卡")
                {
                    // Loads the items of this 次卡 class with an extra 金额 column set to 0. The same
                    // table feeds the grid, the save loop and the print.
                    sql = " SELECT *, 0 as 金额 FROM CardDiscount WHERE 卡级 ='" + safeText(mcc_CardClass.Text) + "'";
                    myDataTable = dBo.ExecSQLQuery(sql);
                    gridEX1.DataSource = myDataTable;
                    this.myTable = myDataTable;
                    myBind = this.BindingContext[myDataTable];
                    myBind.Position = 0;
                }
            }
        }
        
		/// <summary>
		/// Takes the total from the deposit, treating an empty box as 0, shows it, then recomputes
		/// the discounted amount.
		/// </summary>
		private void allMoney()
		{
			fAllMoney = 0;
            if (tb_Deposit.Text == "") fAllMoney = 0;
            else fAllMoney = System.Convert.ToDouble(tb_Deposit.Text);
            tb_AllMoney.Text = fAllMoney.ToString();
            this.discountMoney();
		}
        
        /// <summary>
        /// Discounted amount equals the total minus the free amount, rounded to 2 places; 500 − 50
        /// gives 450. Cash is then preset to the full discounted amount. Writing tb_RealMoney
        /// raises tb_RealMoney_TextChanged, which runs this method again with the same values.
        /// </summary>
        private void discountMoney()
        {
            fExtraDiscount = 0;
            if (tb_ExtraMoney.Text == "") fExtraMoney = 0;
            else fExtraMoney = System.Convert.ToDouble(tb_ExtraMoney.Text);
            fRealMoney = Math.Round((fAllMoney - fExtraMoney), 2);
            tb_RealMoney.Text = fRealMoney.ToString();
            fCashMoney = fRealMoney;
            // Writing the cash box raises tb_CashMoney_TextChanged, so the change is recomputed
            // with any bank amount already entered.
            tb_CashMoney.Text = fRealMoney.ToString();
        }
        
		/// <summary>
		/// Cash covers whatever the bank card does not, and never drops below 0. For real 450, bank
		/// 200 gives cash 250 and change 0; bank 500 gives cash 0 and change 50 through the cash
		/// box handler.
		/// </summary>
		private void changeMoney()         //                 现金,欠款,会员卡计算
		{
			if (tb_ExtraMoney.Text == "") fExtraMoney = 0;
			else fExtraMoney = System.Convert.ToDouble(tb_ExtraMoney.Text);
			if (tb_BankMoney.Text == "") fBankMoney = 0;
			else fBankMoney = System.Convert.ToDouble(tb_BankMoney.Text);
			fCashMoney = fRealMoney - fBankMoney;
			if (fCashMoney < 0) fCashMoney = 0;
			tb_CashMoney.Text = fCashMoney.ToString();
		}
        
		/// <summary>
		/// Change equals cash plus bank minus the discounted amount. For example, 300 + 100 − 450 =
		/// −50 is a shortfall that save records as debt.
		/// </summary>
		private void oddMoney()      //                找零
		{
			if (tb_CashMoney.Text == "") fCashMoney = 0;
			else fCashMoney = System.Convert.ToDouble(tb_CashMoney.Text);
			fOddMoney = fCashMoney + fBankMoney - fRealMoney;
			tb_OddMoney.Text = fOddMoney.ToString();
		}

        private void tb_ExtraMoney_TextChanged(object sender, System.EventArgs e)
        {
            this.discountMoney();
        }

        /// <summary>
        /// tb_RealMoney is read-only, so this fires only when discountMoney writes it.
        /// </summary>
        private void tb_RealMoney_TextChanged(object sender, System.EventArgs e)
        {
            this.discountMoney();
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
		/// Start of the money chain: deposit, then allMoney, then discountMoney, then the cash box,
		/// then oddMoney.
		/// </summary>
		private void tb_Deposit_TextChanged(object sender, System.EventArgs e)
		{
            allMoney();
		}

        /// <summary>
        /// Needs fatherForm, which only the constructors taking fmMain set.
        /// </summary>
        private void uibtNewMember_Click(object sender, System.EventArgs e)
        {
            fatherForm.openMemberInforSetting();
        }

        /// <summary>
        /// Takes the number read by the card control. Leaving with an empty read keeps the earlier
        /// number and writes it back into the box, so a previous valid number is not lost.
        /// </summary>
        private void comCardNumber_Leave(object sender, System.EventArgs e)
        {
            if (comCardNumber.CardNumber != "")
            {
                strCardNumber = comCardNumber.CardNumber;
                tb_Password.Focus();
            }
            comCardNumber.TextBox.Text = strCardNumber;
        }
        /// <summary>
        /// Copies the current bill state into CardRegisterBillPrint and draws it on the given
        /// surface. It serves both the preview picture box and the printer page, so the preview
        /// shows live, unsaved values. The code image is loaded from pic/code.jpg relative to the
        /// working directory when that file exists.
        /// </summary>
        private void printContent(Graphics g)
        {
            Vallalia.PrintBill.CardRegisterBillPrint BillPrint = new Vallalia.PrintBill.CardRegisterBillPrint();
            if (System.IO.File.Exists("pic/code.jpg"))
            {
                Image img = Image.FromFile("pic/code.jpg");
                BillPrint.ImgCode = img;
            }
            BillPrint.CompanyName = ml.GetCompanyName();
            BillPrint.PrintMaxNameLength = ml.iPrintMaxNameLength;
            BillPrint.BillNumber = strBillNumber;
            BillPrint.Date = strDate;
            BillPrint.CardClass = mcc_CardClass.Text;
            BillPrint.MemberName = tb_Name.Text;
            BillPrint.AllMoney = fAllMoney;
            BillPrint.RealMoney = fRealMoney;
            BillPrint.ExtraMoney = fExtraMoney;
            BillPrint.BankMoney = fBankMoney;
            BillPrint.CashMoney = fCashMoney;
            BillPrint.OddMoney = fOddMoney;
            BillPrint.CardNumber = strCardNumber;
            // The printed card amount is the deposit text, not the stored balance.
            BillPrint.CardLeftMoney = ml.stringToSingle(tb_Deposit.Text);
            BillPrint.CardType = strCardType;
            BillPrint.CardTimes = myTable;
            BillPrint.Operator = csBasicConfig.strUserName;
            BillPrint.TelNumber = ml.GetTelNumber();
            BillPrint.Address = ml.GetAddress();
            BillPrint.Memo = tb_Memo.Text;
            BillPrint.ServiceLogo = ml.GetServiceLogo();
            BillPrint.printContent(g);
        }

        /// <summary>
        /// Same bill without the code image, plus the four salesperson names and their amounts,
        /// drawn through printContentEmployee.
        /// </summary>
        private void printContentEmployee(Graphics g)
        {
            Vallalia.PrintBill.CardRegisterBillPrint BillPrint = new Vallalia.PrintBill.CardRegisterBillPrint();
            BillPrint.CompanyName = ml.GetCompanyName();
            BillPrint.PrintMaxNameLength = ml.iPrintMaxNameLength;
            BillPrint.BillNumber = strBillNumber;
            BillPrint.Date = strDate;
            BillPrint.CardClass = mcc_CardClass.Text;
            BillPrint.MemberName = tb_Name.Text;
            BillPrint.AllMoney = fAllMoney;
            BillPrint.RealMoney = fRealMoney;
            BillPrint.ExtraMoney = fExtraMoney;
            BillPrint.BankMoney = fBankMoney;
            BillPrint.CashMoney = fCashMoney;
            BillPrint.OddMoney = fOddMoney;
            BillPrint.CardNumber = strCardNumber;
            BillPrint.CardLeftMoney = ml.stringToSingle(tb_Deposit.Text);
            BillPrint.CardType = strCardType;
            BillPrint.CardTimes = myTable;
            BillPrint.Operator = csBasicConfig.strUserName;
            BillPrint.TelNumber = ml.GetTelNumber();
            BillPrint.Address = ml.GetAddress();
            BillPrint.Memo = tb_Memo.Text;
            BillPrint.ServiceLogo = ml.GetServiceLogo();
            BillPrint.Employee1 = mcc_Employee1.Text;
            BillPrint.Employee2 = mcc_Employee2.Text;
            BillPrint.Employee3 = mcc_Employee3.Text;
            BillPrint.Employee4 = mcc_Employee4.Text;
            BillPrint.Money1 = ml.stringToSingle(tb_Money1.Text);
            BillPrint.Money2 = ml.stringToSingle(tb_Money2.Text);
            BillPrint.Money3 = ml.stringToSingle(tb_Money3.Text);
            BillPrint.Money4 = ml.stringToSingle(tb_Money4.Text);
            BillPrint.printContentEmployee(g);
        }

        /// <summary>
        /// Redraws the customer bill preview on every paint of the preview tab.
        /// </summary>
        private void pictureBox2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.printContent(e.Graphics);
        }

        private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.printContent(e.Graphics);
        }

        private void printDocEmployee_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
        {
            this.printContentEmployee(e.Graphics);
        }

        /// <summary>
        /// Redraws the employee bill preview in the lower picture box.
        /// </summary>
        private void pictureBox3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
        {
            this.printContentEmployee(e.Graphics);
        }

        /// <summary>
        /// Clears the box for typing a manual bill number; the box only responds when manual
        /// numbering enabled it at load.
        /// </summary>
        private void lb_BillNumber_Click(object sender, EventArgs e)
        {
            lb_BillNumber.Text = "";
        }

        /// <summary>
        /// Checks the entered bill number against ReceiptBill as soon as the box loses focus; on a
        /// clash it clears the box and returns focus to it.
        /// </summary>
        private void lb_BillNumber_Leave(object sender, EventArgs e)
        {
            string checkNum = "Select 编号 From ReceiptBill Where 编号 ='" + safeText(lb_BillNumber.Text) + "'";
            if (dBo.ExecSQLQuery(checkNum).Rows.Count > 0)
            {
                MyMessageBox m = new MyMessageBox("单据编号重复，请重新输入！");
                m.ShowDialog();
                lb_BillNumber.Focus();
                lb_BillNumber.Text = "";
            }
        }

        /// <summary>
        /// Opens the member picker as a modal child; the chosen row comes back through
        /// SelectMemberRow.
        /// </summary>
        private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmMemberSelect fm = new fmMemberSelect();
            fm.eventSendItemInfor += new fmMemberSelect.SendItemInfor(this.SelectMemberRow);
            fm.ShowDialog(this);
        }

        /// <summary>
        /// Setting Value raises mcc_MemberInfor_ValueChanged, which sets strMemberNumber and the
        /// photo. A null row only clears the combo text.
        /// </summary>
        private void SelectMemberRow(DataRow drItem)
        {
            if (drItem != null)
            {
                mcc_MemberInfor.Value = drItem["顾客编号"].ToString();
                tb_Name.Text = drItem["顾客姓名"].ToString();
            }
            else mcc_MemberInfor.Text = "";
        }

		/// <summary>
		/// Looks the selected number up in the cached member table. When no row matches,
		/// strMemberNumber, sex, name and photo keep their previous values.
		/// </summary>
		private void mcc_MemberInfor_ValueChanged(object sender, System.EventArgs e)
        {
            DataRow[] foundRows = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + safeText(Convert.ToString(mcc_MemberInfor.Value)) + "'");
            if (foundRows.Length > 0)
            {
                strMemberNumber = foundRows[0]["顾客编号"].ToString();
                strSex = foundRows[0]["顾客性别"].ToString();
                this.tb_Name.Text = foundRows[0]["顾客姓名"].ToString();
                // A stored byte array converts to the text "System.Byte[]", which is longer than
                // 10 characters, while an empty database value converts to an empty string. This
                // length test therefore separates members with a photo from those without.
                if (foundRows[0]["照片"].ToString().Length > 10)
                {
                    byte[] photo = new byte[0];
                    photo = (byte[])foundRows[0]["照片"];
                    int iUpper = 0;
                    iUpper = photo.GetUpperBound(0);
                    MemoryStream stream = new MemoryStream(photo, true);
                    stream.Write(photo, 0, iUpper);
                    Bitmap srcImg = new Bitmap(stream);
                    // The bitmap is copied so the source bitmap and its stream can be released;
                    // GDI+ needs the stream of a stream-based bitmap to stay open for its whole
                    // life.
                    Bitmap img = new Bitmap(srcImg);
                    srcImg.Dispose();
                    stream.Close();
                    // The photo is stretched to the box size, without keeping its aspect ratio,
                    // only when it is both wider and taller than the box; otherwise it is shown as
                    // is.
                    if (img.Width > pictureBox1.Size.Width)
                    {
                        if (img.Height > pictureBox1.Size.Height)
                        {
                            Bitmap cutimg = new Bitmap(img, new System.Drawing.Size(pictureBox1.Size.Width, pictureBox1.Size.Height));
                            pictureBox1.Image = cutimg;
                        }
                        else pictureBox1.Image = img;
                    }
                    else pictureBox1.Image = img;
                }
                else pictureBox1.Image = null;
            }
        }

        /// <summary>
        /// Salesperson 1 also gets the deposit as the sale amount, which DeductCalculate uses when
        /// the ratio is a rate.
        /// </summary>
        private void SelectItemRow1(DataRow drItem)
        {
            if (drItem != null)
            {
                mcc_Employee1.Text = drItem["员工姓名"].ToString();
                tb_Money1.Text = this.tb_Deposit.Text;
            }
            else mcc_Employee1.Text = "";
        }

        /// <summary>
        /// Slots 2 to 4 receive only a name; their amounts stay as typed.
        /// </summary>
        private void SelectItemRow2(DataRow drItem)
        {
            if (drItem != null) mcc_Employee2.Text = drItem["员工姓名"].ToString();
            else mcc_Employee2.Text = "";
        }

        private void SelectItemRow3(DataRow drItem)
        {
            if (drItem != null) mcc_Employee3.Text = drItem["员工姓名"].ToString();
            else mcc_Employee3.Text = "";
        }

        private void SelectItemRow4(DataRow drItem)
        {
            if (drItem != null) mcc_Employee4.Text = drItem["员工姓名"].ToString();
            else mcc_Employee4.Text = "";
        }
        
        /// <summary>
        /// Each salesperson combo opens its own picker, whose callback fills only that slot.
        /// </summary>
        private void mcc_Employee1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmEmployeeSelect fm = new fmEmployeeSelect();
            fm.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(this.SelectItemRow1);
            fm.ShowDialog(this);
        }

        private void mcc_Employee2_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmEmployeeSelect fm = new fmEmployeeSelect();
            fm.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(this.SelectItemRow2);
            fm.ShowDialog(this);
        }

        private void mcc_Employee3_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmEmployeeSelect fm = new fmEmployeeSelect();
            fm.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(this.SelectItemRow3);
            fm.ShowDialog(this);
        }

        private void mcc_Employee4_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            fmEmployeeSelect fm = new fmEmployeeSelect();
            fm.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(this.SelectItemRow4);
            fm.ShowDialog(this);
        }

        /// <summary>
        /// Any change to the first salesperson name, typed or picked, resets that slot's amount to
        /// the deposit.
        /// </summary>
        private void mcc_Employee1_TextChanged(object sender, EventArgs e)
        {
            tb_Money1.Text = this.tb_Deposit.Text;
        }

        /// <summary>
        /// Rebinds the member list to the shared cached table each time it opens, picking up rows
        /// added elsewhere.
        /// </summary>
        private void mcc_MemberInfor_DropDown(object sender, EventArgs e)
        {
            this.mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;
        }
	}
}
