/*
 * Builds a filtered report of product bills and their detail lines and shows it in a Crystal
 * Reports viewer. On load the form fills its pickers from shared lookup tables and a supplier
 * query. It locks the warehouse picker when the user is tied to one warehouse. Check boxes enable
 * their pickers, and the series box also narrows the product picker. The make button turns the
 * current choices into one SQL query and binds the result to a new RptProductBill.
 */
namespace elvetra
{
    using Janus.Windows.CalendarCombo;
    using Janus.Windows.EditControls;
    using ComboStyle = Janus.Windows.EditControls.ComboStyle;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;
    using Janus.Windows.UI;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Resources;
    using System.Windows.Forms;
    using CrystalDecisions.CrystalReports.Engine;
    using elvetra.Rpt;

    public class fmReportProductBill : fmBaseForm
    {
        private UIComboBox cb_Type;
        private UICheckBox rb_Select;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private Label label1;
        private Label label2;
        private UIButton btn_Make;
        private UIButton btn_Close;
        private CrystalDecisions.Windows.Forms.CrystalReportViewer CvMemberAmount;
        private Label label3;
        private MultiColumnCombo mcc_Supplier;
        private MultiColumnCombo mcc_Series;
        private MultiColumnCombo mcc_ProductInfor;
        private UICheckBox rb_Series;
        private UICheckBox rb_Product;
        private UIComboBox cb_Stock;
        private UICheckBox rb_Stock;
        private UIGroupBox uigroupbox1;
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();
        private System.ComponentModel.Container components = null;

