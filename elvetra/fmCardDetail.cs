/*
 * Shows the history of one consumption card in a borderless form with six tabs: receipts with item
 * and product detail, item and product lines on their own, account movements, point use,
 * count-card top-ups, and the staff linked to card issue and top-up. A constructor stores the card
 * row, either looked up by card number or passed in. On Load the header labels are filled and
 * dataRefresh runs. dataRefresh loads three related receipt tables into a fresh DataSet, binds
 * them, then fills the remaining grids through the per-card query methods. Every query is built by
 * string concatenation, with values passed through EscapeSql.
 */
namespace elvetra
{
    using Vallalia.UICtrols.MemberCareCard;
    using Janus.Windows.EditControls;
    using FrameStyle = Janus.Windows.EditControls.FrameStyle;
    using BorderStyle = System.Windows.Forms.BorderStyle;
    using Janus.Windows.GridEX;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;

    public class fmCardDetail : Form
    {
        /// <summary>
        /// Receipt row count from the most recent dataRefresh.
        /// </summary>
        private int iCount;
        private DataSet tmpDataSet;
        /// <summary>
        /// Currency manager for the ReceiptBill table of the current DataSet; replaced on each
        /// refresh.
        /// </summary>
        private BindingManagerBase myBind;
        /// <summary>
        /// Card row shown by the form. It stays null when the lookup finds no card, and then Load
        /// leaves the labels blank and runs no queries.
        /// </summary>
        private DataRow drCard;
        private IContainer components;
        private UIGroupBox uiGroupBox1;
        protected UIButton btnExit;
        private UIGroupBox uiGroupBox2;
        private UIGroupBox uiGroupBox3;
        private Janus.Windows.UI.Tab.UITab uiTab2;
        private Janus.Windows.UI.Tab.UITabPage uitp_Check;
        private Janus.Windows.UI.Tab.UITabPage uitp_PrintView;
        private Janus.Windows.GridEX.GridEX gridItem;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage2;
        private Janus.Windows.GridEX.GridEX gridEX2;
        private Label label4;
        private Label lbCardNumber;
        private Label label1;
        private Label label2;
        private Label lbMemberNumber;
        private Label lbMemberName;
        private Label lb_Caption;
        private Label lbClose;
        private Janus.Windows.GridEX.GridEX gridProduct;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage3;
        private Janus.Windows.GridEX.GridEX gridEX4;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage4;
        private Janus.Windows.GridEX.GridEX gridEX5;
        private Janus.Windows.GridEX.GridEX gridEX3;
        private csMakeLog ml = new csMakeLog();
        /// <summary>
        /// Shared by the four per-card query methods, so each call overwrites it. A grid keeps the
        /// table it was given, not this field.
        /// </summary>
        private DataTable myDataTable = new DataTable();
        private csDataBaseOperator dBo = new csDataBaseOperator();

        public fmCardDetail()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Queries the card by 卡号 and keeps only the first matching row; with no match drCard stays
        /// null.
        /// </summary>
        public fmCardDetail(string CardNumber)
        {
            this.InitializeComponent();
            DataTable dtCardInfor = new DataTable();
            dtCardInfor = this.dBo.ExecSQLQuery("Select * From Consumptioncardinfor Where 卡号 ='" + EscapeSql(CardNumber) + "'");
            if (dtCardInfor.Rows.Count > 0)
            {
                this.drCard = dtCardInfor.Rows[0];
            }
        }

        /// <summary>
        /// The row is used as given and must contain the 卡号, 顾客编号 and 顾客姓名 columns that Load reads.
        /// </summary>
        public fmCardDetail(DataRow CardInfor)
        {
            this.InitializeComponent();
            this.drCard = CardInfor;
        }

        /// <summary>
        /// Doubles each single quote, so a'b becomes a''b and stays inside the SQL literal. A null
        /// input returns null, which concatenates as an empty string.
        /// </summary>
        private static string EscapeSql(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Writes the exit log entry before closing; lbClose_Click closes without it.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.ml.userOut(csBasicConfig.fmCardDetail_Text);
            base.Close();
        }

        private void btn_Find_Click(object sender, EventArgs e)
        {
            this.dataRefresh();
        }

        /// <summary>
        /// Inner joins receipts, cards and employee deductions, keeping only receipts of type 发卡 or
        /// 充值 for this card. A receipt with no deduction row is left out.
        /// </summary>
        private void cardEmployeeInfor(string strCardNumber)
        {
            string sql = " SELECT ReceiptBill.编号, ConsumptionCardInfor.卡号, EmployeeDeduct.员工姓名,EmployeeDeduct.金额,ReceiptBill.类型,ReceiptBill.日期";
            sql = sql + " FROM (ReceiptBill INNER JOIN ConsumptionCardInfor ON ReceiptBill.卡号 = ConsumptionCardInfor.卡号) INNER JOIN EmployeeDeduct ON ReceiptBill.编号 = EmployeeDeduct.编号";
            sql = sql + " where (ReceiptBill.类型='发卡' OR ReceiptBill.类型='充值') and ReceiptBill.卡号='";
            sql = sql + EscapeSql(strCardNumber) + "'";
            this.myDataTable = this.dBo.ExecSQLQuery(sql);
            this.gridEX5.DataSource = this.myDataTable;
        }

        private void cardFillInfor(string strCardNumber)
        {
            string sql = " SELECT * FROM ConsumptionCardFill WHERE 卡号 = '";
            sql = sql + EscapeSql(strCardNumber) + "'";
            this.myDataTable = this.dBo.ExecSQLQuery(sql);
            this.gridEX2.DataSource = this.myDataTable;
        }

