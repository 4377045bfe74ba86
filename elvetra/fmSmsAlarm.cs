/*
 * Builds a list of reminders from database queries, shows it in a grid grouped by category, and
 * passes selected reminders to the main form's SMS queue. On load, and again on each timer tick,
 * setAutoMind runs on a new thread. It empties dtTable, runs one query for each reminder switch
 * that is on in csMakeLog, and adds rows with the columns 类别, 内容, 号码 and 姓名. Load first points
 * dtTable at the grid's bound table, so rows the worker adds show up in the grid. Closing aborts
 * and joins the thread held in thread1, which is the one started most recently.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using System.Data;
using System.Data.OleDb;

namespace elvetra
{
	public class fmSmsAlarm : fmBaseForm
	{		
		/// <summary>
		/// Holds the result of each query in setAutoMind in turn; every section overwrites it.
		/// </summary>
		DataTable myDataTable = new DataTable();
		/// <summary>
		/// The reminder list; Load replaces it with the grid's bound table, so it must keep the
		/// columns 类别, 内容, 号码 and 姓名 that every section writes.
		/// </summary>
		DataTable dtTable = new DataTable();
		//数据库操作。
		csDataBaseOperator dBo = new csDataBaseOperator();
		DataRow myDataRow = null;
		/// <summary>
		/// Only the latest worker is kept here, because each tick overwrites it.
		/// </summary>
		private Thread thread1 ;
		/// <summary>
		/// Set only by the constructor that takes the main form; both send commands call into it.
		/// </summary>
		private fmMain formMain;
		/// <summary>
		/// Supplies the reminder switches, thresholds, preset message texts, contact details and
		/// phone-number check.
		/// </summary>
		private csMakeLog ml = new csMakeLog();
		delegate void UpdateDataGrid();	
		private System.Windows.Forms.Timer timer1;
		private Dataset1 dataset11;	

		DataTable dtSmsTable = new DataTable();
		DataTable dtSmsResultTable = new DataTable();
		private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager1;
		private Janus.Windows.UI.CommandBars.UIContextMenu ctSms;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private System.ComponentModel.IContainer components;		

		public fmSmsAlarm()
		{
			//
			// 控件初始化
			//
			InitializeComponent();															
		}

		/// <summary>
		/// Takes the main form so the send commands can open its SMS manager and queue messages
		/// there.
		/// </summary>
		public fmSmsAlarm(fmMain f)
		{
			//
			// 控件初始化
			//
			InitializeComponent();															
			this.formMain = f;
		}
		/// <summary> 
		/// 清理所有正在使用的资源。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
				components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows 窗体设计器生成的代码
		private Janus.Windows.UI.Tab.UITab uiTab1;
		private Janus.Windows.UI.Tab.UITabPage uitp_AutoMind;
		private Janus.Windows.GridEX.GridEX gridEX1;
		private Janus.Windows.UI.CommandBars.UICommand cmdSendSms;
		private Janus.Windows.UI.CommandBars.UICommand cmdSendGroupSms1;
		private Janus.Windows.GridEX.EditControls.EditBox tb_Content;
		private Janus.Windows.UI.CommandBars.UICommand cmdSmsContent;
		private Janus.Windows.UI.CommandBars.UICommand cmdSendSmsGroup;
		private Janus.Windows.UI.CommandBars.UICommand cmdSendSmsGroup1;
		private Janus.Windows.UI.CommandBars.UICommand cmdSendSms1;
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmSmsAlarm));
			Janus.Windows.GridEX.GridEXLayout gridEX1_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.uiTab1 = new Janus.Windows.UI.Tab.UITab();
			this.uitp_AutoMind = new Janus.Windows.UI.Tab.UITabPage();
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.uiCommandManager1 = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.cmdSendSms = new Janus.Windows.UI.CommandBars.UICommand("cmdSendSms");
			this.cmdSmsContent = new Janus.Windows.UI.CommandBars.UICommand("cmdSmsContent");
			this.tb_Content = new Janus.Windows.GridEX.EditControls.EditBox();
			this.cmdSendSmsGroup = new Janus.Windows.UI.CommandBars.UICommand("cmdSendSmsGroup");
			this.ctSms = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.cmdSendSms1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSendSms");
			this.cmdSendSmsGroup1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSendSmsGroup");
			this.cmdSendGroupSms1 = new Janus.Windows.UI.CommandBars.UICommand("cmdSmsContent");
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.gridEX1 = new Janus.Windows.GridEX.GridEX();
			this.dataset11 = new elvetra.Dataset1();
			this.timer1 = new System.Windows.Forms.Timer(this.components);
			((System.ComponentModel.ISupportInitialize)(this.uiTab1)).BeginInit();
			this.uiTab1.SuspendLayout();
			this.uitp_AutoMind.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1.EditContextMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ctSms)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset11)).BeginInit();
			this.SuspendLayout();
			// 
			// uiTab1
			// 
			this.uiTab1.BackColor = System.Drawing.SystemColors.Control;
			this.uiTab1.Controls.Add(this.uitp_AutoMind);
			this.uiTab1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uiTab1.Location = new System.Drawing.Point(0, 0);
			this.uiTab1.Name = "uiTab1";
			this.uiTab1.SelectedIndex = 0;
			this.uiTab1.Size = new System.Drawing.Size(820, 494);
			this.uiTab1.TabIndex = 12;
			this.uiTab1.TabPages.AddRange(new Janus.Windows.UI.Tab.UITabPage[] {
																				   this.uitp_AutoMind});
			this.uiTab1.TabStripAlignment = Janus.Windows.UI.Tab.TabStripAlignment.Left;
			this.uiTab1.VisualStyle = Janus.Windows.UI.Tab.TabVisualStyle.Gallery;
			// 
			// uitp_AutoMind
			// 
			this.uitp_AutoMind.Controls.Add(this.LeftRebar1);
			this.uitp_AutoMind.Controls.Add(this.RightRebar1);
			this.uitp_AutoMind.Controls.Add(this.gridEX1);
			this.uitp_AutoMind.Controls.Add(this.TopRebar1);
			this.uitp_AutoMind.Controls.Add(this.BottomRebar1);
			this.uitp_AutoMind.Controls.Add(this.tb_Content);
			this.uitp_AutoMind.Icon = ((System.Drawing.Icon)(resources.GetObject("uitp_AutoMind.Icon")));
			this.uitp_AutoMind.Location = new System.Drawing.Point(23, 1);
			this.uitp_AutoMind.Name = "uitp_AutoMind";
			this.uitp_AutoMind.Size = new System.Drawing.Size(796, 492);
			this.uitp_AutoMind.TabIndex = 0;
			this.uitp_AutoMind.Text = "自动提醒";
			// 
			// LeftRebar1
			// 
			this.LeftRebar1.CommandManager = this.uiCommandManager1;
			this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.LeftRebar1.Location = new System.Drawing.Point(0, 0);
			this.LeftRebar1.Name = "LeftRebar1";
			this.LeftRebar1.Size = new System.Drawing.Size(0, 492);
			this.LeftRebar1.TabIndex = 17;
			// 
			// uiCommandManager1
			// 
			this.uiCommandManager1.BottomRebar = this.BottomRebar1;
			this.uiCommandManager1.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																									  this.cmdSendSms,
																									  this.cmdSmsContent,
																									  this.cmdSendSmsGroup});
			this.uiCommandManager1.ContainerControl = this;
			this.uiCommandManager1.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
																											 this.ctSms});
			this.uiCommandManager1.Id = new System.Guid("53c2f524-15ce-4051-a6a2-87ea4cb874e2");
			this.uiCommandManager1.LeftRebar = this.LeftRebar1;
			this.uiCommandManager1.RightRebar = this.RightRebar1;
			this.uiCommandManager1.TopRebar = this.TopRebar1;
			// 
			// BottomRebar1
			// 
			this.BottomRebar1.CommandManager = this.uiCommandManager1;
			this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomRebar1.Location = new System.Drawing.Point(0, 492);
			this.BottomRebar1.Name = "BottomRebar1";
			this.BottomRebar1.Size = new System.Drawing.Size(796, 0);
			this.BottomRebar1.TabIndex = 16;
			// 
			// cmdSendSms
			// 
			this.cmdSendSms.ControlWidth = 600;
			this.cmdSendSms.Key = "cmdSendSms";
			this.cmdSendSms.Name = "cmdSendSms";
			this.cmdSendSms.Text = "发送短信";
			this.cmdSendSms.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cmdSendSms_Click);
			// 
			// cmdSmsContent
			// 
			this.cmdSmsContent.CommandStyle = Janus.Windows.UI.CommandBars.CommandStyle.TextImage;
			this.cmdSmsContent.CommandType = Janus.Windows.UI.CommandBars.CommandType.Control;
			this.cmdSmsContent.Control = this.tb_Content;
			this.cmdSmsContent.ControlWidth = 600;
			this.cmdSmsContent.Key = "cmdSmsContent";
			this.cmdSmsContent.Name = "cmdSmsContent";
			// 
			// tb_Content
			// 
			this.tb_Content.AutoScrollMargin = new System.Drawing.Size(0, 0);
			this.tb_Content.AutoScrollMinSize = new System.Drawing.Size(0, 0);
			this.tb_Content.Location = new System.Drawing.Point(272, 208);
			this.tb_Content.Multiline = true;
			this.tb_Content.Name = "tb_Content";
			this.tb_Content.Size = new System.Drawing.Size(100, 152);
			this.tb_Content.TabIndex = 19;
			this.tb_Content.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
			// 
			// cmdSendSmsGroup
			// 
			this.cmdSendSmsGroup.ControlWidth = 600;
			this.cmdSendSmsGroup.Key = "cmdSendSmsGroup";
			this.cmdSendSmsGroup.Name = "cmdSendSmsGroup";
			this.cmdSendSmsGroup.Text = "短信群发";
			this.cmdSendSmsGroup.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.cmdSendSmsGroup_Click);
			// 
			// ctSms
			// 
			this.ctSms.CommandManager = this.uiCommandManager1;
			this.ctSms.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
																						  this.cmdSendSms1,
																						  this.cmdSendSmsGroup1,
																						  this.cmdSendGroupSms1});
			this.ctSms.Key = "ContextMenu1";
			this.ctSms.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// cmdSendSms1
			// 
			this.cmdSendSms1.ControlWidth = 600;
			this.cmdSendSms1.Key = "cmdSendSms";
			this.cmdSendSms1.Name = "cmdSendSms1";
			this.cmdSendSms1.Text = "发送短信(预定义内容)";
			this.cmdSendSms1.ToolTipText = "短信设置里面的预定义内容";
			// 
			// cmdSendSmsGroup1
			// 
			this.cmdSendSmsGroup1.ControlWidth = 600;
			this.cmdSendSmsGroup1.Key = "cmdSendSmsGroup";
			this.cmdSendSmsGroup1.Name = "cmdSendSmsGroup1";
			this.cmdSendSmsGroup1.Text = "短信群发(输入内容)";
			this.cmdSendSmsGroup1.ToolTipText = "请在下面的框框中输入内容";
			// 
			// cmdSendGroupSms1
			// 
			this.cmdSendGroupSms1.Control = this.tb_Content;
			this.cmdSendGroupSms1.Key = "cmdSmsContent";
			this.cmdSendGroupSms1.Name = "cmdSendGroupSms1";
			this.cmdSendGroupSms1.Text = "请输入内容";
			// 
			// RightRebar1
			// 
			this.RightRebar1.CommandManager = this.uiCommandManager1;
			this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.RightRebar1.Location = new System.Drawing.Point(796, 0);
			this.RightRebar1.Name = "RightRebar1";
			this.RightRebar1.Size = new System.Drawing.Size(0, 492);
			this.RightRebar1.TabIndex = 18;
			// 
			// TopRebar1
			// 
			this.TopRebar1.CommandManager = this.uiCommandManager1;
			this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar1.Location = new System.Drawing.Point(0, 0);
			this.TopRebar1.Name = "TopRebar1";
			this.TopRebar1.Size = new System.Drawing.Size(796, 0);
			this.TopRebar1.TabIndex = 15;
			// 
			// gridEX1
			// 
			this.gridEX1.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX1.BackColor = System.Drawing.SystemColors.Control;
			this.gridEX1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("gridEX1.BackgroundImage")));
			this.gridEX1.BackgroundImageDrawMode = Janus.Windows.GridEX.BackgroundImageDrawMode.Tile;
			this.gridEX1.ColumnSetHeaders = Janus.Windows.GridEX.InheritableBoolean.False;
			this.gridEX1.DataSource = this.dataset11.AlarmRecord;
			gridEX1_DesignTimeLayout.LayoutString = @"<GridEXLayoutData><RootTable><Caption>AlarmRecord</Caption><Columns Collection=""true""><Column0 ID=""姓名""><Caption>姓名</Caption><DataMember>姓名</DataMember><DefaultGroupPrefix>姓名:</DefaultGroupPrefix><Key>姓名</Key><Position>0</Position></Column0><Column1 ID=""内容""><Caption>内容</Caption><DataMember>内容</DataMember><Key>内容</Key><Position>1</Position><Width>574</Width></Column1><Column2 ID=""号码""><Caption>号码</Caption><DataMember>号码</DataMember><Key>号码</Key><Position>2</Position></Column2><Column3 ID=""类别""><Caption>类别</Caption><DataMember>类别</DataMember><Key>类别</Key><Position>3</Position><Visible>False</Visible></Column3></Columns><GroupCondition ID="""" /><Groups Collection=""true""><Group0 ID=""Group0""><ColIndex>3</ColIndex><GroupInterval>Value</GroupInterval></Group0></Groups><Key>AlarmRecord</Key></RootTable></GridEXLayoutData>";
			this.gridEX1.DesignTimeLayout = gridEX1_DesignTimeLayout;
			this.gridEX1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.gridEX1.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Default;
			this.gridEX1.ExpandableGroups = Janus.Windows.GridEX.InheritableBoolean.Default;
			this.gridEX1.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridEX1.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.gridEX1.Font = new System.Drawing.Font("宋体", 9F);
			this.gridEX1.GridLineColor = System.Drawing.Color.Navy;
			this.gridEX1.GroupByBoxFormatStyle.BackColor = System.Drawing.SystemColors.ControlText;
			this.gridEX1.GroupByBoxFormatStyle.BackColorGradient = System.Drawing.SystemColors.ControlText;
			this.gridEX1.GroupByBoxInfoFormatStyle.BackColor = System.Drawing.Color.White;
			this.gridEX1.GroupByBoxInfoFormatStyle.BackColorGradient = System.Drawing.Color.Silver;
			this.gridEX1.GroupByBoxInfoFormatStyle.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.gridEX1.GroupByBoxVisible = false;
			this.gridEX1.GroupRowFormatStyle.BackColor = System.Drawing.Color.White;
			this.gridEX1.GroupRowVisualStyle = Janus.Windows.GridEX.GroupRowVisualStyle.Outlook;
			this.gridEX1.HeaderFormatStyle.BackColor = System.Drawing.Color.White;
			this.gridEX1.HeaderFormatStyle.BackColorGradient = System.Drawing.Color.Silver;
			this.gridEX1.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridEX1.HideSelection = Janus.Windows.GridEX.HideSelection.HighlightInactive;
			this.gridEX1.Location = new System.Drawing.Point(0, 0);
			this.gridEX1.Name = "gridEX1";
			this.gridEX1.RowHeaders = Janus.Windows.GridEX.InheritableBoolean.True;
			this.gridEX1.SelectedFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.gridEX1.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			this.gridEX1.ShowErrors = false;
			this.gridEX1.Size = new System.Drawing.Size(796, 492);
			this.gridEX1.TabIndex = 10;
			this.gridEX1.VisualStyle = Janus.Windows.GridEX.VisualStyle.Office2003;
			this.gridEX1.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.gridEX1_FormattingRow);
			// 
			// dataset11
			// 
			this.dataset11.DataSetName = "Dataset1";
			this.dataset11.Locale = new System.Globalization.CultureInfo("en-US");
			// 
			// timer1
			// 
			this.timer1.Enabled = true;
			this.timer1.Interval = 600000;
			this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
			// 
			// fmSmsAlarm
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(820, 494);
			this.Controls.Add(this.uiTab1);
			this.Name = "fmSmsAlarm";
			this.Text = "自动提醒";
			this.Closing += new System.ComponentModel.CancelEventHandler(this.fmSmsAlarm_Closing);
			this.Load += new System.EventHandler(this.fmSmsAlarm_Load);
			((System.ComponentModel.ISupportInitialize)(this.uiTab1)).EndInit();
			this.uiTab1.ResumeLayout(false);
			this.uitp_AutoMind.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1.EditContextMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ctSms)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.gridEX1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataset11)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region 
		/// <summary>
		/// Worker body: fills dtTable section by section, and each section adds rows only when its
		/// switch in ml is on.
		/// </summary>
		private void setAutoMind()
		{
			// Clearing first means each run replaces the previous list instead of adding to it.
			this.dtTable.Clear();
			string SqlString = null;
			//取得当前日期（日、月、年）
			int _day =  System.DateTime.Now.Day;
			int _month = System.DateTime.Now.Month;
			int _year = System.DateTime.Now.Year;


			//为了得到阳历转化为阴历所需要的参数，创建公历日期类
			csLunarCalendar lc = new csLunarCalendar(); 
			// Works out today's lunar day and month, which the lunar-birthday query compares
			// against.
			lc.get_lunar_calendar(_year,_month,_day);
			DataRow dataRow = null;
			#region 顾客生日的SQL语句
			if(this.ml.bMemberBirthMind == true)
			{
                // 阴历 = 0 selects customers whose birthday is stored as a solar date; the second
                // query takes the -1 rows.
                SqlString = "SELECT 顾客编号, 顾客姓名, 手机号码, 生日 from MemberInfor Where 1 = 1 And 阴历 = 0 And (";
                // One clause per offset i from 0 to iMemberBirthMind, joined with OR. Each clause
                // subtracts i days from 生日 ("y" counts days in DateAdd) and compares only day and
                // month, so the birth year is ignored. With iMemberBirthMind = 2 and today the
                // 10th, a birthday on the 12th matches at i = 2.
                for(int i=0;i<ml.iMemberBirthMind+1;i++)
				{
                    SqlString += "  DatePart(\"D\", DateAdd(\"y\"," + (-i) + ",生日)) =" + _day;
                    SqlString += " And DatePart(\"M\", DateAdd(\"y\"," + (-i) + ",生日)) =" + _month;
					if(i<ml.iMemberBirthMind) SqlString+=" OR ";
				}
				SqlString+=")";
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "顾客生日提醒";
					myDataRow["内容"] = "生日是：" + dataRow["生日"].ToString();
					myDataRow["号码"] = dataRow["手机号码"].ToString();
					myDataRow["姓名"] = dataRow["顾客姓名"].ToString();					
					dtTable.Rows.Add(myDataRow);
				}
                // Same window as above, but tested against today's lunar day and month from lc.
                SqlString = "SELECT 顾客编号, 顾客姓名, 手机号码, 生日 from MemberInfor Where 1 = 1 And 阴历 = -1 And (";
                for (int i = 0; i < ml.iMemberBirthMind + 1; i++)
				{
                    SqlString += "  DatePart(\"D\", DateAdd(\"y\"," + (-i) + ",生日)) =" + lc.IntLunar_Calendar_Day;
                    SqlString += " And DatePart(\"M\", DateAdd(\"y\"," + (-i) + ",生日)) =" + lc.IntLunar_Calendar_Month;
					if(i<ml.iMemberBirthMind) SqlString+=" OR ";
				}				
				SqlString+=")";
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "顾客生日提醒";
					// The "(阴历)" suffix tells the user that the stored date is lunar.
					myDataRow["内容"] = "生日是：" + dataRow["生日"].ToString() +"(阴历)";
					myDataRow["号码"] = dataRow["手机号码"].ToString();
					myDataRow["姓名"] = dataRow["顾客姓名"].ToString();
					dtTable.Rows.Add(myDataRow);
				}
			}
			#endregion

			#region 副卡次数
			if (this.ml.bCardTimesMind == true)
			{
				// Lists cards with a count strictly between 0 and iCardTimesMind; with
				// iCardTimesMind = 5, counts 1 to 4 appear. DISTINCT drops duplicate card and
				// customer rows produced by the joins.
				SqlString = "SELECT DISTINCT MemberInfor.顾客姓名 as 顾客姓名, MemberInfor.手机号码 as 手机号码, MemberInfor.顾客编号 as 顾客编号, ";
				SqlString+=" CardTimes.卡号 as 卡号,CardTimes.次数 as 次数 FROM ";
				SqlString+=" (CardTimes INNER JOIN ConsumptionCardInfor ON ConsumptionCardInfor.卡号=CardTimes.卡号) ";
                SqlString += " INNER JOIN MemberInfor ON ConsumptionCardInfor.顾客编号=MemberInfor.顾客编号 ";
				SqlString+=" WHERE CardTimes.次数>0 And CardTimes.次数<" + this.ml.iCardTimesMind;
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "次卡提醒";
					myDataRow["内容"] = "次卡【" + dataRow["卡号"].ToString() + "】还剩余：" +  dataRow["次数"].ToString() + "次，请及时充值！";
					myDataRow["号码"] = dataRow["手机号码"].ToString();
					myDataRow["姓名"] = dataRow["顾客姓名"].ToString();
					dtTable.Rows.Add(myDataRow);
				}
			}
			#endregion

			#region 储值卡余额
			if (this.ml.bCardMoneyMind == true)
			{
                // Links cards to their class through 卡级 = 类别名称 and keeps only 储值卡 cards with a
                // balance above 0 and below iCardMoneyMind.
                SqlString = "SELECT ConsumptionCardInfor.卡号 as 卡号, MemberInfor.顾客姓名 as 顾客姓名, MemberInfor.顾客编号 as 顾客编号, ";
                SqlString += " MemberInfor.手机号码 as 手机号码, ConsumptionCardInfor.余额 as 余额 FROM ";
                SqlString += " (ConsumptionCardInfor INNER JOIN ConsumptionCardClass ON ConsumptionCardInfor.卡级=ConsumptionCardClass.类别名称) ";
                SqlString += " INNER JOIN MemberInfor ON ConsumptionCardInfor.顾客编号=MemberInfor.顾客编号 ";
                SqlString += " WHERE ConsumptionCardClass.类型=\"储值卡\" And ConsumptionCardInfor.余额>0 And ConsumptionCardInfor.余额<" + this.ml.iCardMoneyMind;
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "储值卡提醒";
                    myDataRow["内容"] = "储值卡【" + dataRow["卡号"].ToString() + "】还剩余：" +  dataRow["余额"].ToString() + "元，请及时充值！";
					myDataRow["号码"] = dataRow["手机号码"].ToString();
					myDataRow["姓名"] = dataRow["顾客姓名"].ToString();
					dtTable.Rows.Add(myDataRow);
				}
			}
			#endregion

			#region 客户预约
			if(this.ml.bMemberBookMind == true)
			{
                // 剩余时间 is the number of hours from now until the booking. A row matches if it is 1
                // to iMemberBookMind calendar days ahead, or later today. With iMemberBookMind =
                // 3, bookings 1, 2 or 3 days out are listed, as well as any still to come today.
                SqlString = "SELECT DateDiff(\"h\", Now(), 预约时间) AS 剩余时间, MemberInfor.顾客编号 as 顾客编号,  MemberInfor.顾客姓名 as 顾客姓名, ";
                SqlString += " MemberInfor.手机号码 as 手机号码, MemberBooking.预约时间 as 预约时间, MemberBooking.项目名称 as 项目名称 FROM ";
				SqlString+=" MemberBooking INNER JOIN MemberInfor ON MemberBooking.顾客编号 = MemberInfor.顾客编号 ";
                SqlString += " WHERE (DateDiff(\"d\",Now(),[预约时间])<" + (ml.iMemberBookMind + 1) + " And DateDiff(\"d\",Now(),[预约时间])>0) OR ";
                SqlString += " (DateDiff(\"d\",[预约时间],Now())=0 AND DateDiff(\"h\",[预约时间],Now())<0)";
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "顾客预约提醒";
					myDataRow["内容"] = "预约的【" + dataRow["项目名称"].ToString() + "】还有：" +  dataRow["剩余时间"].ToString() + "小时！";
					myDataRow["号码"] = dataRow["手机号码"].ToString();
					myDataRow["姓名"] = dataRow["顾客姓名"].ToString();
					dtTable.Rows.Add(myDataRow);
				}
			}
			#endregion

			#region 客户疗程
			if(this.ml.bMemberCareMind == true)
			{
                SqlString = "SELECT MemberInfor.手机号码 as 手机号码, MemberInfor.顾客姓名 as 顾客姓名, MemberInfor.顾客编号 as 顾客编号, ";
                // 剩余时间 is the number of days from today to 下次日期. Only rows with 0 < days <
                // iMemberCareMind are kept; with 7, that is 1 to 6 days ahead.
                SqlString += " MemberCareSuggestion.项目名称 as 项目名称, DateDiff(\"y\", Date(),MemberCareSuggestion.下次日期 ) as 剩余时间 FROM ";
				SqlString+=" MemberInfor INNER JOIN MemberCareSuggestion ON MemberInfor.顾客编号 = MemberCareSuggestion.顾客编号 ";
                SqlString += " Where DateDiff(\"y\", Date(), MemberCareSuggestion.下次日期)>0 and DateDiff(\"y\", Date(), MemberCareSuggestion.下次日期) < " + ml.iMemberCareMind;
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "顾客疗程提醒";
					myDataRow["内容"] = "应做的【" + dataRow["项目名称"].ToString() + "】还有：" +  dataRow["剩余时间"].ToString() + "天！";
					myDataRow["号码"] = dataRow["手机号码"].ToString();
					myDataRow["姓名"] = dataRow["顾客姓名"].ToString();
					dtTable.Rows.Add(myDataRow);
				}
			}
			#endregion

			#region 客户消费提醒
			if(this.ml.bMemberReceiptMind == true)
			{
				//先取得最近有消费记录的顾客
                SqlString = "  select 顾客编号 from Receiptbill where ";
				SqlString +=" DateDiff(\"d\", 日期, Date())<"+this.ml.iMemberReceiptMind ;
				SqlString += " and 顾客姓名 <> \"\" ";
				myDataTable = dBo.ExecSQLQuery(SqlString);
				DataRow[] drFound = null;
				//没有最近消费记录且需要提醒的顾客
				for(int i = 0;i<csBasicConfig.dtMemberInfor.Rows.Count;i++) 
				{
					// Select runs over the in-memory result, so the check costs no database round
					// trip per customer.
					drFound = myDataTable.Select("顾客编号 ='" + csBasicConfig.dtMemberInfor.Rows[i]["顾客编号"].ToString() + "'");
					if (drFound.Length == 0 && csBasicConfig.dtMemberInfor.Rows[i]["是否提醒"].ToString() == "1")
					{
						myDataRow = dtTable.NewRow();
						myDataRow["类别"] = "顾客消费提醒";
						myDataRow["内容"] = "已经超过" + this.ml.iMemberReceiptMind.ToString() + "天没有来消费了！";
						myDataRow["号码"] = csBasicConfig.dtMemberInfor.Rows[i]["手机号码"].ToString();
						myDataRow["姓名"] = csBasicConfig.dtMemberInfor.Rows[i]["顾客姓名"].ToString();
						dtTable.Rows.Add(myDataRow);
					}
				}
			}
			#endregion
			
			#region 员工生日
			if(this.ml.bEmployeeBirthMind == true)
			{
                // AND binds tighter than OR, so this matches a birthday today or a birthday
                // tomorrow, because 生日 minus one day then falls on today.
                SqlString = "SELECT 员工编号, 员工姓名, 手机号 as 手机号码, 生日 from EmployeeInfor Where 1 = 1";
				SqlString+=" And DatePart("+"\"D\""+", 生日) =" + _day;
				SqlString+=" And DatePart("+"\"M\""+", 生日) =" + _month;
                SqlString += " Or DatePart(\"D\", DateAdd(\"y\",-1,生日)) =" + _day;
                SqlString += " And DatePart(\"M\", DateAdd(\"y\",-1,生日)) =" + _month; 
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "员工生日提醒";
					myDataRow["内容"] = "生日是：" + dataRow["生日"].ToString();
					myDataRow["号码"] = dataRow["手机号码"].ToString();
					myDataRow["姓名"] = dataRow["员工姓名"].ToString();
					dtTable.Rows.Add(myDataRow);
				}				
			}
			#endregion

			#region 缺货产品
			if(this.ml.bProductLackDepositMind == true)
			{
                // Sums StockLeft quantities for each product and lists products whose total is
                // below 缺货界限. A product with no StockLeft rows sums to NULL, the comparison is not
                // true, and the product is not listed.
                SqlString = "SELECT ProductInfor.产品编号 as 编号, ProductInfor.产品名称 as 名称, (Select sum(数量) as 总数量 ";
                SqlString += " From StockLeft Where StockLeft.产品编号 = ProductInfor.产品编号) as 总数量 ";
                SqlString += " FROM ProductInfor  Where (select sum(数量) as 总数量 From StockLeft ";
                SqlString += " Where StockLeft.产品编号 = ProductInfor.产品编号) < ProductInfor.缺货界限";
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "缺货提醒";
					myDataRow["内容"] = "缺货产品名称：【" + dataRow["名称"].ToString() + "】现有数量为："+dataRow["总数量"].ToString()+"， 请及时采购！";
					// Stock reminders go to the contact configured in ml, not to a customer.
					myDataRow["号码"] = this.ml.GetTelNumber();
					myDataRow["姓名"] = this.ml.GetContacter();
					dtTable.Rows.Add(myDataRow);
				}				
			}
			#endregion

			#region 超储产品
			// Same total as the shortage query, but lists products at or above 超储界限.
			if(this.ml.bProductOverDepositMind == true)
			{
                SqlString = "SELECT ProductInfor.产品编号 as 编号, ProductInfor.产品名称 as 名称, (Select sum(数量) as 总数量 ";
                SqlString += " From StockLeft Where StockLeft.产品编号 = ProductInfor.产品编号) as 总数量 ";
                SqlString += " FROM ProductInfor  Where (Select sum(数量) as 总数量 From StockLeft ";
                SqlString += " Where StockLeft.产品编号 = ProductInfor.产品编号) >= ProductInfor.超储界限";
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "超储提醒";
					myDataRow["内容"] = "超储产品名称：【" + dataRow["名称"].ToString() + "】现有数量为："+dataRow["总数量"].ToString()+"， 请及时销售！";
					myDataRow["号码"] = this.ml.GetTelNumber();
					myDataRow["姓名"] = this.ml.GetContacter();
					dtTable.Rows.Add(myDataRow);
				}				
			}
			#endregion

			#region 顾客欠款
			if(this.ml.bShortMoneyMind == true)
			{
                // Gives one row per receipt with 欠款 above 0, oldest first, so a customer with
                // several unpaid bills gets several reminders.
                SqlString = "  select MemberInfor.顾客编号, MemberInfor.顾客姓名,手机号码, ReceiptBill.欠款,ReceiptBill.日期  from memberinfor ";
				SqlString+=" Inner join ReceiptBill on MemberInfor.顾客编号=ReceiptBill.顾客编号 ";
				SqlString+=" Where ReceiptBill.欠款 > 0 Order by 日期";
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "顾客欠款提醒";
					myDataRow["内容"] = "于"+dataRow["日期"].ToString()+"的消费欠款为:"+dataRow["欠款"].ToString()+"元, 请及时还款";
					myDataRow["号码"] = dataRow["手机号码"].ToString();
					myDataRow["姓名"] = dataRow["顾客姓名"].ToString();
					dtTable.Rows.Add(myDataRow);
				}				
			}
			#endregion

			#region 顾客满意度
			if(this.ml.bEmployeeScoreMind == true)
			{
                // Takes only each rater's newest rating (highest 编号) and reports it when it is one
                // of the three low grades. An older low rating is ignored once a newer one exists.
                // The name and phone come from the customer whose 顾客编号 equals 评定人.
                SqlString = " SELECT EmployeeAbility.评定人,顾客姓名, 顾客满意度, 日期, 员工姓名,手机号码 FROM EmployeeAbility";
				SqlString+=" Inner join MemberInfor on MemberInfor.顾客编号=EmployeeAbility.评定人 ";
				SqlString+=" Where 编号 In(SELECT max(编号) FROM EmployeeAbility group by 评定人)";
				SqlString+=" and (顾客满意度 ='不满意' Or 顾客满意度 ='一般' Or 顾客满意度 = '非常不满意')";
				myDataTable = dBo.ExecSQLQuery(SqlString);
				for(int i = 0;i<myDataTable.Rows.Count;i++) 
				{
					dataRow = myDataTable.Rows[i];
					myDataRow = dtTable.NewRow();
					myDataRow["类别"] = "顾客满意度提醒";
					myDataRow["内容"] = "顾客对["+dataRow["员工姓名"].ToString()+"］的服务满意度是：["+
                        dataRow["顾客满意度"].ToString()+ "]\u3000服务时间是："+dataRow["日期"].ToString();
					myDataRow["号码"] = dataRow["手机号码"].ToString();
					myDataRow["姓名"] = dataRow["顾客姓名"].ToString();
					dtTable.Rows.Add(myDataRow);
				}				
			}
			#endregion
		}
		#endregion
		
		/// <summary>
		/// Starts a new worker thread on each tick instead of reusing one; Load sets the interval.
		/// </summary>
		private void timer1_Tick(object sender, System.EventArgs e)
		{
			thread1=new Thread(new ThreadStart(setAutoMind));
			thread1.Start();
		}
		
		private void SetGridData()		
		{
			this.gridEX1.DataSource = this.dtTable;
		}

		private void fmSmsAlarm_Load(object sender, System.EventArgs e)
		{
			// Must run before the first worker starts. Otherwise the worker would fill the empty
			// table created at construction rather than the grid's bound table. The cast requires
			// DataSource to be a DataTable.
			this.dtTable = (DataTable) this.gridEX1.DataSource;
			
			thread1=new Thread(new ThreadStart(setAutoMind));
			thread1.Start();
			
			// Converts minutes to milliseconds: with iAutoRemind = 10, 1000 * 10 * 60 = 600000.
			this.timer1.Interval = 1000 * this.ml.iAutoRemind * 60;

			// Attaches the send menu to the grid so a right-click offers the send commands.
			uiCommandManager1.SetContextMenu(gridEX1, ctSms);
		}

		private void fmSmsAlarm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Join after Abort makes closing wait until the worker has actually ended.
			thread1.Abort();
			thread1.Join();
		}

		/// <summary>
		/// Opens the SMS manager, then queues one message for each selected row with a non-negative
		/// RowIndex. The text is the row's 内容 unless its category has preset text in ml.
		/// </summary>
		private void cmdSendSms_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			this.formMain.openSmsManage();
			int iRows = 0;
			for(int i=0;i<this.gridEX1.SelectedItems.Count;i++)
			{
				Janus.Windows.GridEX.GridEXRow row = this.gridEX1.SelectedItems[i].GetRow();
				iRows = row.RowIndex;
				if (iRows >= 0)
				{
					string sSmsContent = "";
					sSmsContent = row.Cells["内容"].Value.ToString();
					// Only these four categories are replaced with preset text; every other
					// category sends its generated 内容.
					if (row.Cells["类别"].Value.ToString() == "顾客生日提醒") 
						sSmsContent = this.ml.sMemberBirthMindContent;
					if (row.Cells["类别"].Value.ToString() == "次卡提醒") 
						sSmsContent = this.ml.sCardTimesMindContent;
					if (row.Cells["类别"].Value.ToString() == "储值卡提醒") 
						sSmsContent = this.ml.sCardMoneyMindContent;
					if (row.Cells["类别"].Value.ToString() == "顾客消费提醒") 
						sSmsContent = this.ml.sMemberReceiptMindContent;
					// Name, number and text are passed straight from the grid cells.
					this.formMain.addToSmsTable(row.Cells["姓名"].Value.ToString(), row.Cells["号码"].Value.ToString(), sSmsContent);
				}
			}
		}

		/// <summary>
		/// Sends tb_Content to the selected numbers in two passes. The first pass takes numbers for
		/// which CheckPhoneNumber returns 0, the second those returning 1, so the two kinds never
		/// share a batch; numbers with any other result are not sent. Numbers and names are joined
		/// with ';' in batches of at most 20. For example, 45 qualifying numbers give batches of
		/// 20, 20 and 5.
		/// </summary>
		private void cmdSendSmsGroup_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			int iRow = 0;
			string sPhoneNumber = "";
			string sContacter = "";
			int iPhone = 0;
			//可以发送的手机号码
			for (iRow = 0; iRow < this.gridEX1.SelectedItems.Count; iRow++)
			{
				if (this.ml.CheckPhoneNumber(this.gridEX1.SelectedItems[iRow].GetRow().Cells["号码"].Value.ToString()) == 0)
				{
					iPhone = iPhone + 1;
					sPhoneNumber = sPhoneNumber + this.gridEX1.SelectedItems[iRow].GetRow().Cells["号码"].Value.ToString() + ";";
					sContacter = sContacter + this.gridEX1.SelectedItems[iRow].GetRow().Cells["姓名"].Value.ToString() + ";";
				}
				// The count rises by one at a time, so it reaches exactly 20; the batch is then
				// queued and the buffers reset.
				if (iPhone == 20)
				{
					this.formMain.openSmsManage();
					this.formMain.addToSmsTable(sContacter, sPhoneNumber, this.tb_Content.Text, true);
					sContacter = "";
					sPhoneNumber = "";
					iPhone = 0;
				}
			}
			// Queues the last partial batch, if any, from the first pass.
			if (sPhoneNumber.Length > 0)
			{
				this.formMain.openSmsManage();
				this.formMain.addToSmsTable(sContacter, sPhoneNumber, this.tb_Content.Text, true);
			}

			// Resets the buffers so the second pass starts an empty batch.
			iPhone = 0;
			sPhoneNumber = "";
			sContacter = "";
			//可以发送的手机号码
			for (iRow = 0; iRow < this.gridEX1.SelectedItems.Count; iRow++)
			{
				if (this.ml.CheckPhoneNumber(this.gridEX1.SelectedItems[iRow].GetRow().Cells["号码"].Value.ToString()) == 1)
				{
					iPhone = iPhone + 1;
					sPhoneNumber = sPhoneNumber + this.gridEX1.SelectedItems[iRow].GetRow().Cells["号码"].Value.ToString() + ";";
					sContacter = sContacter + this.gridEX1.SelectedItems[iRow].GetRow().Cells["姓名"].Value.ToString() + ";";
				}
				if (iPhone == 20)
				{
					this.formMain.openSmsManage();
					this.formMain.addToSmsTable(sContacter, sPhoneNumber, this.tb_Content.Text, true);
					sContacter = "";
					sPhoneNumber = "";
					iPhone = 0;
				}
			}
			// Queues the last partial batch from the second pass.
			if (sPhoneNumber.Length > 0)
			{
				this.formMain.openSmsManage();
				this.formMain.addToSmsTable(sContacter, sPhoneNumber, this.tb_Content.Text, true);
			}
		}

        private void gridEX1_FormattingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
        {
        }
	}
}
