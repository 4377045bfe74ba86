/*
 * Shows stock-count records in a grid, filtered by a date range, a warehouse and optionally one
 * product, with summed totals, and can pass their document numbers to a print form. Load sets a
 * default range and fills the warehouse list. The Find button rebuilds the SQL text and binds the
 * result. The product picker dialog reports its choice through SelectProductRow. Printing reads
 * dtBasicTable and myBind, so it does nothing until a query has run.
 */
using System;
using System.Data;
using System.Drawing;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using System.ComponentModel;



namespace elvetra
{
	/// <summary>
	/// fmStockCalculateFind 的摘要说明。
	/// </summary>
	public class fmStockCalculateFind : fmBaseForm
	{
		csMakeLog ml=new csMakeLog();
		/// <summary>
		/// Null until dataRefresh first binds a result; btnNew_Click relies on that check.
		/// </summary>
		System.Windows.Forms.BindingManagerBase myBind;

		System.Data.DataTable dtBasicTable = new DataTable();
		csDataBaseOperator dBo = new csDataBaseOperator();
		/// <summary>
		/// Set by SelectProductRow; used in the query only while chb_Product is checked.
		/// </summary>
		string strProductNumber = "";
		Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Dataset1 dataset11;
		private Janus.Windows.EditControls.UIButton btn_Find;
		private Janus.Windows.EditControls.UIComboBox cb_Stock;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private Janus.Windows.GridEX.GridEX gridEX1;				
		private Janus.Windows.GridEX.EditControls.EditBox tb_ProductSelect;
		private Janus.Windows.EditControls.UICheckBox chb_Product;
		protected Janus.Windows.EditControls.UIButton btnNew;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmStockCalculateFind()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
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
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout gridEX_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmStockCalculateFind));
			this.dataset11 = new elvetra.Dataset1();
			this.cb_Stock = new Janus.Windows.EditControls.UIComboBox();
			this.btn_Find = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this.chb_Product = new Janus.Windows.EditControls.UICheckBox();
			this.tb_ProductSelect = new Janus.Windows.GridEX.EditControls.EditBox();
			this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.btnNew = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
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
			this.uiGroupBox1.Controls.Add(this.btnNew);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 597);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(826, 40);
			this.uiGroupBox1.TabIndex = 394;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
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
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 48);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(826, 549);
			this.uiGroupBox2.TabIndex = 395;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			gridEX_Layout_0.LayoutString = @"<GridEXLayoutData><RootTable><Caption>ProductBill</Caption><Columns Collection=""true""><Column0 ID=""产品编号""><Caption>产品编号</Caption><DataMember>产品编号</DataMember><Key>产品编号</Key><Position>0</Position><Width>84</Width></Column0><Column1 ID=""产品名称""><Caption>产品名称</Caption><DataMember>产品名称</DataMember><Key>产品名称</Key><Position>1</Position><Width>210</Width></Column1><Column2 ID=""数量""><AggregateFunction>Sum</AggregateFunction><Caption>盘点数量</Caption><DataMember>数量</DataMember><Key>数量</Key><Position>2</Position><Width>62</Width></Column2><Column3 ID=""金额""><AggregateFunction>Sum</AggregateFunction><Caption>盘点金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>3</Position><Width>62</Width><TotalFormatString>f</TotalFormatString></Column3><Column4 ID=""销售金额""><AggregateFunction>Sum</AggregateFunction><Caption>销售金额</Caption><DataMember>销售金额</DataMember><Key>销售金额</Key><Position>4</Position><Width>59</Width><TotalFormatString>f</TotalFormatString></Column4><Column5 ID=""库存金额""><AggregateFunction>Sum</AggregateFunction><Caption>库存金额</Caption><DataMember>库存金额</DataMember><Key>库存金额</Key><Position>5</Position><Width>58</Width><TotalFormatString>f</TotalFormatString></Column5><Column6 ID=""存放仓库""><Caption>仓库</Caption><DataMember>存放仓库</DataMember><Key>存放仓库</Key><Position>6</Position><Width>85</Width></Column6><Column7 ID=""日期""><Caption>日期</Caption><DataMember>日期</DataMember><FormatString>d</FormatString><Key>日期</Key><Position>7</Position><Width>89</Width></Column7><Column8 ID=""经办人""><Caption>经办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Position>8</Position><Width>56</Width></Column8><Column9 ID=""备注""><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>9</Position><Width>145</Width></Column9><Column10 ID=""单据号""><Caption>单据号</Caption><DataMember>单据号</DataMember><Key>单据号</Key><Position>10</Position><Visible>False</Visible></Column10></Columns><GroupCondition ID="""" /><Key>ProductBill</Key><TotalRow>True</TotalRow></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX_Layout_0;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridEX1.FilterMode = Janus.Windows.GridEX.FilterMode.Automatic;
			this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridEX1.Hierarchical = true;
			this.gridEX1.Location = new System.Drawing.Point(0, 0);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(826, 549);
			this.gridEX1.TabIndex = 395;
			this.gridEX1.TabStop = false;
			this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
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
			this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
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
			this.dt_To.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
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
			this.dt_From.DateFormat = Janus.Windows.CalendarCombo.DateFormat.Custom;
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
			// btnNew
			// 
			this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
			this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
			this.btnNew.Location = new System.Drawing.Point(176, 8);
			this.btnNew.Name = "btnNew";
			this.btnNew.ShowFocusRectangle = false;
			this.btnNew.Size = new System.Drawing.Size(96, 26);
			this.btnNew.TabIndex = 173;
			this.btnNew.Text = "打 印(&P)";
			this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnNew.Click += new System.EventHandler(this.btnNew_Click);
			// 
			// fmStockCalculateFind
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(826, 637);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox3);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmStockCalculateFind";
			this.Text = "fmStockCalculateFind";
			this.Load += new System.EventHandler(this.fmStockCalculateFind_Load);
			((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
			this.uiGroupBox3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// refresh the data
		/// </summary>
		public void dataRefresh()
		{
		    string strSql="";
	
			strSql=" SELECT *  From StockCalculateRecord ";			
			strSql+=" WHERE 1 = 1";
			// "所有仓库" is the item added in Load; choosing it drops the warehouse condition. Single
			// quotes are doubled so a name containing one stays inside the SQL literal.
			if(cb_Stock.Text!="所有仓库")
			{
				strSql+=" and 存放仓库 = '";
				strSql=strSql+(cb_Stock.Text==null?"":cb_Stock.Text.Replace("'","''"))+"'";
			}
			if(chb_Product.Checked)
			{
				strSql+=" and StockCalculateRecord.产品编号 = '";
				strSql=strSql+(strProductNumber==null?"":strProductNumber.Replace("'","''"))+"'";
			}
			// Both bounds are inclusive and sent in #-delimited literals in yyyy-MM-dd HH:mm:ss
			// form.
			strSql+=" And 日期 >= #";
			strSql+=dt_From.Value.ToString("yyyy-MM-dd HH:mm:ss")+"# and 日期 <= #";
			strSql+=dt_To.Value.ToString("yyyy-MM-dd HH:mm:ss")+"#";
			dtBasicTable=dBo.ExecSQLQuery(strSql);

			// Reads the 69th character of the permission string and throws if the string is
			// shorter. "0" removes both amount columns before binding.
			if(csBasicConfig.strUserPower.Substring(68,1)=="0")
			{
				dtBasicTable.Columns.Remove("库存金额");
				dtBasicTable.Columns.Remove("金额");
			}

			gridEX1.DataSource=dtBasicTable;
			// Resetting the position lets btnNew_Click see a bound result.
			myBind=this.BindingContext[dtBasicTable];
			myBind.Position=0;
		}

		private void fmStockCalculateFind_Load(object sender, System.EventArgs e)
		{
			this.Text=csBasicConfig.fmStockCalculateFind_Text;
			ml.userEnter(csBasicConfig.fmStockCalculateFind_Text);
			
			// Example: at 10 Mar 14:25:37 the range becomes 23 Feb 00:00:00 to 10 Mar 23:59:59.
			System.DateTime dt=System.DateTime.Now;
			dt=dt.AddDays(-15);
			dt=dt.AddHours(-dt.Hour);
			dt=dt.AddMinutes(-dt.Minute);
			dt=dt.AddSeconds(-dt.Second);
			dt_From.Value=dt;
			dt=dt.AddDays(15);
			dt=dt.AddHours(23-dt.Hour);
			dt=dt.AddMinutes(59-dt.Minute);
			dt=dt.AddSeconds(59-dt.Second);
			dt_To.Value=dt;

			cb_Stock.DataSource=ml.getDataByFilter(csBasicConfig.dtOtherInfor,"类别='仓库信息'");
			cb_Stock.DisplayMember="名称";
			// The default stock is set before the all-warehouses item is appended. A user tied to
			// one warehouse then gets it forced and the combo locked.
			cb_Stock.Text=ml.sDefaultStock;
			cb_Stock.Items.Add("所有仓库","所有仓库");
			if(csBasicConfig.strUserStock!="所有" )
			{
				cb_Stock.Text=csBasicConfig.strUserStock;
				cb_Stock.Enabled=false;
			}
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmStockCalculateFind_Text);
			this.Close();
		}

		private void btn_Find_Click(object sender, System.EventArgs e)
		{
			dataRefresh();
		}

		private void tb_ProductSelect_Click(object sender, System.EventArgs e)
		{
			fmProductItemSelect f=new fmProductItemSelect();
			// The dialog returns its chosen row through this callback.
			f.eventSendItemInfor += new fmProductItemSelect.SendItemInfor(this.SelectProductRow); 
			f.ShowDialog(this);
		}
		//接收查询窗口传出的产品信息
		private void SelectProductRow( DataRow drItem)
		{
			// A null row clears the product number, so a checked box then filters on an empty
			// string.
			if (drItem!=null)
			{
				strProductNumber=drItem["产品编号"].ToString();
				tb_ProductSelect.Text=drItem["产品名称"].ToString();
			}
			else strProductNumber=null;
		}

		private void btnNew_Click(object sender, System.EventArgs e)
		{
			// Passes every row's document number, in table order and including duplicates, to the
			// print form under the type "盘点单".
			if (myBind != null && myBind.Position >= 0)
			{
				string[] str=new string[dtBasicTable.Rows.Count];
				for(int i=0;i<dtBasicTable.Rows.Count;i++)
					str[i]=dtBasicTable.Rows[i]["单据号"].ToString();
				fmProductBillPrint f=new fmProductBillPrint(str,"盘点单");
				f.ShowDialog();
			}
		}
	}
}
