/*
 * Shows a searchable stock-balance list from StockLeft joined to product data, and offers
 * stock-take, export, recalibration and cleanup. The search controls feed dataRefresh, which
 * builds one SQL string, runs it through dBo, adds a computed unit-price column and drops unwanted
 * rows before binding the grid. myDataTable and myBind hold the current result; the stock-take,
 * double-click and recalibration handlers read the current row from them, so a search must run
 * first. The recalibration handler rebuilds each product's quantity from document history in
 * GetCount and writes it back.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
namespace elvetra
{
	//窗体的功能是显示产品库存信息

	public class  fmStockInforFind : fmBaseForm
	{
		/// <summary>
		/// Helper used here for login/logout logging, lenient number parsing (stringToSingle),
		/// filtered lookup lists and Excel export.
		/// </summary>
		private csMakeLog ml=new csMakeLog();
		/// <summary>
		/// Replaced by every dataRefresh call; until the first search it is an empty table with no
		/// columns.
		/// </summary>
		private DataTable myDataTable	=new DataTable();
		/// <summary>
		/// Currency manager over myDataTable; its Position picks the row the stock-take and
		/// double-click handlers act on, and it stays null until the first search.
		/// </summary>
		private BindingManagerBase myBind;
		private csDataBaseOperator dBo=new csDataBaseOperator();
		private fmMain fatherForm;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Janus.Windows.GridEX.GridEX gridEX1;
		private Dataset1 dataset11;
		private Janus.Windows.EditControls.UIButton btn_Find;
		private Janus.Windows.EditControls.UIComboBox cb_Stock;
		private Janus.Windows.EditControls.UIComboBox cb_Series;
		private Janus.Windows.EditControls.UIComboBox cb_Type;
		private Janus.Windows.EditControls.UICheckBox rb_Series;
		private Janus.Windows.EditControls.UICheckBox rb_Type;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.GridEX.EditControls.EditBox tb_ProductSelect;
		private Janus.Windows.EditControls.UICheckBox cb_DispNull;
		protected Janus.Windows.EditControls.UIButton btnCheck;
		protected Janus.Windows.EditControls.UIButton btnExport;
		protected Janus.Windows.EditControls.UIButton btn_Delete;
		/// <summary>
		/// Product number chosen through the picker dialog; an empty string means no single-product
		/// filter.
		/// </summary>
		private String strProductNumber="";
		private Janus.Windows.EditControls.UICheckBox cb_NotCalculate;
		private System.ComponentModel.Container components = null;

		public fmStockInforFind()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Keeps the main form so a double-click can open the stock change detail; with the
		/// parameterless constructor fatherForm stays null and double-click does nothing.
		/// </summary>
		public fmStockInforFind(fmMain f)
		{
			InitializeComponent();
			fatherForm=f;
		}
		
		//清理所有正在使用的资源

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
		#region Windows 窗体设计器生成的代码
		//设计器支持所需的方法 - 不要使用代码编辑器修改

		private void InitializeComponent()
		{
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmStockInforFind));
            this.rb_Type = new Janus.Windows.EditControls.UICheckBox();
            this.rb_Series = new Janus.Windows.EditControls.UICheckBox();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.dataset11 = new elvetra.Dataset1();
            this.tb_ProductSelect = new Janus.Windows.GridEX.EditControls.EditBox();
            this.cb_Type = new Janus.Windows.EditControls.UIComboBox();
            this.cb_Series = new Janus.Windows.EditControls.UIComboBox();
            this.cb_Stock = new Janus.Windows.EditControls.UIComboBox();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btn_Delete = new Janus.Windows.EditControls.UIButton();
            this.btnExport = new Janus.Windows.EditControls.UIButton();
            this.btnCheck = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.cb_NotCalculate = new Janus.Windows.EditControls.UICheckBox();
            this.cb_DispNull = new Janus.Windows.EditControls.UICheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // rb_Type
            // 
            this.rb_Type.BackColor = System.Drawing.Color.Transparent;
            this.rb_Type.Location = new System.Drawing.Point(48, 48);
            this.rb_Type.Name = "rb_Type";
            this.rb_Type.Size = new System.Drawing.Size(88, 24);
            this.rb_Type.TabIndex = 6;
            this.rb_Type.Text = "产品类别";
            this.rb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.rb_Type.CheckedChanged += new System.EventHandler(this.rb_Type_CheckedChanged);
            // 
            // rb_Series
            // 
            this.rb_Series.BackColor = System.Drawing.Color.Transparent;
            this.rb_Series.Location = new System.Drawing.Point(296, 48);
            this.rb_Series.Name = "rb_Series";
            this.rb_Series.Size = new System.Drawing.Size(88, 24);
            this.rb_Series.TabIndex = 8;
            this.rb_Series.Text = "产品系列";
            this.rb_Series.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.rb_Series.CheckedChanged += new System.EventHandler(this.rb_Series_CheckedChanged);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.DataSource = this.dataset11.StockLeft;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>库存</Caption><Columns Collection=\"true\"><Column0 ID=\"产品系列\"><Caption>产品系列</Caption><DataMember>产品系列</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>产品系列</Key><Position>0</Position></Column0><Column1 ID=\"产品类别\"><Caption>产品类别</Caption><DataMember>产品类别</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>产品类别</Key><Position>1</Position></Column1><Column2 ID=\"产品编号\"><Caption>产品编号</Caption><DataMember>产品编号</DataMember><Key>产品编号</Key><Position>3</Position><Width>74</Width></Column2><Column3 ID=\"产品名称\"><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>4</Position><Width>194</Width></Column3><Column4 ID=\"规格\"><Caption>规格</Caption><DataMember>规格</DataMember><Key>规格</Key><Position>5</Position><Width>47</Width></Column4><Column5 ID=\"数量\"><AggregateFunction>Sum</AggregateFunction><Caption>数量</Caption><DataMember>数量</DataMember><Key>数量</Key><Position>6</Position><Width>70</Width><TotalFormatString>f</TotalFormatString></Column5><Column6 ID=\"销售价\"><Caption>销售价</Caption><DataMember>销售价</DataMember><Key>销售价</Key><Position>7</Position><Width>60</Width></Column6><Column7 ID=\"销售金额\"><Caption>销售金额</Caption><DataMember>销售金额</DataMember><Key>销售金额</Key><Position>8</Position><Width>62</Width></Column7><Column8 ID=\"库存单价\"><Caption>库存单价</Caption><DataMember>库存单价</DataMember><Key>库存单价</Key><Position>9</Position><Width>63</Width></Column8><Column9 ID=\"库存金额\"><AggregateFunction>Sum</AggregateFunction><Caption>库存金额</Caption><DataMember>库存金额</DataMember><Key>库存金额</Key><Position>10</Position><Width>75</Width><TotalFormatString>f</TotalFormatString></Column9><Column10 ID=\"仓库\"><Caption>仓库</Caption><DataMember>仓库</DataMember><HideWhenGrouped>True</HideWhenGrouped><Key>仓库</Key><Position>2</Position></Column10></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>2</ColIndex></Group0></Groups><Key>StockLeft</Key></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedOnly;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 517);
            this.gridEX1.TabIndex = 393;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEX1.DoubleClick += new System.EventHandler(this.gridEX1_DoubleClick);
            // 
            // dataset11
            // 
            this.dataset11.DataSetName = "Dataset1";
            this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
            // 
            // tb_ProductSelect
            // 
            this.tb_ProductSelect.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_ProductSelect.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_ProductSelect.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_ProductSelect.Location = new System.Drawing.Point(128, 16);
            this.tb_ProductSelect.MaxLength = 30;
            this.tb_ProductSelect.Name = "tb_ProductSelect";
            this.tb_ProductSelect.Size = new System.Drawing.Size(144, 21);
            this.tb_ProductSelect.TabIndex = 3;
            this.tb_ProductSelect.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.tb_ProductSelect.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.tb_ProductSelect.Click += new System.EventHandler(this.tb_ProductSelect_Click);
            this.tb_ProductSelect.TextChanged += new System.EventHandler(this.tb_ProductSelect_TextChanged);
            // 
            // cb_Type
            // 
            this.cb_Type.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Type.Enabled = false;
            this.cb_Type.Location = new System.Drawing.Point(128, 48);
            this.cb_Type.Name = "cb_Type";
            this.cb_Type.Size = new System.Drawing.Size(144, 21);
            this.cb_Type.TabIndex = 7;
            this.cb_Type.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_Series
            // 
            this.cb_Series.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Series.Enabled = false;
            this.cb_Series.Location = new System.Drawing.Point(368, 48);
            this.cb_Series.Name = "cb_Series";
            this.cb_Series.Size = new System.Drawing.Size(112, 21);
            this.cb_Series.TabIndex = 9;
            this.cb_Series.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_Stock
            // 
            this.cb_Stock.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Stock.Location = new System.Drawing.Point(368, 16);
            this.cb_Stock.Name = "cb_Stock";
            this.cb_Stock.Size = new System.Drawing.Size(112, 21);
            this.cb_Stock.TabIndex = 5;
            this.cb_Stock.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // btn_Find
            // 
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(504, 48);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(88, 24);
            this.btn_Find.TabIndex = 10;
            this.btn_Find.Text = "查 询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btn_Delete);
            this.uiGroupBox1.Controls.Add(this.btnExport);
            this.uiGroupBox1.Controls.Add(this.btnCheck);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
            this.uiGroupBox1.TabIndex = 394;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btn_Delete
            // 
            this.btn_Delete.ImageSize = new System.Drawing.Size(20, 20);
            this.btn_Delete.Location = new System.Drawing.Point(376, 8);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.ShowFocusRectangle = false;
            this.btn_Delete.Size = new System.Drawing.Size(112, 26);
            this.btn_Delete.TabIndex = 174;
            this.btn_Delete.Text = "删除无效库存数据";
            this.btn_Delete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btnExport
            // 
            this.btnExport.Image = ((System.Drawing.Image)(resources.GetObject("btnExport.Image")));
            this.btnExport.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExport.Location = new System.Drawing.Point(224, 8);
            this.btnExport.Name = "btnExport";
            this.btnExport.ShowFocusRectangle = false;
            this.btnExport.Size = new System.Drawing.Size(88, 26);
            this.btnExport.TabIndex = 173;
            this.btnExport.Text = "导 出";
            this.btnExport.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExport.Click += new System.EventHandler(this.btnExport_Click);
            // 
            // btnCheck
            // 
            this.btnCheck.ImageSize = new System.Drawing.Size(20, 20);
            this.btnCheck.Location = new System.Drawing.Point(400, 8);
            this.btnCheck.Name = "btnCheck";
            this.btnCheck.ShowFocusRectangle = false;
            this.btnCheck.Size = new System.Drawing.Size(80, 26);
            this.btnCheck.TabIndex = 172;
            this.btnCheck.Text = "校准库存";
            this.btnCheck.Visible = false;
            this.btnCheck.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnCheck.Click += new System.EventHandler(this.btnCheck_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(72, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 170;
            this.btnSave.Text = "盘 点";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(664, 8);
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
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 80);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 517);
            this.uiGroupBox2.TabIndex = 395;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.cb_NotCalculate);
            this.uiGroupBox3.Controls.Add(this.cb_DispNull);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.cb_Type);
            this.uiGroupBox3.Controls.Add(this.cb_Series);
            this.uiGroupBox3.Controls.Add(this.cb_Stock);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.tb_ProductSelect);
            this.uiGroupBox3.Controls.Add(this.rb_Type);
            this.uiGroupBox3.Controls.Add(this.rb_Series);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 80);
            this.uiGroupBox3.TabIndex = 396;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // cb_NotCalculate
            // 
            this.cb_NotCalculate.BackColor = System.Drawing.Color.Transparent;
            this.cb_NotCalculate.Location = new System.Drawing.Point(624, 16);
            this.cb_NotCalculate.Name = "cb_NotCalculate";
            this.cb_NotCalculate.Size = new System.Drawing.Size(184, 24);
            this.cb_NotCalculate.TabIndex = 15;
            this.cb_NotCalculate.Text = "只显示有库存没有盘点的产品";
            this.cb_NotCalculate.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // cb_DispNull
            // 
            this.cb_DispNull.BackColor = System.Drawing.Color.Transparent;
            this.cb_DispNull.Location = new System.Drawing.Point(504, 16);
            this.cb_DispNull.Name = "cb_DispNull";
            this.cb_DispNull.Size = new System.Drawing.Size(112, 24);
            this.cb_DispNull.TabIndex = 13;
            this.cb_DispNull.Text = "只显示库存为0的";
            this.cb_DispNull.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Location = new System.Drawing.Point(312, 20);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(48, 17);
            this.label2.TabIndex = 12;
            this.label2.Text = "仓 库：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Location = new System.Drawing.Point(56, 20);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(66, 17);
            this.label1.TabIndex = 11;
            this.label1.Text = "选择产品：";
            // 
            // fmStockInforFind
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmStockInforFind";
            this.Text = "fmStockInforFind";
            this.Load += new System.EventHandler(this.fmStockInforFind_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);
        }


		#endregion
		//SQL 字符串中的单引号转义

		private static string QuoteSql(string value)
		{
			// Makes a value usable inside a single-quoted SQL literal: null becomes "", and each
			// quote is doubled, so a'b becomes a''b.
			if(value==null)return "";
			return value.Replace("'","''");
		}
		//刷新窗体数据

		public void dataRefresh()
		{
			String stringSQLCommon=null;
			// Sums quantity, stock amount and sale value per product and warehouse, rounded to two
			// decimals.
			stringSQLCommon=" SELECT StockLeft.仓库, ProductInfor.产品系列, ProductInfor.产品类别, ProductInfor.产品编号, ProductInfor.规格, ProductInfor.产品名称, ProductInfor.销售价, round(sum(ProductInfor.销售价*StockLeft.数量),2) as 销售金额, round(sum(StockLeft.数量),2) as 数量, round(sum(StockLeft.金额),2) as 库存金额  From ProductInfor ";
			// The right join keeps StockLeft rows with no matching product; their product number
			// comes back empty and the loop below removes them. WHERE 1=1 lets every optional
			// filter start with AND.
			stringSQLCommon+=" Right join StockLeft ON StockLeft.产品编号 = ProductInfor.产品编号 WHERE 1=1 ";
			if(cb_DispNull.Checked)stringSQLCommon+=" And 数量 = 0";
			
			if(rb_Series.Checked )
			{
				stringSQLCommon+=" AND ProductInfor.产品系列 = '";
				stringSQLCommon=stringSQLCommon+QuoteSql(cb_Series.Text)+"' ";
			}
			if(rb_Type.Checked)
			{
				stringSQLCommon+=" AND ProductInfor.产品类别 = '";
				stringSQLCommon=stringSQLCommon+QuoteSql(cb_Type.Text)+"' ";

			}
			if(cb_NotCalculate.Checked)
			{
				// Excludes products that have a StockCalculateRecord dated within the last two
				// days, leaving only recently uncounted products; the date is written between #
				// delimiters.
				stringSQLCommon=stringSQLCommon+" And ProductInfor.产品编号 Not In (Select 产品编号 From StockCalculateRecord Where 日期 >#"+DateTime.Now.AddDays(-2)+"#)";

			}
			if(strProductNumber.Length>0)
			{
				// Picking a product rebuilds the query from scratch, so the series, type and
				// not-counted filters above no longer apply; only the zero-stock filter and the
				// warehouse filter below still take effect.
				stringSQLCommon=" SELECT StockLeft.仓库,ProductInfor.产品系列, ProductInfor.产品类别, ProductInfor.产品编号, ProductInfor.产品名称, ProductInfor.销售价, round(sum(ProductInfor.销售价*StockLeft.数量),2) as 销售金额, round(sum(StockLeft.数量),2) as 数量, round(sum(StockLeft.金额),2) as 库存金额  From ProductInfor ";
				stringSQLCommon+=" Right join StockLeft ON StockLeft.产品编号 = ProductInfor.产品编号 WHERE 1=1 ";
				if(cb_DispNull.Checked)stringSQLCommon+=" And 数量 = 0";

				stringSQLCommon=stringSQLCommon+" AND StockLeft.产品编号 = '"+QuoteSql(strProductNumber)+"'";
			}

			// "所有仓库" is the extra combo item added in the Load handler; any other text restricts
			// to that warehouse.
			if(cb_Stock.Text!="所有仓库")stringSQLCommon=stringSQLCommon+" AND StockLeft.仓库 ='"+QuoteSql(cb_Stock.Text)+"'";
			
			
			// Every non-aggregated column selected must appear here so the sums are per product
			// and warehouse.
			stringSQLCommon+=" Group By ProductInfor.产品系列,StockLeft.仓库, ProductInfor.产品类别, ProductInfor.规格,ProductInfor.产品编号, ProductInfor.销售价, ProductInfor.产品名称 ";
			myDataTable=dBo.ExecSQLQuery(stringSQLCommon);
			
			// The unit price is computed client-side rather than in SQL; its column is typed
			// Decimal.
			DataColumn column =new DataColumn();
			column.DataType=System.Type.GetType("System.Decimal");
			column.ColumnName="库存单价";
			myDataTable.Columns.Add(column);

			for(int i=0;i<myDataTable.Rows.Count;i++)
			{
				// Unit price is stock amount divided by quantity, rounded to two places: amount
				// 150 with quantity 12 gives 12.5; a zero quantity stores 0 instead of dividing.
				if(ml.stringToSingle(myDataTable.Rows[i]["数量"].ToString())!=0)myDataTable.Rows[i]["库存单价"]=Math.Round(ml.stringToSingle(myDataTable.Rows[i]["库存金额"].ToString())/ml.stringToSingle(myDataTable.Rows[i]["数量"].ToString()),2);
				else myDataTable.Rows[i]["库存单价"]=0;

				// Rows are only marked deleted here, so the index i keeps pointing at the same
				// rows; AcceptChanges below drops them before binding.
				if(myDataTable.Rows[i]["产品编号"].ToString().Length<1)
				{
					myDataTable.Rows[i].Delete();
				}
					
				else if(!cb_DispNull.Checked && ml.stringToSingle(myDataTable.Rows[i]["数量"].ToString())==0)
				{
					myDataTable.Rows[i].Delete();
				}
			}
			//检查是否有【成本价格】的权力，根据具体权力显示数据

			if(csBasicConfig.strUserPower.Substring(68,1)=="0")
			{	
				myDataTable.Columns.Remove("库存单价");
				myDataTable.Columns.Remove("库存金额");
			}
			myDataTable.AcceptChanges();
			gridEX1.DataSource=myDataTable;
			// Position 0 makes the first row current so the stock-take handler has a row even
			// before the user clicks.
			myBind=this.BindingContext[myDataTable];
			myBind.Position=0;
		}
		//窗体装载

		private void fmStockInforFind_Load(object sender, System.EventArgs e)
		{
			//显示窗体名称

			this.Text=csBasicConfig.fmStockInforFind_Text;
			//写用户登陆记录

			ml.userEnter(csBasicConfig.fmStockInforFind_Text);	
			//产品系列

			cb_Series.DataSource=ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='产品系列'");
			cb_Series.DisplayMember="名称";
			//产品类别

			cb_Type.DataSource=ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='产品类别'");
			cb_Type.DisplayMember="名称";

			//仓库信息

			cb_Stock.DataSource=ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='仓库信息'");
			cb_Stock.DisplayMember="名称";
			// Sets the default warehouse before the "所有仓库" item is appended to the bound list.
			cb_Stock.Text=ml.sDefaultStock;
			cb_Stock.Items.Add("所有仓库","所有仓库") ;

			//如果不是【所有仓库】，则只能选择自己仓库

			if(csBasicConfig.strUserStock!="所有")
			{
				// Users whose stock setting is not "所有" are pinned to their own warehouse and
				// cannot change it.
				cb_Stock.Text=csBasicConfig.strUserStock;
				cb_Stock.Enabled=false;
			}
		}

		//语意：关闭窗体
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmStockInforFind_Text);
			this.Close();
		}
		//检查产品类别的多选框是否是否处于选中状态，当发生变化的时候

		private void rb_Type_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_Type.Checked==true) 
			{
				cb_Type.Enabled=true;
				cb_Type.Focus();
			}
			else
				cb_Type.Enabled=false;
		}
		//检查产品系列的多选框是否是否处于选中状态，当发生变化的时候

		private void rb_Series_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_Series.Checked==true) 
			{
				cb_Series.Enabled=true;
				cb_Series.Focus();
			}
			else
				cb_Series.Enabled=false;
		}
		//按查询按钮

		private void btn_Find_Click(object sender, System.EventArgs e)
		{
			dataRefresh();

		}

		/// <summary>
		/// Stock-take works on the current row's product and needs one specific warehouse; it does
		/// nothing before the first search.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			string stringStockName=null;
			if(myBind!=null && myBind.Position>-1)
			{
				if(cb_Stock.Text!="所有仓库")
				{
					stringStockName=cb_Stock.Text;
					
					// Opened modally with this form as owner, passing the product number and
					// warehouse.
					Form fmStockCalculate=new fmStockCalculate(this,myDataTable.Rows[myBind.Position]["产品编号"].ToString(),stringStockName);
					fmStockCalculate.ShowDialog(this);
				}
				else
				{
					MyMessageBox myMessageBox =new MyMessageBox("请选择仓库进行盘点！");
					myMessageBox.ShowDialog();
				}
			}
		}

		private void gridEX1_DoubleClick(object sender, System.EventArgs e)
		{
			// Opens the main form's stock change detail for the current row's product number.
			if(myBind!=null && fatherForm!=null && myBind.Position>-1)fatherForm.openStockChangeDetail(myDataTable.Rows[myBind.Position]["产品编号"].ToString());
		}

		private void tb_ProductSelect_Click(object sender, System.EventArgs e)
		{
			// The picker reports its choice through eventSendItemInfor, handled by
			// SelectProductRow; the filter only applies on the next search.
			fmProductItemSelect fmSelect=new fmProductItemSelect();
			fmSelect.eventSendItemInfor+=new elvetra.fmProductItemSelect.SendItemInfor(SelectProductRow);
			fmSelect.ShowDialog(this);
		}
		private void SelectProductRow(DataRow drItem)
		{
			if(drItem!=null)
			{
				// Setting the box text also raises TextChanged; the text here is the product name,
				// so strProductNumber is kept.
				strProductNumber=drItem["产品编号"].ToString();
                tb_ProductSelect.Text = drItem["产品名称"].ToString();
			}
			else
			{
				strProductNumber="";
                tb_ProductSelect.Text = "";
			}
		}

		private void tb_ProductSelect_TextChanged(object sender, System.EventArgs e)
		{
			// Clearing the box by hand also clears the product filter.
			if(tb_ProductSelect.Text=="")strProductNumber="";
		}

		/// <summary>
		/// Recomputes each listed product's quantity from its documents and overwrites StockLeft
		/// when it differs, setting the amount to new quantity times the displayed unit price;
		/// requires one warehouse and refreshes afterwards.
		/// </summary>
		private void btnCheck_Click(object sender, System.EventArgs e)
		{
			if(cb_Stock.Text!="所有仓库")
			{
				double dStockCount=0;
				for(int i=0;i<myDataTable.Rows.Count;i++)
				{
					dStockCount=GetCount(cb_Stock.Text,myDataTable.Rows[i]["产品编号"].ToString());
					if( dStockCount!= ml.stringToSingle(myDataTable.Rows[i]["数量"].ToString()))
					{
						string sqlCommon="Update StockLeft Set 数量 ="+dStockCount;
						sqlCommon+=", 金额= "+dStockCount *ml.stringToSingle(myDataTable.Rows[i]["库存单价"].ToString())+"";
						sqlCommon=sqlCommon+" Where 产品编号 ='"+QuoteSql(myDataTable.Rows[i]["产品编号"].ToString())+"'";
						sqlCommon=sqlCommon+" And 仓库 ='"+QuoteSql(cb_Stock.Text)+"'";
						dBo.ExecSQLNonQuery(sqlCommon);
						
					}

				}
				MyMessageBox myMessageBox =new MyMessageBox("库存校准结束！");
				myMessageBox.ShowDialog();
				dataRefresh();
			}
			else
			{
				MyMessageBox myMessageBox =new MyMessageBox("请选择仓库进行库存校准！");
				myMessageBox.ShowDialog();
			}
		}
		//计算出实际的库存数量

		private double GetCount(string strStock,string strProductNumber)
		{
			// Both arguments are escaped once here; the parameter strProductNumber shadows the
			// field of the same name.
			strStock=QuoteSql(strStock);
			strProductNumber=QuoteSql(strProductNumber);
			//入库记录

			string cmdString=" SELECT round(0- ProductReceiptDetail.产品数量,2) as 数量, ";
			cmdString+=" round(0- ProductReceiptDetail.产品金额,2) as 金额 FROM (ReceiptBill ";
			cmdString+=" INNER JOIN ProductReceiptDetail ON ReceiptBill.编号 = ProductReceiptDetail.单据号) ";
			cmdString+=" WHERE 1 = 1";
			cmdString+=" and ProductReceiptDetail.仓库 = '";
			cmdString=cmdString+strStock+"'";
			cmdString+=" And ProductReceiptDetail.产品编号='";
			cmdString=cmdString+strProductNumber+"'";
			//销售，调拨，内耗，退货 出库记录

			cmdString+=" Union All";
			cmdString+=" SELECT round(0-ProductBillDetail.数量,2),";
			cmdString+=" round(0- ProductBillDetail.金额,2) FROM (ProductBill ";
			cmdString+=" INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
			cmdString+=" WHERE 1 = 1";
			// Outbound, transfer, internal-use and return-to-supplier documents subtract from the
			// warehouse in 存放仓库.
			cmdString+=" And ( ProductBill.单据类型 = '出库单' OR ProductBill.单据类型 ='调拨单' OR ProductBill.单据类型 ='内耗单' OR ProductBill.单据类型 ='退货供应商单')";
			cmdString+=" and ProductBill.存放仓库 = '";
			cmdString=cmdString+strStock+"'";
			cmdString+=" And ProductBillDetail.产品编号='";
			cmdString=cmdString+strProductNumber+"'";
			//采购，客户退回 入库记录

			cmdString+=" Union All";
			cmdString+=" SELECT round(ProductBillDetail.数量,2),";
			cmdString+=" round(ProductBillDetail.金额,2) FROM (ProductBill ";
			cmdString+=" INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
			cmdString+=" WHERE 1 = 1";
			// Purchase and customer-return documents add to the warehouse.
			cmdString+=" And ( ProductBill.单据类型 = '采购单' OR ProductBill.单据类型 ='客户退货单')";
			cmdString+=" and ProductBill.存放仓库 = '";
			cmdString=cmdString+strStock+"'";
			cmdString+=" And ProductBillDetail.产品编号='";
			cmdString=cmdString+strProductNumber+"'";
            //调拨的到账

			cmdString+=" Union All";
			cmdString+=" SELECT round(ProductBillDetail.数量,2),";
			cmdString+=" round(ProductBillDetail.金额,2) FROM (ProductBill ";
			cmdString+=" INNER JOIN ProductBillDetail ON ProductBill.单据号 = ProductBillDetail.单据号) ";
			cmdString+=" WHERE 1 = 1";
			cmdString+=" And ( ProductBill.单据类型 ='调拨单')";
			// A transfer also adds to the warehouse named in 往来单位, so one transfer moves quantity
			// between two warehouses.
			cmdString+=" and ProductBill.往来单位 = '";
			cmdString=cmdString+strStock+"'";
			cmdString+=" And ProductBillDetail.产品编号='";
			cmdString=cmdString+strProductNumber+"'";
			//盘点

			cmdString+=" Union All";
			// Stock-take records add their recorded quantity as a signed correction.
			cmdString+=" SELECT round(数量,2),";
			cmdString+=" round(金额,2) FROM StockCalculateRecord ";
			cmdString+=" WHERE 1 = 1";
			cmdString+=" and 存放仓库 = '";
			cmdString=cmdString+strStock+"'";
			cmdString+=" And 产品编号='";
			cmdString=cmdString+strProductNumber+"'";

			DataTable tb=dBo.ExecSQLQuery(cmdString);
			double dblStockCount=0;
			// Only quantities are summed; the amount column is read but unused. Example: purchase
			// 10, outbound 3 and a stock-take of 2 give 9.
			for(int i=0;i<tb.Rows.Count;i++)
			{
				dblStockCount+=ml.stringToSingle(tb.Rows[i]["数量"].ToString());
			}
			return dblStockCount;

		}

		private void btnExport_Click(object sender, System.EventArgs e)
		{
			// Character 16 of the user power string must be "1"; the current result, with any cost
			// columns already removed, is written to the chosen .xls file.
			if(csBasicConfig.strUserPower.Substring(16,1)=="1" )
			{
				string tableHeadName="库存资料";
				
				SaveFileDialog saveFileDialog1 = new SaveFileDialog() ;
				saveFileDialog1.Title="请输入要导出的文件名称，然后单击保存";
				saveFileDialog1.FileName =tableHeadName ;
				saveFileDialog1.Filter = "Excel工作表(xls)|*.xls" ;
				saveFileDialog1.RestoreDirectory=true;
				if ( saveFileDialog1.ShowDialog ()== DialogResult.OK )
				{
					ml.Export(myDataTable,tableHeadName , saveFileDialog1.FileName );
					MyMessageBox myMessageBox =new MyMessageBox("数据已导出！");
					myMessageBox.ShowDialog();
				}
			}
			else
			{
				MyMessageBox myMessageBox =new MyMessageBox("没有导出权限！");
				myMessageBox.ShowDialog();
			}
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Needs character 67 of the user power string set to "1"; without it the click does
			// nothing.
			if(csBasicConfig.strUserPower.Substring(67,1)=="1" )
			{
				MyMessageBox myMessageBox=new MyMessageBox("删除无效库存数据","是否删除，是选确定，否选取消？",1);
				myMessageBox.ShowDialog();
				// A result of 1 means the user confirmed the dialog.
				if(myMessageBox.result==1)
				{
					// Removes balances whose warehouse is no longer listed in otherinfor, then
					// balances whose product no longer exists, and refreshes the grid.
					string sqlString="Delete From StockLeft Where 仓库 not in (Select 名称 from otherinfor where 类别='仓库信息') ";
					dBo.ExecSQLNonQuery(sqlString);

					sqlString="Delete From StockLeft Where 产品编号 not in (Select 产品编号 from productinfor ) ";
					dBo.ExecSQLNonQuery(sqlString);
					MyMessageBox myMessageBox2=new MyMessageBox("无效库存数据已经被删除");
					myMessageBox2.ShowDialog();
					dataRefresh();
				}
				
			

			}
		}
	}

}
