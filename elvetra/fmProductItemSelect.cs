/*
 * Shows a product picker. On load it copies the shared product table, fills the series list and
 * shows every row. The price radio buttons, which F1 to F6 also select, along with the search box
 * and the series combo, each call SetFilter. SetFilter builds a fresh view over a new copy of the
 * shared table, so only the last filter chosen applies, narrowed to retail rows when the form was
 * built with true. Double-click or Enter on a row looks up its number in the copy taken at load,
 * hands the first matching row to the event's handlers and closes the form.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;


namespace elvetra
{
	public class fmProductItemSelect : System.Windows.Forms.Form
	{
        private System.Windows.Forms.BindingManagerBase myBind;
        /// <summary>
        /// Handlers receive the selected product row, and SetData invokes them once per selection.
        /// </summary>
        public delegate void SendItemInfor(DataRow drItem);
        private SendItemInfor aa;
        /// <summary>
        /// Subscribers are kept in the aa field, which SetData invokes.
        /// </summary>
        public event SendItemInfor eventSendItemInfor

        {
            add { aa += value; }
            remove { aa -= value; }
        }
        /// <summary>
        /// Holds the copy of the shared product table taken at load, which SetData searches; the
        /// grid shows separate copies built by SetFilter.
        /// </summary>
        private DataTable myDataTable = new DataTable();
        private csDataBaseOperator dBo = new csDataBaseOperator();
        private csMakeLog ml = new csMakeLog();

        private Janus.Windows.GridEX.GridEX gridEX1;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private System.Windows.Forms.Label lb_Caption;
        private Janus.Windows.EditControls.UIRadioButton rb01;
        private Janus.Windows.EditControls.UIRadioButton rb02;
        private Janus.Windows.EditControls.UIRadioButton rb04;
        private Janus.Windows.EditControls.UIRadioButton rb05;
        private Janus.Windows.EditControls.UIRadioButton rb06;
        private Janus.Windows.EditControls.UIRadioButton rb03;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbClose;
        private System.Windows.Forms.Label label23;
        private Janus.Windows.GridEX.EditControls.EditBox txbNumber;
        private Janus.Windows.EditControls.UIComboBox cb_Series;
        private System.Windows.Forms.Label label2;

		public fmProductItemSelect()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}

        /// <summary>
        /// When true, every filter is also limited to rows whose 是否零售 value is 'True'.
        /// </summary>
        private bool bSale = false;
		public fmProductItemSelect(bool sale)
		{
            //
            // Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
            bSale = sale;
		}

        /// <summary>
        /// 处理快捷键
        /// </summary>
        /// <param name="msg">A Message, passed by reference, that represents the Win32 message to process.</param>
        /// <param name="keyData">One of the Keys values that represents the key to process. </param>
        protected override bool ProcessCmdKey(ref   Message   msg, Keys keyData)
        {
            if (keyData == Keys.Escape) this.Close();
            // Setting Checked raises that button's CheckedChanged handler, which applies its price
            // filter.
            if (keyData == Keys.F1) rb01.Checked = true;
            if (keyData == Keys.F2) rb02.Checked = true;
            if (keyData == Keys.F3) rb03.Checked = true;
            if (keyData == Keys.F4) rb04.Checked = true;
            if (keyData == Keys.F5) rb05.Checked = true;
            if (keyData == Keys.F6) rb06.Checked = true;
            if (keyData == Keys.F8)
            {
                txbNumber.Select();
                txbNumber.Focus();
            }
            // Returning false leaves the key unhandled, so focused controls still receive it after
            // these actions.
            return   false;
        }
        #region//Windows窗体设计器生成的代码
        private System.ComponentModel.Container components = null;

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

        private void InitializeComponent()
        {
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmProductItemSelect));
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cb_Series = new Janus.Windows.EditControls.UIComboBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txbNumber = new Janus.Windows.GridEX.EditControls.EditBox();
            this.lbClose = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.rb03 = new Janus.Windows.EditControls.UIRadioButton();
            this.rb06 = new Janus.Windows.EditControls.UIRadioButton();
            this.rb05 = new Janus.Windows.EditControls.UIRadioButton();
            this.rb04 = new Janus.Windows.EditControls.UIRadioButton();
            this.rb02 = new Janus.Windows.EditControls.UIRadioButton();
            this.rb01 = new Janus.Windows.EditControls.UIRadioButton();
            this.lb_Caption = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ItemInfor</Caption><Columns Collection=\"true\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>产品编号</DataMember><Key>编号</Key><Position>0</Position><Width>54</Width></Column0><Column1 ID=\"名称\"><Caption>名称</Caption><DataMember>产品名称</DataMember><Key>名称</Key><Position>1</Position><Width>174</Width></Column1><Column2 ID=\"销售价\"><Caption>销售价</Caption><DataMember>销售价</DataMember><Key>销售价</Key><Position>2</Position><Width>62</Width></Column2><Column3 ID=\"拼音码\"><Caption>拼音码</Caption><DataMember>拼音码</DataMember><Key>拼音码</Key><Position>3</Position><Visible>False</Visible><Width>51</Width></Column3><Column4 ID=\"规格\"><Caption>规格</Caption><DataMember>规格</DataMember><Key>规格</Key><Position>4</Position><Width>61</Width></Column4><Column5 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>5</Position><Width>112</Width></Column5></Columns><GroupCondition ID=\"\" /><Key>ItemInfor</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys><StoredFilters Collection=\"true\"><StoredFilter0 ID=\"01\"><FilterCondition><ColumnIndex>2</ColumnIndex><ConditionOperator>GreaterThan</ConditionOperator><Value1>0</Value1></FilterCondition><Key>01</Key></StoredFilter0></StoredFilters></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.GroupByBoxVisible = false;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Location = new System.Drawing.Point(0, 104);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(496, 438);
            this.gridEX1.TabIndex = 2;
            this.gridEX1.TabStop = false;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.gridEX1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEX1_RowDoubleClick);
            this.gridEX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridEX1_KeyDown);
            // 
            // uiGroupBox2
            // 
            this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox2.Controls.Add(this.label2);
            this.uiGroupBox2.Controls.Add(this.cb_Series);
            this.uiGroupBox2.Controls.Add(this.label23);
            this.uiGroupBox2.Controls.Add(this.txbNumber);
            this.uiGroupBox2.Controls.Add(this.lbClose);
            this.uiGroupBox2.Controls.Add(this.label1);
            this.uiGroupBox2.Controls.Add(this.rb03);
            this.uiGroupBox2.Controls.Add(this.rb06);
            this.uiGroupBox2.Controls.Add(this.rb05);
            this.uiGroupBox2.Controls.Add(this.rb04);
            this.uiGroupBox2.Controls.Add(this.rb02);
            this.uiGroupBox2.Controls.Add(this.rb01);
            this.uiGroupBox2.Controls.Add(this.lb_Caption);
            this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(496, 104);
            this.uiGroupBox2.TabIndex = 101;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.VS2005;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.BackColor = System.Drawing.Color.Transparent;
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(280, 82);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(66, 17);
            this.label2.TabIndex = 483;
            this.label2.Text = "产品系列：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cb_Series
            // 
            this.cb_Series.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
            this.cb_Series.Location = new System.Drawing.Point(352, 80);
            this.cb_Series.Name = "cb_Series";
            this.cb_Series.Size = new System.Drawing.Size(128, 21);
            this.cb_Series.TabIndex = 482;
            this.cb_Series.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.cb_Series.SelectedIndexChanged += new System.EventHandler(this.cb_Series_SelectedIndexChanged);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.BackColor = System.Drawing.Color.Transparent;
            this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label23.Location = new System.Drawing.Point(8, 82);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(140, 17);
            this.label23.TabIndex = 481;
            this.label23.Text = "请输入拼音码或者编号：";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txbNumber
            // 
            this.txbNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.txbNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.txbNumber.Location = new System.Drawing.Point(152, 80);
            this.txbNumber.Name = "txbNumber";
            this.txbNumber.Size = new System.Drawing.Size(120, 21);
            this.txbNumber.TabIndex = 0;
            this.txbNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.txbNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.VS2005;
            this.txbNumber.TextChanged += new System.EventHandler(this.txbNumber_TextChanged);
            this.txbNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNumber_KeyDown);
            // 
            // lbClose
            // 
            this.lbClose.BackColor = System.Drawing.Color.SteelBlue;
            this.lbClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lbClose.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lbClose.Image = ((System.Drawing.Image)(resources.GetObject("lbClose.Image")));
            this.lbClose.Location = new System.Drawing.Point(464, 2);
            this.lbClose.Name = "lbClose";
            this.lbClose.Size = new System.Drawing.Size(32, 32);
            this.lbClose.TabIndex = 212;
            this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
            // 
            // label1
            // 
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(8, 64);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(400, 23);
            this.label1.TabIndex = 19;
            this.label1.Text = "F1选择所有，F2--F6依次往后，双击鼠标或回车选定产品，ESC键退出";
            // 
            // rb03
            // 
            this.rb03.BackColor = System.Drawing.Color.Transparent;
            this.rb03.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb03.Location = new System.Drawing.Point(128, 40);
            this.rb03.Name = "rb03";
            this.rb03.Size = new System.Drawing.Size(64, 24);
            this.rb03.TabIndex = 18;
            this.rb03.Text = "51-100";
            this.rb03.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.rb03.CheckedChanged += new System.EventHandler(this.rb03_CheckedChanged);
            // 
            // rb06
            // 
            this.rb06.BackColor = System.Drawing.Color.Transparent;
            this.rb06.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb06.Location = new System.Drawing.Point(368, 40);
            this.rb06.Name = "rb06";
            this.rb06.Size = new System.Drawing.Size(64, 24);
            this.rb06.TabIndex = 17;
            this.rb06.Text = ">500";
            this.rb06.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.rb06.CheckedChanged += new System.EventHandler(this.rb06_CheckedChanged);
            // 
            // rb05
            // 
            this.rb05.BackColor = System.Drawing.Color.Transparent;
            this.rb05.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb05.Location = new System.Drawing.Point(280, 40);
            this.rb05.Name = "rb05";
            this.rb05.Size = new System.Drawing.Size(64, 24);
            this.rb05.TabIndex = 16;
            this.rb05.Text = "201-500";
            this.rb05.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.rb05.CheckedChanged += new System.EventHandler(this.rb05_CheckedChanged);
            // 
            // rb04
            // 
            this.rb04.BackColor = System.Drawing.Color.Transparent;
            this.rb04.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb04.Location = new System.Drawing.Point(200, 40);
            this.rb04.Name = "rb04";
            this.rb04.Size = new System.Drawing.Size(64, 24);
            this.rb04.TabIndex = 15;
            this.rb04.Text = "101-200";
            this.rb04.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.rb04.CheckedChanged += new System.EventHandler(this.rb04_CheckedChanged);
            // 
            // rb02
            // 
            this.rb02.BackColor = System.Drawing.Color.Transparent;
            this.rb02.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb02.Location = new System.Drawing.Point(72, 40);
            this.rb02.Name = "rb02";
            this.rb02.Size = new System.Drawing.Size(56, 24);
            this.rb02.TabIndex = 14;
            this.rb02.Text = "1-50";
            this.rb02.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.rb02.CheckedChanged += new System.EventHandler(this.rb02_CheckedChanged);
            // 
            // rb01
            // 
            this.rb01.BackColor = System.Drawing.Color.Transparent;
            this.rb01.Checked = true;
            this.rb01.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.rb01.Location = new System.Drawing.Point(8, 40);
            this.rb01.Name = "rb01";
            this.rb01.Size = new System.Drawing.Size(56, 24);
            this.rb01.TabIndex = 13;
            this.rb01.Text = "所有";
            this.rb01.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
            this.rb01.CheckedChanged += new System.EventHandler(this.rb01_CheckedChanged);
            // 
            // lb_Caption
            // 
            this.lb_Caption.BackColor = System.Drawing.Color.SteelBlue;
            this.lb_Caption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lb_Caption.Dock = System.Windows.Forms.DockStyle.Top;
            this.lb_Caption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.lb_Caption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lb_Caption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
            this.lb_Caption.Image = ((System.Drawing.Image)(resources.GetObject("lb_Caption.Image")));
            this.lb_Caption.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
            this.lb_Caption.Location = new System.Drawing.Point(0, 0);
            this.lb_Caption.Name = "lb_Caption";
            this.lb_Caption.Size = new System.Drawing.Size(496, 35);
            this.lb_Caption.TabIndex = 12;
            this.lb_Caption.Text = "选择零售产品";
            this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // fmProductItemSelect
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(496, 542);
            this.Controls.Add(this.gridEX1);
            this.Controls.Add(this.uiGroupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "fmProductItemSelect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "项目选择";
            this.Load += new System.EventHandler(this.fmProductItemSelect_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            this.ResumeLayout(false);
        }

		#endregion
        private void fmProductItemSelect_Load(object sender, System.EventArgs e)
        {
            // Series items come from shared info rows whose 类别 is 产品系列, shown by their 名称 column,
            // and a fixed 所有系列 entry is added and chosen.
            this.cb_Series.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='产品系列'");
            this.cb_Series.DisplayMember = "名称";
            this.cb_Series.Items.Add("所有系列", "所有系列");
            this.cb_Series.Text = "所有系列";
            myDataTable = csBasicConfig.dtProductInfor.Copy();
            this.myBind = this.BindingContext[myDataTable];
            // 1=1 matches every row, so the grid starts unfiltered apart from the retail limit.
            this.SetFilter("1=1");
            this.txbNumber.Select();
        }
        /// <summary>
        /// 过滤表达式中的值转义
        /// </summary>
        private static string EscapeFilterValue(string strValue)
        {
            // Doubling single quotes keeps a value inside the quoted literal of a filter
            // expression; for example a'b becomes a''b, and null yields an empty string.
            return strValue == null ? "" : strValue.Replace("'", "''");
        }
        /// <summary>
        /// 根据编码设置数据
        /// </summary>
        /// <param name="strNumber"></param>
        private void SetData(string strNumber)
        {
            // The lookup is an exact match on 产品编号, only the first match is passed on, and the
            // form closes whether or not a match was found.
            DataRow[] drs = this.myDataTable.Select("产品编号='" + EscapeFilterValue(strNumber) + "'");
            if (drs.Length > 0)
                aa(drs[0]);
            this.Close();
        }
        private void gridEX1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            this.SetData(e.Row.Cells["编号"].Text);
        }

        private void gridEX1_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter with no selected row does nothing.
            if (e.KeyCode == Keys.Enter && gridEX1.SelectedItems.Count > 0)
            {
                this.SetData(gridEX1.SelectedItems[0].GetRow().Cells["编号"].Text);
            }
        }

        private void rb01_CheckedChanged(object sender, EventArgs e)
        {
            // 所有 still excludes rows priced exactly zero, since the filter asks for a price below
            // or above 0.
            if (rb01.Checked == true)
                this.SetFilter("销售价 < 0 Or 销售价 > 0");
        }

        private void rb02_CheckedChanged(object sender, EventArgs e)
        {
            // Ranges include their upper bound: a price of 50 falls under 1-50, and 50.01 falls
            // under 51-100.
            if (rb02.Checked == true)
                this.SetFilter("销售价 <= 50 And 销售价 > 0");
        }
        private void SetFilter(string strFilter)
        {
            // A new copy is taken on each call, so the grid's rows are separate from both
            // myDataTable and the shared table.
            DataView dv = csBasicConfig.dtProductInfor.Copy().DefaultView;
            // Parentheses make the caller's Or bind before the retail And; without them, A Or B
            // And C would group as A Or (B And C).
            if (bSale)
                dv.RowFilter = "(" + strFilter + ") And (是否零售 = 'True')";
            else
                dv.RowFilter = strFilter;
            
            this.gridEX1.DataSource = dv;
        }

        private void rb03_CheckedChanged(object sender, EventArgs e)
        {
            if (rb03.Checked == true)
                this.SetFilter("销售价<= 100 And 销售价 > 50");
        }

        private void rb04_CheckedChanged(object sender, EventArgs e)
        {
            if (rb04.Checked == true)
                this.SetFilter("销售价<= 200 And 销售价 > 100");
        }

        private void rb05_CheckedChanged(object sender, EventArgs e)
        {
            if (rb05.Checked == true)
                this.SetFilter("销售价<= 500 And 销售价 > 200");
        }

        private void rb06_CheckedChanged(object sender, EventArgs e)
        {
            if (rb06.Checked == true)
                this.SetFilter("销售价 > 500");
        }   
        private void lbClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void txbNumber_TextChanged(object sender, EventArgs e)
        {
            string strText = EscapeFilterValue(this.txbNumber.Text);
            // The text may appear anywhere in either the pinyin code or the product number; for
            // input 12 the filter is 拼音码 like '*12*' OR 产品编号 like '*12*', and it replaces any
            // price or series filter.
            this.SetFilter("拼音码 like '*" + strText + "*'  OR 产品编号 like '*" + strText + "*'");
        }

        private void txbNumber_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyData == Keys.Return)
            {
                // Enter moves focus to the grid, where a second Enter selects the highlighted row.
                this.gridEX1.Select();
            }
        }

        private void cb_Series_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Choosing 所有系列 resets the view to all rows, while any other series shows only rows
            // whose 产品系列 equals the chosen name.
            if (cb_Series.Text != "所有系列")
                this.SetFilter("产品系列 = '" + EscapeFilterValue(cb_Series.Text) + "'");
            else
                this.SetFilter("1=1");
        }
	}
}
