/*
 * A Windows Forms screen that shows one customer's purchase history. The customer number is kept
 * in the shared field strMemberNumber, which is written by the constructor, setMemberNumber, the
 * customer combo, the member picker dialog and the card box. The find button, or a card lookup
 * that succeeds, calls dataRefresh. dataRefresh loads receipts, item lines and product lines into
 * one DataSet, links them with relations and binds the grids. It then calls cardTimesHistory to
 * fill the top-up grid. When the date checkbox is ticked, every query is limited to whole days
 * from dt_From to dt_To.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace elvetra
{
    public class fmMemberAccountFind : fmBaseForm
    {
        /// <summary>
        /// Number of receipt rows found by the last dataRefresh.
        /// </summary>
        private int iCount;
        /// <summary>
        /// Rebuilt on every dataRefresh, so relations and tables from the previous search are not
        /// reused.
        /// </summary>
        private DataSet tmpDataSet;
        /// <summary>
        /// Currency manager for the ReceiptBill table; dataRefresh moves it to the first receipt.
        /// </summary>
        private BindingManagerBase myBind;
        /// <summary>
        /// Customer filter for every query. Null means no customer is chosen, and dataRefresh then
        /// stops with a prompt. An empty string passes that check and filters on an empty number.
        /// </summary>
        private string strMemberNumber;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
        private System.ComponentModel.IContainer components;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private Janus.Windows.EditControls.UICheckBox chb_Date;
        private System.Windows.Forms.Label label2;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private Janus.Windows.EditControls.UIButton btn_Find;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private csMakeLog ml = new csMakeLog();

        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.UI.Tab.UITab uiTab2;
        private Janus.Windows.UI.Tab.UITabPage uitp_Check;
        private Janus.Windows.UI.Tab.UITabPage uitp_PrintView;
        private Janus.Windows.GridEX.GridEX gridItem;
        private Janus.Windows.GridEX.GridEX gridProduct;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.UI.Tab.UITabPage uiTabPage1;
        private Janus.Windows.GridEX.GridEX gridEX2;
        /// <summary>
        /// Shared by cardTimesHistory, which binds it to gridEX2, and by the card lookup, which
        /// replaces the reference. gridEX2 keeps the table it was given.
        /// </summary>
        private DataTable myDataTable = new DataTable();
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Vallalia.Common.comCardNumber comCardNumber;
        /// <summary>
        /// Last card number read. comCardNumber_Leave writes it back into the card box, and it is
        /// empty when no number was read.
        /// </summary>
        private string strCardNumber = "";

        public fmMemberAccountFind()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Presets the customer; the Load handler copies it into the combo.
        /// </summary>
        public fmMemberAccountFind(string strNumber)
        {
            InitializeComponent();
            strMemberNumber = strNumber;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMemberAccountFind));
            Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX2_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridItem_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridProduct_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.chb_Date = new Janus.Windows.EditControls.UICheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiTab2 = new Janus.Windows.UI.Tab.UITab();
            this.uitp_Check = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiTabPage1 = new Janus.Windows.UI.Tab.UITabPage();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.uitp_PrintView = new Janus.Windows.UI.Tab.UITabPage();
            this.gridItem = new Janus.Windows.GridEX.GridEX();
            this.gridProduct = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.comCardNumber = new Vallalia.Common.comCardNumber(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab2)).BeginInit();
            this.uiTab2.SuspendLayout();
            this.uitp_Check.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            this.uiTabPage1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            this.uitp_PrintView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridItem)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            dt_From.DropDownCalendar.Name = "";
            dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            dt_From.DropDownCalendar.TabIndex = 0;
            dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_From.Location = new System.Drawing.Point(464, 24);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 4;
            this.dt_From.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // chb_Date
            // 
            this.chb_Date.Location = new System.Drawing.Point(392, 24);
            this.chb_Date.Name = "chb_Date";
            this.chb_Date.Size = new System.Drawing.Size(80, 23);
            this.chb_Date.TabIndex = 3;
            this.chb_Date.Text = "日期从：";
            this.chb_Date.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(568, 24);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 24);
            this.label2.TabIndex = 405;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            dt_To.DropDownCalendar.Name = "";
            dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            dt_To.DropDownCalendar.TabIndex = 0;
            dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_To.Location = new System.Drawing.Point(608, 24);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 5;
            this.dt_To.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            // 
            // btn_Find
            // 
            this.btn_Find.BackColor = System.Drawing.Color.Transparent;
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(728, 24);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(88, 24);
            this.btn_Find.TabIndex = 6;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(184, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(80, 24);
            this.label1.TabIndex = 409;
            this.label1.Text = "选择顾客：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(0, 24);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 24);
            this.label3.TabIndex = 410;
            this.label3.Text = "刷卡查询：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mcc_MemberInfor
            // 
            this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_MemberInfor_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><Capti" +
                "on>顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmpty" +
                "StringValue><EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</" +
                "Key><Position>0</Position></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption" +
                "><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>1</Position></Colum" +
                "n1></Columns><GroupCondition ID=\"\" /><PreviewRow>True</PreviewRow></RootTable><" +
                "WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>F" +
                "alse</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelectio" +
                "n>Highlight</HideSelection><DisplayMember>顾客姓名</DisplayMember><ValueMember>顾客编" +
                "号</ValueMember></GridEXLayoutData>";
            this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_Layout_0;
            this.mcc_MemberInfor.DisplayMember = "顾客姓名";
            this.mcc_MemberInfor.Location = new System.Drawing.Point(256, 24);
            this.mcc_MemberInfor.Name = "mcc_MemberInfor";
            this.mcc_MemberInfor.Size = new System.Drawing.Size(128, 21);
            this.mcc_MemberInfor.TabIndex = 459;
            this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_MemberInfor.ValueMember = "顾客编号";
            this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
            this.mcc_MemberInfor.ValueChanged += new System.EventHandler(this.mcc_MemberInfor_ValueChanged);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
            this.uiGroupBox1.TabIndex = 460;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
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
            this.btnExit.TabIndex = 171;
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
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 56);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 541);
            this.uiGroupBox2.TabIndex = 461;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // uiTab2
            // 
            this.uiTab2.BackColor = System.Drawing.Color.Transparent;
            this.uiTab2.Controls.Add(this.uitp_Check);
            this.uiTab2.Controls.Add(this.uitp_PrintView);
            this.uiTab2.Controls.Add(this.uiTabPage1);
            this.uiTab2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTab2.Location = new System.Drawing.Point(0, 0);
            this.uiTab2.Name = "uiTab2";
            this.uiTab2.SelectedIndex = 0;
            this.uiTab2.Size = new System.Drawing.Size(826, 541);
            this.uiTab2.TabIndex = 383;
            this.uiTab2.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.uitp_Check,
            this.uitp_PrintView,
            this.uiTabPage1});
            this.uiTab2.TabStripFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.uiTab2.TabStripFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(205)))), ((int)(((byte)(180)))));
            this.uiTab2.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
            // 
            // uitp_Check
            // 
            this.uitp_Check.Controls.Add(this.gridEX1);
            this.uitp_Check.Location = new System.Drawing.Point(1, 23);
            this.uitp_Check.Name = "uitp_Check";
            this.uitp_Check.Size = new System.Drawing.Size(824, 517);
            this.uitp_Check.TabIndex = 0;
            this.uitp_Check.Text = "消费记录";
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要" +
                "进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>ReceiptBill</Caption><ChildTables Collection" +
                "=\"true\"><Table0 ID=\"Table2\"><Columns Collection=\"true\"><Column0 ID=\"项目名称\"><C" +
                "aption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Posit" +
                "ion>0</Position><Width>220</Width></Column0><Column1 ID=\"项目单价\"><Caption>单价</C" +
                "aption><DataMember>项目单价</DataMember><Key>项目单价</Key><Position>1</Position>" +
                "<Width>49</Width></Column1><Column2 ID=\"项目次数\"><Caption>次数</Caption><DataMember" +
                ">项目次数</DataMember><Key>项目次数</Key><Position>2</Position><Width>35</Width></Column2" +
                "><Column3 ID=\"项目折扣\"><Caption>折扣</Caption><DataMember>项目折扣</DataMember><Key>" +
                "项目折扣</Key><Position>3</Position><Width>43</Width></Column3><Column4 ID=\"其他支付\"" +
                "><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Posit" +
                "ion>4</Position><Width>59</Width></Column4><Column5 ID=\"其他金额\"><Caption>其他金额</C" +
                "aption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>5</Position>" +
                "<Width>61</Width></Column5><Column6 ID=\"项目金额\"><Caption>金额</Caption><DataMember>" +
                "项目金额</DataMember><Key>项目金额</Key><Position>6</Position><Width>57</Width></Column6><" +
                "Column7 ID=\"服务师\"><Caption>服务师</Caption><DataMember>服务师</DataMember><Key>服务师<" +
                "/Key><Position>7</Position><Width>52</Width></Column7><Column8 ID=\"服务师点客\"><Ca" +
                "ption>点</Caption><DataMember>服务师点客</DataMember><Key>服务师点客</Key><Position>8</P" +
                "osition><Width>23</Width></Column8><Column9 ID=\"助理\"><Caption>助理</Caption><DataMemb" +
                "er>助理</DataMember><Key>助理</Key><Position>9</Position><Width>44</Width></Column9><Colum" +
                "n10 ID=\"助理点客\"><Caption>点</Caption><DataMember>助理点客</DataMember><Key>助理点客</Ke" +
                "y><Position>10</Position><Width>24</Width></Column10><Column11 ID=\"第二助理\"><Caption" +
                ">二助</Caption><DataMember>第二助理</DataMember><Key>第二助理</Key><Position>11</Position" +
                "><Width>42</Width></Column11><Column12 ID=\"第二助理点客\"><Caption>点</Caption><DataMember>第" +
                "二助理点客</DataMember><Key>第二助理点客</Key><Position>12</Position><Width>24</Width></Colu" +
                "mn12><Column13 ID=\"第三助理\"><Caption>三助</Caption><DataMember>第三助理</DataMember><Key>第三助" +
                "理</Key><Position>13</Position><Width>49</Width></Column13><Column14 ID=\"第三助理点客\"><Capt" +
                "ion>点</Caption><DataMember>第三助理点客</DataMember><Key>第三助理点客</Key><Position>14</Position" +
                "><Width>24</Width></Column14><Column15 ID=\"第四助理\"><Caption>四助</Caption><DataMember>第四助" +
                "理</DataMember><Key>第四助理</Key><Position>15</Position><Width>47</Width></Column15><Column" +
                "16 ID=\"第四助理点客\"><Caption>点</Caption><DataMember>第四助理点客</DataMember><Key>第四助理点客</" +
                "Key><Position>16</Position><Width>26</Width></Column16></Columns><DataMember>ItemDeta" +
                "il</DataMember><GroupCondition ID=\"\" /><Key>Table2</Key><TotalRow>False</TotalRow>" +
                "</Table0><Table1 ID=\"Table1\"><Columns Collection=\"true\"><Column0 ID=\"产品名称\"><Captio" +
                "n>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>0</P" +
                "osition><Width>221</Width></Column0><Column1 ID=\"产品单价\"><Caption>单价</Caption><Da" +
                "taMember>产品单价</DataMember><Key>产品单价</Key><Position>1</Position><Width>50</Widt" +
                "h></Column1><Column2 ID=\"产品数量\"><Caption>数量</Caption><DataMember>产品数量</DataMem" +
                "ber><Key>产品数量</Key><Position>2</Position><Width>35</Width></Column2><Column3 ID=\"产" +
                "品折扣\"><Caption>折扣</Caption><DataMember>产品折扣</DataMember><Key>产品折扣</Key><Posit" +
                "ion>3</Position><Width>44</Width></Column3><Column4 ID=\"其他支付\"><Caption>其他支付</Capt" +
                "ion><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>4</Position><Width>58" +
                "</Width></Column4><Column5 ID=\"其他金额\"><Caption>其他金额</Caption><DataMember>其他金额</Dat" +
                "aMember><Key>其他金额</Key><Position>5</Position><Width>63</Width></Column5><Column6 ID=\"" +
                "产品金额\"><Caption>金额</Caption><DataMember>产品金额</DataMember><Key>产品金额</Key><Posi" +
                "tion>6</Position><Width>56</Width></Column6><Column7 ID=\"销售员1\"><Caption>销售员1</Ca" +
                "ption><DataMember>销售员1</DataMember><Key>销售员1</Key><Position>7</Position><Width>55</" +
                "Width></Column7><Column8 ID=\"销售员2\"><Caption>销售员2</Caption><DataMember>销售员2</Data" +
                "Member><Key>销售员2</Key><Position>8</Position><Width>53</Width></Column8><Column9 ID=\"销" +
                "售员3\"><Caption>销售员3</Caption><DataMember>销售员3</DataMember><Key>销售员3</Key><Position" +
                ">9</Position><Width>56</Width></Column9><Column10 ID=\"销售员4\"><Caption>销售员4</Caption><" +
                "DataMember>销售员4</DataMember><Key>销售员4</Key><Position>10</Position><Width>54</Width></C" +
                "olumn10><Column11 ID=\"仓库\"><Caption>仓库</Caption><DataMember>仓库</DataMember><Key>仓库</" +
                "Key><Position>11</Position></Column11></Columns><DataMember>ProductDetail</Data" +
                "Member><GroupCondition ID=\"\" /><Key>Table1</Key><TotalRow>False</TotalRow></Table1>" +
                "</ChildTables><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><T" +
                "ypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringVa" +
                "lue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Width>131</W" +
                "idth></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</Data" +
                "Member><Key>顾客姓名</Key><Position>1</Position><Width>60</Width></Column1><Column2 ID=\"总" +
                "金额\"><Caption>总金额</Caption><DataMember>总金额</DataMember><Key>总金额</Key><Position>2</" +
                "Position><Width>48</Width><TotalFormatString>f</TotalFormatString></Column2><Column" +
                "3 ID=\"总数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数</Caption><DataMember" +
                ">总数量</DataMember><Key>总数量</Key><Position>3</Position><Width>22</Width><TotalFormatS" +
                "tring>f</TotalFormatString></Column3><Column4 ID=\"折扣率\"><Caption>折扣率</Caption><Da" +
                "taMember>折扣率</DataMember><Key>折扣率</Key><Position>4</Position><Visible>False</Visib" +
                "le><Width>49</Width></Column4><Column5 ID=\"免单\"><AggregateFunction>Sum</AggregateFun" +
                "ction><Caption>免单</Caption><DataMember>免单</DataMember><Key>免单</Key><Position>5</Positi" +
                "on><Width>37</Width><TotalFormatString>f</TotalFormatString></Column5><Column6 ID=\"应收" +
                "金额\"><Caption>金额</Caption><DataMember>应收金额</DataMember><Key>应收金额</Key><Position>6</" +
                "Position><Width>39</Width><TotalFormatString>f</TotalFormatString></Column6><Colum" +
                "n7 ID=\"现金\"><AggregateFunction>Sum</AggregateFunction><Caption>现金</Caption><DataMember" +
                ">现金</DataMember><Key>现金</Key><Position>7</Position><Width>39</Width><TotalFormatString" +
                ">f</TotalFormatString></Column7><Column8 ID=\"会员卡\"><AggregateFunction>Sum</Aggregat" +
                "eFunction><Caption>会员卡</Caption><DataMember>会员卡</DataMember><Key>会员卡</Key><Position>" +
                "8</Position><Width>48</Width><TotalFormatString>f</TotalFormatString></Column8><Col" +
                "umn9 ID=\"银行卡\"><AggregateFunction>Sum</AggregateFunction><Caption>银行卡</Caption><Da" +
                "taMember>银行卡</DataMember><Key>银行卡</Key><Position>9</Position><Width>46</Width><Total" +
                "FormatString>f</TotalFormatString></Column9><Column10 ID=\"欠款\"><AggregateFunction>Su" +
                "m</AggregateFunction><Caption>欠款</Caption><DataMember>欠款</DataMember><Key>欠款</Key><Pos" +
                "ition>10</Position><Width>36</Width><TotalFormatString>f</TotalFormatString></Colum" +
                "n10><Column11 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroup" +
                "FormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><For" +
                "matString>f</FormatString><Key>日期</Key><Position>11</Position><Width>106</Width></Column1" +
                "1><Column12 ID=\"卡号\"><Caption>卡号</Caption><DataMember>卡号</DataMember><Key>卡号</Key><P" +
                "osition>12</Position><Width>84</Width></Column12><Column13 ID=\"状态\"><Caption>状态</Capt" +
                "ion><DataMember>状态</DataMember><Key>状态</Key><Position>13</Position><Width>51</Width></" +
                "Column13><Column14 ID=\"操作员\"><Caption>操作员</Caption><DataMember>操作员</DataMember><Key" +
                ">操作员</Key><Position>14</Position><Width>48</Width></Column14><Column15 ID=\"性别\"><Capti" +
                "on>性别</Caption><DataMember>性别</DataMember><Key>性别</Key><Position>15</Position><Width>" +
                "36</Width></Column15><Column16 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMembe" +
                "r><Key>备注</Key><Position>16</Position></Column16><Column17 ID=\"顾客编号\"><Caption>顾客" +
                "编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>17</Position><Wi" +
                "dth>61</Width></Column17></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><To" +
                "talRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><F" +
                "oreColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_Layout_0;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HeaderFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(212)))), ((int)(((byte)(232)))), ((int)(((byte)(215)))));
            this.gridEX1.HeaderFormatStyle.ForeColor = System.Drawing.SystemColors.ControlText;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(824, 517);
            this.gridEX1.TabIndex = 381;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // uiTabPage1
            // 
            this.uiTabPage1.Controls.Add(this.gridEX2);
            this.uiTabPage1.Location = new System.Drawing.Point(1, 23);
            this.uiTabPage1.Name = "uiTabPage1";
            this.uiTabPage1.Size = new System.Drawing.Size(824, 517);
            this.uiTabPage1.TabIndex = 2;
            this.uiTabPage1.Text = "次卡充值明细";
            // 
            // gridEX2
            // 
            this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX2_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>次卡充值明细</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position></Column0><Column1 ID=\"单据号\"><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position><Width>151</Width></Column1><Column2 ID=\"卡号\"><Caption>卡号</Caption><DataMember>卡号</DataMember><Key>卡号</Key><Position>2</Position></Column2><Column3 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>3</Position><Width>181</Width></Column3><Column4 ID=\"次数\"><AggregateFunction>Sum</AggregateFunction><Caption>次数</Caption><DataMember>次数</DataMember><Key>次数</Key><Position>4</Position><Width>52</Width></Column4><Column5 ID=\"金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>5</Position><TotalFormatString>f</TotalFormatString></Column5></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridEX2.DesignTimeLayout = gridEX2_Layout_0;
            this.gridEX2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX2.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX2.GroupByBoxVisible = false;
            this.gridEX2.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX2.Hierarchical = true;
            this.gridEX2.Location = new System.Drawing.Point(0, 0);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.Size = new System.Drawing.Size(824, 517);
            this.gridEX2.TabIndex = 385;
            this.gridEX2.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX2.TabStop = false;
            this.gridEX2.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // uitp_PrintView
            // 
            this.uitp_PrintView.Controls.Add(this.gridItem);
            this.uitp_PrintView.Controls.Add(this.gridProduct);
            this.uitp_PrintView.Location = new System.Drawing.Point(1, 23);
            this.uitp_PrintView.Name = "uitp_PrintView";
            this.uitp_PrintView.Size = new System.Drawing.Size(824, 517);
            this.uitp_PrintView.TabIndex = 1;
            this.uitp_PrintView.Text = "详细内容";
            this.uitp_PrintView.Visible = false;
            // 
            // gridItem
            // 
            this.gridItem.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridItem_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>项目消费记录</Caption><Columns Collection=\"true\"><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>0</Position><Width>89</Width></Column0><Column1 ID=\"单据号\"><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position></Column1><Column2 ID=\"项目名称\"><Caption>项目名称</Caption><DataMember>项目名称</DataMember><Key>项目名称</Key><Position>2</Position><Width>134</Width></Column2><Column3 ID=\"项目次数\"><AggregateFunction>Sum</AggregateFunction><Caption>次数</Caption><DataMember>项目次数</DataMember><Key>项目次数</Key><Position>3</Position><Width>37</Width></Column3><Column4 ID=\"项目单价\"><Caption>单价</Caption><DataMember>项目单价</DataMember><Key>项目单价</Key><Position>4</Position><Width>44</Width></Column4><Column5 ID=\"项目金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>项目金额</DataMember><Key>项目金额</Key><Position>8</Position><Width>62</Width></Column5><Column6 ID=\"项目折扣\"><Caption>折扣</Caption><DataMember>项目折扣</DataMember><Key>项目折扣</Key><Position>5</Position><Width>46</Width></Column6><Column7 ID=\"服务师\"><Caption>服务师</Caption><DataMember>服务师</DataMember><Key>服务师</Key><Position>9</Position><Width>48</Width></Column7><Column8 ID=\"其他支付\"><Caption>其他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>6</Position><Width>58</Width></Column8><Column9 ID=\"其他金额\"><AggregateFunction>Sum</AggregateFunction><Caption>其他金额</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>7</Position><Width>60</Width></Column9><Column10 ID=\"服务师点客\"><Caption>点客</Caption><DataMember>服务师点客</DataMember><Key>服务师点客</Key><Position>10</Position><Width>37</Width></Column10><Column11 ID=\"助理\"><Caption>助理</Caption><DataMember>助理</DataMember><Key>助理</Key><Position>11</Position><Width>43</Width></Column11><Column12 ID=\"助理点客\"><Caption>点客</Caption><DataMember>助理点客</DataMember><Key>助理点客</Key><Position>12</Position><Width>33</Width></Column12><Column13 ID=\"第二助理\"><Caption>第二助理</Caption><DataMember>第二助理</DataMember><Key>第二助理</Key><Position>13</Position><Width>61</Width></Column13><Column14 ID=\"第二助理点客\"><Caption>点客</Caption><DataMember>第二助理点客</DataMember><Key>第二助理点客</Key><Position>14</Position><Width>35</Width></Column14><Column15 ID=\"第三助理\"><Caption>第三助理</Caption><DataMember>第三助理</DataMember><Key>第三助理</Key><Position>15</Position><Width>66</Width></Column15><Column16 ID=\"第三助理点客\"><Caption>点客</Caption><DataMember>第三助理点客</DataMember><Key>第三助理点客</Key><Position>16</Position><Width>36</Width></Column16><Column17 ID=\"第四助理\"><Caption>第四助理</Caption><DataMember>第四助理</DataMember><Key>第四助理</Key><Position>17</Position><Width>61</Width></Column17><Column18 ID=\"第四助理点客\"><Caption>点客</Caption><DataMember>第四助理点客</DataMember><Key>第四助理点客</Key><Position>18</Position><Width>38</Width></Column18></Columns><GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys><TotalRow>True</TotalRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridItem.DesignTimeLayout = gridItem_Layout_0;
            this.gridItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridItem.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridItem.Font = new System.Drawing.Font("宋体", 9F);
            this.gridItem.GroupByBoxVisible = false;
            this.gridItem.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridItem.Hierarchical = true;
            this.gridItem.Location = new System.Drawing.Point(0, 0);
            this.gridItem.Name = "gridItem";
            this.gridItem.Size = new System.Drawing.Size(824, 373);
            this.gridItem.TabIndex = 383;
            this.gridItem.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridItem.TabStop = false;
            this.gridItem.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridItem.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // gridProduct
            // 
            this.gridProduct.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridProduct.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需要" +
                "进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridProduct_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>产品购买记录</Caption><Columns Collection=\"true\"" +
                "><Column0 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key" +
                "><Position>0</Position><Width>84</Width></Column0><Column1 ID=\"单据号\"><Caption>单据号</" +
                "Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>1</Position></Column1>" +
                "<Column2 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名" +
                "称</Key><Position>2</Position><Width>137</Width></Column2><Column3 ID=\"产品数量\"><Aggreg" +
                "ateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>产品数量</DataMember><" +
                "Key>产品数量</Key><Position>5</Position><Width>41</Width></Column3><Column4 ID=\"产品单价\"><Caption" +
                ">单价</Caption><DataMember>产品单价</DataMember><Key>产品单价</Key><Position>3</Position><Width>50</" +
                "Width></Column4><Column5 ID=\"产品折扣\"><Caption>折扣</Caption><DataMember>产品折扣</DataMember><Key" +
                ">产品折扣</Key><Position>4</Position><Width>46</Width></Column5><Column6 ID=\"其他支付\"><Caption>其" +
                "他支付</Caption><DataMember>其他支付</DataMember><Key>其他支付</Key><Position>7</Position><Width>6" +
                "0</Width></Column6><Column7 ID=\"其他金额\"><AggregateFunction>Sum</AggregateFunction><Caption>其他金额" +
                "</Caption><DataMember>其他金额</DataMember><Key>其他金额</Key><Position>8</Position><Width>60</Width></" +
                "Column7><Column8 ID=\"产品金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMe" +
                "mber>产品金额</DataMember><Key>产品金额</Key><Position>6</Position><Width>71</Width></Column8><Column9 I" +
                "D=\"销售员1\"><Caption>销售员1</Caption><DataMember>销售员1</DataMember><Key>销售员1</Key><Position>9" +
                "</Position><Width>56</Width></Column9><Column10 ID=\"销售员2\"><Caption>销售员2</Caption><DataMember>销" +
                "售员2</DataMember><Key>销售员2</Key><Position>10</Position><Width>55</Width></Column10><Column11 ID=\"销售员" +
                "3\"><Caption>销售员3</Caption><DataMember>销售员3</DataMember><Key>销售员3</Key><Position>11</Position><Wi" +
                "dth>56</Width></Column11><Column12 ID=\"销售员4\"><Caption>销售员4</Caption><DataMember>销售员4</DataMember>" +
                "<Key>销售员4</Key><Position>12</Position><Width>60</Width></Column12><Column13 ID=\"仓库\"><Caption>仓库" +
                "</Caption><DataMember>仓库</DataMember><Key>仓库</Key><Position>13</Position></Column13></Columns>" +
                "<GroupCondition ID=\"\" /><Key>ReceiptBill</Key><SortKeys Collection=\"true\"><SortKe" +
                "y0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys><TotalRow>True</To" +
                "talRow><TotalRowFormatStyle><BackColor>192, 255, 192</BackColor><ForeColor>Red</" +
                "ForeColor></TotalRowFormatStyle></RootTable></GridEXLayoutData>";
            this.gridProduct.DesignTimeLayout = gridProduct_Layout_0;
            this.gridProduct.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridProduct.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridProduct.Font = new System.Drawing.Font("宋体", 9F);
            this.gridProduct.GroupByBoxVisible = false;
            this.gridProduct.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridProduct.Hierarchical = true;
            this.gridProduct.Location = new System.Drawing.Point(0, 373);
            this.gridProduct.Name = "gridProduct";
            this.gridProduct.Size = new System.Drawing.Size(824, 144);
            this.gridProduct.TabIndex = 384;
            this.gridProduct.TableHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridProduct.TabStop = false;
            this.gridProduct.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridProduct.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.comCardNumber);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.dt_From);
            this.uiGroupBox3.Controls.Add(this.mcc_MemberInfor);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.chb_Date);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 56);
            this.uiGroupBox3.TabIndex = 462;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            // 
            // comCardNumber
            // 
            this.comCardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.comCardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.comCardNumber.CardFlag = 0;
            this.comCardNumber.CardNumber = "";
            this.comCardNumber.CardNumberLength = 0;
            this.comCardNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.comCardNumber.Location = new System.Drawing.Point(72, 24);
            this.comCardNumber.Name = "comCardNumber";
            this.comCardNumber.Size = new System.Drawing.Size(112, 21);
            this.comCardNumber.TabIndex = 460;
            this.comCardNumber.Text = "comCardNumber1";
            this.comCardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.comCardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.comCardNumber.Enter += new System.EventHandler(this.comCardNumber_Enter);
            this.comCardNumber.Leave += new System.EventHandler(this.comCardNumber_Leave);
            // 
            // fmMemberAccountFind
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmMemberAccountFind";
            this.Text = "fmMemberAccountFind";
            this.Load += new System.EventHandler(this.fmMemberAccountFind_Load);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab2)).EndInit();
            this.uiTab2.ResumeLayout(false);
            this.uitp_Check.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            this.uiTabPage1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            this.uitp_PrintView.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridItem)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // Logs leaving the form under the same title that the Load handler logs on entry.
            ml.userOut(csBasicConfig.fmMemberAccountFind_Text);
            this.Close();
        }

        private void dataRefresh()
        {
            // Nothing is queried without a customer, so an empty result set never replaces the
            // grids.
            if (strMemberNumber == null)
            {
                MyMessageBox myShowMessage = new MyMessageBox("请选择顾客或者刷卡查询！");
                myShowMessage.ShowDialog();
                return;
            }
            string strSql;
            // The range is widened to whole days, from "yyyy-MM-dd 00:00:00" to "yyyy-MM-dd
            // 23:59:59", so picking the same day in both boxes covers that full day. The strings
            // are built even when the checkbox is off, because cardTimesHistory receives them.
            string strDateFrom = "00:00:00";
            tmpDataSet = new System.Data.DataSet();
            DataTable mytableReceiptBill = new DataTable();
            strDateFrom = this.dt_From.Value.ToString("yyyy-MM-dd") + " " + strDateFrom;
            string strDateTo = "23:59:59";
            strDateTo = this.dt_To.Value.ToString("yyyy-MM-dd") + " " + strDateTo;

            // "1 = 1" lets each optional filter be appended with "and". The # delimiters are
            // Access date literals. Doubling single quotes keeps a number that contains an
            // apostrophe inside the string literal.
            strSql = " SELECT * FROM ReceiptBill WHERE 1 = 1";
            if (chb_Date.Checked)
            {
                strSql = strSql + " and 日期 >= #";
                strSql = strSql + strDateFrom + "# and 日期 <= #";
                strSql = strSql + strDateTo + "#";
            }
            strSql = strSql + " And  顾客编号= '" + strMemberNumber.Replace("'", "''") +
                "'";

            mytableReceiptBill = dBo.ExecSQLQuery(strSql);
            mytableReceiptBill.TableName = "ReceiptBill";
            tmpDataSet.Tables.Add(mytableReceiptBill);
            DataTable mytableItemReceiptDetail = new DataTable();

            // The join brings in the receipt date and customer so that detail rows are filtered
            // exactly like their receipts.
            strSql = " SELECT *, ReceiptBill.日期 FROM ItemReceiptDetail INNER JOIN ReceiptBill ON ItemReceiptDetail.单据号 = ReceiptBill.编号 WHERE 1 = 1";
            if (chb_Date.Checked)
            {
                strSql = strSql + " and ReceiptBill.日期 >= #";
                strSql = strSql + strDateFrom + "# and ReceiptBill.日期 <= #";
                strSql = strSql + strDateTo + "#";
            }
            strSql = strSql + " And  ReceiptBill.顾客编号= '" + strMemberNumber.Replace("'", "''") +
                "'";
            mytableItemReceiptDetail = dBo.ExecSQLQuery(strSql);
            mytableItemReceiptDetail.TableName = "ItemReceiptDetail";
            tmpDataSet.Tables.Add(mytableItemReceiptDetail);

            DataTable mytableProductReceiptDetail = new DataTable();

            strSql = " SELECT *, ReceiptBill.日期 FROM ProductReceiptDetail INNER JOIN ReceiptBill ON ProductReceiptDetail.单据号 = ReceiptBill.编号 WHERE 1 = 1";
            if (chb_Date.Checked)
            {
                strSql = strSql + " and ReceiptBill.日期 >= #";
                strSql = strSql + strDateFrom + "# and ReceiptBill.日期 <= #";
                strSql = strSql + strDateTo + "#";
            }
            strSql = strSql + " And  ReceiptBill.顾客编号= '" + strMemberNumber.Replace("'", "''") +
                "'";
            mytableProductReceiptDetail = dBo.ExecSQLQuery(strSql);
            mytableProductReceiptDetail.TableName = "ProductReceiptDetail";
            tmpDataSet.Tables.Add(mytableProductReceiptDetail);

            // The relation names ItemDetail and ProductDetail match the child DataMember names in
            // gridEX1's layout, so each receipt expands into its item and product lines. By
            // default Relations.Add creates unique and foreign-key constraints. Receipt 编号 values
            // must therefore be unique, and every detail 单据号 must appear among the receipts.
            // Filtering the joins identically keeps the second rule true.
            DataColumn MyConstraintReceiptBill = tmpDataSet.Tables["ReceiptBill"].Columns["编号"];
            DataColumn MyConstraintItemReceiptDetail = tmpDataSet.Tables["ItemReceiptDetail"].Columns["单据号"];
            DataColumn MyConstraintProductReceiptDetail = tmpDataSet.Tables["ProductReceiptDetail"].Columns["单据号"];

            DataRelation MyRelationItem = new DataRelation("ItemDetail", MyConstraintReceiptBill, MyConstraintItemReceiptDetail);
            DataRelation MyRelationProduct = new DataRelation("ProductDetail", MyConstraintReceiptBill, MyConstraintProductReceiptDetail);

            tmpDataSet.Relations.Add(MyRelationItem);
            tmpDataSet.Relations.Add(MyRelationProduct);

            gridEX1.SetDataBinding(tmpDataSet, "ReceiptBill");
            myBind = (BindingManagerBase)this.BindingContext[tmpDataSet, "ReceiptBill"];
            // Starts on the first receipt.
            myBind.Position = 0;
            iCount = tmpDataSet.Tables["ReceiptBill"].Rows.Count;

            // The detail tab shows the same detail rows as flat lists, without the receipt
            // hierarchy.
            gridItem.SetDataBinding(tmpDataSet, "ItemReceiptDetail");
            gridProduct.SetDataBinding(tmpDataSet, "ProductReceiptDetail");
            cardTimesHistory(strDateFrom, strDateTo);
        }


        //查询CardTimesHistory
        private void cardTimesHistory(string strFrom, string strTo)
        {
            // The left outer join keeps history rows that have no receipt. The date and customer
            // conditions test ReceiptBill columns, though, so those rows drop out whenever a
            // filter is applied.
            string strSql;
            strSql = " SELECT CardTimesHistory.*, 日期 FROM CardTimesHistory LEFT OUTER JOIN ";
            strSql += " ReceiptBill ON ReceiptBill.编号 = CardTimesHistory.单据号 Where 1=1 ";
            if (chb_Date.Checked)
            {
                strSql = strSql + " and ReceiptBill.日期 >= #";
                strSql = strSql + strFrom + "# and ReceiptBill.日期 <= #";
                strSql = strSql + strTo + "#";
            }
            // With no customer number, only the date filter, if ticked, limits the rows.
            if (strMemberNumber != null)
            {
                strSql = strSql + @" And  ReceiptBill.顾客编号= '" + strMemberNumber.Replace("'", "''") +
                    "'";
            }
            myDataTable = dBo.ExecSQLQuery(strSql);
            // A plain DataSource assignment. The table replaces whatever gridEX2 showed before.
            gridEX2.DataSource = myDataTable;
        }

        private void fmMemberAccountFind_Load(object sender, System.EventArgs e)
        {
            this.Text = csBasicConfig.fmMemberAccountFind_Text;
            ml.userEnter(csBasicConfig.fmMemberAccountFind_Text);
            // The default range is the last month up to now.
            dt_From.Value = System.DateTime.Now.AddMonths(-1);
            dt_To.Value = System.DateTime.Now;
            mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;
            // Setting Value raises ValueChanged, which writes strMemberNumber again from the
            // combo.
            mcc_MemberInfor.Value = strMemberNumber;
            // The card box takes its card type flag and expected number length from ml.
            comCardNumber.CardFlag = ml.iCardFlag;
            comCardNumber.CardNumberLength = ml.iCardNumberLenth;


        }

        private void btn_Find_Click(object sender, System.EventArgs e)
        {
            dataRefresh();
        }

        /// <summary>
        /// Keeps strMemberNumber in step with the combo, including clearing it to null when the
        /// combo is emptied.
        /// </summary>
        private void mcc_MemberInfor_ValueChanged(object sender, System.EventArgs e)
        {
            if (mcc_MemberInfor.Value != null)
                strMemberNumber = mcc_MemberInfor.Value.ToString();
            else strMemberNumber = null;

        }
        private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Opens the member picker modally. The chosen row arrives through the
            // eventSendItemInfor event in SelectMemberRow.
            fmMemberSelect fmMemberSelect1 = new fmMemberSelect();
            fmMemberSelect1.eventSendItemInfor += new elvetra.fmMemberSelect.SendItemInfor(this.SelectMemberRow);
            fmMemberSelect1.ShowDialog(this);
        }

        #region SelectMemberRow
        private void SelectMemberRow(System.Data.DataRow drItem)
        {
            if (drItem != null)
            {
                // Setting the combo Value also raises ValueChanged, which writes the same number.
                mcc_MemberInfor.Value = drItem["顾客编号"].ToString();
                strMemberNumber = drItem["顾客编号"].ToString();
            }
            else
            {
                // No row chosen leaves an empty string, not null, so dataRefresh's null check does
                // not stop it.
                mcc_MemberInfor.Text = "";
                strMemberNumber = "";
            }
        }
        #endregion



        #region 设置顾客编号
        /// <summary>
        /// 设置顾客编号
        /// </summary>
        /// <param name="strNumber"></param>
        public void setMemberNumber(string strNumber)
        {
            strMemberNumber = strNumber;
        }
        #endregion

        #region 判断刷卡

        private void comCardNumber_Leave(object sender, System.EventArgs e)
        {
            // The card is read from the reader type set in csBasicConfig.strCardType. Each reader
            // opens the port from ml and releases it right after one read. For any other type, the
            // number typed into the box is used as it stands.
            if (csBasicConfig.strCardType == "IC")
            {
                csICCard csICCard = new csICCard(ml.iICCardPort, ml.iCardNumberLenth);
                comCardNumber.CardNumber = csICCard.ReadCardNumber();
                csICCard.DisposeSerialPort();
            }

            if (csBasicConfig.strCardType == "M1")
            {
                csM1Card csM1Card = new csM1Card(ml.iICCardPort, ml.iCardNumberLenth);
                comCardNumber.CardNumber = csM1Card.ReadCardNumber();
                csM1Card.DisposeSerialPort();
            }
            if (csBasicConfig.strCardType == "M1MH")
            {
                csM1MHCard cs = new csM1MHCard(ml.iICCardPort, ml.iCardNumberLenth);
                comCardNumber.CardNumber = cs.ReadCardNumber();
                cs.DisposeSerialPort();
            }

            // A card is matched to a customer through ConsumptionCardInfor. A match selects the
            // customer and searches at once. No match clears the customer, so a later Find prompts
            // for one.
            if (comCardNumber.CardNumber != "")
            {
                strCardNumber = comCardNumber.CardNumber;

                string SQLCC = "SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '";
                SQLCC = SQLCC + strCardNumber.Replace("'", "''") + "'";
                myDataTable = dBo.ExecSQLQuery(SQLCC);
                if (myDataTable.Rows.Count > 0)
                {
                    strMemberNumber = myDataTable.Rows[0]["顾客编号"].ToString();
                    mcc_MemberInfor.Value = strMemberNumber;//读取会员编号
                    dataRefresh();//显示记录
                }
                else
                {
                    strMemberNumber = null;
                }
            }
            else
            {
                strCardNumber = "";
            }

            // Writes back the number that was used, or clears the box when none was read.
            comCardNumber.TextBox.Text = strCardNumber;
        }

        private void comCardNumber_Enter(object sender, System.EventArgs e)
        {
            // Entering the card box drops the current customer. If leaving it yields no card
            // number, the customer stays null and Find prompts, even though the combo may still
            // show a name.
            strMemberNumber = null;
        }
        #endregion
    }
}
