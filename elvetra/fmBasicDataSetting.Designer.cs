namespace elvetra
{
    public partial class fmBasicDataSetting : fmBaseForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && ( components != null ) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem4 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem5 = new Janus.Windows.EditControls.UIComboBoxItem();
            Janus.Windows.EditControls.UIComboBoxItem uiComboBoxItem6 = new Janus.Windows.EditControls.UIComboBoxItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(fmBasicDataSetting));
            this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.tb_ServicePromise = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tb_Fax = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tb_Telephone = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tb_Contacter = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tb_Post = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label43 = new System.Windows.Forms.Label();
            this.tb_Address = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_CompanyName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chb_AutoRead = new Janus.Windows.EditControls.UICheckBox();
            this.chb_ConsumptionCardFillPrint = new Janus.Windows.EditControls.UICheckBox();
            this.chb_ConsumptionCardInforRegisterPrint = new Janus.Windows.EditControls.UICheckBox();
            this.chb_ReceiptPrint = new Janus.Windows.EditControls.UICheckBox();
            this.label11 = new System.Windows.Forms.Label();
            this.chb_AutoBackDatabase = new Janus.Windows.EditControls.UICheckBox();
            this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
            this.uiTabPage1 = new Janus.Windows.UI.Tab.UITabPage();
            this.btnCancelCode = new Janus.Windows.EditControls.UIButton();
            this.picCode = new System.Windows.Forms.PictureBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnSelectCode = new Janus.Windows.EditControls.UIButton();
            this.label17 = new System.Windows.Forms.Label();
            this.tb_SmsSub = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cbSmsSupplier = new Janus.Windows.EditControls.UIComboBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.tb_SubCompanyName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.cb_Stock = new Janus.Windows.EditControls.UIComboBox();
            this.label37 = new System.Windows.Forms.Label();
            this.lb_Left = new System.Windows.Forms.Label();
            this.btnSmsTest = new Janus.Windows.EditControls.UIButton();
            this.tb_SmsPassword = new Janus.Windows.GridEX.EditControls.EditBox();
            this.tb_SmsUserName = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.uiTabPage2 = new Janus.Windows.UI.Tab.UITabPage();
            this.chb_AutoCloudBackDatabase = new Janus.Windows.EditControls.UICheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.chb_CallDevice = new Janus.Windows.EditControls.UICheckBox();
            this.chb_SubAssistant = new Janus.Windows.EditControls.UICheckBox();
            this.tb_DemoVideoPath = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnSelectVideo = new Janus.Windows.EditControls.UIButton();
            this.label9 = new System.Windows.Forms.Label();
            this.chb_AutoFindAllCard = new Janus.Windows.EditControls.UICheckBox();
            this.chb_DirectWorkCheckRegister = new Janus.Windows.EditControls.UICheckBox();
            this.chb_FingerRegister = new Janus.Windows.EditControls.UICheckBox();
            this.label45 = new System.Windows.Forms.Label();
            this.nu_PrintTimes = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.chb_DisplayProductTab = new Janus.Windows.EditControls.UICheckBox();
            this.chb_DefaultService = new Janus.Windows.EditControls.UICheckBox();
            this.cb_DefaultService = new Janus.Windows.EditControls.UIComboBox();
            this.nu_ReceiptMoneyDigital = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label39 = new System.Windows.Forms.Label();
            this.tb_ScorePhoneNumber = new Janus.Windows.GridEX.EditControls.MaskedEditBox();
            this.label36 = new System.Windows.Forms.Label();
            this.chb_ManualReceiptBillNumber = new Janus.Windows.EditControls.UICheckBox();
            this.chb_EmployeeScore = new Janus.Windows.EditControls.UICheckBox();
            this.chb_EmployeePrint = new Janus.Windows.EditControls.UICheckBox();
            this.chb_AutoSaleReduceStock = new Janus.Windows.EditControls.UICheckBox();
            this.chb_ForceChangeWork = new Janus.Windows.EditControls.UICheckBox();
            this.nu_CardPointValue = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label25 = new System.Windows.Forms.Label();
            this.chb_AutoReceiptBillNumber = new Janus.Windows.EditControls.UICheckBox();
            this.chb_UseBarCodeAsSelect = new Janus.Windows.EditControls.UICheckBox();
            this.nu_AutoMinute = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label10 = new System.Windows.Forms.Label();
            this.nu_CardNumberLenth = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.nu_DatabaseSaveDays = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.uiTabPage3 = new Janus.Windows.UI.Tab.UITabPage();
            this.tb_AutoSendBookingMessage = new Janus.Windows.GridEX.EditControls.EditBox();
            this.chb_AutoSendBookingMessage = new Janus.Windows.EditControls.UICheckBox();
            this.tb_AutoSendRegisterMessage = new Janus.Windows.GridEX.EditControls.EditBox();
            this.chb_AutoSendRegisterMessage = new Janus.Windows.EditControls.UICheckBox();
            this.tb_AutoSendFillMessage = new Janus.Windows.GridEX.EditControls.EditBox();
            this.chb_AutoSendFillMessage = new Janus.Windows.EditControls.UICheckBox();
            this.tb_AutoSendReceiptMessage = new Janus.Windows.GridEX.EditControls.EditBox();
            this.chb_AutoSendReceiptMessage = new Janus.Windows.EditControls.UICheckBox();
            this.tb_MemberReceiptMind = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label49 = new System.Windows.Forms.Label();
            this.tb_CardMoneyMind = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label48 = new System.Windows.Forms.Label();
            this.tb_CardTimesMind = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label47 = new System.Windows.Forms.Label();
            this.tb_MemberBirthMind = new Janus.Windows.GridEX.EditControls.EditBox();
            this.chb_ShortMoneyMind = new Janus.Windows.EditControls.UICheckBox();
            this.label41 = new System.Windows.Forms.Label();
            this.nu_MemberBookMind = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label40 = new System.Windows.Forms.Label();
            this.nu_MemberBirthMind = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.chb_EmployeeScoreMind = new Janus.Windows.EditControls.UICheckBox();
            this.label30 = new System.Windows.Forms.Label();
            this.nu_MemberReceiptMind = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label29 = new System.Windows.Forms.Label();
            this.nu_MemberCareMind = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label28 = new System.Windows.Forms.Label();
            this.nu_CardMoneyMind = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label27 = new System.Windows.Forms.Label();
            this.nu_CardTimesMind = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.chb_ProductLackDepositMind = new Janus.Windows.EditControls.UICheckBox();
            this.chb_ProductOverDepositMind = new Janus.Windows.EditControls.UICheckBox();
            this.chb_EmployeeBirthMind = new Janus.Windows.EditControls.UICheckBox();
            this.chb_MemberReceiptMind = new Janus.Windows.EditControls.UICheckBox();
            this.chb_MemberCareMind = new Janus.Windows.EditControls.UICheckBox();
            this.chb_MemberBookMind = new Janus.Windows.EditControls.UICheckBox();
            this.chb_CardMoneyMind = new Janus.Windows.EditControls.UICheckBox();
            this.chb_CardTimesMind = new Janus.Windows.EditControls.UICheckBox();
            this.chb_MemberBirthMind = new Janus.Windows.EditControls.UICheckBox();
            this.label22 = new System.Windows.Forms.Label();
            this.nu_AutoRemind = new Janus.Windows.GridEX.EditControls.IntegerUpDown();
            this.label23 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.uiTabPage4 = new Janus.Windows.UI.Tab.UITabPage();
            this.chb_Null = new Janus.Windows.EditControls.UIRadioButton();
            this.chb_StockFlow = new Janus.Windows.EditControls.UIRadioButton();
            this.chb_CardFlow = new Janus.Windows.EditControls.UIRadioButton();
            this.chb_MemberBooking = new Janus.Windows.EditControls.UIRadioButton();
            this.chb_Receipt = new Janus.Windows.EditControls.UIRadioButton();
            this.chb_SmsAutoMind = new Janus.Windows.EditControls.UIRadioButton();
            this.chb_BasicDataSetting = new Janus.Windows.EditControls.UIRadioButton();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).BeginInit();
            this.uiTab1.SuspendLayout();
            this.uiTabPage1.SuspendLayout();
            this.uiTabPage2.SuspendLayout();
            this.uiTabPage3.SuspendLayout();
            this.uiTabPage4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Location = new System.Drawing.Point(232, 552);
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(504, 48);
            this.tb_Memo.TabIndex = 11;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label3.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label3.Location = new System.Drawing.Point(169, 64);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(67, 21);
            this.label3.TabIndex = 62;
            this.label3.Text = "分店名：";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label8.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label8.Location = new System.Drawing.Point(176, 552);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 21);
            this.label8.TabIndex = 61;
            this.label8.Text = "备 注：";
            // 
            // tb_ServicePromise
            // 
            this.tb_ServicePromise.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ServicePromise.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ServicePromise.ButtonText = "f";
            this.tb_ServicePromise.Location = new System.Drawing.Point(232, 232);
            this.tb_ServicePromise.MaxLength = 20;
            this.tb_ServicePromise.Name = "tb_ServicePromise";
            this.tb_ServicePromise.Size = new System.Drawing.Size(304, 22);
            this.tb_ServicePromise.TabIndex = 8;
            this.tb_ServicePromise.Tag = "";
            this.tb_ServicePromise.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_ServicePromise.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label7.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label7.Location = new System.Drawing.Point(153, 232);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(83, 21);
            this.label7.TabIndex = 60;
            this.label7.Text = "服务承诺：";
            // 
            // tb_Fax
            // 
            this.tb_Fax.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Fax.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Fax.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_Fax.Location = new System.Drawing.Point(232, 200);
            this.tb_Fax.MaxLength = 15;
            this.tb_Fax.Name = "tb_Fax";
            this.tb_Fax.Size = new System.Drawing.Size(200, 22);
            this.tb_Fax.TabIndex = 7;
            this.tb_Fax.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Fax.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label6.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label6.Location = new System.Drawing.Point(176, 200);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 21);
            this.label6.TabIndex = 59;
            this.label6.Text = "传 真：";
            // 
            // tb_Telephone
            // 
            this.tb_Telephone.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Telephone.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Telephone.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_Telephone.Location = new System.Drawing.Point(232, 168);
            this.tb_Telephone.MaxLength = 25;
            this.tb_Telephone.Name = "tb_Telephone";
            this.tb_Telephone.Size = new System.Drawing.Size(200, 22);
            this.tb_Telephone.TabIndex = 6;
            this.tb_Telephone.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Telephone.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label5.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label5.Location = new System.Drawing.Point(153, 168);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 21);
            this.label5.TabIndex = 58;
            this.label5.Text = "客服热线：";
            // 
            // tb_Contacter
            // 
            this.tb_Contacter.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Contacter.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Contacter.Location = new System.Drawing.Point(456, 128);
            this.tb_Contacter.Name = "tb_Contacter";
            this.tb_Contacter.Size = new System.Drawing.Size(112, 22);
            this.tb_Contacter.TabIndex = 5;
            this.tb_Contacter.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Contacter.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label4
            // 
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label4.Location = new System.Drawing.Point(400, 128);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(72, 19);
            this.label4.TabIndex = 57;
            this.label4.Text = "联系人：";
            // 
            // tb_Post
            // 
            this.tb_Post.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Post.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Post.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_Post.Location = new System.Drawing.Point(232, 128);
            this.tb_Post.Name = "tb_Post";
            this.tb_Post.Size = new System.Drawing.Size(128, 22);
            this.tb_Post.TabIndex = 4;
            this.tb_Post.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Post.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label43.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label43.Location = new System.Drawing.Point(176, 128);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(60, 21);
            this.label43.TabIndex = 56;
            this.label43.Text = "邮 编：";
            // 
            // tb_Address
            // 
            this.tb_Address.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Address.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Address.Location = new System.Drawing.Point(232, 96);
            this.tb_Address.Name = "tb_Address";
            this.tb_Address.Size = new System.Drawing.Size(336, 22);
            this.tb_Address.TabIndex = 3;
            this.tb_Address.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Address.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label2.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label2.Location = new System.Drawing.Point(176, 96);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 21);
            this.label2.TabIndex = 55;
            this.label2.Text = "地 址：";
            // 
            // tb_CompanyName
            // 
            this.tb_CompanyName.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_CompanyName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_CompanyName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_CompanyName.Location = new System.Drawing.Point(232, 32);
            this.tb_CompanyName.Name = "tb_CompanyName";
            this.tb_CompanyName.Size = new System.Drawing.Size(336, 22);
            this.tb_CompanyName.TabIndex = 0;
            this.tb_CompanyName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_CompanyName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label1.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label1.Location = new System.Drawing.Point(169, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 21);
            this.label1.TabIndex = 54;
            this.label1.Text = "总店名：";
            // 
            // chb_AutoRead
            // 
            this.chb_AutoRead.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoRead.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_AutoRead.Location = new System.Drawing.Point(96, 51);
            this.chb_AutoRead.Name = "chb_AutoRead";
            this.chb_AutoRead.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoRead.Size = new System.Drawing.Size(248, 18);
            this.chb_AutoRead.TabIndex = 0;
            this.chb_AutoRead.Text = "：是否在收银时自动读出金额";
            this.chb_AutoRead.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_ConsumptionCardFillPrint
            // 
            this.chb_ConsumptionCardFillPrint.BackColor = System.Drawing.Color.Transparent;
            this.chb_ConsumptionCardFillPrint.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_ConsumptionCardFillPrint.Location = new System.Drawing.Point(496, 86);
            this.chb_ConsumptionCardFillPrint.Name = "chb_ConsumptionCardFillPrint";
            this.chb_ConsumptionCardFillPrint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_ConsumptionCardFillPrint.Size = new System.Drawing.Size(160, 17);
            this.chb_ConsumptionCardFillPrint.TabIndex = 2;
            this.chb_ConsumptionCardFillPrint.Text = "：是否打印充值单据";
            this.chb_ConsumptionCardFillPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_ConsumptionCardInforRegisterPrint
            // 
            this.chb_ConsumptionCardInforRegisterPrint.BackColor = System.Drawing.Color.Transparent;
            this.chb_ConsumptionCardInforRegisterPrint.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_ConsumptionCardInforRegisterPrint.Location = new System.Drawing.Point(96, 120);
            this.chb_ConsumptionCardInforRegisterPrint.Name = "chb_ConsumptionCardInforRegisterPrint";
            this.chb_ConsumptionCardInforRegisterPrint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_ConsumptionCardInforRegisterPrint.Size = new System.Drawing.Size(248, 17);
            this.chb_ConsumptionCardInforRegisterPrint.TabIndex = 3;
            this.chb_ConsumptionCardInforRegisterPrint.Text = "：是否打印发卡单据";
            this.chb_ConsumptionCardInforRegisterPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_ReceiptPrint
            // 
            this.chb_ReceiptPrint.BackColor = System.Drawing.Color.Transparent;
            this.chb_ReceiptPrint.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_ReceiptPrint.Location = new System.Drawing.Point(96, 86);
            this.chb_ReceiptPrint.Name = "chb_ReceiptPrint";
            this.chb_ReceiptPrint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_ReceiptPrint.Size = new System.Drawing.Size(248, 17);
            this.chb_ReceiptPrint.TabIndex = 1;
            this.chb_ReceiptPrint.Text = "：是否打印消费收银单据";
            this.chb_ReceiptPrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.BackColor = System.Drawing.Color.Transparent;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(160, 327);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(123, 18);
            this.label11.TabIndex = 395;
            this.label11.Text = "消费卡号的位数：";
            // 
            // chb_AutoBackDatabase
            // 
            this.chb_AutoBackDatabase.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoBackDatabase.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_AutoBackDatabase.Location = new System.Drawing.Point(96, 405);
            this.chb_AutoBackDatabase.Name = "chb_AutoBackDatabase";
            this.chb_AutoBackDatabase.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoBackDatabase.Size = new System.Drawing.Size(248, 17);
            this.chb_AutoBackDatabase.TabIndex = 5;
            this.chb_AutoBackDatabase.Text = "：是否自动备份数据库";
            this.chb_AutoBackDatabase.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // uiTab1
            // 
            this.uiTab1.BackColor = System.Drawing.Color.LightGray;
            this.uiTab1.Controls.Add(this.uiTabPage1);
            this.uiTab1.Controls.Add(this.uiTabPage2);
            this.uiTab1.Controls.Add(this.uiTabPage3);
            this.uiTab1.Controls.Add(this.uiTabPage4);
            this.uiTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTab1.Location = new System.Drawing.Point(0, 0);
            this.uiTab1.Name = "uiTab1";
            this.uiTab1.PanelFormatStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiTab1.SelectedIndex = 0;
            this.uiTab1.Size = new System.Drawing.Size(826, 607);
            this.uiTab1.TabIndex = 0;
            this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uiTabPage1,
            this.uiTabPage2,
            this.uiTabPage3,
            this.uiTabPage4});
            this.uiTab1.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Left;
            this.uiTab1.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2007;
            // 
            // uiTabPage1
            // 
            this.uiTabPage1.Controls.Add(this.btnCancelCode);
            this.uiTabPage1.Controls.Add(this.picCode);
            this.uiTabPage1.Controls.Add(this.label18);
            this.uiTabPage1.Controls.Add(this.btnSelectCode);
            this.uiTabPage1.Controls.Add(this.label17);
            this.uiTabPage1.Controls.Add(this.tb_SmsSub);
            this.uiTabPage1.Controls.Add(this.label15);
            this.uiTabPage1.Controls.Add(this.cbSmsSupplier);
            this.uiTabPage1.Controls.Add(this.label44);
            this.uiTabPage1.Controls.Add(this.label42);
            this.uiTabPage1.Controls.Add(this.tb_SubCompanyName);
            this.uiTabPage1.Controls.Add(this.cb_Stock);
            this.uiTabPage1.Controls.Add(this.label37);
            this.uiTabPage1.Controls.Add(this.lb_Left);
            this.uiTabPage1.Controls.Add(this.btnSmsTest);
            this.uiTabPage1.Controls.Add(this.tb_SmsPassword);
            this.uiTabPage1.Controls.Add(this.tb_SmsUserName);
            this.uiTabPage1.Controls.Add(this.label14);
            this.uiTabPage1.Controls.Add(this.label13);
            this.uiTabPage1.Controls.Add(this.tb_Telephone);
            this.uiTabPage1.Controls.Add(this.label5);
            this.uiTabPage1.Controls.Add(this.tb_Address);
            this.uiTabPage1.Controls.Add(this.tb_Memo);
            this.uiTabPage1.Controls.Add(this.label2);
            this.uiTabPage1.Controls.Add(this.tb_CompanyName);
            this.uiTabPage1.Controls.Add(this.tb_Post);
            this.uiTabPage1.Controls.Add(this.label1);
            this.uiTabPage1.Controls.Add(this.label3);
            this.uiTabPage1.Controls.Add(this.label8);
            this.uiTabPage1.Controls.Add(this.tb_ServicePromise);
            this.uiTabPage1.Controls.Add(this.label7);
            this.uiTabPage1.Controls.Add(this.tb_Fax);
            this.uiTabPage1.Controls.Add(this.label6);
            this.uiTabPage1.Controls.Add(this.tb_Contacter);
            this.uiTabPage1.Controls.Add(this.label43);
            this.uiTabPage1.Controls.Add(this.label4);
            this.uiTabPage1.Controls.Add(this.label35);
            this.uiTabPage1.Location = new System.Drawing.Point(23, 1);
            this.uiTabPage1.Name = "uiTabPage1";
            this.uiTabPage1.Size = new System.Drawing.Size(802, 605);
            this.uiTabPage1.TabIndex = 0;
            this.uiTabPage1.Text = "企业基本信息";
            // 
            // btnCancelCode
            // 
            this.btnCancelCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnCancelCode.ImageSize = new System.Drawing.Size(20, 20);
            this.btnCancelCode.Location = new System.Drawing.Point(392, 480);
            this.btnCancelCode.Name = "btnCancelCode";
            this.btnCancelCode.ShowFocusRectangle = false;
            this.btnCancelCode.Size = new System.Drawing.Size(80, 64);
            this.btnCancelCode.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnCancelCode.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnCancelCode.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.btnCancelCode.TabIndex = 483;
            this.btnCancelCode.Text = "取消打印二维码图片";
            this.btnCancelCode.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnCancelCode.Click += new System.EventHandler(this.btnCancelCode_Click);
            // 
            // picCode
            // 
            this.picCode.BackColor = System.Drawing.Color.Transparent;
            this.picCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picCode.Location = new System.Drawing.Point(232, 400);
            this.picCode.Name = "picCode";
            this.picCode.Size = new System.Drawing.Size(150, 150);
            this.picCode.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picCode.TabIndex = 482;
            this.picCode.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(144, 400);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 18);
            this.label18.TabIndex = 481;
            this.label18.Text = "二维码打印：";
            // 
            // btnSelectCode
            // 
            this.btnSelectCode.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectCode.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSelectCode.Location = new System.Drawing.Point(392, 408);
            this.btnSelectCode.Name = "btnSelectCode";
            this.btnSelectCode.ShowFocusRectangle = false;
            this.btnSelectCode.Size = new System.Drawing.Size(80, 64);
            this.btnSelectCode.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnSelectCode.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnSelectCode.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.btnSelectCode.TabIndex = 480;
            this.btnSelectCode.Text = "选择打印二维码图片";
            this.btnSelectCode.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSelectCode.Click += new System.EventHandler(this.btnSelectCode_Click);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.ForeColor = System.Drawing.Color.Red;
            this.label17.Location = new System.Drawing.Point(440, 376);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(310, 18);
            this.label17.TabIndex = 466;
            this.label17.Text = "（发短信时自动加入短信内容末尾，不超过8个字）";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_SmsSub
            // 
            this.tb_SmsSub.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_SmsSub.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_SmsSub.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.tb_SmsSub.Location = new System.Drawing.Point(232, 368);
            this.tb_SmsSub.MaxLength = 8;
            this.tb_SmsSub.Name = "tb_SmsSub";
            this.tb_SmsSub.Size = new System.Drawing.Size(200, 22);
            this.tb_SmsSub.TabIndex = 464;
            this.tb_SmsSub.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_SmsSub.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label15.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label15.Location = new System.Drawing.Point(153, 368);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(83, 21);
            this.label15.TabIndex = 465;
            this.label15.Text = "短信签名：";
            // 
            // cbSmsSupplier
            // 
            this.cbSmsSupplier.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            uiComboBoxItem4.FormatStyle.Alpha = 0;
            uiComboBoxItem4.Text = "0号通道-818";
            uiComboBoxItem4.Value = "0";
            uiComboBoxItem5.FormatStyle.Alpha = 0;
            uiComboBoxItem5.Text = "1号通道";
            uiComboBoxItem5.Value = "1";
            uiComboBoxItem6.FormatStyle.Alpha = 0;
            uiComboBoxItem6.Text = "2号通道";
            uiComboBoxItem6.Value = "2";
            this.cbSmsSupplier.Items.AddRange(new Janus.Windows.EditControls.UIComboBoxItem[] {
            uiComboBoxItem4,
            uiComboBoxItem5,
            uiComboBoxItem6});
            this.cbSmsSupplier.Location = new System.Drawing.Point(232, 272);
            this.cbSmsSupplier.Name = "cbSmsSupplier";
            this.cbSmsSupplier.Size = new System.Drawing.Size(112, 22);
            this.cbSmsSupplier.TabIndex = 462;
            this.cbSmsSupplier.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.BackColor = System.Drawing.Color.Transparent;
            this.label44.ForeColor = System.Drawing.Color.Red;
            this.label44.Location = new System.Drawing.Point(540, 240);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(113, 18);
            this.label44.TabIndex = 439;
            this.label44.Text = "（收银小票打印）";
            this.label44.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.BackColor = System.Drawing.Color.Transparent;
            this.label42.ForeColor = System.Drawing.Color.Red;
            this.label42.Location = new System.Drawing.Point(440, 168);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(113, 18);
            this.label42.TabIndex = 438;
            this.label42.Text = "（收银小票打印）";
            this.label42.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tb_SubCompanyName
            // 
            this.tb_SubCompanyName.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_SubCompanyName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_SubCompanyName.Location = new System.Drawing.Point(232, 64);
            this.tb_SubCompanyName.Name = "tb_SubCompanyName";
            this.tb_SubCompanyName.Size = new System.Drawing.Size(128, 22);
            this.tb_SubCompanyName.TabIndex = 177;
            this.tb_SubCompanyName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_SubCompanyName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // cb_Stock
            // 
            this.cb_Stock.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Stock.Location = new System.Drawing.Point(456, 64);
            this.cb_Stock.Name = "cb_Stock";
            this.cb_Stock.Size = new System.Drawing.Size(112, 22);
            this.cb_Stock.TabIndex = 2;
            this.cb_Stock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.BackColor = System.Drawing.Color.Transparent;
            this.label37.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label37.Location = new System.Drawing.Point(384, 64);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(83, 21);
            this.label37.TabIndex = 176;
            this.label37.Text = "默认仓库：";
            // 
            // lb_Left
            // 
            this.lb_Left.AutoSize = true;
            this.lb_Left.BackColor = System.Drawing.Color.Transparent;
            this.lb_Left.Location = new System.Drawing.Point(440, 336);
            this.lb_Left.Name = "lb_Left";
            this.lb_Left.Size = new System.Drawing.Size(0, 18);
            this.lb_Left.TabIndex = 68;
            // 
            // btnSmsTest
            // 
            this.btnSmsTest.Location = new System.Drawing.Point(440, 304);
            this.btnSmsTest.Name = "btnSmsTest";
            this.btnSmsTest.Size = new System.Drawing.Size(75, 25);
            this.btnSmsTest.TabIndex = 12;
            this.btnSmsTest.Text = "查看余量";
            this.btnSmsTest.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSmsTest.Click += new System.EventHandler(this.btnSmsTest_Click);
            // 
            // tb_SmsPassword
            // 
            this.tb_SmsPassword.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_SmsPassword.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_SmsPassword.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_SmsPassword.Location = new System.Drawing.Point(232, 336);
            this.tb_SmsPassword.MaxLength = 20;
            this.tb_SmsPassword.Name = "tb_SmsPassword";
            this.tb_SmsPassword.PasswordChar = '*';
            this.tb_SmsPassword.Size = new System.Drawing.Size(200, 22);
            this.tb_SmsPassword.TabIndex = 10;
            this.tb_SmsPassword.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_SmsPassword.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // tb_SmsUserName
            // 
            this.tb_SmsUserName.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_SmsUserName.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_SmsUserName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_SmsUserName.Location = new System.Drawing.Point(232, 304);
            this.tb_SmsUserName.MaxLength = 20;
            this.tb_SmsUserName.Name = "tb_SmsUserName";
            this.tb_SmsUserName.Size = new System.Drawing.Size(200, 22);
            this.tb_SmsUserName.TabIndex = 9;
            this.tb_SmsUserName.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_SmsUserName.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label14.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label14.Location = new System.Drawing.Point(153, 336);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 21);
            this.label14.TabIndex = 64;
            this.label14.Text = "短信密码：";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label13.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label13.Location = new System.Drawing.Point(153, 304);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(83, 21);
            this.label13.TabIndex = 63;
            this.label13.Text = "短信帐号：";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.BackColor = System.Drawing.Color.WhiteSmoke;
            this.label35.Font = new System.Drawing.Font("宋体", 11.25F);
            this.label35.Location = new System.Drawing.Point(152, 272);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(83, 21);
            this.label35.TabIndex = 463;
            this.label35.Text = "短信通道：";
            // 
            // uiTabPage2
            // 
            this.uiTabPage2.Controls.Add(this.chb_AutoCloudBackDatabase);
            this.uiTabPage2.Controls.Add(this.label16);
            this.uiTabPage2.Controls.Add(this.chb_CallDevice);
            this.uiTabPage2.Controls.Add(this.chb_SubAssistant);
            this.uiTabPage2.Controls.Add(this.tb_DemoVideoPath);
            this.uiTabPage2.Controls.Add(this.label12);
            this.uiTabPage2.Controls.Add(this.btnSelectVideo);
            this.uiTabPage2.Controls.Add(this.label9);
            this.uiTabPage2.Controls.Add(this.chb_AutoFindAllCard);
            this.uiTabPage2.Controls.Add(this.chb_DirectWorkCheckRegister);
            this.uiTabPage2.Controls.Add(this.chb_FingerRegister);
            this.uiTabPage2.Controls.Add(this.label45);
            this.uiTabPage2.Controls.Add(this.nu_PrintTimes);
            this.uiTabPage2.Controls.Add(this.chb_DisplayProductTab);
            this.uiTabPage2.Controls.Add(this.chb_DefaultService);
            this.uiTabPage2.Controls.Add(this.cb_DefaultService);
            this.uiTabPage2.Controls.Add(this.nu_ReceiptMoneyDigital);
            this.uiTabPage2.Controls.Add(this.label39);
            this.uiTabPage2.Controls.Add(this.tb_ScorePhoneNumber);
            this.uiTabPage2.Controls.Add(this.label36);
            this.uiTabPage2.Controls.Add(this.chb_ManualReceiptBillNumber);
            this.uiTabPage2.Controls.Add(this.chb_EmployeeScore);
            this.uiTabPage2.Controls.Add(this.chb_EmployeePrint);
            this.uiTabPage2.Controls.Add(this.chb_AutoSaleReduceStock);
            this.uiTabPage2.Controls.Add(this.chb_ForceChangeWork);
            this.uiTabPage2.Controls.Add(this.nu_CardPointValue);
            this.uiTabPage2.Controls.Add(this.label25);
            this.uiTabPage2.Controls.Add(this.chb_AutoReceiptBillNumber);
            this.uiTabPage2.Controls.Add(this.chb_UseBarCodeAsSelect);
            this.uiTabPage2.Controls.Add(this.nu_AutoMinute);
            this.uiTabPage2.Controls.Add(this.label10);
            this.uiTabPage2.Controls.Add(this.nu_CardNumberLenth);
            this.uiTabPage2.Controls.Add(this.nu_DatabaseSaveDays);
            this.uiTabPage2.Controls.Add(this.chb_AutoBackDatabase);
            this.uiTabPage2.Controls.Add(this.chb_AutoRead);
            this.uiTabPage2.Controls.Add(this.chb_ConsumptionCardFillPrint);
            this.uiTabPage2.Controls.Add(this.chb_ConsumptionCardInforRegisterPrint);
            this.uiTabPage2.Controls.Add(this.chb_ReceiptPrint);
            this.uiTabPage2.Controls.Add(this.label11);
            this.uiTabPage2.Location = new System.Drawing.Point(23, 1);
            this.uiTabPage2.Name = "uiTabPage2";
            this.uiTabPage2.Size = new System.Drawing.Size(802, 596);
            this.uiTabPage2.TabIndex = 0;
            this.uiTabPage2.Text = "系统设置";
            this.uiTabPage2.Visible = false;
            // 
            // chb_AutoCloudBackDatabase
            // 
            this.chb_AutoCloudBackDatabase.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoCloudBackDatabase.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_AutoCloudBackDatabase.Location = new System.Drawing.Point(408, 369);
            this.chb_AutoCloudBackDatabase.Name = "chb_AutoCloudBackDatabase";
            this.chb_AutoCloudBackDatabase.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoCloudBackDatabase.Size = new System.Drawing.Size(248, 17);
            this.chb_AutoCloudBackDatabase.TabIndex = 478;
            this.chb_AutoCloudBackDatabase.Text = "：是否启用云备份";
            this.chb_AutoCloudBackDatabase.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.Transparent;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label16.ForeColor = System.Drawing.Color.Red;
            this.label16.Location = new System.Drawing.Point(48, 17);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(348, 18);
            this.label16.TabIndex = 477;
            this.label16.Text = "软件提醒：以下选项打勾表示“是”，没有打勾表示“否”";
            // 
            // chb_CallDevice
            // 
            this.chb_CallDevice.BackColor = System.Drawing.Color.Transparent;
            this.chb_CallDevice.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_CallDevice.Location = new System.Drawing.Point(480, 441);
            this.chb_CallDevice.Name = "chb_CallDevice";
            this.chb_CallDevice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_CallDevice.Size = new System.Drawing.Size(176, 18);
            this.chb_CallDevice.TabIndex = 476;
            this.chb_CallDevice.Text = "：是否使用来电通";
            this.chb_CallDevice.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_SubAssistant
            // 
            this.chb_SubAssistant.BackColor = System.Drawing.Color.Transparent;
            this.chb_SubAssistant.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_SubAssistant.Location = new System.Drawing.Point(408, 51);
            this.chb_SubAssistant.Name = "chb_SubAssistant";
            this.chb_SubAssistant.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_SubAssistant.Size = new System.Drawing.Size(248, 18);
            this.chb_SubAssistant.TabIndex = 475;
            this.chb_SubAssistant.Text = "：是否扣除助理提成后再提成";
            this.chb_SubAssistant.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // tb_DemoVideoPath
            // 
            this.tb_DemoVideoPath.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_DemoVideoPath.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_DemoVideoPath.Location = new System.Drawing.Point(136, 506);
            this.tb_DemoVideoPath.Name = "tb_DemoVideoPath";
            this.tb_DemoVideoPath.Size = new System.Drawing.Size(448, 22);
            this.tb_DemoVideoPath.TabIndex = 474;
            this.tb_DemoVideoPath.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_DemoVideoPath.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(24, 507);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(123, 18);
            this.label12.TabIndex = 473;
            this.label12.Text = "演示录像的位置：";
            // 
            // btnSelectVideo
            // 
            this.btnSelectVideo.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSelectVideo.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSelectVideo.Location = new System.Drawing.Point(584, 506);
            this.btnSelectVideo.Name = "btnSelectVideo";
            this.btnSelectVideo.ShowFocusRectangle = false;
            this.btnSelectVideo.Size = new System.Drawing.Size(64, 23);
            this.btnSelectVideo.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnSelectVideo.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnSelectVideo.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.btnSelectVideo.TabIndex = 472;
            this.btnSelectVideo.Text = "选择";
            this.btnSelectVideo.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSelectVideo.Click += new System.EventHandler(this.btnSelectVideo_Click);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.ForeColor = System.Drawing.Color.Red;
            this.label9.Location = new System.Drawing.Point(480, 257);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(86, 18);
            this.label9.TabIndex = 470;
            this.label9.Text = "（项目名称）";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // chb_AutoFindAllCard
            // 
            this.chb_AutoFindAllCard.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoFindAllCard.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_AutoFindAllCard.Location = new System.Drawing.Point(432, 154);
            this.chb_AutoFindAllCard.Name = "chb_AutoFindAllCard";
            this.chb_AutoFindAllCard.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoFindAllCard.Size = new System.Drawing.Size(224, 17);
            this.chb_AutoFindAllCard.TabIndex = 469;
            this.chb_AutoFindAllCard.Text = "：是否允许自动显示关联卡号";
            this.chb_AutoFindAllCard.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_DirectWorkCheckRegister
            // 
            this.chb_DirectWorkCheckRegister.BackColor = System.Drawing.Color.Transparent;
            this.chb_DirectWorkCheckRegister.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_DirectWorkCheckRegister.Location = new System.Drawing.Point(416, 476);
            this.chb_DirectWorkCheckRegister.Name = "chb_DirectWorkCheckRegister";
            this.chb_DirectWorkCheckRegister.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_DirectWorkCheckRegister.Size = new System.Drawing.Size(240, 17);
            this.chb_DirectWorkCheckRegister.TabIndex = 468;
            this.chb_DirectWorkCheckRegister.Text = "：是否允许不排班直接考勤登记";
            this.chb_DirectWorkCheckRegister.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_FingerRegister
            // 
            this.chb_FingerRegister.BackColor = System.Drawing.Color.Transparent;
            this.chb_FingerRegister.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_FingerRegister.Location = new System.Drawing.Point(120, 476);
            this.chb_FingerRegister.Name = "chb_FingerRegister";
            this.chb_FingerRegister.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_FingerRegister.Size = new System.Drawing.Size(224, 17);
            this.chb_FingerRegister.TabIndex = 467;
            this.chb_FingerRegister.Text = "：是否使用指纹考勤";
            this.chb_FingerRegister.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.BackColor = System.Drawing.Color.Transparent;
            this.label45.ForeColor = System.Drawing.Color.Red;
            this.label45.Location = new System.Drawing.Point(408, 86);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(86, 18);
            this.label45.TabIndex = 466;
            this.label45.Text = "（打印份数）";
            this.label45.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nu_PrintTimes
            // 
            this.nu_PrintTimes.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_PrintTimes.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_PrintTimes.Location = new System.Drawing.Point(344, 84);
            this.nu_PrintTimes.Maximum = 3;
            this.nu_PrintTimes.Minimum = 1;
            this.nu_PrintTimes.Name = "nu_PrintTimes";
            this.nu_PrintTimes.Size = new System.Drawing.Size(56, 22);
            this.nu_PrintTimes.TabIndex = 465;
            this.nu_PrintTimes.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_PrintTimes.Value = 1;
            this.nu_PrintTimes.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_DisplayProductTab
            // 
            this.chb_DisplayProductTab.BackColor = System.Drawing.Color.Transparent;
            this.chb_DisplayProductTab.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_DisplayProductTab.Location = new System.Drawing.Point(368, 291);
            this.chb_DisplayProductTab.Name = "chb_DisplayProductTab";
            this.chb_DisplayProductTab.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_DisplayProductTab.Size = new System.Drawing.Size(288, 18);
            this.chb_DisplayProductTab.TabIndex = 464;
            this.chb_DisplayProductTab.Text = "：是否在收银时默认显示产品销售标签";
            this.chb_DisplayProductTab.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_DefaultService
            // 
            this.chb_DefaultService.BackColor = System.Drawing.Color.Transparent;
            this.chb_DefaultService.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_DefaultService.Location = new System.Drawing.Point(72, 257);
            this.chb_DefaultService.Name = "chb_DefaultService";
            this.chb_DefaultService.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_DefaultService.Size = new System.Drawing.Size(272, 17);
            this.chb_DefaultService.TabIndex = 463;
            this.chb_DefaultService.Text = "：是否在收银时自动选择服务项目";
            this.chb_DefaultService.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_DefaultService.CheckedChanged += new System.EventHandler(this.chb_DefaultService_CheckedChanged);
            // 
            // cb_DefaultService
            // 
            this.cb_DefaultService.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_DefaultService.Location = new System.Drawing.Point(360, 255);
            this.cb_DefaultService.Name = "cb_DefaultService";
            this.cb_DefaultService.Size = new System.Drawing.Size(112, 22);
            this.cb_DefaultService.TabIndex = 461;
            this.cb_DefaultService.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // nu_ReceiptMoneyDigital
            // 
            this.nu_ReceiptMoneyDigital.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_ReceiptMoneyDigital.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_ReceiptMoneyDigital.Location = new System.Drawing.Point(600, 326);
            this.nu_ReceiptMoneyDigital.Maximum = 3;
            this.nu_ReceiptMoneyDigital.Name = "nu_ReceiptMoneyDigital";
            this.nu_ReceiptMoneyDigital.Size = new System.Drawing.Size(56, 22);
            this.nu_ReceiptMoneyDigital.TabIndex = 15;
            this.nu_ReceiptMoneyDigital.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_ReceiptMoneyDigital.Value = 2;
            this.nu_ReceiptMoneyDigital.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.BackColor = System.Drawing.Color.Transparent;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label39.Location = new System.Drawing.Point(456, 327);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(152, 18);
            this.label39.TabIndex = 459;
            this.label39.Text = "消费开单的小数位数：";
            // 
            // tb_ScorePhoneNumber
            // 
            this.tb_ScorePhoneNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ScorePhoneNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ScorePhoneNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.tb_ScorePhoneNumber.Location = new System.Drawing.Point(352, 438);
            this.tb_ScorePhoneNumber.Mask = "00000000000";
            this.tb_ScorePhoneNumber.Name = "tb_ScorePhoneNumber";
            this.tb_ScorePhoneNumber.Size = new System.Drawing.Size(120, 22);
            this.tb_ScorePhoneNumber.TabIndex = 17;
            this.tb_ScorePhoneNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_ScorePhoneNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.BackColor = System.Drawing.Color.Transparent;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label36.Location = new System.Drawing.Point(168, 439);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(196, 18);
            this.label36.TabIndex = 444;
            this.label36.Text = "营业报表发送到的手机号码：";
            // 
            // chb_ManualReceiptBillNumber
            // 
            this.chb_ManualReceiptBillNumber.BackColor = System.Drawing.Color.Transparent;
            this.chb_ManualReceiptBillNumber.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_ManualReceiptBillNumber.Location = new System.Drawing.Point(408, 189);
            this.chb_ManualReceiptBillNumber.Name = "chb_ManualReceiptBillNumber";
            this.chb_ManualReceiptBillNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_ManualReceiptBillNumber.Size = new System.Drawing.Size(248, 17);
            this.chb_ManualReceiptBillNumber.TabIndex = 8;
            this.chb_ManualReceiptBillNumber.Text = "：是否允许手工输入单号";
            this.chb_ManualReceiptBillNumber.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_EmployeeScore
            // 
            this.chb_EmployeeScore.BackColor = System.Drawing.Color.Transparent;
            this.chb_EmployeeScore.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chb_EmployeeScore.Location = new System.Drawing.Point(408, 223);
            this.chb_EmployeeScore.Name = "chb_EmployeeScore";
            this.chb_EmployeeScore.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_EmployeeScore.Size = new System.Drawing.Size(248, 17);
            this.chb_EmployeeScore.TabIndex = 10;
            this.chb_EmployeeScore.Text = "：是否在收银时进行满意度调查";
            this.chb_EmployeeScore.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_EmployeePrint
            // 
            this.chb_EmployeePrint.BackColor = System.Drawing.Color.Transparent;
            this.chb_EmployeePrint.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_EmployeePrint.Location = new System.Drawing.Point(464, 120);
            this.chb_EmployeePrint.Name = "chb_EmployeePrint";
            this.chb_EmployeePrint.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_EmployeePrint.Size = new System.Drawing.Size(192, 17);
            this.chb_EmployeePrint.TabIndex = 4;
            this.chb_EmployeePrint.Text = "：是否打印员工对账单据";
            this.chb_EmployeePrint.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_AutoSaleReduceStock
            // 
            this.chb_AutoSaleReduceStock.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoSaleReduceStock.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_AutoSaleReduceStock.Location = new System.Drawing.Point(96, 291);
            this.chb_AutoSaleReduceStock.Name = "chb_AutoSaleReduceStock";
            this.chb_AutoSaleReduceStock.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoSaleReduceStock.Size = new System.Drawing.Size(248, 18);
            this.chb_AutoSaleReduceStock.TabIndex = 11;
            this.chb_AutoSaleReduceStock.Text = "：是否允许负库存";
            this.chb_AutoSaleReduceStock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_ForceChangeWork
            // 
            this.chb_ForceChangeWork.BackColor = System.Drawing.Color.Transparent;
            this.chb_ForceChangeWork.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_ForceChangeWork.Location = new System.Drawing.Point(96, 223);
            this.chb_ForceChangeWork.Name = "chb_ForceChangeWork";
            this.chb_ForceChangeWork.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_ForceChangeWork.Size = new System.Drawing.Size(248, 17);
            this.chb_ForceChangeWork.TabIndex = 9;
            this.chb_ForceChangeWork.Text = "：是否强制接班";
            this.chb_ForceChangeWork.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // nu_CardPointValue
            // 
            this.nu_CardPointValue.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_CardPointValue.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_CardPointValue.Location = new System.Drawing.Point(288, 365);
            this.nu_CardPointValue.Maximum = 10000;
            this.nu_CardPointValue.Name = "nu_CardPointValue";
            this.nu_CardPointValue.Size = new System.Drawing.Size(56, 22);
            this.nu_CardPointValue.TabIndex = 14;
            this.nu_CardPointValue.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_CardPointValue.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.BackColor = System.Drawing.Color.Transparent;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label25.Location = new System.Drawing.Point(168, 366);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(123, 18);
            this.label25.TabIndex = 426;
            this.label25.Text = "刷卡固定积分值：";
            // 
            // chb_AutoReceiptBillNumber
            // 
            this.chb_AutoReceiptBillNumber.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoReceiptBillNumber.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_AutoReceiptBillNumber.Location = new System.Drawing.Point(96, 189);
            this.chb_AutoReceiptBillNumber.Name = "chb_AutoReceiptBillNumber";
            this.chb_AutoReceiptBillNumber.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoReceiptBillNumber.Size = new System.Drawing.Size(248, 17);
            this.chb_AutoReceiptBillNumber.TabIndex = 7;
            this.chb_AutoReceiptBillNumber.Text = "：是否启用流水号";
            this.chb_AutoReceiptBillNumber.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_UseBarCodeAsSelect
            // 
            this.chb_UseBarCodeAsSelect.BackColor = System.Drawing.Color.Transparent;
            this.chb_UseBarCodeAsSelect.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_UseBarCodeAsSelect.Location = new System.Drawing.Point(96, 154);
            this.chb_UseBarCodeAsSelect.Name = "chb_UseBarCodeAsSelect";
            this.chb_UseBarCodeAsSelect.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_UseBarCodeAsSelect.Size = new System.Drawing.Size(248, 17);
            this.chb_UseBarCodeAsSelect.TabIndex = 6;
            this.chb_UseBarCodeAsSelect.Text = "：是否启用条码搜索产品";
            this.chb_UseBarCodeAsSelect.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // nu_AutoMinute
            // 
            this.nu_AutoMinute.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_AutoMinute.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_AutoMinute.Location = new System.Drawing.Point(600, 403);
            this.nu_AutoMinute.Maximum = 10000;
            this.nu_AutoMinute.Minimum = 1;
            this.nu_AutoMinute.Name = "nu_AutoMinute";
            this.nu_AutoMinute.Size = new System.Drawing.Size(56, 22);
            this.nu_AutoMinute.TabIndex = 13;
            this.nu_AutoMinute.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_AutoMinute.Value = 10;
            this.nu_AutoMinute.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(456, 404);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(152, 18);
            this.label10.TabIndex = 413;
            this.label10.Text = "运行时自动备份间隔：";
            // 
            // nu_CardNumberLenth
            // 
            this.nu_CardNumberLenth.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_CardNumberLenth.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_CardNumberLenth.Location = new System.Drawing.Point(288, 326);
            this.nu_CardNumberLenth.Maximum = 28;
            this.nu_CardNumberLenth.Minimum = 2;
            this.nu_CardNumberLenth.Name = "nu_CardNumberLenth";
            this.nu_CardNumberLenth.Size = new System.Drawing.Size(56, 22);
            this.nu_CardNumberLenth.TabIndex = 12;
            this.nu_CardNumberLenth.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_CardNumberLenth.Value = 16;
            this.nu_CardNumberLenth.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // nu_DatabaseSaveDays
            // 
            this.nu_DatabaseSaveDays.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_DatabaseSaveDays.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_DatabaseSaveDays.Location = new System.Drawing.Point(608, 523);
            this.nu_DatabaseSaveDays.Maximum = 365;
            this.nu_DatabaseSaveDays.Minimum = 10;
            this.nu_DatabaseSaveDays.Name = "nu_DatabaseSaveDays";
            this.nu_DatabaseSaveDays.Size = new System.Drawing.Size(56, 22);
            this.nu_DatabaseSaveDays.TabIndex = 16;
            this.nu_DatabaseSaveDays.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_DatabaseSaveDays.Value = 60;
            this.nu_DatabaseSaveDays.Visible = false;
            this.nu_DatabaseSaveDays.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiTabPage3
            // 
            this.uiTabPage3.Controls.Add(this.tb_AutoSendBookingMessage);
            this.uiTabPage3.Controls.Add(this.chb_AutoSendBookingMessage);
            this.uiTabPage3.Controls.Add(this.tb_AutoSendRegisterMessage);
            this.uiTabPage3.Controls.Add(this.chb_AutoSendRegisterMessage);
            this.uiTabPage3.Controls.Add(this.tb_AutoSendFillMessage);
            this.uiTabPage3.Controls.Add(this.chb_AutoSendFillMessage);
            this.uiTabPage3.Controls.Add(this.tb_AutoSendReceiptMessage);
            this.uiTabPage3.Controls.Add(this.chb_AutoSendReceiptMessage);
            this.uiTabPage3.Controls.Add(this.tb_MemberReceiptMind);
            this.uiTabPage3.Controls.Add(this.label49);
            this.uiTabPage3.Controls.Add(this.tb_CardMoneyMind);
            this.uiTabPage3.Controls.Add(this.label48);
            this.uiTabPage3.Controls.Add(this.tb_CardTimesMind);
            this.uiTabPage3.Controls.Add(this.label47);
            this.uiTabPage3.Controls.Add(this.tb_MemberBirthMind);
            this.uiTabPage3.Controls.Add(this.chb_ShortMoneyMind);
            this.uiTabPage3.Controls.Add(this.label41);
            this.uiTabPage3.Controls.Add(this.nu_MemberBookMind);
            this.uiTabPage3.Controls.Add(this.label40);
            this.uiTabPage3.Controls.Add(this.nu_MemberBirthMind);
            this.uiTabPage3.Controls.Add(this.chb_EmployeeScoreMind);
            this.uiTabPage3.Controls.Add(this.label30);
            this.uiTabPage3.Controls.Add(this.nu_MemberReceiptMind);
            this.uiTabPage3.Controls.Add(this.label29);
            this.uiTabPage3.Controls.Add(this.nu_MemberCareMind);
            this.uiTabPage3.Controls.Add(this.label28);
            this.uiTabPage3.Controls.Add(this.nu_CardMoneyMind);
            this.uiTabPage3.Controls.Add(this.label27);
            this.uiTabPage3.Controls.Add(this.nu_CardTimesMind);
            this.uiTabPage3.Controls.Add(this.chb_ProductLackDepositMind);
            this.uiTabPage3.Controls.Add(this.chb_ProductOverDepositMind);
            this.uiTabPage3.Controls.Add(this.chb_EmployeeBirthMind);
            this.uiTabPage3.Controls.Add(this.chb_MemberReceiptMind);
            this.uiTabPage3.Controls.Add(this.chb_MemberCareMind);
            this.uiTabPage3.Controls.Add(this.chb_MemberBookMind);
            this.uiTabPage3.Controls.Add(this.chb_CardMoneyMind);
            this.uiTabPage3.Controls.Add(this.chb_CardTimesMind);
            this.uiTabPage3.Controls.Add(this.chb_MemberBirthMind);
            this.uiTabPage3.Controls.Add(this.label22);
            this.uiTabPage3.Controls.Add(this.nu_AutoRemind);
            this.uiTabPage3.Controls.Add(this.label23);
            this.uiTabPage3.Controls.Add(this.label46);
            this.uiTabPage3.Location = new System.Drawing.Point(23, 1);
            this.uiTabPage3.Name = "uiTabPage3";
            this.uiTabPage3.Size = new System.Drawing.Size(802, 596);
            this.uiTabPage3.TabIndex = 0;
            this.uiTabPage3.Text = "短信提醒设置";
            // 
            // tb_AutoSendBookingMessage
            // 
            this.tb_AutoSendBookingMessage.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_AutoSendBookingMessage.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_AutoSendBookingMessage.ButtonText = "f";
            this.tb_AutoSendBookingMessage.Location = new System.Drawing.Point(312, 559);
            this.tb_AutoSendBookingMessage.MaxLength = 140;
            this.tb_AutoSendBookingMessage.Multiline = true;
            this.tb_AutoSendBookingMessage.Name = "tb_AutoSendBookingMessage";
            this.tb_AutoSendBookingMessage.Size = new System.Drawing.Size(464, 35);
            this.tb_AutoSendBookingMessage.TabIndex = 473;
            this.tb_AutoSendBookingMessage.Tag = "";
            this.tb_AutoSendBookingMessage.Text = "预约成功";
            this.tb_AutoSendBookingMessage.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_AutoSendBookingMessage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_AutoSendBookingMessage
            // 
            this.chb_AutoSendBookingMessage.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoSendBookingMessage.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_AutoSendBookingMessage.Location = new System.Drawing.Point(56, 559);
            this.chb_AutoSendBookingMessage.Name = "chb_AutoSendBookingMessage";
            this.chb_AutoSendBookingMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoSendBookingMessage.Size = new System.Drawing.Size(248, 17);
            this.chb_AutoSendBookingMessage.TabIndex = 472;
            this.chb_AutoSendBookingMessage.Text = "：是否自动发送预约短信给客户";
            this.chb_AutoSendBookingMessage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_AutoSendBookingMessage.CheckedChanged += new System.EventHandler(this.chb_AutoSendReceiptMessage_CheckedChanged);
            // 
            // tb_AutoSendRegisterMessage
            // 
            this.tb_AutoSendRegisterMessage.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_AutoSendRegisterMessage.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_AutoSendRegisterMessage.ButtonText = "f";
            this.tb_AutoSendRegisterMessage.Location = new System.Drawing.Point(312, 523);
            this.tb_AutoSendRegisterMessage.MaxLength = 140;
            this.tb_AutoSendRegisterMessage.Multiline = true;
            this.tb_AutoSendRegisterMessage.Name = "tb_AutoSendRegisterMessage";
            this.tb_AutoSendRegisterMessage.Size = new System.Drawing.Size(464, 34);
            this.tb_AutoSendRegisterMessage.TabIndex = 471;
            this.tb_AutoSendRegisterMessage.Tag = "";
            this.tb_AutoSendRegisterMessage.Text = "本次消费";
            this.tb_AutoSendRegisterMessage.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_AutoSendRegisterMessage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_AutoSendRegisterMessage
            // 
            this.chb_AutoSendRegisterMessage.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoSendRegisterMessage.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_AutoSendRegisterMessage.Location = new System.Drawing.Point(56, 523);
            this.chb_AutoSendRegisterMessage.Name = "chb_AutoSendRegisterMessage";
            this.chb_AutoSendRegisterMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoSendRegisterMessage.Size = new System.Drawing.Size(248, 17);
            this.chb_AutoSendRegisterMessage.TabIndex = 470;
            this.chb_AutoSendRegisterMessage.Text = "：是否自动发送发卡短信给客户";
            this.chb_AutoSendRegisterMessage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_AutoSendRegisterMessage.CheckedChanged += new System.EventHandler(this.chb_AutoSendReceiptMessage_CheckedChanged);
            // 
            // tb_AutoSendFillMessage
            // 
            this.tb_AutoSendFillMessage.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_AutoSendFillMessage.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_AutoSendFillMessage.ButtonText = "f";
            this.tb_AutoSendFillMessage.Location = new System.Drawing.Point(312, 480);
            this.tb_AutoSendFillMessage.MaxLength = 140;
            this.tb_AutoSendFillMessage.Multiline = true;
            this.tb_AutoSendFillMessage.Name = "tb_AutoSendFillMessage";
            this.tb_AutoSendFillMessage.Size = new System.Drawing.Size(464, 34);
            this.tb_AutoSendFillMessage.TabIndex = 469;
            this.tb_AutoSendFillMessage.Tag = "";
            this.tb_AutoSendFillMessage.Text = "本次消费";
            this.tb_AutoSendFillMessage.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_AutoSendFillMessage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_AutoSendFillMessage
            // 
            this.chb_AutoSendFillMessage.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoSendFillMessage.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_AutoSendFillMessage.Location = new System.Drawing.Point(56, 480);
            this.chb_AutoSendFillMessage.Name = "chb_AutoSendFillMessage";
            this.chb_AutoSendFillMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoSendFillMessage.Size = new System.Drawing.Size(248, 17);
            this.chb_AutoSendFillMessage.TabIndex = 468;
            this.chb_AutoSendFillMessage.Text = "：是否自动发送充值短信给客户";
            this.chb_AutoSendFillMessage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_AutoSendFillMessage.CheckedChanged += new System.EventHandler(this.chb_AutoSendReceiptMessage_CheckedChanged);
            // 
            // tb_AutoSendReceiptMessage
            // 
            this.tb_AutoSendReceiptMessage.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_AutoSendReceiptMessage.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_AutoSendReceiptMessage.ButtonText = "f";
            this.tb_AutoSendReceiptMessage.Location = new System.Drawing.Point(312, 437);
            this.tb_AutoSendReceiptMessage.MaxLength = 140;
            this.tb_AutoSendReceiptMessage.Multiline = true;
            this.tb_AutoSendReceiptMessage.Name = "tb_AutoSendReceiptMessage";
            this.tb_AutoSendReceiptMessage.Size = new System.Drawing.Size(464, 34);
            this.tb_AutoSendReceiptMessage.TabIndex = 466;
            this.tb_AutoSendReceiptMessage.Tag = "";
            this.tb_AutoSendReceiptMessage.Text = "本次消费";
            this.tb_AutoSendReceiptMessage.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_AutoSendReceiptMessage.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_AutoSendReceiptMessage
            // 
            this.chb_AutoSendReceiptMessage.BackColor = System.Drawing.Color.Transparent;
            this.chb_AutoSendReceiptMessage.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_AutoSendReceiptMessage.Location = new System.Drawing.Point(56, 437);
            this.chb_AutoSendReceiptMessage.Name = "chb_AutoSendReceiptMessage";
            this.chb_AutoSendReceiptMessage.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_AutoSendReceiptMessage.Size = new System.Drawing.Size(248, 17);
            this.chb_AutoSendReceiptMessage.TabIndex = 465;
            this.chb_AutoSendReceiptMessage.Text = "：是否自动发送消费短信给客户";
            this.chb_AutoSendReceiptMessage.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.chb_AutoSendReceiptMessage.CheckedChanged += new System.EventHandler(this.chb_AutoSendReceiptMessage_CheckedChanged);
            // 
            // tb_MemberReceiptMind
            // 
            this.tb_MemberReceiptMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_MemberReceiptMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_MemberReceiptMind.ButtonText = "f";
            this.tb_MemberReceiptMind.Location = new System.Drawing.Point(288, 291);
            this.tb_MemberReceiptMind.MaxLength = 140;
            this.tb_MemberReceiptMind.Multiline = true;
            this.tb_MemberReceiptMind.Name = "tb_MemberReceiptMind";
            this.tb_MemberReceiptMind.Size = new System.Drawing.Size(464, 35);
            this.tb_MemberReceiptMind.TabIndex = 463;
            this.tb_MemberReceiptMind.Tag = "";
            this.tb_MemberReceiptMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_MemberReceiptMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.BackColor = System.Drawing.Color.Transparent;
            this.label49.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label49.ForeColor = System.Drawing.Color.Red;
            this.label49.Location = new System.Drawing.Point(184, 291);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(106, 19);
            this.label49.TabIndex = 464;
            this.label49.Text = "提醒内容设置：";
            // 
            // tb_CardMoneyMind
            // 
            this.tb_CardMoneyMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_CardMoneyMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_CardMoneyMind.ButtonText = "f";
            this.tb_CardMoneyMind.Location = new System.Drawing.Point(288, 223);
            this.tb_CardMoneyMind.MaxLength = 140;
            this.tb_CardMoneyMind.Multiline = true;
            this.tb_CardMoneyMind.Name = "tb_CardMoneyMind";
            this.tb_CardMoneyMind.Size = new System.Drawing.Size(464, 34);
            this.tb_CardMoneyMind.TabIndex = 461;
            this.tb_CardMoneyMind.Tag = "";
            this.tb_CardMoneyMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_CardMoneyMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.BackColor = System.Drawing.Color.Transparent;
            this.label48.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label48.ForeColor = System.Drawing.Color.Red;
            this.label48.Location = new System.Drawing.Point(184, 223);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(106, 19);
            this.label48.TabIndex = 462;
            this.label48.Text = "提醒内容设置：";
            // 
            // tb_CardTimesMind
            // 
            this.tb_CardTimesMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_CardTimesMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_CardTimesMind.ButtonText = "f";
            this.tb_CardTimesMind.Location = new System.Drawing.Point(288, 154);
            this.tb_CardTimesMind.MaxLength = 140;
            this.tb_CardTimesMind.Multiline = true;
            this.tb_CardTimesMind.Name = "tb_CardTimesMind";
            this.tb_CardTimesMind.Size = new System.Drawing.Size(464, 35);
            this.tb_CardTimesMind.TabIndex = 459;
            this.tb_CardTimesMind.Tag = "";
            this.tb_CardTimesMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_CardTimesMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.BackColor = System.Drawing.Color.Transparent;
            this.label47.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label47.ForeColor = System.Drawing.Color.Red;
            this.label47.Location = new System.Drawing.Point(184, 163);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(106, 19);
            this.label47.TabIndex = 460;
            this.label47.Text = "提醒内容设置：";
            // 
            // tb_MemberBirthMind
            // 
            this.tb_MemberBirthMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_MemberBirthMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_MemberBirthMind.ButtonText = "f";
            this.tb_MemberBirthMind.Location = new System.Drawing.Point(288, 86);
            this.tb_MemberBirthMind.MaxLength = 140;
            this.tb_MemberBirthMind.Multiline = true;
            this.tb_MemberBirthMind.Name = "tb_MemberBirthMind";
            this.tb_MemberBirthMind.Size = new System.Drawing.Size(464, 34);
            this.tb_MemberBirthMind.TabIndex = 457;
            this.tb_MemberBirthMind.Tag = "";
            this.tb_MemberBirthMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_MemberBirthMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_ShortMoneyMind
            // 
            this.chb_ShortMoneyMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_ShortMoneyMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_ShortMoneyMind.Location = new System.Drawing.Point(504, 334);
            this.chb_ShortMoneyMind.Name = "chb_ShortMoneyMind";
            this.chb_ShortMoneyMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_ShortMoneyMind.Size = new System.Drawing.Size(248, 17);
            this.chb_ShortMoneyMind.TabIndex = 456;
            this.chb_ShortMoneyMind.Text = "：是否打开欠款提醒功能";
            this.chb_ShortMoneyMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.BackColor = System.Drawing.Color.Transparent;
            this.label41.Font = new System.Drawing.Font("宋体", 9F);
            this.label41.ForeColor = System.Drawing.Color.Red;
            this.label41.Location = new System.Drawing.Point(384, 334);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(79, 17);
            this.label41.TabIndex = 455;
            this.label41.Text = "提前几天提醒";
            // 
            // nu_MemberBookMind
            // 
            this.nu_MemberBookMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_MemberBookMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_MemberBookMind.Location = new System.Drawing.Point(320, 332);
            this.nu_MemberBookMind.Maximum = 15;
            this.nu_MemberBookMind.Minimum = 1;
            this.nu_MemberBookMind.Name = "nu_MemberBookMind";
            this.nu_MemberBookMind.Size = new System.Drawing.Size(56, 22);
            this.nu_MemberBookMind.TabIndex = 454;
            this.nu_MemberBookMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_MemberBookMind.Value = 1;
            this.nu_MemberBookMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.BackColor = System.Drawing.Color.Transparent;
            this.label40.Font = new System.Drawing.Font("宋体", 9F);
            this.label40.ForeColor = System.Drawing.Color.Red;
            this.label40.Location = new System.Drawing.Point(384, 60);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(79, 17);
            this.label40.TabIndex = 453;
            this.label40.Text = "提前几天提醒";
            // 
            // nu_MemberBirthMind
            // 
            this.nu_MemberBirthMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_MemberBirthMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_MemberBirthMind.Location = new System.Drawing.Point(320, 60);
            this.nu_MemberBirthMind.Maximum = 10;
            this.nu_MemberBirthMind.Minimum = 1;
            this.nu_MemberBirthMind.Name = "nu_MemberBirthMind";
            this.nu_MemberBirthMind.Size = new System.Drawing.Size(56, 22);
            this.nu_MemberBirthMind.TabIndex = 452;
            this.nu_MemberBirthMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_MemberBirthMind.Value = 3;
            this.nu_MemberBirthMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_EmployeeScoreMind
            // 
            this.chb_EmployeeScoreMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_EmployeeScoreMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_EmployeeScoreMind.Location = new System.Drawing.Point(8, 386);
            this.chb_EmployeeScoreMind.Name = "chb_EmployeeScoreMind";
            this.chb_EmployeeScoreMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_EmployeeScoreMind.Size = new System.Drawing.Size(296, 17);
            this.chb_EmployeeScoreMind.TabIndex = 11;
            this.chb_EmployeeScoreMind.Text = "：是否打开顾客对员工服务满意度提醒功能";
            this.chb_EmployeeScoreMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.BackColor = System.Drawing.Color.Transparent;
            this.label30.Font = new System.Drawing.Font("宋体", 9F);
            this.label30.ForeColor = System.Drawing.Color.Red;
            this.label30.Location = new System.Drawing.Point(384, 266);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(116, 17);
            this.label30.TabIndex = 451;
            this.label30.Text = "多少天没有来店消费";
            // 
            // nu_MemberReceiptMind
            // 
            this.nu_MemberReceiptMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_MemberReceiptMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_MemberReceiptMind.Location = new System.Drawing.Point(320, 266);
            this.nu_MemberReceiptMind.Maximum = 10000;
            this.nu_MemberReceiptMind.Minimum = 1;
            this.nu_MemberReceiptMind.Name = "nu_MemberReceiptMind";
            this.nu_MemberReceiptMind.Size = new System.Drawing.Size(56, 22);
            this.nu_MemberReceiptMind.TabIndex = 9;
            this.nu_MemberReceiptMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_MemberReceiptMind.Value = 10;
            this.nu_MemberReceiptMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.BackColor = System.Drawing.Color.Transparent;
            this.label29.Font = new System.Drawing.Font("宋体", 9F);
            this.label29.ForeColor = System.Drawing.Color.Red;
            this.label29.Location = new System.Drawing.Point(384, 360);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(116, 17);
            this.label29.TabIndex = 449;
            this.label29.Text = "下次疗程到期前几天";
            // 
            // nu_MemberCareMind
            // 
            this.nu_MemberCareMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_MemberCareMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_MemberCareMind.Location = new System.Drawing.Point(320, 358);
            this.nu_MemberCareMind.Maximum = 10000;
            this.nu_MemberCareMind.Minimum = 1;
            this.nu_MemberCareMind.Name = "nu_MemberCareMind";
            this.nu_MemberCareMind.Size = new System.Drawing.Size(56, 22);
            this.nu_MemberCareMind.TabIndex = 8;
            this.nu_MemberCareMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_MemberCareMind.Value = 10;
            this.nu_MemberCareMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.BackColor = System.Drawing.Color.Transparent;
            this.label28.Font = new System.Drawing.Font("宋体", 9F);
            this.label28.ForeColor = System.Drawing.Color.Red;
            this.label28.Location = new System.Drawing.Point(384, 197);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(128, 17);
            this.label28.TabIndex = 447;
            this.label28.Text = "小于指定金额时候提醒";
            // 
            // nu_CardMoneyMind
            // 
            this.nu_CardMoneyMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_CardMoneyMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_CardMoneyMind.Location = new System.Drawing.Point(320, 197);
            this.nu_CardMoneyMind.Maximum = 10000;
            this.nu_CardMoneyMind.Minimum = 1;
            this.nu_CardMoneyMind.Name = "nu_CardMoneyMind";
            this.nu_CardMoneyMind.Size = new System.Drawing.Size(56, 22);
            this.nu_CardMoneyMind.TabIndex = 446;
            this.nu_CardMoneyMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_CardMoneyMind.Value = 10;
            this.nu_CardMoneyMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.BackColor = System.Drawing.Color.Transparent;
            this.label27.Font = new System.Drawing.Font("宋体", 9F);
            this.label27.ForeColor = System.Drawing.Color.Red;
            this.label27.Location = new System.Drawing.Point(384, 129);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(128, 17);
            this.label27.TabIndex = 445;
            this.label27.Text = "小于指定次数时候提醒";
            // 
            // nu_CardTimesMind
            // 
            this.nu_CardTimesMind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_CardTimesMind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_CardTimesMind.Location = new System.Drawing.Point(320, 129);
            this.nu_CardTimesMind.Maximum = 10000;
            this.nu_CardTimesMind.Minimum = 1;
            this.nu_CardTimesMind.Name = "nu_CardTimesMind";
            this.nu_CardTimesMind.Size = new System.Drawing.Size(56, 22);
            this.nu_CardTimesMind.TabIndex = 444;
            this.nu_CardTimesMind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_CardTimesMind.Value = 10;
            this.nu_CardTimesMind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // chb_ProductLackDepositMind
            // 
            this.chb_ProductLackDepositMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_ProductLackDepositMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_ProductLackDepositMind.Location = new System.Drawing.Point(56, 411);
            this.chb_ProductLackDepositMind.Name = "chb_ProductLackDepositMind";
            this.chb_ProductLackDepositMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_ProductLackDepositMind.Size = new System.Drawing.Size(248, 18);
            this.chb_ProductLackDepositMind.TabIndex = 13;
            this.chb_ProductLackDepositMind.Text = "：是否打开产品缺货提醒功能";
            this.chb_ProductLackDepositMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_ProductOverDepositMind
            // 
            this.chb_ProductOverDepositMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_ProductOverDepositMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_ProductOverDepositMind.Location = new System.Drawing.Point(304, 411);
            this.chb_ProductOverDepositMind.Name = "chb_ProductOverDepositMind";
            this.chb_ProductOverDepositMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_ProductOverDepositMind.Size = new System.Drawing.Size(248, 18);
            this.chb_ProductOverDepositMind.TabIndex = 12;
            this.chb_ProductOverDepositMind.Text = "：是否打开产品超储提醒功能";
            this.chb_ProductOverDepositMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_EmployeeBirthMind
            // 
            this.chb_EmployeeBirthMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_EmployeeBirthMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_EmployeeBirthMind.Location = new System.Drawing.Point(304, 386);
            this.chb_EmployeeBirthMind.Name = "chb_EmployeeBirthMind";
            this.chb_EmployeeBirthMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_EmployeeBirthMind.Size = new System.Drawing.Size(248, 17);
            this.chb_EmployeeBirthMind.TabIndex = 10;
            this.chb_EmployeeBirthMind.Text = "：是否打开员工生日提醒功能";
            this.chb_EmployeeBirthMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_MemberReceiptMind
            // 
            this.chb_MemberReceiptMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_MemberReceiptMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_MemberReceiptMind.Location = new System.Drawing.Point(56, 266);
            this.chb_MemberReceiptMind.Name = "chb_MemberReceiptMind";
            this.chb_MemberReceiptMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_MemberReceiptMind.Size = new System.Drawing.Size(248, 17);
            this.chb_MemberReceiptMind.TabIndex = 6;
            this.chb_MemberReceiptMind.Text = "：是否打开顾客消费提醒功能";
            this.chb_MemberReceiptMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_MemberCareMind
            // 
            this.chb_MemberCareMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_MemberCareMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_MemberCareMind.Location = new System.Drawing.Point(56, 360);
            this.chb_MemberCareMind.Name = "chb_MemberCareMind";
            this.chb_MemberCareMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_MemberCareMind.Size = new System.Drawing.Size(248, 17);
            this.chb_MemberCareMind.TabIndex = 5;
            this.chb_MemberCareMind.Text = "：是否打开顾客疗程提醒功能";
            this.chb_MemberCareMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_MemberBookMind
            // 
            this.chb_MemberBookMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_MemberBookMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_MemberBookMind.Location = new System.Drawing.Point(56, 334);
            this.chb_MemberBookMind.Name = "chb_MemberBookMind";
            this.chb_MemberBookMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_MemberBookMind.Size = new System.Drawing.Size(248, 17);
            this.chb_MemberBookMind.TabIndex = 4;
            this.chb_MemberBookMind.Text = "：是否打开顾客预约提醒功能";
            this.chb_MemberBookMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_CardMoneyMind
            // 
            this.chb_CardMoneyMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_CardMoneyMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_CardMoneyMind.Location = new System.Drawing.Point(56, 197);
            this.chb_CardMoneyMind.Name = "chb_CardMoneyMind";
            this.chb_CardMoneyMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_CardMoneyMind.Size = new System.Drawing.Size(248, 17);
            this.chb_CardMoneyMind.TabIndex = 3;
            this.chb_CardMoneyMind.Text = "：是否打开储值卡提醒功能";
            this.chb_CardMoneyMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_CardTimesMind
            // 
            this.chb_CardTimesMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_CardTimesMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_CardTimesMind.Location = new System.Drawing.Point(56, 129);
            this.chb_CardTimesMind.Name = "chb_CardTimesMind";
            this.chb_CardTimesMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_CardTimesMind.Size = new System.Drawing.Size(248, 17);
            this.chb_CardTimesMind.TabIndex = 2;
            this.chb_CardTimesMind.Text = "：是否打开次卡提醒功能";
            this.chb_CardTimesMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_MemberBirthMind
            // 
            this.chb_MemberBirthMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_MemberBirthMind.Font = new System.Drawing.Font("宋体", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.chb_MemberBirthMind.Location = new System.Drawing.Point(56, 60);
            this.chb_MemberBirthMind.Name = "chb_MemberBirthMind";
            this.chb_MemberBirthMind.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.chb_MemberBirthMind.Size = new System.Drawing.Size(248, 17);
            this.chb_MemberBirthMind.TabIndex = 1;
            this.chb_MemberBirthMind.Text = "：是否打开顾客生日提醒功能";
            this.chb_MemberBirthMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.ForeColor = System.Drawing.Color.Red;
            this.label22.Location = new System.Drawing.Point(352, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(290, 18);
            this.label22.TabIndex = 432;
            this.label22.Text = "（设置系统自动提醒的时间的间隔，以分钟计）";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nu_AutoRemind
            // 
            this.nu_AutoRemind.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.nu_AutoRemind.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.nu_AutoRemind.Location = new System.Drawing.Point(288, 26);
            this.nu_AutoRemind.Maximum = 10000;
            this.nu_AutoRemind.Minimum = 1;
            this.nu_AutoRemind.Name = "nu_AutoRemind";
            this.nu_AutoRemind.Size = new System.Drawing.Size(56, 22);
            this.nu_AutoRemind.TabIndex = 0;
            this.nu_AutoRemind.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.nu_AutoRemind.Value = 60;
            this.nu_AutoRemind.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(158, 26);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(137, 18);
            this.label23.TabIndex = 431;
            this.label23.Text = "自动提醒刷新间隔：";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.BackColor = System.Drawing.Color.Transparent;
            this.label46.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label46.ForeColor = System.Drawing.Color.Red;
            this.label46.Location = new System.Drawing.Point(186, 90);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(106, 19);
            this.label46.TabIndex = 458;
            this.label46.Text = "提醒内容设置：";
            // 
            // uiTabPage4
            // 
            this.uiTabPage4.Controls.Add(this.chb_Null);
            this.uiTabPage4.Controls.Add(this.chb_StockFlow);
            this.uiTabPage4.Controls.Add(this.chb_CardFlow);
            this.uiTabPage4.Controls.Add(this.chb_MemberBooking);
            this.uiTabPage4.Controls.Add(this.chb_Receipt);
            this.uiTabPage4.Controls.Add(this.chb_SmsAutoMind);
            this.uiTabPage4.Controls.Add(this.chb_BasicDataSetting);
            this.uiTabPage4.Location = new System.Drawing.Point(23, 1);
            this.uiTabPage4.Name = "uiTabPage4";
            this.uiTabPage4.Size = new System.Drawing.Size(802, 596);
            this.uiTabPage4.TabIndex = 0;
            this.uiTabPage4.Text = "自动打开的窗体";
            // 
            // chb_Null
            // 
            this.chb_Null.BackColor = System.Drawing.Color.Transparent;
            this.chb_Null.Font = new System.Drawing.Font("宋体", 11.25F);
            this.chb_Null.Location = new System.Drawing.Point(280, 120);
            this.chb_Null.Name = "chb_Null";
            this.chb_Null.Size = new System.Drawing.Size(120, 17);
            this.chb_Null.TabIndex = 0;
            this.chb_Null.Text = "不打开窗口";
            this.chb_Null.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_StockFlow
            // 
            this.chb_StockFlow.BackColor = System.Drawing.Color.Transparent;
            this.chb_StockFlow.Font = new System.Drawing.Font("宋体", 11.25F);
            this.chb_StockFlow.Location = new System.Drawing.Point(280, 324);
            this.chb_StockFlow.Name = "chb_StockFlow";
            this.chb_StockFlow.Size = new System.Drawing.Size(120, 24);
            this.chb_StockFlow.TabIndex = 6;
            this.chb_StockFlow.Text = "产品库存流程";
            this.chb_StockFlow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_CardFlow
            // 
            this.chb_CardFlow.BackColor = System.Drawing.Color.Transparent;
            this.chb_CardFlow.Checked = true;
            this.chb_CardFlow.Font = new System.Drawing.Font("宋体", 11.25F);
            this.chb_CardFlow.Location = new System.Drawing.Point(280, 287);
            this.chb_CardFlow.Name = "chb_CardFlow";
            this.chb_CardFlow.Size = new System.Drawing.Size(120, 25);
            this.chb_CardFlow.TabIndex = 442;
            this.chb_CardFlow.Text = "顾客消费流程";
            this.chb_CardFlow.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_MemberBooking
            // 
            this.chb_MemberBooking.BackColor = System.Drawing.Color.Transparent;
            this.chb_MemberBooking.Font = new System.Drawing.Font("宋体", 11.25F);
            this.chb_MemberBooking.Location = new System.Drawing.Point(280, 251);
            this.chb_MemberBooking.Name = "chb_MemberBooking";
            this.chb_MemberBooking.Size = new System.Drawing.Size(120, 24);
            this.chb_MemberBooking.TabIndex = 4;
            this.chb_MemberBooking.Text = "顾客预约登记";
            this.chb_MemberBooking.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_Receipt
            // 
            this.chb_Receipt.BackColor = System.Drawing.Color.Transparent;
            this.chb_Receipt.Font = new System.Drawing.Font("宋体", 11.25F);
            this.chb_Receipt.Location = new System.Drawing.Point(280, 214);
            this.chb_Receipt.Name = "chb_Receipt";
            this.chb_Receipt.Size = new System.Drawing.Size(120, 25);
            this.chb_Receipt.TabIndex = 3;
            this.chb_Receipt.Text = "消费开单";
            this.chb_Receipt.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_SmsAutoMind
            // 
            this.chb_SmsAutoMind.BackColor = System.Drawing.Color.Transparent;
            this.chb_SmsAutoMind.Font = new System.Drawing.Font("宋体", 11.25F);
            this.chb_SmsAutoMind.Location = new System.Drawing.Point(280, 178);
            this.chb_SmsAutoMind.Name = "chb_SmsAutoMind";
            this.chb_SmsAutoMind.Size = new System.Drawing.Size(120, 24);
            this.chb_SmsAutoMind.TabIndex = 2;
            this.chb_SmsAutoMind.Text = "短信提醒";
            this.chb_SmsAutoMind.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // chb_BasicDataSetting
            // 
            this.chb_BasicDataSetting.BackColor = System.Drawing.Color.Transparent;
            this.chb_BasicDataSetting.Font = new System.Drawing.Font("宋体", 11.25F);
            this.chb_BasicDataSetting.Location = new System.Drawing.Point(280, 149);
            this.chb_BasicDataSetting.Name = "chb_BasicDataSetting";
            this.chb_BasicDataSetting.Size = new System.Drawing.Size(120, 17);
            this.chb_BasicDataSetting.TabIndex = 1;
            this.chb_BasicDataSetting.Text = "基本数据设置";
            this.chb_BasicDataSetting.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 607);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 43);
            this.uiGroupBox1.TabIndex = 0;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // btnSave
            // 
            this.btnSave.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(256, 9);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 27);
            this.btnSave.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnSave.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnSave.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.btnSave.TabIndex = 0;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnSave.Click += new System.EventHandler(this.btn_Save_Click);
            // 
            // btnExit
            // 
            this.btnExit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(424, 9);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(96, 27);
            this.btnExit.StateStyles.FormatStyle.BackColor = System.Drawing.Color.White;
            this.btnExit.StateStyles.FormatStyle.BackColorGradient = System.Drawing.Color.SkyBlue;
            this.btnExit.StateStyles.FormatStyle.BackgroundGradientMode = Janus.Windows.UI.BackgroundGradientMode.ForwardDiagonal;
            this.btnExit.TabIndex = 1;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.uiTab1);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 607);
            this.uiGroupBox2.TabIndex = 176;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // fmBasicDataSetting
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 15);
            this.ClientSize = new System.Drawing.Size(826, 650);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmBasicDataSetting";
            this.Text = "基本数据设置";
            this.Load += new System.EventHandler(this.fmBasicDataSetting_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
            this.uiTab1.ResumeLayout(false);
            this.uiTabPage1.ResumeLayout(false);
            this.uiTabPage2.ResumeLayout(false);
            this.uiTabPage3.ResumeLayout(false);
            this.uiTabPage4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
