/*
 * Lets the user pick one service item from a private copy of the item table and hands the chosen
 * DataRow to eventSendItemInfor subscribers before closing. Load copies csBasicConfig.dtItemInfor
 * into myDataTable and fills the category combo. The price radio buttons (also F1–F6), the search
 * box and the combo each call SetFilter, which rebinds the grid to a filtered view of a new copy,
 * so only the latest filter applies. A double click or Enter on the grid passes the row's 编号 to
 * SetData, which looks it up in myDataTable, raises the event and closes.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using System.Data.OleDb;
using System.Text;
using Janus.Windows.GridEX;
using Janus.Windows.CalendarCombo;

namespace elvetra
{
	/// <summary>
	/// 服务项目选择
	/// </summary>
	public class fmServiceItemSelect : System.Windows.Forms.Form
	{
		public delegate void SendItemInfor(DataRow drItem);
		/// <summary>
		/// Backing delegate for eventSendItemInfor; SetData invokes it with the selected row.
		/// </summary>
		private SendItemInfor ab;
		public event SendItemInfor eventSendItemInfor
		{
			add{ ab+=value;}
			remove{ab-=value;}
		}

		/// <summary>
		/// Load replaces this with a copy of csBasicConfig.dtItemInfor; SetData searches it, while
		/// the grid shows a separate filtered copy.
		/// </summary>
		System.Data.DataTable myDataTable=new System.Data.DataTable();
		csDataBaseOperator dBo=new csDataBaseOperator();
		csMakeLog ml=new csMakeLog();
		private BindingManagerBase myBind;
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
		private System.Windows.Forms.Label label2;
		private Janus.Windows.EditControls.UIComboBox cb_Class;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.Container components = null;

		public fmServiceItemSelect()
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
			Janus.Windows.GridEX.GridEXLayout gridEX1_Layout_0 = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmServiceItemSelect));
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.label2 = new System.Windows.Forms.Label();
			this.cb_Class = new Janus.Windows.EditControls.UIComboBox();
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
			gridEX1_Layout_0.LayoutString = "<GridEXLayoutData><RootTable><Caption>ItemInfor</Caption><Columns Collection=\"tru" +
				"e\"><Column0 ID=\"编号\"><Caption>编号</Caption><TypeNameEmptyStringValue>System.String</Ty" +
				"peNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><P" +
				"osition>0</Position><Width>51</Width></Column0><Column1 ID=\"名称\"><Caption>名称</Capti" +
				"on><DataMember>名称</DataMember><Key>名称</Key><Position>1</Position><Width>174</Width></C" +
				"olumn1><Column2 ID=\"单价\"><Caption>单价</Caption><DataMember>单价</DataMember><Key>单价</Ke" +
				"y><Position>2</Position><Width>44</Width></Column2><Column3 ID=\"拼音码\"><Caption>拼音码</Cap" +
				"tion><DataMember>拼音码</DataMember><Key>拼音码</Key><Position>3</Position><Width>52</Wid" +
				"th></Column3><Column4 ID=\"备注\"><Caption>备注</Caption><DataMember>备注</DataMember><Key>备" +
				"注</Key><Position>4</Position><Width>85</Width></Column4></Columns><GroupCondition" +
				" ID=\"\" /><Key>ItemInfor</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><" +
				"ColIndex>0</ColIndex></SortKey0></SortKeys><StoredFilters Collection=\"true\"><Store" +
				"dFilter0 ID=\"01\"><FilterCondition><ColumnIndex>2</ColumnIndex><ConditionOperator>Gr" +
				"eaterThan</ConditionOperator><Value1>0</Value1></FilterCondition><Key>01</Key></Stor" +
				"edFilter0></StoredFilters></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_Layout_0;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.gridEX1.Location = new System.Drawing.Point(0, 112);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(440, 430);
			this.gridEX1.TabIndex = 2;
			this.gridEX1.TabStop = false;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.gridEX1.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.gridEX1_RowDoubleClick);
			this.gridEX1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.gridEX1_KeyDown);
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox2.Controls.Add(this.label2);
			this.uiGroupBox2.Controls.Add(this.cb_Class);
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
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.Top;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(440, 112);
			this.uiGroupBox2.TabIndex = 101;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label2.Location = new System.Drawing.Point(272, 88);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(42, 17);
			this.label2.TabIndex = 485;
			this.label2.Text = "大类：";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// cb_Class
			// 
			this.cb_Class.ComboStyle = Janus.Windows.EditControls.ComboStyle.DropDownList;
			this.cb_Class.Location = new System.Drawing.Point(320, 88);
			this.cb_Class.Name = "cb_Class";
			this.cb_Class.Size = new System.Drawing.Size(112, 21);
			this.cb_Class.TabIndex = 484;
			this.cb_Class.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.cb_Class.SelectedIndexChanged += new System.EventHandler(this.cb_Class_SelectedIndexChanged);
			// 
			// label23
			// 
			this.label23.AutoSize = true;
			this.label23.BackColor = System.Drawing.Color.Transparent;
			this.label23.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label23.Location = new System.Drawing.Point(0, 88);
			this.label23.Name = "label23";
			this.label23.Size = new System.Drawing.Size(140, 17);
			this.label23.TabIndex = 483;
			this.label23.Text = "请输入拼音码或者编号：";
			this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// txbNumber
			// 
			this.txbNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.txbNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.txbNumber.Location = new System.Drawing.Point(144, 88);
			this.txbNumber.Name = "txbNumber";
			this.txbNumber.Size = new System.Drawing.Size(120, 21);
			this.txbNumber.TabIndex = 0;
			this.txbNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.txbNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2007;
			this.txbNumber.TextChanged += new System.EventHandler(this.txbNumber_TextChanged);
			this.txbNumber.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txbNumber_KeyDown);
			// 
			// lbClose
			// 
			this.lbClose.BackColor = System.Drawing.Color.SteelBlue;
			this.lbClose.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbClose.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lbClose.Image = ((System.Drawing.Image)(resources.GetObject("lbClose.Image")));
			this.lbClose.Location = new System.Drawing.Point(402, 2);
			this.lbClose.Name = "lbClose";
			this.lbClose.Size = new System.Drawing.Size(32, 32);
			this.lbClose.TabIndex = 211;
			this.lbClose.Click += new System.EventHandler(this.lbClose_Click);
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.Color.Red;
			this.label1.Location = new System.Drawing.Point(8, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(400, 23);
			this.label1.TabIndex = 20;
			this.label1.Text = "F1选择所有，F2--F6依次往后，双击鼠标或回车选定项目，ESC键退出";
			// 
			// rb03
			// 
			this.rb03.BackColor = System.Drawing.Color.Transparent;
			this.rb03.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rb03.Location = new System.Drawing.Point(128, 40);
			this.rb03.Name = "rb03";
			this.rb03.Size = new System.Drawing.Size(64, 24);
			this.rb03.TabIndex = 18;
			this.rb03.Text = "51-100";
			this.rb03.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb03.CheckedChanged += new System.EventHandler(this.rb03_CheckedChanged);
			// 
			// rb06
			// 
			this.rb06.BackColor = System.Drawing.Color.Transparent;
			this.rb06.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rb06.Location = new System.Drawing.Point(368, 40);
			this.rb06.Name = "rb06";
			this.rb06.Size = new System.Drawing.Size(64, 24);
			this.rb06.TabIndex = 17;
			this.rb06.Text = ">500";
			this.rb06.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb06.CheckedChanged += new System.EventHandler(this.rb06_CheckedChanged);
			// 
			// rb05
			// 
			this.rb05.BackColor = System.Drawing.Color.Transparent;
			this.rb05.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rb05.Location = new System.Drawing.Point(280, 40);
			this.rb05.Name = "rb05";
			this.rb05.Size = new System.Drawing.Size(64, 24);
			this.rb05.TabIndex = 16;
			this.rb05.Text = "201-500";
			this.rb05.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb05.CheckedChanged += new System.EventHandler(this.rb05_CheckedChanged);
			// 
			// rb04
			// 
			this.rb04.BackColor = System.Drawing.Color.Transparent;
			this.rb04.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rb04.Location = new System.Drawing.Point(200, 40);
			this.rb04.Name = "rb04";
			this.rb04.Size = new System.Drawing.Size(64, 24);
			this.rb04.TabIndex = 15;
			this.rb04.Text = "101-200";
			this.rb04.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb04.CheckedChanged += new System.EventHandler(this.rb04_CheckedChanged);
			// 
			// rb02
			// 
			this.rb02.BackColor = System.Drawing.Color.Transparent;
			this.rb02.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rb02.Location = new System.Drawing.Point(72, 40);
			this.rb02.Name = "rb02";
			this.rb02.Size = new System.Drawing.Size(56, 24);
			this.rb02.TabIndex = 14;
			this.rb02.Text = "1-50";
			this.rb02.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb02.CheckedChanged += new System.EventHandler(this.rb02_CheckedChanged);
			// 
			// rb01
			// 
			this.rb01.BackColor = System.Drawing.Color.Transparent;
			this.rb01.Checked = true;
			this.rb01.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rb01.Location = new System.Drawing.Point(8, 40);
			this.rb01.Name = "rb01";
			this.rb01.Size = new System.Drawing.Size(56, 24);
			this.rb01.TabIndex = 13;
			this.rb01.Text = "所有";
			this.rb01.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb01.CheckedChanged += new System.EventHandler(this.rb01_CheckedChanged);
			// 
			// lb_Caption
			// 
			this.lb_Caption.BackColor = System.Drawing.Color.SteelBlue;
			this.lb_Caption.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lb_Caption.Dock = System.Windows.Forms.DockStyle.Top;
			this.lb_Caption.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lb_Caption.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.lb_Caption.ForeColor = System.Drawing.SystemColors.ControlLightLight;
			this.lb_Caption.Image = ((System.Drawing.Image)(resources.GetObject("lb_Caption.Image")));
			this.lb_Caption.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.lb_Caption.Location = new System.Drawing.Point(0, 0);
			this.lb_Caption.Name = "lb_Caption";
			this.lb_Caption.Size = new System.Drawing.Size(440, 35);
			this.lb_Caption.TabIndex = 12;
			this.lb_Caption.Text = "选择服务项目";
			this.lb_Caption.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// fmServiceItemSelect
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(440, 542);
			this.Controls.Add(this.gridEX1);
			this.Controls.Add(this.uiGroupBox2);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fmServiceItemSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "项目选择";
			this.Load += new System.EventHandler(this.fmServiceItemSelect_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion


		/// <summary>
		/// Esc closes and F1–F6 check rb01–rb06, whose CheckedChanged handlers apply the price
		/// filter; returning false lets every key still reach the focused control.
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{
			if(keyData == Keys.Escape) this.Close();
			if(keyData == Keys.F1) rb01.Checked = true;
			if(keyData == Keys.F2) rb02.Checked = true;
			if(keyData == Keys.F3) rb03.Checked = true;
			if(keyData == Keys.F4) rb04.Checked = true;
			if(keyData == Keys.F5) rb05.Checked = true;
			if(keyData == Keys.F6) rb06.Checked = true;

			return false;
		}

		private void fmServiceItemSelect_Load(object sender, System.EventArgs e)
		{
			cb_Class.DataSource = ml.getDataByFilter(csBasicConfig.dtOtherInfor,  "类别='服务类别'");
			cb_Class.DisplayMember = "名称";
			// This extra entry lets cb_Class_SelectedIndexChanged clear the category filter.
			cb_Class.Items.Add("所有类别", "所有类别");
			cb_Class.Text = "所有类别";

			myDataTable = csBasicConfig.dtItemInfor.Copy();
			gridEX1.DataSource = myDataTable;
			myBind = this.BindingContext[myDataTable];

			txbNumber.Select();
		}

		private void gridEX1_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			SetData(e.Row.Cells["编号"].Text);
		}

		private void SetData(string strNumber)
		{
			// Quotes in the number are doubled so the expression stays valid, e.g. A'1 gives
			// 编号='A''1'; only the first match is sent.
			DataRow[] drItems = myDataTable.Select("编号='" + EscapeFilterValue(strNumber) + "'");
			if(drItems.Length > 0)ab(drItems[0]);

			this.Close();
		}

		private void gridEX1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if(e.KeyCode == Keys.Enter && gridEX1.SelectedItems.Count > 0)SetData(gridEX1.SelectedItems[0].GetRow().Cells["编号"].Text);
		}

		private void rb01_CheckedChanged(object sender, System.EventArgs e)
		{
			// 所有 keeps every row whose price is not exactly zero.
			if(rb01.Checked)this.SetFilter("单价 < 0 Or 单价 > 0");
		}

		private void rb02_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb02.Checked) this.SetFilter("单价<= 50 And 单价 > 0");
		}

		/// <summary>
		/// Each call filters a fresh copy of the full table, so a new filter replaces the previous
		/// one instead of narrowing it, and myDataTable is left untouched.
		/// </summary>
		private void SetFilter(string strFilter)
		{
			DataView dv = csBasicConfig.dtItemInfor.Copy().DefaultView;
			dv.RowFilter = strFilter;
			gridEX1.DataSource = dv;
		}

		private static string EscapeFilterValue(string strValue)
		{
			if(strValue == null) return "";
			return strValue.Replace("'", "''");
		}

		/// <summary>
		/// Brackets LIKE wildcards and bracket characters so they match literally, e.g. a*b becomes
		/// a[*]b, and doubles single quotes.
		/// </summary>
		private static string EscapeLikeValue(string strValue)
		{
			if(strValue == null) return "";
			StringBuilder sb = new StringBuilder();
			foreach(char ch in strValue)
			{
				if(ch == '*' || ch == '%' || ch == '[' || ch == ']') sb.Append('[').Append(ch).Append(']');
				else if(ch == '\'') sb.Append("''");
				else sb.Append(ch);
			}
			return sb.ToString();
		}

		private void rb03_CheckedChanged(object sender, System.EventArgs e)
		{
			// Bands exclude the lower bound and include the upper one, so a price of 50 falls
			// under rb02 and 50.5 under rb03.
			if(rb03.Checked) this.SetFilter("单价<= 100 And 单价 > 50");
		}

		private void rb04_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb04.Checked)this.SetFilter("单价<= 200 And 单价 > 100");
		}

		private void rb05_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb05.Checked)this.SetFilter("单价<= 500 And 单价 > 200");
		}

		private void rb06_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb06.Checked)this.SetFilter("单价 > 500");
		}

		private void lbClose_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		private void txbNumber_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Moving focus to the grid lets a second Enter select the highlighted row through
			// gridEX1_KeyDown.
			if(e.KeyData == Keys.Enter)gridEX1.Select();
		}

		private void txbNumber_TextChanged(object sender, System.EventArgs e)
		{
			string strText = EscapeLikeValue(txbNumber.Text);
			// The typed text may match anywhere inside either the pinyin code or the number.
			SetFilter("拼音码 like '*"+strText+ "*'  OR 编号 like '*"+strText+"*'");
		}

		private void cb_Class_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// 所有类别 uses an always-true filter, which, unlike rb01, also shows zero-price items.
			if(cb_Class.Text != "所有类别")this.SetFilter("大类 = '" + EscapeFilterValue(cb_Class.Text) + "'");
			else this.SetFilter("1=1");
		}
	}
}