        /// <summary>
        /// The parameter is ignored; the filter uses the customer number in lbMemberNumber. Load
        /// must therefore set that label before this runs.
        /// </summary>
        private void cardPointInfor(string strCardNumber)
        {
            string sql = " SELECT * FROM CardPointConsumption WHERE 顾客编号 = '";
            sql = sql + EscapeSql(this.lbMemberNumber.Text) + "'";
            this.myDataTable = this.dBo.ExecSQLQuery(sql);
            this.gridEX3.DataSource = this.myDataTable;
        }

        /// <summary>
        /// A left join keeps history rows whose 单据号 has no receipt; their 日期 is null. The 1=1 lets
        /// each added clause start with And.
        /// </summary>
        private void cardTimesHistory(string strCardNumber)
        {
            string sql = " SELECT CardTimesHistory.*, 日期 FROM CardTimesHistory LEFT OUTER JOIN ";
            sql = sql + " ReceiptBill ON ReceiptBill.编号 = CardTimesHistory.单据号 Where 1=1 ";
            sql = sql + " And  CardTimesHistory.卡号= '" + EscapeSql(strCardNumber) + "'";
            this.myDataTable = this.dBo.ExecSQLQuery(sql);
            this.gridEX4.DataSource = this.myDataTable;
        }

        /// <summary>
        /// Each call builds a new DataSet, so repeated refreshes do not add duplicate tables or
        /// relations.
        /// </summary>
        private void dataRefresh()
        {
            string strSQL = null;
            this.tmpDataSet = new DataSet();
            strSQL = " SELECT * FROM ReceiptBill WHERE 1 = 1";
            if (this.drCard != null)
            {
                strSQL = strSQL + " And 卡号= '" + EscapeSql(this.drCard["卡号"].ToString()) + "'";
            }
            DataTable dtReceiptBill = this.dBo.ExecSQLQuery(strSQL);
            dtReceiptBill.TableName = "ReceiptBill";
            this.tmpDataSet.Tables.Add(dtReceiptBill);
            // Detail rows are inner-joined to ReceiptBill under the same card filter. Every child
            // 单据号 therefore has a parent row, which the relations added below need.
            strSQL = " SELECT *, ReceiptBill.日期 FROM ItemReceiptDetail INNER JOIN ReceiptBill ON ItemReceiptDetail.单据号 = ReceiptBill.编号 WHERE 1 = 1";
            if (this.drCard != null)
            {
                strSQL = strSQL + " And 卡号= '" + EscapeSql(this.drCard["卡号"].ToString()) + "'";
            }
            dtReceiptBill = this.dBo.ExecSQLQuery(strSQL);
            dtReceiptBill.TableName = "ItemReceiptDetail";
            this.tmpDataSet.Tables.Add(dtReceiptBill);
            strSQL = " SELECT *, ReceiptBill.日期 FROM ProductReceiptDetail INNER JOIN ReceiptBill ON ProductReceiptDetail.单据号 = ReceiptBill.编号 WHERE 1 = 1";
            if (this.drCard != null)
            {
                strSQL = strSQL + " And 卡号= '" + EscapeSql(this.drCard["卡号"].ToString()) + "'";
            }
            dtReceiptBill = this.dBo.ExecSQLQuery(strSQL);
            dtReceiptBill.TableName = "ProductReceiptDetail";
            this.tmpDataSet.Tables.Add(dtReceiptBill);
            // Adding these relations puts a unique constraint on 编号, so duplicate receipt numbers
            // make Relations.Add throw. The names ItemDetail and ProductDetail match the child
            // DataMember values in gridEX1's layout.
            DataColumn parentColumn = this.tmpDataSet.Tables["ReceiptBill"].Columns["编号"];
            DataColumn childColumn1 = this.tmpDataSet.Tables["ItemReceiptDetail"].Columns["单据号"];
            DataColumn childColumn2 = this.tmpDataSet.Tables["ProductReceiptDetail"].Columns["单据号"];
            DataRelation relation1 = new DataRelation("ItemDetail", parentColumn, childColumn1);
            DataRelation relation2 = new DataRelation("ProductDetail", parentColumn, childColumn2);
            this.tmpDataSet.Relations.Add(relation1);
            this.tmpDataSet.Relations.Add(relation2);
            this.gridEX1.SetDataBinding(this.tmpDataSet, "ReceiptBill");
            // Moves the receipt binding to the first row after every reload.
            this.myBind = this.BindingContext[this.tmpDataSet, "ReceiptBill"];
            this.myBind.Position = 0;
            this.iCount = this.tmpDataSet.Tables["ReceiptBill"].Rows.Count;
            this.gridItem.SetDataBinding(this.tmpDataSet, "ItemReceiptDetail");
            this.gridProduct.SetDataBinding(this.tmpDataSet, "ProductReceiptDetail");
            // With no card, the receipt tabs are filled unfiltered and the four per-card tabs are
            // left unchanged.
            if (this.drCard == null)
            {
                return;
            }
            this.cardFillInfor(this.drCard["卡号"].ToString());
            this.cardPointInfor(this.drCard["卡号"].ToString());
            this.cardTimesHistory(this.drCard["卡号"].ToString());
            this.cardEmployeeInfor(this.drCard["卡号"].ToString());
        }
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the caption and writes the entry log before the card check. Labels are filled
        /// before dataRefresh so cardPointInfor can read lbMemberNumber.
        /// </summary>
        private void fmCardDetail_Load(object sender, EventArgs e)
        {
            this.Text = csBasicConfig.fmCardDetail_Text;
            this.ml.userEnter(csBasicConfig.fmCardDetail_Text);
            if (this.drCard == null)
            {
                return;
            }
            this.lbCardNumber.Text = this.drCard["卡号"].ToString();
            this.lbMemberNumber.Text = this.drCard["顾客编号"].ToString();
            this.lbMemberName.Text = this.drCard["顾客姓名"].ToString();
            this.dataRefresh();
        }

