/*
 * A WinForms window that totals, for each product, how much stock came into and went out of a
 * warehouse between two dates, and lists the individual documents behind one product's totals. A
 * search runs dataRefresh, which builds one summary row per product from the cached product list.
 * It then runs six grouped queries, three for inbound sources and three for outbound ones, and
 * adds their results into those rows before binding them to the upper grid. Releasing the mouse on
 * that grid uses the binding position stored by dataRefresh to pick a product and fill the lower
 * grid with that product's documents. The product filter comes either from the constructor or from
 * the selection dialog, and it only applies while the "选择产品" box is checked.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.OleDb;
namespace elvetra
{
	/// <summary>
	/// fmStockChangeDetail 的摘要说明。
	/// </summary>
	public class fmStockChangeDetail : fmBaseForm
	{
        /// <summary>
        /// Currency manager over dtBasicTable. It stays null until the first dataRefresh, so
        /// gridEX1_MouseUp does nothing before a search has run.
        /// </summary>
        private BindingManagerBase myBind;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private elvetra.Dataset1 dataset11;
		private Janus.Windows.EditControls.UIButton btn_Find;
        private Janus.Windows.EditControls.UIComboBox cb_Stock;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.GridEX.GridEX gridEX2;
        protected Janus.Windows.EditControls.UIButton btnExport;
        private Janus.Windows.GridEX.EditControls.EditBox tb_ProductSelect;
        private Janus.Windows.EditControls.UICheckBox chb_Product;
        private csMakeLog ml = new csMakeLog();
        /// <summary>
        /// Summary rows shown in gridEX1. dataRefresh replaces this table, gridEX1_MouseUp reads
        /// the product number from it, and btnExport_Click exports it.
        /// </summary>
        private DataTable dtBasicTable = new DataTable();
        csDataBaseOperator dBo = new csDataBaseOperator();
        /// <summary>
        /// Product number used as a filter whenever chb_Product is checked. It is set by the
        /// constructor or by SelectProductRow, and can become null when the dialog returns no row.
        /// </summary>
        string strProductNumber="";
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmStockChangeDetail()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// Chaining to this() runs InitializeComponent first, so chb_Product exists before it is
		/// checked. The checked box makes every later search limited to strNumber.
		/// </summary>
		public fmStockChangeDetail(string strNumber) : this()
		{
			strProductNumber = strNumber;
			chb_Product.Checked = true;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Releases designer components only on an explicit dispose, and always hands on to the
			// base form.
			if( disposing )
			{
				if(components != null)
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
            Janus.Windows.GridEX.GridEXLayout gridEX1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout gridEX2_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
            this.dataset11 = new elvetra.Dataset1();
            this.cb_Stock = new Janus.Windows.EditControls.UIComboBox();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnExport = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.gridEX2 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.chb_Product = new Janus.Windows.EditControls.UICheckBox();
            this.tb_ProductSelect = new Janus.Windows.GridEX.EditControls.EditBox();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.label1 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataset11
            // 
            this.dataset11.DataSetName = "Dataset1";
            this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // cb_Stock
            // 
            this.cb_Stock.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Stock.Location = new System.Drawing.Point(408, 12);
            this.cb_Stock.Name = "cb_Stock";
            this.cb_Stock.Size = new System.Drawing.Size(112, 21);
            this.cb_Stock.TabIndex = 5;
            this.cb_Stock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // btn_Find
            // 
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Location = new System.Drawing.Point(751, 11);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(72, 24);
            this.btn_Find.TabIndex = 10;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnExport);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
            this.uiGroupBox1.TabIndex = 394;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.VS2005;
            // 
            // btnExport
            // 
            this.btnExport.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExport.Location = new System.Drawing.Point(216, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.ShowFocusRectangle = false;
            this.btnExport.Size = new System.Drawing.Size(88, 26);
            this.btnExport.TabIndex = 172;
            this.btnExport.Text = "导 出";
            this.btnExport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(472, 8);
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
            this.uiGroupBox2.Controls.Add(this.gridEX2);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 48);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 549);
            this.uiGroupBox2.TabIndex = 395;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.VS2005;
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX1_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>ProductBill</Caption><Columns Collection=\"true\"><Column0 ID=\"产品编号\"><Caption>产品编号</Caption><DataMember>产品编号</DataMember><Key>产品编号</Key><Position>0</Position></Column0><Column1 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>1</Position><Width>210</Width></Column1><Column2 ID=\"规格\"><Caption>规格</Caption><DataMember>规格</DataMember><Key>规格</Key><Position>2</Position><Width>74</Width></Column2><Column3 ID=\"单价\"><Caption>单价</Caption><DataMember>单价</DataMember><Key>单价</Key><Position>3</Position><Width>64</Width></Column3><Column4 ID=\"本期调入数量\"><AggregateFunction>Sum</AggregateFunction><Caption>调入数量</Caption><DataMember>本期调入数量</DataMember><Key>本期调入数量</Key><Position>4</Position><Width>81</Width></Column4><Column5 ID=\"本期调入金额\"><Caption>调入金额</Caption><DataMember>本期调入金额</DataMember><Key>本期调入金额</Key><Position>5</Position><Visible>False</Visible><Width>84</Width></Column5><Column6 ID=\"本期调出数量\"><AggregateFunction>Sum</AggregateFunction><Caption>调出数量</Caption><DataMember>本期调出数量</DataMember><Key>本期调出数量</Key><Position>6</Position><Width>75</Width></Column6><Column7 ID=\"本期调出金额\"><Caption>调出金额</Caption><DataMember>本期调出金额</DataMember><Key>本期调出金额</Key><Position>7</Position><Visible>False</Visible><Width>85</Width></Column7></Columns><GroupCondition ID=\"\" /><Key>ProductBill</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys><TotalRow>True</TotalRow></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_Layout_0;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 224);
            this.gridEX1.TabIndex = 395;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            // 
            // gridEX2
            // 
            this.gridEX2.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX2_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>明细单</Caption><Columns Collection=\"true\"><Column0 ID=\"单据号\"><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>0</Position><Width>149</Width></Column0><Column1 ID=\"产品编号\"><Caption>产品编号</Caption><DataMember>产品编号</DataMember><Key>产品编号</Key><Position>1</Position></Column1><Column2 ID=\"数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>数量</DataMember><Key>数量</Key><Position>2</Position><Width>50</Width></Column2><Column3 ID=\"金额\"><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>3</Position><Width>62</Width></Column3><Column4 ID=\"仓库\"><Caption>仓库</Caption><DataMember>仓库</DataMember><Key>仓库</Key><Position>4</Position><Width>131</Width></Column4><Column5 ID=\"日期\"><Caption>日期</Caption><DataMember>日期</DataMember><Key>日期</Key><Position>5</Position><Width>147</Width></Column5><Column6 ID=\"类型\"><Caption>类型</Caption><DataMember>类型</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>类型</Key><Position>6</Position><Visible>False</Visible><Width>61</Width></Column6><Column7 ID=\"往来单位/客户\"><Caption>往来单位</Caption><DataMember>往来单位</DataMember><Key>往来单位/客户</Key><Position>7</Position></Column7><Column8 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>8</Position><Width>89</Width></Column8></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>6</ColIndex></Group0></Groups><Key>ProductBill</Key></RootTable></GridEXLayoutData>";
            this.gridEX2.DesignTimeLayout = gridEX2_Layout_0;
            this.gridEX2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gridEX2.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX2.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX2.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
            this.gridEX2.Hierarchical = true;
            this.gridEX2.Location = new System.Drawing.Point(0, 224);
            this.gridEX2.Name = "gridEX2";
            this.gridEX2.Size = new System.Drawing.Size(826, 325);
            this.gridEX2.TabIndex = 396;
            this.gridEX2.TabStop = false;
            this.gridEX2.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX2.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.chb_Product);
            this.uiGroupBox3.Controls.Add(this.tb_ProductSelect);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.dt_From);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.cb_Stock);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 48);
            this.uiGroupBox3.TabIndex = 396;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.VS2005;
            // 
            // chb_Product
            // 
            this.chb_Product.Location = new System.Drawing.Point(536, 11);
            this.chb_Product.Name = "chb_Product";
            this.chb_Product.Size = new System.Drawing.Size(80, 23);
            this.chb_Product.TabIndex = 494;
            this.chb_Product.Text = "选择产品";
            this.chb_Product.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // tb_ProductSelect
            // 
            this.tb_ProductSelect.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ProductSelect.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ProductSelect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_ProductSelect.HoverMode = Janus.Windows.GridEX.HoverMode.Highlight;
            this.tb_ProductSelect.Location = new System.Drawing.Point(616, 12);
            this.tb_ProductSelect.MaxLength = 30;
            this.tb_ProductSelect.Name = "tb_ProductSelect";
            this.tb_ProductSelect.ReadOnly = true;
            this.tb_ProductSelect.Size = new System.Drawing.Size(120, 21);
            this.tb_ProductSelect.TabIndex = 493;
            this.tb_ProductSelect.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ProductSelect.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_ProductSelect.Click += new System.EventHandler(this.tb_ProductSelect_Click);
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_To.CustomFormat = "yyyy-M-d HH:mm:ss";
            this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.YearMonthDay;
            // 
            // dt_To.DropDownCalendar
            // 
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(240, 12);
            this.dt_To.Name = "dt_To";
            this.dt_To.ShowDropDown = false;
            this.dt_To.ShowUpDown = true;
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 491;
            this.dt_To.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_From.CustomFormat = "yyyy-M-d HH:mm:ss";
            this.dt_From.DateFormat = Janus.Windows.CalendarCombo.DateFormat.YearMonthDay;
            // 
            // dt_From.DropDownCalendar
            // 
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(15, 35);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(88, 12);
            this.dt_From.Name = "dt_From";
            this.dt_From.ShowDropDown = false;
            this.dt_From.ShowUpDown = true;
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 490;
            this.dt_From.Value = new System.DateTime(2005, 7, 6, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(32, 16);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 484;
            this.label1.Text = "日期从：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(208, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 17);
            this.label3.TabIndex = 485;
            this.label3.Text = "到：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(360, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 12;
            this.label2.Text = "仓 库：";
            // 
            // fmStockChangeDetail
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmStockChangeDetail";
            this.Text = "fmStockChangeDetail";
            this.Load += new System.EventHandler(this.fmStockChangeDetail_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
        /// <summary>
        /// Doubles each single quote so that a value can sit inside a quoted SQL literal; for
        /// example, a'b becomes a''b. A null value is returned unchanged, and concatenating null
        /// then adds nothing to the query.
        /// </summary>
        private string SqlText(string strValue)
        {
            if (strValue == null)
                return strValue;
            return strValue.Replace("'", "''");
        }
        public void dataRefresh()
        {
            // Column names of the summary table. They must match the DataMember keys in gridEX1's
            // layout and the aliases used in the grouped queries below.
            string[] strField={"产品编号","产品名称","规格","单价","本期调入数量","本期调入金额","本期调出数量","本期调出金额"};
             DataColumn DC;
            dtBasicTable = new DataTable();
            for(int i=0;i<strField.Length;i++)
            {
                DC=new DataColumn();
                DC.ColumnName=strField[i];
                dtBasicTable.Columns.Add(DC);
            }
            // Only the four quantity and amount columns are typed as decimal. The rounded doubles
            // assigned later are stored as numbers, so the grid's Sum totals add them numerically;
            // the other columns keep the default string type.
            dtBasicTable.Columns["本期调入数量"].DataType = System.Type.GetType("System.Decimal");
            dtBasicTable.Columns["本期调入金额"].DataType = System.Type.GetType("System.Decimal");
            dtBasicTable.Columns["本期调出数量"].DataType = System.Type.GetType("System.Decimal");
            dtBasicTable.Columns["本期调出金额"].DataType = System.Type.GetType("System.Decimal");

            string sLocalSQL="";
            
            // Each product in the cached product list produces one candidate row, with the sale
            // price copied into 单价. When the product filter is on, only the row whose number
            // equals strProductNumber is added. Products that are missing from that list never
            // appear, even if they have movements.
            for (int i = 0; i < csBasicConfig.dtProductInfor.Rows.Count; i++)
            {
                DataRow dr = dtBasicTable.NewRow();
                dr["产品编号"] = csBasicConfig.dtProductInfor.Rows[i]["产品编号"];
                dr["产品名称"] = csBasicConfig.dtProductInfor.Rows[i]["产品名称"];
                dr["单价"] = csBasicConfig.dtProductInfor.Rows[i]["销售价"];
                dr["规格"] = csBasicConfig.dtProductInfor.Rows[i]["规格"];
                if (chb_Product.Checked)
                {
                    if (csBasicConfig.dtProductInfor.Rows[i]["产品编号"].ToString() == strProductNumber)
                        dtBasicTable.Rows.Add(dr);
                }
                else
                    dtBasicTable.Rows.Add(dr);
            }
            // Clears the Added state of the freshly built rows before their quantity and amount
            // fields are filled in.
            dtBasicTable.AcceptChanges();
            // Inbound query one sums the detail quantity and amount per product for purchase bills
            // and customer returns that are stored in the selected warehouse.
            sLocalSQL = " SELECT ProductBillDetail.产品编号, sum(ProductBillDetail.数量) as 本期调入数量, sum(ProductBillDetail.金额) as 本期调入金额 FROM (ProductBill ";
            sLocalSQL += " INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
            // WHERE 1 = 1 lets every later condition start with "and" whether or not the optional
            // filters are appended.
            sLocalSQL += " WHERE 1 = 1";
            sLocalSQL += " And ( ProductBill.单据类型 = '采购单' OR ProductBill.单据类型 ='客户退货单')";
            // "所有仓库" means no warehouse filter, so the same text check appears in every query.
            if (cb_Stock.Text != "所有仓库")
            {
                sLocalSQL += " and ProductBill.存放仓库 = '";
                sLocalSQL = sLocalSQL + SqlText(this.cb_Stock.Text) + "'";
            }
            if (chb_Product.Checked)
            {
                sLocalSQL += " and ProductBillDetail.产品编号 = '";
                sLocalSQL = sLocalSQL + SqlText(this.strProductNumber) + "'";
            }
            // Dates are written as #-delimited literals in the "yyyy-MM-dd HH:mm:ss" format. Both
            // ends of the range are inclusive, and any milliseconds in the picker values are
            // dropped.
            sLocalSQL += " And ProductBill.日期 >= #";
            sLocalSQL = sLocalSQL + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ProductBill.日期 <= #";
            sLocalSQL = sLocalSQL + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            sLocalSQL += " Group By ProductBillDetail.产品编号";

            DataTable dtIn = dBo.ExecSQLQuery(sLocalSQL);

            // Inbound query two counts transfer bills whose 往来单位 is the selected warehouse,
            // meaning transfers arriving there. With "所有仓库" selected, every transfer is counted
            // here and also in outbound query one.
            sLocalSQL = " SELECT ProductBillDetail.产品编号, sum(ProductBillDetail.数量) as 本期调入数量, sum(ProductBillDetail.金额) as 本期调入金额  FROM (ProductBill ";
            sLocalSQL += " INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
            sLocalSQL += " WHERE 1 = 1";
            sLocalSQL += " And ( ProductBill.单据类型 ='调拨单')";    
            if (cb_Stock.Text != "所有仓库")
            {
                sLocalSQL += " and ProductBill.往来单位 = '";
                sLocalSQL = sLocalSQL + SqlText(this.cb_Stock.Text) + "'";
            }
            if (chb_Product.Checked)
            {
                sLocalSQL += " and ProductBillDetail.产品编号 = '";
                sLocalSQL = sLocalSQL + SqlText(this.strProductNumber) + "'";
            }
            sLocalSQL += " And ProductBill.日期 >= #";
            sLocalSQL = sLocalSQL + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ProductBill.日期 <= #";
            sLocalSQL = sLocalSQL + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            sLocalSQL += " Group By ProductBillDetail.产品编号";

            DataTable dtIn1 = dBo.ExecSQLQuery(sLocalSQL);

            // Inbound query three takes the positive records from StockCalculateRecord, so only
            // stock-count gains add to the inbound totals.
            sLocalSQL = " SELECT 产品编号, sum(数量) as 本期调入数量, sum(金额) as 本期调入金额 FROM StockCalculateRecord ";
            sLocalSQL += " WHERE 1 = 1";
            sLocalSQL += " And 数量 > 0";
            if (cb_Stock.Text != "所有仓库")
            {
                sLocalSQL += " and 存放仓库 = '";
                sLocalSQL = sLocalSQL + SqlText(this.cb_Stock.Text) + "'";
            }
            if (chb_Product.Checked)
            {
                sLocalSQL += " and StockCalculateRecord.产品编号 = '";
                sLocalSQL = sLocalSQL + SqlText(this.strProductNumber) + "'";
            }
            sLocalSQL += " And 日期 >= #";
            sLocalSQL = sLocalSQL + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
            sLocalSQL = sLocalSQL + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            sLocalSQL += " Group By StockCalculateRecord.产品编号";
            DataTable dtIn2 = dBo.ExecSQLQuery(sLocalSQL);

            // Outbound query one sums outbound bills, transfers, internal consumption and returns
            // to suppliers, filtered by the warehouse that stores them.
            sLocalSQL = " SELECT ProductBillDetail.产品编号, sum(ProductBillDetail.数量) as 本期调出数量, sum(ProductBillDetail.金额) as 本期调出金额  FROM (ProductBill ";
            sLocalSQL += " INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
            sLocalSQL += " WHERE 1 = 1";
            sLocalSQL += " And ( ProductBill.单据类型 = '出库单' OR ProductBill.单据类型 ='调拨单' OR ProductBill.单据类型 ='内耗单' OR ProductBill.单据类型 ='退货供应商单')";
            
            if (cb_Stock.Text != "所有仓库")
            {
                sLocalSQL += " and ProductBill.存放仓库 = '";
                sLocalSQL = sLocalSQL + SqlText(this.cb_Stock.Text) + "'";
            }
            if (chb_Product.Checked)
            {
                sLocalSQL += " and ProductBillDetail.产品编号 = '";
                sLocalSQL = sLocalSQL + SqlText(this.strProductNumber) + "'";
            }
            sLocalSQL += " And ProductBill.日期 >= #";
            sLocalSQL = sLocalSQL + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ProductBill.日期 <= #";
            sLocalSQL = sLocalSQL + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            sLocalSQL += " Group By ProductBillDetail.产品编号";

            DataTable dtOut = dBo.ExecSQLQuery(sLocalSQL);

            // Outbound query two sums product lines on receipt bills. The warehouse is taken from
            // each detail line rather than from the bill header.
            sLocalSQL = " SELECT ProductReceiptDetail.产品编号, sum(ProductReceiptDetail.产品数量) as 本期调出数量, sum(ProductReceiptDetail.产品金额) as 本期调出金额 FROM (ReceiptBill ";
            sLocalSQL += " INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号) ";
            sLocalSQL += " WHERE 1 = 1";
            if (cb_Stock.Text != "所有仓库")
            {
                sLocalSQL += " and ProductReceiptDetail.仓库 = '";
                sLocalSQL = sLocalSQL + SqlText(this.cb_Stock.Text) + "'";
            }
            if (chb_Product.Checked)
            {
                sLocalSQL += " and ProductReceiptDetail.产品编号 = '";
                sLocalSQL = sLocalSQL + SqlText(this.strProductNumber) + "'";
            }
            sLocalSQL += " And ReceiptBill.日期 >= #";
            sLocalSQL = sLocalSQL + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ReceiptBill.日期 <= #";
            sLocalSQL = sLocalSQL + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            sLocalSQL += " Group By ProductReceiptDetail.产品编号";
            DataTable dtOut1 = dBo.ExecSQLQuery(sLocalSQL);

            // Outbound query three takes the negative records from StockCalculateRecord. Its sums
            // stay negative here and are negated during the merge below.
            sLocalSQL = " SELECT 产品编号, sum(数量) as 本期调出数量, sum(金额) as 本期调出金额 FROM StockCalculateRecord ";
            sLocalSQL += " WHERE 1 = 1";
            sLocalSQL += " And 数量 < 0";
            if (cb_Stock.Text != "所有仓库")
            {
                sLocalSQL += " and 存放仓库 = '";
                sLocalSQL = sLocalSQL + SqlText(this.cb_Stock.Text) + "'";
            }
            if (chb_Product.Checked)
            {
                sLocalSQL += " and StockCalculateRecord.产品编号 = '";
                sLocalSQL = sLocalSQL + SqlText(this.strProductNumber) + "'";
            }
            sLocalSQL += " And 日期 >= #";
            sLocalSQL = sLocalSQL + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
            sLocalSQL = sLocalSQL + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
            sLocalSQL += " Group By StockCalculateRecord.产品编号";

            DataTable dtOut2 = dBo.ExecSQLQuery(sLocalSQL);
            
            // Merges the six results into each summary row, matched by product number. The first
            // source in each direction sets the value, or sets it to 0 if that source has nothing
            // for the product, and the later sources add to it. Each step rounds to 2 places.
            // Example: inbound sums of 5, 2 and 1.5 give 本期调入数量 = 8.5.
            for (int i = 0; i < dtBasicTable.Rows.Count; i++)
            {
                DataRow[] drA1 = dtIn.Select("产品编号 ='" + dtBasicTable.Rows[i]["产品编号"] + "'");
                if (drA1.Length > 0)
                {
                    dtBasicTable.Rows[i]["本期调入数量"] = Math.Round(Convert.ToDouble(drA1[0]["本期调入数量"].ToString()), 2);
                    dtBasicTable.Rows[i]["本期调入金额"] = Math.Round(Convert.ToDouble(drA1[0]["本期调入金额"].ToString()), 2);
                }
                else
                {
                    dtBasicTable.Rows[i]["本期调入数量"] =0;
                    dtBasicTable.Rows[i]["本期调入金额"] = 0;
                }
                DataRow[] drA3 = dtIn1.Select("产品编号 ='" + dtBasicTable.Rows[i]["产品编号"] + "'");
                if (drA3.Length > 0)
                {
                    dtBasicTable.Rows[i]["本期调入数量"] = Math.Round(Convert.ToDouble(drA3[0]["本期调入数量"].ToString()) + Convert.ToDouble(dtBasicTable.Rows[i]["本期调入数量"].ToString()), 2);
                    dtBasicTable.Rows[i]["本期调入金额"] = Math.Round(Convert.ToDouble(drA3[0]["本期调入金额"].ToString()) + Convert.ToDouble(dtBasicTable.Rows[i]["本期调入金额"].ToString()), 2);
                }
                DataRow[] drA4 = dtIn2.Select("产品编号 ='" + dtBasicTable.Rows[i]["产品编号"] + "'");
                if (drA4.Length > 0)
                {
                    dtBasicTable.Rows[i]["本期调入数量"] = Math.Round(Convert.ToDouble(drA4[0]["本期调入数量"].ToString()) + Convert.ToDouble(dtBasicTable.Rows[i]["本期调入数量"].ToString()), 2);
                    dtBasicTable.Rows[i]["本期调入金额"] = Math.Round(Convert.ToDouble(drA4[0]["本期调入金额"].ToString()) + Convert.ToDouble(dtBasicTable.Rows[i]["本期调入金额"].ToString()), 2);
                }
                DataRow[] drA = dtOut.Select("产品编号 ='" + dtBasicTable.Rows[i]["产品编号"] + "'");
                if (drA.Length > 0)
                {
                    dtBasicTable.Rows[i]["本期调出数量"] = Math.Round(Convert.ToDouble(drA[0]["本期调出数量"].ToString()), 2);
                    dtBasicTable.Rows[i]["本期调出金额"] = Math.Round(Convert.ToDouble(drA[0]["本期调出金额"].ToString()), 2);
                }
                else
                {
                    dtBasicTable.Rows[i]["本期调出数量"] = 0;
                    dtBasicTable.Rows[i]["本期调出金额"] = 0;
                }
                DataRow[] drA1q = dtOut1.Select("产品编号 ='" + dtBasicTable.Rows[i]["产品编号"] + "'");
                if (drA1q.Length > 0)
                {
                    dtBasicTable.Rows[i]["本期调出数量"] = Math.Round(Convert.ToDouble(drA1q[0]["本期调出数量"].ToString()) + Convert.ToDouble(dtBasicTable.Rows[i]["本期调出数量"].ToString()),2);
                    dtBasicTable.Rows[i]["本期调出金额"] = Math.Round(Convert.ToDouble(drA1q[0]["本期调出金额"].ToString()) + Convert.ToDouble(dtBasicTable.Rows[i]["本期调出金额"].ToString()), 2);
                }
                // A stock-count sum of -3 is negated to +3 and added to the outbound total, so
                // outbound quantities read as positive numbers.
                DataRow[] drA2 = dtOut2.Select("产品编号 ='" + dtBasicTable.Rows[i]["产品编号"] + "'");
                if (drA2.Length > 0)
                {
                    dtBasicTable.Rows[i]["本期调出数量"] = Math.Round(-Convert.ToDouble(drA2[0]["本期调出数量"].ToString()) + Convert.ToDouble(dtBasicTable.Rows[i]["本期调出数量"].ToString()), 2);
                    dtBasicTable.Rows[i]["本期调出金额"] = Math.Round(-Convert.ToDouble(drA2[0]["本期调出金额"].ToString()) + Convert.ToDouble(dtBasicTable.Rows[i]["本期调出金额"].ToString()), 2);
                }
            }
            // Clears the modified state left by the merge, then binds the table. myBind is
            // captured so that the mouse handler can read the current row.
            dtBasicTable.AcceptChanges();
            this.gridEX1.DataSource = this.dtBasicTable;

            myBind = this.BindingContext[this.dtBasicTable];
            // Resets the current row to the first product after every search.
            this.myBind.Position = 0;
        }
        private void fmStockChangeDetail_Load(object sender, System.EventArgs e)
        {
            // Logs that the user opened the window, using the same text that btn_Close_Click logs
            // on exit.
            this.Text = csBasicConfig.fmStockChangeDetail_Text;
            ml.userEnter(csBasicConfig.fmStockChangeDetail_Text);
            // Sets the default range from midnight 15 days ago to 23:59:59 today. Example: at
            // 10:30:20 the From value becomes 00:00:00 fifteen days earlier, and adding 15 days
            // plus 23:59:59 brings it to the end of today. Milliseconds are not cleared, but the
            // SQL date format drops them.
            DateTime dtDate = DateTime.Now;
            dtDate = dtDate.AddDays(-15);
            dtDate = dtDate.AddHours(-dtDate.Hour);
            dtDate = dtDate.AddMinutes(-dtDate.Minute);
            dtDate = dtDate.AddSeconds(-dtDate.Second);
            dt_From.Value = dtDate;
            dtDate = dtDate.AddDays(15);
            dtDate = dtDate.AddHours(23);
            dtDate = dtDate.AddMinutes(59);
            dtDate = dtDate.AddSeconds(59);
            dt_To.Value = dtDate;
            // The warehouse list comes from the cached table of other information, filtered to
            // 类别='仓库信息'. The default warehouse is shown first, and "所有仓库" is added as an extra
            // item that the queries treat as "no filter".
            this.cb_Stock.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='仓库信息'");
            cb_Stock.DisplayMember = "名称";
            cb_Stock.Text = ml.sDefaultStock;
            cb_Stock.Items.Add("所有仓库", "所有仓库");
            
            // A user limited to a single warehouse is locked to it. Every query then only sees
            // that warehouse, because the combo text drives all the filters.
            if (csBasicConfig.strUserStock != "所有")
            {
                cb_Stock.Text = csBasicConfig.strUserStock;
                cb_Stock.Enabled = false;
            }
        }
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // Logs the exit before closing. btnExit also has DialogResult.Cancel, which closes the
            // form when it is shown as a dialog.
            ml.userOut(csBasicConfig.fmStockChangeDetail_Text);
            this.Close();
        }
        private void btn_Find_Click(object sender, System.EventArgs e)
        {
            // Clears the detail grid first, so details for a product from the previous search are
            // not left showing beside the new totals.
            this.gridEX2.DataSource = null;
            dataRefresh();
        }
        /// <summary>
        /// Lists every document line for the product at the current binding position, joined with
        /// UNION ALL into one table. Retail receipt lines and outbound bills are negated, while
        /// purchases, customer returns, inbound transfers and stock-count records keep their own
        /// sign. A negative 数量 therefore means stock leaving.
        /// </summary>
        private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            string  strSql;
            // Needs a prior search, because myBind is only set by dataRefresh and a position of -1
            // means no current row.
            if (this.myBind != null&&this.myBind.Position>-1 )
            {
                // This first SELECT names the result columns. The later SELECTs rely on position
                // to fill 数量, 金额, 类型, 往来单位 and the other columns, so every branch must keep the
                // same column order.
                strSql = " SELECT ProductReceiptDetail.单据号, ProductReceiptDetail.产品编号, round(0- ProductReceiptDetail.产品数量,2) as 数量, ";
                strSql += " round(0- ProductReceiptDetail.产品金额,2) as 金额, ReceiptBill.日期, \"零售单\" as 类型, ReceiptBill.备注, ProductReceiptDetail.仓库,ReceiptBill.顾客姓名 as 往来单位 FROM (ReceiptBill ";
                strSql += " INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号) ";
                strSql += " WHERE 1 = 1";
                if (this.cb_Stock.Text != "所有仓库")
                {
                    strSql += " and ProductReceiptDetail.仓库 = '";
                    strSql = strSql + SqlText(this.cb_Stock.Text) + "'";
                }
                strSql += " And ReceiptBill.日期 >= #";
                strSql = strSql + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ReceiptBill.日期 <= #";
                strSql = strSql + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSql += " And ProductReceiptDetail.产品编号='";
                strSql = strSql + SqlText(this.dtBasicTable.Rows[this.myBind.Position]["产品编号"].ToString()) + "'";
                strSql += " Union  All";
                strSql += " SELECT ProductBill.单据号, ProductBillDetail.产品编号, round(0-ProductBillDetail.数量,2)," +
                        " round(0- ProductBillDetail.金额,2), ProductBill.日期, ProductBill.单据类型 as 类型, ProductBill.备注, ProductBill.存放仓库, ProductBill.往来单位 FROM (ProductBill ";
                strSql += " INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
                strSql += " WHERE 1 = 1";
                            
                strSql += " And ( ProductBill.单据类型 = '出库单' OR ProductBill.单据类型 ='调拨单' OR ProductBill.单据类型 ='内耗单' OR ProductBill.单据类型 ='退货供应商单')";
                if (this.cb_Stock.Text != "所有仓库")
                {
                    strSql += " and ProductBill.存放仓库 = '";
                    strSql = strSql + SqlText(this.cb_Stock.Text) + "'";
                }
                strSql += " And ProductBill.日期 >= #";
                strSql = strSql + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ProductBill.日期 <= #";
                strSql = strSql + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSql += " And ProductBillDetail.产品编号='";
                strSql = strSql + SqlText(this.dtBasicTable.Rows[this.myBind.Position]["产品编号"].ToString()) + "'";
                strSql += " Union  All";
                strSql += " SELECT ProductBill.单据号, ProductBillDetail.产品编号, round(ProductBillDetail.数量,2)," +
                        " round(ProductBillDetail.金额,2), ProductBill.日期, ProductBill.单据类型 as 类型, ProductBill.备注, ProductBill.存放仓库, ProductBill.往来单位 FROM (ProductBill ";
                strSql += " INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
                strSql += " WHERE 1 = 1";
                strSql += " And ( ProductBill.单据类型 = '采购单' OR ProductBill.单据类型 ='客户退货单')";
                if (this.cb_Stock.Text != "所有仓库")
                {
                    strSql += " and ProductBill.存放仓库 = '";
                    strSql = strSql + SqlText(this.cb_Stock.Text) + "'";
                }
                strSql += " And ProductBill.日期 >= #";
                strSql = strSql + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ProductBill.日期 <= #";
                strSql = strSql + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSql += " And ProductBillDetail.产品编号='";
                strSql = strSql + SqlText(this.dtBasicTable.Rows[this.myBind.Position]["产品编号"].ToString()) + "'";
                strSql += " Union  All";
                strSql += " SELECT ProductBill.单据号, ProductBillDetail.产品编号, round(ProductBillDetail.数量,2)," +
                        " round(ProductBillDetail.金额,2), ProductBill.日期, ProductBill.单据类型 as 类型, ProductBill.备注, ProductBill.存放仓库, ProductBill.往来单位 FROM (ProductBill ";
                strSql += " INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
                strSql += " WHERE 1 = 1";
                strSql += " And ( ProductBill.单据类型 ='调拨单')";
                if (this.cb_Stock.Text != "所有仓库")
                {
                    strSql += " and ProductBill.往来单位 = '";
                    strSql = strSql + SqlText(this.cb_Stock.Text) + "'";
                }
                strSql += " And ProductBill.日期 >= #";
                strSql = strSql + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and ProductBill.日期 <= #";
                strSql = strSql + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSql += " And ProductBillDetail.产品编号='";
                strSql = strSql + SqlText(this.dtBasicTable.Rows[this.myBind.Position]["产品编号"].ToString()) + "'";
                strSql += " Union  All";
                // Stock-count records are included with no sign filter, so gains and losses both
                // appear with their stored sign, labelled "盘点单". 经办人 fills the 往来单位 column.
                strSql += " SELECT 单据号, 产品编号,round(数量,2)," +
                        " round(金额,2), 日期, \"盘点单\", 备注, 存放仓库, 经办人 as 往来单位 FROM StockCalculateRecord ";
                strSql += " WHERE 1 = 1";
                if (this.cb_Stock.Text != "所有仓库")
                {
                    strSql += " and 存放仓库 = '";
                    strSql = strSql + SqlText(this.cb_Stock.Text) + "'";
                }
                strSql += " And 日期 >= #";
                strSql = strSql + dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss") + "# and 日期 <= #";
                strSql = strSql + dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss") + "#";
                strSql += " And 产品编号='";
                strSql = strSql + SqlText(this.dtBasicTable.Rows[this.myBind.Position]["产品编号"].ToString()) + "'";
                DataTable dtTable = dBo.ExecSQLQuery(strSql);
                // When the character at index 68 of the user's permission string is "0", the 金额
                // column is removed before binding, so amounts are not shown.
                if (csBasicConfig.strUserPower.Substring(68, 1) == "0")
                    dtTable.Columns.Remove("金额");
                this.gridEX2.DataSource = dtTable;
            }    
        }
        /// <summary>
        /// Opens the product picker as a modal dialog. Its callback, SelectProductRow, sets the
        /// filter; that filter only takes effect on the next search and only while chb_Product is
        /// checked.
        /// </summary>
        private void tb_ProductSelect_Click(object sender, System.EventArgs e)
        {
            fmProductItemSelect fmCalendarTask = new fmProductItemSelect();

            fmCalendarTask.eventSendItemInfor += new elvetra.fmProductItemSelect.SendItemInfor(SelectProductRow);
            fmCalendarTask.ShowDialog(this);
        }
        /// <summary>
        /// Stores the picked product number and shows the product name in the read-only box. A null
        /// row clears the number to null but leaves the old name displayed.
        /// </summary>
        private void  SelectProductRow(DataRow drItem)
        {
            if (drItem != null)
            {
                strProductNumber=drItem["产品编号"].ToString();
                tb_ProductSelect.Text = drItem["产品名称"].ToString();
            }
            else
                strProductNumber = null;
        }
        /// <summary>
        /// Exports only the summary table, not the detail grid. The file name the user chooses is
        /// passed to ml.Export together with the default title.
        /// </summary>
        private void btnExport_Click(object sender, System.EventArgs e)
        {                      
            string fileName = "库存变动明细";

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "请输入要导出的文件名称，然后单击保存";
            saveFileDialog.FileName = fileName;
            saveFileDialog.Filter = "Excel工作表(xls)|*.xls";
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                ml.Export(this.dtBasicTable, fileName, saveFileDialog.FileName);
                MyMessageBox MsgForm = new MyMessageBox("数据已导出！");
                MsgForm.ShowDialog();
            }
            
        }
	}
}
