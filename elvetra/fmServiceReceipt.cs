/*
 * Builds a checkout bill for a member or walk-in from service and product lines held in two
 * grid-bound tables. Choosing a customer lists their cards. Choosing a card loads class, balance,
 * discount and, for 次卡, remaining times, after which setDiscount re-prices every line. Every
 * change runs the chain allMoney, discountMoney, changeMoney, oddMoney, keeping totals on cb and
 * the boxes consistent. btnSave_Click validates and collects bill, detail, times, balance, point
 * and commission statements into one transaction. It then updates cached data, stock, cash drawer,
 * printing and an optional message.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Drawing.Printing;
//    消费开单（收银结帐）
namespace elvetra
{
	/// <summary>
	/// 消费开单：顾客（或散客）的服务项目与产品销售结帐
	/// </summary>
	public class fmServiceReceipt : fmBaseForm
	{
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label11;
		private System.Windows.Forms.Label label12;
		private System.Windows.Forms.Label label13;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.Label label15;
		private System.Windows.Forms.Label label16;
		private System.Windows.Forms.Label label17;
		private System.Windows.Forms.Label lb_OddMoney;
		private System.Windows.Forms.Label lb_CardClassDisp;
		private System.Windows.Forms.Label tb_CardMoneyLeftDisp;
		private System.Windows.Forms.Label tb_DiscountDisp;
		private System.Windows.Forms.Label tb_PointDisp;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_CardNumber;
		private Janus.Windows.GridEX.EditControls.EditBox lb_BillNumber;
		private Janus.Windows.EditControls.UIButton btn_Walkin;
		private Janus.Windows.UI.Tab.UITab uiTab1;
		private Janus.Windows.UI.Tab.UITabPage uitp_Item;
		private Janus.Windows.UI.Tab.UITabPage uitp_Product;
		private Janus.Windows.UI.Tab.UITabPage uitp_PrintView;
		private Janus.Windows.GridEX.GridEX gridItem;
		private Janus.Windows.GridEX.GridEX gridProduct;
		private Janus.Windows.EditControls.UIButton btn_AddItem;
		private Janus.Windows.EditControls.UIButton btn_Employee;
		private Janus.Windows.EditControls.UIButton btn_Assistant;
		private Janus.Windows.EditControls.UIButton btn_DelItem;
		private Janus.Windows.EditControls.UIButton btn_AddProduct;
		private Janus.Windows.EditControls.UIButton btn_Seller;
		private Janus.Windows.EditControls.UIButton btn_DelProduct;
		private System.Windows.Forms.PictureBox pictureBox2;
		private System.Windows.Forms.PictureBox pictureBox3;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_AllMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_OtherMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ExtraMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_RealMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_CardMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_BankMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_CashMoney;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_OddMoney;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
		private Janus.Windows.EditControls.UICheckBox chb_Print;
		private Janus.Windows.EditControls.UICheckBox chb_PrintEmployee;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private System.Drawing.Printing.PrintDocument printDoc;
		private System.Drawing.Printing.PrintDocument printDocEmployee;
		private System.ComponentModel.IContainer components = null;

		private csWriteLog cwl = new csWriteLog();
		private csMakeLog ml = new csMakeLog();
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private csCheckBill cb = new csCheckBill();
		/// <summary>
		/// newTable creates string columns, so every numeric read from these tables goes through
		/// SqlNumber.
		/// </summary>
		private DataTable dtItem;                        //服务项目（ItemReceiptDetail 的列，另加各员工业绩与划次）
		private DataTable dtProduct;                     //产品（ProductReceiptDetail 的列）
		/// <summary>
		/// Replaced by clearCard and refilled only when a card is chosen; allMoney reads 次数 without
		/// changing it, and it is decremented in memory only after a successful save.
		/// </summary>
		private DataTable dtCardTimes = new DataTable(); //次卡的剩余次数
		private BindingManagerBase myBindItem;
		private BindingManagerBase myBindProduct;
		private string strBillNumber;
		private string strDate;
		private string strStock;
		private string strMemberNumber = "";
		private string strMemberName = "";
		private string strMemberSex = "";
		private string strCardNumber = "";
		private string strCardType = "";
		private string strCardClass = "";
		/// <summary>
		/// Multiplied into price × count, so 1 means full price and 0.8 charges 80%.
		/// </summary>
		private double fCardDiscount = 1;    //卡级折扣率
		private double fCardDeduct = 1;      //卡级消费提成系数
		/// <summary>
		/// Re-read from the database at save so the balance check uses the stored value.
		/// </summary>
		private double fLastMoney = 0;       //卡内原余额
		private double fLeftMoney = 0;       //卡内余额
		private double fTimesMoney = 0;      //次卡划次的金额
		private double fOtherMoney = 0;      //其他支付金额
		private double fExtraMoney = 0;      //免单金额
		/// <summary>
		/// Overwritten on load from ReceiptMoneyDigital; the money chain rounds with it, though the
		/// new card balance is rounded to 2 places.
		/// </summary>
		private int iDigital = 2;            //消费开单的小数位数

		public fmServiceReceipt()
		{
			InitializeComponent();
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

		#region Windows 窗体设计器生成的代码
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_CardNumber_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridItem_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridProduct_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.label6 = new System.Windows.Forms.Label();
			this.label7 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label11 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label13 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.lb_OddMoney = new System.Windows.Forms.Label();
			this.lb_CardClassDisp = new System.Windows.Forms.Label();
			this.tb_CardMoneyLeftDisp = new System.Windows.Forms.Label();
			this.tb_DiscountDisp = new System.Windows.Forms.Label();
			this.tb_PointDisp = new System.Windows.Forms.Label();
			this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_CardNumber = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.lb_BillNumber = new Janus.Windows.GridEX.EditControls.EditBox();
			this.btn_Walkin = new Janus.Windows.EditControls.UIButton();
			this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
			this.uitp_Item = new Janus.Windows.UI.Tab.UITabPage();
			this.uitp_Product = new Janus.Windows.UI.Tab.UITabPage();
			this.uitp_PrintView = new Janus.Windows.UI.Tab.UITabPage();
			this.gridItem = new Janus.Windows.GridEX.GridEX();
			this.gridProduct = new Janus.Windows.GridEX.GridEX();
			this.btn_AddItem = new Janus.Windows.EditControls.UIButton();
			this.btn_Employee = new Janus.Windows.EditControls.UIButton();
			this.btn_Assistant = new Janus.Windows.EditControls.UIButton();
			this.btn_DelItem = new Janus.Windows.EditControls.UIButton();
			this.btn_AddProduct = new Janus.Windows.EditControls.UIButton();
			this.btn_Seller = new Janus.Windows.EditControls.UIButton();
			this.btn_DelProduct = new Janus.Windows.EditControls.UIButton();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.tb_AllMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_OtherMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_ExtraMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_RealMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_CardMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_BankMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_CashMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_OddMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
			this.chb_Print = new Janus.Windows.EditControls.UICheckBox();
			this.chb_PrintEmployee = new Janus.Windows.EditControls.UICheckBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.printDoc = new System.Drawing.Printing.PrintDocument();
			this.printDocEmployee = new System.Drawing.Printing.PrintDocument();
			this.uiGroupBox1.SuspendLayout();
			this.uiGroupBox2.SuspendLayout();
			this.uiGroupBox3.SuspendLayout();
			this.uiTab1.SuspendLayout();
			this.uitp_Item.SuspendLayout();
			this.uitp_Product.SuspendLayout();
			this.uitp_PrintView.SuspendLayout();
			this.SuspendLayout();
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.Controls.Add(this.label1);
			this.uiGroupBox1.Controls.Add(this.mcc_MemberInfor);
			this.uiGroupBox1.Controls.Add(this.btn_Walkin);
			this.uiGroupBox1.Controls.Add(this.label2);
			this.uiGroupBox1.Controls.Add(this.mcc_CardNumber);
			this.uiGroupBox1.Controls.Add(this.label7);
			this.uiGroupBox1.Controls.Add(this.lb_BillNumber);
			this.uiGroupBox1.Controls.Add(this.label3);
			this.uiGroupBox1.Controls.Add(this.lb_CardClassDisp);
			this.uiGroupBox1.Controls.Add(this.label4);
			this.uiGroupBox1.Controls.Add(this.tb_CardMoneyLeftDisp);
			this.uiGroupBox1.Controls.Add(this.label5);
			this.uiGroupBox1.Controls.Add(this.tb_DiscountDisp);
			this.uiGroupBox1.Controls.Add(this.label6);
			this.uiGroupBox1.Controls.Add(this.tb_PointDisp);
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(792, 72);
			this.uiGroupBox1.TabIndex = 0;
			this.uiGroupBox1.Text = "顾客与消费卡";
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(8, 20);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(48, 20);
			this.label1.Text = "顾客：";
			// 
			// mcc_MemberInfor
			// 
			mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客姓名\"><Caption>顾客姓名</Caption>" +
				"<DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>0</Position><Width>70</Width></Column0><Column1 ID=\"拼音码\">" +
				"<Caption>拼音码</Caption><DataMember>拼音码</DataMember><Key>拼音码</Key><Position>1</Position><Width>70</Width></Column1>" +
				"<Column2 ID=\"手机号码\"><Caption>手机号码</Caption><DataMember>手机号码</DataMember><Key>手机号码</Key><Position>2</Position>" +
				"</Column2><Column3 ID=\"顾客编号\"><Caption>顾客编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>3" +
				"</Position><Width>70</Width></Column3></Columns><GroupCondition ID=\"\" /></RootTable><AllowEdit>False</AllowEdit>" +
				"<DisplayMember>顾客姓名</DisplayMember><ValueMember>顾客编号</ValueMember></GridEXLayoutData>";
			this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
			this.mcc_MemberInfor.DisplayMember = "顾客姓名";
			this.mcc_MemberInfor.Location = new System.Drawing.Point(56, 16);
			this.mcc_MemberInfor.Name = "mcc_MemberInfor";
			this.mcc_MemberInfor.Size = new System.Drawing.Size(120, 21);
			this.mcc_MemberInfor.TabIndex = 1;
			this.mcc_MemberInfor.ValueMember = "顾客编号";
			this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
			this.mcc_MemberInfor.ValueChanged += new System.EventHandler(this.mcc_MemberInfor_ValueChanged);
			// 
			// btn_Walkin
			// 
			this.btn_Walkin.Location = new System.Drawing.Point(184, 15);
			this.btn_Walkin.Name = "btn_Walkin";
			this.btn_Walkin.Size = new System.Drawing.Size(56, 23);
			this.btn_Walkin.TabIndex = 2;
			this.btn_Walkin.Text = "散 客";
			this.btn_Walkin.Click += new System.EventHandler(this.btn_Walkin_Click);
			// 
			// label2
			// 
			this.label2.Location = new System.Drawing.Point(256, 20);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(60, 20);
			this.label2.Text = "消费卡：";
			// 
			// mcc_CardNumber
			// 
			mcc_CardNumber_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"卡号\"><Caption>卡号</Caption>" +
				"<DataMember>卡号</DataMember><Key>卡号</Key><Position>0</Position><Width>90</Width></Column0><Column1 ID=\"卡级\">" +
				"<Caption>卡级</Caption><DataMember>卡级</DataMember><Key>卡级</Key><Position>1</Position><Width>80</Width></Column1>" +
				"<Column2 ID=\"余额\"><Caption>余额</Caption><DataMember>余额</DataMember><Key>余额</Key><Position>2</Position><Width>70" +
				"</Width></Column2></Columns><GroupCondition ID=\"\" /></RootTable><AllowEdit>False</AllowEdit><DisplayMember>卡号" +
				"</DisplayMember><ValueMember>卡号</ValueMember></GridEXLayoutData>";
			this.mcc_CardNumber.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
			this.mcc_CardNumber.DesignTimeLayout = mcc_CardNumber_DesignTimeLayout;
			this.mcc_CardNumber.DisplayMember = "卡号";
			this.mcc_CardNumber.Location = new System.Drawing.Point(316, 16);
			this.mcc_CardNumber.Name = "mcc_CardNumber";
			this.mcc_CardNumber.Size = new System.Drawing.Size(120, 21);
			this.mcc_CardNumber.TabIndex = 3;
			this.mcc_CardNumber.ValueMember = "卡号";
			this.mcc_CardNumber.ValueChanged += new System.EventHandler(this.mcc_CardNumber_ValueChanged);
			// 
			// label7
			// 
			this.label7.Location = new System.Drawing.Point(560, 20);
			this.label7.Name = "label7";
			this.label7.Size = new System.Drawing.Size(48, 20);
			this.label7.Text = "单号：";
			// 
			// lb_BillNumber
			// 
			this.lb_BillNumber.Location = new System.Drawing.Point(608, 16);
			this.lb_BillNumber.Name = "lb_BillNumber";
			this.lb_BillNumber.Size = new System.Drawing.Size(128, 21);
			this.lb_BillNumber.TabIndex = 4;
			this.lb_BillNumber.Click += new System.EventHandler(this.lb_BillNumber_Click);
			this.lb_BillNumber.Leave += new System.EventHandler(this.lb_BillNumber_Leave);
			// 
			// label3 ... tb_PointDisp：卡级、余额、折扣、积分
			// 
			this.label3.Location = new System.Drawing.Point(8, 46);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(48, 20);
			this.label3.Text = "卡级：";
			this.lb_CardClassDisp.ForeColor = System.Drawing.Color.Blue;
			this.lb_CardClassDisp.Location = new System.Drawing.Point(56, 46);
			this.lb_CardClassDisp.Name = "lb_CardClassDisp";
			this.lb_CardClassDisp.Size = new System.Drawing.Size(120, 20);
			this.label4.Location = new System.Drawing.Point(184, 46);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(48, 20);
			this.label4.Text = "余额：";
			this.tb_CardMoneyLeftDisp.ForeColor = System.Drawing.Color.Blue;
			this.tb_CardMoneyLeftDisp.Location = new System.Drawing.Point(232, 46);
			this.tb_CardMoneyLeftDisp.Name = "tb_CardMoneyLeftDisp";
			this.tb_CardMoneyLeftDisp.Size = new System.Drawing.Size(80, 20);
			this.label5.Location = new System.Drawing.Point(320, 46);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(48, 20);
			this.label5.Text = "折扣：";
			this.tb_DiscountDisp.ForeColor = System.Drawing.Color.Blue;
			this.tb_DiscountDisp.Location = new System.Drawing.Point(368, 46);
			this.tb_DiscountDisp.Name = "tb_DiscountDisp";
			this.tb_DiscountDisp.Size = new System.Drawing.Size(64, 20);
			this.label6.Location = new System.Drawing.Point(440, 46);
			this.label6.Name = "label6";
			this.label6.Size = new System.Drawing.Size(48, 20);
			this.label6.Text = "积分：";
			this.tb_PointDisp.ForeColor = System.Drawing.Color.Blue;
			this.tb_PointDisp.Location = new System.Drawing.Point(488, 46);
			this.tb_PointDisp.Name = "tb_PointDisp";
			this.tb_PointDisp.Size = new System.Drawing.Size(64, 20);
			// 
			// uiTab1
			// 
			this.uiTab1.Controls.Add(this.uitp_Item);
			this.uiTab1.Controls.Add(this.uitp_Product);
			this.uiTab1.Controls.Add(this.uitp_PrintView);
			this.uiTab1.Location = new System.Drawing.Point(0, 76);
			this.uiTab1.Name = "uiTab1";
			this.uiTab1.Size = new System.Drawing.Size(560, 440);
			this.uiTab1.TabIndex = 5;
			this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
																					this.uitp_Item,
																					this.uitp_Product,
																					this.uitp_PrintView});
			// 
			// uitp_Item
			// 
			this.uitp_Item.Controls.Add(this.gridItem);
			this.uitp_Item.Controls.Add(this.btn_AddItem);
			this.uitp_Item.Controls.Add(this.btn_Employee);
			this.uitp_Item.Controls.Add(this.btn_Assistant);
			this.uitp_Item.Controls.Add(this.btn_DelItem);
			this.uitp_Item.Name = "uitp_Item";
			this.uitp_Item.Text = "服务项目";
			// 
			// gridItem
			// 
			gridItem_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ItemReceiptDetail</Caption><Columns Collection=\"true\">" +
				"<Column0 ID=\"项目名称\"><Caption>项目</Caption><DataMember>项目名称</DataMember><EditType>NoEdit</EditType><Key>项目名称</Key><Position>0</Position><Width>110</Width></Column0>" +
				"<Column1 ID=\"项目单价\"><Caption>单价</Caption><DataMember>项目单价</DataMember><EditType>NoEdit</EditType><Key>项目单价</Key><Position>1</Position><Width>50</Width></Column1>" +
				"<Column2 ID=\"项目次数\"><Caption>次数</Caption><DataMember>项目次数</DataMember><Key>项目次数</Key><Position>2</Position><Width>40</Width></Column2>" +
				"<Column3 ID=\"项目折扣\"><Caption>折扣</Caption><DataMember>项目折扣</DataMember><Key>项目折扣</Key><Position>3</Position><Width>40</Width></Column3>" +
				"<Column4 ID=\"项目金额\"><Caption>金额</Caption><DataMember>项目金额</DataMember><EditType>NoEdit</EditType><Key>项目金额</Key><Position>4</Position><Width>56</Width></Column4>" +
				"<Column5 ID=\"划次\"><Caption>划次</Caption><DataMember>划次</DataMember><EditType>NoEdit</EditType><Key>划次</Key><Position>5</Position><Width>36</Width></Column5>" +
				"<Column6 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><EditType>DropDownList</EditType><Key>其他支付</Key><Position>6</Position><Width>64</Width></Column6>" +
				"<Column7 ID=\"其他金额\"><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>7</Position><Width>56</Width></Column7>" +
				"<Column8 ID=\"服务师\"><Caption>服务师</Caption><DataMember>服务师</DataMember><EditType>NoEdit</EditType><Key>服务师</Key><Position>8</Position><Width>56</Width></Column8>" +
				"<Column9 ID=\"服务师点客\"><Caption>点</Caption><DataMember>服务师点客</DataMember><EditType>DropDownList</EditType><Key>服务师点客</Key><Position>9</Position><Width>36</Width></Column9>" +
				"<Column10 ID=\"助理\"><Caption>助理</Caption><DataMember>助理</DataMember><EditType>NoEdit</EditType><Key>助理</Key><Position>10</Position><Width>56</Width></Column10>" +
				"<Column11 ID=\"助理点客\"><Caption>点</Caption><DataMember>助理点客</DataMember><EditType>DropDownList</EditType><Key>助理点客</Key><Position>11</Position><Width>36</Width></Column11>" +
				"</Columns><GroupCondition ID=\"\" /><Key>ItemReceiptDetail</Key></RootTable></GridEXLayoutData>";
			this.gridItem.DesignTimeLayout = gridItem_DesignTimeLayout;
			this.gridItem.Location = new System.Drawing.Point(0, 0);
			this.gridItem.Name = "gridItem";
			this.gridItem.Size = new System.Drawing.Size(556, 378);
			this.gridItem.TabIndex = 0;
			// 
			// btn_AddItem, btn_Employee, btn_Assistant, btn_DelItem
			// 
			this.btn_AddItem.Location = new System.Drawing.Point(8, 384);
			this.btn_AddItem.Name = "btn_AddItem";
			this.btn_AddItem.Size = new System.Drawing.Size(88, 24);
			this.btn_AddItem.TabIndex = 1;
			this.btn_AddItem.Text = "增加项目";
			this.btn_AddItem.Click += new System.EventHandler(this.btn_AddItem_Click);
			this.btn_Employee.Location = new System.Drawing.Point(104, 384);
			this.btn_Employee.Name = "btn_Employee";
			this.btn_Employee.Size = new System.Drawing.Size(88, 24);
			this.btn_Employee.TabIndex = 2;
			this.btn_Employee.Text = "服务师";
			this.btn_Employee.Click += new System.EventHandler(this.btn_Employee_Click);
			this.btn_Assistant.Location = new System.Drawing.Point(200, 384);
			this.btn_Assistant.Name = "btn_Assistant";
			this.btn_Assistant.Size = new System.Drawing.Size(88, 24);
			this.btn_Assistant.TabIndex = 3;
			this.btn_Assistant.Text = "助 理";
			this.btn_Assistant.Click += new System.EventHandler(this.btn_Assistant_Click);
			this.btn_DelItem.Location = new System.Drawing.Point(296, 384);
			this.btn_DelItem.Name = "btn_DelItem";
			this.btn_DelItem.Size = new System.Drawing.Size(88, 24);
			this.btn_DelItem.TabIndex = 4;
			this.btn_DelItem.Text = "删除项目";
			this.btn_DelItem.Click += new System.EventHandler(this.btn_DelItem_Click);
			// 
			// uitp_Product
			// 
			this.uitp_Product.Controls.Add(this.gridProduct);
			this.uitp_Product.Controls.Add(this.btn_AddProduct);
			this.uitp_Product.Controls.Add(this.btn_Seller);
			this.uitp_Product.Controls.Add(this.btn_DelProduct);
			this.uitp_Product.Name = "uitp_Product";
			this.uitp_Product.Text = "产品销售";
			// 
			// gridProduct
			// 
			gridProduct_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ProductReceiptDetail</Caption><Columns Collection=\"true\">" +
				"<Column0 ID=\"产品名称\"><Caption>产品</Caption><DataMember>产品名称</DataMember><EditType>NoEdit</EditType><Key>产品名称</Key><Position>0</Position><Width>130</Width></Column0>" +
				"<Column1 ID=\"产品单价\"><Caption>单价</Caption><DataMember>产品单价</DataMember><EditType>NoEdit</EditType><Key>产品单价</Key><Position>1</Position><Width>56</Width></Column1>" +
				"<Column2 ID=\"产品数量\"><Caption>数量</Caption><DataMember>产品数量</DataMember><Key>产品数量</Key><Position>2</Position><Width>44</Width></Column2>" +
				"<Column3 ID=\"产品折扣\"><Caption>折扣</Caption><DataMember>产品折扣</DataMember><Key>产品折扣</Key><Position>3</Position><Width>44</Width></Column3>" +
				"<Column4 ID=\"产品金额\"><Caption>金额</Caption><DataMember>产品金额</DataMember><EditType>NoEdit</EditType><Key>产品金额</Key><Position>4</Position><Width>60</Width></Column4>" +
				"<Column5 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><EditType>DropDownList</EditType><Key>其他支付</Key><Position>5</Position><Width>64</Width></Column5>" +
				"<Column6 ID=\"其他金额\"><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>6</Position><Width>56</Width></Column6>" +
				"<Column7 ID=\"销售员1\"><Caption>销售员</Caption><DataMember>销售员1</DataMember><EditType>NoEdit</EditType><Key>销售员1</Key><Position>7</Position><Width>60</Width></Column7>" +
				"</Columns><GroupCondition ID=\"\" /><Key>ProductReceiptDetail</Key></RootTable></GridEXLayoutData>";
			this.gridProduct.DesignTimeLayout = gridProduct_DesignTimeLayout;
			this.gridProduct.Location = new System.Drawing.Point(0, 0);
			this.gridProduct.Name = "gridProduct";
			this.gridProduct.Size = new System.Drawing.Size(556, 378);
			this.gridProduct.TabIndex = 0;
			// 
			// btn_AddProduct, btn_Seller, btn_DelProduct
			// 
			this.btn_AddProduct.Location = new System.Drawing.Point(8, 384);
			this.btn_AddProduct.Name = "btn_AddProduct";
			this.btn_AddProduct.Size = new System.Drawing.Size(88, 24);
			this.btn_AddProduct.TabIndex = 1;
			this.btn_AddProduct.Text = "增加产品";
			this.btn_AddProduct.Click += new System.EventHandler(this.btn_AddProduct_Click);
			this.btn_Seller.Location = new System.Drawing.Point(104, 384);
			this.btn_Seller.Name = "btn_Seller";
			this.btn_Seller.Size = new System.Drawing.Size(88, 24);
			this.btn_Seller.TabIndex = 2;
			this.btn_Seller.Text = "销售员";
			this.btn_Seller.Click += new System.EventHandler(this.btn_Seller_Click);
			this.btn_DelProduct.Location = new System.Drawing.Point(200, 384);
			this.btn_DelProduct.Name = "btn_DelProduct";
			this.btn_DelProduct.Size = new System.Drawing.Size(88, 24);
			this.btn_DelProduct.TabIndex = 3;
			this.btn_DelProduct.Text = "删除产品";
			this.btn_DelProduct.Click += new System.EventHandler(this.btn_DelProduct_Click);
			// 
			// uitp_PrintView：消费单与员工对账单
			// 
			this.uitp_PrintView.AutoScroll = true;
			this.uitp_PrintView.Controls.Add(this.pictureBox3);
			this.uitp_PrintView.Controls.Add(this.pictureBox2);
			this.uitp_PrintView.Name = "uitp_PrintView";
			this.uitp_PrintView.Text = "打印预览";
			this.pictureBox2.BackColor = System.Drawing.Color.White;
			this.pictureBox2.Location = new System.Drawing.Point(0, 0);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(260, 900);
			this.pictureBox2.TabStop = false;
			this.pictureBox2.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox2_Paint);
			this.pictureBox3.BackColor = System.Drawing.Color.White;
			this.pictureBox3.Location = new System.Drawing.Point(270, 0);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(260, 900);
			this.pictureBox3.TabStop = false;
			this.pictureBox3.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox3_Paint);
			// 
			// uiGroupBox2：结帐
			// 
			this.uiGroupBox2.Controls.Add(this.label10);
			this.uiGroupBox2.Controls.Add(this.tb_AllMoney);
			this.uiGroupBox2.Controls.Add(this.label11);
			this.uiGroupBox2.Controls.Add(this.tb_OtherMoney);
			this.uiGroupBox2.Controls.Add(this.label12);
			this.uiGroupBox2.Controls.Add(this.tb_ExtraMoney);
			this.uiGroupBox2.Controls.Add(this.label13);
			this.uiGroupBox2.Controls.Add(this.tb_RealMoney);
			this.uiGroupBox2.Controls.Add(this.label14);
			this.uiGroupBox2.Controls.Add(this.tb_CardMoney);
			this.uiGroupBox2.Controls.Add(this.label15);
			this.uiGroupBox2.Controls.Add(this.tb_BankMoney);
			this.uiGroupBox2.Controls.Add(this.label16);
			this.uiGroupBox2.Controls.Add(this.tb_CashMoney);
			this.uiGroupBox2.Controls.Add(this.lb_OddMoney);
			this.uiGroupBox2.Controls.Add(this.tb_OddMoney);
			this.uiGroupBox2.Controls.Add(this.label17);
			this.uiGroupBox2.Controls.Add(this.tb_Memo);
			this.uiGroupBox2.Controls.Add(this.chb_Print);
			this.uiGroupBox2.Controls.Add(this.chb_PrintEmployee);
			this.uiGroupBox2.Location = new System.Drawing.Point(564, 76);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(228, 440);
			this.uiGroupBox2.TabIndex = 6;
			this.uiGroupBox2.Text = "结帐";
			this.label10.Location = new System.Drawing.Point(8, 24);
			this.label10.Size = new System.Drawing.Size(80, 20);
			this.label10.Text = "总 金 额：";
			this.tb_AllMoney.Location = new System.Drawing.Point(96, 22);
			this.tb_AllMoney.Name = "tb_AllMoney";
			this.tb_AllMoney.ReadOnly = true;
			this.tb_AllMoney.Size = new System.Drawing.Size(112, 21);
			this.tb_AllMoney.TabStop = false;
			this.label11.Location = new System.Drawing.Point(8, 56);
			this.label11.Size = new System.Drawing.Size(80, 20);
			this.label11.Text = "其他支付：";
			this.tb_OtherMoney.Location = new System.Drawing.Point(96, 54);
			this.tb_OtherMoney.Name = "tb_OtherMoney";
			this.tb_OtherMoney.ReadOnly = true;
			this.tb_OtherMoney.Size = new System.Drawing.Size(112, 21);
			this.tb_OtherMoney.TabStop = false;
			this.label12.Location = new System.Drawing.Point(8, 88);
			this.label12.Size = new System.Drawing.Size(80, 20);
			this.label12.Text = "免    单：";
			this.tb_ExtraMoney.Location = new System.Drawing.Point(96, 86);
			this.tb_ExtraMoney.Name = "tb_ExtraMoney";
			this.tb_ExtraMoney.Size = new System.Drawing.Size(112, 21);
			this.tb_ExtraMoney.TabIndex = 1;
			this.tb_ExtraMoney.TextChanged += new System.EventHandler(this.tb_ExtraMoney_TextChanged);
			this.label13.Location = new System.Drawing.Point(8, 120);
			this.label13.Size = new System.Drawing.Size(80, 20);
			this.label13.Text = "应收金额：";
			this.tb_RealMoney.ForeColor = System.Drawing.Color.Red;
			this.tb_RealMoney.Location = new System.Drawing.Point(96, 118);
			this.tb_RealMoney.Name = "tb_RealMoney";
			this.tb_RealMoney.ReadOnly = true;
			this.tb_RealMoney.Size = new System.Drawing.Size(112, 21);
			this.tb_RealMoney.TabStop = false;
			this.label14.Location = new System.Drawing.Point(8, 152);
			this.label14.Size = new System.Drawing.Size(80, 20);
			this.label14.Text = "会 员 卡：";
			this.tb_CardMoney.Location = new System.Drawing.Point(96, 150);
			this.tb_CardMoney.Name = "tb_CardMoney";
			this.tb_CardMoney.ReadOnly = true;
			this.tb_CardMoney.Size = new System.Drawing.Size(112, 21);
			this.tb_CardMoney.TabIndex = 2;
			this.tb_CardMoney.TextChanged += new System.EventHandler(this.tb_CardMoney_TextChanged);
			this.label15.Location = new System.Drawing.Point(8, 184);
			this.label15.Size = new System.Drawing.Size(80, 20);
			this.label15.Text = "银 行 卡：";
			this.tb_BankMoney.Location = new System.Drawing.Point(96, 182);
			this.tb_BankMoney.Name = "tb_BankMoney";
			this.tb_BankMoney.Size = new System.Drawing.Size(112, 21);
			this.tb_BankMoney.TabIndex = 3;
			this.tb_BankMoney.TextChanged += new System.EventHandler(this.tb_BankMoney_TextChanged);
			this.label16.Location = new System.Drawing.Point(8, 216);
			this.label16.Size = new System.Drawing.Size(80, 20);
			this.label16.Text = "现    金：";
			this.tb_CashMoney.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold);
			this.tb_CashMoney.ForeColor = System.Drawing.Color.Red;
			this.tb_CashMoney.Location = new System.Drawing.Point(96, 212);
			this.tb_CashMoney.Name = "tb_CashMoney";
			this.tb_CashMoney.Size = new System.Drawing.Size(112, 26);
			this.tb_CashMoney.TabIndex = 4;
			this.tb_CashMoney.TextChanged += new System.EventHandler(this.tb_CashMoney_TextChanged);
			this.lb_OddMoney.Location = new System.Drawing.Point(8, 252);
			this.lb_OddMoney.Name = "lb_OddMoney";
			this.lb_OddMoney.Size = new System.Drawing.Size(80, 20);
			this.lb_OddMoney.Text = "找    零：";
			this.tb_OddMoney.Location = new System.Drawing.Point(96, 250);
			this.tb_OddMoney.Name = "tb_OddMoney";
			this.tb_OddMoney.ReadOnly = true;
			this.tb_OddMoney.Size = new System.Drawing.Size(112, 21);
			this.tb_OddMoney.TabStop = false;
			this.label17.Location = new System.Drawing.Point(8, 284);
			this.label17.Size = new System.Drawing.Size(80, 20);
			this.label17.Text = "备    注：";
			this.tb_Memo.Location = new System.Drawing.Point(96, 282);
			this.tb_Memo.Name = "tb_Memo";
			this.tb_Memo.Size = new System.Drawing.Size(112, 21);
			this.tb_Memo.TabIndex = 5;
			this.chb_Print.ForeColor = System.Drawing.Color.Red;
			this.chb_Print.Location = new System.Drawing.Point(8, 320);
			this.chb_Print.Name = "chb_Print";
			this.chb_Print.Size = new System.Drawing.Size(200, 23);
			this.chb_Print.TabIndex = 6;
			this.chb_Print.Text = "是否打印?选中表示打印";
			this.chb_PrintEmployee.ForeColor = System.Drawing.Color.Red;
			this.chb_PrintEmployee.Location = new System.Drawing.Point(8, 348);
			this.chb_PrintEmployee.Name = "chb_PrintEmployee";
			this.chb_PrintEmployee.Size = new System.Drawing.Size(200, 23);
			this.chb_PrintEmployee.TabIndex = 7;
			this.chb_PrintEmployee.Text = "是否打印员工对账单";
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.Controls.Add(this.btnSave);
			this.uiGroupBox3.Controls.Add(this.btnExit);
			this.uiGroupBox3.Location = new System.Drawing.Point(0, 520);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(792, 44);
			this.uiGroupBox3.TabIndex = 7;
			this.btnSave.Location = new System.Drawing.Point(560, 12);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 0;
			this.btnSave.Text = "结 帐(&S)";
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			this.btnExit.Location = new System.Drawing.Point(672, 12);
			this.btnExit.Name = "btnExit";
			this.btnExit.Size = new System.Drawing.Size(96, 26);
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// printDoc, printDocEmployee
			// 
			this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
			this.printDocEmployee.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocEmployee_PrintPage);
			// 
			// fmServiceReceipt
			// 
			this.ClientSize = new System.Drawing.Size(792, 566);
			this.Controls.Add(this.uiGroupBox1);
			this.Controls.Add(this.uiTab1);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox3);
			this.Name = "fmServiceReceipt";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "消费开单";
			this.Load += new System.EventHandler(this.fmServiceReceipt_Load);
			this.uiGroupBox1.ResumeLayout(false);
			this.uiGroupBox2.ResumeLayout(false);
			this.uiGroupBox3.ResumeLayout(false);
			this.uitp_Item.ResumeLayout(false);
			this.uitp_Product.ResumeLayout(false);
			this.uitp_PrintView.ResumeLayout(false);
			this.uiTab1.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		/// <summary>
		/// Null becomes empty and each ' becomes '', so the result can sit inside a quoted SQL or
		/// Select literal.
		/// </summary>
		private static string SqlText(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Text that does not parse, including the empty string of an empty cell or DBNull, counts
		/// as 0: "" gives 0, "12.5" gives 12.5.
		/// </summary>
		private static double SqlNumber(string value)
		{
			double number;
			return double.TryParse(value, out number) ? number : 0;
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmServiceReceipt_Text);
			this.Close();
		}

		private void fmServiceReceipt_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmServiceReceipt_Text;
			ml.userEnter(csBasicConfig.fmServiceReceipt_Text);
			// Must be set before refresh, which prices the default item and rounds with it.
			iDigital = ml.stringToInt(ml.getBasicSettingValue("ReceiptMoneyDigital"));
			strStock = ml.sDefaultStock;

			mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;

			if (ml.iReceiptPrint == 1) chb_Print.Checked = true;
			else chb_Print.Checked = false;

			if (ml.iEmployeePrint == 1) chb_PrintEmployee.Checked = true;
			else chb_PrintEmployee.Checked = false;

			if (ml.iManualReceiptBillNumber == 1) lb_BillNumber.Enabled = true;
			else lb_BillNumber.Enabled = false;

			//其他支付方式与点客
			DataTable dtOther = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='其他支付'");
			// Slot 0 is an empty choice so a line can have no other payment; two configured names
			// give a three-entry list.
			string[] strOther = new string[dtOther.Rows.Count + 1];
			strOther[0] = "";
			for (int i = 0; i < dtOther.Rows.Count; i++)
				strOther[i + 1] = dtOther.Rows[i]["名称"].ToString();
			ml.addDropList(gridItem, "其他支付", strOther);
			ml.addDropList(gridProduct, "其他支付", strOther);
			// Choices are fixed to 是 and 否, matching the '否' written into new lines.
			ml.addDropList(gridItem, "服务师点客", new string[] { "是", "否" });
			ml.addDropList(gridItem, "助理点客", new string[] { "是", "否" });

			// Columns the grid layout omits, such as the 业绩 columns and the second to fourth
			// assistants, still exist because save reads and fills them.
			dtItem = newTable("项目名称,项目次数,项目单价,项目折扣,项目金额,划次,其他支付,其他金额,服务师,服务师点客,服务师业绩,助理,助理点客,助理业绩,"
				+ "第二助理,第二助理点客,第二助理业绩,第三助理,第三助理点客,第三助理业绩,第四助理,第四助理点客,第四助理业绩");
			dtProduct = newTable("产品编号,产品名称,产品数量,产品单价,产品折扣,产品金额,成本价,其他支付,其他金额,仓库,销售员1,销售员2,销售员3,销售员4");
			// Attached before binding so edits made in the grid re-price the line immediately.
			dtItem.ColumnChanged += new DataColumnChangeEventHandler(this.dtItem_ColumnChanged);
			dtProduct.ColumnChanged += new DataColumnChangeEventHandler(this.dtProduct_ColumnChanged);
			gridItem.DataSource = dtItem;
			// The managers come from the same table objects the grids are bound to, so Position
			// follows each grid's current row.
			myBindItem = this.BindingContext[dtItem];
			gridProduct.DataSource = dtProduct;
			myBindProduct = this.BindingContext[dtProduct];

			if (ml.getBasicSettingValue("DisplayProductTab") == "1")
				uiTab1.SelectedTab = uitp_Product;

			// Runs last because it needs both tables and the bindings in place.
			refresh();
		}

		private static DataTable newTable(string strColumns)
		{
			DataTable dt = new DataTable();
			foreach (string str in strColumns.Split(','))
				dt.Columns.Add(str);
			return dt;
		}

		/// <summary>
		/// 新开一单：散客，清空项目与产品，按设置自动选择服务项目
		/// </summary>
		private void refresh()
		{
			// A number is shown now; btnSave_Click calls GetBillNumber again unless numbers are
			// typed by hand.
			strBillNumber = ml.GetBillNumber("收银单");
			lb_BillNumber.Text = strBillNumber;
			strMemberNumber = "";
			strMemberName = "";
			strMemberSex = "";
			tb_PointDisp.Text = "";
			mcc_MemberInfor.Value = null;
			mcc_CardNumber.DataSource = null;
			// Card state is reset before any default item is priced, so that line gets discount 1.
			clearCard();
			dtItem.Clear();
			dtProduct.Clear();
			tb_ExtraMoney.Text = "0";
			tb_BankMoney.Text = "0";
			tb_Memo.Text = "";
			// The default item is found by 编号 in the cached item table; an id with no match adds
			// nothing.
			if (ml.getBasicSettingValue("AllowDefaultService") == "1")
			{
				DataRow[] drDefault = csBasicConfig.dtItemInfor.Select("编号 ='" + SqlText(ml.getBasicSettingValue("DefaultService")) + "'");
				if (drDefault.Length > 0)
					SelectItemRow(drDefault[0]);
			}
			// Runs even with no lines so the totals and payment boxes show 0 instead of the
			// previous bill's values.
			allMoney();
		}

		/// <summary>
		/// Returns to the no-card state: discount and commission factor 1, zero balances, an empty
		/// times table and a read-only card amount.
		/// </summary>
		private void clearCard()
		{
			strCardNumber = "";
			strCardType = "";
			strCardClass = "";
			fCardDiscount = 1;
			fCardDeduct = 1;
			fLastMoney = 0;
			fLeftMoney = 0;
			dtCardTimes = new DataTable();
			lb_CardClassDisp.Text = "";
			tb_CardMoneyLeftDisp.Text = "";
			tb_DiscountDisp.Text = "";
			tb_CardMoney.ReadOnly = true;
		}

		#region 顾客与消费卡
		//选择顾客
		private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Opens on any mouse press on the combo; the callback sets the combo value, which then
			// raises ValueChanged.
			fmMemberSelect fmShow = new fmMemberSelect();
			fmShow.eventSendItemInfor += new fmMemberSelect.SendItemInfor(SelectMemberRow);
			fmShow.ShowDialog(this);
		}

		private void SelectMemberRow(System.Data.DataRow drItem)
		{
			if (drItem != null)
				mcc_MemberInfor.Value = drItem["顾客编号"].ToString();
		}

		//根据顾客编号列出该顾客的消费卡
		private void mcc_MemberInfor_ValueChanged(object sender, System.EventArgs e)
		{
			// refresh and the walk-in button set Value to null, and this return keeps those resets
			// from running the lookup.
			if (mcc_MemberInfor.Value == null)
				return;
			DataRow[] curRows = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + SqlText(mcc_MemberInfor.Value.ToString()) + "'");
			if (curRows.Length < 1)
				return;
			strMemberNumber = curRows[0]["顾客编号"].ToString();
			strMemberName = curRows[0]["顾客姓名"].ToString();
			strMemberSex = curRows[0]["顾客性别"].ToString();
			tb_PointDisp.Text = curRows[0]["积分"].ToString();
			// The previous card is dropped before the new customer's cards are listed, so its
			// discount does not carry over.
			clearCard();
			string strSQL = "SELECT 卡号, 卡级, 余额 FROM ConsumptionCardInfor WHERE 顾客编号 = '" + SqlText(strMemberNumber) + "'";
			mcc_CardNumber.DataSource = dBo.ExecSQLQuery(strSQL);
			// No card is chosen yet, so every existing line is re-priced at 1.
			setDiscount();
		}

		//散客
		private void btn_Walkin_Click(object sender, System.EventArgs e)
		{
			strMemberNumber = "";
			strMemberName = "";
			strMemberSex = "";
			tb_PointDisp.Text = "";
			mcc_MemberInfor.Value = null;
			mcc_CardNumber.DataSource = null;
			clearCard();
			setDiscount();
		}

		//选择消费卡：卡级、余额、折扣及次卡的剩余次数
		private void mcc_CardNumber_ValueChanged(object sender, System.EventArgs e)
		{
			// Cleared first so a number that finds no card leaves the bill priced as a no-card
			// sale.
			clearCard();
			string strSQL = "SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '" + SqlText(ml.GetMultiComboSelectItem("卡号", mcc_CardNumber)) + "'";
			DataTable dt = dBo.ExecSQLQuery(strSQL);
			if (dt.Rows.Count > 0)
			{
				strCardNumber = dt.Rows[0]["卡号"].ToString();
				strCardClass = dt.Rows[0]["卡级"].ToString();
				fLastMoney = SqlNumber(dt.Rows[0]["余额"].ToString());
				fLeftMoney = fLastMoney;
				lb_CardClassDisp.Text = strCardClass;
				tb_CardMoneyLeftDisp.Text = fLastMoney.ToString();
				strSQL = "SELECT * FROM ConsumptionCardClass WHERE 类别名称 = '" + SqlText(strCardClass) + "'";
				dt = dBo.ExecSQLQuery(strSQL);
				if (dt.Rows.Count > 0)
				{
					strCardType = dt.Rows[0]["类型"].ToString();
					// If the class row is missing, the type stays empty and both factors stay at
					// 1.
					fCardDiscount = SqlNumber(dt.Rows[0]["折扣率"].ToString());
					fCardDeduct = SqlNumber(dt.Rows[0]["消费提成系数"].ToString());
				}
				tb_DiscountDisp.Text = fCardDiscount.ToString();
				strSQL = "SELECT 名称, 次数, 折扣率 FROM CardTimes WHERE 卡号 = '" + SqlText(strCardNumber) + "'";
				dtCardTimes = dBo.ExecSQLQuery(strSQL);
				// Only a 储值卡 lets the user type the card amount; for other types discountMoney
				// fills it.
				tb_CardMoney.ReadOnly = strCardType != "储值卡";
			}
			setDiscount();
		}

		/// <summary>
		/// 项目或产品的折扣：次卡内的折扣，卡级中该项目的折扣（CardDiscount），否则卡级折扣率；无卡为1
		/// </summary>
		private double getDiscount(string strName)
		{
			// Order: the card's own CardTimes rate for the name (次卡 only), then a CardDiscount row
			// for class and name, then the class rate. For example, a 次卡 listing the item at 0.9
			// returns 0.9 without querying CardDiscount.
			if (strCardNumber == "")
				return 1;
			if (strCardType == "次卡")
			{
				DataRow[] drTimes = dtCardTimes.Select("名称 ='" + SqlText(strName) + "'");
				if (drTimes.Length > 0)
					return SqlNumber(drTimes[0]["折扣率"].ToString());
			}
			// One database query per call, and setDiscount makes a call for each line.
			string strSQL = "SELECT 折扣率 FROM CardDiscount WHERE 卡级 = '" + SqlText(strCardClass) + "' AND 名称 = '" + SqlText(strName) + "'";
			DataTable dt = dBo.ExecSQLQuery(strSQL);
			if (dt.Rows.Count > 0)
				return SqlNumber(dt.Rows[0]["折扣率"].ToString());
			return fCardDiscount;
		}

		//换顾客或消费卡后重定各项折扣
		private void setDiscount()
		{
			// Each write raises the ColumnChanged handler, which recomputes that line and runs
			// allMoney; the call below covers the case of no lines.
			foreach (DataRow dr in dtItem.Rows)
				dr["项目折扣"] = getDiscount(dr["项目名称"].ToString());
			foreach (DataRow dr in dtProduct.Rows)
				dr["产品折扣"] = getDiscount(dr["产品名称"].ToString());
			allMoney();
		}
		#endregion

		#region 服务项目与产品
		private void btn_AddItem_Click(object sender, System.EventArgs e)
		{
			fmServiceItemSelect fmShow = new fmServiceItemSelect();
			fmShow.eventSendItemInfor += new fmServiceItemSelect.SendItemInfor(SelectItemRow);
			fmShow.ShowDialog(this);
		}

		//增加服务项目
		private void SelectItemRow(System.Data.DataRow drItem)
		{
			if (drItem == null)
				return;
			DataRow drNew = dtItem.NewRow();
			drNew["项目名称"] = drItem["名称"].ToString();
			drNew["项目单价"] = SqlNumber(drItem["单价"].ToString());
			drNew["项目次数"] = 1;
			// Priced with the current card, so lines added before a card is picked are re-priced
			// later by setDiscount.
			drNew["项目折扣"] = getDiscount(drItem["名称"].ToString());
			// Price 200, count 1, discount 0.8 gives 160, rounded to iDigital places.
			drNew["项目金额"] = lineMoney(drNew, "项目单价", "项目次数", "项目折扣");
			drNew["划次"] = "否";
			drNew["其他支付"] = "";
			drNew["其他金额"] = 0;
			foreach (string str in new string[] { "服务师", "助理", "第二助理", "第三助理", "第四助理" })
			{
				drNew[str] = "";
				// Every staff slot starts empty with 点客 '否'; save's prompt looks for an empty 服务师.
				drNew[str + "点客"] = "否";
			}
			dtItem.Rows.Add(drNew);
			// Moving to the new row makes the 服务师 and 助理 buttons apply to it.
			myBindItem.Position = dtItem.Rows.Count - 1;
			allMoney();
		}

		private void btn_AddProduct_Click(object sender, System.EventArgs e)
		{
			fmProductItemSelect fmShow = new fmProductItemSelect(true);
			fmShow.eventSendItemInfor += new fmProductItemSelect.SendItemInfor(SelectProductRow);
			fmShow.ShowDialog(this);
		}

		//增加产品，成本价取该仓库的库存单价
		private void SelectProductRow(System.Data.DataRow drItem)
		{
			if (drItem == null)
				return;
			DataRow drNew = dtProduct.NewRow();
			drNew["产品编号"] = drItem["产品编号"].ToString();
			drNew["产品名称"] = drItem["产品名称"].ToString();
			drNew["产品单价"] = SqlNumber(drItem["销售价"].ToString());
			drNew["产品数量"] = 1;
			drNew["产品折扣"] = getDiscount(drItem["产品名称"].ToString());
			drNew["产品金额"] = lineMoney(drNew, "产品单价", "产品数量", "产品折扣");
			// Cost is the unit price of this product in the default stock; a product absent from
			// that stock gets cost 0.
			string strSQL = "SELECT 单价 FROM StockLeft WHERE 仓库 = '" + SqlText(strStock) + "' AND 产品编号 = '" + SqlText(drItem["产品编号"].ToString()) + "'";
			DataTable dt = dBo.ExecSQLQuery(strSQL);
			drNew["成本价"] = dt.Rows.Count > 0 ? SqlNumber(dt.Rows[0]["单价"].ToString()) : 0;
			drNew["其他支付"] = "";
			drNew["其他金额"] = 0;
			drNew["仓库"] = strStock;
			drNew["销售员1"] = "";
			drNew["销售员2"] = "";
			drNew["销售员3"] = "";
			drNew["销售员4"] = "";
			dtProduct.Rows.Add(drNew);
			myBindProduct.Position = dtProduct.Rows.Count - 1;
			allMoney();
		}

		private void btn_DelItem_Click(object sender, System.EventArgs e)
		{
			if (myBindItem.Position > -1)
			{
				// Delete followed by AcceptChanges removes the row outright, so later loops over
				// Rows never meet a deleted row, whose values cannot be read.
				dtItem.Rows[myBindItem.Position].Delete();
				dtItem.AcceptChanges();
				allMoney();
			}
		}

		private void btn_DelProduct_Click(object sender, System.EventArgs e)
		{
			if (myBindProduct.Position > -1)
			{
				dtProduct.Rows[myBindProduct.Position].Delete();
				dtProduct.AcceptChanges();
				allMoney();
			}
		}

		//改了次数、折扣或其他金额后重算该行金额与总额
		private void dtItem_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			string str = e.Column.ColumnName;
			// 其他金额 is not part of the line amount; it only reaches the totals through allMoney.
			// Writing 项目金额 raises this event again but is not listed, so it stops there.
			if (str == "项目次数" || str == "项目折扣" || str == "其他金额")
			{
				e.Row["项目金额"] = lineMoney(e.Row, "项目单价", "项目次数", "项目折扣");
				allMoney();
			}
		}

		private void dtProduct_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			string str = e.Column.ColumnName;
			if (str == "产品数量" || str == "产品折扣" || str == "其他金额")
			{
				e.Row["产品金额"] = lineMoney(e.Row, "产品单价", "产品数量", "产品折扣");
				allMoney();
			}
		}

		private double lineMoney(DataRow dr, string strPrice, string strCount, string strDiscount)
		{
			// All three go through SqlNumber, so an empty or non-numeric count typed in the grid
			// prices the line at 0.
			return Math.Round(SqlNumber(dr[strPrice].ToString()) * SqlNumber(dr[strCount].ToString()) * SqlNumber(dr[strDiscount].ToString()), iDigital);
		}
		#endregion

		#region 员工
		private void btn_Employee_Click(object sender, System.EventArgs e)
		{
			fmEmployeeSelect fmShow = new fmEmployeeSelect();
			fmShow.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(SelectEmployeeRow);
			fmShow.ShowDialog(this);
		}

		private void btn_Assistant_Click(object sender, System.EventArgs e)
		{
			fmEmployeeSelect fmShow = new fmEmployeeSelect();
			fmShow.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(SelectAssistantRow);
			fmShow.ShowDialog(this);
		}

		private void btn_Seller_Click(object sender, System.EventArgs e)
		{
			fmEmployeeSelect fmShow = new fmEmployeeSelect();
			fmShow.eventSendItemInfor += new fmEmployeeSelect.SendItemInfor(SelectSellerRow);
			fmShow.ShowDialog(this);
		}

		//当前服务项目的服务师
		private void SelectEmployeeRow(System.Data.DataRow drItem)
		{
			// Writes only the 服务师 column of the current line; with no line selected (Position -1)
			// the choice is ignored.
			if (drItem != null && myBindItem.Position > -1)
				dtItem.Rows[myBindItem.Position]["服务师"] = drItem["员工姓名"].ToString();
		}

		//当前服务项目的助理
		private void SelectAssistantRow(System.Data.DataRow drItem)
		{
			if (drItem != null && myBindItem.Position > -1)
				dtItem.Rows[myBindItem.Position]["助理"] = drItem["员工姓名"].ToString();
		}

		//当前产品的销售员
		private void SelectSellerRow(System.Data.DataRow drItem)
		{
			// Only 销售员1 is filled, and DeductCalculate computes product commission for that slot
			// alone.
			if (drItem != null && myBindProduct.Position > -1)
				dtProduct.Rows[myBindProduct.Position]["销售员1"] = drItem["员工姓名"].ToString();
		}
		#endregion

		#region 金额计算
		/// <summary>
		/// 总金额、其他支付，次卡按剩余次数划次
		/// </summary>
		private void allMoney()
		{
			cb.AllMoney = 0;
			fOtherMoney = 0;
			fTimesMoney = 0;
			// Holds the remaining times per name, consumed line by line. With 3 left and two lines
			// of count 2, the first line gets 划次 '是' (1 left) and the second '否'. Other card types
			// leave it empty, so every line gets '否'.
			Hashtable htTimes = new Hashtable();
			if (strCardType == "次卡")
				foreach (DataRow dr in dtCardTimes.Rows)
					htTimes[dr["名称"].ToString()] = SqlNumber(dr["次数"].ToString());
			foreach (DataRow dr in dtItem.Rows)
			{
				double fMoney = SqlNumber(dr["项目金额"].ToString());
				double fCount = SqlNumber(dr["项目次数"].ToString());
				string strName = dr["项目名称"].ToString();
				cb.AllMoney += fMoney;
				fOtherMoney += SqlNumber(dr["其他金额"].ToString());
				// A line is deducted only when the remaining times cover its whole count; it is
				// never split.
				if (htTimes.ContainsKey(strName) && (double)htTimes[strName] >= fCount)
				{
					htTimes[strName] = (double)htTimes[strName] - fCount;
					fTimesMoney += fMoney;
					// dtItem_ColumnChanged ignores 划次, so this write does not re-price.
					dr["划次"] = "是";
				}
				else
					dr["划次"] = "否";
			}
			// Products never use card times; they add only to the total and to other payment.
			foreach (DataRow dr in dtProduct.Rows)
			{
				cb.AllMoney += SqlNumber(dr["产品金额"].ToString());
				fOtherMoney += SqlNumber(dr["其他金额"].ToString());
			}
			cb.AllMoney = Math.Round(cb.AllMoney, iDigital);
			fOtherMoney = Math.Round(fOtherMoney, iDigital);
			tb_AllMoney.Text = cb.AllMoney.ToString();
			tb_OtherMoney.Text = fOtherMoney.ToString();
			discountMoney();
		}

		/// <summary>
		/// 应收金额；储值卡默认全部刷卡，次卡为划次金额
		/// </summary>
		private void discountMoney()
		{
			fExtraMoney = Math.Round(SqlNumber(tb_ExtraMoney.Text), iDigital);
			// Total 500, free 50, other payments 100 gives 350 due.
			cb.RealMoney = Math.Round(cb.AllMoney - fExtraMoney - fOtherMoney, iDigital);
			tb_RealMoney.Text = cb.RealMoney.ToString();
			// A 储值卡 defaults to paying all of the due amount, a 次卡 only the deducted-line amounts,
			// and anything else 0. Setting the text also raises tb_CardMoney_TextChanged.
			if (strCardType == "储值卡")
				tb_CardMoney.Text = cb.RealMoney.ToString();
			else if (strCardType == "次卡")
				tb_CardMoney.Text = Math.Round(fTimesMoney, iDigital).ToString();
			else
				tb_CardMoney.Text = "0";
			changeMoney();
		}

		/// <summary>
		/// 现金 = 应收 - 会员卡 - 银行卡
		/// </summary>
		private void changeMoney()
		{
			cb.CardMoney = Math.Round(SqlNumber(tb_CardMoney.Text), iDigital);
			cb.BankMoney = Math.Round(SqlNumber(tb_BankMoney.Text), iDigital);
			// Cash covers whatever card and bank leave, clamped at 0: due 350, card 300 and bank
			// 100 gives -50, shown as 0.
			cb.CashMoney = Math.Round(cb.RealMoney - cb.CardMoney - cb.BankMoney, iDigital);
			if (cb.CashMoney < 0)
				cb.CashMoney = 0;
			// Writing the box raises tb_CashMoney_TextChanged, which also runs oddMoney.
			tb_CashMoney.Text = cb.CashMoney.ToString();
			oddMoney();
		}

		/// <summary>
		/// 找零，负数为欠款
		/// </summary>
		private void oddMoney()
		{
			// Re-read from the box so a typed cash amount counts: 500 cash against 350 due with
			// nothing else gives 150; the clamped case above gives 50.
			cb.CashMoney = Math.Round(SqlNumber(tb_CashMoney.Text), iDigital);
			cb.OddMoney = Math.Round(cb.CashMoney + cb.CardMoney + cb.BankMoney - cb.RealMoney, iDigital);
			tb_OddMoney.Text = cb.OddMoney.ToString();
			// A negative result means the payments fall short, and the label switches to 欠款.
			if (cb.OddMoney < 0)
				lb_OddMoney.Text = "欠    款：";
			else
				lb_OddMoney.Text = "找    零：";
		}

		private void tb_ExtraMoney_TextChanged(object sender, System.EventArgs e)
		{
			discountMoney();
		}

		private void tb_CardMoney_TextChanged(object sender, System.EventArgs e)
		{
			changeMoney();
		}

		private void tb_BankMoney_TextChanged(object sender, System.EventArgs e)
		{
			changeMoney();
		}

		private void tb_CashMoney_TextChanged(object sender, System.EventArgs e)
		{
			oddMoney();
		}
		#endregion

		#region 单号
		private void lb_BillNumber_Click(object sender, System.EventArgs e)
		{
			// The box is enabled only when iManualReceiptBillNumber is 1.
			lb_BillNumber.Text = "";
		}

		private void lb_BillNumber_Leave(object sender, System.EventArgs e)
		{
			// The typed number is checked against ReceiptBill on leaving the box; btnSave_Click
			// repeats the check before using it.
			string strSQL = "Select 编号 From ReceiptBill Where 编号 ='" + SqlText(lb_BillNumber.Text) + "'";
			if (dBo.ExecSQLQuery(strSQL).Rows.Count > 0)
			{
				MyMessageBox ff = new MyMessageBox("单据编号重复，请重新输入！");
				ff.ShowDialog();
				lb_BillNumber.Focus();
				lb_BillNumber.Text = "";
			}
		}
		#endregion

		#region 结帐
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			// Without authorization, saving stops once ReceiptBill holds more rows than
			// iMaxReceipt.
			if (!csBasicConfig.isAuthor && ml.getDataCount("ReceiptBill") > csBasicConfig.iMaxReceipt)
			{
				ml.ShowTaskbarNotifier();
				return;
			}
			// Fixed once here because the bill, every commission row and the printout all use it.
			strDate = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
			string strSQL = null;
			ArrayList alItem = new ArrayList();

			if (dtItem.Rows.Count + dtProduct.Rows.Count == 0)
			{
				MyMessageBox ff = new MyMessageBox("请选择服务项目或产品！");
				ff.ShowDialog();
				return;
			}

			//手动输入单据号
			if (ml.iManualReceiptBillNumber == 1)
			{
				strSQL = "Select 编号 From ReceiptBill Where 编号 ='" + SqlText(lb_BillNumber.Text) + "'";
				if (dBo.ExecSQLQuery(strSQL).Rows.Count > 0)
				{
					MyMessageBox ff = new MyMessageBox("单据编号重复，请重新输入！");
					ff.ShowDialog();
					lb_BillNumber.Focus();
					lb_BillNumber.Text = "";
					return;
				}
				// Typed numbers are used as entered; otherwise GetBillNumber is called again, and
				// UpdateBillNumber follows only a successful transaction.
				strBillNumber = lb_BillNumber.Text;
			}
			else
				strBillNumber = ml.GetBillNumber("收银单");

			//储值卡余额
			if (strCardType == "储值卡")
			{
				// The balance is re-read so the check uses the stored value, not the one loaded
				// when the card was picked.
				strSQL = "Select 余额 From ConsumptionCardInfor Where 卡号='" + SqlText(strCardNumber) + "'";
				DataTable dtSQL = dBo.ExecSQLQuery(strSQL);
				if (dtSQL != null && dtSQL.Rows.Count > 0)
					fLastMoney = SqlNumber(dtSQL.Rows[0]["余额"].ToString());
				// A balance of 300 against a card amount of 350 stops the save; against a balance
				// of 400 the new balance is 50.
				if (cb.CardMoney > fLastMoney)
				{
					MyMessageBox ff = new MyMessageBox("卡内余额不足！", "卡内余额：" + fLastMoney);
					ff.ShowDialog();
					tb_CardMoney.Focus();
					return;
				}
				fLeftMoney = Math.Round(fLastMoney - cb.CardMoney, 2);
			}

			// Matches lines whose 服务师 is exactly empty; the user may still choose to continue.
			if (dtItem.Select("服务师 = ''").Length > 0)
			{
				MyMessageBox ff = new MyMessageBox("软件提示", "没有选择服务师，是否继续结账？是选确定，否选取消", 1);
				ff.ShowDialog();
				if (ff.result != 1)
					return;
			}

			//找零从现金中扣除，不足为欠款（挂账）
			if (cb.OddMoney < 0)
				cb.ExtraMoney = -cb.OddMoney;
			else
			{
				// Cash 500 with change 150 is recorded as cash 350. A shortfall of 20 is instead
				// recorded as ExtraMoney 20, which the bill stores in 欠款.
				cb.CashMoney = Math.Round(cb.CashMoney - cb.OddMoney, iDigital);
				cb.ExtraMoney = 0;
			}

			//积分：刷卡消费的积分项目和产品，按刷卡积分值计
			cb.IsMember = strMemberNumber != "";
			cb.Point = 0;
			// Sums amounts of lines whose cached item or product has 是否积分 equal to the text
			// 'True'.
			double fPointMoney = 0;
			foreach (DataRow dr in dtItem.Rows)
			{
				DataRow[] drInfor = csBasicConfig.dtItemInfor.Select("名称 ='" + SqlText(dr["项目名称"].ToString()) + "'");
				if (drInfor.Length > 0 && drInfor[0]["是否积分"].ToString() == "True")
					fPointMoney += SqlNumber(dr["项目金额"].ToString());
			}
			foreach (DataRow dr in dtProduct.Rows)
			{
				DataRow[] drInfor = csBasicConfig.dtProductInfor.Select("产品编号 ='" + SqlText(dr["产品编号"].ToString()) + "'");
				if (drInfor.Length > 0 && drInfor[0]["是否积分"].ToString() == "True")
					fPointMoney += SqlNumber(dr["产品金额"].ToString());
			}
			// Needs both a member and a card: 200 eligible at CardPointValue 0.5 gives 100 points,
			// rounded to a whole number.
			if (cb.IsMember && strCardNumber != "")
				cb.Point = (int)Math.Round(fPointMoney * SqlNumber(ml.getBasicSettingValue("CardPointValue")), 0);
			// The displayed balance plus this bill's points; it updates the cache and appears on
			// the printout.
			cb.CurrentPoint = ml.stringToInt(tb_PointDisp.Text) + cb.Point;

			// Adds item counts and product quantities: two items of count 1 and three products of
			// quantity 1 give 5.
			double fCount = 0;
			foreach (DataRow dr in dtItem.Rows)
			{
				fCount += SqlNumber(dr["项目次数"].ToString());
				// Each named staff slot gets the line amount as 业绩, and empty slots stay empty.
				foreach (string str in new string[] { "服务师", "助理", "第二助理", "第三助理", "第四助理" })
					dr[str + "业绩"] = dr[str].ToString() != "" ? dr["项目金额"].ToString() : "";
			}
			foreach (DataRow dr in dtProduct.Rows)
				fCount += SqlNumber(dr["产品数量"].ToString());

			// Statements are only collected in alItem; nothing is written until TransExecute runs
			// them together.
			strSQL = " INSERT INTO ReceiptBill ( 编号, 顾客编号, 顾客姓名, 总数量, 总金额, 应收金额, 免单, 现金, 会员卡, 银行卡, 欠款, 折扣率, 性别, 卡号, 日期, 操作员, 状态, 类型, 备注) VALUES ( '";
			strSQL = strSQL + SqlText(strBillNumber) + "','";
			strSQL = strSQL + SqlText(strMemberNumber) + "','";
			strSQL = strSQL + SqlText(strMemberName) + "',";
			strSQL = strSQL + fCount + ",";
			strSQL = strSQL + cb.AllMoney + ",";
			strSQL = strSQL + cb.RealMoney + ",";
			strSQL = strSQL + fExtraMoney + ",";
			strSQL = strSQL + cb.CashMoney + ",";
			strSQL = strSQL + cb.CardMoney + ",";
			strSQL = strSQL + cb.BankMoney + ",";
			strSQL = strSQL + cb.ExtraMoney + ",";
			strSQL = strSQL + fCardDiscount + ",'";
			strSQL = strSQL + SqlText(strMemberSex) + "','";
			strSQL = strSQL + SqlText(strCardNumber) + "','";
			strSQL = strSQL + strDate + "','";
			strSQL = strSQL + SqlText(csBasicConfig.strUserName) + "',";
			strSQL += "'已结帐',";
			strSQL += "'消费','";
			strSQL = strSQL + SqlText(tb_Memo.Text) + "')";
			alItem.Add(strSQL);

			foreach (DataRow dr in dtItem.Rows)
			{
				strSQL = " INSERT INTO ItemReceiptDetail ( 单据号, 项目名称, 项目次数, 项目单价, 项目折扣, 项目金额, 其他支付, 其他金额, 服务师, 服务师点客, 助理, 助理点客,"
					+ " 第二助理, 第二助理点客, 第三助理, 第三助理点客, 第四助理, 第四助理点客 ) VALUES ( '";
				strSQL = strSQL + SqlText(strBillNumber) + "','";
				strSQL = strSQL + SqlText(dr["项目名称"].ToString()) + "',";
				strSQL = strSQL + SqlNumber(dr["项目次数"].ToString()) + ",";
				strSQL = strSQL + SqlNumber(dr["项目单价"].ToString()) + ",";
				strSQL = strSQL + SqlNumber(dr["项目折扣"].ToString()) + ",";
				strSQL = strSQL + SqlNumber(dr["项目金额"].ToString()) + ",'";
				strSQL = strSQL + SqlText(dr["其他支付"].ToString()) + "',";
				strSQL = strSQL + SqlNumber(dr["其他金额"].ToString());
				foreach (string str in new string[] { "服务师", "助理", "第二助理", "第三助理", "第四助理" })
					strSQL = strSQL + ",'" + SqlText(dr[str].ToString()) + "','" + SqlText(dr[str + "点客"].ToString()) + "'";
				strSQL += ")";
				alItem.Add(strSQL);

				//次卡划次
				if (dr["划次"].ToString() == "是")
				{
					// Times are decremented relative to the stored value, matching the lines
					// allMoney marked.
					strSQL = " UPDATE CardTimes SET 次数 = 次数 - " + SqlNumber(dr["项目次数"].ToString());
					strSQL = strSQL + " WHERE 卡号 = '" + SqlText(strCardNumber) + "' AND 名称 = '" + SqlText(dr["项目名称"].ToString()) + "'";
					alItem.Add(strSQL);
				}
			}

			foreach (DataRow dr in dtProduct.Rows)
			{
				strSQL = " INSERT INTO ProductReceiptDetail ( 单据号, 产品编号, 产品名称, 产品数量, 产品单价, 产品折扣, 产品金额, 成本价, 其他金额, 其他支付, 仓库, 销售员1, 销售员2, 销售员3, 销售员4 ) VALUES ( '";
				strSQL = strSQL + SqlText(strBillNumber) + "','";
				strSQL = strSQL + SqlText(dr["产品编号"].ToString()) + "','";
				strSQL = strSQL + SqlText(dr["产品名称"].ToString()) + "',";
				strSQL = strSQL + SqlNumber(dr["产品数量"].ToString()) + ",";
				strSQL = strSQL + SqlNumber(dr["产品单价"].ToString()) + ",";
				strSQL = strSQL + SqlNumber(dr["产品折扣"].ToString()) + ",";
				strSQL = strSQL + SqlNumber(dr["产品金额"].ToString()) + ",";
				strSQL = strSQL + SqlNumber(dr["成本价"].ToString()) + ",";
				strSQL = strSQL + SqlNumber(dr["其他金额"].ToString()) + ",'";
				strSQL = strSQL + SqlText(dr["其他支付"].ToString()) + "','";
				strSQL = strSQL + SqlText(dr["仓库"].ToString()) + "','";
				strSQL = strSQL + SqlText(dr["销售员1"].ToString()) + "','";
				strSQL = strSQL + SqlText(dr["销售员2"].ToString()) + "','";
				strSQL = strSQL + SqlText(dr["销售员3"].ToString()) + "','";
				strSQL = strSQL + SqlText(dr["销售员4"].ToString()) + "')";
				alItem.Add(strSQL);
			}

			if (strCardType == "储值卡")
			{
				//更改余额
				strSQL = " UPDATE ConsumptionCardInfor SET 余额 =" + fLeftMoney;
				strSQL = strSQL + " WHERE 卡号 = '" + SqlText(strCardNumber) + "'";
				alItem.Add(strSQL);
			}

			if (cb.Point != 0)
			{
				// Points are added to the stored value rather than overwritten.
				strSQL = "UPDATE MemberInfor SET 积分 =积分+" + cb.Point + " WHERE 顾客编号 = '" + SqlText(strMemberNumber) + "'";
				alItem.Add(strSQL);
			}

			// Commission rows join the same list, so they commit or fail together with the bill.
			DeductCalculate(alItem);

			// Only a return of 1 counts as success; otherwise the failure message shows and the
			// form keeps its lines.
			if (dBo.TransExecute(alItem) == 1)
			{
				//更新内存，不用重新读取会员数据库
				if (cb.Point != 0)
				{
					// AcceptChanges keeps the cached point edit from appearing as a pending
					// change.
					DataRow[] curRows = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + SqlText(strMemberNumber) + "'");
					if (curRows.Length > 0)
						curRows[0]["积分"] = cb.CurrentPoint;
					csBasicConfig.dtMemberInfor.AcceptChanges();
				}
				// The in-memory times are reduced the same way as the SQL, so the printout shows
				// what remains.
				foreach (DataRow dr in dtItem.Select("划次 = '是'"))
					foreach (DataRow drTimes in dtCardTimes.Select("名称 ='" + SqlText(dr["项目名称"].ToString()) + "'"))
						drTimes["次数"] = SqlNumber(drTimes["次数"].ToString()) - SqlNumber(dr["项目次数"].ToString());

				if (ml.iManualReceiptBillNumber != 1)
					ml.UpdateBillNumber(strBillNumber, "收银单");

				//销售减库存（按库存金额出库）
				if (ml.iAutoSaleReduceStock == 1 && dtProduct.Rows.Count > 0)
				{
					// Each product leaves stock with value cost × quantity: cost 30, quantity 2
					// gives 60.
					DataTable dtOut = newTable("产品编号,数量,库存金额");
					foreach (DataRow dr in dtProduct.Rows)
						dtOut.Rows.Add(new object[] { dr["产品编号"], dr["产品数量"],
							SqlNumber(dr["成本价"].ToString()) * SqlNumber(dr["产品数量"].ToString()) });
					ml.GetOutStock(dtOut, strStock);
				}

				// Drawer, printing and message all follow the commit, so a failed save does none
				// of them.
				this.openBox();
				// Showing the preview tab makes both picture boxes paint the finished bill.
				uiTab1.SelectedTab = uitp_PrintView;
				if (chb_Print.Checked == true)
					print(printDoc);
				if (chb_PrintEmployee.Checked == true)
					print(printDocEmployee);
				MyMessageBox fff = new MyMessageBox("结帐成功！", "单号是：" + strBillNumber);
				fff.ShowDialog();
				if (ml.getBasicSettingValue("AutoSendReceiptMessage") == "1" && cb.IsMember)
				{
					DataRow[] drMemberNumber = csBasicConfig.dtMemberInfor.Select("顾客编号 ='" + SqlText(strMemberNumber) + "'");
					if (drMemberNumber.Length > 0)
					{
						string strPhone = drMemberNumber[0]["手机号码"].ToString().Trim();
						// A message is offered only for 11-digit numbers starting with 1.
						if (strPhone.Length == 11 && strPhone.Substring(0, 1) == "1")
						{
							fmSendMessage ShowForm = new fmSendMessage(strPhone, strMemberNumber, strMemberName,
								strCardNumber, strCardClass, cb.CardMoney, 0, fLeftMoney, "消费");
							ShowForm.ShowDialog();
						}
					}
				}
				this.Close();
			}
			else
			{
				MyMessageBox ff = new MyMessageBox("结帐失败！", "请关闭重新结帐！");
				ff.ShowDialog();
			}
		}

		private void openBox()    //执行开钱箱动作
		{
			// The port is obtained, used and closed within this one call.
			fileAPI fa = new fileAPI();
			IntPtr pt = fa.getPort();
			fa.openMoneyBox(pt);
			fa.closePort(pt);
		}

		/// <summary>
		/// 按提成规则（DeductRule）计算服务师、助理和销售员的提成，加入结帐的语句组
		/// </summary>
		private void DeductCalculate(ArrayList alItem)
		{
			Vallalia.Common.DeductRules rules = new Vallalia.Common.DeductRules();
			// Rule "0" is passed when the cached rule table has no rule of that category;
			// otherwise the first match is used.
			string strServiceRule = "0";
			string strProductRule = "0";
			if (csBasicConfig.dtDeductRule != null && csBasicConfig.dtDeductRule.Select("规则类别 ='服务'").Length > 0)
				strServiceRule = csBasicConfig.dtDeductRule.Select("规则类别 ='服务'")[0]["规则编号"].ToString();
			if (csBasicConfig.dtDeductRule != null && csBasicConfig.dtDeductRule.Select("规则类别 ='产品'").Length > 0)
				strProductRule = csBasicConfig.dtDeductRule.Select("规则类别 ='产品'")[0]["规则编号"].ToString();

			foreach (DataRow dr in dtItem.Rows)
			{
				DataRow[] drInfor = csBasicConfig.dtItemInfor.Select("名称 ='" + SqlText(dr["项目名称"].ToString()) + "'");
				double fMoney = SqlNumber(dr["项目金额"].ToString());
				double fCount = SqlNumber(dr["项目次数"].ToString());
				// Only 服务师 and 助理 earn service commission; the slot name builds the item fields,
				// e.g. 服务师提成 and 服务师点客.
				foreach (string str in new string[] { "服务师", "助理" })
				{
					string strEmployee = dr[str].ToString();
					if (strEmployee == "")
						continue;
					double fRate = 0, fNameDeduct = 0;
					if (drInfor.Length > 0)
					{
						fRate = SqlNumber(drInfor[0][str + "提成"].ToString());
						fNameDeduct = SqlNumber(drInfor[0][str + "点客"].ToString());
					}
					double fDeductRatio = employeeRatio(strEmployee);
					string strName = dr[str + "点客"].ToString();
					// The card class's factor fCardDeduct applies to every line of the bill.
					double fDeduct = rules.GetServiceDeduct(strServiceRule, fMoney, fCount, fRate, fDeductRatio, fCardDeduct, fNameDeduct, strName);
					alItem.Add(deductSql(strEmployee, "服务", dr["项目名称"].ToString(), fMoney, fRate, fDeductRatio, fNameDeduct, strName, fCount, fDeduct, str));
				}
			}

			foreach (DataRow dr in dtProduct.Rows)
			{
				string strEmployee = dr["销售员1"].ToString();
				// Products without 销售员1 produce no commission row.
				if (strEmployee == "")
					continue;
				DataRow[] drInfor = csBasicConfig.dtProductInfor.Select("产品编号 ='" + SqlText(dr["产品编号"].ToString()) + "'");
				double fRate = 0, fNameDeduct = 0;
				if (drInfor.Length > 0)
				{
					fRate = SqlNumber(drInfor[0]["销售提成1"].ToString());
					fNameDeduct = SqlNumber(drInfor[0]["点客提成"].ToString());
				}
				double fMoney = SqlNumber(dr["产品金额"].ToString());
				double fCount = SqlNumber(dr["产品数量"].ToString());
				double fDeductRatio = employeeRatio(strEmployee);
				double fDeduct = rules.GetProductDeduct(strProductRule, fMoney, fCount, fRate, fDeductRatio, fCardDeduct);
				// Product rows always record 是否点客 '否' while storing the product's 点客提成.
				alItem.Add(deductSql(strEmployee, "产品", dr["产品名称"].ToString(), fMoney, fRate, fDeductRatio, fNameDeduct, "否", fCount, fDeduct, "销售员1"));
			}
		}

		//员工的提成系数，没有该员工时为1
		private double employeeRatio(string strEmployee)
		{
			// Looked up by name in the cached employee table; an unknown name gets factor 1.
			DataRow[] drEmployeeDeduct = csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='" + SqlText(strEmployee) + "'");
			if (drEmployeeDeduct.Length > 0)
				return SqlNumber(drEmployeeDeduct[0]["提成系数"].ToString());
			return 1;
		}

		private string deductSql(string strEmployee, string strClass, string strName, double fMoney, double fRate, double fDeductRatio,
			double fNameDeduct, string strNameFlag, double fCount, double fDeduct, string strMemo)
		{
			// All rows of one bill share its number as 编号, and strMemo records the earning slot,
			// so a line with both 服务师 and 助理 yields two rows.
			string strSQL = " INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
			strSQL = strSQL + SqlText(strBillNumber) + "','";
			strSQL = strSQL + SqlText(strEmployee) + "','";
			strSQL = strSQL + strClass + "','";
			strSQL = strSQL + SqlText(strName) + "',";
			strSQL = strSQL + fMoney + ",";
			strSQL = strSQL + fRate + ",";
			strSQL = strSQL + fDeductRatio + ",";
			strSQL = strSQL + fNameDeduct + ",'";
			strSQL = strSQL + SqlText(strNameFlag) + "',";
			strSQL = strSQL + fCardDeduct + ",";
			strSQL = strSQL + fCount + ",";
			strSQL = strSQL + fDeduct + ", '";
			strSQL = strSQL + strDate + "', '";
			strSQL = strSQL + strMemo + "')";
			return strSQL;
		}
		#endregion

		#region 打印
		//按打印份数打印，没有打印机时提示
		private void print(PrintDocument pd)
		{
			// Prints iPrintTimes copies; the first failure shows one message and skips the
			// remaining copies.
			for (int i = 0; i < csBasicConfig.iPrintTimes; i++)
			{
				try
				{
					pd.Print();
				}
				catch (Exception ee)
				{
					MyMessageBox ff = new MyMessageBox("打印失败，请检查打印机设置！");
					ff.ShowDialog();
					cwl.ExceptionProcess(ee, "打印失败！");
					return;
				}
			}
		}

		private Vallalia.PrintBill.ReceiptBillPrint newBillPrint()
		{
			// Built fresh for every page and paint from the current fields, so preview and print
			// reflect the latest totals.
			Vallalia.PrintBill.ReceiptBillPrint BillPrint = new Vallalia.PrintBill.ReceiptBillPrint();
			// Loaded relative to the working directory, and only if the file exists.
			if (System.IO.File.Exists("pic/code.jpg"))
				BillPrint.ImgCode = Image.FromFile("pic/code.jpg");
			BillPrint.CompanyName = ml.GetCompanyName();
			BillPrint.PrintMaxNameLength = ml.iPrintMaxNameLength;
			BillPrint.BillNumber = strBillNumber;
			BillPrint.Date = strDate;
			// True when a card was used, unlike cb.IsMember, which needs only a customer.
			BillPrint.IsMember = strCardNumber != "";
			BillPrint.MemberName = strMemberName;
			BillPrint.ServiceTable = dtItem;
			BillPrint.ProductTable = dtProduct;
			BillPrint.AllMoney = cb.AllMoney;
			BillPrint.RealMoney = cb.RealMoney;
			BillPrint.ExtraMoney = fExtraMoney;
			BillPrint.CardMoney = cb.CardMoney;
			BillPrint.BankMoney = cb.BankMoney;
			BillPrint.CashMoney = cb.CashMoney;
			BillPrint.OddMoney = cb.OddMoney;
			BillPrint.CardLeftMoney = fLeftMoney;
			BillPrint.PreLeftMoney = fLastMoney;
			BillPrint.CardPoint = cb.CurrentPoint;
			BillPrint.CardNumber = strCardNumber;
			BillPrint.CardType = strCardType;
			BillPrint.CardTimes = dtCardTimes;
			BillPrint.Operator = csBasicConfig.strUserName;
			BillPrint.TelNumber = ml.GetTelNumber();
			BillPrint.Address = ml.GetAddress();
			BillPrint.Memo = tb_Memo.Text;
			BillPrint.ServiceLogo = ml.GetServiceLogo();
			BillPrint.ReceiptEmployeeName = ml.strReceiptEmployeeName;
			return BillPrint;
		}

		private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			newBillPrint().printContent(e.Graphics);
		}

		private void printDocEmployee_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e)
		{
			newBillPrint().printContentEmployee(e.Graphics);
		}

		private void pictureBox2_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			// Paints the same content as printDoc onto the 260×900 preview box.
			newBillPrint().printContent(e.Graphics);
		}

		//员工对账单
		private void pictureBox3_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			newBillPrint().printContentEmployee(e.Graphics);
		}
		#endregion
	}
}
