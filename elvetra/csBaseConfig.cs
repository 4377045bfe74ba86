/*
 * Holds process-wide settings and cached lookup tables as static fields, so every part of the
 * program reads the same values. The instance setters only write those statics, so it makes no
 * difference which csBasicConfig object is used. Form captions are concatenated once during type
 * initialization. A cursor and two icons are loaded from relative paths at the same time, so those
 * files must exist when the class is first touched. The lookup tables start empty and are replaced
 * as whole tables by the set methods.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

namespace elvetra
{
	
	/// <summary>
	/// 系统基本设置
	/// </summary>
	public class csBasicConfig
	{

		/// <summary>
		/// 软件LDK
		/// </summary>
		public static string strNoxNumber = "RegNumber";

		/// <summary>
		/// 当前登录用户属性（默认为非管理员）
		/// </summary>
		public static string strUserPower;

		/// <summary>
		/// 当前登录用户姓名
		/// </summary>
		public static string strUserName;

		/// <summary>
		/// 公司名称
		/// </summary>
		public static string strCompanyName;

		/// <summary>
		/// 是否管理员
		/// </summary>
		public static bool isAuthor = false;

		/// <summary>
		/// 是否进行交接班操作(是:1,否:0)
		/// </summary>
		public static int iChangeWorkStatue = 0;

		/// <summary>
		/// 数据库备份存放目录
		/// </summary>
		public static string strDbBackupFolder;

		/// <summary>
		/// 手形光标
		/// </summary>
		public static Cursor handCursor = new Cursor("cur/hand.cur");

		/// <summary>
		/// 用户当前仓库
		/// </summary>
		public static string strUserStock;

		//默认连接数据库标识
		public static string preCaption_Text = "";

		//各窗体标题
		//工作——>顾客资料
		public static string fmMemberInforDelete_Text = preCaption_Text + "顾客资料删除";
		/// <summary>
		/// The static initializers run in textual order and preCaption_Text is still "" at this
		/// point, so this caption is just "顾客资料查询". Assigning preCaption_Text later does not change
		/// any caption that was already built.
		/// </summary>
		public static string fmMemberAiSearch_Text = preCaption_Text + "顾客资料查询";
		public static string fmMemberBookingRegister_Text = preCaption_Text + "顾客预约登记";
		public static string fmMemberCareSuggestion_Text = preCaption_Text + "顾客服务记录";
		public static string fmMemberHealthSuggestion_Text = preCaption_Text + "顾客保健咨询";
		public static string fmMemberCareCompare_Text = preCaption_Text + "美容进度比较";
		public static string fmMemberCareInfor_Text = preCaption_Text + "顾客美容资料";
		public static string fmMemberWarmHairRecord_Text = preCaption_Text + "顾客烫发记录";
		public static string fmMemberDyeHairRecord_Text = preCaption_Text + "顾客染发记录";
		//工作——>收银业务
		public static string fmCardDetail_Text = preCaption_Text + "消费卡明细";
		/// <summary>
		/// The captions in each group are plain strings fixed at type load, and the shown code
		/// never reassigns them.
		/// </summary>
		public static string fmServiceReceipt_Text = preCaption_Text + "消费开单";
		public static string fmHairReceipt_Text = preCaption_Text + "美发项目开单";
		public static string fmProductReceipt_Text = preCaption_Text + "产品销售开单";
		public static string fmCardPointConsumption_Text = preCaption_Text + "积分消费";
		public static string fmMemberAccountFind_Text = preCaption_Text + "顾客帐务查询";	
		public static string fmBusiBillFind_Text = preCaption_Text + "业务单查询";
		public static string fmShortMoneyBack_Text = preCaption_Text + "应收帐款查询";		
		//户口——>发卡业务
		public static string fmCardRegister_Text = preCaption_Text + "发 卡";
		public static string fmCardFill_Text = preCaption_Text + "充 值";
		public static string fmCardGetBack_Text = preCaption_Text + "补 卡";
		public static string fmCardPasswordModify_Text = preCaption_Text + "密码修改";
		public static string fmCardFind_Text = preCaption_Text + "消费卡查询";
		public static string fmCardFillDetail_Text = preCaption_Text + "消费卡充值记录";
		public static string fmCardPointDetail_Text = preCaption_Text + "积分消费记录";
		//户口——>员工信息管理
		public static string fmDeductClassSetting_Text = preCaption_Text + "工种提成设置";
		public static string fmMakeSalaryBill_Text = preCaption_Text + "生成工资单";
		public static string fmSalaryModify_Text = preCaption_Text + "工资单修改";
		public static string fmDeductModify_Text = preCaption_Text + "业绩提成修改";
		public static string fmEmployeeLoan_Text = preCaption_Text + "员工借款";
		public static string fmEmployeeReward_Text = preCaption_Text + "员工奖励";
		public static string fmEmployeeFine_Text = preCaption_Text + "员工扣款";
		//户口——>考勤管理
		public static string fmWorkCheckArrange_Text = preCaption_Text + "考勤排班";
		public static string fmWorkArrangeCalculate_Text = preCaption_Text + "考勤处理";
		public static string fmWorkCheckRegister_Text = preCaption_Text + "考勤登记";
		public static string fmWorkCheckFind_Text = preCaption_Text + "考勤查询";
		//户口——>员工测评
		public static string fmEmployeeAbility_Text = preCaption_Text + "员工测评";
		//统计——>收支统计
		public static string fmReportInOut_Text = preCaption_Text + "收支汇总表";
		public static string fmReportInOutDetail_Text = preCaption_Text + "收支明细表";
		//统计——>报表统计
		public static string fmReportMemberAmount_Text = preCaption_Text + "客流量报表";
		public static string fmReportConsumption_Text = preCaption_Text + "消费报表";
		public static string fmReportSalary_Text = preCaption_Text + "工资报表";
		public static string fmReportDeduct_Text = preCaption_Text + "提成报表";
		public static string fmReportAchievement_Text = preCaption_Text + "员工业绩排名";
		public static string fmReportProductBill_Text = preCaption_Text + "产品单据报表";
		public static string fmReportStock_Text = preCaption_Text + "库存总量分析";
		public static string fmReportChangeWork_Text = preCaption_Text + "交接班报表";
		//库存——>商品资料
		public static string fmProductInforDelete_Text = preCaption_Text + "产品资料删除";
		//库存——>库存调配
		public static string fmStockExchange_Text = preCaption_Text + "仓库调拨";
		//库存——>进销存管理
		public static string fmProductBillRecord_Text = preCaption_Text + "单据录入";
		public static string fmStockCalculate_Text = preCaption_Text + "盘点单录入";
		public static string fmStockCalculateFind_Text = preCaption_Text + "盘点单查询";
		public static string fmProductBillFind_Text = preCaption_Text + "单据查询";
		public static string fmStockInforFind_Text = preCaption_Text + "库存信息查询";
		public static string fmPaySupplierFare_Text = preCaption_Text + "往来单位定金";
		//库存——>库存统计
		public static string fmStockChangeDetail_Text = preCaption_Text + "库存变动明细";
		//财务——>收支管理
		public static string fmCompanyFare_Text = preCaption_Text + "公司支出";
		public static string fmCompanyIncome_Text = preCaption_Text + "公司收入";
		public static string fmInOutFind_Text = preCaption_Text + "收支查询";
		public static string fmEquipmentSetting_Text = preCaption_Text + "固定资产设置";
		public static string fmEquipmentFind_Text = preCaption_Text + "固定资产查询";
		//基础信息设置——>数据初始化与共享
		//顾客资料设置
		public static string fmMemberInforSetting_Text =preCaption_Text +  "顾客资料录入";
		//项目与消费卡
		public static string fmServiceInforSetting_Text = preCaption_Text + "服务项目设置";
		public static string fmBasicDataSetting_Text = preCaption_Text + "基本数据设置";
		//往来单位设置
		public static string fmSupplierInforSetting_Text = preCaption_Text + "往来单位设置";
		//员工信息与角色
		public static string fmOperatorInforSetting_Text = preCaption_Text + "操作员设置";
		public static string fmSubCompanySetting_Text = preCaption_Text + "部门设置";
		public static string fmEmployeeInforSetting_Text = preCaption_Text + "员工信息设置";
		public static string fmDeductSetting_Text = preCaption_Text + "业绩提成设置";
		//消费卡、商品与收支设置
		public static string fmCardClassSetting_Text = preCaption_Text + "消费卡级设置";
		public static string fmWorkNumberInforSetting_Text = preCaption_Text + "班次信息设置";
		public static string fmProductInforSetting_Text = preCaption_Text + "产品资料录入";
		/// <summary>
		/// Image.FromFile resolves the path against the current working directory during type
		/// initialization. If the file is missing, the first use of csBasicConfig fails with a
		/// type-initialization exception. The loaded image keeps the file open for as long as the
		/// Image object lives.
		/// </summary>
		public static Image employeeIco = Image.FromFile("pic/Ico/employee.ico");
		//系统与安全设置
		public static string fmOtherInforSetting_Text = preCaption_Text + "其他信息设置";
		public static string fmInOutClassSetting_Text = preCaption_Text + "收支科目设置";
		public static string fmPaymentItemSetting_Text = preCaption_Text + "付款方式设置";
		public static string fmRulesSetting_Text = preCaption_Text + "规章制度设置";
		/// <summary>
		/// This icon follows the same load rule as employeeIco, so pic/Ico/help.ico must also be
		/// present at first use.
		/// </summary>
		public static Image helpIco = Image.FromFile("pic/Ico/help.ico");
		public static string fmDataManage_Text = preCaption_Text + "数据备份恢复";
		public static string fmOperatorLog_Text = preCaption_Text + "操作日志查询";		
		public static string fmMemberAllInforBrowse_Text = preCaption_Text + "顾客资料查看";
		public static string fmChangeWork_Text = preCaption_Text + "收银员交接班";
		public static string fmLimitItemSetting_Text = preCaption_Text + "消费卡限定项目";

		/// <summary>
		/// Each table starts as an empty DataTable with no columns, so code that reads it before
		/// the matching set method runs sees zero rows rather than null.
		/// </summary>
		public static DataTable dtMemberInfor = new DataTable();
		public static DataTable dtItemInfor = new DataTable();
		public static DataTable dtCardClass = new DataTable();
		public static DataTable dtProductInfor = new DataTable();
		public static DataTable dtEmployeeInfor = new DataTable();
		public static DataTable dtSupplierInfor = new DataTable();
		public static DataTable dtOtherInfor = new DataTable();
		public static DataTable dtDeductRule = new DataTable();
		public static int iMaxMember = 50; //根据用户需求修改该控制参数
		public static int iMaxCard = 50;
		public static int iMaxReceipt = 500;
		public static int iMaxProduct = 50;

		/// <summary>
		/// These defaults stay in force until setPrintType, setPrintTimes or setCardType receives a
		/// non-empty value.
		/// </summary>
		public static string strPrintType = "Pos58D";
		public static int iPrintTimes = 1;
		public static string strCardType = "";

		/// <summary>
		/// Initializes a new instance of the <see cref="csBasicConfig"/> class.
		/// </summary>
		public csBasicConfig()
		{
			
		}

		/// <summary>
		/// 设置权限属性
		/// </summary>
		/// <param name="author">是否管理员</param>
		public void setAuthor(bool author)
		{
			// Writes the shared static, so for example new csBasicConfig().setAuthor(true) makes
			// isAuthor true for every reader in the process.
			isAuthor = author;
		}

		/// <summary>
		/// 设置登录用户
		/// </summary>
		/// <param name="user">User.</param>
		public void setUserName(string user)
		{
			strUserName = user;
		}

		/// <summary>
		/// 设置公司名称
		/// </summary>
		/// <param name="companyName">Company name.</param>
		public void setCompanyName(string companyName)
		{
			strCompanyName = companyName;
		}

		/// <summary>
		/// 设置用户所在仓库
		/// </summary>
		/// <param name="userStock">User stock.</param>
		public void setUserStock(string userStock)
		{
			strUserStock = userStock;
		}

		/// <summary>
		/// 设置是否进行交接班标识
		/// </summary>
		/// <param name="i">I.</param>
		public void setChangeWorkStatue(int i)
		{
			// The value is stored without a range check, so although the flag is documented as 1
			// or 0, a value of 2 is kept as given.
			iChangeWorkStatue = i;
		}

		/// <summary>
		/// 设置数据库备份目录
		/// </summary>
		/// <param name="dbBackupFolder">Db backup folder.</param>
		public void setDbBackupFolder(string dbBackupFolder)
		{
			// The folder is stored as given and is not checked for existence here.
			strDbBackupFolder = dbBackupFolder;
		}

		/// <summary>
		/// 设置打印类型(针对单据打印)
		/// </summary>
		/// <param name="printType"></param>
		public void setPrintType(string printType)
		{
			// For example, " A " is stored as "A". Null or "" leaves the previous value, while "
			// " passes the test and stores "".
			if (printType != null && printType != "") strPrintType = printType.Trim();
		}

		/// <summary>
		/// 设置打印回数
		/// </summary>
		/// <param name="printTimes">Print times.</param>
		public void setPrintTimes(string printTimes)
		{
			// The value is trimmed and then parsed, so " 2 " gives 2. Text such as "two" makes
			// int.Parse throw a FormatException to the caller and leaves iPrintTimes unchanged.
			// Negative numbers are accepted.
			if (printTimes != null && printTimes != "") iPrintTimes = int.Parse(printTimes.Trim());
		}	
	
		/// <summary>
		/// Sets the card type.
		/// </summary>
		/// <param name="cardType">Card type.</param>
		public void setCardType(string cardType)
		{
			// Follows the same non-empty and trim rule as setPrintType.
			if (cardType != null && cardType != "") strCardType = cardType.Trim();
		}

		/// <summary>
		/// 设置顾客资料
		/// </summary>
		/// <param name="memberInfor">Member infor.</param>
		public void setMemberInfor(DataTable memberInfor)
		{
			// Stores the caller's table by reference, so later edits to that table are visible
			// through dtMemberInfor. A null argument is accepted and replaces the empty default.
			dtMemberInfor = memberInfor;
		}

		/// <summary>
		/// 设置服务项目资料
		/// </summary>
		/// <param name="itemInfor">Item infor.</param>
		public void setItemInfor(DataTable itemInfor)
		{
			dtItemInfor = itemInfor;
		}

		/// <summary>
		/// 设置消费卡资料
		/// </summary>
		/// <param name="cardClass">Card class.</param>
		public void setCardClass(DataTable cardClass)
		{
			dtCardClass = cardClass;
		}

		/// <summary>
		/// 设置产品资料
		/// </summary>
		/// <param name="productInfor">Product infor.</param>
		public void setProductInfor(DataTable productInfor)
		{
			dtProductInfor = productInfor;
		}

		/// <summary>
		/// 设置员工资料
		/// </summary>
		/// <param name="employeeInfor">Employee infor.</param>
		public void setEmployeeInfor(DataTable employeeInfor)
		{
			dtEmployeeInfor = employeeInfor;
		}

		/// <summary>
		/// Stores the table by reference, like the member, item, card, product and employee setters
		/// above.
		/// </summary>
		public void setSupplierInfor(DataTable supplierInfor)
		{
			dtSupplierInfor = supplierInfor;
		}

		/// <summary>
		/// 设置其他信息
		/// </summary>
		/// <param name="otherInfor">Other infor.</param>
		public void setOtherInfor(DataTable otherInfor)
		{
			// Copy() takes a snapshot of both schema and rows, so the caller's later edits do not
			// reach dtOtherInfor. Unlike the reference setters, a null argument throws a
			// NullReferenceException here.
			dtOtherInfor = otherInfor.Copy();
		}

		/// <summary>
		/// 设置提成规则
		/// </summary>
		/// <param name="deductRule">Deduct rule.</param>
		public void setDeductRule(DataTable deductRule)
		{
			// Takes the same snapshot as setOtherInfor, so the cached rules change only when this
			// method is called again.
			dtDeductRule = deductRule.Copy();
		}

	}
}
