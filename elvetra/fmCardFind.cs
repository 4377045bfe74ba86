/*
 * A window for searching stored cards and acting on the selected one: delete it along with chosen
 * related bills, transfer it to another customer, move it to another card class, or write its
 * number back onto a physical card. dataRefresh builds two SQL queries from the checked filters.
 * It loads the matching ConsumptionCardInfor rows and their CardTimes detail rows into tmpDataSet,
 * links them by card number, binds the grid, and sets myBind and iCount. The action handlers read
 * the selected row through myBind.Position, run SQL through dBo, log through ml, and then call
 * dataRefresh again. A non-empty strCardNumber, set by a card swipe or the string constructor,
 * replaces all filters with a lookup of that single card.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Vallalia.Common;
using ICSharpCode.SharpZipLib.Zip;
using CrystalDecisions.Shared;
using Janus.Windows.GridEX;
using System.Collections.Generic;
/// <summary>
///
/// 会员卡查询、过户、积分消费单、发卡收银单、
/// 会员卡消费单、提成单、充值单删除
///
/// </summary>

namespace elvetra
{
	/// <summary>
	/// Summary description for fmCardFind.
	/// </summary>
	public class fmCardFind : fmBaseForm
	{
		/// <summary>
		/// Writes the enter, leave and operation log entries, and supplies the card reader settings
		/// (port, number length, flag) used by the swipe and rewrite handlers.
		/// </summary>
		csMakeLog ml = new csMakeLog();
		#region 变量
		/// <summary>
		/// When non-empty, dataRefresh ignores every filter checkbox and queries only this card
		/// number; comCardNumber_Leave sets it and clears it.
		/// </summary>
		private string strCardNumber = "";
		/// <summary>
		/// Replaced on each dataRefresh; holds the tables ConsumptionCardInfor and CardTimes and
		/// the relation CardInforDetail between them.
		/// </summary>
		private DataSet tmpDataSet;
		/// <summary>
		/// Row count of the card table after the last refresh, reset to 0 at the start of each
		/// refresh; delete, transfer, rewrite and double-click do nothing while it is 0.
		/// </summary>
		private int iCount;
		/// <summary>
		/// Binding manager for tmpDataSet's card table; its Position is used as the row index of
		/// the selected card in every action handler.
		/// </summary>
		private System.Windows.Forms.BindingManagerBase myBind;
		DataTable myDataTable = new DataTable();
		/// <summary>
		/// Runs every query and update in this form; queries return DataTables, and updates return
		/// an int that updateCardClass tests.
		/// </summary>
		csDataBaseOperator dBo = new csDataBaseOperator();	// 实例化csDataBaseOperator类对象
		/// <summary>
		/// Set only by the fmMain constructor and stays null otherwise; btn_ReceiptDetail_Click
		/// calls through it.
		/// </summary>
		private fmMain fatherForm;

		private Janus.Windows.CalendarCombo.CalendarCombo dt_EndFrom;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_EndTo;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox6;
		private Janus.Windows.UI.Tab.UITab uiTab1;
		private Janus.Windows.UI.Tab.UITabPage tp_BasicCardInfor;
		private Janus.Windows.EditControls.UICheckBox uicb_EndDate;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_Member;
		private Janus.Windows.EditControls.UIButton btn_Delete;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox1;
		private Janus.Windows.EditControls.UICheckBox uicb_Receipt;
		private Janus.Windows.EditControls.UICheckBox uicb_ReceiptBill;
		private Janus.Windows.EditControls.UICheckBox uicb_Fill;
		private Janus.Windows.EditControls.UICheckBox uicb_Point;
		private Janus.Windows.EditControls.UICheckBox uicb_Name;
		protected Janus.Windows.EditControls.UIButton btnExit;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox3;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox4;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox5;
		private Janus.Windows.EditControls.UICheckBox uicb_Deduct;
		private System.Windows.Forms.Label label3;
		private Janus.Windows.EditControls.UIButton uibt_Sub;
		private System.Windows.Forms.Label label4;
		private Janus.Windows.EditControls.UIButton btn_Find;
		private Janus.Windows.GridEX.GridEX gridEX1;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_To;
		private Janus.Windows.CalendarCombo.CalendarCombo dt_From;
		private System.Windows.Forms.Label label2;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_CardClass;
		private Janus.Windows.GridEX.EditControls.NumericEditBox tb_Money;
		private Janus.Windows.EditControls.UICheckBox uicb_Date;
		private Janus.Windows.EditControls.UICheckBox uicb_CardClass;
		private Janus.Windows.EditControls.UICheckBox uicb_Money;
		private Vallalia.Common.comCardNumber comCardNumber;
		private Janus.Windows.EditControls.UIGroupBox uiGroupBox7;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_CardUpdate;
		private Janus.Windows.EditControls.UIButton uibt_CardUpdate;
		private System.Windows.Forms.Label label5;
		private Janus.Windows.GridEX.EditControls.MultiColumnCombo mcc_MemberInfor;
		protected Janus.Windows.EditControls.UIButton btn_Write;
		private System.ComponentModel.IContainer components;

		#endregion
		#region 构造函数
		/// <summary>
		/// Leaves the grid empty; nothing is queried until Find is clicked or a card is swiped.
		/// </summary>
		public fmCardFind()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public fmCardFind(fmMain f)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.fatherForm = f;
		}
		/// <summary>
		/// Queries at construction time, before Load sets the date pickers; with a non-empty number
		/// the filters are replaced anyway, and with an empty one all filter boxes start unchecked,
		/// so every card is listed.
		/// </summary>
		public fmCardFind(string mNumber)
		{
			this.InitializeComponent();
			this.strCardNumber = mNumber;
			this.dataRefresh();
		}
		#endregion
		/// <summary>
		/// Clean up any resources being used.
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
		#region 自动生成的代码
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmCardFind));
            Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_CardClass_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_Member_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_CardUpdate_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            Janus.Windows.GridEX.GridEXLayout mcc_MemberInfor_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.label4 = new System.Windows.Forms.Label();
            this.btn_Find = new Janus.Windows.EditControls.UIButton();
            this.gridEX1 = new Janus.Windows.GridEX.GridEX();
            this.mcc_CardClass = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.dt_To = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_From = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.uicb_Date = new Janus.Windows.EditControls.UICheckBox();
            this.label2 = new System.Windows.Forms.Label();
            this.tb_Money = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.uicb_CardClass = new Janus.Windows.EditControls.UICheckBox();
            this.uicb_Money = new Janus.Windows.EditControls.UICheckBox();
            this.dt_EndFrom = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.dt_EndTo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.uicb_EndDate = new Janus.Windows.EditControls.UICheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.uicb_Name = new Janus.Windows.EditControls.UICheckBox();
            this.mcc_Member = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.btn_Delete = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox1 = new Janus.Windows.EditControls.UIGroupBox();
            this.uicb_Fill = new Janus.Windows.EditControls.UICheckBox();
            this.uicb_Point = new Janus.Windows.EditControls.UICheckBox();
            this.uicb_ReceiptBill = new Janus.Windows.EditControls.UICheckBox();
            this.uicb_Receipt = new Janus.Windows.EditControls.UICheckBox();
            this.uicb_Deduct = new Janus.Windows.EditControls.UICheckBox();
            this.uibt_Sub = new Janus.Windows.EditControls.UIButton();
            this.label3 = new System.Windows.Forms.Label();
            this.btnExit = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox3 = new Janus.Windows.EditControls.UIGroupBox();
            this.comCardNumber = new Vallalia.Common.comCardNumber(this.components);
            this.mcc_MemberInfor = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uiGroupBox4 = new Janus.Windows.EditControls.UIGroupBox();
            this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
            this.tp_BasicCardInfor = new Janus.Windows.UI.Tab.UITabPage();
            this.uiGroupBox5 = new Janus.Windows.EditControls.UIGroupBox();
            this.btn_Write = new Janus.Windows.EditControls.UIButton();
            this.uiGroupBox7 = new Janus.Windows.EditControls.UIGroupBox();
            this.mcc_CardUpdate = new Janus.Windows.GridEX.EditControls.MultiColumnCombo();
            this.uibt_CardUpdate = new Janus.Windows.EditControls.UIButton();
            this.label5 = new System.Windows.Forms.Label();
            this.uiGroupBox6 = new Janus.Windows.EditControls.UIGroupBox();
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).BeginInit();
            this.uiGroupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).BeginInit();
            this.uiGroupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).BeginInit();
            this.uiGroupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).BeginInit();
            this.uiTab1.SuspendLayout();
            this.tp_BasicCardInfor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).BeginInit();
            this.uiGroupBox5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox7)).BeginInit();
            this.uiGroupBox7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox6)).BeginInit();
            this.uiGroupBox6.SuspendLayout();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.BackColor = System.Drawing.Color.Transparent;
            this.label4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label4.Location = new System.Drawing.Point(16, 22);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(66, 17);
            this.label4.TabIndex = 414;
            this.label4.Text = "刷卡查询：";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btn_Find
            // 
            this.btn_Find.BackColor = System.Drawing.Color.Transparent;
            this.btn_Find.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Find.Image = ((System.Drawing.Image)(resources.GetObject("btn_Find.Image")));
            this.btn_Find.Location = new System.Drawing.Point(736, 48);
            this.btn_Find.Name = "btn_Find";
            this.btn_Find.ShowFocusRectangle = false;
            this.btn_Find.Size = new System.Drawing.Size(80, 24);
            this.btn_Find.TabIndex = 14;
            this.btn_Find.Text = "查询(&F)";
            this.btn_Find.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Find.Click += new System.EventHandler(this.btn_Find_Click);
            // 
            // gridEX1
            // 
            this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
            gridEX1_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Caption>消费卡</Caption><ChildTables Collection=\"true\"><Table0 ID=\"Table1\">" +
                "<Columns Collection=\"true\"><Column0 ID=\"名称\"><Caption>名称</Caption><DataMember>名称</DataMember><Key>名称</Key>" +
                "<Position>0</Position><Width>259</Width></Column0><Column1 ID=\"折扣率\"><Caption>折扣率</Caption><DataMember>折扣率</DataMember>" +
                "<Key>折扣率</Key><Position>1</Position></Column1><Column2 ID=\"次数\"><Caption>次数</Caption><DataMember>次数</DataMember>" +
                "<Key>次数</Key><Position>2</Position></Column2></Columns><DataMember>CardInforDetail</DataMember><GroupCondition ID=\"\" />" +
                "<Key>Table1</Key><TotalRow>False</TotalRow></Table0></ChildTables><Columns Collection=\"true\"><Column0 ID=\"卡号\">" +
                "<AggregateFunction>Count</AggregateFunction><Caption>卡号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue>" +
                "<EmptyStringValue /><DataMember>卡号</DataMember><Key>卡号</Key><Position>0</Position><Width>96</Width></Column0>" +
                "<Column1 ID=\"顾客编号\"><Caption>编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>1</Position>" +
                "<Width>49</Width></Column1><Column2 ID=\"顾客姓名\"><Caption>姓名</Caption><DataMember>顾客姓名</DataMember><Key>顾客姓名</Key>" +
                "<Position>2</Position><Width>49</Width></Column2><Column3 ID=\"卡级\"><Caption>卡级</Caption><DataMember>卡级</DataMember>" +
                "<Key>卡级</Key><Position>3</Position><Width>134</Width></Column3><Column4 ID=\"金额\"><AggregateFunction>Sum</AggregateFunction>" +
                "<Caption>金额</Caption><DataMember>金额</DataMember><Key>金额</Key><Position>4</Position><Width>50</Width>" +
                "<TotalFormatString>f</TotalFormatString></Column4><Column5 ID=\"积分\"><AggregateFunction>Sum</AggregateFunction>" +
                "<Caption>积分</Caption><DataMember>积分</DataMember><Key>积分</Key><Position>5</Position><Visible>False</Visible>" +
                "<Width>41</Width><TotalFormatString>f</TotalFormatString></Column5><Column6 ID=\"余额\"><AggregateFunction>Sum</AggregateFunction>" +
                "<Caption>余额</Caption><DataMember>余额</DataMember><Key>余额</Key><Position>6</Position><Width>56</Width>" +
                "<TotalFormatString>f</TotalFormatString></Column6><Column7 ID=\"办卡日期\"><Caption>办卡日期</Caption><DataMember>办卡日期</DataMember>" +
                "<DefaultGroupFormatString>d</DefaultGroupFormatString><EditType>CalendarCombo</EditType><FormatString>d</FormatString>" +
                "<Key>办卡日期</Key><Position>7</Position><Width>77</Width></Column7><Column8 ID=\"终止日期\"><Caption>终止日期</Caption>" +
                "<DataMember>终止日期</DataMember><EditType>CalendarCombo</EditType><FormatString>d</FormatString><Key>终止日期</Key>" +
                "<Position>8</Position><Width>74</Width></Column8><Column9 ID=\"经办人\"><Caption>经办人</Caption><DataMember>经办人</DataMember>" +
                "<Key>经办人</Key><Position>9</Position><Width>54</Width></Column9><Column10 ID=\"备注\"><Caption>备注</Caption>" +
                "<DataMember>备注</DataMember><Key>备注</Key><Position>10</Position><Width>155</Width></Column10></Columns>" +
                "<GroupCondition ID=\"\" /><Groups Collection=\"true\"><Group0 ID=\"Group0\"><ColIndex>3</ColIndex><SortOrder>Descending</SortOrder>" +
                "</Group0></Groups><Key>ConsumptionCardInfor</Key><SortKeys Collection=\"true\"><SortKey0 ID=\"SortKey0\"><ColIndex>0</ColIndex>" +
                "</SortKey0></SortKeys></RootTable></GridEXLayoutData>";
            this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
            this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
            this.gridEX1.GroupTotals = Janus.Windows.GridEX.GroupTotals.ExpandedGroups;
            this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.Highlight;
            this.gridEX1.Hierarchical = true;
            this.gridEX1.Location = new System.Drawing.Point(0, 0);
            this.gridEX1.Name = "gridEX1";
            this.gridEX1.Size = new System.Drawing.Size(832, 463);
            this.gridEX1.TabIndex = 15;
            this.gridEX1.TabStop = false;
            this.gridEX1.TotalRow = Janus.Windows.GridEX.InheritableBoolean.True;
            this.gridEX1.TotalRowFormatStyle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.gridEX1.DoubleClick += new System.EventHandler(this.gridEX1_DoubleClick);
            // 
            // mcc_CardClass
            // 
            this.mcc_CardClass.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_CardClass.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_CardClass.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_CardClass_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"类别编号\"><" +
                "Caption>类别编号</Caption><DataMember>类别编号</DataMember><Key>类别编号</Key>" +
                "<Position>0</Position></Column0><Column1 ID=\"类别名称\"><Caption>类别名称</Captio" +
                "n><DataMember>类别名称</DataMember><Key>类别名称</Key><Position>1</Position>" +
                "</Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Cont" +
                "rolStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups" +
                "><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelect" +
                "ion><DisplayMember>类别名称</DisplayMember><ValueMember>类别名称</ValueMember></GridEXL" +
                "ayoutData>";
            this.mcc_CardClass.DesignTimeLayout = mcc_CardClass_DesignTimeLayout;
            this.mcc_CardClass.DisplayMember = "类别名称";
            this.mcc_CardClass.Location = new System.Drawing.Point(384, 16);
            this.mcc_CardClass.Name = "mcc_CardClass";
            this.mcc_CardClass.Size = new System.Drawing.Size(120, 21);
            this.mcc_CardClass.TabIndex = 3;
            this.mcc_CardClass.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_CardClass.ValueMember = "类别名称";
            this.mcc_CardClass.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_CardClass.DropDown += new System.EventHandler(this.mcc_CardClass_DropDown);
            // 
            // dt_To
            // 
            this.dt_To.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // dt_To.DropDownCalendar
            // 
            this.dt_To.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_To.DropDownCalendar.Name = "";
            this.dt_To.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_To.DropDownCalendar.TabIndex = 0;
            this.dt_To.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_To.Location = new System.Drawing.Point(256, 48);
            this.dt_To.Name = "dt_To";
            this.dt_To.Size = new System.Drawing.Size(112, 21);
            this.dt_To.TabIndex = 10;
            this.dt_To.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_To.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_From
            // 
            this.dt_From.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // dt_From.DropDownCalendar
            // 
            this.dt_From.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_From.DropDownCalendar.Name = "";
            this.dt_From.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_From.DropDownCalendar.TabIndex = 0;
            this.dt_From.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_From.Location = new System.Drawing.Point(112, 48);
            this.dt_From.Name = "dt_From";
            this.dt_From.Size = new System.Drawing.Size(112, 21);
            this.dt_From.TabIndex = 9;
            this.dt_From.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_From.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // uicb_Date
            // 
            this.uicb_Date.Location = new System.Drawing.Point(16, 48);
            this.uicb_Date.Name = "uicb_Date";
            this.uicb_Date.Size = new System.Drawing.Size(96, 23);
            this.uicb_Date.TabIndex = 8;
            this.uicb_Date.Text = "办卡日期从：";
            this.uicb_Date.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label2.Location = new System.Drawing.Point(216, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(56, 24);
            this.label2.TabIndex = 423;
            this.label2.Text = "到：";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tb_Money
            // 
            this.tb_Money.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.tb_Money.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.tb_Money.DecimalDigits = 2;
            this.tb_Money.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.General;
            this.tb_Money.Location = new System.Drawing.Point(568, 16);
            this.tb_Money.Name = "tb_Money";
            this.tb_Money.Size = new System.Drawing.Size(56, 21);
            this.tb_Money.TabIndex = 5;
            this.tb_Money.Text = "10";
            this.tb_Money.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.tb_Money.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.tb_Money.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uicb_CardClass
            // 
            this.uicb_CardClass.Location = new System.Drawing.Point(328, 16);
            this.uicb_CardClass.Name = "uicb_CardClass";
            this.uicb_CardClass.Size = new System.Drawing.Size(80, 23);
            this.uicb_CardClass.TabIndex = 2;
            this.uicb_CardClass.Text = "卡级：";
            this.uicb_CardClass.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uicb_Money
            // 
            this.uicb_Money.Location = new System.Drawing.Point(512, 16);
            this.uicb_Money.Name = "uicb_Money";
            this.uicb_Money.Size = new System.Drawing.Size(72, 23);
            this.uicb_Money.TabIndex = 4;
            this.uicb_Money.Text = "余额：";
            this.uicb_Money.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // dt_EndFrom
            // 
            this.dt_EndFrom.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // dt_EndFrom.DropDownCalendar
            // 
            this.dt_EndFrom.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_EndFrom.DropDownCalendar.Name = "";
            this.dt_EndFrom.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_EndFrom.DropDownCalendar.TabIndex = 0;
            this.dt_EndFrom.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_EndFrom.Location = new System.Drawing.Point(472, 48);
            this.dt_EndFrom.Name = "dt_EndFrom";
            this.dt_EndFrom.Size = new System.Drawing.Size(112, 21);
            this.dt_EndFrom.TabIndex = 12;
            this.dt_EndFrom.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_EndFrom.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // dt_EndTo
            // 
            this.dt_EndTo.BindableValue = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            // 
            // dt_EndTo.DropDownCalendar
            // 
            this.dt_EndTo.DropDownCalendar.Location = new System.Drawing.Point(0, 0);
            this.dt_EndTo.DropDownCalendar.Name = "";
            this.dt_EndTo.DropDownCalendar.Size = new System.Drawing.Size(170, 174);
            this.dt_EndTo.DropDownCalendar.TabIndex = 0;
            this.dt_EndTo.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.dt_EndTo.Location = new System.Drawing.Point(616, 48);
            this.dt_EndTo.Name = "dt_EndTo";
            this.dt_EndTo.Size = new System.Drawing.Size(112, 21);
            this.dt_EndTo.TabIndex = 13;
            this.dt_EndTo.Value = new System.DateTime(2005, 6, 23, 0, 0, 0, 0);
            this.dt_EndTo.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            // 
            // uicb_EndDate
            // 
            this.uicb_EndDate.Location = new System.Drawing.Point(376, 48);
            this.uicb_EndDate.Name = "uicb_EndDate";
            this.uicb_EndDate.Size = new System.Drawing.Size(96, 23);
            this.uicb_EndDate.TabIndex = 11;
            this.uicb_EndDate.Text = "终止日期从：";
            this.uicb_EndDate.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // label1
            // 
            this.label1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label1.Location = new System.Drawing.Point(576, 48);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(56, 24);
            this.label1.TabIndex = 435;
            this.label1.Text = "到：";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uicb_Name
            // 
            this.uicb_Name.Location = new System.Drawing.Point(184, 16);
            this.uicb_Name.Name = "uicb_Name";
            this.uicb_Name.Size = new System.Drawing.Size(58, 23);
            this.uicb_Name.TabIndex = 438;
            this.uicb_Name.Text = "姓名：";
            this.uicb_Name.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // mcc_Member
            // 
            this.mcc_Member.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_Member.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_Member_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><" +
                "Caption>顾客编号</Caption><DataMember>顾客编号</DataMember><Key>顾客编号</Key>" +
                "<Position>0</Position></Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption>" +
                "<DataMember>顾客姓名</DataMember><Key>顾客姓名</Key><Position>1</Position>" +
                "</Column1></Columns><GroupCondition ID=\"\" /></RootTable><WatermarkImage /><Cont" +
                "rolStyle /><AllowEdit>False</AllowEdit><ExpandableGroups>False</ExpandableGroups" +
                "><GroupByBoxVisible>False</GroupByBoxVisible><HideSelection>Highlight</HideSelect" +
                "ion><DisplayMember>顾客姓名</DisplayMember><ValueMember>顾客编号</ValueMember></GridEXL" +
                "ayoutData>";
            this.mcc_Member.DesignTimeLayout = mcc_Member_DesignTimeLayout;
            this.mcc_Member.DisplayMember = "顾客姓名";
            this.mcc_Member.Location = new System.Drawing.Point(80, 16);
            this.mcc_Member.Name = "mcc_Member";
            this.mcc_Member.Size = new System.Drawing.Size(128, 21);
            this.mcc_Member.TabIndex = 16;
            this.mcc_Member.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_Member.ValueMember = "顾客编号";
            this.mcc_Member.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_Member.TextChanged += new System.EventHandler(this.mcc_Member_TextChanged);
            // 
            // btn_Delete
            // 
            this.btn_Delete.BackColor = System.Drawing.Color.Transparent;
            this.btn_Delete.Font = new System.Drawing.Font("宋体", 9F);
            this.btn_Delete.Image = ((System.Drawing.Image)(resources.GetObject("btn_Delete.Image")));
            this.btn_Delete.Location = new System.Drawing.Point(184, 40);
            this.btn_Delete.Name = "btn_Delete";
            this.btn_Delete.ShowFocusRectangle = false;
            this.btn_Delete.Size = new System.Drawing.Size(80, 24);
            this.btn_Delete.TabIndex = 24;
            this.btn_Delete.Text = "删 除(&D)";
            this.btn_Delete.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Delete.Click += new System.EventHandler(this.btn_Delete_Click);
            // 
            // uiGroupBox1
            // 
            this.uiGroupBox1.Controls.Add(this.uicb_Fill);
            this.uiGroupBox1.Controls.Add(this.uicb_Point);
            this.uiGroupBox1.Controls.Add(this.uicb_ReceiptBill);
            this.uiGroupBox1.Controls.Add(this.uicb_Receipt);
            this.uiGroupBox1.Controls.Add(this.btn_Delete);
            this.uiGroupBox1.Controls.Add(this.uicb_Deduct);
            this.uiGroupBox1.Location = new System.Drawing.Point(464, 2);
            this.uiGroupBox1.Name = "uiGroupBox1";
            this.uiGroupBox1.Size = new System.Drawing.Size(280, 72);
            this.uiGroupBox1.TabIndex = 18;
            this.uiGroupBox1.Text = "相关联的删除";
            // 
            // uicb_Fill
            // 
            this.uicb_Fill.Checked = true;
            this.uicb_Fill.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uicb_Fill.Location = new System.Drawing.Point(184, 16);
            this.uicb_Fill.Name = "uicb_Fill";
            this.uicb_Fill.Size = new System.Drawing.Size(88, 23);
            this.uicb_Fill.TabIndex = 21;
            this.uicb_Fill.Text = "卡充值单";
            this.uicb_Fill.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uicb_Point
            // 
            this.uicb_Point.Checked = true;
            this.uicb_Point.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uicb_Point.Location = new System.Drawing.Point(16, 40);
            this.uicb_Point.Name = "uicb_Point";
            this.uicb_Point.Size = new System.Drawing.Size(88, 23);
            this.uicb_Point.TabIndex = 22;
            this.uicb_Point.Text = "积分消费单";
            this.uicb_Point.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uicb_ReceiptBill
            // 
            this.uicb_ReceiptBill.Checked = true;
            this.uicb_ReceiptBill.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uicb_ReceiptBill.Location = new System.Drawing.Point(104, 16);
            this.uicb_ReceiptBill.Name = "uicb_ReceiptBill";
            this.uicb_ReceiptBill.Size = new System.Drawing.Size(88, 23);
            this.uicb_ReceiptBill.TabIndex = 20;
            this.uicb_ReceiptBill.Text = "卡消费单";
            this.uicb_ReceiptBill.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uicb_Receipt
            // 
            this.uicb_Receipt.Checked = true;
            this.uicb_Receipt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uicb_Receipt.Location = new System.Drawing.Point(16, 16);
            this.uicb_Receipt.Name = "uicb_Receipt";
            this.uicb_Receipt.Size = new System.Drawing.Size(88, 23);
            this.uicb_Receipt.TabIndex = 19;
            this.uicb_Receipt.Text = "发卡收银单";
            this.uicb_Receipt.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uicb_Deduct
            // 
            this.uicb_Deduct.Checked = true;
            this.uicb_Deduct.CheckState = System.Windows.Forms.CheckState.Checked;
            this.uicb_Deduct.Location = new System.Drawing.Point(104, 40);
            this.uicb_Deduct.Name = "uicb_Deduct";
            this.uicb_Deduct.Size = new System.Drawing.Size(88, 23);
            this.uicb_Deduct.TabIndex = 23;
            this.uicb_Deduct.Text = "卡提成单";
            this.uicb_Deduct.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            // 
            // uibt_Sub
            // 
            this.uibt_Sub.BackColor = System.Drawing.Color.Transparent;
            this.uibt_Sub.Font = new System.Drawing.Font("宋体", 9F);
            this.uibt_Sub.Image = ((System.Drawing.Image)(resources.GetObject("uibt_Sub.Image")));
            this.uibt_Sub.Location = new System.Drawing.Point(120, 40);
            this.uibt_Sub.Name = "uibt_Sub";
            this.uibt_Sub.ShowFocusRectangle = false;
            this.uibt_Sub.Size = new System.Drawing.Size(84, 24);
            this.uibt_Sub.TabIndex = 17;
            this.uibt_Sub.Text = "过 户(&S)";
            this.uibt_Sub.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uibt_Sub.Click += new System.EventHandler(this.uibt_Sub_Click);
            // 
            // label3
            // 
            this.label3.BackColor = System.Drawing.Color.Transparent;
            this.label3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label3.Location = new System.Drawing.Point(8, 16);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(80, 24);
            this.label3.TabIndex = 411;
            this.label3.Text = "顾客编号：";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Image = ((System.Drawing.Image)(resources.GetObject("btnExit.Image")));
            this.btnExit.ImageSize = new System.Drawing.Size(20, 20);
            this.btnExit.Location = new System.Drawing.Point(752, 48);
            this.btnExit.Name = "btnExit";
            this.btnExit.ShowFocusRectangle = false;
            this.btnExit.Size = new System.Drawing.Size(88, 26);
            this.btnExit.TabIndex = 171;
            this.btnExit.Text = "退 出";
            this.btnExit.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btnExit.Click += new System.EventHandler(this.btn_Close_Click);
            // 
            // uiGroupBox3
            // 
            this.uiGroupBox3.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox3.Controls.Add(this.comCardNumber);
            this.uiGroupBox3.Controls.Add(this.mcc_MemberInfor);
            this.uiGroupBox3.Controls.Add(this.dt_EndTo);
            this.uiGroupBox3.Controls.Add(this.mcc_CardClass);
            this.uiGroupBox3.Controls.Add(this.dt_To);
            this.uiGroupBox3.Controls.Add(this.dt_From);
            this.uiGroupBox3.Controls.Add(this.tb_Money);
            this.uiGroupBox3.Controls.Add(this.btn_Find);
            this.uiGroupBox3.Controls.Add(this.dt_EndFrom);
            this.uiGroupBox3.Controls.Add(this.uicb_EndDate);
            this.uiGroupBox3.Controls.Add(this.uicb_Name);
            this.uiGroupBox3.Controls.Add(this.label4);
            this.uiGroupBox3.Controls.Add(this.label1);
            this.uiGroupBox3.Controls.Add(this.uicb_Date);
            this.uiGroupBox3.Controls.Add(this.label2);
            this.uiGroupBox3.Controls.Add(this.uicb_CardClass);
            this.uiGroupBox3.Controls.Add(this.uicb_Money);
            this.uiGroupBox3.Dock = System.Windows.Forms.DockStyle.Top;
            this.uiGroupBox3.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox3.Location = new System.Drawing.Point(0, 0);
            this.uiGroupBox3.Name = "uiGroupBox3";
            this.uiGroupBox3.Size = new System.Drawing.Size(856, 80);
            this.uiGroupBox3.TabIndex = 413;
            this.uiGroupBox3.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // comCardNumber
            // 
            this.comCardNumber.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.comCardNumber.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.comCardNumber.CardFlag = 0;
            this.comCardNumber.CardNumber = "";
            this.comCardNumber.CardNumberLength = 0;
            this.comCardNumber.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.comCardNumber.Location = new System.Drawing.Point(80, 16);
            this.comCardNumber.Name = "comCardNumber";
            this.comCardNumber.Size = new System.Drawing.Size(96, 21);
            this.comCardNumber.TabIndex = 439;
            this.comCardNumber.Text = "comCardNumber1";
            this.comCardNumber.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.comCardNumber.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.comCardNumber.Leave += new System.EventHandler(this.comCardNumber_Leave);
            // 
            // mcc_MemberInfor
            // 
            this.mcc_MemberInfor.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_MemberInfor.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            mcc_MemberInfor_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"顾客编号\"><" +
                "Caption>顾客编号</Caption><TypeNameEmptyStringValue>System.String</TypeNameEmptyStringValue>" +
                "<EmptyStringValue /><DataMember>顾客编号</DataMember><Key>顾客编号</Key><Position>0</Position>" +
                "</Column0><Column1 ID=\"顾客姓名\"><Caption>顾客姓名</Caption><DataMember>顾客姓名</DataMember>" +
                "<Key>顾客姓名</Key><Position>1</Position></Column1></Columns><GroupCondition ID=\"\" />" +
                "<PreviewRow>True</PreviewRow></RootTable><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit>" +
                "<ExpandableGroups>False</ExpandableGroups><GroupByBoxVisible>False</GroupByBoxVisible>" +
                "<HideSelection>Highlight</HideSelection><DisplayMember>顾客姓名</DisplayMember>" +
                "<ValueMember>顾客姓名</ValueMember></GridEXLayoutData>";
            this.mcc_MemberInfor.DesignTimeLayout = mcc_MemberInfor_DesignTimeLayout;
            this.mcc_MemberInfor.DisplayMember = "顾客姓名";
            this.mcc_MemberInfor.Location = new System.Drawing.Point(240, 16);
            this.mcc_MemberInfor.Name = "mcc_MemberInfor";
            this.mcc_MemberInfor.Size = new System.Drawing.Size(80, 21);
            this.mcc_MemberInfor.TabIndex = 443;
            this.mcc_MemberInfor.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_MemberInfor.ValueMember = "顾客姓名";
            this.mcc_MemberInfor.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            this.mcc_MemberInfor.MouseDown += new System.Windows.Forms.MouseEventHandler(this.mcc_MemberInfor_MouseDown);
            // 
            // uiGroupBox4
            // 
            this.uiGroupBox4.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox4.Controls.Add(this.uiTab1);
            this.uiGroupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiGroupBox4.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox4.Location = new System.Drawing.Point(0, 80);
            this.uiGroupBox4.Name = "uiGroupBox4";
            this.uiGroupBox4.Size = new System.Drawing.Size(856, 465);
            this.uiGroupBox4.TabIndex = 414;
            this.uiGroupBox4.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // uiTab1
            // 
            this.uiTab1.BackColor = System.Drawing.Color.LightGray;
            this.uiTab1.Controls.Add(this.tp_BasicCardInfor);
            this.uiTab1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uiTab1.Location = new System.Drawing.Point(0, 0);
            this.uiTab1.Name = "uiTab1";
            this.uiTab1.PanelFormatStyle.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiTab1.SelectedIndex = 0;
            this.uiTab1.Size = new System.Drawing.Size(856, 465);
            this.uiTab1.TabIndex = 16;
            this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
            this.tp_BasicCardInfor});
            this.uiTab1.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Top;
            this.uiTab1.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Office2003;
            // 
            // tp_BasicCardInfor
            // 
            this.tp_BasicCardInfor.Controls.Add(this.gridEX1);
            this.tp_BasicCardInfor.Location = new System.Drawing.Point(23, 1);
            this.tp_BasicCardInfor.Name = "tp_BasicCardInfor";
            this.tp_BasicCardInfor.Size = new System.Drawing.Size(832, 463);
            this.tp_BasicCardInfor.TabIndex = 0;
            this.tp_BasicCardInfor.Text = "卡基本信息";
            // 
            // uiGroupBox5
            // 
            this.uiGroupBox5.BackColor = System.Drawing.Color.WhiteSmoke;
            this.uiGroupBox5.Controls.Add(this.btn_Write);
            this.uiGroupBox5.Controls.Add(this.uiGroupBox7);
            this.uiGroupBox5.Controls.Add(this.uiGroupBox6);
            this.uiGroupBox5.Controls.Add(this.uiGroupBox1);
            this.uiGroupBox5.Controls.Add(this.btnExit);
            this.uiGroupBox5.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.uiGroupBox5.FrameStyle = Janus.Windows.EditControls.FrameStyle.None;
            this.uiGroupBox5.Location = new System.Drawing.Point(0, 545);
            this.uiGroupBox5.Name = "uiGroupBox5";
            this.uiGroupBox5.Size = new System.Drawing.Size(856, 80);
            this.uiGroupBox5.TabIndex = 415;
            this.uiGroupBox5.VisualStyle = Janus.Windows.UI.Dock.PanelVisualStyle.Office2003;
            // 
            // btn_Write
            // 
            this.btn_Write.ImageSize = new System.Drawing.Size(20, 20);
            this.btn_Write.Location = new System.Drawing.Point(752, 16);
            this.btn_Write.Name = "btn_Write";
            this.btn_Write.ShowFocusRectangle = false;
            this.btn_Write.Size = new System.Drawing.Size(88, 26);
            this.btn_Write.TabIndex = 415;
            this.btn_Write.Text = "重新写卡";
            this.btn_Write.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.btn_Write.Click += new System.EventHandler(this.btn_Write_Click);
            // 
            // uiGroupBox7
            // 
            this.uiGroupBox7.Controls.Add(this.mcc_CardUpdate);
            this.uiGroupBox7.Controls.Add(this.uibt_CardUpdate);
            this.uiGroupBox7.Controls.Add(this.label5);
            this.uiGroupBox7.Location = new System.Drawing.Point(24, 2);
            this.uiGroupBox7.Name = "uiGroupBox7";
            this.uiGroupBox7.Size = new System.Drawing.Size(200, 72);
            this.uiGroupBox7.TabIndex = 414;
            this.uiGroupBox7.Text = "升级";
            // 
            // mcc_CardUpdate
            // 
            this.mcc_CardUpdate.AutoScrollMargin = new System.Drawing.Size(0, 0);
            this.mcc_CardUpdate.AutoScrollMinSize = new System.Drawing.Size(0, 0);
            this.mcc_CardUpdate.ComboStyle = Janus.Windows.GridEX.ComboStyle.DropDownList;
            mcc_CardUpdate_DesignTimeLayout.LayoutString = "<GridEXLayoutData><RootTable><Columns Collection=\"true\"><Column0 ID=\"类别编号\"><" +
                "Caption>类别编号</Caption><DataMember>类别编号</DataMember><Key>类别编号</Key>" +
                "<Position>0</Position><Width>80</Width></Column0><Column1 ID=\"类别名称\"><Captio" +
                "n>类别名称</Caption><DataMember>类别名称</DataMember><Key>类别名称</Key><Position>" +
                "1</Position><Width>150</Width></Column1></Columns><GroupCondition ID=\"\" /></Root" +
                "Table><WatermarkImage /><ControlStyle /><AllowEdit>False</AllowEdit><ColumnHeader" +
                "s>False</ColumnHeaders><ExpandableGroups>False</ExpandableGroups><GroupByBoxVisi" +
                "ble>False</GroupByBoxVisible><HideSelection>Highlight</HideSelection><DisplayMem" +
                "ber>类别名称</DisplayMember><ValueMember>类别名称</ValueMember></GridEXLayoutData>";
            this.mcc_CardUpdate.DesignTimeLayout = mcc_CardUpdate_DesignTimeLayout;
            this.mcc_CardUpdate.DisplayMember = "类别名称";
            this.mcc_CardUpdate.Location = new System.Drawing.Point(56, 16);
            this.mcc_CardUpdate.Name = "mcc_CardUpdate";
            this.mcc_CardUpdate.Size = new System.Drawing.Size(136, 21);
            this.mcc_CardUpdate.TabIndex = 412;
            this.mcc_CardUpdate.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.mcc_CardUpdate.ValueMember = "类别名称";
            this.mcc_CardUpdate.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
            // 
            // uibt_CardUpdate
            // 
            this.uibt_CardUpdate.BackColor = System.Drawing.Color.Transparent;
            this.uibt_CardUpdate.Font = new System.Drawing.Font("宋体", 9F);
            this.uibt_CardUpdate.Image = ((System.Drawing.Image)(resources.GetObject("uibt_CardUpdate.Image")));
            this.uibt_CardUpdate.Location = new System.Drawing.Point(104, 40);
            this.uibt_CardUpdate.Name = "uibt_CardUpdate";
            this.uibt_CardUpdate.ShowFocusRectangle = false;
            this.uibt_CardUpdate.Size = new System.Drawing.Size(84, 24);
            this.uibt_CardUpdate.TabIndex = 17;
            this.uibt_CardUpdate.Text = "升 级(U)";
            this.uibt_CardUpdate.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
            this.uibt_CardUpdate.Click += new System.EventHandler(this.uibt_CardUpdate_Click);
            // 
            // label5
            // 
            this.label5.BackColor = System.Drawing.Color.Transparent;
            this.label5.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label5.Location = new System.Drawing.Point(8, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(56, 24);
            this.label5.TabIndex = 411;
            this.label5.Text = "卡级：";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // uiGroupBox6
            // 
            this.uiGroupBox6.Controls.Add(this.mcc_Member);
            this.uiGroupBox6.Controls.Add(this.uibt_Sub);
            this.uiGroupBox6.Controls.Add(this.label3);
            this.uiGroupBox6.Location = new System.Drawing.Point(232, 2);
            this.uiGroupBox6.Name = "uiGroupBox6";
            this.uiGroupBox6.Size = new System.Drawing.Size(224, 72);
            this.uiGroupBox6.TabIndex = 412;
            this.uiGroupBox6.Text = "过户";
            // 
            // fmCardFind
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
            this.ClientSize = new System.Drawing.Size(856, 625);
            this.Controls.Add(this.uiGroupBox4);
            this.Controls.Add(this.uiGroupBox5);
            this.Controls.Add(this.uiGroupBox3);
            this.Name = "fmCardFind";
            this.Text = "fmCardFind";
            this.Load += new System.EventHandler(this.fmCardFind_Load);
            ((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox1)).EndInit();
            this.uiGroupBox1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox3)).EndInit();
            this.uiGroupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox4)).EndInit();
            this.uiGroupBox4.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
            this.uiTab1.ResumeLayout(false);
            this.tp_BasicCardInfor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox5)).EndInit();
            this.uiGroupBox5.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox7)).EndInit();
            this.uiGroupBox7.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uiGroupBox6)).EndInit();
            this.uiGroupBox6.ResumeLayout(false);
            this.ResumeLayout(false);

        }
		#endregion
		#region 窗体上控件事件

        /// <summary>
        /// 关闭会员卡查询窗体
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void btn_Close_Click(object sender, System.EventArgs e)
        {
            // Logs leaving the window under the same title that Load logged on entry.
            ml.userOut(csBasicConfig.fmCardFind_Text);
            this.Close();
        }
        /// <summary>
        /// 删除会员卡，包括会员卡基本界面和会员卡详细信息，防止删除错误写入系统日志
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void btn_Delete_Click(object sender, System.EventArgs e)
        {
            // Character 33 of the permission string must be "1", otherwise the click is silently
            // ignored; the string must be at least 34 characters long for Substring to succeed.
            if (csBasicConfig.strUserPower.Substring(33, 1) == "1")
            {
                if (iCount > 0)
                {
                    string strUpdateSQL;
                    MyMessageBox ms = new MyMessageBox("删除消费卡", "是否删除该卡，同时删除该卡所有消费记录，是选确定，否选取消？", 1);
                    ms.ShowDialog();
                    if (ms.result == 1)
                    {
                        // The card number is taken before any delete, while the selected row still
                        // sits unchanged in tmpDataSet.
                        string strID = tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["卡号"].ToString();
                        #region //找到相关联的编号
                        // Finds the card's issuing bill (type 发卡) because the receipt and
                        // commission deletes below key on its 编号; this must run before ReceiptBill
                        // rows are removed by card number, or the lookup would find nothing.
                        string strSQLReceiptID = " Select 编号 FROM ReceiptBill WHERE 类型 = '";
                        strSQLReceiptID += "发卡" + "' And 卡号 ='";
                        strSQLReceiptID += quoteSql(strID) + "'";
                        System.Data.DataTable strReceiptIDTable = dBo.ExecSQLQuery(strSQLReceiptID);

                        // Stays empty when the card has no issuing bill; only the first matching
                        // row's number is used if there are several.
                        string strReceiptID = "";
                        if (strReceiptIDTable.Rows.Count > 0)
                            strReceiptID = strReceiptIDTable.Rows[0]["编号"].ToString();
                        #endregion

                        #region //删除卡信息
                        {
                            // The card row and its CardTimes detail rows are always removed; the
                            // checkboxes below only add related tables, and all of them start
                            // checked.
                            strUpdateSQL = " DELETE  FROM ConsumptionCardInfor WHERE 卡号 = '";//删除卡信息
                            strUpdateSQL = strUpdateSQL + quoteSql(strID) + "'";
                            dBo.ExecSQLNonQuery(strUpdateSQL);

                            strUpdateSQL = " DELETE FROM CardTimes WHERE 卡号 = '";
                            strUpdateSQL = strUpdateSQL + quoteSql(strID) + "'";
                            dBo.ExecSQLNonQuery(strUpdateSQL);
                        }
                        #endregion

                        #region //删除单据信息
                        if (uicb_Receipt.Checked)
                        {
                            strUpdateSQL = " DELETE FROM ReceiptBill WHERE 编号 = '";
                            strUpdateSQL = strUpdateSQL + quoteSql(strReceiptID) + "'";
                            dBo.ExecSQLNonQuery(strUpdateSQL);
                        }

                        // Removes every ReceiptBill row carrying this card number, which can
                        // include the issuing bill already removed by number above.
                        if (uicb_ReceiptBill.Checked)
                        {
                            strUpdateSQL = " DELETE FROM ReceiptBill WHERE 卡号 = '";
                            strUpdateSQL = strUpdateSQL + quoteSql(strID) + "'";
                            dBo.ExecSQLNonQuery(strUpdateSQL);
                        }

                        if (uicb_Deduct.Checked)
                        {
                            strUpdateSQL = " DELETE FROM EmployeeDeduct WHERE 编号 = '";
                            strUpdateSQL = strUpdateSQL + quoteSql(strReceiptID) + "'";
                            dBo.ExecSQLNonQuery(strUpdateSQL);
                        }
                        #endregion

                        #region//删除折扣卡出入账消费单
                        if (uicb_Fill.Checked)
                        {
                            strUpdateSQL = " DELETE FROM ConsumptionCardFill WHERE 卡号 = '";
                            strUpdateSQL = strUpdateSQL + quoteSql(strID) + "'";
                            dBo.ExecSQLNonQuery(strUpdateSQL);
                        }
                        #endregion

                        #region//删除积分消费单
                        if (uicb_Point.Checked)
                        {
                            strUpdateSQL = " DELETE FROM CardPointConsumption WHERE 卡号 = '";
                            strUpdateSQL = strUpdateSQL + quoteSql(strID) + "'";
                            dBo.ExecSQLNonQuery(strUpdateSQL);
                        }
                        #endregion
                        
                        // The log text reads the deleted card from tmpDataSet, which still holds
                        // it because the refresh only happens at the end.
                        string temp = "会员卡删除：";
                        temp = temp + "会员卡号[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["卡号"].ToString() + "]，";
                        temp = temp + "余额[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["余额"].ToString() + "]，";
                        temp = temp + "卡级[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["卡级"].ToString() + "]，";
                        temp = temp + "积分[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["积分"].ToString() + "]，";
                        temp = temp + "顾客编号[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["顾客编号"].ToString() + "]，";
                        temp = temp + "顾客姓名[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["顾客姓名"].ToString() + "]，";
                        temp = temp + "办卡日期[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["办卡日期"].ToString() + "]";
                        ml.userOperate(temp);

                        MyMessageBox aMyMessageBox = new MyMessageBox("该会员卡已删除！");
                        aMyMessageBox.ShowDialog();
                        // Rebuilds the grid so the deleted card disappears and iCount and myBind
                        // are reset.
                        this.dataRefresh();
                    }
                }
            }
		}
		#endregion
		#region 窗体事件
        /// <summary>
        /// 打开当前会员卡所属顾客的账户查询
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void btn_ReceiptDetail_Click(object sender, System.EventArgs e)
        {
            // Hands the selected card's customer number to the main form's account lookup.
            fatherForm.openMemberAccountFind(tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["顾客编号"].ToString());
  
        }
        #endregion
		#region dataRefresh：刷新窗体
		/// <summary>
        /// 查询会员卡信息，返回会员卡信息和会员卡详细信息两部分
		/// </summary>
		private void dataRefresh()
		{
			// Reset first so the guard count stays 0 if building the data below throws.
			iCount = 0;
            string strSQL = null;
            // Start bounds get 00:00:00 and end bounds 23:59:59, so a range from day A to day B
            // includes every time on day B.
            string strFromDateTime = "00:00:00";
            string strEndFD = "00:00:00";
            tmpDataSet = new DataSet();

            System.Data.DataTable tmpTable;//返回会员卡信息
            int i, j;

            #region //时间变量
            string strToDateTime;
            string strEndTD;
            strFromDateTime = dt_From.Value.ToString("yyyy-MM-dd") + " " + strFromDateTime;

            strEndFD = dt_EndFrom.Value.ToString("yyyy-MM-dd") + " " + strEndFD;

            strToDateTime = "23:59:59";
            strEndTD = "23:59:59";
            strToDateTime = dt_To.Value.ToString("yyyy-MM-dd") + " " + strToDateTime;

            strEndTD = dt_EndTo.Value.ToString("yyyy-MM-dd") + " " + strEndTD;
            #endregion

            // WHERE 1 = 1 lets each optional filter be appended uniformly as " AND ...", whichever
            // combination is checked.
            strSQL = "SELECT * FROM ConsumptionCardInfor WHERE 1 = 1";
            if (uicb_Name.Checked)
                strSQL = strSQL + " AND 顾客姓名='" + quoteSql(mcc_MemberInfor.Text) + "'";
            if (uicb_CardClass.Checked)
                strSQL = strSQL + " AND 卡级 ='" + quoteSql(mcc_CardClass.Text) + "'";
            // The amount text is appended unquoted as a number, and the test is strictly greater
            // than, so with the default 10 a balance of exactly 10 is excluded.
            if (uicb_Money.Checked)
                strSQL = strSQL + " AND 余额 >" + tb_Money.Text;
            if (uicb_Date.Checked)
            {
                // Dates are written as #yyyy-MM-dd hh:mm:ss# literals, the date form used by
                // Access/Jet SQL.
                strSQL = strSQL + " AND 办卡日期 >= #";
                strSQL = strSQL + strFromDateTime + "# AND 办卡日期 <= #";
                strSQL = strSQL + strToDateTime + "#";
            }
            if (uicb_EndDate.Checked)
            {
                strSQL = strSQL + " AND 终止日期 >= #";
                strSQL = strSQL + strEndFD + "# AND 终止日期 <= #";
                strSQL = strSQL + strEndTD + "#";
            }
            // A known card number discards all the filters built above.
            if (this.strCardNumber != "")
                strSQL = "SELECT * FROM ConsumptionCardInfor WHERE 卡号 = '" + quoteSql(this.strCardNumber) + "'";

            tmpTable = dBo.ExecSQLQuery(strSQL);

            // Card numbers are uppercased in both tables so that parent and child keys appear in
            // the same form; AcceptChanges then keeps these edits from staying as pending row
            // changes.
            for (i = 0; i < tmpTable.Rows.Count; i++)
                tmpTable.Rows[i]["卡号"] = tmpTable.Rows[i]["卡号"].ToString().ToUpper();

            tmpTable.AcceptChanges();

            tmpTable.TableName = "ConsumptionCardInfor";
            tmpDataSet.Tables.Add(tmpTable);

            //返回会员卡详细信息
            strSQL = @" SELECT CardTimes.* FROM CardTimes INNER JOIN ConsumptionCardInfor ON " +
                     @"ConsumptionCardInfor.卡号 = CardTimes.卡号 WHERE 1 = 1";
            if (uicb_Name.Checked)
                strSQL = strSQL + " AND ConsumptionCardInfor.顾客姓名='" + quoteSql(mcc_MemberInfor.Text) + "'";
            if (uicb_CardClass.Checked)
                strSQL = strSQL + " AND ConsumptionCardInfor.卡级 ='" + quoteSql(mcc_CardClass.Text) + "'";
            if (uicb_Money.Checked)
                strSQL = strSQL + " AND ConsumptionCardInfor.余额 >" + tb_Money.Text;
            if (uicb_Date.Checked)
            {
                strSQL = strSQL + " AND ConsumptionCardInfor.办卡日期 >= #";
                strSQL = strSQL + strFromDateTime + "# AND ConsumptionCardInfor.办卡日期 <= #";
                strSQL = strSQL + strToDateTime + "#";
            }
            if (uicb_EndDate.Checked)
            {
                strSQL = strSQL + " AND ConsumptionCardInfor.终止日期 >= #";
                strSQL = strSQL + strEndFD + "# AND ConsumptionCardInfor.终止日期 <= #";
                strSQL = strSQL + strEndTD + "#";
            }
            // With a known card number, the details are read straight from CardTimes, matching the
            // single-card query above.
            if (this.strCardNumber != "")
                strSQL = "SELECT * FROM CardTimes WHERE 卡号 = '" + quoteSql(this.strCardNumber) + "'";

            tmpTable = dBo.ExecSQLQuery(strSQL);

            for (j = 0; j < tmpTable.Rows.Count; j++)
                tmpTable.Rows[j]["卡号"] = tmpTable.Rows[j]["卡号"].ToString().ToUpper();

            tmpTable.AcceptChanges();

            tmpTable.TableName = "CardTimes";
            tmpDataSet.Tables.Add(tmpTable);


            DataColumn parentColumn = tmpDataSet.Tables["ConsumptionCardInfor"].Columns["卡号"];
            DataColumn childColumn = tmpDataSet.Tables["CardTimes"].Columns["卡号"];
            // Creating the relation also adds constraints: card numbers in the parent table must
            // be unique, and every CardTimes row must have a matching parent, otherwise
            // Relations.Add throws.
            DataRelation childRelation = new DataRelation("CardInforDetail", parentColumn, childColumn);
            tmpDataSet.Relations.Add(childRelation);

            // The grid's layout shows CardInforDetail rows under each card, grouped by class and
            // summing amount and balance.
            this.gridEX1.SetDataBinding(this.tmpDataSet, "ConsumptionCardInfor");
            this.myBind = this.BindingContext[tmpDataSet, "ConsumptionCardInfor"];//初始化BindingManager
            this.myBind.Position = 0;
            // Set last, after binding succeeds, so the action guards only open once the data is in
            // place.
            this.iCount = tmpDataSet.Tables["ConsumptionCardInfor"].Rows.Count;
        }

        /// <summary>
        /// 转义SQL字符串中的单引号
        /// </summary>
        /// <param name="value">原始值</param>
        private static string quoteSql(string value)
        {
            // A null value becomes an empty string; otherwise each single quote is doubled, so
            // O'Neil becomes O''Neil inside a '...' literal. Only quoted string values pass
            // through here, while numeric text is appended as is.
            if (value == null)
                return "";
            return value.Replace("'", "''");
        }
		#endregion
		#region 功能按钮事件
        /// <summary>
        /// 查询会员卡信息
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btn_Find_Click(object sender, System.EventArgs e)
		{
			this.dataRefresh();
		}
		#endregion
		#region 卡级下拉
		/// <summary>
		/// Reloads the card class list from the database each time the drop-down opens, so new
		/// classes show without reopening the form.
		/// </summary>
		private void mcc_CardClass_DropDown(object sender, System.EventArgs e)
		{
			//装入卡级所有信息
			string sqlConsumptionCardClass = "SELECT * FROM ConsumptionCardClass";
			System.Data.DataTable auxDataTable = dBo.ExecSQLQuery(sqlConsumptionCardClass);
			mcc_CardClass.DataSource = auxDataTable;

		}
		#endregion

		private void fmCardFind_Load(object sender, System.EventArgs e)
		{
			// Both customer combos share the same member table from csBasicConfig.
			mcc_MemberInfor.DataSource = csBasicConfig.dtMemberInfor;
			this.Text = csBasicConfig.fmCardFind_Text;
			ml.userEnter(csBasicConfig.fmCardFind_Text);
			// Default ranges run from one year ago to today for the issue date and from today to
			// one year ahead for the end date; they only apply once their checkboxes are ticked.
			dt_From.Value = System.DateTime.Now.AddYears(-1);
			dt_To.Value = System.DateTime.Now.AddYears(0);
			dt_EndFrom.Value = System.DateTime.Now.AddYears(0);
			dt_EndTo.Value = System.DateTime.Now.AddYears(1);
            mcc_Member.DataSource = csBasicConfig.dtMemberInfor;

            #region 卡的类别  用于升级
            mcc_CardUpdate.DataSource = csBasicConfig.dtCardClass;
            #endregion

            // The card entry box takes its format from the same logger settings the readers use.
            comCardNumber.CardFlag = ml.iCardFlag;
            comCardNumber.CardNumberLength = ml.iCardNumberLenth;
		}
        /// <summary>
        /// 过户
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void uibt_Sub_Click(object sender, System.EventArgs e)
        {
            // Transfer requires character 31 of the permission string to be "1".
            if (csBasicConfig.strUserPower.Substring(31, 1) == "1")
            {
                if (iCount > 0)
                {
                    // Both a typed name and a selected value are needed; Value comes from the
                    // customer number column and Text from the name column.
                    if (mcc_Member.Text != "" && mcc_Member.Value != null)
                    {
                        MyMessageBox ms = new MyMessageBox("卡过户", "是否过户给【" + mcc_Member.Value.ToString() + "】，是选确定，否选取消？", 1);
                        ms.ShowDialog();
                        if (ms.result == 1)
                        {
                            // Changes only the owner fields of the card row; balance, class and
                            // detail rows stay attached to the card number.
                            string strUpdateSQL = " UPDATE ConsumptionCardInfor SET 顾客编号 = '";
                            strUpdateSQL = strUpdateSQL + quoteSql(mcc_Member.Value.ToString()) + "', 顾客姓名 = '";
                            strUpdateSQL = strUpdateSQL + quoteSql(mcc_Member.Text) + "' WHERE 卡号 = '";
                            strUpdateSQL = strUpdateSQL + quoteSql(tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["卡号"].ToString()) + "'";
                            dBo.ExecSQLNonQuery(strUpdateSQL);

                            string temp = "会员卡过户：";
                            // The old owner shown in the log still comes from tmpDataSet, because
                            // the refresh that would show the new owner runs only afterwards.
                            temp = temp + "会员卡号[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["卡号"].ToString() + "]，";
                            temp = temp + "卡级[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["卡级"].ToString() + "]，";
                            temp = temp + "余额[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["余额"].ToString() + "]，";
                            temp = temp + "原顾客编号[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["顾客编号"].ToString() + "]，";
                            temp = temp + "原顾客姓名[" + tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["顾客姓名"].ToString() + "]，";
                            temp = temp + "新顾客编号[" + mcc_Member.Value.ToString() + "],";
                            temp = temp + "新顾客姓名[" + mcc_Member.Text + "],";
                            ml.userOperate(temp);

                            MyMessageBox aMyMessageBox = new MyMessageBox("已经过户给：" + mcc_Member.Value.ToString());
                            aMyMessageBox.ShowDialog();

                            this.dataRefresh();
                        }
                    }
                    else
                    {
                        MyMessageBox aMyMessageBox2 = new MyMessageBox("请选择过户对象！");
                        aMyMessageBox2.ShowDialog();
                    }
                }
            }
        }

        private void mcc_Member_TextChanged(object sender, System.EventArgs e)
		{
			// Opens the list on every keystroke so matching customers are shown while typing.
			this.mcc_Member.DroppedDown = true;
		}
		#region 卡号刷卡返回
		private void comCardNumber_Leave(object sender, System.EventArgs e)
		{
			#region //读卡器类型配置
            // When the focus leaves the box, the configured reader type (IC, M1 or M1MH) reads the
            // card over the serial port and overwrites the typed number; each reader's port is
            // released right after reading. Any other type keeps the typed value.
            if (csBasicConfig.strCardType == "IC")
			{
                csICCard ic = new csICCard(ml.iICCardPort, ml.iCardNumberLenth);
                comCardNumber.CardNumber = ic.ReadCardNumber();
                ic.DisposeSerialPort();
			}
            if (csBasicConfig.strCardType == "M1")
            {
                csM1Card m1 = new csM1Card(ml.iICCardPort, ml.iCardNumberLenth);
                comCardNumber.CardNumber = m1.ReadCardNumber();
                m1.DisposeSerialPort();
            }
            if (csBasicConfig.strCardType == "M1MH")
            {
                csM1MHCard m1_mh = new csM1MHCard(ml.iICCardPort, ml.iCardNumberLenth);
                comCardNumber.CardNumber = m1_mh.ReadCardNumber();
                m1_mh.DisposeSerialPort();
            }
            #endregion

			// A number switches the grid to that single card; an empty one clears strCardNumber,
			// so the next Find uses the filters again, but it does not refresh here.
			if (comCardNumber.CardNumber != "")
			{
				strCardNumber = comCardNumber.CardNumber;
				this.dataRefresh();  
			}
			else
			{
				strCardNumber = "";
			}

			comCardNumber.TextBox.Text = strCardNumber;
		}
		#endregion

        /// <summary>
        /// 会员卡升级到另一种级别
        /// </summary>
        /// <param name="strCardNumber">卡号</param>
        /// <param name="bUpdateDetail">是否升级卡折扣详细</param>
        private void updateCardClass(string strCardNumber, bool bUpdateDetail)
        {
            // The new class is the text shown in mcc_CardUpdate, applied to the given card.
            string strUpdateSQL = " Update ConsumptionCardInfor Set 卡级 = '";
            strUpdateSQL = strUpdateSQL + quoteSql(mcc_CardUpdate.Text) + "'";
            strUpdateSQL = strUpdateSQL + " WHERE 卡号 = '";
            strUpdateSQL = strUpdateSQL + quoteSql(strCardNumber) + "'";
            // The detail rebuild, success message and refresh run only when the update call
            // returns more than -2.
            if (dBo.ExecSQLNonQuery(strUpdateSQL) > -2)
            {
                System.Data.DataTable myDataTable;
                int i;
                // Detail rows are replaced with a fresh copy of the new class's CardDiscount rows:
                // if that class has 3 rows, the card ends with exactly those 3 CardTimes rows, and
                // its old counts are dropped.
                if (bUpdateDetail)
                {
                    strUpdateSQL = " DELETE FROM CardTimes WHERE 卡号 = '";
                    strUpdateSQL = strUpdateSQL + quoteSql(strCardNumber) + "'";
                    dBo.ExecSQLNonQuery(strUpdateSQL);

                    strUpdateSQL = " SELECT * FROM CardDiscount WHERE 卡级 ='" + quoteSql(mcc_CardUpdate.Text) + "'";
                    myDataTable = dBo.ExecSQLQuery(strUpdateSQL);
                    for (i = 0; i < myDataTable.Rows.Count; i++)
                    {
                        strUpdateSQL = " INSERT INTO CardTimes ( 卡号, 名称, 折扣率, 次数 ) VALUES ( '";
                        strUpdateSQL = strUpdateSQL + quoteSql(strCardNumber) + "','";
                        strUpdateSQL = strUpdateSQL + quoteSql(myDataTable.Rows[i]["名称"].ToString()) + "',";
                        // The discount rate and count are inserted unquoted as numeric literals.
                        strUpdateSQL = strUpdateSQL + myDataTable.Rows[i]["折扣率"].ToString() + ",";
                        strUpdateSQL = strUpdateSQL + myDataTable.Rows[i]["次数"].ToString() + ")";
                        dBo.ExecSQLNonQuery(strUpdateSQL);
                    }
                }
                MyMessageBox aMyMessageBox = new MyMessageBox("升级成功！");
                aMyMessageBox.ShowDialog();
                this.dataRefresh();  
            }

        }
        /// <summary>
        /// 卡升级事件，单击【升级】按钮时触发，并做是否更新卡级详细的判断。
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void uibt_CardUpdate_Click(object sender, System.EventArgs e)
        {
            // Moving a card to another class requires character 32 of the permission string to be
            // "1", and nothing happens when no target class is chosen.
            if (csBasicConfig.strUserPower.Substring(32, 1) == "1")
            {
                if (mcc_CardUpdate.Text == "")
                {
                    return;
                }
                if (myBind != null && myBind.Position > -1)
                {
                    string strCardID = tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["卡号"].ToString();
                    // Held before the update because updateCardClass refreshes and replaces
                    // tmpDataSet; this row reference keeps the values from before the upgrade for
                    // the log.
                    System.Data.DataRow drCard = tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position];

                    // Looks up the type of the card's current class, not the target class.
                    string strUpdateSQL = " SELECT * FROM ConsumptionCardClass WHERE 类别名称 ='" + quoteSql(tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["卡级"].ToString()) + "'";
                    System.Data.DataTable myDataTabl = dBo.ExecSQLQuery(strUpdateSQL);
                    if (myDataTabl.Rows.Count > 0)
                    {
                        // Only when the current class is not of type 次卡 are the detail rows
                        // rebuilt from the new class; a 次卡 card keeps its existing CardTimes rows.
                        if (myDataTabl.Rows[0]["类型"].ToString() != "次卡")
                            this.updateCardClass(strCardID, true);
                        else
                            this.updateCardClass(strCardID, false);


                        string temp = "会员卡升级：";
                        temp = temp + "会员卡号[" + drCard["卡号"].ToString() + "]，";
                        temp = temp + "顾客编号[" + drCard["顾客编号"].ToString() + "]，";
                        temp = temp + "顾客姓名[" + drCard["顾客姓名"].ToString() + "]，";
                        temp = temp + "余额[" + drCard["余额"].ToString() + "],";
                        temp = temp + "新卡级[" + mcc_CardUpdate.Text + "],";
                        ml.userOperate(temp);
                    }
                }
            }
        }

        private void mcc_MemberInfor_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Clicking the name filter opens the member picker, which returns its choice through
            // SelectMemberRow.
            fmMemberSelect aMemberSelect = new fmMemberSelect();
            aMemberSelect.eventSendItemInfor += new fmMemberSelect.SendItemInfor(this.SelectMemberRow);
            aMemberSelect.ShowDialog(this);
        }

        private void SelectMemberRow(System.Data.DataRow drItem)
        {
            // A null selection clears the name used by the name filter.
            if (drItem != null)
            {
                mcc_MemberInfor.Text = drItem["顾客姓名"].ToString();
            }
            else
            {
                mcc_MemberInfor.Text = "";
            }
        }
        /// <summary>
        /// 双击详细信息，弹出编辑窗口
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void gridEX1_DoubleClick(object sender, System.EventArgs e)
        {
            // Opens the detail form for the selected card row, as long as at least one card is
            // loaded and a row is selected.
            if (iCount > 0 && myBind != null && myBind.Position > -1)
            {
                fmCardDetail aDetail = new fmCardDetail(tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]);
                aDetail.ShowDialog();
            }
        }
        /// <summary>
        /// 重新写卡
        /// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
        private void btn_Write_Click(object sender, System.EventArgs e)
        {
            if (iCount > 0)
            {
                // The number to write comes from the selected row and is shown in the confirmation
                // so it can be checked against the printed number.
                string strCardID = tmpDataSet.Tables["ConsumptionCardInfor"].Rows[myBind.Position]["卡号"].ToString();
                MyMessageBox aWrite = new MyMessageBox("重新写卡", "要写入的卡号是【" + strCardID + "】，请核对表面号！", 1);
                aWrite.ShowDialog();

                if (aWrite.result == 1)
                {
                    #region//重新写卡，只能在M1、M1MH系统下才能使用
                    // Writing is done only for the M1 and M1MH reader types; for any other type
                    // the confirmation has no effect.
                    if (csBasicConfig.strCardType == "M1")
                    {
                        csM1Card m1 = new csM1Card(ml.iICCardPort, ml.iCardNumberLenth);
                        int iRetint = m1.WriteCardNumber(strCardID);
                        // A non-zero return from the write is shown to the user as an error code,
                        // and the port is released either way.
                        if (iRetint != 0)
                        {
                            MyMessageBox aMyMessageBox = new MyMessageBox(strCardID + "卡无法写入，请检查再试！错误代码：" + iRetint.ToString());
                            aMyMessageBox.ShowDialog();
                        }
                        m1.DisposeSerialPort();
                    }
                    if (csBasicConfig.strCardType == "M1MH")
                    {
                        csM1MHCard m1 = new csM1MHCard(ml.iICCardPort, ml.iCardNumberLenth);
                        int iRetint = m1.WriteCardNumber(strCardID);
                        if (iRetint != 0)
                        {
                            MyMessageBox aMyMessageBox = new MyMessageBox(strCardID + "卡无法写入，请检查再试！错误代码：" + iRetint.ToString());
                            aMyMessageBox.ShowDialog();
                        }
                        m1.DisposeSerialPort();
                    }
                    #endregion

                }
            }
        }

	}
}
