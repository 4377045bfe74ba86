/*
 * Main MDI window shown after login. It builds its menus from the current user's permission
 * string, opens business forms as windows it owns, and exits the application when closed. On load
 * it hides empty menus, fills the title and status bar, can open a caller-ID device polled by a
 * timer, and can auto-open one configured form. Its public open methods let other forms open
 * related forms through this window. The short-message form is kept as one reused instance, so
 * other forms can queue messages into it through addToSmsTable once it has been opened.
 */
using System;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 主窗口：按菜单打开各业务窗体，关闭时退出程序
	/// </summary>
	public class fmMain : Form
	{
		private loginForm fatherForm;      //登录窗体（登录后隐藏）
		private csMakeLog ml = new csMakeLog();
		private MenuStrip menuMain;
		private ToolStripMenuItem menuMember;
		private ToolStripMenuItem menuReceipt;
		private ToolStripMenuItem menuStock;
		private ToolStripMenuItem menuEmployee;
		private ToolStripMenuItem menuFinance;
		private ToolStripMenuItem menuReport;
		private ToolStripMenuItem menuSms;
		private ToolStripMenuItem menuSystem;
		private ToolStripMenuItem menuHelp;
		private StatusStrip statusMain;
		private ToolStripStatusLabel lbUser;
		private ToolStripStatusLabel lbCompany;
		private ToolStripStatusLabel lbVersion;
		private fmSmsManage fmSms;         //短信管理窗体（自动提醒等窗体往其中加短信）
		/// <summary>
		/// Set only in Load when the caller-ID setting is 1; the timer that reads it is started in
		/// the same step.
		/// </summary>
		private uint hCallDevice;          //来电显示盒（CSM）
		/// <summary>
		/// Each tick reads one device event.
		/// </summary>
		private Timer timerCall = new Timer();

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="f">登录窗体</param>
		public fmMain(loginForm f)
		{
			InitializeComponent();
			fatherForm = f;
			// Runs right after InitializeComponent, so each item's Enabled state is fixed from the
			// permission string at construction.
			initMenu();
		}

		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(fmMain));
			this.menuMain = new MenuStrip();
			this.menuMember = new ToolStripMenuItem();
			this.menuReceipt = new ToolStripMenuItem();
			this.menuStock = new ToolStripMenuItem();
			this.menuEmployee = new ToolStripMenuItem();
			this.menuFinance = new ToolStripMenuItem();
			this.menuReport = new ToolStripMenuItem();
			this.menuSms = new ToolStripMenuItem();
			this.menuSystem = new ToolStripMenuItem();
			this.menuHelp = new ToolStripMenuItem();
			this.statusMain = new StatusStrip();
			this.lbUser = new ToolStripStatusLabel();
			this.lbCompany = new ToolStripStatusLabel();
			this.lbVersion = new ToolStripStatusLabel();
			this.menuMain.SuspendLayout();
			this.statusMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuMain
			// 
			this.menuMain.Items.AddRange(new ToolStripItem[] {
				this.menuMember, this.menuReceipt, this.menuStock, this.menuEmployee, this.menuFinance,
				this.menuReport, this.menuSms, this.menuSystem, this.menuHelp});
			this.menuMain.Name = "menuMain";
			this.menuMember.Text = "顾客(&C)";
			this.menuReceipt.Text = "收银(&R)";
			this.menuStock.Text = "产品库存(&P)";
			this.menuEmployee.Text = "员工(&E)";
			this.menuFinance.Text = "财务(&F)";
			this.menuReport.Text = "报表(&T)";
			this.menuSms.Text = "短信(&M)";
			this.menuSystem.Text = "系统(&S)";
			this.menuHelp.Text = "帮助(&H)";
			// 
			// statusMain
			// 
			this.statusMain.Items.AddRange(new ToolStripItem[] { this.lbUser, this.lbCompany, this.lbVersion });
			this.statusMain.Name = "statusMain";
			this.lbCompany.Spring = true;
			// 
			// fmMain
			// 
			this.ClientSize = new Size(1024, 700);
			this.Controls.Add(this.statusMain);
			this.Controls.Add(this.menuMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.IsMdiContainer = true;
			this.MainMenuStrip = this.menuMain;
			this.Name = "fmMain";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.WindowState = FormWindowState.Maximized;
			this.Load += new EventHandler(this.fmMain_Load);
			this.FormClosed += new FormClosedEventHandler(this.fmMain_FormClosed);
			this.menuMain.ResumeLayout(false);
			this.statusMain.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// 建立菜单：只列出已有的窗体
		/// </summary>
		private void initMenu()
		{
			//顾客
			addMenuItem(menuMember, "顾客资料录入", 5, delegate { openMemberInforSetting(); });
			// The number is the permission position; this item and 顾客资料卡 both use 40, so one
			// permission position controls both.
			addMenuItem(menuMember, "顾客资料查看", 40, delegate { showForm(new fmMemberAllInforBrowse(this)); });
			addMenuItem(menuMember, "顾客资料卡", 40, new EventHandler(this.menuMemberRecord_Click));
			addMenuItem(menuMember, "顾客预约", 41, delegate { showForm(new fmMemberBooking()); });
			addMenuItem(menuMember, "顾客服务记录", 42, delegate { showForm(new fmMemberCareSuggestion()); });
			// -1 makes the item available to every user.
			addMenuItem(menuMember, "顾客烫发记录", -1, delegate { showForm(new fmMemberWarmHairRecord()); });
			addMenuItem(menuMember, "顾客染发记录", -1, delegate { showForm(new fmMemberDyeHairRecord()); });

			//收银
			addMenuItem(menuReceipt, "消费开单", 20, delegate { openServiceReceipt(); });
			addMenuItem(menuReceipt, "业务单查询", 21, delegate { openBusiBillFind(); });
			addMenuItem(menuReceipt, "顾客消费流程", -1, delegate { showForm(new fmCardFlow(this)); });
			addMenuItem(menuReceipt, "发卡", 22, delegate { openCardRegister(); });
			addMenuItem(menuReceipt, "充值", 27, delegate { openCardFill(); });
			addMenuItem(menuReceipt, "消费卡查询", 23, delegate { openCardFind(); });
			addMenuItem(menuReceipt, "补卡", 28, delegate { showForm(new fmCardGetBack()); });
			addMenuItem(menuReceipt, "应收帐款查询", 26, delegate { showForm(new fmShortMoneyBack()); });
			addMenuItem(menuReceipt, "顾客帐务查询", 24, delegate { openMemberAccountFind(); });
			addMenuItem(menuReceipt, "消费卡级设置", 4, delegate { openCardClassSetting(); });

			//产品库存
			addMenuItem(menuStock, "产品入库销售流程", -1, delegate { showForm(new fmStockFlow(this)); });
			addMenuItem(menuStock, "产品资料录入", 6, delegate { openProductInforSetting(); });
			addMenuItem(menuStock, "服务项目设置", 3, delegate { openServiceInforSetting(); });
			addMenuItem(menuStock, "往来单位设置", 7, delegate { openSupplierInforSetting(); });
			addMenuItem(menuStock, "单据录入", 60, delegate { openProductBillRecord(); });
			addMenuItem(menuStock, "单据查询", 62, delegate { openProductBillFind(); });
			addMenuItem(menuStock, "盘点单录入", 61, delegate { openStockCalculate(); });
			addMenuItem(menuStock, "盘点单查询", 64, delegate { showForm(new fmStockCalculateFind()); });
			addMenuItem(menuStock, "库存信息查询", 63, delegate { openStockInforFind(); });
			addMenuItem(menuStock, "库存变动明细", 66, delegate { showForm(new fmStockChangeDetail()); });
			addMenuItem(menuStock, "往来单位定金", 65, delegate { showForm(new fmPaySupplierFare()); });

			//员工
			addMenuItem(menuEmployee, "员工信息设置", 1, delegate { showForm(new fmEmployeeInforSetting(this)); });
			addMenuItem(menuEmployee, "考勤排班", 83, delegate { showForm(new fmWorkCheckArrange()); });
			addMenuItem(menuEmployee, "考勤登记", 84, delegate { showForm(new fmWorkCheckRegister()); });
			addMenuItem(menuEmployee, "考勤处理", 86, delegate { showForm(new fmWorkArrangeCalculate()); });
			addMenuItem(menuEmployee, "考勤查询", 85, delegate { showForm(new fmWorkCheckFind()); });
			addMenuItem(menuEmployee, "生成工资单", 80, delegate { showForm(new fmMakeSalaryBill()); });
			addMenuItem(menuEmployee, "工资单修改", 81, delegate { showForm(new fmSalaryModify()); });
			addMenuItem(menuEmployee, "业绩提成修改", 82, delegate { showForm(new fmDeductModify()); });
			addMenuItem(menuEmployee, "员工奖励", 89, delegate { showForm(new fmEmployeeReward()); });
			addMenuItem(menuEmployee, "员工测评", 90, delegate { showForm(new fmEmployeeAbility()); });

			//财务
			addMenuItem(menuFinance, "公司支出", 100, delegate { showForm(new fmCompanyFare(this)); });
			addMenuItem(menuFinance, "公司收入", 101, delegate { showForm(new fmCompanyIncome(this)); });
			addMenuItem(menuFinance, "收支查询", 102, delegate { showForm(new fmInOutFind()); });
			addMenuItem(menuFinance, "固定资产设置", 103, delegate { showForm(new fmEquipmentSetting(this)); });
			addMenuItem(menuFinance, "固定资产查询", 104, delegate { showForm(new fmEquipmentFind()); });

			//报表
			addMenuItem(menuReport, "营业总表", 120, delegate { showForm(new fmReportBusiness(this)); });
			addMenuItem(menuReport, "收支汇总表", 121, delegate { showForm(new fmReportInOut()); });
			addMenuItem(menuReport, "收支明细表", 122, delegate { showForm(new fmReportInOutDetail()); });
			addMenuItem(menuReport, "顾客总量报表", 123, delegate { showForm(new fmReportMemberAmount()); });
			addMenuItem(menuReport, "顾客消费报表", 124, delegate { showForm(new fmReportConsumption()); });
			addMenuItem(menuReport, "工资报表", 125, delegate { showForm(new fmReportSalary()); });
			addMenuItem(menuReport, "提成报表", 126, delegate { showForm(new fmReportDeduct()); });
			addMenuItem(menuReport, "员工业绩排名", 127, delegate { showForm(new fmReportAchievement()); });
			addMenuItem(menuReport, "产品单据报表", 128, delegate { showForm(new fmReportProductBill()); });
			addMenuItem(menuReport, "库存总量分析", 129, delegate { showForm(new fmReportStock()); });
			addMenuItem(menuReport, "交接班报表", 130, delegate { showForm(new fmReportChangeWork()); });

			//短信
			addMenuItem(menuSms, "短信管理", -1, delegate { openSmsManage(); });
			addMenuItem(menuSms, "自动提醒", -1, delegate { showForm(new fmSmsAlarm(this)); });

			//系统
			addMenuItem(menuSystem, "基本数据设置", 0, delegate { showForm(new fmBasicDataSetting()); });
			addMenuItem(menuSystem, "操作员设置", 2, delegate { showForm(new fmOperatorInforSetting()); });
			// Opened as a modal dialog rather than an owned window, so the main window waits until
			// it closes.
			addMenuItem(menuSystem, "收支科目设置", 12, delegate { new fmInOutClassSetting().ShowDialog(); });
			addMenuItem(menuSystem, "数据备份恢复", 10, delegate { showForm(new fmDataManage()); });
			addMenuItem(menuSystem, "收银员交接班", -1, delegate { showForm(new fmChangeWork()); });
			// Closing this window fires FormClosed, which logs out and exits the application.
			addMenuItem(menuSystem, "退出(&X)", -1, new EventHandler(this.menuExit_Click));

			addMenuItem(menuHelp, "关于(&A)", -1, new EventHandler(this.menuAbout_Click));
			addMenuItem(menuHelp, "正版验证", -1, new EventHandler(this.menuAuthor_Click));
		}

		/// <summary>
		/// 在菜单组中加一项；没有对应权限（权限串第iPower位不为1）时不可用
		/// </summary>
		/// <param name="menu">菜单组</param>
		/// <param name="strText">菜单文字</param>
		/// <param name="iPower">权限位置，-1为不限</param>
		/// <param name="click">点击时执行的方法</param>
		private ToolStripMenuItem addMenuItem(ToolStripMenuItem menu, string strText, int iPower, EventHandler click)
		{
			// The click handler is attached through the ToolStripMenuItem constructor.
			ToolStripMenuItem item = new ToolStripMenuItem(strText, null, click);
			// A null permission string counts as empty, which disables every item with a position
			// of 0 or more.
			string strPower = csBasicConfig.strUserPower ?? "";
			// E.g. with strPower "1010": position 2 reads '1' and is enabled, position 1 reads '0'
			// and is disabled, and position 5 is past the end and is disabled.
			item.Enabled = iPower < 0 || (strPower.Length > iPower && strPower.Substring(iPower, 1) == "1");
			// Disabled items are still added and shown greyed out.
			menu.DropDownItems.Add(item);
			return item;
		}

		/// <summary>
		/// 在主窗口中显示业务窗体（作为主窗口所属的窗体：Mono 下 MDI 子窗体激活时会对其 Load 中选定的控件误发 Leave）
		/// </summary>
		private Form showForm(Form f)
		{
			// An owned form stays above this window and is minimized and closed along with it.
			f.Owner = this;
			f.Show();
			f.Activate();
			return f;
		}

		private void fmMain_Load(object sender, EventArgs e)
		{
			// initMenu gives every group items, so a group is hidden only if all its items are
			// removed there.
			foreach (ToolStripMenuItem menu in menuMain.Items)
				menu.Visible = menu.DropDownItems.Count > 0;

			// The suffix is 【授权】 when authorized and 【体验】 otherwise; the same string appears in
			// the title and status bar.
			string strVersion = Application.ProductVersion + (csBasicConfig.isAuthor ? "【授权】" : "【体验】");
			this.Text = ConfigurationSettings.AppSettings["ProductNameCn"] + "  " + strVersion;
			lbUser.Text = "操作员：" + csBasicConfig.strUserName + "  仓库：" + csBasicConfig.strUserStock;
			lbCompany.Text = csBasicConfig.strCompanyName;
			lbVersion.Text = strVersion;

			//基本数据设置中使用来电显示时，在找到设备的串口上打开来电显示盒，来电时显示该号码的顾客
			if (ml.stringToInt(ml.getBasicSettingValue("CallDevice")) == 1)
			{
				hCallDevice = CSM.Device.Create();
				// Tries ports 1 to 9 in order and stops at the first where both the test and the
				// open succeed. If none succeed, the loop ends with the device unopened and the
				// timer is still started.
				for (byte i = 1; i < 10; i++)
					if (CSM.Device.TestComm(hCallDevice, i) == CSM.Constant.CSM_SUCCEEDED && CSM.Device.Open(hCallDevice, i) == CSM.Constant.CSM_SUCCEEDED)
						break;
				timerCall.Tick += new EventHandler(this.timerCall_Tick);
				timerCall.Start();
			}

			//登录后自动打开基本数据设置中选定的窗口（AutoMind：0不打开，1基本数据设置，2短信提醒，3消费开单，4顾客预约，5顾客消费流程，6产品库存流程），有权限时才打开
			int iMind = ml.stringToInt(ml.getBasicSettingValue("AutoMind"));
			// Indexed by the AutoMind value; each entry is the permission position that choice
			// needs, and -1 needs none. E.g. 3 needs position 20, as the 消费开单 item does, and 4
			// needs 41, as 顾客预约 does.
			int[] iPower = { -1, 0, -1, 20, 41, -1, -1 };
			// Values below 1 or above 6 open nothing. E.g. AutoMind 3 with '0' at position 20
			// returns without opening a form.
			if (iMind < 1 || iMind >= iPower.Length || (iPower[iMind] >= 0 && csBasicConfig.strUserPower.Substring(iPower[iMind], 1) != "1")) return;
			switch (iMind)
			{
				case 1: showForm(new fmBasicDataSetting()); break;
				case 2: showForm(new fmSmsAlarm(this)); break;
				case 3: openServiceReceipt(); break;
				case 4: showForm(new fmMemberBooking()); break;
				case 5: showForm(new fmCardFlow(this)); break;
				case 6: showForm(new fmStockFlow(this)); break;
			}
		}

		/// <summary>
		/// 接收来电显示盒的事件：来电时显示顾客来电窗口
		/// </summary>
		private void timerCall_Tick(object sender, EventArgs e)
		{
			CSM.Event ev;
			// Only call-in events act; any other event read on this tick is dropped. The call
			// window is shown without an owner.
			CSM.Device.GetEvent(hCallDevice, out ev);
			if (ev.code == CSM.Constant.CSM_EVENT_CALLIN)
				new fmMemberCall(ev.data).Show();
		}

		private void fmMain_FormClosed(object sender, FormClosedEventArgs e)
		{
			ml.userOut("系统");
			// Exit ends the whole application, not just this window; this matters because the
			// login form is only hidden.
			Application.Exit();
		}

		private void menuExit_Click(object sender, EventArgs e)
		{
			this.Close();
		}

		private void menuAbout_Click(object sender, EventArgs e)
		{
			Form fm;
			// The register form replaces About only when registration is by number and the copy is
			// not authorized.
			if (ConfigurationSettings.AppSettings["RegMethod"] == "RegNumber" && !csBasicConfig.isAuthor)
				fm = new fmRegister();
			else
				fm = new fmAbout();
			fm.ShowDialog();
		}

		/// <summary>顾客资料卡：先选顾客</summary>
		private void menuMemberRecord_Click(object sender, EventArgs e)
		{
			fmMemberSelect fs = new fmMemberSelect();
			// Runs when the selection form sends back a row; a null row is ignored.
			fs.eventSendItemInfor += delegate(DataRow dr)
			{
				if (dr == null) return;
				fmMemberRecord fm = new fmMemberRecord();
				// The form is shown first, so its Load handler has run before SetMemberInfor fills
				// it.
				showForm(fm);
				fm.SetMemberInfor(dr["顾客编号"].ToString());
			};
			fs.ShowDialog(this);
		}

		private void menuAuthor_Click(object sender, EventArgs e)
		{
			Form fm = new fmAuthor();
			fm.ShowDialog();
		}

		#region 供各业务窗体调用的方法
		/// <summary>业务单查询</summary>
		public void openBusiBillFind()
		{
			showForm(new fmBusiBillFind());
		}

		/// <summary>消费卡级设置</summary>
		public void openCardClassSetting()
		{
			showForm(new fmCardClassSetting());
		}

		/// <summary>充值</summary>
		public void openCardFill()
		{
			showForm(new fmCardFill());
		}

		/// <summary>消费卡查询</summary>
		public void openCardFind()
		{
			showForm(new fmCardFind(this));
		}

		/// <summary>发卡</summary>
		public void openCardRegister()
		{
			showForm(new fmCardRegister(this));
		}

		/// <summary>给顾客发卡</summary>
		/// <param name="strMemberNumber">顾客编号</param>
		public void openCardRegister(string strMemberNumber)
		{
			showForm(new fmCardRegister(this, strMemberNumber));
		}

		/// <summary>顾客帐务查询</summary>
		public void openMemberAccountFind()
		{
			showForm(new fmMemberAccountFind());
		}

		/// <summary>查询某顾客的帐务</summary>
		/// <param name="strMemberNumber">顾客编号</param>
		public void openMemberAccountFind(string strMemberNumber)
		{
			showForm(new fmMemberAccountFind(strMemberNumber));
		}

		/// <summary>顾客染发记录</summary>
		/// <param name="strNumber">记录编号</param>
		public void openMemberDyeHairRecord(string strNumber)
		{
			fmMemberDyeHairRecord fm = new fmMemberDyeHairRecord();
			// Unlike openProductBillRecord, the data is set before the form is shown.
			fm.setFillData(strNumber);
			showForm(fm);
		}

		/// <summary>顾客资料录入</summary>
		public void openMemberInforSetting()
		{
			showForm(new fmMemberInforSetting(this));
		}

		/// <summary>顾客烫发记录</summary>
		/// <param name="strNumber">记录编号</param>
		public void openMemberWarmHairRecord(string strNumber)
		{
			fmMemberWarmHairRecord fm = new fmMemberWarmHairRecord();
			fm.setFillData(strNumber);
			showForm(fm);
		}

		/// <summary>其他信息设置</summary>
		/// <param name="strClass">类别，如 仓库信息</param>
		public void openOtherInforSetting(string strClass)
		{
			Form fm = new fmOtherInforSetting(strClass);
			// Modal dialog, not an owned window.
			fm.ShowDialog();
		}

		/// <summary>产品单据查询</summary>
		public void openProductBillFind()
		{
			showForm(new fmProductBillFind(this));
		}

		/// <summary>产品单据录入</summary>
		public void openProductBillRecord()
		{
			showForm(new fmProductBillRecord());
		}

		/// <summary>打开一张产品单据</summary>
		/// <param name="dr">单据行</param>
		public void openProductBillRecord(DataRow dr)
		{
			fmProductBillRecord fm = new fmProductBillRecord();
			showForm(fm);
			// Filled after Show, following the same order as the member record card.
			fm.SetFillRow(dr);
		}

		/// <summary>产品资料录入</summary>
		public void openProductInforSetting()
		{
			showForm(new fmProductInforSetting(this));
		}

		/// <summary>服务项目设置</summary>
		public void openServiceInforSetting()
		{
			showForm(new fmServiceInforSetting(this));
		}

		/// <summary>消费开单</summary>
		public void openServiceReceipt()
		{
			showForm(new fmServiceReceipt());
		}

		/// <summary>短信管理</summary>
		public void openSmsManage()
		{
			// The single instance is reused until it is disposed; a new one is created only then.
			if (fmSms == null || fmSms.IsDisposed)
				fmSms = new fmSmsManage();
			showForm(fmSms);
		}

		/// <summary>盘点单录入</summary>
		public void openStockCalculate()
		{
			// Passes null, an empty string and the user's default stock from ml.sDefaultStock.
			showForm(new fmStockCalculate(null, "", ml.sDefaultStock));
		}

		/// <summary>某产品的库存变动明细</summary>
		/// <param name="strProductNumber">产品编号</param>
		public void openStockChangeDetail(string strProductNumber)
		{
			fmStockChangeDetail fm = new fmStockChangeDetail(strProductNumber);
			showForm(fm);
			// The data is loaded only after the form is shown.
			fm.dataRefresh();
		}

		/// <summary>库存信息查询</summary>
		public void openStockInforFind()
		{
			showForm(new fmStockInforFind(this));
		}

		/// <summary>往来单位设置</summary>
		public void openSupplierInforSetting()
		{
			showForm(new fmSupplierInforSetting());
		}

		/// <summary>
		/// 把一条短信加入短信管理的待发列表
		/// </summary>
		/// <returns>1成功，-2号码不对</returns>
		public int addToSmsTable(string strName, string strNumber, string strContent)
		{
			// Forwards to the single message-form instance, so openSmsManage must have created
			// fmSms first.
			return fmSms.addToSmsTable(strName, strNumber, strContent);
		}

		/// <summary>
		/// 把一组号码的短信加入短信管理的待发列表
		/// </summary>
		/// <returns>1成功，-2号码不对</returns>
		public int addToSmsTable(string strName, string strNumber, string strContent, bool bGroup)
		{
			// Passes bGroup through unchanged and returns the message form's result code.
			return fmSms.addToSmsTable(strName, strNumber, strContent, bGroup);
		}
		#endregion
	}
}