        /// <summary>
        /// Designer layout code. SelectedIndex 5 opens the form on the last tab. gridEX5's 单据号
        /// column reads the 编号 field selected by cardEmployeeInfor. btnExit's Cancel result also
        /// closes the form when it is shown modally.
        /// </summary>
        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(fmCardDetail));
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout2 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridProduct_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout3 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout4 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout5 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX_DesignTimeLayout6 = new Janus.Windows.GridEX.GridEXLayout();
            this.uiGroupBox1 = new UIGroupBox();
            this.btnExit = new UIButton();
            this.uiGroupBox2 = new UIGroupBox();
            this.uiTab2 = new Janus.Windows.UI.Tab.UITab();
            this.uitp_Check = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uitp_PrintView = new Janus.Windows.UI.Tab.UITabPage();
            this.gridItem = new Janus.Windows.GridEX.GridEX();
            this.gridProduct = new Janus.Windows.GridEX.GridEX();
            this.uiTabPage1 = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.uiTabPage2 = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX3 = new Janus.Windows.GridEX.GridEX();
            this.uiTabPage3 = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX4 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox3 = new UIGroupBox();
            this.lbMemberName = new Label();
            this.lbMemberNumber = new Label();
            this.label2 = new Label();
            this.label1 = new Label();
            this.lbCardNumber = new Label();
            this.label4 = new Label();
            this.lb_Caption = new Label();
            this.lbClose = new Label();
            this.uiTabPage4 = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX5 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox1.BeginInit();
            this.uiGroupBox1.SuspendLayout();
            this.uiGroupBox2.BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.uiTab2.BeginInit();
            this.uiTab2.SuspendLayout();
            this.uitp_Check.SuspendLayout();
            this.gridEX1.BeginInit();
            this.uitp_PrintView.SuspendLayout();
            this.gridItem.BeginInit();
            this.gridProduct.BeginInit();
            this.uiTabPage1.SuspendLayout();
            this.gridEX2.BeginInit();
            this.uiTabPage2.SuspendLayout();
            this.gridEX3.BeginInit();
            this.uiTabPage3.SuspendLayout();
            this.gridEX4.BeginInit();
            this.uiGroupBox3.BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.uiTabPage4.SuspendLayout();
            this.gridEX5.BeginInit();
            base.SuspendLayout();
            this.uiGroupBox1.BackColor = Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.FrameStyle = FrameStyle.None;
            this.uiGroupBox1.Location = new Point(0, 0x255);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new Size(0x33a, 40);
            this.uiGroupBox1.TabIndex = 460;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            this.btnExit.DialogResult = DialogResult.Cancel;
            this.btnExit.Image = (Image) manager.GetObject("btnExit.Image");
            this.btnExit.ImageSize = new Size(20, 20);
            this.btnExit.Location = new Point(520, 8);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new Size(0x60, 0x1a);
            this.btnExit.TabIndex = 0xab;
            this.btnExit.Text = "退 出(&E)";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btnExit.Click += new EventHandler(this.btn_Close_Click);
            this.uiGroupBox2.BackColor = Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.uiTab2);
            this.uiGroupBox2.Dock = DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = FrameStyle.None;
            this.uiGroupBox2.Location = new Point(0, 0x58);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new Size(0x33a, 0x225);
            this.uiGroupBox2.TabIndex = 0x1cd;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            this.uiTab2.BackColor = Color.Transparent;
            this.uiTab2.Controls.Add(this.uitp_Check);
            this.uiTab2.Controls.Add(this.uitp_PrintView);
            this.uiTab2.Controls.Add(this.uiTabPage1);
            this.uiTab2.Controls.Add(this.uiTabPage2);
            this.uiTab2.Controls.Add(this.uiTabPage3);
            this.uiTab2.Controls.Add(this.uiTabPage4);
            this.uiTab2.Dock = DockStyle.Fill;
            this.uiTab2.Location = new Point(0, 0);
            this.uiTab2.Name = "uiTab2";
            this.uiTab2.SelectedIndex = 5;
            this.uiTab2.Size = new Size(0x33a, 0x225);
            this.uiTab2.TabIndex = 0x17f;
            this.uiTab2.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] { this.uitp_Check, this.uitp_PrintView, this.uiTabPage1, this.uiTabPage2, this.uiTabPage3, this.uiTabPage4 });
            this.uiTab2.TabStripFormatStyle.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.uiTab2.TabStripFormatStyle.BackColorGradient = Color.FromArgb(0xfe, 0xcd, 180);
            this.uiTab2.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.ExcelWorkBook;
            this.uitp_Check.Controls.Add(this.gridEX1);
            this.uitp_Check.Location = new Point(1, 0x17);
            this.uitp_Check.Name = "uitp_Check";
            this.uitp_Check.Size = new Size(0x338, 0x20d);
            this.uitp_Check.TabIndex = 0;
            this.uitp_Check.Text = "消费单据明细";
            this.gridEX1.AllowEdit = InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ReceiptBill</Caption><ChildTables Collection=\"true\"><Table0 ID=\"Table2\"><Columns Collection=\"true\"><Column0 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>0</Position><Width>220</Width></Column0><Column1 ID=\"项目单价\"><Caption>单价</Caption><DataMember>项目单价</DataMember><Key>项目单价</Key><Position>1</Position><Width>49</Width></Column1><Column2 ID=\"项目次数\"><Caption>次数</Caption><DataMember>项目次数</DataMember><Key>项目次数</Key><Position>2</Position><Width>35</Width></Column2><Column3 ID=\"项目折扣\"><Caption>折扣</Caption><DataMember>项目折扣</DataMember><Key>项目折扣</Key><Position>3</Position><Width>43</Width></Column3><Column4 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>4</Position><Width>59</Width></Column4><Column5 ID=\"其他金额\"><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>5</Position><Width>61</Width></Column5><Column6 ID=\"项目金额\"><Caption>金额</Caption><DataMember>项目金额</DataMember><Key>项目金额</Key><Position>6</Position><Width>57</Width></Column6><Column7 ID=\"服务师\"><Caption>服务师</Caption><DataMember>服务师</DataMember><Key>服务师</Key><Position>7</Position><Width>52</Width></Column7><Column8 ID=\"服务师点客\"><Caption>点</Caption><DataMember>服务师点客</DataMember><Key>服务师点客</Key><Position>8</Position><Width>23</Width></Column8><Column9 ID=\"助理\"><Caption>助理</Caption><DataMember>助理</DataMember><Key>助理</Key><Position>9</Position><Width>44</Width></Column9><Column10 ID=\"助理点客\"><Caption>点</Caption><DataMember>助理点客</DataMember><Key>助理点客</Key><Position>10</Position><Width>24</Width></Column10><Column11 ID=\"第二助理\"><Caption>二助</Caption><DataMember>第二助理</DataMember><Key>第二助理</Key><Position>11</Position><Width>42</Width></Column11><Column12 ID=\"第二助理点客\"><Caption>点</Caption><DataMember>第二助理点客</DataMember><Key>第二助理点客</Key><Position>12</Position><Width>24</Width></Column12><Column13 ID=\"第三助理\"><Caption>三助</Caption><DataMember>第三助理</DataMember><Key>第三助理</Key><Position>13</Position><Width>49</Width></Column13><Column14 ID=\"第三助理点客\"><Caption>点</Caption><DataMember>第三助理点客</DataMember><Key>第三助理点客</Key><Position>14</Position><Width>24</Width></Column14><Column15 ID=\"第四助理\"><Caption>四助</Caption><DataMember>第四助理</DataMember><Key>第四助理</Key><Position>15</Position><Width>47</Width></Column15><Column16 ID=\"第四助理点客\"><Caption>点</Caption><DataMember>第四助理点客</DataMember><Key>第四助理点客</Key><Position>16</Position><Width>26</Width></Column16></Columns><DataMember>ItemDetail</DataMember><GroupCondition ID=\"\" /><Key>Table2</Key><TotalRow>False</TotalRow></Table0><Table1 ID=\"Table1\"><Columns Collection=\"true\"><Column0 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>0</Position><Width>221</Width></Column0><Column1 ID=\"产品单价\"><Caption>单价</Caption><DataMember>产品单价</DataMember><Key>产品单价</Key><Position>1</Position><Width>50</Width></Column1><Column2 ID=\"产品数量\"><Caption>数量</Caption><DataMember>产品数量</DataMember><Key>产品数量</Key><Position>2</Position><Width>35</Width></Column2><Column3 ID=\"产品折扣\"><Caption>折扣</Caption><DataMember>产品折扣</DataMember><Key>产品折扣</Key><Position>3</Position><Width>44</Width></Column3><Column4 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>4</Position><Width>58</Width></Column4><Column5 ID=\"其他金额\"><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>5</Position><Width>63</Width></Column5><Column6 ID=\"产品金额\"><Caption>金额</Caption><DataMember>产品金额</DataMember><Key>产品金额</Key><Position>6</Position><Width>56</Width></Column6><Column7 ID=\"销售员1\"><Caption>销售员1</Caption><DataMember>销售员1</DataMember><Key>销售员1</Key><Position>7</Position><Width>55</Width></Column7><Column8 ID=\"销售员2\"><Caption>销售员2</Caption><DataMember>销售员2</DataMember><Key>销售员2</Key><Position>8</Position><Width>53</Width></Column8><Column9 ID=\"销售员3\"><Caption>销售员3</Caption><DataMember>销售员3</DataMember><Key>销售员3</Key><Position>9</Position><Width>56</Width></Column9><Column10 ID=\"销售员4\"><Caption>销售员4</Caption><DataMember>销售员4</DataMember><Key>销售员4</Key><Position>10</Position><Width>54</Width></Column10><Column11 ID=\"仓库\"><Caption>仓库</Caption><DataMember>仓库</DataMember><Key>仓库</Key><Position>11</Position></Column11></Columns><DataMember>ProductDetail</DataMember><GroupCondition ID=\"\" /><Key>Table1</Key><TotalRow>False</TotalRow></Table1></ChildTables><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>131</Width></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>1</Position><Width>60</Width></Column1><Column2 ID=\"总金额\"><Caption>总金额</Caption><DataMember>总金额</DataMember><Key>总金额</Key><Position>2</Position><Width>48</Width><TotalFormatString>f</TotalFormatString></Column2><Column3 ID=\"总数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数</Caption><DataMember>总数量</DataMember><Key>总数量</Key><Position>3</Position><Width>22</Width><TotalFormatString>f</TotalFormatString></Column3><Column4 ID=\"折扣率\"><Caption>折扣率</Caption><DataMember>折扣率</DataMember><Key>折扣率</Key><Position>4</Position><Visible>False</Visible><Width>49</Width></Column4><Column5 ID=\"免单\"><AggregateFunction>Sum</AggregateFunction><Caption>免单</Caption><DataMember>免单</DataMember><Key>免单</Key><Position>5</Position><Width>37</Width><TotalFormatString>f</TotalFormatString></Column5><Column6 ID=\"应收金额\"><Caption>金额</Caption><DataMember>应收金额</DataMember><Key>应收金额</Key><Position>6</Position><Width>39</Width><TotalFormatString>f</TotalFormatString></Column6><Column7 ID=\"现金\"><AggregateFunction>Sum</AggregateFunction><Caption>现金</Caption><DataMember>现金</DataMember><Key>现金</Key><Position>7</Position><Width>39</Width><TotalFormatString>f</TotalFormatString></Column7><Column8 ID=\"会员卡\"><AggregateFunction>Sum</AggregateFunction><Caption>会员卡</Caption><DataMember>会员卡</DataMember><Key>会员卡</Key><Position>8</Position><Width>48</Width><TotalFormatString>f</TotalFormatString></Column8><Column9 ID=\"银行卡\"><AggregateFunction>Sum</AggregateFunction><Caption>银行卡</Caption><DataMember>银行卡</DataMember><Key>银行卡</Key><Position>9</Position><Width>46</Width><TotalFormatString>f</TotalFormatString></Column9><Column10 ID=\"欠款\"><AggregateFunction>Sum</AggregateFunction><Caption>欠款</Caption><DataMember>欠款</DataMember><Key>欠款</Key><Position>10</Position><Width>36</Width><TotalFormatString>f</TotalFormatString></Column10><Column11 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>f</FormatString><Key>日期</Key><Position>11</Position><Width>106</Width></Column11><Column12 ID=\"卡号\"><Caption>卡号</Caption><DataMember>卡号</DataMember><Key>卡号</Key><Position>12</Position><Width>84</Width></Column12><Column13 ID=\"状态\"><Caption>状态</Caption><DataMember>状态</DataMember><Key>状态</Key><Position>13</Position><Width>51</Width></Column13><Column14 ID=\"操作员\"><Caption>操作员</Caption><DataMember>操作员</DataMember><Key>操作员</Key><Position>14</Position><Width>48</Width></Column14><Column15 ID=\"性别\"><Caption>性别</Caption><DataMember>性别</DataMember><Key>性别</Key><Position>15</Position><Width>36</Width></Column15><Column16 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>16</Position></Column16><Column17 ID=\"顾客编号\"><Caption>顾客编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>17</Position><Width>61</Width></Column17></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>11</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX_DesignTimeLayout;
            this.gridEX1.Dock = DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new Font("宋体", 9f);
            this.gridEX1.HeaderFormatStyle.BackColor = Color.FromArgb(0xd4, 0xe8, 0xd7);
            this.gridEX1.HeaderFormatStyle.ForeColor = SystemColors.ControlText;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Location = new Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new Size(0x338, 0x20d);
            this.gridEX1.TabIndex = 0x17d;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.uitp_PrintView.Controls.Add(this.gridItem);
            this.uitp_PrintView.Controls.Add(this.gridProduct);
            this.uitp_PrintView.Location = new Point(1, 0x17);
            this.uitp_PrintView.Name = "uitp_PrintView";
            this.uitp_PrintView.Size = new Size(0x338, 0x20d);
            this.uitp_PrintView.TabIndex = 1;
            this.uitp_PrintView.Text = "项目产品消费明细";
            this.uitp_PrintView.Visible = false;
            this.gridItem.AllowEdit = InheritableBoolean.False;
            gridEX_DesignTimeLayout2.LayoutString = "<GridEXLayoutData><RootTable><Caption>项目消费记录</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position><Width>89</Width></Column0><Column1 ID=\"单据号\"><AggregateFunction>Count</AggregateFunction><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position></Column1><Column2 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>2</Position><Width>119</Width></Column2><Column3 ID=\"项目次数\"><AggregateFunction>Sum</AggregateFunction><Caption>次数</Caption><DataMember>项目次数</DataMember><Key>项目次数</Key><Position>3</Position><Width>37</Width></Column3><Column4 ID=\"项目单价\"><Caption>单价</Caption><DataMember>项目单价</DataMember><Key>项目单价</Key><Position>4</Position><Width>44</Width></Column4><Column5 ID=\"项目金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>项目金额</DataMember><Key>项目金额</Key><Position>5</Position><Width>62</Width></Column5><Column6 ID=\"项目折扣\"><Caption>折扣</Caption><DataMember>项目折扣</DataMember><Key>项目折扣</Key><Position>6</Position><Width>46</Width></Column6><Column7 ID=\"服务师\"><Caption>服务师</Caption><DataMember>服务师</DataMember><Key>服务师</Key><Position>7</Position><Width>48</Width></Column7><Column8 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>8</Position><Width>58</Width></Column8><Column9 ID=\"其他金额\"><AggregateFunction>Sum</AggregateFunction><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>9</Position><Width>60</Width></Column9><Column10 ID=\"服务师点客\"><Caption>点客</Caption><DataMember>服务师点客</DataMember><Key>服务师点客</Key><Position>10</Position><Width>37</Width></Column10><Column11 ID=\"助理\"><Caption>助理</Caption><DataMember>助理</DataMember><Key>助理</Key><Position>11</Position><Width>43</Width></Column11><Column12 ID=\"助理点客\"><Caption>点客</Caption><DataMember>助理点客</DataMember><Key>助理点客</Key><Position>12</Position><Width>33</Width></Column12><Column13 ID=\"第二助理\"><Caption>第二助理</Caption><DataMember>第二助理</DataMember><Key>第二助理</Key><Position>13</Position><Width>61</Width></Column13><Column14 ID=\"第二助理点客\"><Caption>点客</Caption><DataMember>第二助理点客</DataMember><Key>第二助理点客</Key><Position>14</Position><Width>35</Width></Column14><Column15 ID=\"第三助理\"><Caption>第三助理</Caption><DataMember>第三助理</DataMember><Key>第三助理</Key><Position>15</Position><Width>66</Width></Column15><Column16 ID=\"第三助理点客\"><Caption>点客</Caption><DataMember>第三助理点客</DataMember><Key>第三助理点客</Key><Position>16</Position><Width>36</Width></Column16><Column17 ID=\"第四助理\"><Caption>第四助理</Caption><DataMember>第四助理</DataMember><Key>第四助理</Key><Position>17</Position><Width>61</Width></Column17><Column18 ID=\"第四助理点客\"><Caption>点客</Caption><DataMember>第四助理点客</DataMember><Key>第四助理点客</Key><Position>18</Position><Width>38</Width></Column18></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow></RootTable></GridEXLayoutData>";
            this.gridItem.DesignTimeLayout = gridEX_DesignTimeLayout2;
            this.gridItem.Dock = DockStyle.Fill;
            this.gridItem.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridItem.Font = new Font("宋体", 9f);
            this.gridItem.GroupByBoxVisible = false;
            this.gridItem.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridItem.Hierarchical = true;
            this.gridItem.Location = new Point(0, 0);
            this.gridItem.Name = "gridItem";
            this.gridItem.Size = new Size(0x338, 0x17d);
            this.gridItem.TabIndex = 0x17f;
            this.gridItem.TableHeaders = InheritableBoolean.True;
            this.gridItem.TabStop = false;
            this.gridItem.TotalRow = InheritableBoolean.True;
            this.gridItem.TotalRowFormatStyle.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.gridItem.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.gridProduct.AllowEdit = InheritableBoolean.False;
            this.gridProduct.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridProduct_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>产品购买记录</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position><Width>84</Width></Column0><Column1 ID=\"单据号\"><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position></Column1><Column2 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>2</Position><Width>137</Width></Column2><Column3 ID=\"产品数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>产品数量</DataMember><Key>产品数量</Key><Position>5</Position><Width>41</Width></Column3><Column4 ID=\"产品单价\"><Caption>单价</Caption><DataMember>产品单价</DataMember><Key>产品单价</Key><Position>3</Position><Width>50</Width></Column4><Column5 ID=\"产品折扣\"><Caption>折扣</Caption><DataMember>产品折扣</DataMember><Key>产品折扣</Key><Position>4</Position><Width>46</Width></Column5><Column6 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>7</Position><Width>60</Width></Column6><Column7 ID=\"其他金额\"><AggregateFunction>Sum</AggregateFunction><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>8</Position><Width>60</Width></Column7><Column8 ID=\"产品金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>产品金额</DataMember><Key>产品金额</Key><Position>6</Position><Width>71</Width></Column8><Column9 ID=\"销售员1\"><Caption>销售员1</Caption><DataMember>销售员1</DataMember><Key>销售员1</Key><Position>9</Position><Width>56</Width></Column9><Column10 ID=\"销售员2\"><Caption>销售员2</Caption><DataMember>销售员2</DataMember><Key>销售员2</Key><Position>10</Position><Width>55</Width></Column10><Column11 ID=\"销售员3\"><Caption>销售员3</Caption><DataMember>销售员3</DataMember><Key>销售员3</Key><Position>11</Position><Width>56</Width></Column11><Column12 ID=\"销售员4\"><Caption>销售员4</Caption><DataMember>销售员4</DataMember><Key>销售员4</Key><Position>12</Position><Width>60</Width></Column12><Column13 ID=\"仓库\"><Caption>仓库</Caption><DataMember>仓库</DataMember><Key>仓库</Key><Position>13</Position></Column13></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridProduct.DesignTimeLayout = gridProduct_DesignTimeLayout;
            this.gridProduct.Dock = DockStyle.Bottom;
            this.gridProduct.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridProduct.Font = new Font("宋体", 9f);
            this.gridProduct.GroupByBoxVisible = false;
            this.gridProduct.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridProduct.Hierarchical = true;
            this.gridProduct.Location = new Point(0, 0x17d);
            this.gridProduct.Name = "gridProduct";
            this.gridProduct.Size = new Size(0x338, 0x90);
            this.gridProduct.TabIndex = 0x181;
            this.gridProduct.TableHeaders = InheritableBoolean.True;
            this.gridProduct.TabStop = false;
            this.gridProduct.TotalRow = InheritableBoolean.True;
            this.gridProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.uiTabPage1.Controls.Add(this.gridEX2);
            this.uiTabPage1.Location = new Point(1, 0x17);
            this.uiTabPage1.Name = "uiTabPage1";
            this.uiTabPage1.Size = new Size(0x338, 0x20d);
            this.uiTabPage1.TabIndex = 2;
            this.uiTabPage1.Text = "账务明细";
            this.gridEX2.AllowEdit = InheritableBoolean.False;
            this.gridEX2.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX_DesignTimeLayout3.LayoutString = "<GridEXLayoutData><RootTable><Caption>卡历史交易</Caption><Columns Collection=\"true\"><Column0 ID=\"单号\"><Caption>单号</Caption><DataMember>单号</DataMember><Key>单号</Key><Position>0</Position><Width>121</Width></Column0><Column1 ID=\"前次余额\"><Caption>前次余额</Caption><DataMember>前次余额</DataMember><Key>前次余额</Key><Position>1</Position><Width>64</Width></Column1><Column2 ID=\"存入金额\"><Caption>金额</Caption><DataMember>存入金额</DataMember><Key>存入金额</Key><Position>2</Position><Width>49</Width></Column2><Column3 ID=\"本次余额\"><Caption>本次余额</Caption><DataMember>本次余额</DataMember><Key>本次余额</Key><Position>3</Position><Width>61</Width></Column3><Column4 ID=\"经办人\"><Caption>经办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Position>4</Position><Width>59</Width></Column4><Column5 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>5</Position><Width>77</Width></Column5><Column6 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>6</Position><Width>277</Width></Column6><Column7 ID=\"类别\"><Caption>类别</Caption><DataMember>类别</DataMember><Key>类别</Key><Position>7</Position><Width>55</Width></Column7></Columns><GroupCondition ID=\"\" /><Key>ConsumptionCardFill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>5</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridEX2.DesignTimeLayout = gridEX_DesignTimeLayout3;
            this.gridEX2.Dock = DockStyle.Fill;
            this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX2.Font = new Font("宋体", 9f);
            this.gridEX2.Hierarchical = true;
            this.gridEX2.Location = new Point(0, 0);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.Size = new Size(0x338, 0x20d);
            this.gridEX2.TabIndex = 0x180;
            this.gridEX2.TabStop = false;
            this.gridEX2.TotalRow = InheritableBoolean.True;
            this.gridEX2.TotalRowFormatStyle.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.uiTabPage2.Controls.Add(this.gridEX3);
            this.uiTabPage2.Location = new Point(1, 0x17);
            this.uiTabPage2.Name = "uiTabPage2";
            this.uiTabPage2.Size = new Size(0x338, 0x20d);
            this.uiTabPage2.TabIndex = 3;
            this.uiTabPage2.Text = "积分消费明细";
            this.gridEX3.AllowEdit = InheritableBoolean.False;
            this.gridEX3.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX_DesignTimeLayout4.LayoutString = "<GridEXLayoutData><RootTable><Caption>CardPointConsumption</Caption><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>38</Width></Column0><Column1 ID=\"使用积分\"><Caption>使用积分</Caption><DataMember>使用积分</DataMember><Key>使用积分</Key><Position>1</Position><Width>79</Width></Column1><Column2 ID=\"经办人\"><Caption>经办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Position>2</Position><Width>68</Width></Column2><Column3 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>3</Position><Width>111</Width></Column3><Column4 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>4</Position><Width>489</Width></Column4></Columns><GroupCondition ID=\"\" /><Key>CardPointConsumption</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>3</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridEX3.DesignTimeLayout = gridEX_DesignTimeLayout4;
            this.gridEX3.Dock = DockStyle.Fill;
            this.gridEX3.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX3.Font = new Font("宋体", 9f);
            this.gridEX3.Hierarchical = true;
            this.gridEX3.Location = new Point(0, 0);
            this.gridEX3.Name = "gridEX3";
            this.gridEX3.Size = new Size(0x338, 0x20d);
            this.gridEX3.TabIndex = 0x17f;
            this.gridEX3.TabStop = false;
            this.gridEX3.TotalRow = InheritableBoolean.True;
            this.gridEX3.TotalRowFormatStyle.BackColor = Color.FromArgb(0xff, 0xff, 0xc0);
            this.gridEX3.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.uiTabPage3.Controls.Add(this.gridEX4);
            this.uiTabPage3.Location = new Point(1, 0x17);
            this.uiTabPage3.Name = "uiTabPage3";
            this.uiTabPage3.Size = new Size(0x338, 0x20d);
            this.uiTabPage3.TabIndex = 4;
            this.uiTabPage3.Text = "次卡充值明细";
            this.gridEX4.AllowEdit = InheritableBoolean.False;
            gridEX_DesignTimeLayout5.LayoutString = "<GridEXLayoutData><RootTable><Caption>次卡充值明细</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position></Column0><Column1 ID=\"单据号\"><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position><Width>151</Width></Column1><Column2 ID=\"卡号\"><Caption>卡号</Caption><DataMember>卡号</DataMember><Key>卡号</Key><Position>2</Position></Column2><Column3 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>3</Position><Width>181</Width></Column3><Column4 ID=\"次数\"><AggregateFunction>Sum</AggregateFunction><Caption>次数</Caption><DataMember>次数</DataMember><Key>次数</Key><Position>4</Position><Width>52</Width></Column4><Column5 ID=\"金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>5</Position><TotalFormatString>f</TotalFormatString></Column5></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridEX4.DesignTimeLayout = gridEX_DesignTimeLayout5;
            this.gridEX4.Dock = DockStyle.Fill;
            this.gridEX4.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX4.Font = new Font("宋体", 9f);
            this.gridEX4.GroupByBoxVisible = false;
            this.gridEX4.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX4.Hierarchical = true;
            this.gridEX4.Location = new Point(0, 0);
            this.gridEX4.Name = "gridEX4";
            this.gridEX4.Size = new Size(0x338, 0x20d);
            this.gridEX4.TabIndex = 0x182;
            this.gridEX4.TableHeaders = InheritableBoolean.True;
            this.gridEX4.TabStop = false;
            this.gridEX4.TotalRow = InheritableBoolean.True;
            this.gridEX4.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.uiGroupBox3.BackColor = Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.lbMemberName);
            this.uiGroupBox3.Controls.Add(this.lbMemberNumber);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.lbCardNumber);
            this.uiGroupBox3.Controls.Add(this.label4);
            this.uiGroupBox3.Dock = DockStyle.Top;
            this.uiGroupBox3.FrameStyle = FrameStyle.None;
            this.uiGroupBox3.Location = new Point(0, 0x23);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new Size(0x33a, 0x35);
            this.uiGroupBox3.TabIndex = 0x1ce;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            this.lbMemberName.BackColor = Color.Transparent;
            this.lbMemberName.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lbMemberName.ForeColor = Color.Red;
            this.lbMemberName.Location = new Point(0x268, 0xd);
            this.lbMemberName.Name = "lbMemberName";
            this.lbMemberName.Size = new Size(0x58, 0x18);
            this.lbMemberName.TabIndex = 420;
            this.lbMemberName.TextAlign = ContentAlignment.MiddleLeft;
            this.lbMemberNumber.BackColor = Color.Transparent;
            this.lbMemberNumber.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lbMemberNumber.ForeColor = Color.Red;
            this.lbMemberNumber.Location = new Point(0x1a0, 0xd);
            this.lbMemberNumber.Name = "lbMemberNumber";
            this.lbMemberNumber.Size = new Size(0x5f, 0x18);
            this.lbMemberNumber.TabIndex = 0x1a3;
            this.lbMemberNumber.TextAlign = ContentAlignment.MiddleLeft;
            this.label2.AutoSize = true;
            this.label2.BackColor = Color.Transparent;
            this.label2.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label2.Location = new Point(0x210, 0x10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x58, 0x16);
            this.label2.TabIndex = 0x1a2;
            this.label2.Text = "顾客姓名：";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Transparent;
            this.label1.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label1.Location = new Point(0x150, 0x10);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x58, 0x16);
            this.label1.TabIndex = 0x1a1;
            this.label1.Text = "顾客编号：";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            this.lbCardNumber.BackColor = Color.Transparent;
            this.lbCardNumber.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lbCardNumber.ForeColor = Color.Red;
            this.lbCardNumber.Location = new Point(0x98, 13);
            this.lbCardNumber.Name = "lbCardNumber";
            this.lbCardNumber.Size = new Size(0xa8, 0x18);
            this.lbCardNumber.TabIndex = 0x1a0;
            this.lbCardNumber.TextAlign = ContentAlignment.MiddleLeft;
            this.label4.AutoSize = true;
            this.label4.BackColor = Color.Transparent;
            this.label4.Font = new Font("宋体", 12f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.label4.Location = new Point(0x20, 0x10);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x79, 0x16);
            this.label4.TabIndex = 0x19f;
            this.label4.Text = "查看的卡号是：";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            this.lb_Caption.BackColor = Color.SteelBlue;
            this.lb_Caption.BorderStyle = BorderStyle.Fixed3D;
            this.lb_Caption.Dock = DockStyle.Top;
            this.lb_Caption.FlatStyle = FlatStyle.Flat;
            this.lb_Caption.Font = new Font("宋体", 12f, FontStyle.Bold, GraphicsUnit.Point, 0x86);
            this.lb_Caption.ForeColor = SystemColors.ControlLightLight;
            this.lb_Caption.Image = (Image) manager.GetObject("lb_Caption.Image");
            this.lb_Caption.ImageAlign = ContentAlignment.TopLeft;
            this.lb_Caption.Location = new Point(0, 0);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new Size(0x33a, 0x23);
            this.lb_Caption.TabIndex = 0x1be;
            this.lb_Caption.Text = "消费卡明细";
            this.lb_Caption.TextAlign = ContentAlignment.MiddleCenter;
            this.lbClose.BackColor = Color.SteelBlue;
            this.lbClose.FlatStyle = FlatStyle.Flat;
            this.lbClose.Font = new Font("宋体", 9f, FontStyle.Regular, GraphicsUnit.Point, 0x86);
            this.lbClose.Image = (Image) manager.GetObject("lbClose.Image");
            this.lbClose.Location = new Point(0x314, 0);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new Size(0x20, 0x20);
            this.lbClose.TabIndex = 0x1cf;
            this.lbClose.Click += new EventHandler(this.lbClose_Click);
            this.uiTabPage4.Controls.Add(this.gridEX5);
            this.uiTabPage4.Location = new Point(1, 0x17);
            this.uiTabPage4.Name = "uiTabPage4";
            this.uiTabPage4.Size = new Size(0x338, 0x20d);
            this.uiTabPage4.TabIndex = 5;
            this.uiTabPage4.Text = "发卡充值员工记录";
            this.gridEX5.AllowEdit = InheritableBoolean.False;
            gridEX_DesignTimeLayout6.LayoutString = "<GridEXLayoutData><RootTable><Caption>发卡充值员工记录</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position></Column0><Column1 ID=\"单据号\"><Caption>单据号</Caption><DataMember>编号</DataMember><Key>单据号</Key><Position>1</Position><Width>151</Width></Column1><Column2 ID=\"卡号\"><Caption>卡号</Caption><DataMember>卡号</DataMember><Key>卡号</Key><Position>2</Position></Column2><Column3 ID=\"金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>3</Position><TotalFormatString>f</TotalFormatString></Column3><Column4 ID=\"员工姓名\"><Caption>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>4</Position></Column4><Column5 ID=\"类型\"><Caption>类型</Caption><DataMember>类型</DataMember><Key>类型</Key><Position>5</Position></Column5></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridEX5.DesignTimeLayout = gridEX_DesignTimeLayout6;
            this.gridEX5.Dock = DockStyle.Fill;
            this.gridEX5.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX5.Font = new Font("宋体", 9f);
            this.gridEX5.GroupByBoxVisible = false;
            this.gridEX5.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX5.Hierarchical = true;
            this.gridEX5.Location = new Point(0, 0);
            this.gridEX5.Name = "gridEX5";
            this.gridEX5.Size = new Size(0x338, 0x20d);
            this.gridEX5.TabIndex = 0x183;
            this.gridEX5.TableHeaders = InheritableBoolean.True;
            this.gridEX5.TabStop = false;
            this.gridEX5.TotalRow = InheritableBoolean.True;
            this.gridEX5.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(0x33a, 0x27d);
            base.Controls.Add(this.lbClose);
            base.Controls.Add(this.uiGroupBox2);
            base.Controls.Add(this.uiGroupBox3);
            base.Controls.Add(this.uiGroupBox1);
            base.Controls.Add(this.lb_Caption);
            base.FormBorderStyle = FormBorderStyle.None;
            base.MaximizeBox = false;
            base.Name = "fmCardDetail";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "卡明细查看";
            base.Load += new EventHandler(this.fmCardDetail_Load);
            this.uiGroupBox1.EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            this.uiGroupBox2.EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.uiTab2.EndInit();
            this.uiTab2.ResumeLayout(false);
            this.uitp_Check.ResumeLayout(false);
            this.gridEX1.EndInit();
            this.uitp_PrintView.ResumeLayout(false);
            this.gridItem.EndInit();
            this.gridProduct.EndInit();
            this.uiTabPage1.ResumeLayout(false);
            this.gridEX2.EndInit();
            this.uiTabPage2.ResumeLayout(false);
            this.gridEX3.EndInit();
            this.uiTabPage3.ResumeLayout(false);
            this.gridEX4.EndInit();
            this.uiGroupBox3.EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.uiTabPage4.ResumeLayout(false);
            this.gridEX5.EndInit();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Closes through the caption-bar close image without writing the exit log.
        /// </summary>
        private void lbClose_Click(object sender, EventArgs e)
        {
            base.Close();
        }
    }
}