        public fmReportProductBill()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ResourceManager manager = new ResourceManager(typeof(fmReportProductBill));
            UIComboBoxItem item = new UIComboBoxItem();
            UIComboBoxItem item2 = new UIComboBoxItem();
            UIComboBoxItem item3 = new UIComboBoxItem();
            UIComboBoxItem item4 = new UIComboBoxItem();
            UIComboBoxItem item5 = new UIComboBoxItem();
            UIComboBoxItem item6 = new UIComboBoxItem();
            UIComboBoxItem item7 = new UIComboBoxItem();
            GridEXLayout layout = new GridEXLayout();
            GridEXLayout layout2 = new GridEXLayout();
            GridEXLayout layout3 = new GridEXLayout();
            this.CvMemberAmount = new CrystalDecisions.Windows.Forms.CrystalReportViewer();
            this.label1 = new Label();
            this.label2 = new Label();
            this.btn_Make = new UIButton();
            this.btn_Close = new UIButton();
            this.label3 = new Label();
            this.cb_Type = new UIComboBox();
            this.rb_Select = new UICheckBox();
            this.mcc_Supplier = new MultiColumnCombo();
            this.mcc_Series = new MultiColumnCombo();
            this.mcc_ProductInfor = new MultiColumnCombo();
            this.rb_Series = new UICheckBox();
            this.rb_Product = new UICheckBox();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.cb_Stock = new UIComboBox();
            this.rb_Stock = new UICheckBox();
            this.uigroupbox1 = new UIGroupBox();
            ((ISupportInitialize) this.uigroupbox1).BeginInit();
            this.uigroupbox1.SuspendLayout();
            base.SuspendLayout();
            this.CvMemberAmount.ActiveViewIndex = -1;
            this.CvMemberAmount.BackColor = SystemColors.Desktop;
            this.CvMemberAmount.DisplayGroupTree = false;
            this.CvMemberAmount.Dock = DockStyle.Fill;
            this.CvMemberAmount.EnableDrillDown = false;
            this.CvMemberAmount.Location = new Point(0, 0x48);
            this.CvMemberAmount.Name = "CvMemberAmount";
            this.CvMemberAmount.ReportSource = null;
            this.CvMemberAmount.ShowTextSearchButton = false;
            this.CvMemberAmount.ShowZoomButton = false;
            this.CvMemberAmount.Size = new Size(0x342, 0x254);
            this.CvMemberAmount.TabIndex = 9;
            this.CvMemberAmount.TabStop = false;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(8, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x36, 0x11);
            this.label1.TabIndex = 0x194;
            this.label1.Text = "日期从：";
            this.label1.TextAlign = ContentAlignment.MiddleRight;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x20, 0x30);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x1d, 0x11);
            this.label2.TabIndex = 0x195;
            this.label2.Text = "到：";
            this.label2.TextAlign = ContentAlignment.MiddleRight;
            this.btn_Make.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.btn_Make.Image = (Image) manager.GetObject("btn_Make.Image");
            this.btn_Make.Location = new Point(0x270, 0x29);
            this.btn_Make.Name = "btn_Make";
            this.btn_Make.ShowFocusRectangle = false;
            this.btn_Make.Size = new Size(0x58, 0x18);
            this.btn_Make.TabIndex = 7;
            this.btn_Make.Text = "生成报表";
            this.btn_Make.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btn_Make.Click += new EventHandler(this.btn_Make_Click);
            this.btn_Close.BackColor = Color.FromArgb(0, 0xd4, 0xd0, 200);
            this.btn_Close.Image = (Image) manager.GetObject("btn_Close.Image");
            this.btn_Close.Location = new Point(720, 0x29);
            this.btn_Close.Name = "btn_Close";
            this.btn_Close.ShowFocusRectangle = false;
            this.btn_Close.Size = new Size(80, 0x18);
            this.btn_Close.TabIndex = 8;
            this.btn_Close.Text = "关 闭(&C)";
            this.btn_Close.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.btn_Close.Click += new EventHandler(this.btn_Close_Click);
            this.label3.AutoSize = true;
            this.label3.Location = new Point(0xba, 20);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x42, 0x11);
            this.label3.TabIndex = 0x19e;
            this.label3.Text = "单据类型：";
            this.label3.TextAlign = ContentAlignment.MiddleRight;
            this.cb_Type.ComboStyle = ComboStyle.DropDownList;
            item.FormatStyle.Alpha = 0;
            item.Text = "所有单据";
            item2.FormatStyle.Alpha = 0;
            item2.Text = "采购单";
            item3.FormatStyle.Alpha = 0;
            item3.Text = "出库单";
            item4.FormatStyle.Alpha = 0;
            item4.Text = "内耗单";
            item5.FormatStyle.Alpha = 0;
            item5.Text = "调拨单";
            item6.FormatStyle.Alpha = 0;
            item6.Text = "客户退货单";
            item7.FormatStyle.Alpha = 0;
            item7.Text = "退货供应商单";
            UIComboBoxItem[] items = new UIComboBoxItem[] { item, item2, item3, item4, item5, item6, item7 };
            this.cb_Type.Items.AddRange(items);
            this.cb_Type.Location = new Point(0xfe, 0x10);
            this.cb_Type.Name = "cb_Type";
            this.cb_Type.SelectedIndex = 0;
            this.cb_Type.Size = new Size(90, 0x15);
            this.cb_Type.TabIndex = 6;
            this.cb_Type.Text = "所有单据";
            this.cb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.rb_Select.Location = new Point(540, 0x10);
            this.rb_Select.Name = "rb_Select";
            this.rb_Select.Size = new Size(0x48, 0x17);
            this.rb_Select.TabIndex = 4;
            this.rb_Select.Text = "往来单位";
            this.rb_Select.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.rb_Select.CheckedChanged += new EventHandler(this.rb_Select_CheckedChanged);
            this.mcc_Supplier.AutoScrollMargin = new Size(0, 0);
            this.mcc_Supplier.AutoScrollMinSize = new Size(0, 0);
            layout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"往来单位编号\"><Caption>往来单位编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>往来单位编号</DataMember><Key>往来单位编号</Key><Position>0</Position><Width>30</Width></Column0><Column1 ID=\"往来单位名称\"><Caption>往来单位名称</Caption><DataMember>往来单位名称</DataMember><Key>往来单位名称</Key><Position>1</Position><Width>180</Width></Column1><Column2 ID=\"地区\"><Caption>地区</Caption><DataMember>地区</DataMember><Key>地区</Key><Position>2</Position><Visible>False</Visible></Column2></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>2</ColIndex><GroupPrefix /><GroupInterval>Value</GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>往来单位名称</DisplayMember><ValueMember>往来单位名称</ValueMember></GridEXLayoutData>";
            this.mcc_Supplier.DesignTimeLayout = layout;
            this.mcc_Supplier.DisplayMember = "往来单位名称";
            this.mcc_Supplier.Enabled = false;
            this.mcc_Supplier.Location = new Point(0x268, 0x10);
            this.mcc_Supplier.Name = "mcc_Supplier";
            this.mcc_Supplier.Size = new Size(0xb8, 0x15);
            this.mcc_Supplier.TabIndex = 460;
            this.mcc_Supplier.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Supplier.ValueMember = "往来单位名称";
            this.mcc_Supplier.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.mcc_Series.AutoScrollMargin = new Size(0, 0);
            this.mcc_Series.AutoScrollMinSize = new Size(0, 0);
            layout2.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"系列名称\"><Caption>系列名称</Caption><DataMember>名称</DataMember><Key>系列名称</Key><Position>0</Position><Width>180</Width></Column0></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>名称</DisplayMember><ValueMember>名称</ValueMember></GridEXLayoutData>";
            this.mcc_Series.DesignTimeLayout = layout2;
            this.mcc_Series.DisplayMember = "名称";
            this.mcc_Series.Enabled = false;
            this.mcc_Series.Location = new Point(0x100, 0x2c);
            this.mcc_Series.Name = "mcc_Series";
            this.mcc_Series.Size = new Size(120, 0x15);
            this.mcc_Series.TabIndex = 0x1cd;
            this.mcc_Series.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_Series.ValueMember = "名称";
            this.mcc_Series.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.mcc_Series.DropDown += new EventHandler(this.mcc_Series_DropDown);
            this.mcc_Series.ValueChanged += new EventHandler(this.mcc_Series_ValueChanged);
            this.mcc_ProductInfor.AutoScrollMargin = new Size(0, 0);
            this.mcc_ProductInfor.AutoScrollMinSize = new Size(0, 0);
            layout3.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"产品编号\"><Caption>产品编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>产品编号</DataMember><Key>产品编号</Key><Position>0</Position><Width>60</Width></Column0><Column1 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>1</Position></Column1><Column2 ID=\"条码\"><Caption>条码</Caption><DataMember>条码</DataMember><Key>条码</Key><Position>2</Position></Column2><Column3 ID=\"销售价\"><Caption>销售价</Caption><DataMember>销售价</DataMember><Key>销售价</Key><Position>3</Position><Width>60</Width></Column3><Column4 ID=\"产品系列\"><Caption>产品系列</Caption><DataMember>产品系列</DataMember><Key>产品系列</Key><Position>4</Position></Column4><Column5 ID=\"产品类别\"><Caption>产品类别</Caption><DataMember>产品类别</DataMember><Key>产品类别</Key><Position>5</Position></Column5></Columns><GroupCondition ID=\"\" /><PreviewRow>True</PreviewRow></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMember>产品编号</DisplayMember><ValueMember>产品编号</ValueMember></GridEXLayoutData>";
            this.mcc_ProductInfor.DesignTimeLayout = layout3;
            this.mcc_ProductInfor.DisplayMember = "产品编号";
            this.mcc_ProductInfor.Enabled = false;
            this.mcc_ProductInfor.Location = new Point(0x1c8, 0x2c);
            this.mcc_ProductInfor.Name = "mcc_ProductInfor";
            this.mcc_ProductInfor.Size = new Size(0x88, 0x15);
            this.mcc_ProductInfor.TabIndex = 0x1d2;
            this.mcc_ProductInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.mcc_ProductInfor.ValueMember = "产品编号";
            this.mcc_ProductInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
            this.rb_Series.BackColor = Color.Transparent;
            this.rb_Series.Location = new Point(0xb8, 0x2b);
            this.rb_Series.Name = "rb_Series";
            this.rb_Series.Size = new Size(0x48, 0x18);
            this.rb_Series.TabIndex = 480;
            this.rb_Series.Text = "产品系列";
            this.rb_Series.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.rb_Series.CheckedChanged += new EventHandler(this.rb_Series_CheckedChanged);
            this.rb_Product.BackColor = Color.Transparent;
            this.rb_Product.Location = new Point(0x180, 0x2b);
            this.rb_Product.Name = "rb_Product";
            this.rb_Product.Size = new Size(0x58, 0x18);
            this.rb_Product.TabIndex = 0x1e1;
            this.rb_Product.Text = "产品名称";
            this.rb_Product.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.rb_Product.CheckedChanged += new EventHandler(this.rb_Product_CheckedChanged);
            this.dt_To.BindableValue = new DateTime(0x7d5, 6, 0x17, 0, 0, 0, 0);
            this.dt_To.DropDownCalendar.Location = new Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new Size(170, 0xae);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_To.Location = new Point(0x40, 0x2c);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new Size(0x70, 0x15);
            this.dt_To.TabIndex = 0x1e3;
            this.dt_To.Value = new DateTime(0x7d5, 6, 0x17, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_From.BindableValue = new DateTime(0x7d5, 6, 0x17, 0, 0, 0, 0);
            this.dt_From.DropDownCalendar.Location = new Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new Size(170, 0xae);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.dt_From.Location = new Point(0x40, 0x10);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new Size(0x70, 0x15);
            this.dt_From.TabIndex = 0x1e2;
            this.dt_From.Value = new DateTime(0x7d5, 6, 0x17, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2007;
            this.cb_Stock.ComboStyle = ComboStyle.DropDownList;
            this.cb_Stock.Location = new Point(0x1a8, 0x10);
            this.cb_Stock.Name = "cb_Stock";
            this.cb_Stock.Size = new Size(0x70, 0x15);
            this.cb_Stock.TabIndex = 0x1e4;
            this.cb_Stock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.rb_Stock.BackColor = Color.Transparent;
            this.rb_Stock.Location = new Point(0x160, 15);
            this.rb_Stock.Name = "rb_Stock";
            this.rb_Stock.Size = new Size(0x48, 0x18);
            this.rb_Stock.TabIndex = 0x1e5;
            this.rb_Stock.Text = "仓库选择";
            this.rb_Stock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2007;
            this.uigroupbox1.Controls.Add(this.dt_To);
            this.uigroupbox1.Controls.Add(this.dt_From);
            this.uigroupbox1.Controls.Add(this.label1);
            this.uigroupbox1.Controls.Add(this.label2);
            this.uigroupbox1.Controls.Add(this.label3);
            this.uigroupbox1.Controls.Add(this.cb_Type);
            this.uigroupbox1.Controls.Add(this.rb_Stock);
            this.uigroupbox1.Controls.Add(this.cb_Stock);
            this.uigroupbox1.Controls.Add(this.rb_Select);
            this.uigroupbox1.Controls.Add(this.mcc_Supplier);
            this.uigroupbox1.Controls.Add(this.mcc_Series);
            this.uigroupbox1.Controls.Add(this.mcc_ProductInfor);
            this.uigroupbox1.Controls.Add(this.rb_Product);
            this.uigroupbox1.Controls.Add(this.btn_Make);
            this.uigroupbox1.Controls.Add(this.btn_Close);
            this.uigroupbox1.Controls.Add(this.rb_Series);
            this.uigroupbox1.Dock = DockStyle.Top;
            this.uigroupbox1.Location = new Point(0, 0);
            this.uigroupbox1.Name = "uigroupbox1";
            this.uigroupbox1.Size = new Size(0x342, 0x48);
            this.uigroupbox1.TabIndex = 0x1e6;
            this.uigroupbox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2007;
            base.AutoScaleBaseSize = new Size(6, 14);
            base.ClientSize = new Size(0x342, 0x29c);
            base.Controls.Add(this.CvMemberAmount);
            base.Controls.Add(this.uigroupbox1);
            base.FormBorderStyle = FormBorderStyle.None;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.Name = "fmReportProductBill";
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "产品单据报表";
            base.Load += new EventHandler(this.fmReportProductBill_Load);
            ((ISupportInitialize) this.uigroupbox1).EndInit();
            this.uigroupbox1.ResumeLayout(false);
            base.ResumeLayout(false);
        }

        private static string EscapeSql(string value)
        {
            // Doubles each single quote so the text can sit inside a single-quoted SQL or
            // RowFilter literal, e.g. O'Neil becomes O''Neil; null stays null.
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Logs the user leaving, pairing with the entry logged on load, then closes.
        /// </summary>
        private void btn_Close_Click(object sender, EventArgs e)
        {
            this.ml.userOut(csBasicConfig.fmReportProductBill_Text);
            base.Close();
        }

        private void btn_Make_Click(object sender, EventArgs e)
        {
           
            string sqlQuery = null;
            string str2 = "00:00:00";
            string str3 = null;
            // The range runs from the start of the From day to the last second of the To day, so
            // picking the same day twice covers that whole day; any time part of the pickers is
            // dropped by the date-only format.
            str2=dt_From.Value.ToString("yyyy-MM-dd") + " " + str2;
            str3 = "23:59:59";
            str3 = dt_To.Value.ToString("yyyy-MM-dd") + " " + str3;            
            sqlQuery = " SELECT ProductBill.*, ProductBillDetail.产品编号, ProductBillDetail.产品名称, ProductBillDetail.数量, ProductBillDetail.单价, ProductBillDetail.金额 FROM (ProductBill ";
            sqlQuery += " INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
            sqlQuery += " INNER JOIN ProductInfor ON ProductBillDetail.产品编号 = ProductInfor.产品编号";
            // The always-true condition lets each optional filter below be appended with a leading
            // AND.
            sqlQuery += " WHERE 1 = 1";
            // The first item means no type filter; any other item's text is matched against the
            // bill type column as is.
            if (this.cb_Type.Text != "所有单据")
            {
                sqlQuery = sqlQuery + " AND ProductBill.单据类型 = '" + EscapeSql(this.cb_Type.Text) + "'";
            }
            if (this.rb_Series.Checked)
            {
                sqlQuery = sqlQuery + " AND (ProductInfor.产品系列 ='";
                sqlQuery = sqlQuery + EscapeSql(this.mcc_Series.Text) + "')";
            }
            if (this.rb_Product.Checked)
            {
                sqlQuery = sqlQuery + " AND (ProductInfor.产品编号 ='";
                // Products match on the picker's value, the product code, while series and
                // supplier match on display text.
                sqlQuery = sqlQuery + EscapeSql(Convert.ToString(this.mcc_ProductInfor.Value)) + "')";
            }
            if (this.rb_Select.Checked)
            {
                sqlQuery = sqlQuery + " and ProductBill.往来单位 = '";
                sqlQuery = sqlQuery + EscapeSql(this.mcc_Supplier.Text) + "'";
            }
            // A user bound to one warehouse gets this filter even with the box unchecked, using
            // the warehouse the load handler put in the disabled picker.
            if (this.rb_Stock.Checked || csBasicConfig.strUserStock != "所有")
            {
                sqlQuery = sqlQuery + " and ProductBill.存放仓库 = '";
                sqlQuery = sqlQuery + EscapeSql(this.cb_Stock.Text) + "'";
            }
            // Dates go inside # delimiters as date literals, not quoted strings.
            sqlQuery = sqlQuery + " and ProductBill.日期 >= #";
            sqlQuery = sqlQuery + str2 + "# and ProductBill.日期 <= #";
            sqlQuery = sqlQuery + str3 + "#";

            // Each click builds and binds a new report, replacing what the viewer showed.
            DataTable dataSource = this.dBo.ExecSQLQuery(sqlQuery);
            RptProductBill report = new RptProductBill();
            report.SetDataSource(dataSource);
            this.CvMemberAmount.ReportSource = report;
        }

        private void fmReportProductBill_Load(object sender, EventArgs e)
        {
            this.ml.userEnter(csBasicConfig.fmReportProductBill_Text);
            this.dt_From.Value = DateTime.Now.AddDays(-7.0);
            this.dt_To.Value = DateTime.Now;
            this.mcc_ProductInfor.DataSource = csBasicConfig.dtProductInfor;
            // Warehouses are the shared lookup rows whose category is warehouse information.
            this.cb_Stock.DataSource = this.ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='仓库信息'");
            this.cb_Stock.DisplayMember = "名称";
            // Only the value meaning all warehouses leaves the picker free.
            if (csBasicConfig.strUserStock != "所有")
            {
                this.cb_Stock.Text = csBasicConfig.strUserStock;
                this.cb_Stock.Enabled = false;
            }
            string sqlQuery = "SELECT * FROM SupplierInfor";
            DataTable table = this.dBo.ExecSQLQuery(sqlQuery);
            this.mcc_Supplier.DataSource = table;
        }

        private void rb_Select_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_Select.Checked)
            {
                this.mcc_Supplier.Enabled = true;
                this.mcc_Supplier.Focus();
            }
            else
            {
                this.mcc_Supplier.Enabled = false;
            }
        }

        /// <summary>
        /// The series list is reloaded on every drop-down and is not loaded anywhere else.
        /// </summary>
        private void mcc_Series_DropDown(object sender, EventArgs e)
        {
            this.mcc_Series.DataSource = this.ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='产品系列'");
        }

        /// <summary>
        /// Filters a copy of the shared product table so its RowFilter does not narrow the shared
        /// table; without the series box the full shared table is restored.
        /// </summary>
        private void filterProduct()
        {
            if (this.rb_Series.Checked)
            {
                DataTable table = csBasicConfig.dtProductInfor.Copy();
                table.DefaultView.RowFilter = "产品系列 ='" + EscapeSql(this.mcc_Series.Text) + "'";
                this.mcc_ProductInfor.DataSource = table;
            }
            else
            {
                this.mcc_ProductInfor.DataSource = csBasicConfig.dtProductInfor;
            }
        }

        /// <summary>
        /// Refilters first, so checking the box narrows products by whatever series text is already
        /// in the picker.
        /// </summary>
        private void rb_Series_CheckedChanged(object sender, EventArgs e)
        {
            this.filterProduct();
            if (this.rb_Series.Checked)
            {
                this.mcc_Series.Enabled = true;
                this.mcc_Series.Focus();
            }
            else
            {
                this.mcc_Series.Enabled = false;
            }
        }

        private void mcc_Series_ValueChanged(object sender, EventArgs e)
        {
            this.filterProduct();
        }

        /// <summary>
        /// Only toggles the picker; the query's product filter depends on this box alone.
        /// </summary>
        private void rb_Product_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rb_Product.Checked)
            {
                this.mcc_ProductInfor.Enabled = true;
                this.mcc_ProductInfor.Focus();
            }
            else
            {
                this.mcc_ProductInfor.Enabled = false;
            }
        }
    }
}
