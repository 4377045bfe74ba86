/*
 * Edits the CardDiscount rows of one card level. On load it builds a service/product tree and
 * loads the level's rows into myDataTable, which is bound to the grid. The add and delete buttons
 * change only that in-memory table. Save replaces all of the level's rows in one transaction. The
 * delete button depends on myBind, which makeServiceCart sets.
 */
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System;
using Janus.Windows.EditControls;
using System.Windows.Forms;
using Janus.Windows.UI.Dock;
using System.Resources;
using Janus.Windows.GridEX.EditControls;
using Janus.Windows.UI;
using Janus.Windows.GridEX;

namespace elvetra
{
	public class fmCardClassDetail : fmBaseForm
	{
		/// <summary>
		/// Rows for the current card level. makeServiceCart replaces it, the add and delete
		/// handlers edit it, and btn_Save_Click reads every row.
		/// </summary>
		DataTable myDataTable = new DataTable();
		/// <summary>
		/// Position manager for myDataTable. btn_Delete_Click uses its Position as a row index into
		/// the table.
		/// </summary>
		BindingManagerBase myBind;
		private UIButton btn_Add;
		private UIButton btn_Delete;
		private UIButton btn_DeleteAll;
		private Label label21;
		private Label label20;
		private Label label19;
		private Label label18;
		private Label label17;
		private Label label16;
		private Label label15;
		private Label label14;
		private Label label22;
		private TreeView myTree;
		private NumericEditBox tb_Times;
		private NumericEditBox tb_Discount;
		private Label label5;
		private Label label4;
		private Label tb_CardNumber;
		private UIGroupBox uiGroupBox1;
		protected UIButton btnSave;
		protected UIButton btnExit;
		private UIGroupBox uiGroupBox2;
		private UIGroupBox uiGroupBox3;
		private GridEX dgridServiceRecord;
		private Label lbMemo;
		private string strCardName;
		private string strCardType;
		csDataBaseOperator dBo = new csDataBaseOperator();
		csMakeLog ml = new csMakeLog();
		private System.ComponentModel.IContainer components = null;
		public fmCardClassDetail()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Load reads both values: name selects the CardDiscount rows, and type picks whether
		/// counts or discounts are edited.
		/// </summary>
		public fmCardClassDetail(string name, string type)
		{
			InitializeComponent();
			this.strCardName = name;
			this.strCardType = type;
		}
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmCardClassDetail));
			Janus.Windows.GridEX.GridEXLayout dgridServiceRecord_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.btn_Add = new Janus.Windows.EditControls.UIButton();
			this.btn_Delete = new Janus.Windows.EditControls.UIButton();
			this.btn_DeleteAll = new Janus.Windows.EditControls.UIButton();
			this.label21 = new System.Windows.Forms.Label();
			this.label20 = new System.Windows.Forms.Label();
			this.label19 = new System.Windows.Forms.Label();
			this.label18 = new System.Windows.Forms.Label();
			this.label17 = new System.Windows.Forms.Label();
			this.label16 = new System.Windows.Forms.Label();
			this.label15 = new System.Windows.Forms.Label();
			this.label14 = new System.Windows.Forms.Label();
			this.label22 = new System.Windows.Forms.Label();
			this.myTree = new System.Windows.Forms.TreeView();
			this.tb_Times = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.tb_Discount = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.label5 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_CardNumber = new System.Windows.Forms.Label();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this.lbMemo = new System.Windows.Forms.Label();
			this.dgridServiceRecord = new Janus.Windows.GridEX.GridEX();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
			this.uiGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.dgridServiceRecord)).BeginInit();
			this.SuspendLayout();
			// btn_Add
			// 
			this.btn_Add.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.btn_Add.Image = ((System.Drawing.Image)(resources.GetObject("btn_Add.Image")));
			this.btn_Add.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btn_Add.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_Add.Location = new System.Drawing.Point(272, 272);
			this.btn_Add.Name = "btn_Add";
			this.btn_Add.ShowFocusRectangle = false;
			this.btn_Add.Size = new System.Drawing.Size(80, 26);
			this.btn_Add.TabIndex = 218;
			this.btn_Add.Text = "添 加";
			this.btn_Add.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
			this.btn_Add.Click += new System.EventHandler(this.btn_Add_Click);
			// 
			// btn_Delete
			// 
			this.btn_Delete.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.btn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_Delete.Image")));
			this.btn_Delete.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btn_Delete.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_Delete.Location = new System.Drawing.Point(272, 312);
			this.btn_Delete.Name = "btn_Delete";
			this.btn_Delete.ShowFocusRectangle = false;
			this.btn_Delete.Size = new System.Drawing.Size(80, 26);
			this.btn_Delete.TabIndex = 222;
			this.btn_Delete.Text = "删 除";
			this.btn_Delete.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
			this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
			// 
			// btn_DeleteAll
			// 
			this.btn_DeleteAll.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(212)))), ((int)(((byte)(208)))), ((int)(((byte)(200)))));
			this.btn_DeleteAll.Image = ((System.Drawing.Image)(resources.GetObject("btn_DeleteAll.Image")));
			this.btn_DeleteAll.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.btn_DeleteAll.ImageSize = new System.Drawing.Size(20, 20);
			this.btn_DeleteAll.Location = new System.Drawing.Point(272, 352);
			this.btn_DeleteAll.Name = "btn_DeleteAll";
			this.btn_DeleteAll.ShowFocusRectangle = false;
			this.btn_DeleteAll.Size = new System.Drawing.Size(80, 26);
			this.btn_DeleteAll.TabIndex = 223;
			this.btn_DeleteAll.Text = "删除全部";
			this.btn_DeleteAll.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
			this.btn_DeleteAll.Click += new System.EventHandler(this.btn_DeleteAll_Click);
			// 
			// label21
			// 
			this.label21.ForeColor = System.Drawing.Color.Red;
			this.label21.Location = new System.Drawing.Point(304, 112);
			this.label21.Name = "label21";
			this.label21.Size = new System.Drawing.Size(224, 16);
			this.label21.TabIndex = 411;
			this.label21.Text = "（选择是否在顾客消费时读出金额）";
			this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label20
			// 
			this.label20.ForeColor = System.Drawing.Color.Red;
			this.label20.Location = new System.Drawing.Point(352, 312);
			this.label20.Name = "label20";
			this.label20.Size = new System.Drawing.Size(232, 24);
			this.label20.TabIndex = 408;
			this.label20.Text = "（设置消费卡的位数，建议不用修改）";
			this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label19
			// 
			this.label19.ForeColor = System.Drawing.Color.Red;
			this.label19.Location = new System.Drawing.Point(304, 144);
			this.label19.Name = "label19";
			this.label19.Size = new System.Drawing.Size(248, 16);
			this.label19.TabIndex = 407;
			this.label19.Text = "（选择是否在顾客消费时打印收银单据）";
			this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label18
			// 
			this.label18.ForeColor = System.Drawing.Color.Red;
			this.label18.Location = new System.Drawing.Point(312, 208);
			this.label18.Name = "label18";
			this.label18.Size = new System.Drawing.Size(272, 16);
			this.label18.TabIndex = 406;
			this.label18.Text = "（选择是否在顾客办理消费卡时打印发卡单据）";
			this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label17
			// 
			this.label17.ForeColor = System.Drawing.Color.Red;
			this.label17.Location = new System.Drawing.Point(312, 176);
			this.label17.Name = "label17";
			this.label17.Size = new System.Drawing.Size(272, 16);
			this.label17.TabIndex = 405;
			this.label17.Text = "（选择是否在顾客充值消费卡时打印充值单据）";
			this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label16
			// 
			this.label16.ForeColor = System.Drawing.Color.Red;
			this.label16.Location = new System.Drawing.Point(312, 240);
			this.label16.Name = "label16";
			this.label16.Size = new System.Drawing.Size(280, 16);
			this.label16.TabIndex = 404;
			this.label16.Text = "（选择是否在系统启动和退出时自动备份数据库）";
			this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label15
			// 
			this.label15.ForeColor = System.Drawing.Color.Red;
			this.label15.Location = new System.Drawing.Point(352, 272);
			this.label15.Name = "label15";
			this.label15.Size = new System.Drawing.Size(240, 32);
			this.label15.TabIndex = 403;
			this.label15.Text = "（用于设置备份的数据库保存期限，系统会自动删除设置期限之外的多余数据）";
			this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// label14
			// 
			this.label14.Location = new System.Drawing.Point(0, 0);
			this.label14.Name = "label14";
			this.label14.TabIndex = 0;
			// 
			// label22
			// 
			this.label22.Location = new System.Drawing.Point(0, 0);
			this.label22.Name = "label22";
			this.label22.TabIndex = 0;
			// 
			// myTree
			// 
			this.myTree.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.myTree.ImageIndex = -1;
			this.myTree.Location = new System.Drawing.Point(48, 96);
			this.myTree.Name = "myTree";
			this.myTree.SelectedImageIndex = -1;
			this.myTree.Size = new System.Drawing.Size(200, 416);
			this.myTree.TabIndex = 0;
			// 
			// tb_Times
			// 
			this.tb_Times.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Times.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Times.DecimalDigits = 0;
			this.tb_Times.Font = new System.Drawing.Font("宋体", (float)(9), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_Times.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_Times.Location = new System.Drawing.Point(280, 216);
			this.tb_Times.MaxLength = 5;
			this.tb_Times.Name = "tb_Times";
			this.tb_Times.Size = new System.Drawing.Size(56, 21);
			this.tb_Times.TabIndex = 394;
			this.tb_Times.Text = "0";
			this.tb_Times.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Times.Value = new System.Decimal(new int[] { 0, 0, 0, 0});
			this.tb_Times.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_Discount
			// 
			this.tb_Discount.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Discount.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Discount.Font = new System.Drawing.Font("宋体", (float)(9), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_Discount.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_Discount.Location = new System.Drawing.Point(280, 160);
			this.tb_Discount.MaxLength = 5;
			this.tb_Discount.Name = "tb_Discount";
			this.tb_Discount.Size = new System.Drawing.Size(56, 21);
			this.tb_Discount.TabIndex = 393;
			this.tb_Discount.Text = "1.00";
			this.tb_Discount.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
			this.tb_Discount.Value = new System.Decimal(new int[] { 100, 0, 0, 131072});
			this.tb_Discount.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label5
			// 
			this.label5.BackColor = System.Drawing.Color.Transparent;
			this.label5.Font = new System.Drawing.Font("宋体", (float)(9), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label5.Location = new System.Drawing.Point(264, 200);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(56, 19);
			this.label5.TabIndex = 396;
			this.label5.Text = "总次数：";
			// 
			// label4
			// 
			this.label4.BackColor = System.Drawing.Color.Transparent;
			this.label4.Font = new System.Drawing.Font("宋体", (float)(9), System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.label4.Location = new System.Drawing.Point(264, 144);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(56, 19);
			this.label4.TabIndex = 395;
			this.label4.Text = "折扣率：";
			// 
			// tb_CardNumber
			// 
			this.tb_CardNumber.BackColor = System.Drawing.Color.Transparent;
			this.tb_CardNumber.Font = new System.Drawing.Font("宋体", (float)(15), ((System.Drawing.FontStyle)(System.Drawing.FontStyle.Bold)), System.Drawing.GraphicsUnit.Point, ((byte)(134)));
			this.tb_CardNumber.ForeColor = System.Drawing.Color.Red;
			this.tb_CardNumber.Location = new System.Drawing.Point(40, 32);
			this.tb_CardNumber.Name = "tb_CardNumber";
			this.tb_CardNumber.Size = new System.Drawing.Size(216, 48);
			this.tb_CardNumber.TabIndex = 397;
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox1.Controls.Add(this.btnSave);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 519);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(802, 64);
			this.uiGroupBox1.TabIndex = 398;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(240, 16);
			this.btnSave.Name = "btnSave";
			this.btnSave.ShowFocusRectangle = false;
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 172;
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
			this.btnSave.Click += new System.EventHandler(this.btn_Save_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
			this.btnExit.Location = new System.Drawing.Point(424, 16);
			this.btnExit.Name = "btnExit";
			this.btnExit.ShowFocusRectangle = false;
			this.btnExit.Size = new System.Drawing.Size(96, 26);
			this.btnExit.TabIndex = 173;
			this.btnExit.Text = "退 出(&E)";
			this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.VS2005;
			this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
			// 
			// uiGroupBox2
			// 
			this.uiGroupBox2.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox2.Controls.Add(this.myTree);
			this.uiGroupBox2.Controls.Add(this.tb_Times);
			this.uiGroupBox2.Controls.Add(this.tb_Discount);
			this.uiGroupBox2.Controls.Add(this.label5);
			this.uiGroupBox2.Controls.Add(this.label4);
			this.uiGroupBox2.Controls.Add(this.tb_CardNumber);
			this.uiGroupBox2.Controls.Add(this.btn_Add);
			this.uiGroupBox2.Controls.Add(this.btn_Delete);
			this.uiGroupBox2.Controls.Add(this.btn_DeleteAll);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Left;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(368, 519);
			this.uiGroupBox2.TabIndex = 399;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox3.Controls.Add(this.lbMemo);
			this.uiGroupBox3.Controls.Add(this.dgridServiceRecord);
			this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox3.Location = new System.Drawing.Point(368, 0);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(434, 519);
			this.uiGroupBox3.TabIndex = 400;
			this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// lbMemo
			// 
			this.lbMemo.BackColor = System.Drawing.Color.Transparent;
			this.lbMemo.Location = new System.Drawing.Point(8, 16);
			this.lbMemo.Name = "lbMemo";
			this.lbMemo.Size = new System.Drawing.Size(400, 72);
			this.lbMemo.TabIndex = 11;
			// 
			// dgridServiceRecord
			// 
			dgridServiceRecord_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position><Selectable>False</Selectable><Width>208</Width></Column0><Column1 ID=\"次数\"><Caption>次数</Caption><DataMember>次数</DataMember><Key>次数</Key><Position>1</Position><Width>71</Width></Column1><Column2 ID=\"折扣率" +
				"\"><Caption>折扣率</Caption><DataMember>折扣率</DataMember><Key>折扣率</Key><Position>2</Position><Width>89</Width></Column2></Columns><GroupCondition ID=\"\" /></RootTable></GridEXLayoutData>";
			this.dgridServiceRecord.DesignTimeLayout = dgridServiceRecord_DesignTimeLayout;
			this.dgridServiceRecord.GroupByBoxVisible = false;
			this.dgridServiceRecord.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
			this.dgridServiceRecord.Location = new System.Drawing.Point(16, 96);
			this.dgridServiceRecord.Name = "dgridServiceRecord";
			this.dgridServiceRecord.Size = new System.Drawing.Size(384, 416);
			this.dgridServiceRecord.TabIndex = 0;
			this.dgridServiceRecord.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// fmCardClassDetail
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(802, 583);
			this.Controls.Add(this.uiGroupBox3);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "fmCardClassDetail";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "卡级明细设置";
			this.Load += new System.EventHandler(this.fmCardClassDetail_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
			this.uiGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.dgridServiceRecord)).EndInit();
			this.ResumeLayout(false);

		}

		private void fmCardClassDetail_Load(object sender, System.EventArgs e)
		{
			lbMemo.Text = "对于次卡类型,可以设置该卡级可以消费各个项目的具体次数.";
			lbMemo.Text +="\n对于储值卡和折扣卡类型,可以设置该卡级对于某个具体项目和产品的折扣.";
			lbMemo.Text +="\n如果某个具体项目和产品的折扣设置为-1,则表明禁止使用该卡消费此项目或产品.";
			tb_CardNumber.Text ="需要调整的卡级是："+this.strCardName;
			// Only the exact type "次卡" edits counts. Any other type, including null, takes the
			// discount branch.
			if(strCardType == "次卡")
			{
				dgridServiceRecord.RootTable.Columns["折扣率"].Visible=false;
				tb_Times.Enabled =true;
				tb_Discount.Enabled = false;
			}
			else
			{
				dgridServiceRecord.RootTable.Columns["次数"].Visible=false;
				tb_Times.Enabled =false;
				tb_Discount.Enabled = true;
			}


			makeServiceTree();
			makeServiceCart();
		}
		/// <summary>
		/// Builds a three-level tree: roots 服务 and 产品, category nodes from OtherInfor, and item
		/// names from ItemInfor or ProductInfor as leaves. It runs one extra query per category.
		/// btn_Add_Click relies on this depth.
		/// </summary>
		private void makeServiceTree()
		{
			string sql ="SELECT 名称 FROM OtherInfor Where 类别='服务类别'";
			DataTable data = dBo.ExecSQLQuery(sql);
			TreeNode node= new TreeNode("服务");
			myTree.Nodes.Add(node);
			foreach(DataRow dr in data.Rows)
			{
				TreeNode node_1 = new TreeNode(dr["名称"].ToString());
				node.Nodes.Add(node_1);
				// Doubling single quotes keeps a category name with an apostrophe inside the SQL
				// string literal.
				sql = " SELECT 名称 FROM ItemInfor WHERE 大类 = '"+dr["名称"].ToString().Replace("'", "''")+"'";
				DataTable data_1= dBo.ExecSQLQuery(sql);
				foreach(DataRow dr_1 in data_1.Rows)
					node_1.Nodes.Add(dr_1["名称"].ToString());
			}

			sql ="SELECT 名称 FROM OtherInfor Where 类别='产品类别'";
			data = dBo.ExecSQLQuery(sql);
			TreeNode node_2= new TreeNode("产品");
			myTree.Nodes.Add(node_2);
			foreach(DataRow dr in data.Rows)
			{
				TreeNode node_1 = new TreeNode(dr["名称"].ToString());
				node_2.Nodes.Add(node_1);
				sql = " SELECT 产品名称 FROM ProductInfor WHERE 产品类别 = '"+dr["名称"].ToString().Replace("'", "''")+"'";
				DataTable data_1= dBo.ExecSQLQuery(sql);
				foreach(DataRow dr_1 in data_1.Rows)
					node_1.Nodes.Add(dr_1["产品名称"].ToString());
			}
		}
		private void makeServiceCart()
		{

			// A null card name queries for an empty level name instead of throwing.
			string sql = "SELECT * FROM CardDiscount WHERE 卡级 ='"+(strCardName ?? "").Replace("'", "''")+"'";
			myDataTable =dBo.ExecSQLQuery(sql);
			dgridServiceRecord.DataSource =myDataTable;
			// Taken after the DataSource is set so it tracks the freshly loaded table, and reset
			// to the first row.
			myBind =this.BindingContext[myDataTable];
			myBind.Position = 0;
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
		/// <summary>
		/// Adds nothing if any row already has this name, so adding "A" twice leaves one row. A new
		/// row copies the current text of both the count and discount boxes, whatever the card
		/// type.
		/// </summary>
		private void addToCart(string strName)
		{
			bool flag = false;
			foreach(DataRow dr in myDataTable.Rows)
			{
				if(dr["名称"].ToString()==strName)
					flag =true;

			}
			if(flag)return;

			DataRow drCurrent = myDataTable.NewRow();
			drCurrent["名称"] = strName;
			drCurrent["次数"] = tb_Times.Text;
			drCurrent["折扣率"] =tb_Discount.Text;

			myDataTable.Rows.Add(drCurrent);
		}
		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			if(myTree.SelectedNode == null)
				return;
			// A root adds every leaf of all its categories. A child of 服务 or 产品 is a category and
			// adds its leaves. Anything deeper is a leaf and is added alone.
			if(myTree.SelectedNode.Parent == null)
			{
				for(int i=0;i<myTree.SelectedNode.Nodes.Count;i++)
				{
					for(int j=0;j<myTree.SelectedNode.Nodes[i].Nodes.Count;j++)
						addToCart(myTree.SelectedNode.Nodes[i].Nodes[j].Text);
				}
			}
			else if(myTree.SelectedNode.Parent.Text =="服务"||myTree.SelectedNode.Parent.Text =="产品")
			{
				for(int i=0;i<myTree.SelectedNode.Nodes.Count;i++)
				{
					addToCart(myTree.SelectedNode.Nodes[i].Text);
				}
			}
			else
				addToCart(myTree.SelectedNode.Text);
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Position is -1 when the table is empty, so this check stops an out-of-range index.
			if(myBind.Position < 0 || myBind.Position >= myDataTable.Rows.Count)
				return;
			myDataTable.Rows[myBind.Position].Delete();
			// Removes the deleted row at once, so Rows.Count and the indexes used by save match
			// what the grid shows.
			myDataTable.AcceptChanges();
		}

		private void btn_DeleteAll_Click(object sender, System.EventArgs e)
		{
			myDataTable.Rows.Clear();
		}

		private void btn_Save_Click(object sender, System.EventArgs e)
		{
			string sql = null;
			string cardName = (strCardName ?? "").Replace("'", "''");
			// Slot 0 holds the DELETE and each row gets one INSERT after it; for example, 3 rows
			// make an array of length 4.
			string[] sqlTrans = new string[1+myDataTable.Rows.Count];
			sql =" DELETE FROM CardDiscount WHERE 卡级 ='";
			sql += cardName+"'";

			sqlTrans[0]=sql;

			for(int i=0;i<myDataTable.Rows.Count;i++)
			{
				sql =" INSERT INTO CardDiscount ( 卡级, 名称, 折扣率, 次数 ) VALUES\t( '";
				sql +=cardName+"','";
				sql += myDataTable.Rows[i]["名称"].ToString().Replace("'", "''")+"',";
				sql += myDataTable.Rows[i]["折扣率"].ToString()+",";
				sql += myDataTable.Rows[i]["次数"].ToString()+")";
				sqlTrans[i+1] =sql;
			}
			// Only a return of 1 counts as success and closes the form. Otherwise the form stays
			// open with the edits kept.
			if(dBo.TransExecute(sqlTrans,sqlTrans.Length) ==1)
			{
				MyMessageBox fm = new MyMessageBox("卡级升级成功!");
				fm.ShowDialog();
				this.Close();
			}
		}
	}
}
