/*
 * Edits records of the CompanyFare table. dataRefresh reloads the whole table into the grid and
 * clears the entry fields. Clicking a grid row copies that row into the fields, and Save writes
 * the fields back into a new or existing row before sending the table to dBo.UpdateDataSource. The
 * handlers share isNew, myDataRow and myBind, so dataRefresh (called from Load) must run before
 * the grid or delete handlers read myBind. The combos fill their lists when dropped down.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;

namespace elvetra
{
	public class fmCompanyFare : fmBaseForm
	{
		/// <summary>
		/// 1 makes Save append a new row, 0 makes it overwrite myDataRow; dataRefresh sets 1 and a
		/// grid click sets 0.
		/// </summary>
		int isNew;
		/// <summary>
		/// Binding manager over myDataTable whose Position gives the grid's current row; it stays
		/// null until dataRefresh first runs.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
		private fmMain fatherForm;
		System.Data.DataRow myDataRow;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Operator;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_User;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
        protected Janus.Windows.EditControls.UIButton btnDelete;
        protected Janus.Windows.EditControls.UIButton btnSave;
        protected Janus.Windows.EditControls.UIButton btnNew;
        protected Janus.Windows.EditControls.UIButton btnExit;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox2;
        private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
        private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_SubCompany;
        private Janus.Windows.CalendarCombo.CalendarCombo dt_Date;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Memo;
        private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_FareClass;
        private Janus.Windows.GridEX.GridEX gridEX1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        System.Data.DataTable myDataTable=new DataTable();
		csDataBaseOperator dBo=new csDataBaseOperator();
		private System.Windows.Forms.Label label22;
        private Janus.Windows.GridEX.EditControls.EditBox tb_Number;
	
		/// <summary>
		/// The same query is passed to the load and to UpdateDataSource.
		/// </summary>
		string strUpdateSql="SELECT * FROM CompanyFare";
		csMakeLog ml=new csMakeLog();

		private System.ComponentModel.Container components = null;

		public fmCompanyFare()
		{
			//
			// Windows 窗体设计器支持所必需的
			//
			InitializeComponent();
		}
		
		/// <summary>
		/// Keeps the main form for btn_SubCompanySetting_Click; the parameterless constructor
		/// leaves fatherForm null.
		/// </summary>
		public fmCompanyFare(fmMain f)
		{
			InitializeComponent();
			this.fatherForm=f;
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
			Janus.Windows.GridEX.GridEXLayout mcc_FareClass_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_SubCompany_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_Operator_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			Janus.Windows.GridEX.GridEXLayout mcc_User_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmCompanyFare));
			this.label6 = new System.Windows.Forms.Label();
			this.label10 = new System.Windows.Forms.Label();
			this.label12 = new System.Windows.Forms.Label();
			this.label9 = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.tb_Money = new Janus.Windows.GridEX.EditControls.NumericEditBox();
			this.dt_Date = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.tb_Memo = new Janus.Windows.GridEX.EditControls.EditBox();
			this.mcc_FareClass = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_SubCompany = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.mcc_Operator = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
			this.mcc_User = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.btnDelete = new Janus.Windows.EditControls.UIButton();
            this.btnSave = new Janus.Windows.EditControls.UIButton();
            this.btnNew = new Janus.Windows.EditControls.UIButton();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox2 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.tb_Number = new Janus.Windows.GridEX.EditControls.EditBox();
            this.label22 = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).BeginInit();
            this.uiGroupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.BackColor = System.Drawing.Color.Transparent;
            this.label6.Font = new System.Drawing.Font("宋体", 9F);
            this.label6.Location = new System.Drawing.Point(328, 90);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(54, 17);
            this.label6.TabIndex = 12;
            this.label6.Text = "经办人：";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.BackColor = System.Drawing.Color.Transparent;
            this.label10.Font = new System.Drawing.Font("宋体", 9F);
            this.label10.Location = new System.Drawing.Point(340, 56);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(42, 17);
            this.label10.TabIndex = 34;
            this.label10.Text = "金额：";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.BackColor = System.Drawing.Color.Transparent;
            this.label12.Font = new System.Drawing.Font("宋体", 9F);
            this.label12.Location = new System.Drawing.Point(112, 120);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(42, 17);
            this.label12.TabIndex = 30;
            this.label12.Text = "备注：";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.BackColor = System.Drawing.Color.Transparent;
            this.label9.Font = new System.Drawing.Font("宋体", 9F);
            this.label9.Location = new System.Drawing.Point(520, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(42, 17);
            this.label9.TabIndex = 24;
            this.label9.Text = "日期：";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.Transparent;
            this.label1.Font = new System.Drawing.Font("宋体", 9F);
            this.label1.Location = new System.Drawing.Point(514, 90);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 17);
            this.label1.TabIndex = 139;
            this.label1.Text = "领用人：";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F);
            this.label3.Location = new System.Drawing.Point(112, 56);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(42, 17);
            this.label3.TabIndex = 141;
            this.label3.Text = "科目：";
            // 
			// label4
			// 
			this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F);
            this.label4.Location = new System.Drawing.Point(112, 90);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(42, 17);
            this.label4.TabIndex = 147;
            this.label4.Text = "部门：";
            // 
            // tb_Money
            // 
            this.tb_Money.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Money.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Money.DecimalDigits = 2;
            this.tb_Money.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Currency;
            this.tb_Money.Location = new System.Drawing.Point(384, 54);
            this.tb_Money.Name = "tb_Money";
            this.tb_Money.Size = new System.Drawing.Size(104, 21);
            this.tb_Money.TabIndex = 2;
            this.tb_Money.Text = "0";
            this.tb_Money.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Money.Value = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.tb_Money.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // dt_Date
            // 
            this.dt_Date.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_Date.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_Date.DropDownCalendar.Name = "";
            this.dt_Date.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_Date.DropDownCalendar.TabIndex = 0;
            this.dt_Date.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_Date.Location = new System.Drawing.Point(568, 54);
            this.dt_Date.Name = "dt_Date";
            this.dt_Date.Size = new System.Drawing.Size(112, 21);
            this.dt_Date.TabIndex = 3;
            this.dt_Date.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_Date.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // tb_Memo
            // 
            this.tb_Memo.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Memo.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Memo.Location = new System.Drawing.Point(160, 120);
            this.tb_Memo.Multiline = true;
            this.tb_Memo.Name = "tb_Memo";
            this.tb_Memo.Size = new System.Drawing.Size(520, 48);
            this.tb_Memo.TabIndex = 7;
            this.tb_Memo.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Memo.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // mcc_FareClass
            // 
            this.mcc_FareClass.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_FareClass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_FareClass.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_FareClass_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"名称\"><Captio" +
                "n>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position></Column0" +
                "></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /" +
                "><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ColumnSetHeade" +
                "rs>False</ColumnSetHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBox" +
                "Visible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><Displa" +
                "yMember>名称</DisplayMember><ValueMember>名称</ValueMember></GridEXLayoutData>";
            this.mcc_FareClass.DesignTimeLayout = mcc_FareClass_DesignTimeLayout;
            this.mcc_FareClass.DisplayMember = "名称";
            this.mcc_FareClass.Location = new System.Drawing.Point(160, 54);
            this.mcc_FareClass.Name = "mcc_FareClass";
            this.mcc_FareClass.Size = new System.Drawing.Size(104, 21);
            this.mcc_FareClass.TabIndex = 1;
            this.mcc_FareClass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_FareClass.ValueMember = "名称";
            this.mcc_FareClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_FareClass.DropDown += new System.EventHandler(this.mcc_FareClass_DropDown);
            // 
            // mcc_SubCompany
            // 
            this.mcc_SubCompany.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_SubCompany.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_SubCompany.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_SubCompany_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"名称\"><Captio" +
                "n>名称</Caption><DataMember>名称</DataMember><Key>名称</Key><Position>0</Position></Column0" +
                "></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><ControlStyle /" +
                "><AllowEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGrou" +
                "ps>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelec" +
                "tion>Highlight</HideSelection><DisplayMember>名称</DisplayMember><ValueMember>名称</V" +
                "alueMember></GridEXLayoutData>";
            this.mcc_SubCompany.DesignTimeLayout = mcc_SubCompany_DesignTimeLayout;
            this.mcc_SubCompany.DisplayMember = "名称";
            this.mcc_SubCompany.Location = new System.Drawing.Point(160, 88);
            this.mcc_SubCompany.Name = "mcc_SubCompany";
            this.mcc_SubCompany.Size = new System.Drawing.Size(104, 21);
            this.mcc_SubCompany.TabIndex = 4;
            this.mcc_SubCompany.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_SubCompany.ValueMember = "名称";
            this.mcc_SubCompany.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_SubCompany.DropDown += new System.EventHandler(this.mcc_SubCompany_DropDown);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            this.gridEX1.BuiltInTextsData = "<LocalizableData ID=\"LocalizableStrings\" Collection=\"true\"><GroupByBoxInfo>请把需" +
                "要进行分组显示的列标题拖动到此</GroupByBoxInfo></LocalizableData>";
            gridEX1_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>CompanyFare</Caption><Columns Collection=""true""><Column0 ID=""编号""><Caption>编号</Caption><TypeNameEmptyStringValue>NULL</TypeNameEmptyStringValue><EmptyStringValue /><DataMember>编号</DataMember><Key>编号</Key><Position>0</Position><Visible>False</Visible><Width>42</Width></Column0><Column1 ID=""凭证编号""><Caption>凭证编号</Caption><DataMember>凭证编号</DataMember><Key>凭证编号</Key><Position>1</Position><Width>144</Width></Column1><Column2 ID=""科目""><Caption>科目</Caption><DataMember>科目</DataMember><Key>科目</Key><Position>2</Position><Width>136</Width></Column2><Column3 ID=""金额""><AggregateFunction>Sum</AggregateFunction><Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>3</Position><Width>63</Width></Column3><Column4 ID=""领用人""><Caption>领用人</Caption><DataMember>领用人</DataMember><Key>领用人</Key><Position>4</Position><Width>54</Width></Column4><Column5 ID=""经办人""><Caption>经办人</Caption><DataMember>经办人</DataMember><Key>经办人</Key><Position>5</Position><Width>57</Width></Column5><Column6 ID=""部门""><Caption>部门</Caption><DataMember>部门</DataMember><Key>部门</Key><Position>6</Position></Column6><Column7 ID=""日期""><Caption>日期</Caption><DataMember>日期</DataMember><DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>日期</Key><Position>7</Position></Column7><Column8 ID=""备注""><Caption>备注</Caption><DataMember>备注</DataMember><Key>备注</Key><Position>8</Position><Width>270</Width></Column8></Columns><GroupCondition ID="""" /><Key>CompanyFare</Key><SortKeys Collection=""true""><SortKey0 ID=""SortKey0""><ColIndex>7</ColIndex><SortOrder>Descending</SortOrder></SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(826, 405);
            this.gridEX1.TabIndex = 432;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEX1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.gridEX1_MouseUp);
            // 
            // mcc_Operator
            // 
            this.mcc_Operator.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Operator.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_Operator.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_Operator_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Captio" +
                "n>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position" +
                "></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><Hid" +
                "eWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>Fa" +
                "lse</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true" +
                "\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</" +
                "GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><All" +
                "owEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>Fa" +
                "lse</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>" +
                "Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</Va" +
                "lueMember></GridEXLayoutData>";
            this.mcc_Operator.DesignTimeLayout = mcc_Operator_DesignTimeLayout;
            this.mcc_Operator.DisplayMember = "员工姓名";
            this.mcc_Operator.Location = new System.Drawing.Point(384, 88);
            this.mcc_Operator.Name = "mcc_Operator";
            this.mcc_Operator.Size = new System.Drawing.Size(104, 21);
            this.mcc_Operator.TabIndex = 5;
            this.mcc_Operator.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_Operator.ValueMember = "员工姓名";
            this.mcc_Operator.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // mcc_User
            // 
            this.mcc_User.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_User.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_User.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_User_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"员工姓名\"><Captio" +
                "n>员工姓名</Caption><DataMember>员工姓名</DataMember><Key>员工姓名</Key><Position>0</Position" +
                "></Column0><Column1 ID=\"工种\"><Caption>工种</Caption><DataMember>工种</DataMember><Hid" +
                "eWhenGrouped>True</HideWhenGrouped><Key>工种</Key><Position>1</Position><Visible>Fa" +
                "lse</Visible></Column1></Columns><GroupCondition ID=\"\" /><Groups Collection=\"true" +
                "\"><Group0 ID=\"Group0\"><ColIndex>1</ColIndex><GroupPrefix /><GroupInterval>Value</" +
                "GroupInterval></Group0></Groups></RootTable><WatermarkImage /><ControlStyle /><All" +
                "owEdit>False</AllowEdit><ColumnHeaders>False</ColumnHeaders><ExpandableGroups>Fa" +
                "lse</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>" +
                "Highlight</HideSelection><DisplayMember>员工姓名</DisplayMember><ValueMember>员工姓名</Va" +
                "lueMember></GridEXLayoutData>";
            this.mcc_User.DesignTimeLayout = mcc_User_DesignTimeLayout;
            this.mcc_User.DisplayMember = "员工姓名";
            this.mcc_User.Location = new System.Drawing.Point(568, 88);
            this.mcc_User.Name = "mcc_User";
            this.mcc_User.Size = new System.Drawing.Size(112, 21);
            this.mcc_User.TabIndex = 6;
            this.mcc_User.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_User.ValueMember = "员工姓名";
            this.mcc_User.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox1.Controls.Add(this.btnDelete);
            this.uiGroupBox1.Controls.Add(this.btnSave);
            this.uiGroupBox1.Controls.Add(this.btnNew);
            this.uiGroupBox1.Controls.Add(this.btnExit);
            this.uiGroupBox1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox1.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox1.Location = new System.Drawing.Point(0, 581);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(826, 56);
            this.uiGroupBox1.TabIndex = 2;
            this.uiGroupBox1.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btnDelete
            // 
            this.btnDelete.Image = ((System.Drawing.Image)(resources.GetObject("btnDelete.Image")));
            this.btnDelete.ImageSize = new System.Drawing.Size(20, 20);
            this.btnDelete.Location = new System.Drawing.Point(416, 8);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ShowFocusRectangle = false;
            this.btnDelete.Size = new System.Drawing.Size(96, 26);
            this.btnDelete.TabIndex = 2;
            this.btnDelete.Text = "删 除(&D)";
            this.btnDelete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnDelete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // btnSave
            // 
            this.btnSave.Image = ((System.Drawing.Image)(resources.GetObject("btnSave.Image")));
            this.btnSave.ImageSize = new System.Drawing.Size(20, 20);
            this.btnSave.Location = new System.Drawing.Point(312, 8);
            this.btnSave.Name = "btnSave";
            this.btnSave.ShowFocusRectangle = false;
            this.btnSave.Size = new System.Drawing.Size(96, 26);
            this.btnSave.TabIndex = 1;
            this.btnSave.Text = "保 存(&S)";
            this.btnSave.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnSave.Click += new System.EventHandler(this.btn_Modify_Click);
            // 
            // btnNew
            // 
            this.btnNew.Image = ((System.Drawing.Image)(resources.GetObject("btnNew.Image")));
            this.btnNew.ImageSize = new System.Drawing.Size(20, 20);
            this.btnNew.Location = new System.Drawing.Point(208, 8);
            this.btnNew.Name = "btnNew";
            this.btnNew.ShowFocusRectangle = false;
            this.btnNew.Size = new System.Drawing.Size(96, 26);
            this.btnNew.TabIndex = 0;
            this.btnNew.Text = "新 增(&A)";
            this.btnNew.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnNew.Click += new System.EventHandler(this.btn_Add_Click);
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
            this.btnExit.TabIndex = 3;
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
            this.uiGroupBox2.Location = new System.Drawing.Point(0, 176);
            this.uiGroupBox2.Name = "uiGroupBox2";
            this.uiGroupBox2.Size = new System.Drawing.Size(826, 405);
            this.uiGroupBox2.TabIndex = 441;
            this.uiGroupBox2.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.tb_Number);
            this.uiGroupBox3.Controls.Add(this.label22);
            this.uiGroupBox3.Controls.Add(this.tb_Money);
            this.uiGroupBox3.Controls.Add(this.label6);
            this.uiGroupBox3.Controls.Add(this.tb_Memo);
            this.uiGroupBox3.Controls.Add(this.label10);
            this.uiGroupBox3.Controls.Add(this.mcc_SubCompany);
            this.uiGroupBox3.Controls.Add(this.label9);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.label4);
            this.uiGroupBox3.Controls.Add(this.mcc_Operator);
            this.uiGroupBox3.Controls.Add(this.mcc_FareClass);
            this.uiGroupBox3.Controls.Add(this.mcc_User);
            this.uiGroupBox3.Controls.Add(this.label12);
            this.uiGroupBox3.Controls.Add(this.label3);
            this.uiGroupBox3.Controls.Add(this.dt_Date);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(826, 176);
            this.uiGroupBox3.TabIndex = 0;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // tb_Number
            // 
            this.tb_Number.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Number.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Number.BackColor = System.Drawing.Color.Lavender;
            this.tb_Number.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.tb_Number.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.tb_Number.Location = new System.Drawing.Point(160, 24);
            this.tb_Number.MaxLength = 50;
            this.tb_Number.Name = "tb_Number";
            this.tb_Number.Size = new System.Drawing.Size(224, 21);
            this.tb_Number.TabIndex = 0;
            this.tb_Number.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Number.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.BackColor = System.Drawing.Color.Transparent;
            this.label22.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label22.Location = new System.Drawing.Point(88, 26);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(66, 17);
            this.label22.TabIndex = 149;
            this.label22.Text = "凭证编号：";
            // 
            // fmCompanyFare
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(826, 637);
            this.Controls.Add(this.uiGroupBox2);
            this.Controls.Add(this.uiGroupBox3);
            this.Controls.Add(this.uiGroupBox1);
            this.Name = "fmCompanyFare";
            this.Text = "fmCompanyFare";
            this.Load += new System.EventHandler(this.fmCompanyFare_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox2)).EndInit();
            this.uiGroupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion

		#region 自定义函数
		/// <summary>
		/// Replaces myDataTable with a fresh query result, rebinds the grid and myBind to it, and
		/// returns the form to new-entry mode with cleared fields and today's date.
		/// </summary>
		private void dataRefresh()
		{
			myDataTable=dBo.ExecSQLQuery(strUpdateSql);
			gridEX1.DataSource=myDataTable;
			// Reread after every reload, because the previous manager belongs to the replaced
			// table object.
			myBind=this.BindingContext[myDataTable];
			isNew=1;
			mcc_FareClass.Focus();
			dt_Date.Value=DateTime.Now;
			tb_Number.Text="";
			mcc_Operator.Text="";
			mcc_User.Text="";
			tb_Money.Text="0";
			tb_Memo.Text="";
		}
		/// <summary>
		/// Returns 1 when valid and 0 after showing a message; only an empty subject fails.
		/// </summary>
		private int dataValidate()
		{
			if(mcc_FareClass.Text=="")
			{
				MyMessageBox fm=new MyMessageBox("科目不能为空！");
				fm.ShowDialog();
				mcc_FareClass.Focus();
				return 0;
			}
			return 1;
		}

		#endregion

		#region 按钮

		private void btn_Add_Click(object sender, System.EventArgs e)
		{
			dataRefresh();			
		}

		private void btn_Modify_Click(object sender, System.EventArgs e)
		{
			if(dataValidate()==1)	
			{
				// An empty amount is stored as "0".
				if (tb_Money.Text=="")
					tb_Money.Text="0";
				// In edit mode no row is created, so the fields below overwrite the row picked by
				// the last grid click.
				if(isNew==1)
					myDataRow=myDataTable.NewRow();			
				myDataRow ["凭证编号"]=tb_Number.Text;
				myDataRow ["科目"]=mcc_FareClass.Text;
				myDataRow ["金额"]=tb_Money.Text;
				myDataRow ["领用人"]=mcc_User.Text;
				myDataRow ["经办人"]=mcc_Operator.Text;
				myDataRow ["部门"]=mcc_SubCompany.Text;
				myDataRow ["日期"]=dt_Date.Text;
				myDataRow ["备注"]=tb_Memo.Text;
				if(isNew==1)
					myDataTable.Rows.Add(myDataRow);			
				// A result above 0 confirms and reloads; otherwise the fields stay as typed.
				if(dBo.UpdateDataSource(myDataTable,strUpdateSql)>0)
				{
					MyMessageBox fm=new MyMessageBox("您输入的数据已经保存");
					fm.ShowDialog();
					dataRefresh();
				}
			}
		}

		private void btn_Delete_Click(object sender, System.EventArgs e)
		{
			// Deleting needs a "1" at index 105 of the user power string and a current row;
			// Substring throws if that string is shorter than 106 characters.
			if(csBasicConfig.strUserPower.Substring(105,1)=="1"&&myBind.Position>=0)
			{
				MyMessageBox fm=new MyMessageBox("删除记录","是否删除，是选确定，否选取消？",1);
				fm.ShowDialog();
				if(fm.result==1)
				{
					((DataRowView)myBind.Current).Row.Delete();
					// The update result is not checked; the table is reloaded either way.
					dBo.UpdateDataSource(myDataTable,strUpdateSql);
					dataRefresh();
				}

			}
		}

		private void btn_Close_Click(object sender, System.EventArgs e)
		{
			ml.userOut(csBasicConfig.fmCompanyFare_Text);
			this.Close();
		}
		#endregion

		private void fmCompanyFare_Load(object sender, System.EventArgs e)
		{
			this.Text =csBasicConfig.fmCompanyFare_Text;
			ml.userEnter(csBasicConfig.fmCompanyFare_Text);
			// Both people combos list the same employee table.
			mcc_Operator.DataSource = csBasicConfig.dtEmployeeInfor;
			mcc_User.DataSource = csBasicConfig.dtEmployeeInfor;
			mcc_Operator.Text = csBasicConfig.strUserName;
			dataRefresh();
		}
		private void btn_SubCompanySetting_Click(object sender, System.EventArgs e)
		{
			fatherForm.openOtherInforSetting("部门信息");	
		}
		private void btn_ClassSetting_Click(object sender, System.EventArgs e)
		{
			Form fm=new fmInOutClassSetting();
			fm.ShowDialog();
		}

		private void mcc_FareClass_DropDown(object sender, System.EventArgs e)
		{
			// Queried on every drop-down, so the list always reflects the current table contents.
			string sql=@"SELECT * FROM InOutClass WHERE 类别 ='支出'";
			DataTable dataTable=dBo.ExecSQLQuery(sql);
			mcc_FareClass.DataSource=dataTable;
		}

		private void mcc_SubCompany_DropDown(object sender, System.EventArgs e)
		{
			// Department list is filtered from the cached config table, not queried.
			mcc_SubCompany.DataSource=ml.getDataByFilter(csBasicConfig.dtOtherInfor, "类别='部门信息'");	
		}

		private void gridEX1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(myBind.Position>-1)
			{
				isNew=0;
				// Takes the table row at the binding position and copies it into the fields, so
				// the next Save updates it in place.
				myDataRow=myDataTable.Rows[myBind.Position];
				mcc_User.Text=myDataRow["领用人"].ToString();
				mcc_FareClass.Text=myDataRow["科目"].ToString();
				mcc_SubCompany.Text=myDataRow["部门"].ToString();
				mcc_Operator.Text=myDataRow["经办人"].ToString();
				tb_Money.Text=myDataRow["金额"].ToString();
				tb_Number.Text=myDataRow["凭证编号"].ToString();
				dt_Date.Text=myDataRow["日期"].ToString();
				tb_Memo.Text=myDataRow["备注"].ToString();
			}
		}



	}
}
