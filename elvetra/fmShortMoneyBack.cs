/*
 * Records a customer's repayment against a receipt that still has debt on it. dataRefresh loads
 * three things into grids, using an optional date range and customer number as filters: receipts
 * with debt above zero, their item and product detail rows linked by relations, and the history of
 * past repayments. Clicking a receipt row in gridEX1 copies its bill number, customer and debt
 * into fields and text boxes. btn_Save_Click reads those values, writes the repayment, lowers the
 * old debt and creates a new receipt. It then records staff commission rows, opens the cash
 * drawer, prints and refreshes. A refresh sets strBillNumber back to null, so a row must be
 * clicked again after every refresh before a save is accepted.
 */
namespace elvetra {
  using System;
  using System.Drawing;
  using System.Collections;
  using System.ComponentModel;
  using System.Windows.Forms;
  using System.Drawing.Printing;
  using System.Data;
  public class fmShortMoneyBack : fmBaseForm {
    /// <summary>
    /// Number of receipt rows loaded by the last dataRefresh.
    /// </summary>
    private int iCount;
    /// <summary>
    /// Rebuilt on every refresh. It holds the ReceiptBill, ItemReceiptDetail and
    /// ProductReceiptDetail tables and their two relations, and gridEX1_MouseUp reads the selected
    /// row from it by index.
    /// </summary>
    private System.Data.DataSet tmpDataSet;
    /// <summary>
    /// Position manager for the ReceiptBill binding; its Position is the index of the current
    /// receipt row, or -1 when there are none.
    /// </summary>
    private System.Windows.Forms.BindingManagerBase myBind;
    /// <summary>
    /// 编号 of the clicked receipt; null means no receipt is selected, and save refuses to run.
    /// </summary>
    private string strBillNumber;
    /// <summary>
    /// "R" followed by the save time down to ten-thousandths of a second; the same value keys the
    /// repayment record, the new receipt, the commission rows and the printed bill.
    /// </summary>
    private string strNewBillNumber;
    /// <summary>
    /// Customer filter for every query and the customer written on save. Null means no filter; an
    /// empty string still filters and matches only empty customer numbers.
    /// </summary>
    private string strMemberNumber;
    private string strMemberName;
    private string strMemberSex;
    /// <summary>
    /// Save time in yyyy-MM-dd HH:mm:ss format, written to both inserted records and printed on the
    /// slips.
    /// </summary>
    private string strDate;
    private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
    private System.Windows.Forms.Label label1;
    private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
    protected Janus.Windows.EditControls.UIButton btnSave;
    protected Janus.Windows.EditControls.UIButton btnExit;
    private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
    private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
    private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
    private System.Windows.Forms.Label label10;
    private System.Windows.Forms.Label label3;
    private System.Windows.Forms.Label label12;
    private Janus.Windows.EditControls.UIButton btn_Find;
    private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
    private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
    private Janus.Windows.EditControls.UICheckBox chb_Date;
    private System.Windows.Forms.Label label2;
    private Janus.Windows.GridEX.GridEX gridEX2;
    private Dataset1 dataset11;
    private Janus.Windows.UI.Tab.UITabPage tp_Short;
    private Janus.Windows.UI.Tab.UITabPage tp_Back;
    private Janus.Windows.UI.Tab.UITab tbc_ShortBack;
    private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ShortMoney;
    private Janus.Windows.GridEX.EditControls.NumericEditBox tb_BackMoney;
    private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
    private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
    private System.Windows.Forms.Label label4;
    private Dataset1 dataset12;
    private System.Drawing.Printing.PrintDocument printDoc;
    private Janus.Windows.EditControls.UICheckBox chb_Print;
    private System.Windows.Forms.Label label5;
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
    private System.Windows.Forms.Label label9;
    private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Left;
    private System.Windows.Forms.Label label6;
    private System.Drawing.Printing.PrintDocument printDocEmployee;
    private Janus.Windows.EditControls.UICheckBox chb_PrintEmployee;
    private System.Windows.Forms.Label label7;
    private System.Windows.Forms.Label label8;
    private Janus.Windows.GridEX.EditControls.NumericEditBox tb_CashMoney;
    private Janus.Windows.GridEX.EditControls.NumericEditBox tb_BankMoney;
    private Janus.Windows.GridEX.GridEX gridEX1;
    private System.Windows.Forms.PrintPreviewDialog printPrvDlg;
    private System.Windows.Forms.Label label11;
    private Janus.Windows.GridEX.EditControls.NumericEditBox tb_ExtraMoney;
    /// <summary>
    /// Records print exceptions together with a message.
    /// </summary>
    private csWriteLog cwl=new csWriteLog();
    private DataTable myDataTable=new DataTable();
    /// <summary>
    /// Runs every SQL statement this form builds.
    /// </summary>
    private csDataBaseOperator dBo=new csDataBaseOperator();
    private csMakeLog ml=new csMakeLog();
    private System.ComponentModel.Container components=null;
    /// <summary>
    /// Loads the grids at once, using the designer's date values; the Load handler loads them again
    /// with real dates.
    /// </summary>
    public fmShortMoneyBack() {
      InitializeComponent();
      dataRefresh();
    }
    /// <summary>
    /// Sets the customer filter before the first load, so even the first query is limited to that
    /// customer.
    /// </summary>
    public fmShortMoneyBack(string strNumber) {
      InitializeComponent();
      strMemberNumber=strNumber;
      dataRefresh();
    }
    /// <summary>
    /// Disposes designer components, then lets the base form finish.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if(disposing) {
        if(components!=null) 
          components.Dispose();
      }
      base.Dispose(disposing);
    }
    /// <summary>
    /// Designer layout; it also wires gridEX1 MouseUp, the text-changed handlers of tb_BackMoney
    /// and mcc_Employee1, and both PrintPage handlers used below.
    /// </summary>
    private void InitializeComponent() {
      System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmShortMoneyBack));
      Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout gridEX2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout mcc_Employee4_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout mcc_Employee3_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout mcc_Employee2_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      Janus.Windows.GridEX.GridEXLayout mcc_Employee1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
      this.label10 = new System.Windows.Forms.Label();
      this.label3 = new System.Windows.Forms.Label();
      this.label12 = new System.Windows.Forms.Label();
      this.btn_Find = new Janus.Windows.EditControls.UIButton();
      this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
      this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
      this.chb_Date = new Janus.Windows.EditControls.UICheckBox();
      this.label2 = new System.Windows.Forms.Label();
      this.tbc_ShortBack = new Janus.Windows.UI.Tab.UITab();
      this.tp_Short = new Janus.Windows.UI.Tab.UITabPage();
      this.gridEX1 = new Janus.Windows.GridEX.GridEX();
      this.tp_Back = new Janus.Windows.UI.Tab.UITabPage();
      this.gridEX2 = new Janus.Windows.GridEX.GridEX();
      this.dataset11 = new Dataset1();
      this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
      this.tb_BackMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
      this.tb_ShortMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
      this.label1 = new System.Windows.Forms.Label();
      this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
      this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
      this.chb_PrintEmployee = new Janus.Windows.EditControls.UICheckBox();
      this.chb_Print = new Janus.Windows.EditControls.UICheckBox();
      this.btnSave = new Janus.Windows.EditControls.UIButton();
      this.btnExit = new Janus.Windows.EditControls.UIButton();
      this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
      this.tb_BankMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
      this.label8 = new System.Windows.Forms.Label();
      this.tb_CashMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
      this.label7 = new System.Windows.Forms.Label();
      this.tb_Left = new Janus.Windows.GridEX.EditControls.NumericEditBox();
      this.label6 = new System.Windows.Forms.Label();
      this.label5 = new System.Windows.Forms.Label();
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
      this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
      this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
      this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
      this.label4 = new System.Windows.Forms.Label();
      this.dataset12 = new Dataset1();
      this.printDoc = new System.Drawing.Printing.PrintDocument();
      this.printDocEmployee = new System.Drawing.Printing.PrintDocument();
      this.printPrvDlg = new System.Windows.Forms.PrintPreviewDialog();
      this.tb_ExtraMoney = new Janus.Windows.GridEX.EditControls.NumericEditBox();
      this.label11 = new System.Windows.Forms.Label();
      ((System.ComponentModel.ISupportInitialize)(this.tbc_ShortBack)).BeginInit();
      this.tbc_ShortBack.SuspendLayout();
      this.tp_Short.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
      this.tp_Back.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
      this.uiGroupBox1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
      this.uiGroupBox2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
      this.uiGroupBox3.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
      this.uiGroupBox4.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this.dataset12)).BeginInit();
      this.SuspendLayout();
      // 
      // label10
      // 
      this.label10.AutoSize = true;
      this.label10.BackColor = System.Drawing.Color.Transparent;
      this.label10.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label10.Location = new System.Drawing.Point(176, 10);
      this.label10.Name = "label10";
      this.label10.Size = new System.Drawing.Size(54, 17);
      this.label10.TabIndex = 212;
      this.label10.Text = "还款额：";
      // 
      // label3
      // 
      this.label3.AutoSize = true;
      this.label3.BackColor = System.Drawing.Color.Transparent;
      this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label3.Location = new System.Drawing.Point(30, 10);
      this.label3.Name = "label3";
      this.label3.Size = new System.Drawing.Size(48, 17);
      this.label3.TabIndex = 221;
      this.label3.Text = "欠 款：";
      // 
      // label12
      // 
      this.label12.AutoSize = true;
      this.label12.BackColor = System.Drawing.Color.Transparent;
      this.label12.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label12.Location = new System.Drawing.Point(448, 42);
      this.label12.Name = "label12";
      this.label12.Size = new System.Drawing.Size(48, 17);
      this.label12.TabIndex = 381;
      this.label12.Text = "备 注：";
      // 
      // btn_Find
      // 
      this.btn_Find.BackColor = System.Drawing.Color.Transparent;
      this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
      this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
      this.btn_Find.Location = new System.Drawing.Point(728, 16);
      this.btn_Find.Name = "btn_Find";
      this.btn_Find.ShowFocusRectangle = false;
      this.btn_Find.Size = new System.Drawing.Size(88, 24);
      this.btn_Find.TabIndex = 4;
      this.btn_Find.Text = "查 询(&F)";
      this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
      // 
      // dt_To
      // 
      this.dt_To.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
      // 
      // dt_To.DropDownCalendar
      // 
      this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
      this.dt_To.DropDownCalendar.Name = "";
      this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
      this.dt_To.DropDownCalendar.TabIndex = 0;
      this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
      this.dt_To.Location = new System.Drawing.Point(608, 16);
      this.dt_To.Name = "dt_To";
      this.dt_To.Size = new System.Drawing.Size(112, 21);
      this.dt_To.TabIndex = 3;
      this.dt_To.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
      this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
      // 
      // dt_From
      // 
      this.dt_From.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
      // 
      // dt_From.DropDownCalendar
      // 
      this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
      this.dt_From.DropDownCalendar.Name = "";
      this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
      this.dt_From.DropDownCalendar.TabIndex = 0;
      this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
      this.dt_From.Location = new System.Drawing.Point(464, 16);
      this.dt_From.Name = "dt_From";
      this.dt_From.Size = new System.Drawing.Size(112, 21);
      this.dt_From.TabIndex = 2;
      this.dt_From.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
      this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
      // 
      // chb_Date
      // 
      this.chb_Date.Checked = true;
      this.chb_Date.CheckState = System.Windows.Forms.CheckState.Checked;
      this.chb_Date.Location = new System.Drawing.Point(392, 16);
      this.chb_Date.Name = "chb_Date";
      this.chb_Date.Size = new System.Drawing.Size(80, 23);
      this.chb_Date.TabIndex = 1;
      this.chb_Date.Text = "日期从：";
      this.chb_Date.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // label2
      // 
      this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label2.Location = new System.Drawing.Point(568, 16);
      this.label2.Name = "label2";
      this.label2.Size = new System.Drawing.Size(56, 24);
      this.label2.TabIndex = 410;
      this.label2.Text = "到：";
      this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // tbc_ShortBack
      // 
      this.tbc_ShortBack.BackColor = System.Drawing.Color.Transparent;
      this.tbc_ShortBack.Controls.Add(this.tp_Short);
      this.tbc_ShortBack.Controls.Add(this.tp_Back);
      this.tbc_ShortBack.Dock = System.Windows.Forms.DockStyle.Fill;
      this.tbc_ShortBack.Location = new System.Drawing.Point(0, 0);
      this.tbc_ShortBack.Name = "tbc_ShortBack";
      this.tbc_ShortBack.PanelFormatStyle.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tbc_ShortBack.SelectedIndex = 0;
      this.tbc_ShortBack.Size = new System.Drawing.Size(826, 437);
      this.tbc_ShortBack.TabIndex = 415;
      this.tbc_ShortBack.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tp_Short,
            this.tp_Back});
      this.tbc_ShortBack.TabStripFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
      this.tbc_ShortBack.TabStripFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(254)), ((System.Byte)(205)), ((System.Byte)(180)));
      this.tbc_ShortBack.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
      // 
      // tp_Short
      // 
      this.tp_Short.Controls.Add(this.gridEX1);
      this.tp_Short.Location = new System.Drawing.Point(1, 23);
      this.tp_Short.Name = "tp_Short";
      this.tp_Short.Size = new System.Drawing.Size(824, 413);
      this.tp_Short.TabIndex = 0;
      this.tp_Short.Text = "欠款信息";
      // 
      // gridEX1
      // 
      this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
        "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
      gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ReceiptBill</Caption><ChildTables Collection=\"true\"><Table0 ID=\"Table2\"><Columns Collection=\"true\"><Column0 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>0</Position><Width>220</Width></Column0><Column1 ID=\"项目单价\"><Caption>单价</Caption><DataMember>项目单价</DataMember><Key>项目单价</Key><Position>1</Position><Width>49</Width></Column1><Column2 ID=\"项目次数\"><Caption>次数</Caption><DataMember>项目次数</DataMember><Key>项目次数</Key><Position>2</Position><Width>35</Width></Column2><Column3 ID=\"项目折扣\"><Caption>折扣</Caption><DataMember>项目折扣</DataMember><Key>项目折扣</Key><Position>3</Position><Width>43</Width></Column3><Column4 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>4</Position><Width>58</Width></Column4><Column5 ID=\"其他金额\"><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>5</Position><Width>59</Width></Column5><Column6 ID=\"项目金额\"><Caption>金额</Caption><DataMember>项目金额</DataMember><Key>项目金额</Key><Position>6</Position><Width>57</Width></Column6><Column7 ID=\"服务师\"><Caption>服务师</Caption><DataMember>服务师</DataMember><Key>服务师</Key><Position>7</Position><Width>52</Width></Column7><Column8 ID=\"服务师点客\"><Caption>点</Caption><DataMember>服务师点客</DataMember><Key>服务师点客</Key><Position>8</Position><Width>23</Width></Column8><Column9 ID=\"助理\"><Caption>助理</Caption><DataMember>助理</DataMember><Key>助理</Key><Position>9</Position><Width>44</Width></Column9><Column10 ID=\"助理点客\"><Caption>点</Caption><DataMember>助理点客</DataMember><Key>助理点客</Key><Position>10</Position><Width>24</Width></Column10><Column11 ID=\"第二助理\"><Caption>二助</Caption><DataMember>第二助理</DataMember><Key>第二助理</Key><Position>11</Position><Width>42</Width></Column11><Column12 ID=\"第二助理点客\"><Caption>点</Caption><DataMember>第二助理点客</DataMember><Key>第二助理点客</Key><Position>12</Position><Width>24</Width></Column12><Column13 ID=\"第三助理\"><Caption>三助</Caption><DataMember>第三助理</DataMember><Key>第三助理</Key><Position>13</Position><Width>37</Width></Column13><Column14 ID=\"第三助理点客\"><Caption>点</Caption><DataMember>第三助理点客</DataMember><Key>第三助理点客</Key><Position>14</Position><Width>24</Width></Column14><Column15 ID=\"第四助理\"><Caption>四助</Caption><DataMember>第四助理</DataMember><Key>第四助理</Key><Position>15</Position><Width>38</Width></Column15><Column16 ID=\"第四助理点客\"><Caption>点</Caption><DataMember>第四助理点客</DataMember><Key>第四助理点客</Key><Position>16</Position><Width>26</Width></Column16></Columns><DataMember>ItemDetail</DataMember><GroupCondition ID=\"\" /><Key>Table2</Key><TotalRow>False</TotalRow></Table0><Table1 ID=\"Table1\"><Columns Collection=\"true\"><Column0 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>0</Position><Width>221</Width></Column0><Column1 ID=\"产品单价\"><Caption>单价</Caption><DataMember>产品单价</DataMember><Key>产品单价</Key><Position>1</Position><Width>50</Width></Column1><Column2 ID=\"产品数量\"><Caption>数量</Caption><DataMember>产品数量</DataMember><Key>产品数量</Key><Position>2</Position><Width>35</Width></Column2><Column3 ID=\"产品金额\"><Caption>金额</Caption><DataMember>产品金额</DataMember><Key>产品金额</Key><Position>3</Position><Width>56</Width></Column3><Column4 ID=\"产品折扣\"><Caption>折扣</Caption><DataMember>产品折扣</DataMember><Key>产品折扣</Key><Position>4</Position><Width>44</Width></Column4><Column5 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>5</Position><Width>59</Width></Column5><Column6 ID=\"其他金额\"><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>6</Position><Width>62</Width></Column6><Column7 ID=\"销售员1\"><Caption>销售员1</Caption><DataMember>销售员1</DataMember><Key>销售员1</Key><Position>7</Position><Width>55</Width></Column7><Column8 ID=\"销售员2\"><Caption>销售员2</Caption><DataMember>销售员2</DataMember><Key>销售员2</Key><Position>8</Position><Width>53</Width></Column8><Column9 ID=\"销售员3\"><Caption>销售员3</Caption><DataMember>销售员3</DataMember><Key>销售员3</Key><Position>9</Position><Width>56</Width></Column9><Column10 ID=\"销售员4\"><Caption>销售员4</Caption><DataMember>销售员4</DataMember><Key>销售员4</Key><Position>10</Position><Width>54</Width></Column10><Column11 ID=\"仓库\"><Caption>仓库</Caption><DataMember>仓库</DataMember><Key>仓库</Key><Position>11</Position></Column11></Columns><DataMember>ProductDetail</DataMember><GroupCondition ID=\"\" /><Key>Table1</Key><TotalRow>False</TotalRow></Table1></ChildTables><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>131</Width></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>1</Position><Width>60</Width></Column1><Column2 ID=\"总金额\"><Caption>总金额</Caption><DataMember>总金额</DataMember><Key>总金额</Key><Position>2</Position><Width>48</Width><TotalFormatString>f</TotalFormatString></Column2><Column3 ID=\"总数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数</Caption><DataMember>总数量</DataMember><Key>总数量</Key><Position>3</Position><Width>22</Width><TotalFormatString>f</TotalFormatString></Column3><Column4 ID=\"折扣率\"><Caption>折扣率</Caption><DataMember>折扣率</DataMember><Key>折扣率</Key><Position>4</Position><Visible>False</Visible><Width>49</Width></Column4><Column5 ID=\"免单\"><AggregateFunction>Sum</AggregateFunction><Caption>免单</Caption><DataMember>免单</DataMember><Key>免单</Key><Position>5</Position><Width>37</Width><TotalFormatString>f</TotalFormatString></Column5><Column6 ID=\"应收金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>应收金额</DataMember><Key>应收金额</Key><Position>6</Position><Width>39</Width><TotalFormatString>f</TotalFormatString></Column6><Column7 ID=\"现金\"><AggregateFunction>Sum</AggregateFunction><Caption>现金</Caption><DataMember>现金</DataMember><Key>现金</Key><Position>7</Position><Width>39</Width><TotalFormatString>f</TotalFormatString></Column7><Column8 ID=\"会员卡\"><AggregateFunction>Sum</AggregateFunction><Caption>会员卡</Caption><DataMember>会员卡</DataMember><Key>会员卡</Key><Position>8</Position><Width>48</Width><TotalFormatString>f</TotalFormatString></Column8><Column9 ID=\"银行卡\"><AggregateFunction>Sum</AggregateFunction><Caption>银行卡</Caption><DataMember>银行卡</DataMember><Key>银行卡</Key><Position>9</Position><Width>46</Width><TotalFormatString>f</TotalFormatString></Column9><Column10 ID=\"欠款\"><AggregateFunction>Sum</AggregateFunction><Caption>欠款</Caption><DataMember>欠款</DataMember><Key>欠款</Key><Position>10</Position><Width>36</Width><TotalFormatString>f</TotalFormatString></Column10><Column11 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>f</FormatString><Key>日期</Key><Position>11</Position><Width>106</Width></Column11><Column12 ID=\"卡号\"><Caption>卡号</Caption><DataMember>卡号</DataMember><Key>卡号</Key><Position>12</Position><Width>84</Width></Column12><Column13 ID=\"状态\"><Caption>状态</Caption><DataMember>状态</DataMember><Key>状态</Key><Position>13</Position><Width>51</Width></Column13><Column14 ID=\"操作员\"><Caption>操作员</Caption><DataMember>操作员</DataMember><Key>操作员</Key><Position>14</Position><Width>48</Width></Column14><Column15 ID=\"性别\"><Caption>性别</Caption><DataMember>性别</DataMember><Key>性别</Key><Position>15</Position><Width>36</Width></Column15><Column16 ID=\"类型\"><Caption>类型</Caption><DataMember>类型</DataMember><Key>类型</Key><Position>16</Position><Width>43</Width></Column16><Column17 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>17</Position></Column17><Column18 ID=\"顾客编号\"><Caption>顾客编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>18</Position><Width>61</Width></Column18></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>11</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
      this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
      this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
      this.gridEX1.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedOnly;
      this.gridEX1.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(212)), ((System.Byte)(232)), ((System.Byte)(215)));
      this.gridEX1.HeaderFormatStyle.ForeColor = System.Drawing.SystemColors.ControlText;
      this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this.gridEX1.Hierarchical = true;
      this.gridEX1.Location = new System.Drawing.Point(0, 0);
      this.gridEX1.Name = "gridEX1";
      this.gridEX1.Size = new System.Drawing.Size(824, 413);
      this.gridEX1.TabIndex = 382;
      this.gridEX1.TabStop = false;
      this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
      this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
      // 
      // tp_Back
      // 
      this.tp_Back.Controls.Add(this.gridEX2);
      this.tp_Back.Location = new System.Drawing.Point(1, 23);
      this.tp_Back.Name = "tp_Back";
      this.tp_Back.Size = new System.Drawing.Size(824, 413);
      this.tp_Back.TabIndex = 1;
      this.tp_Back.Text = "还款信息";
      this.tp_Back.Visible = false;
      // 
      // gridEX2
      // 
      this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
      this.gridEX2.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
        "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
      this.gridEX2.DataSource = this.dataset11.ShortMoneyTable;
      gridEX2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ShortMoneyTable</Caption><Columns Collection=\"true\"><Column0 ID=\"编号\"><AggregateFunction>Count</AggregateFunction><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>41</Width></Column0><Column1 ID=\"业务单号\"><Caption>业务单号</Caption><DataMember>业务单号</DataMember><Key>业务单号</Key><Position>1</Position><Width>110</Width></Column1><Column2 ID=\"新业务单号\"><Caption>新业务单号</Caption><DataMember>新业务单号</DataMember><Key>新业务单号</Key><Position>2</Position></Column2><Column3 ID=\"顾客编号\"><Caption>顾客编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>3</Position><Width>62</Width></Column3><Column4 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>4</Position><Width>63</Width></Column4><Column5 ID=\"欠款\"><AggregateFunction>Sum</AggregateFunction><Caption>欠款</Caption><DataMember>欠款</DataMember><Key>欠款</Key><Position>5</Position><Width>46</Width><TotalFormatString>f</TotalFormatString></Column5><Column6 ID=\"还款\"><AggregateFunction>Sum</AggregateFunction><Caption>还款</Caption><DataMember>还款</DataMember><Key>还款</Key><Position>6</Position><Width>45</Width><TotalFormatString>f</TotalFormatString></Column6><Column7 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>7</Position></Column7><Column8 ID=\"操作员\"><Caption>操作员</Caption><DataMember>操作员</DataMember><Key>操作员</Key><Position>8</Position><Width>68</Width></Column8><Column9 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>9</Position><Width>245</Width></Column9></Columns><GroupCondition ID=\"\" /><Key>ShortMoneyTable</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>7</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
      this.gridEX2.DesignTimeLayout = gridEX2_DesignTimeLayout;
      this.gridEX2.Dock = System.Windows.Forms.DockStyle.Fill;
      this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
      this.gridEX2.Font = new System.Drawing.Font("宋体", 9F);
      this.gridEX2.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
      this.gridEX2.Location = new System.Drawing.Point(0, 0);
      this.gridEX2.Name = "gridEX2";
      this.gridEX2.Size = new System.Drawing.Size(824, 413);
      this.gridEX2.TabIndex = 201;
      this.gridEX2.TabStop = false;
      this.gridEX2.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
      this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // dataset11
      // 
      this.dataset11.DataSetName = "Dataset1";
      this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
      // 
      // tb_Memo
      // 
      this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.tb_Memo.BackColor = System.Drawing.Color.WhiteSmoke;
      this.tb_Memo.ImeMode = System.Windows.Forms.ImeMode.NoControl;
      this.tb_Memo.Location = new System.Drawing.Point(496, 40);
      this.tb_Memo.Multiline = true;
      this.tb_Memo.Name = "tb_Memo";
      this.tb_Memo.Size = new System.Drawing.Size(192, 48);
      this.tb_Memo.TabIndex = 7;
      this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // tb_BackMoney
      // 
      this.tb_BackMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.tb_BackMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.tb_BackMoney.DecimalDigits = 2;
      this.tb_BackMoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.tb_BackMoney.ForeColor = System.Drawing.Color.Red;
      this.tb_BackMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
      this.tb_BackMoney.Location = new System.Drawing.Point(232, 8);
      this.tb_BackMoney.Name = "tb_BackMoney";
      this.tb_BackMoney.Size = new System.Drawing.Size(64, 23);
      this.tb_BackMoney.TabIndex = 6;
      this.tb_BackMoney.Text = "0";
      this.tb_BackMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.tb_BackMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.tb_BackMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      this.tb_BackMoney.TextChanged += new System.EventHandler(this.tb_BackMoney_TextChanged);
      // 
      // tb_ShortMoney
      // 
      this.tb_ShortMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.tb_ShortMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.tb_ShortMoney.DecimalDigits = 2;
      this.tb_ShortMoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.tb_ShortMoney.ForeColor = System.Drawing.Color.Red;
      this.tb_ShortMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
      this.tb_ShortMoney.Location = new System.Drawing.Point(80, 8);
      this.tb_ShortMoney.Name = "tb_ShortMoney";
      this.tb_ShortMoney.Size = new System.Drawing.Size(64, 23);
      this.tb_ShortMoney.TabIndex = 5;
      this.tb_ShortMoney.Text = "0";
      this.tb_ShortMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.tb_ShortMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.tb_ShortMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // label1
      // 
      this.label1.AutoSize = true;
      this.label1.BackColor = System.Drawing.Color.Transparent;
      this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label1.Location = new System.Drawing.Point(16, 18);
      this.label1.Name = "label1";
      this.label1.Size = new System.Drawing.Size(66, 17);
      this.label1.TabIndex = 461;
      this.label1.Text = "选择顾客：";
      this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      // 
      // mcc_MemberInfor
      // 
      this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.mcc_MemberInfor.DataSource = this.dataset11.MemberInfor;
      mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><Cap" +
        "tion>顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue>" +
        "<EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>0</Positio" +
        "n></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember>" +
        "<Key>顾客姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /" +
        "><PreviewRow>True</PreviewRow></RootTable><WatermarkImage /><ControlStyle " +
        "/><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisi" +
        "ble>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>顾客编" +
        "号</DisplayMember><ValueMember>顾客编号</ValueMember></GridEXLayoutData>";
      this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
      this.mcc_MemberInfor.DisplayMember = "顾客编号";
      this.mcc_MemberInfor.Location = new System.Drawing.Point(88, 16);
      this.mcc_MemberInfor.Name = "mcc_MemberInfor";
      this.mcc_MemberInfor.Size = new System.Drawing.Size(112, 21);
      this.mcc_MemberInfor.TabIndex = 460;
      this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.mcc_MemberInfor.ValueMember = "顾客编号";
      this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
      this.mcc_MemberInfor.ValueChanged += new System.EventHandler(this.mcc_MemberInfor_ValueChanged);
      // 
      // uiGroupBox1
      // 
      this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
      this.uiGroupBox1.Controls.Add(this.chb_PrintEmployee);
      this.uiGroupBox1.Controls.Add(this.chb_Print);
      this.uiGroupBox1.Controls.Add(this.btnSave);
      this.uiGroupBox1.Controls.Add(this.btnExit);
      this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoControls;
      this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
      this.uiGroupBox1.Name = "uiGroupBox1";
      this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
      this.uiGroupBox1.TabIndex = 416;
      this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
      // 
      // chb_PrintEmployee
      // 
      this.chb_PrintEmployee.ForeColor = System.Drawing.Color.Red;
      this.chb_PrintEmployee.Location = new System.Drawing.Point(688, 8);
      this.chb_PrintEmployee.Name = "chb_PrintEmployee";
      this.chb_PrintEmployee.Size = new System.Drawing.Size(112, 23);
      this.chb_PrintEmployee.TabIndex = 399;
      this.chb_PrintEmployee.Text = "打印员工对账单";
      this.chb_PrintEmployee.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // chb_Print
      // 
      this.chb_Print.ForeColor = System.Drawing.Color.Red;
      this.chb_Print.Location = new System.Drawing.Point(528, 9);
      this.chb_Print.Name = "chb_Print";
      this.chb_Print.Size = new System.Drawing.Size(160, 23);
      this.chb_Print.TabIndex = 173;
      this.chb_Print.Text = "是否打印?选中表示打印";
      this.chb_Print.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
      // 
      // btnSave
      // 
      this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
      this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
      this.btnSave.Location = new System.Drawing.Point(192, 8);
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
      this.btnExit.Location = new System.Drawing.Point(384, 8);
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
      this.uiGroupBox2.Controls.Add(this.tb_ExtraMoney);
      this.uiGroupBox2.Controls.Add(this.label11);
      this.uiGroupBox2.Controls.Add(this.tb_BankMoney);
      this.uiGroupBox2.Controls.Add(this.label8);
      this.uiGroupBox2.Controls.Add(this.tb_CashMoney);
      this.uiGroupBox2.Controls.Add(this.label7);
      this.uiGroupBox2.Controls.Add(this.tb_Left);
      this.uiGroupBox2.Controls.Add(this.label6);
      this.uiGroupBox2.Controls.Add(this.label5);
      this.uiGroupBox2.Controls.Add(this.label20);
      this.uiGroupBox2.Controls.Add(this.label16);
      this.uiGroupBox2.Controls.Add(this.tb_Money4);
      this.uiGroupBox2.Controls.Add(this.tb_Money2);
      this.uiGroupBox2.Controls.Add(this.tb_Money3);
      this.uiGroupBox2.Controls.Add(this.tb_Money1);
      this.uiGroupBox2.Controls.Add(this.mcc_Employee4);
      this.uiGroupBox2.Controls.Add(this.mcc_Employee3);
      this.uiGroupBox2.Controls.Add(this.mcc_Employee2);
      this.uiGroupBox2.Controls.Add(this.mcc_Employee1);
      this.uiGroupBox2.Controls.Add(this.label9);
      this.uiGroupBox2.Controls.Add(this.tb_Memo);
      this.uiGroupBox2.Controls.Add(this.tb_BackMoney);
      this.uiGroupBox2.Controls.Add(this.tb_ShortMoney);
      this.uiGroupBox2.Controls.Add(this.label12);
      this.uiGroupBox2.Controls.Add(this.label10);
      this.uiGroupBox2.Controls.Add(this.label3);
      this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
      this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoControls;
      this.uiGroupBox2.Location = new System.Drawing.Point(0, 485);
      this.uiGroupBox2.Name = "uiGroupBox2";
      this.uiGroupBox2.Size = new System.Drawing.Size(826, 112);
      this.uiGroupBox2.TabIndex = 417;
      this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
      // 
      // tb_BankMoney
      // 
      this.tb_BankMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.tb_BankMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.tb_BankMoney.DecimalDigits = 2;
      this.tb_BankMoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.tb_BankMoney.ForeColor = System.Drawing.Color.Red;
      this.tb_BankMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
      this.tb_BankMoney.Location = new System.Drawing.Point(632, 8);
      this.tb_BankMoney.Name = "tb_BankMoney";
      this.tb_BankMoney.Size = new System.Drawing.Size(64, 23);
      this.tb_BankMoney.TabIndex = 500;
      this.tb_BankMoney.Text = "0";
      this.tb_BankMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.tb_BankMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.tb_BankMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // label8
      // 
      this.label8.AutoSize = true;
      this.label8.BackColor = System.Drawing.Color.Transparent;
      this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label8.Location = new System.Drawing.Point(576, 10);
      this.label8.Name = "label8";
      this.label8.Size = new System.Drawing.Size(54, 17);
      this.label8.TabIndex = 501;
      this.label8.Text = "银行卡：";
      // 
      // tb_CashMoney
      // 
      this.tb_CashMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.tb_CashMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.tb_CashMoney.DecimalDigits = 2;
      this.tb_CashMoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.tb_CashMoney.ForeColor = System.Drawing.Color.Red;
      this.tb_CashMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
      this.tb_CashMoney.Location = new System.Drawing.Point(496, 8);
      this.tb_CashMoney.Name = "tb_CashMoney";
      this.tb_CashMoney.Size = new System.Drawing.Size(64, 23);
      this.tb_CashMoney.TabIndex = 498;
      this.tb_CashMoney.Text = "0";
      this.tb_CashMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.tb_CashMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.tb_CashMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // label7
      // 
      this.label7.AutoSize = true;
      this.label7.BackColor = System.Drawing.Color.Transparent;
      this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label7.Location = new System.Drawing.Point(448, 10);
      this.label7.Name = "label7";
      this.label7.Size = new System.Drawing.Size(48, 17);
      this.label7.TabIndex = 499;
      this.label7.Text = "现 金：";
      // 
      // tb_Left
      // 
      this.tb_Left.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.tb_Left.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.tb_Left.DecimalDigits = 2;
      this.tb_Left.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.tb_Left.ForeColor = System.Drawing.Color.Red;
      this.tb_Left.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
      this.tb_Left.Location = new System.Drawing.Point(368, 8);
      this.tb_Left.Name = "tb_Left";
      this.tb_Left.ReadOnly = true;
      this.tb_Left.Size = new System.Drawing.Size(64, 23);
      this.tb_Left.TabIndex = 496;
      this.tb_Left.Text = "0";
      this.tb_Left.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.tb_Left.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.tb_Left.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // label6
      // 
      this.label6.AutoSize = true;
      this.label6.BackColor = System.Drawing.Color.Transparent;
      this.label6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label6.Location = new System.Drawing.Point(312, 10);
      this.label6.Name = "label6";
      this.label6.Size = new System.Drawing.Size(54, 17);
      this.label6.TabIndex = 497;
      this.label6.Text = "余欠款：";
      // 
      // label5
      // 
      this.label5.AutoSize = true;
      this.label5.BackColor = System.Drawing.Color.Transparent;
      this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label5.Location = new System.Drawing.Point(24, 66);
      this.label5.Name = "label5";
      this.label5.Size = new System.Drawing.Size(54, 17);
      this.label5.TabIndex = 495;
      this.label5.Text = "服务师：";
      // 
      // label20
      // 
      this.label20.AutoSize = true;
      this.label20.BackColor = System.Drawing.Color.Transparent;
      this.label20.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label20.Location = new System.Drawing.Point(240, 42);
      this.label20.Name = "label20";
      this.label20.Size = new System.Drawing.Size(54, 17);
      this.label20.TabIndex = 494;
      this.label20.Text = "服务师：";
      // 
      // label16
      // 
      this.label16.AutoSize = true;
      this.label16.BackColor = System.Drawing.Color.Transparent;
      this.label16.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label16.Location = new System.Drawing.Point(240, 66);
      this.label16.Name = "label16";
      this.label16.Size = new System.Drawing.Size(54, 17);
      this.label16.TabIndex = 493;
      this.label16.Text = "服务师：";
      // 
      // tb_Money4
      // 
      this.tb_Money4.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.tb_Money4.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.tb_Money4.DecimalDigits = 2;
      this.tb_Money4.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
      this.tb_Money4.Location = new System.Drawing.Point(376, 64);
      this.tb_Money4.Name = "tb_Money4";
      this.tb_Money4.Size = new System.Drawing.Size(56, 21);
      this.tb_Money4.TabIndex = 492;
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
      this.tb_Money2.Location = new System.Drawing.Point(376, 40);
      this.tb_Money2.Name = "tb_Money2";
      this.tb_Money2.Size = new System.Drawing.Size(56, 21);
      this.tb_Money2.TabIndex = 491;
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
      this.tb_Money3.Location = new System.Drawing.Point(168, 64);
      this.tb_Money3.Name = "tb_Money3";
      this.tb_Money3.Size = new System.Drawing.Size(64, 21);
      this.tb_Money3.TabIndex = 490;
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
      this.tb_Money1.Location = new System.Drawing.Point(168, 40);
      this.tb_Money1.Name = "tb_Money1";
      this.tb_Money1.Size = new System.Drawing.Size(64, 21);
      this.tb_Money1.TabIndex = 489;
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
      mcc_Employee4_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
      this.mcc_Employee4.DesignTimeLayout = mcc_Employee4_DesignTimeLayout;
      this.mcc_Employee4.DisplayMember = "员工姓名";
      this.mcc_Employee4.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
      this.mcc_Employee4.Location = new System.Drawing.Point(296, 64);
      this.mcc_Employee4.Name = "mcc_Employee4";
      this.mcc_Employee4.Size = new System.Drawing.Size(80, 21);
      this.mcc_Employee4.TabIndex = 488;
      this.mcc_Employee4.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.mcc_Employee4.ValueMember = "员工编号";
      this.mcc_Employee4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // mcc_Employee3
      // 
      this.mcc_Employee3.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.mcc_Employee3.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      mcc_Employee3_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
      this.mcc_Employee3.DesignTimeLayout = mcc_Employee3_DesignTimeLayout;
      this.mcc_Employee3.DisplayMember = "员工姓名";
      this.mcc_Employee3.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
      this.mcc_Employee3.Location = new System.Drawing.Point(80, 64);
      this.mcc_Employee3.Name = "mcc_Employee3";
      this.mcc_Employee3.Size = new System.Drawing.Size(88, 21);
      this.mcc_Employee3.TabIndex = 487;
      this.mcc_Employee3.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.mcc_Employee3.ValueMember = "员工编号";
      this.mcc_Employee3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // mcc_Employee2
      // 
      this.mcc_Employee2.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.mcc_Employee2.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      mcc_Employee2_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
      this.mcc_Employee2.DesignTimeLayout = mcc_Employee2_DesignTimeLayout;
      this.mcc_Employee2.DisplayMember = "员工姓名";
      this.mcc_Employee2.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
      this.mcc_Employee2.Location = new System.Drawing.Point(296, 40);
      this.mcc_Employee2.Name = "mcc_Employee2";
      this.mcc_Employee2.Size = new System.Drawing.Size(80, 21);
      this.mcc_Employee2.TabIndex = 486;
      this.mcc_Employee2.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.mcc_Employee2.ValueMember = "员工编号";
      this.mcc_Employee2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // mcc_Employee1
      // 
      this.mcc_Employee1.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.mcc_Employee1.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      mcc_Employee1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工编号\"><Caption>编号</Caption><DataMember>员工编号</DataMember><Key>员工编号</Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"员工姓名\"><Caption>姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工编号</ValueMember><VisibleRows>12</VisibleRows></GridEXLayoutData>";
      this.mcc_Employee1.DesignTimeLayout = mcc_Employee1_DesignTimeLayout;
      this.mcc_Employee1.DisplayMember = "员工姓名";
      this.mcc_Employee1.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
      this.mcc_Employee1.Location = new System.Drawing.Point(80, 40);
      this.mcc_Employee1.Name = "mcc_Employee1";
      this.mcc_Employee1.Size = new System.Drawing.Size(88, 21);
      this.mcc_Employee1.TabIndex = 484;
      this.mcc_Employee1.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.mcc_Employee1.ValueMember = "员工编号";
      this.mcc_Employee1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      this.mcc_Employee1.TextChanged += new System.EventHandler(this.mcc_Employee1_TextChanged);
      // 
      // label9
      // 
      this.label9.AutoSize = true;
      this.label9.BackColor = System.Drawing.Color.Transparent;
      this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label9.Location = new System.Drawing.Point(24, 42);
      this.label9.Name = "label9";
      this.label9.Size = new System.Drawing.Size(54, 17);
      this.label9.TabIndex = 485;
      this.label9.Text = "服务师：";
      // 
      // uiGroupBox3
      // 
      this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
      this.uiGroupBox3.Controls.Add(this.tbc_ShortBack);
      this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
      this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoControls;
      this.uiGroupBox3.Location = new System.Drawing.Point(0, 48);
      this.uiGroupBox3.Name = "uiGroupBox3";
      this.uiGroupBox3.Size = new System.Drawing.Size(826, 437);
      this.uiGroupBox3.TabIndex = 418;
      this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
      // 
      // uiGroupBox4
      // 
      this.uiGroupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
      this.uiGroupBox4.Controls.Add(this.tb_Name);
      this.uiGroupBox4.Controls.Add(this.mcc_MemberInfor);
      this.uiGroupBox4.Controls.Add(this.btn_Find);
      this.uiGroupBox4.Controls.Add(this.dt_To);
      this.uiGroupBox4.Controls.Add(this.dt_From);
      this.uiGroupBox4.Controls.Add(this.label1);
      this.uiGroupBox4.Controls.Add(this.label2);
      this.uiGroupBox4.Controls.Add(this.chb_Date);
      this.uiGroupBox4.Controls.Add(this.label4);
      this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
      this.uiGroupBox4.FrameStyle = Janus.Windows.EditControls.FrameStyle.NoControls;
      this.uiGroupBox4.Location = new System.Drawing.Point(0, 0);
      this.uiGroupBox4.Name = "uiGroupBox4";
      this.uiGroupBox4.Size = new System.Drawing.Size(826, 48);
      this.uiGroupBox4.TabIndex = 419;
      this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
      // 
      // tb_Name
      // 
      this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.tb_Name.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.tb_Name.Location = new System.Drawing.Point(280, 16);
      this.tb_Name.MaxLength = 30;
      this.tb_Name.Name = "tb_Name";
      this.tb_Name.Size = new System.Drawing.Size(80, 21);
      this.tb_Name.TabIndex = 463;
      this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // label4
      // 
      this.label4.AutoSize = true;
      this.label4.BackColor = System.Drawing.Color.Transparent;
      this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label4.Location = new System.Drawing.Point(208, 18);
      this.label4.Name = "label4";
      this.label4.Size = new System.Drawing.Size(66, 17);
      this.label4.TabIndex = 462;
      this.label4.Text = "顾客姓名：";
      this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
      // 
      // dataset12
      // 
      this.dataset12.DataSetName = "Dataset1";
      this.dataset12.Locale = new System.Globalization.CultureInfo("en-US");
      // 
      // printDoc
      // 
      this.printDoc.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDoc_PrintPage);
      // 
      // printDocEmployee
      // 
      this.printDocEmployee.PrintPage += new System.Drawing.Printing.PrintPageEventHandler(this.printDocEmployee_PrintPage);
      // 
      // printPrvDlg
      // 
      this.printPrvDlg.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.printPrvDlg.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.printPrvDlg.ClientSize = new System.Drawing.Size(400, 300);
      this.printPrvDlg.Document = this.printDocEmployee;
      this.printPrvDlg.Enabled = true;
      this.printPrvDlg.Icon = ((System.Drawing.Icon)(resources.GetObject("printPrvDlg.Icon")));
      this.printPrvDlg.Location = new System.Drawing.Point(22, 29);
      this.printPrvDlg.MinimumSize = new System.Drawing.Size(375, 250);
      this.printPrvDlg.Name = "printPrvDlg";
      this.printPrvDlg.TransparencyKey = System.Drawing.Color.Empty;
      this.printPrvDlg.Visible = false;
      // 
      // tb_ExtraMoney
      // 
      this.tb_ExtraMoney.AutoScrollMargin = new System.Drawing.Size(0, 0);
      this.tb_ExtraMoney.AutoScrollMinSize = new System.Drawing.Size(0, 0);
      this.tb_ExtraMoney.DecimalDigits = 2;
      this.tb_ExtraMoney.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.tb_ExtraMoney.ForeColor = System.Drawing.Color.Red;
      this.tb_ExtraMoney.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
      this.tb_ExtraMoney.Location = new System.Drawing.Point(752, 8);
      this.tb_ExtraMoney.Name = "tb_ExtraMoney";
      this.tb_ExtraMoney.Size = new System.Drawing.Size(64, 23);
      this.tb_ExtraMoney.TabIndex = 502;
      this.tb_ExtraMoney.Text = "0";
      this.tb_ExtraMoney.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
      this.tb_ExtraMoney.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
      this.tb_ExtraMoney.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
      // 
      // label11
      // 
      this.label11.AutoSize = true;
      this.label11.BackColor = System.Drawing.Color.Transparent;
      this.label11.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
      this.label11.Location = new System.Drawing.Point(706, 10);
      this.label11.Name = "label11";
      this.label11.Size = new System.Drawing.Size(48, 17);
      this.label11.TabIndex = 503;
      this.label11.Text = "免 单：";
      // 
      // fmShortMoneyBack
      // 
      this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
      this.ClientSize = new System.Drawing.Size(826, 637);
      this.Controls.Add(this.uiGroupBox3);
      this.Controls.Add(this.uiGroupBox4);
      this.Controls.Add(this.uiGroupBox2);
      this.Controls.Add(this.uiGroupBox1);
      this.Name = "fmShortMoneyBack";
      this.Text = "fmConsumptionCardRegister";
      this.Load += new System.EventHandler(this.fmShortMoneyBack_Load);
      ((System.ComponentModel.ISupportInitialize)(this.tbc_ShortBack)).EndInit();
      this.tbc_ShortBack.ResumeLayout(false);
      this.tp_Short.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
      this.tp_Back.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
      this.uiGroupBox1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
      this.uiGroupBox2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
      this.uiGroupBox3.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
      this.uiGroupBox4.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this.dataset12)).EndInit();
      this.ResumeLayout(false);

    }
    /// <summary>
    /// Doubles single quotes so the value can sit inside a '...' SQL literal, for example a'b
    /// becomes a''b. Null stays null, and string concatenation turns it into nothing, which gives
    /// ''.
    /// </summary>
    private static string sqlQuote(string strValue) {
      return strValue==null?null:strValue.Replace("'","''");
    }
    private void	btn_Close_Click(object sender, System.EventArgs e) {
      // Logs the exit under the form's title key before closing.
      ml.userOut(csBasicConfig.fmShortMoneyBack_Text);
	this.Close();
    }
    private void fmShortMoneyBack_Load(object sender, System.EventArgs e) {
      this.Text=csBasicConfig.fmShortMoneyBack_Text;
      ml.userEnter(csBasicConfig.fmShortMoneyBack_Text);
      // The date range defaults to one month back up to now, replacing the designer values that
      // the constructor's query used.
      dt_From.Value=System.DateTime.Now.AddMonths(-1);
      dt_To.Value=System.DateTime.Now;
      // Swaps the designer dataset for the shared customer table.
      mcc_MemberInfor.DataSource=csBasicConfig.dtMemberInfor;
      dataRefresh();
      // Both print boxes start checked only when the setting equals 1.
      if(ml.iReceiptPrint==1)
        chb_Print.Checked=true;
      else
        chb_Print.Checked=false;
      if(ml.iEmployeePrint==1)
        chb_PrintEmployee.Checked=true;
      else
        chb_PrintEmployee.Checked=false;
      // All four staff pickers share one employee table; their Text is the employee name and their
      // Value is the employee number.
      mcc_Employee1.DataSource=csBasicConfig.dtEmployeeInfor;
      mcc_Employee2.DataSource=csBasicConfig.dtEmployeeInfor;
      mcc_Employee3.DataSource=csBasicConfig.dtEmployeeInfor;
      mcc_Employee4.DataSource=csBasicConfig.dtEmployeeInfor;
    }
    /// <summary>
    /// Builds a new DataSet on each call, so the grids and myBind always point at fresh tables.
    /// </summary>
    private void dataRefresh() {
      string strSQL=null;
      string strSToTime="00:00:00";
      tmpDataSet=new DataSet();
      DataTable tmpDataTable;
      string strEToTime;
      DateTime SFrom=dt_From.Value;
      // The range always covers whole days: the From value is cut to its date at 00:00:00 and the
      // To value to its date at 23:59:59, so an afternoon To date still includes that whole
      // evening.
      strSToTime=SFrom.ToString("yyyy-MM-dd")+" "+strSToTime;
      strEToTime="23:59:59";
      DateTime ETo=dt_To.Value;
      strEToTime=ETo.ToString("yyyy-MM-dd")+" "+strEToTime;
      //构造临时数据集
      //    导购单主表数据
      strSQL=" SELECT * FROM ReceiptBill WHERE 欠款 > 0";
      // The date filter is added only while chb_Date is checked; the values are put into
      // #-delimited date literals.
      if(chb_Date.Checked) {
        strSQL=strSQL+" and 日期 >= #";
        strSQL=strSQL+strSToTime+"# and 日期 <= #";
        strSQL=strSQL+strEToTime+"#";
      }
      // The filter is skipped only when the number is null.
      if(strMemberNumber!=null) 
        strSQL=strSQL+" And  顾客编号= '"+sqlQuote(strMemberNumber)+"'";
      tmpDataTable=dBo.ExecSQLQuery(strSQL);
      tmpDataTable.TableName="ReceiptBill";
      tmpDataSet.Tables.Add(tmpDataTable);
      //    导购单项目明细数据
      strSQL=" SELECT * FROM ItemReceiptDetail INNER JOIN ReceiptBill ON ItemReceiptDetail.单据号 = ReceiptBill.编号 WHERE ReceiptBill.欠款 > 0";
      if(chb_Date.Checked) {
        strSQL=strSQL+" and ReceiptBill.日期 >= #";
        strSQL=strSQL+strSToTime+"# and ReceiptBill.日期 <= #";
        strSQL=strSQL+strEToTime+"#";
      }
      if(strMemberNumber!=null)
        strSQL=strSQL+" And  顾客编号= '"+sqlQuote(strMemberNumber)+"'";
      tmpDataTable=dBo.ExecSQLQuery(strSQL);
      tmpDataTable.TableName="ItemReceiptDetail";
      tmpDataSet.Tables.Add(tmpDataTable);
      //    导购单产品明细数据
      strSQL=" SELECT * FROM ProductReceiptDetail INNER JOIN ReceiptBill ON ProductReceiptDetail.单据号 = ReceiptBill.编号 WHERE ReceiptBill.欠款 > 0";
      if(chb_Date.Checked) {
        strSQL=strSQL+" and ReceiptBill.日期 >= #";
        strSQL=strSQL+strSToTime+"# and ReceiptBill.日期 <= #";
        strSQL=strSQL+strEToTime+"#";
      }
      if(strMemberNumber!=null)
        strSQL=strSQL+" And  顾客编号= '"+sqlQuote(strMemberNumber)+"'";
      tmpDataTable=dBo.ExecSQLQuery(strSQL);
      tmpDataTable.TableName="ProductReceiptDetail";
      tmpDataSet.Tables.Add(tmpDataTable);
      //      导购单等父子关系数据
      DataColumn parentColumn1=tmpDataSet.Tables["ReceiptBill"].Columns["编号"];
      DataColumn childColumn1=tmpDataSet.Tables["ItemReceiptDetail"].Columns["单据号"];
      DataColumn childColumn2=tmpDataSet.Tables["ProductReceiptDetail"].Columns["单据号"];
      //        创建关系
      DataRelation relation1=new DataRelation("ItemDetail",parentColumn1,childColumn1);
      DataRelation relation2=new DataRelation("ProductDetail",parentColumn1,childColumn2);
      //        添加关系
      tmpDataSet.Relations.Add(relation1);
      tmpDataSet.Relations.Add(relation2);
      //构造界面显示
      //    界面显示导购单信息
      gridEX1.SetDataBinding(tmpDataSet,"ReceiptBill");
      myBind=this.BindingContext[tmpDataSet,"ReceiptBill"];
      myBind.Position=0;
      iCount=tmpDataSet.Tables["ReceiptBill"].Rows.Count;
      //    界面显示还款信息
      strSQL="Select * From ShortMoneyTable Where 1=1";
      if(chb_Date.Checked) {
        strSQL=strSQL+" and 日期 >= #";
        strSQL=strSQL+strSToTime+"# and 日期 <= #";
        strSQL=strSQL+strEToTime+"#";
      }
      if(strMemberNumber!=null)
        strSQL=strSQL+" And  顾客编号= '"+sqlQuote(strMemberNumber)+"'";
      // Replaces the designer-bound ShortMoneyTable with the query result.
      gridEX2.DataSource=dBo.ExecSQLQuery(strSQL);

      // Setting tb_BackMoney to "0" fires tb_BackMoney_TextChanged. With both amounts at 0, that
      // sets tb_Left to 0 and cash to "0".
      tb_ShortMoney.Text="0";
      tb_BackMoney.Text="0";

      // Clears the selection so a stale receipt cannot be saved after the list changes.
      strBillNumber=null;
    }
    private void btn_Save_Click(object sender, System.EventArgs e) {
      string strSQL=null;
      ArrayList strSQLList=new ArrayList();
      // The cash, bank and waived amounts must add up exactly to the repayment; for example, 60 +
      // 40 + 0 against 100 passes.
      if(ml.stringToSingle(tb_CashMoney.Text)+
        ml.stringToSingle(tb_BankMoney.Text)+
        ml.stringToSingle(tb_ExtraMoney.Text)!=
        ml.stringToSingle(tb_BackMoney.Text)) {
        MyMessageBox myMessageBox=new MyMessageBox("现金和银行卡和免单支付总额不等于还款额，请返回修改！");
        myMessageBox.ShowDialog();
        tb_CashMoney.Focus();
      }else {
        // A receipt row must have been clicked since the last refresh.
        if(strBillNumber!=null) {
          strDate=System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
          strNewBillNumber="R"+System.DateTime.Now.ToString("yyyyMMddHHmmssffff");
          // Repayment record that links the old bill number to the new one. The amounts are copied
          // from the text boxes as typed.
          strSQL=" INSERT INTO ShortMoneyTable ( 业务单号, 新业务单号, 顾客编号, 顾客姓名, 欠款, 还款, 操作员, 日期, 备注) VALUES ( '";
          strSQL=strSQL+sqlQuote(strBillNumber)+"','";
          strSQL=strSQL+strNewBillNumber+"','";
          strSQL=strSQL+sqlQuote(strMemberNumber)+"','";
          strSQL=strSQL+sqlQuote(strMemberName)+"',";
          strSQL=strSQL+tb_ShortMoney.Text+",";
          strSQL=strSQL+tb_BackMoney.Text+",'";
          strSQL=strSQL+sqlQuote(csBasicConfig.strUserName)+"','";
          strSQL=strSQL+strDate+"','";
          strSQL=strSQL+sqlQuote(tb_Memo.Text)+"')";
          strSQLList.Add(strSQL);
          // Lowers the old receipt's debt; for example, 300 minus 100 leaves 200. Once it reaches
          // 0, the receipt drops out of the list because the query selects only 欠款 > 0.
          strSQL=" UPDATE ReceiptBill SET 欠款 = 欠款 -";
          strSQL=strSQL+tb_BackMoney.Text+" WHERE 编号 = '";
          strSQL=strSQL+sqlQuote(strBillNumber)+"'";
          strSQLList.Add(strSQL);
          // New receipt for the repayment itself. Quantity is 1, total is the repayment, and the
          // amount due is repayment minus waived, so 100 with 20 waived gives 80. Member card and
          // debt are 0, the discount rate is 1.0 and the card number is left empty.
          strSQL=" INSERT INTO ReceiptBill ( 编号, 顾客编号, 顾客姓名, 总数量, 总金额, 应收金额, 免单, 现金, 会员卡, 银行卡, 欠款, 折扣率, 性别, 卡号, 日期, 操作员, 状态, 类型, 备注) VALUES ( '";
          strSQL=strSQL+strNewBillNumber+"','";
          strSQL=strSQL+sqlQuote(strMemberNumber)+"','";
          strSQL=strSQL+sqlQuote(strMemberName)+"',";
          strSQL=strSQL+"1,";
          strSQL=strSQL+tb_BackMoney.Text+",";
          strSQL=strSQL+(ml.stringToSingle(tb_BackMoney.Text)-ml.stringToSingle(tb_ExtraMoney.Text))+",";
          strSQL=strSQL+tb_ExtraMoney.Text+",";
          strSQL=strSQL+tb_CashMoney.Text+",";
          strSQL=strSQL+"0,";
          strSQL=strSQL+tb_BankMoney.Text+",";
          strSQL=strSQL+"0,";
          strSQL=strSQL+"1.0,'";
          strSQL=strSQL+sqlQuote(strMemberSex)+"','";
          strSQL=strSQL+"','";
          strSQL=strSQL+strDate+"','";
          strSQL=strSQL+sqlQuote(csBasicConfig.strUserName)+"','";
          strSQL=strSQL+"已结帐','";
          strSQL=strSQL+"还款','";
          strSQL=strSQL+sqlQuote(tb_Memo.Text)+"')";
          strSQLList.Add(strSQL);
          // The three statements are passed as one list, and the follow-up steps run only when
          // TransExecute returns 1. The commission rows inserted after this are run one by one,
          // outside that list.
          if(dBo.TransExecute(strSQLList)==1) {
            DeductCalculate();
            openBox();
            // Printing runs before dataRefresh because the slips read the amounts still in the
            // text boxes. Both prints share one try, so a failure in the first skips the second.
            try {
              if(chb_Print.Checked)
                printDoc.Print();
              if(chb_PrintEmployee.Checked) {
                printDocEmployee.Print();
              }
            }catch(Exception ee) {
              MyMessageBox message1=new MyMessageBox("打印失败，请检查打印机设置！");
              message1.ShowDialog();
              cwl.ExceptionProcess(ee, "打印失败！");
            }
            // Refreshes, then shows the repayment tab, where the new record now appears.
            dataRefresh();
            tbc_ShortBack.SelectedTab=tp_Back;
            MyMessageBox myMessageBox1=new MyMessageBox("还款成功！");
            myMessageBox1.ShowDialog();
          }else {
            MyMessageBox myMessageBox1=new MyMessageBox("还款失败！","请关闭重新还款！");
            myMessageBox1.ShowDialog();
          }
        }else {
          MyMessageBox myMessageBox1=new MyMessageBox("请单击顾客欠款信息区域选择单据！");
          myMessageBox1.ShowDialog();
          tbc_ShortBack.SelectedTab=tp_Short;
        }
      }
    }
    /// <summary>
    /// For each of the four staff slots whose picker text is not empty, adds one EmployeeDeduct row
    /// keyed by strNewBillNumber, so it must run after save has set that number.
    /// </summary>
    private void DeductCalculate() {
      string strSQL=null;
      string strEmployee;
      double dDeductScope,dSubsidyScope;
      // dDeductMoney stays 0, so the first branch is always taken below and the computed
      // commission is 0; for example, 100 × 0 × 1.2 = 0.
      double dDeductMoney=0;
      strEmployee=mcc_Employee1.Text;
      if(strEmployee!="") {
        // Looks the employee up by display name; the coefficient comes from 提成系数 on the first
        // match, or 1 when no row matches.
        DataRow[] drEmployee=csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='"+sqlQuote(strEmployee)+"'");
        if(drEmployee.Length>0)
          dSubsidyScope=ml.stringToSingle(drEmployee[0]["提成系数"].ToString());
        else
          dSubsidyScope=1;
        if(dDeductMoney<1)
          dDeductScope=ml.stringToSingle(tb_Money1.Text)*dDeductMoney*dSubsidyScope;
        else
          dDeductScope=dDeductMoney*dSubsidyScope;
        // Rounds to two decimals before the value goes into the statement.
        dDeductScope=System.Math.Round(dDeductScope,2);
        strSQL=" INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
        strSQL=strSQL+strNewBillNumber+"','";
        strSQL=strSQL+sqlQuote(strEmployee)+"','";
        strSQL=strSQL+"还款','";
        strSQL=strSQL+"还款',";
        strSQL=strSQL+tb_Money1.Text+",";
        strSQL=strSQL+dDeductMoney+",";
        strSQL=strSQL+dSubsidyScope+",";
        strSQL=strSQL+0+",'";
        strSQL=strSQL+"否',";
        strSQL=strSQL+1+",";
        strSQL=strSQL+1+",";
        strSQL=strSQL+dDeductScope+", '";
        // DateTime.Now.ToString() uses the current culture's format, unlike the fixed format in
        // strDate.
        strSQL=strSQL+System.DateTime.Now.ToString()+"', '";
        // The remark names the slot, 服务师1 to 服务师4, so the four rows for one bill can be told
        // apart.
        strSQL=strSQL+"服务师1')";
        dBo.ExecSQLNonQuery(strSQL);
      }
      strEmployee=mcc_Employee2.Text;
      if(strEmployee!=""){
        DataRow[] drEmployee=csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='"+sqlQuote(strEmployee)+"'");
        if(drEmployee.Length>0)
          dSubsidyScope=ml.stringToSingle(drEmployee[0]["提成系数"].ToString());
        else
          dSubsidyScope=1;
        if(dDeductMoney<1)
          dDeductScope=ml.stringToSingle(tb_Money2.Text)*dDeductMoney*dSubsidyScope;
        else
          dDeductScope=dDeductMoney*dSubsidyScope;
        dDeductScope=System.Math.Round(dDeductScope,2);
        strSQL=" INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
        strSQL=strSQL+strNewBillNumber+"','";
        strSQL=strSQL+sqlQuote(strEmployee)+"','";
        strSQL=strSQL+"还款','";
        strSQL=strSQL+"还款',";
        strSQL=strSQL+tb_Money2.Text+",";
        strSQL=strSQL+dDeductMoney+",";
        strSQL=strSQL+dSubsidyScope+",";
        strSQL=strSQL+0+",'";
        strSQL=strSQL+"否',";
        strSQL=strSQL+1+",";
        strSQL=strSQL+1+",";
        strSQL=strSQL+dDeductScope+", '";
        strSQL=strSQL+System.DateTime.Now.ToString()+"', '";
        strSQL=strSQL+"服务师2')";
        dBo.ExecSQLNonQuery(strSQL);
      }
      strEmployee=mcc_Employee3.Text;
      if(strEmployee!=""){
        DataRow[] drEmployee=csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='"+sqlQuote(strEmployee)+"'");
        if(drEmployee.Length>0)
          dSubsidyScope=ml.stringToSingle(drEmployee[0]["提成系数"].ToString());
        else
          dSubsidyScope=1;
        if(dDeductMoney<1)
          dDeductScope=ml.stringToSingle(tb_Money3.Text)*dDeductMoney*dSubsidyScope;
        else
          dDeductScope=dDeductMoney*dSubsidyScope;
        dDeductScope=System.Math.Round(dDeductScope,2);
        strSQL=" INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
        strSQL=strSQL+strNewBillNumber+"','";
        strSQL=strSQL+sqlQuote(strEmployee)+"','";
        strSQL=strSQL+"还款','";
        strSQL=strSQL+"还款',";
        strSQL=strSQL+tb_Money3.Text+",";
        strSQL=strSQL+dDeductMoney+",";
        strSQL=strSQL+dSubsidyScope+",";
        strSQL=strSQL+0+",'";
        strSQL=strSQL+"否',";
        strSQL=strSQL+1+",";
        strSQL=strSQL+1+",";
        strSQL=strSQL+dDeductScope+", '";
        strSQL=strSQL+System.DateTime.Now.ToString()+"', '";
        strSQL=strSQL+"服务师3')";
        dBo.ExecSQLNonQuery(strSQL);
      }
      strEmployee=mcc_Employee4.Text;
      if(strEmployee!=""){
        DataRow[] drEmployee=csBasicConfig.dtEmployeeInfor.Select("员工姓名 ='"+sqlQuote(strEmployee)+"'");
        if(drEmployee.Length>0)
          dSubsidyScope=ml.stringToSingle(drEmployee[0]["提成系数"].ToString());
        else
          dSubsidyScope=1;
        if(dDeductMoney<1)
          dDeductScope=ml.stringToSingle(tb_Money4.Text)*dDeductMoney*dSubsidyScope;
        else
          dDeductScope=dDeductMoney*dSubsidyScope;
        dDeductScope=System.Math.Round(dDeductScope,2);
        strSQL=" INSERT INTO EmployeeDeduct (  编号, 员工姓名, 类别, 名称, 金额, 提成比例, 提成系数, 点客提成, 是否点客, 消费提成系数, 数量, 提成额, 日期, 备注 ) VALUES ( '";
        strSQL=strSQL+strNewBillNumber+"','";
        strSQL=strSQL+sqlQuote(strEmployee)+"','";
        strSQL=strSQL+"还款','";
        strSQL=strSQL+"还款',";
        strSQL=strSQL+tb_Money4.Text+",";
        strSQL=strSQL+dDeductMoney+",";
        strSQL=strSQL+dSubsidyScope+",";
        strSQL=strSQL+0+",'";
        strSQL=strSQL+"否',";
        strSQL=strSQL+1+",";
        strSQL=strSQL+1+",";
        strSQL=strSQL+dDeductScope+", '";
        strSQL=strSQL+System.DateTime.Now.ToString()+"', '";
        strSQL=strSQL+"服务师4')";
        dBo.ExecSQLNonQuery(strSQL);
      }
    }
    private void btn_Find_Click(object sender, System.EventArgs e)=>dataRefresh();
    /// <summary>
    /// Runs on any mouse-up over the grid and takes whatever row the binding currently points at; a
    /// Position of -1, for an empty list, does nothing.
    /// </summary>
    private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e) {
      if(myBind.Position>-1) {
        strMemberNumber=tmpDataSet.Tables["ReceiptBill"].Rows[myBind.Position]["顾客编号"].ToString();
        strMemberName=tmpDataSet.Tables["ReceiptBill"].Rows[myBind.Position]["顾客姓名"].ToString();
        strMemberSex=tmpDataSet.Tables["ReceiptBill"].Rows[myBind.Position]["性别"].ToString();
        // Debt is set before the repayment, so the check in tb_BackMoney_TextChanged compares
        // against this receipt's debt. The repayment then starts at the full debt, which makes the
        // balance 0 and cash equal to the debt.
        tb_ShortMoney.Text=tmpDataSet.Tables["ReceiptBill"].Rows[myBind.Position]["欠款"].ToString();
        tb_BackMoney.Text=tb_ShortMoney.Text;
        tb_BackMoney.Focus();
        // Set last; it is what marks a receipt as selected for save.
        strBillNumber=tmpDataSet.Tables["ReceiptBill"].Rows[myBind.Position]["编号"].ToString();
      }
    }
    /// <summary>
    /// Setting the picker value fires mcc_MemberInfor_ValueChanged, which also fills the name. The
    /// date filter is then cleared, so the refresh shows this customer's records for all dates.
    /// </summary>
    public void setMemberNumber(string strNumber) 
    {
      mcc_MemberInfor.Value=strNumber;
	strMemberNumber=strNumber;
      chb_Date.Checked=false;
      dataRefresh();
    }
    /// <summary>
    /// Opens the customer search dialog on any click; the chosen row comes back through
    /// SelectMemberRow.
    /// </summary>
    private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e) {
      fmMemberSelect myfmMemberSelect=new fmMemberSelect();
      myfmMemberSelect.eventSendItemInfor+=new fmMemberSelect.SendItemInfor(SelectMemberRow);
      myfmMemberSelect.ShowDialog(this);
    }
    private void SelectMemberRow(DataRow drItem) {
      if(drItem!=null) {
        mcc_MemberInfor.Value=drItem["顾客编号"].ToString();
        strMemberNumber=drItem["顾客编号"].ToString();
      }else {
        mcc_MemberInfor.Text="";
        strMemberNumber="";
      }
    }
    /// <summary>
    /// Updates the filter and name only; the grids reload on the next Find, save or setMemberNumber
    /// call.
    /// </summary>
    private void mcc_MemberInfor_ValueChanged(object sender, System.EventArgs e) {
      if(mcc_MemberInfor.Value==null)
        return;
      // The name box keeps its old text when the number is not in the shared customer table.
      DataRow[] drMember=csBasicConfig.dtMemberInfor.Select("顾客编号 ='"+sqlQuote(mcc_MemberInfor.Value.ToString())+"'");
      strMemberNumber=mcc_MemberInfor.Value.ToString();
      if(drMember.Length>0)
        tb_Name.Text=drMember[0]["顾客姓名"].ToString();
    }
    /// <summary>
    /// Uses one handle from getPort for both the open call and the close call.
    /// </summary>
    private void openBox() {
      fileAPI f=new fileAPI();
      IntPtr fd=f.getPort();
      f.openMoneyBox(fd);
      f.closePort(fd);
    }
    /// <summary>
    /// Builds a customer slip from the values of the save just made. The optional image file is
    /// looked up relative to the working directory and is left out when it is missing.
    /// </summary>
    private void printContent(Graphics g) {
      Vallalia.PrintBill.ShortMoneyBackBillPrint kkk=new Vallalia.PrintBill.ShortMoneyBackBillPrint();
      if(System.IO.File.Exists("pic/code.jpg"))
      {	Image img=Image.FromFile("pic/code.jpg");
      kkk.ImgCode=img;}
      kkk.CompanyName=ml.GetCompanyName();
      kkk.PrintMaxNameLength=ml.iPrintMaxNameLength;
      kkk.BillNumber=strNewBillNumber;
      kkk.Date=strDate;
      kkk.MemberName=tb_Name.Text;
      kkk.ShortMoney=ml.stringToSingle(tb_ShortMoney.Text);
      kkk.BackMoney=ml.stringToSingle(tb_BackMoney.Text);
      kkk.LeftMoney=ml.stringToSingle(tb_Left.Text);
      kkk.CashMoney=ml.stringToSingle(tb_CashMoney.Text);
      kkk.BankMoney=ml.stringToSingle(tb_BankMoney.Text);
      kkk.Operator=csBasicConfig.strUserName;
      kkk.TelNumber=ml.GetTelNumber();
      kkk.Address=ml.GetAddress();
      kkk.Memo=tb_Memo.Text;
      kkk.ServiceLogo=ml.GetServiceLogo();
      kkk.printContent(g);
    }
    /// <summary>
    /// Same slip as printContent but without the image, with the four staff names and their amounts
    /// added.
    /// </summary>
    private void printContentEmployee(Graphics g) {
      Vallalia.PrintBill.ShortMoneyBackBillPrint kkk=new Vallalia.PrintBill.ShortMoneyBackBillPrint();
      kkk.CompanyName=ml.GetCompanyName();
      kkk.PrintMaxNameLength=ml.iPrintMaxNameLength;
      kkk.BillNumber=strNewBillNumber;
      kkk.Date=strDate;
      kkk.MemberName=tb_Name.Text;
      kkk.ShortMoney=ml.stringToSingle(tb_ShortMoney.Text);
      kkk.BackMoney=ml.stringToSingle(tb_BackMoney.Text);
      kkk.LeftMoney=ml.stringToSingle(tb_Left.Text);
      kkk.CashMoney=ml.stringToSingle(tb_CashMoney.Text);
      kkk.BankMoney=ml.stringToSingle(tb_BankMoney.Text);
      kkk.Operator=csBasicConfig.strUserName;
      kkk.TelNumber=ml.GetTelNumber();
      kkk.Address=ml.GetAddress();
      kkk.Memo=tb_Memo.Text;
      kkk.ServiceLogo=ml.GetServiceLogo();
      kkk.Employee1=mcc_Employee1.Text;
      kkk.Employee2=mcc_Employee2.Text;
      kkk.Employee3=mcc_Employee3.Text;
      kkk.Employee4=mcc_Employee4.Text;
      kkk.Money1=ml.stringToSingle(tb_Money1.Text);
      kkk.Money2=ml.stringToSingle(tb_Money2.Text);
      kkk.Money3=ml.stringToSingle(tb_Money3.Text);
      kkk.Money4=ml.stringToSingle(tb_Money4.Text);
      kkk.printContentEmployee(g);
    }
    /// <summary>
    /// Draws a single page, because HasMorePages is left false.
    /// </summary>
    private void printDocEmployee_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
      printContentEmployee(e.Graphics);
    }
    private void printDoc_PrintPage(object sender, System.Drawing.Printing.PrintPageEventArgs e) {
      printContent(e.Graphics);
    }
    /// <summary>
    /// Keeps the repayment no larger than the debt and fills the balance and cash fields. With a
    /// debt of 300, typing 350 shows a warning and resets the repayment to 300, which fires this
    /// handler again. Typing 100 gives a balance of 200 and cash of 100. Cash is overwritten on
    /// every change, so bank and waived amounts must be entered after the repayment.
    /// </summary>
    private void tb_BackMoney_TextChanged(object sender, System.EventArgs e) {
      if(ml.stringToSingle(tb_BackMoney.Text)>ml.stringToSingle(tb_ShortMoney.Text)) {
        MyMessageBox message=new MyMessageBox("还款金额不需要大于欠款金额！");
        message.ShowDialog();
        tb_BackMoney.Text=tb_ShortMoney.Text;
      }else {
        tb_Left.Text=(ml.stringToSingle(tb_ShortMoney.Text)-ml.stringToSingle(tb_BackMoney.Text)).ToString();
        tb_CashMoney.Text=tb_BackMoney.Text;
      }
    }

    /// <summary>
    /// Only the first staff slot gets the repayment amount filled in automatically; the other three
    /// keep what was typed.
    /// </summary>
    private void mcc_Employee1_TextChanged(object sender, EventArgs e)
    {
      tb_Money1.Text = tb_BackMoney.Text;
    }
  }
}
