/*
 * Lets an operator move a member's account from an old card to a new one. A search by card number,
 * name, ID number or phone fills the grid, and the first match becomes the old card. The operator
 * can pick another match by clicking the grid. The new number comes from comCardNumber and is
 * accepted only if no ConsumptionCardInfor row uses it. btnSave_Click needs both numbers set. It
 * writes the new number to the physical card first, then renames the card in one transaction, and
 * can move its history in a second one.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Data;
using System.Data.SqlClient;

namespace elvetra
{
	public class fmCardGetBack : fmBaseForm
	{
		string strMemberNumber;
		/// <summary>
		/// New card number, set only by comCardNumber_Leave after the uniqueness check passes; an
		/// empty string means no usable number, and btnSave_Click refuses to run.
		/// </summary>
		string strCardNumber = "";
		/// <summary>
		/// Card being replaced, taken from the first search row in dataRefresh or from the clicked
		/// grid row; while empty, saving is refused.
		/// </summary>
		string strOldCardNumber ="";

        csMakeLog ml = new csMakeLog();

		//回退卡的个数；
        int iCount = 0;

		/// <summary>
		/// Tracks the current row of myDataTable; gridEX1_MouseUp uses its Position as a row index,
		/// so it stays null until the first search.
		/// </summary>
		System.Windows.Forms.BindingManagerBase myBind;
		DataTable myDataTable = new DataTable();
		csDataBaseOperator dBo = new csDataBaseOperator();

		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		protected Janus.Windows.EditControls.UIButton btnSave;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
		private Janus.Windows.GridEX.EditControls.EditBox tb_CardNumber;
		private Janus.Windows.EditControls.UIRadioButton rb_CardNumber;
		private Janus.Windows.EditControls.UIRadioButton rb_Name;
		private Janus.Windows.EditControls.UIRadioButton rb_IdNumber;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Name;
		private Janus.Windows.GridEX.EditControls.EditBox tb_IdNumber;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Password;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label8;
		private Janus.Windows.GridEX.GridEX gridEX1;
		private Janus.Windows.EditControls.UIButton btn_Find;
		private Vallalia.Common.comCardNumber comCardNumber;
		private Janus.Windows.GridEX.EditControls.EditBox tb_PhoneNumber;
		private Janus.Windows.EditControls.UIRadioButton rb_PhoneNumber;
		private System.Windows.Forms.Label label1;
		/// <summary>
		/// 必需的设计器变量。
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public fmCardGetBack()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		/// <summary>
		/// Stores the member number given by the caller; the search still starts from the default
		/// card-number criterion.
		/// </summary>
		public fmCardGetBack(string  MemberNumber)
		{
			InitializeComponent();
			strMemberNumber= MemberNumber ;
		}

		/// <summary>
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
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
			this.components = new System.ComponentModel.Container();
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmCardGetBack));
			this.tb_Name = new Janus.Windows.GridEX.EditControls.EditBox();
			this.tb_CardNumber = new Janus.Windows.GridEX.EditControls.EditBox();
			this.rb_IdNumber = new Janus.Windows.EditControls.UIRadioButton();
			this.tb_IdNumber = new Janus.Windows.GridEX.EditControls.EditBox();
			this.rb_Name = new Janus.Windows.EditControls.UIRadioButton();
			this.rb_CardNumber = new Janus.Windows.EditControls.UIRadioButton();
			this.tb_Password = new Janus.Windows.GridEX.EditControls.EditBox();
			this.label9 = new System.Windows.Forms.Label();
			this.label8 = new System.Windows.Forms.Label();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.btn_Find = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
			this.btnSave = new Janus.Windows.EditControls.UIButton();
			this.btnExit = new Janus.Windows.EditControls.UIButton();
			this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
			this.comCardNumber = new Vallalia.Common.comCardNumber(this.components);
			this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
			this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.tb_PhoneNumber = new Janus.Windows.GridEX.EditControls.EditBox();
			this.rb_PhoneNumber = new Janus.Windows.EditControls.UIRadioButton();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
			this.uiGroupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
			this.uiGroupBox2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
			this.uiGroupBox3.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
			this.uiGroupBox4.SuspendLayout();
			this.SuspendLayout();
			// 
			// tb_Name
			// 
			this.tb_Name.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Name.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Name.Enabled = false;
			this.tb_Name.Location = new System.Drawing.Point(488, 120);
			this.tb_Name.MaxLength = 20;
			this.tb_Name.Name = "tb_Name";
			this.tb_Name.Size = new System.Drawing.Size(120, 21);
			this.tb_Name.TabIndex = 4;
			this.tb_Name.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Name.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// tb_CardNumber
			// 
			this.tb_CardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_CardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_CardNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_CardNumber.Location = new System.Drawing.Point(224, 120);
			this.tb_CardNumber.MaxLength = 20;
			this.tb_CardNumber.Name = "tb_CardNumber";
			this.tb_CardNumber.Size = new System.Drawing.Size(136, 21);
			this.tb_CardNumber.TabIndex = 2;
			this.tb_CardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_CardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// rb_IdNumber
			// 
			this.rb_IdNumber.BackColor = System.Drawing.Color.Transparent;
			this.rb_IdNumber.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.rb_IdNumber.Location = new System.Drawing.Point(120, 160);
			this.rb_IdNumber.Name = "rb_IdNumber";
			this.rb_IdNumber.Size = new System.Drawing.Size(120, 24);
			this.rb_IdNumber.TabIndex = 5;
			this.rb_IdNumber.TabStop = false;
			this.rb_IdNumber.Text = "请输入身份证号";
			this.rb_IdNumber.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb_IdNumber.CheckedChanged += new System.EventHandler(this.rb_IdNumber_CheckedChanged);
			// 
			// tb_IdNumber
			// 
			this.tb_IdNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_IdNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_IdNumber.Enabled = false;
			this.tb_IdNumber.ImeMode = System.Windows.Forms.ImeMode.Hiragana;
			this.tb_IdNumber.Location = new System.Drawing.Point(224, 160);
			this.tb_IdNumber.MaxLength = 20;
			this.tb_IdNumber.Name = "tb_IdNumber";
			this.tb_IdNumber.Size = new System.Drawing.Size(136, 21);
			this.tb_IdNumber.TabIndex = 6;
			this.tb_IdNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_IdNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// rb_Name
			// 
			this.rb_Name.BackColor = System.Drawing.Color.Transparent;
			this.rb_Name.Location = new System.Drawing.Point(376, 120);
			this.rb_Name.Name = "rb_Name";
			this.rb_Name.Size = new System.Drawing.Size(96, 24);
			this.rb_Name.TabIndex = 3;
			this.rb_Name.TabStop = false;
			this.rb_Name.Text = "请输入姓名";
			this.rb_Name.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb_Name.CheckedChanged += new System.EventHandler(this.rb_Name_CheckedChanged);
			// 
			// rb_CardNumber
			// 
			this.rb_CardNumber.BackColor = System.Drawing.Color.Transparent;
			this.rb_CardNumber.Checked = true;
			this.rb_CardNumber.Location = new System.Drawing.Point(120, 120);
			this.rb_CardNumber.Name = "rb_CardNumber";
			this.rb_CardNumber.Size = new System.Drawing.Size(96, 24);
			this.rb_CardNumber.TabIndex = 1;
			this.rb_CardNumber.TabStop = false;
			this.rb_CardNumber.Text = "请输入旧卡号";
			this.rb_CardNumber.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb_CardNumber.CheckedChanged += new System.EventHandler(this.rb_CardNumber_CheckedChanged);
			// 
			// tb_Password
			// 
			this.tb_Password.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Password.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Password.Location = new System.Drawing.Point(440, 8);
			this.tb_Password.MaxLength = 20;
			this.tb_Password.Name = "tb_Password";
			this.tb_Password.PasswordChar = '*';
			this.tb_Password.Size = new System.Drawing.Size(120, 21);
			this.tb_Password.TabIndex = 9;
			this.tb_Password.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_Password.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// label9
			// 
			this.label9.AutoSize = true;
			this.label9.BackColor = System.Drawing.Color.Transparent;
			this.label9.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label9.Location = new System.Drawing.Point(392, 16);
			this.label9.Name = "label9";
			this.label9.Size = new System.Drawing.Size(48, 17);
			this.label9.TabIndex = 231;
			this.label9.Text = "密 码：";
			// 
			// label8
			// 
			this.label8.AutoSize = true;
			this.label8.BackColor = System.Drawing.Color.Transparent;
			this.label8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(134)));
			this.label8.Location = new System.Drawing.Point(184, 16);
			this.label8.Name = "label8";
			this.label8.Size = new System.Drawing.Size(66, 17);
			this.label8.TabIndex = 230;
			this.label8.Text = "请刷新卡：";
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>ConsumptionCardInfor</Caption><Columns Col" +
				"lection=\"true\"><Column0 ID=\"卡号\"><Caption>卡号</Caption><TypeNameEmptyStringValue>Sys" +
				"tem.String</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>卡号</DataMember>" +
				"<Key>卡号</Key><Position>0</Position><Width>98</Width></Column0><Column1 ID=\"顾客编号\"><" +
				"Caption>顾客编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position" +
				">1</Position><Width>59</Width></Column1><Column2 ID=\"顾客姓名\"><Caption>顾客姓名</Caption>" +
				"<DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>2</Position><Width>61</" +
				"Width></Column2><Column3 ID=\"办卡日期\"><Caption>办卡日期</Caption><DataMember>办卡日期</" +
				"DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarC" +
				"ombo</EditType><FormatString>d</FormatString><Key>办卡日期</Key><Position>5</Position>" +
				"<Width>77</Width></Column3><Column4 ID=\"卡级\"><Caption>卡级</Caption><DataMember>卡级</" +
				"DataMember><Key>卡级</Key><Position>6</Position><Width>119</Width></Column4><Column5" +
				" ID=\"金额\"><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position" +
				">7</Position><Width>52</Width></Column5><Column6 ID=\"积分\"><Caption>积分</Caption><Dat" +
				"aMember>积分</DataMember><Key>积分</Key><Position>8</Position><Width>36</Width></Colu" +
				"mn6><Column7 ID=\"余额\"><Caption>余额</Caption><DataMember>余额</DataMember><Key>余额</" +
				"Key><Position>9</Position><Width>38</Width></Column7><Column8 ID=\"经办人\"><Caption>经" +
				"办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Position>10</Position>" +
				"<Width>45</Width></Column8><Column9 ID=\"手机号码\"><Caption>手机号码</Caption><DataMember" +
				">手机号码</DataMember><Key>手机号码</Key><Position>3</Position><Width>94</Width></Colu" +
				"mn9><Column10 ID=\"证件号\"><Caption>证件号</Caption><DataMember>证件号</DataMember><Key" +
				">证件号</Key><Position>4</Position><Width>125</Width></Column10></Columns><GroupCon" +
				"dition ID=\"\" /><Key>ConsumptionCardInfor</Key><SortKeys Collection=\"true\"><SortKey0" +
				" ID=\"SortKey0\"><ColIndex>0</ColIndex></SortKey0></SortKeys></RootTable></GridEXLay" +
				"outData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.GroupMode = Janus.Windows.GridEX.GroupMode.Disabled;
			this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridEX1.Location = new System.Drawing.Point(0, 0);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.Size = new System.Drawing.Size(810, 205);
			this.gridEX1.TabIndex = 232;
			this.gridEX1.TabStop = false;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
			// 
			// btn_Find
			// 
			this.btn_Find.BackColor = System.Drawing.Color.Transparent;
			this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
			this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
			this.btn_Find.Location = new System.Drawing.Point(616, 160);
			this.btn_Find.Name = "btn_Find";
			this.btn_Find.ShowFocusRectangle = false;
			this.btn_Find.Size = new System.Drawing.Size(88, 24);
			this.btn_Find.TabIndex = 7;
			this.btn_Find.Text = "查 询(&F)";
			this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
			// 
			// uiGroupBox1
			// 
			this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox1.Controls.Add(this.btnSave);
			this.uiGroupBox1.Controls.Add(this.btnExit);
			this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox1.Location = new System.Drawing.Point(0, 589);
			this.uiGroupBox1.Name = "uiGroupBox1";
			this.uiGroupBox1.Size = new System.Drawing.Size(810, 40);
			this.uiGroupBox1.TabIndex = 233;
			this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// btnSave
			// 
			this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
			this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
			this.btnSave.Location = new System.Drawing.Point(176, 0);
			this.btnSave.Name = "btnSave";
			this.btnSave.ShowFocusRectangle = false;
			this.btnSave.Size = new System.Drawing.Size(96, 26);
			this.btnSave.TabIndex = 170;
			this.btnSave.Text = "保 存(&S)";
			this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
			// 
			// btnExit
			// 
			this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
			this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
			this.btnExit.Location = new System.Drawing.Point(432, 0);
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
			this.uiGroupBox2.Controls.Add(this.comCardNumber);
			this.uiGroupBox2.Controls.Add(this.tb_Password);
			this.uiGroupBox2.Controls.Add(this.label9);
			this.uiGroupBox2.Controls.Add(this.label8);
			this.uiGroupBox2.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.uiGroupBox2.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox2.Location = new System.Drawing.Point(0, 397);
			this.uiGroupBox2.Name = "uiGroupBox2";
			this.uiGroupBox2.Size = new System.Drawing.Size(810, 192);
			this.uiGroupBox2.TabIndex = 234;
			this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// comCardNumber
			// 
			this.comCardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.comCardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.comCardNumber.CardFlag = 0;
			this.comCardNumber.CardNumber = "";
			this.comCardNumber.CardNumberLength = 0;
			this.comCardNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.comCardNumber.Location = new System.Drawing.Point(248, 8);
			this.comCardNumber.Name = "comCardNumber";
			this.comCardNumber.Size = new System.Drawing.Size(104, 21);
			this.comCardNumber.TabIndex = 440;
			this.comCardNumber.Text = "comCardNumber1";
			this.comCardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.comCardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.comCardNumber.Leave += new System.EventHandler(this.comCardNumber_Leave);
			// 
			// uiGroupBox3
			// 
			this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox3.Controls.Add(this.gridEX1);
			this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox3.Location = new System.Drawing.Point(0, 192);
			this.uiGroupBox3.Name = "uiGroupBox3";
			this.uiGroupBox3.Size = new System.Drawing.Size(810, 205);
			this.uiGroupBox3.TabIndex = 235;
			this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// uiGroupBox4
			// 
			this.uiGroupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
			this.uiGroupBox4.Controls.Add(this.label1);
			this.uiGroupBox4.Controls.Add(this.tb_PhoneNumber);
			this.uiGroupBox4.Controls.Add(this.rb_PhoneNumber);
			this.uiGroupBox4.Controls.Add(this.tb_CardNumber);
			this.uiGroupBox4.Controls.Add(this.tb_Name);
			this.uiGroupBox4.Controls.Add(this.btn_Find);
			this.uiGroupBox4.Controls.Add(this.tb_IdNumber);
			this.uiGroupBox4.Controls.Add(this.rb_IdNumber);
			this.uiGroupBox4.Controls.Add(this.rb_Name);
			this.uiGroupBox4.Controls.Add(this.rb_CardNumber);
			this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.uiGroupBox4.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
			this.uiGroupBox4.Location = new System.Drawing.Point(0, 0);
			this.uiGroupBox4.Name = "uiGroupBox4";
			this.uiGroupBox4.Size = new System.Drawing.Size(810, 192);
			this.uiGroupBox4.TabIndex = 0;
			this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
			// 
			// label1
			// 
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.Location = new System.Drawing.Point(128, 64);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(472, 32);
			this.label1.TabIndex = 10;
			this.label1.Text = "［注］可模糊查询：比如卡号输入 123，可查询出所有号码带123的卡号，其余类推";
			// 
			// tb_PhoneNumber
			// 
			this.tb_PhoneNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_PhoneNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_PhoneNumber.Enabled = false;
			this.tb_PhoneNumber.ImeMode = System.Windows.Forms.ImeMode.Disable;
			this.tb_PhoneNumber.Location = new System.Drawing.Point(488, 160);
			this.tb_PhoneNumber.MaxLength = 20;
			this.tb_PhoneNumber.Name = "tb_PhoneNumber";
			this.tb_PhoneNumber.Size = new System.Drawing.Size(120, 21);
			this.tb_PhoneNumber.TabIndex = 9;
			this.tb_PhoneNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			this.tb_PhoneNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			// 
			// rb_PhoneNumber
			// 
			this.rb_PhoneNumber.BackColor = System.Drawing.Color.Transparent;
			this.rb_PhoneNumber.Location = new System.Drawing.Point(376, 160);
			this.rb_PhoneNumber.Name = "rb_PhoneNumber";
			this.rb_PhoneNumber.Size = new System.Drawing.Size(112, 24);
			this.rb_PhoneNumber.TabIndex = 8;
			this.rb_PhoneNumber.TabStop = false;
			this.rb_PhoneNumber.Text = "请输入手机号码";
			this.rb_PhoneNumber.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.rb_PhoneNumber.CheckedChanged += new System.EventHandler(this.rb_PhoneNumber_CheckedChanged);
			// 
			// fmCardGetBack
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(810, 629);
			this.Controls.Add(this.uiGroupBox3);
			this.Controls.Add(this.uiGroupBox4);
			this.Controls.Add(this.uiGroupBox2);
			this.Controls.Add(this.uiGroupBox1);
			this.Name = "fmCardGetBack";
			this.Text = "fmConsumptionCardRegister";
			this.Load += new System.EventHandler(this.fmCardGetBack_Load);
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
			this.uiGroupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
			this.uiGroupBox2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
			this.uiGroupBox3.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
			this.uiGroupBox4.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Doubles every single quote so text stays inside the quoted SQL literal, e.g. O'Neil
		/// becomes O''Neil; null becomes an empty string.
		/// </summary>
		private static string SqlQuote(string value)
		{
			return value == null ? "" : value.Replace("'", "''");
		}

		/// <summary>
		/// Logs leaving the form through ml.userOut, the same call made at the end of
		/// btnSave_Click.
		/// </summary>
		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmCardGetBack_Text);
			
			this.Close();
		}

		/// <summary>
		/// Steps run in a fixed order: check both numbers, write the card, then update the
		/// database, so a failed card write returns before any SQL is sent.
		/// </summary>
		private void btnSave_Click(object sender, System.EventArgs e)
		{
			ArrayList sqlList = new ArrayList();
			
			if(strOldCardNumber=="")
			{
				MyMessageBox pop = new MyMessageBox ("旧卡号不正确！");
				pop.ShowDialog();
				tb_CardNumber.Focus();
				return;
			}

			if(strCardNumber=="")
			{
				MyMessageBox pop = new MyMessageBox ("新卡号不正确！");
				pop.ShowDialog();
				comCardNumber.Focus();
				return;
			}

			
			// The card type from csBasicConfig picks the writer; a type other than IC, M1 or M1MH
			// writes nothing to the card and goes straight to the database updates.
			if(csBasicConfig.strCardType=="IC")
			{
				csICCard CardWriteNumber;
				CardWriteNumber =new csICCard(ml.iICCardPort,ml.iCardNumberLenth);
				
				// A non-zero result from WriteCardNumber counts as failure and stops the save.
				if(CardWriteNumber.WriteCardNumber(strCardNumber,ml.sICCardPassword)!=0) 
				{
					MyMessageBox pop = new MyMessageBox ("卡无法写入，请检查再试！");
					pop.ShowDialog();
					return;
				}
				CardWriteNumber.DisposeSerialPort();
			}
			if(csBasicConfig.strCardType =="M1")
			{
				csM1Card CardWriteNumber1;
				CardWriteNumber1 =new csM1Card(ml.iICCardPort,ml.iCardNumberLenth);
				//卡写入
				if(CardWriteNumber1.WriteCardNumber(strCardNumber)!=0) 
				{
					MyMessageBox pop = new MyMessageBox ("卡无法写入，请检查再试！");
					pop.ShowDialog();
					return;
				}
				CardWriteNumber1.DisposeSerialPort();
			}

			if(csBasicConfig.strCardType =="M1MH")
			{
				csM1MHCard CardWriteNumber1;
				CardWriteNumber1 =new csM1MHCard(ml.iICCardPort,ml.iCardNumberLenth);
				//卡写入
				if(CardWriteNumber1.WriteCardNumber(strCardNumber)!=0) 
				{
					MyMessageBox pop = new MyMessageBox ("卡无法写入，请检查再试！");
					pop.ShowDialog();
					return;
				}
				CardWriteNumber1.DisposeSerialPort();
			}
			

		
			//修改ConsumptionCardInfor表
			string sCmCInfo=" UPDATE ConsumptionCardInfor SET 卡号 = '";
			sCmCInfo+=SqlQuote(strCardNumber)+"' , 密码 = '";
			sCmCInfo+=SqlQuote(tb_Password.Text)+"' WHERE 卡号 = '";
			sCmCInfo+=SqlQuote(strOldCardNumber)+"'";
			sqlList.Add(sCmCInfo);

			//修改CardTimes表
			sCmCInfo=" UPDATE CardTimes SET 卡号 = '";
			sCmCInfo+=SqlQuote(strCardNumber)+"' WHERE 卡号 = '";
			sCmCInfo+=SqlQuote(strOldCardNumber)+"'";
            sqlList.Add(sCmCInfo);

			// The first transaction renames the card in ConsumptionCardInfor, sets its password to
			// tb_Password, and renames its CardTimes rows; a result of 1 is treated as success.
			if(dBo.TransExecute(sqlList)==1)
			{
                string s_Pop = null;
				s_Pop="新卡已经办理，请记住卡号【 ";
				s_Pop+=strCardNumber;
				s_Pop+=" 】\n ,是否需要自动升级卡的历史记录？ ";

                MyMessageBox popup = new MyMessageBox("补卡提示", s_Pop, 1);
				popup.ShowDialog();

				// A result of 1 means the operator agreed to move the history; any other answer
				// leaves history rows under the old number.
				if(popup.result==1)
				{
					string sPopString="补卡：老卡号【";
					sPopString+=strOldCardNumber;
					sPopString+="】新卡号【";
					sPopString+=strCardNumber;
					sPopString+="】";
					ml.userOperate(sPopString);

					// A new list keeps the first transaction's statements from running a second
					// time.
					sqlList = new ArrayList();

					sCmCInfo=" UPDATE CardPointConsumption SET 卡号 = '";
					sCmCInfo+=SqlQuote(strCardNumber)+"' WHERE 卡号 = '";
					sCmCInfo+=SqlQuote(strOldCardNumber)+"'";
					sqlList.Add(sCmCInfo);


					sCmCInfo=" UPDATE CardTimesHistory SET 卡号 = '";
					sCmCInfo+=SqlQuote(strCardNumber)+"' WHERE 卡号 = '";
					sCmCInfo+=SqlQuote(strOldCardNumber)+"'";
					sqlList.Add(sCmCInfo);
				
					sCmCInfo=" UPDATE ConsumptionCardFill SET 卡号 = '";
					sCmCInfo+=SqlQuote(strCardNumber)+"' WHERE 卡号 = '";
					sCmCInfo+=SqlQuote(strOldCardNumber)+"'";
					sqlList.Add(sCmCInfo);
					
					sCmCInfo=" UPDATE ReceiptBill SET 卡号 = '";
					sCmCInfo+=SqlQuote(strCardNumber)+"' WHERE 卡号 = '";
					sCmCInfo+=SqlQuote(strOldCardNumber)+"'";
					sqlList.Add(sCmCInfo);

					// This is a separate transaction, so if it fails the card itself already
					// carries the new number while these four tables still use the old one.
					if(dBo.TransExecute(sqlList)==1)
					{
						MyMessageBox popup1 = new MyMessageBox ("卡的历史记录升级成功！");
						popup1.ShowDialog();
					}
					else
					{
						MyMessageBox popup2 = new MyMessageBox ("抱歉，历史记录升级失败，请重新补卡！");
						popup2.ShowDialog();
					}

				}
			}
			else
			{
				MyMessageBox popup2 = new MyMessageBox ("抱歉，补卡失败，请退出重新补卡！");
				popup2.ShowDialog();
			}

            // The form logs out and closes on every path that got past the card write, whether the
            // updates succeeded or failed.
            ml.userOut(csBasicConfig.fmCardGetBack_Text);
            this.Close();
		}


		/// <summary>
		/// Builds one LIKE filter from whichever radio button is checked, e.g. "123" in
		/// tb_CardNumber gives 卡号 like '%123%', matching 0123 or 91234. The query expects exactly
		/// one button to be checked, because nothing else follows WHERE.
		/// </summary>
		private void dataRefresh()
		{ 
			string sqlString=null;
            sqlString = " SELECT ConsumptionCardInfor.*, MemberInfor.手机号码, MemberInfor.证件号 FROM MemberInfor";
            sqlString += " INNER JOIN ConsumptionCardInfor ON MemberInfor.顾客编号 = ConsumptionCardInfor.顾客编号 WHERE ";
			if(rb_CardNumber.Checked)
                sqlString += " ConsumptionCardInfor.卡号 like '%" + SqlQuote(tb_CardNumber.Text) + "%'";
			if(rb_Name.Checked)
				sqlString+=" MemberInfor.顾客姓名 like '%"+SqlQuote(tb_Name.Text)+"%'";
			if(rb_IdNumber.Checked)
				sqlString+="  MemberInfor.证件号 like '%"+SqlQuote(tb_IdNumber.Text)+"%'";
			if(rb_PhoneNumber.Checked)
			    sqlString+="  MemberInfor.手机号码 like '%"+SqlQuote(tb_PhoneNumber.Text)+"%'";
   
			myDataTable = dBo.ExecSQLQuery(sqlString);

			// The first row becomes the old card right away, so saving works without a click; an
			// empty result leaves the earlier strOldCardNumber as it was.
			if(myDataTable.Rows.Count>0)
			{
				strOldCardNumber=myDataTable.Rows[0]["卡号"].ToString();
				comCardNumber.Focus();
			}

			gridEX1.DataSource= myDataTable;
			
			// 记录位置：
			this.myBind = this.BindingContext[myDataTable];
			// Resetting to 0 keeps the binding in line with the first-row choice above.
			this.myBind.Position = 0;
			//卡的张数
			iCount =myDataTable.Rows.Count;
		}

		private void btn_Find_Click(object sender, System.EventArgs e)
		{
			dataRefresh();

		}

		/// <summary>
		/// Each radio handler enables only its own text box and selects its text so a new value can
		/// be typed straight over it.
		/// </summary>
		private void rb_CardNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_CardNumber.Checked==true)
			{
				tb_CardNumber.Enabled =true;
				tb_CardNumber.Focus();
				tb_CardNumber.SelectAll();
			}
			else
			{
				tb_CardNumber.Enabled =false;
			}
		
		}

		private void rb_Name_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_Name.Checked==true)
			{
				tb_Name.Enabled =true;
				tb_Name.Focus();
				tb_Name.SelectAll();
			}
			else
			{
				tb_Name.Enabled =false;
			}
		}

		private void rb_IdNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_IdNumber.Checked==true)
			{
				tb_IdNumber.Enabled =true;
				tb_IdNumber.Focus();
				tb_IdNumber.SelectAll();
			}
			else
			{
				tb_IdNumber.Enabled =false;
			}
		}

		/// <summary>
		/// Copies the card flag and number length from ml into the reader control so it reads cards
		/// in the configured format.
		/// </summary>
		private void fmCardGetBack_Load(object sender, System.EventArgs e)
		{
			this.Text = csBasicConfig.fmCardGetBack_Text	;
			ml.userEnter(csBasicConfig.fmCardGetBack_Text);
			comCardNumber.CardFlag=ml.iCardFlag;
			comCardNumber.CardNumberLength=ml.iCardNumberLenth;
		}

		/// <summary>
		/// Runs when focus leaves the reader control; a duplicate or empty reading clears
		/// strCardNumber, and a duplicate also sends focus back for another card.
		/// </summary>
		private void comCardNumber_Leave(object sender, System.EventArgs e)
		{
			if(comCardNumber.CardNumber!="")
			{
                strCardNumber = comCardNumber.CardNumber;
				string strSQL = "SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '";
				strSQL+=SqlQuote(strCardNumber)+"'";
				DataTable cardTable = dBo.ExecSQLQuery(strSQL);

				if(cardTable.Rows.Count>0)
				{
					MyMessageBox pop = new MyMessageBox ("该卡号已存在，请换卡！");
					pop.ShowDialog();
					strCardNumber="";
					comCardNumber.Focus();
				}
				else
				{
					tb_Password.Focus();
				}
			}
			else
			{
				strCardNumber="";
			}
            // Puts the accepted number, or an empty string, back into the box so the display
            // matches strCardNumber.
            comCardNumber.TextBox.Text = strCardNumber;
		}

		private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// Any mouse release over the grid takes the card at the current binding position as
			// the old card; before any search myBind is null and nothing changes.
			if(myBind!=null && myBind.Position>-1)
			{
				strOldCardNumber=myDataTable.Rows[myBind.Position]["卡号"].ToString();
				comCardNumber.Focus();
			}
		}

		private void rb_PhoneNumber_CheckedChanged(object sender, System.EventArgs e)
		{
			if(rb_PhoneNumber.Checked==true)
			{
				tb_PhoneNumber.Enabled =true;
				tb_PhoneNumber.Focus();
				tb_PhoneNumber.SelectAll();
			}
			else
			{
				tb_PhoneNumber.Enabled =false;
			}
		}

	}
}
