/*
 * Reads the shop settings from BasicSettings.xml in the startup folder into public fields once,
 * when the object is built, and offers helpers that the forms share. These cover writing
 * operation-log rows, reading and recording the database version, registration and trial notices,
 * copying the database and settings files for backup, making bill numbers, updating StockLeft, and
 * small conversions and exports. Every database call goes through the one csDataBaseOperator held
 * in dBo. SQL is built as text, so text values pass through sqlText and numbers through sqlNumber
 * before they are joined in. A later change to the XML file is not seen by an existing instance.
 */
using System;
using System.Collections;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Configuration;
using Janus.Windows.GridEX;
using Janus.Windows.GridEX.EditControls;

namespace elvetra
{
	/// <summary>
	/// 操作日志、基本参数（BasicSettings.xml）及常用数据处理
	/// </summary>
	public class csMakeLog
	{
		/// <summary>
		/// Shared by every query and statement in this class; each csMakeLog instance creates its
		/// own.
		/// </summary>
		private csDataBaseOperator dBo = new csDataBaseOperator();
		private DataRow settingRow = null;     //BasicSettings.xml 的参数行

		#region 基本参数（BasicSettings.xml）
		/// <summary>自动备份数据库(1是)</summary>
		public int iAutoBackDatabase;
		/// <summary>卡号标识</summary>
		public int iCardFlag;
		/// <summary>卡号长度</summary>
		public int iCardNumberLenth;
		/// <summary>IC卡读写器端口</summary>
		public int iICCardPort;
		/// <summary>小票打印名称的最大长度</summary>
		public int iPrintMaxNameLength;
		/// <summary>充值打印小票(1是)</summary>
		public int iConsumptionCardFillPrint;
		/// <summary>发卡打印小票(1是)</summary>
		public int iConsumptionCardInforRegisterPrint;
		/// <summary>打印员工联(1是)</summary>
		public int iEmployeePrint;
		/// <summary>收银打印小票(1是)</summary>
		public int iReceiptPrint;
		/// <summary>允许手工输入单号(1是)</summary>
		public int iManualReceiptBillNumber;
		/// <summary>短信服务商</summary>
		public int iSmsSupplier;
		/// <summary>条码选择产品(1是)</summary>
		public int iUseBarCodeAsSelect;
		/// <summary>销售自动减库存(1是)</summary>
		public int iAutoSaleReduceStock;
		/// <summary>自动提醒间隔(分钟)</summary>
		public int iAutoRemind;
		/// <summary>生日提前提醒天数</summary>
		public int iMemberBirthMind;
		/// <summary>预约提前提醒天数</summary>
		public int iMemberBookMind;
		/// <summary>卡余额提醒界限</summary>
		public int iCardMoneyMind;
		/// <summary>卡次数提醒界限</summary>
		public int iCardTimesMind;
		/// <summary>护理提醒天数</summary>
		public int iMemberCareMind;
		/// <summary>未消费提醒天数</summary>
		public int iMemberReceiptMind;

		/// <summary>自动接收短信</summary>
		public bool bAutoReceiveSms;
		/// <summary>预约自动发短信</summary>
		public bool bAutoSendBookingMessage;
		/// <summary>充值自动发短信</summary>
		public bool bAutoSendFillMessage;
		/// <summary>发卡自动发短信</summary>
		public bool bAutoSendRegisterMessage;
		/// <summary>卡余额提醒</summary>
		public bool bCardMoneyMind;
		/// <summary>卡次数提醒</summary>
		public bool bCardTimesMind;
		/// <summary>直接考勤登记</summary>
		public bool bDirectWorkCheckRegister;
		/// <summary>员工生日提醒</summary>
		public bool bEmployeeBirthMind;
		/// <summary>员工测评提醒</summary>
		public bool bEmployeeScoreMind;
		/// <summary>指纹登记</summary>
		public bool bFingerRegister;
		/// <summary>顾客生日提醒</summary>
		public bool bMemberBirthMind;
		/// <summary>顾客预约提醒</summary>
		public bool bMemberBookMind;
		/// <summary>顾客护理提醒</summary>
		public bool bMemberCareMind;
		/// <summary>顾客未消费提醒</summary>
		public bool bMemberReceiptMind;
		/// <summary>产品缺货提醒</summary>
		public bool bProductLackDepositMind;
		/// <summary>产品积压提醒</summary>
		public bool bProductOverDepositMind;
		/// <summary>欠款提醒</summary>
		public bool bShortMoneyMind;

		/// <summary>预约短信内容</summary>
		public string sAutoSendBookingMessageContent = "";
		/// <summary>充值短信内容</summary>
		public string sAutoSendFillMessageContent = "";
		/// <summary>消费短信内容</summary>
		public string sAutoSendReceiptMessageContent = "";
		/// <summary>发卡短信内容</summary>
		public string sAutoSendRegisterMessageContent = "";
		/// <summary>卡余额提醒内容</summary>
		public string sCardMoneyMindContent = "";
		/// <summary>卡次数提醒内容</summary>
		public string sCardTimesMindContent = "";
		/// <summary>生日提醒内容</summary>
		public string sMemberBirthMindContent = "";
		/// <summary>未消费提醒内容</summary>
		public string sMemberReceiptMindContent = "";
		/// <summary>默认仓库</summary>
		public string sDefaultStock = "";
		/// <summary>IC卡密码</summary>
		public string sICCardPassword = "";
		/// <summary>营业短信接收号码</summary>
		public string sScorePhoneNumber = "";
		/// <summary>短信签名</summary>
		public string sSmsSub = "";
		/// <summary>收银员工（逗号分隔）</summary>
		public string strReceiptEmployeeName = "";
		#endregion

		/// <summary>
		/// 构造函数，读取程序目录下的 BasicSettings.xml
		/// </summary>
		public csMakeLog()
		{
			// When the file is missing the constructor returns early and settingRow stays null, so
			// every int field stays 0, every bool false and every string empty, and
			// getBasicSettingValue returns an empty string for any key.
			string strFile = Application.StartupPath + "/BasicSettings.xml";
			if (!File.Exists(strFile))
				return;
			DataSet ds = new DataSet();
			ds.ReadXml(strFile);
			// The parameter row is the first row of the second table that ReadXml produces; a file
			// whose layout yields fewer tables or no rows makes this line throw.
			settingRow = ds.Tables[1].Rows[0];

			// Numeric settings go through stringToInt, so a missing key or an unparseable value
			// becomes 0 and a fractional one is truncated, e.g. "15.9" gives 15.
			iAutoBackDatabase = stringToInt(getBasicSettingValue("AutoBackDatabase"));
			iCardFlag = stringToInt(getBasicSettingValue("CardFlag"));
			iCardNumberLenth = stringToInt(getBasicSettingValue("CardNumberLenth"));
			iICCardPort = stringToInt(getBasicSettingValue("ICCardPort"));
			iPrintMaxNameLength = stringToInt(getBasicSettingValue("PrintMaxNameLength"));
			iConsumptionCardFillPrint = stringToInt(getBasicSettingValue("ConsumptionCardFillPrint"));
			iConsumptionCardInforRegisterPrint = stringToInt(getBasicSettingValue("ConsumptionCardInforRegisterPrint"));
			iEmployeePrint = stringToInt(getBasicSettingValue("EmployeePrint"));
			iReceiptPrint = stringToInt(getBasicSettingValue("ReceiptPrint"));
			iManualReceiptBillNumber = stringToInt(getBasicSettingValue("ManualReceiptBillNumber"));
			iSmsSupplier = stringToInt(getBasicSettingValue("SmsSupplier"));
			iUseBarCodeAsSelect = stringToInt(getBasicSettingValue("UseBarCodeAsSelect"));
			iAutoSaleReduceStock = stringToInt(getBasicSettingValue("AutoSaleReduceStock"));
			iAutoRemind = stringToInt(getBasicSettingValue("AutoRemind"));
			// These XML keys carry a Left suffix that the field names drop, so renaming a field
			// must not change the key string.
			iMemberBirthMind = stringToInt(getBasicSettingValue("MemberBirthLeftMind"));
			iMemberBookMind = stringToInt(getBasicSettingValue("MemberBookLeftMind"));
			iCardMoneyMind = stringToInt(getBasicSettingValue("CardMoneyLeftMind"));
			iCardTimesMind = stringToInt(getBasicSettingValue("CardTimesLeftMind"));
			iMemberCareMind = stringToInt(getBasicSettingValue("MemberCareLeftMind"));
			iMemberReceiptMind = stringToInt(getBasicSettingValue("MemberReceiptLeftMind"));

			// A flag is on only when its value truncates to exactly 1: "1" and "1.5" turn it on,
			// while "2", "true" or an empty value leave it off.
			bAutoReceiveSms = stringToInt(getBasicSettingValue("AutoReceiveSms")) == 1;
			bAutoSendBookingMessage = stringToInt(getBasicSettingValue("AutoSendBookingMessage")) == 1;
			bAutoSendFillMessage = stringToInt(getBasicSettingValue("AutoSendFillMessage")) == 1;
			bAutoSendRegisterMessage = stringToInt(getBasicSettingValue("AutoSendRegisterMessage")) == 1;
			bCardMoneyMind = stringToInt(getBasicSettingValue("CardMoneyMind")) == 1;
			bCardTimesMind = stringToInt(getBasicSettingValue("CardTimesMind")) == 1;
			bDirectWorkCheckRegister = stringToInt(getBasicSettingValue("DirectWorkCheckRegister")) == 1;
			bEmployeeBirthMind = stringToInt(getBasicSettingValue("EmployeeBirthMind")) == 1;
			bEmployeeScoreMind = stringToInt(getBasicSettingValue("EmployeeScoreMind")) == 1;
			bFingerRegister = stringToInt(getBasicSettingValue("FingerRegister")) == 1;
			bMemberBirthMind = stringToInt(getBasicSettingValue("MemberBirthMind")) == 1;
			bMemberBookMind = stringToInt(getBasicSettingValue("MemberBookMind")) == 1;
			bMemberCareMind = stringToInt(getBasicSettingValue("MemberCareMind")) == 1;
			bMemberReceiptMind = stringToInt(getBasicSettingValue("MemberReceiptMind")) == 1;
			bProductLackDepositMind = stringToInt(getBasicSettingValue("ProductLackDepositMind")) == 1;
			bProductOverDepositMind = stringToInt(getBasicSettingValue("ProductOverDepositMind")) == 1;
			bShortMoneyMind = stringToInt(getBasicSettingValue("ShortMoneyMind")) == 1;

			// Text settings are kept as written; a missing column yields an empty string rather
			// than null.
			sAutoSendBookingMessageContent = getBasicSettingValue("AutoSendBookingMessageContent");
			sAutoSendFillMessageContent = getBasicSettingValue("AutoSendFillMessageContent");
			sAutoSendReceiptMessageContent = getBasicSettingValue("AutoSendReceiptMessageContent");
			sAutoSendRegisterMessageContent = getBasicSettingValue("AutoSendRegisterMessageContent");
			sCardMoneyMindContent = getBasicSettingValue("CardMoneyMindContent");
			sCardTimesMindContent = getBasicSettingValue("CardTimesMindContent");
			sMemberBirthMindContent = getBasicSettingValue("MemberBirthMindContent");
			sMemberReceiptMindContent = getBasicSettingValue("MemberReceiptMindContent");
			sDefaultStock = getBasicSettingValue("DefaultStock");
			sICCardPassword = getBasicSettingValue("ICCardPassword");
			sScorePhoneNumber = getBasicSettingValue("ScorePhoneNumber");
			sSmsSub = getBasicSettingValue("SmsSub");
			strReceiptEmployeeName = getBasicSettingValue("ReceiptEmployeeName");
		}

		/// <summary>
		/// 取基本参数的值（没有该参数时为空串）
		/// </summary>
		/// <param name="strKey">参数名，如 PrintType</param>
		/// <returns>参数值</returns>
		public string getBasicSettingValue(string strKey)
		{
			// The column is checked first, so a key the XML file lacks returns an empty string
			// instead of throwing; a column holding DBNull also gives an empty string through
			// ToString.
			if (settingRow == null || !settingRow.Table.Columns.Contains(strKey))
				return "";
			return settingRow[strKey].ToString();
		}

		/// <summary>公司名称</summary>
		public string GetCompanyName()
		{
			return getBasicSettingValue("CompanyName");
		}

		/// <summary>分店名称</summary>
		public string GetSubCompanyName()
		{
			return getBasicSettingValue("SubCompanyName");
		}

		/// <summary>公司地址</summary>
		public string GetAddress()
		{
			return getBasicSettingValue("Address");
		}

		/// <summary>联系电话</summary>
		public string GetTelNumber()
		{
			return getBasicSettingValue("Telephone");
		}

		/// <summary>小票上的服务承诺</summary>
		public string GetServiceLogo()
		{
			return getBasicSettingValue("ServicePromise");
		}

		/// <summary>联系人</summary>
		public string GetContacter()
		{
			return getBasicSettingValue("Contacter");
		}

		#region 数据库版本
		/// <summary>
		/// 当前数据库版本（yyyyMMdd，无版本表时为0）
		/// </summary>
		public int getDataBaseVersion()
		{
			// max() over an empty table still returns one row whose value is NULL; its ToString is
			// empty and stringToInt turns it into 0, the same result as a failed query.
			DataTable dt = dBo.ExecSQLQuery("SELECT max(版本) AS 版本 FROM DataBaseVersion");
			if (dt == null || dt.Rows.Count == 0)
				return 0;
			return stringToInt(dt.Rows[0]["版本"].ToString());
		}

		/// <summary>
		/// 记录数据库已升级到的版本
		/// </summary>
		/// <param name="iVersion">版本（yyyyMMdd）</param>
		public void updateDataBaseVersion(int iVersion)
		{
			// There is no WHERE clause, so every row of DataBaseVersion receives the value; if the
			// table has no rows nothing is stored and getDataBaseVersion keeps returning 0.
			dBo.ExecSQLNonQuery("UPDATE DataBaseVersion SET 版本 = " + iVersion);
		}
		#endregion

		#region 操作日志
		/// <summary>
		/// All four public log methods end here; each call inserts one Log row with the current
		/// user from csBasicConfig and the local time as yyyy-MM-dd HH:mm:ss, and both text values
		/// have single quotes doubled so a quote in a form title cannot end the literal.
		/// </summary>
		private void writeLog(string strContent)
		{
			string sql = "INSERT INTO Log ( 操作员, 操作时间, 操作内容) VALUES ( '";
			sql += sqlText(csBasicConfig.strUserName) + "','";
			sql += DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") + "','";
			sql += sqlText(strContent) + "')";
			dBo.ExecSQLNonQuery(sql);
		}

		/// <summary>
		/// 记录用户登录
		/// </summary>
		public void userLogon()
		{
			writeLog("登录系统");
		}

		/// <summary>
		/// 记录进入窗体
		/// </summary>
		/// <param name="strTitle">窗体标题</param>
		public void userEnter(string strTitle)
		{
			writeLog("进入" + strTitle);
		}

		/// <summary>
		/// 记录退出窗体
		/// </summary>
		/// <param name="strTitle">窗体标题</param>
		public void userOut(string strTitle)
		{
			writeLog("退出" + strTitle);
		}

		/// <summary>
		/// 记录一项操作
		/// </summary>
		/// <param name="strContent">操作内容</param>
		public void userOperate(string strContent)
		{
			writeLog(strContent);
		}

		/// <summary>
		/// 当前登录用户的权限串
		/// </summary>
		public string getUserPower()
		{
			// Looks the logged-in user up by name; an unknown user or a failed query gives an
			// empty permission string, and with duplicate names the first returned row is used.
			DataTable dt = dBo.ExecSQLQuery("SELECT 权限 FROM UserInfor WHERE 用户名称 = '" + sqlText(csBasicConfig.strUserName) + "'");
			if (dt == null || dt.Rows.Count == 0)
				return "";
			return dt.Rows[0]["权限"].ToString();
		}
		#endregion

		#region 注册及体验版限制
		/// <summary>
		/// 表中的记录数
		/// </summary>
		/// <param name="strTable">表名</param>
		public int getDataCount(string strTable)
		{
			// strTable is put into the SQL without quoting, so callers must pass a plain table
			// name; a failed query returns 0.
			DataTable dt = dBo.ExecSQLQuery("SELECT count(*) AS 数量 FROM " + strTable);
			if (dt == null || dt.Rows.Count == 0)
				return 0;
			return stringToInt(dt.Rows[0]["数量"].ToString());
		}

		/// <summary>
		/// 是否已注册：注册数据（RegData.结束）存在且能解出有效日期
		/// </summary>
		public bool isSerialNumber()
		{
			// Only the first row of RegData is examined.
			DataTable dt = dBo.ExecSQLQuery("Select 结束 From RegData");
			if (dt == null || dt.Rows.Count == 0)
				return false;
			// The stored end value is decrypted with csSecurity.SDecryptString; registration
			// counts as present when the result parses as an exact yyyyMMdd date, and that date is
			// not compared with today.
			string strDate = csSecurity.SDecryptString(dt.Rows[0]["结束"].ToString(), "REGDATA_KEY_PLACEHOLDER");
			DateTime dtEnd;
			return DateTime.TryParseExact(strDate, "yyyyMMdd", CultureInfo.CurrentCulture, DateTimeStyles.None, out dtEnd);
		}

		/// <summary>
		/// 在屏幕右下角弹出体验版数据量已满的提示
		/// </summary>
		public void ShowTaskbarNotifier()
		{
			// A new window is built on each call, so repeated calls show separate notices.
			Form fm = new Form();
			fm.Name = "TaskbarNotifier";
			fm.Text = "软件提醒";
			fm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
			fm.ShowInTaskbar = false;
			fm.TopMost = true;
			fm.StartPosition = FormStartPosition.Manual;
			fm.Size = new Size(280, 150);
			// WorkingArea excludes the taskbar, so subtracting the form size from its right and
			// bottom edges puts the notice in the corner just above the taskbar, e.g. a 1920x1040
			// area gives location 1640, 890.
			Rectangle rc = Screen.PrimaryScreen.WorkingArea;
			fm.Location = new Point(rc.Right - fm.Width, rc.Bottom - fm.Height);
			Label lb = new Label();
			lb.Dock = DockStyle.Fill;
			lb.TextAlign = ContentAlignment.MiddleCenter;
			lb.Text = "您现在使用的是软件体验版本，体验版最多可录入顾客" + csBasicConfig.iMaxMember + "个、消费卡" + csBasicConfig.iMaxCard
				+ "张、产品单据" + csBasicConfig.iMaxProduct + "张、收银单" + csBasicConfig.iMaxReceipt + "张，数据已达到限制。\r\n如需继续使用，请购买正式版！";
			// Clicking anywhere on the text closes the notice early.
			lb.Click += delegate { fm.Close(); };
			fm.Controls.Add(lb);
			// A Windows Forms timer ticks on the UI thread, so closing the form from Tick is
			// allowed; after 10 000 ms it stops itself and closes the form.
			Timer tm = new Timer();
			tm.Interval = 10000;
			tm.Tick += delegate { tm.Stop(); fm.Close(); };
			// The timer is disposed whichever way the form closes, so a notice closed by a click
			// leaves no timer running.
			fm.FormClosed += delegate { tm.Dispose(); };
			// Show is not modal, so the method returns at once and the caller keeps running.
			fm.Show();
			tm.Start();
		}
		#endregion

		#region 数据备份与恢复
		private string dataBaseFile()
		{
			// The database file name comes from the DataSource appSettings entry and is taken as
			// relative to the startup folder.
			return Application.StartupPath + "/" + ConfigurationSettings.AppSettings["DataSource"];
		}

		/// <summary>
		/// 备份数据库文件
		/// </summary>
		/// <param name="strFile">备份文件名</param>
		public void BackDataBase(string strFile)
		{
			// An existing backup file of the same name is replaced without asking.
			File.Copy(dataBaseFile(), strFile, true);
		}

		/// <summary>
		/// 用备份文件恢复数据库
		/// </summary>
		/// <param name="strFile">备份文件名</param>
		public void RollbackDataBase(string strFile)
		{
			// Overwrites the live database file with the chosen backup; whatever was stored after
			// that backup is lost.
			File.Copy(strFile, dataBaseFile(), true);
		}

		/// <summary>
		/// 备份基本参数文件
		/// </summary>
		/// <param name="strFile">备份文件名</param>
		public void BackBasicSettings(string strFile)
		{
			File.Copy(Application.StartupPath + "/BasicSettings.xml", strFile, true);
		}

		/// <summary>
		/// 恢复基本参数文件
		/// </summary>
		/// <param name="strFile">备份文件名</param>
		public void RollbackBasicSettings(string strFile)
		{
			// Replaces BasicSettings.xml; csMakeLog instances already created keep the old values,
			// because settings are read only in the constructor.
			File.Copy(strFile, Application.StartupPath + "/BasicSettings.xml", true);
		}
		#endregion

		#region 单号
		/// <summary>
		/// 取新单号：当天日期加四位流水号，流水号接当天收银单的最大单号
		/// </summary>
		/// <param name="strType">单据类型（收银单）</param>
		public string GetBillNumber(string strType)
		{
			string strDay = DateTime.Now.ToString("yyyyMMdd");
			int iMax = 0;
			// The pattern adds four single-character wildcards to today's yyyyMMdd prefix, so only
			// that day's numbers with exactly four more characters are read; strType is not used,
			// so numbers always continue from ReceiptBill.
			DataTable dt = dBo.ExecSQLQuery("SELECT 编号 FROM ReceiptBill WHERE 编号 LIKE '" + strDay + "____'");
			if (dt != null)
				foreach (DataRow dr in dt.Rows)
				{
					int i;
					// Suffixes that do not parse as integers are ignored, so a hand-entered number
					// with letters does not stop generation.
					if (int.TryParse(dr["编号"].ToString().Substring(8), out i) && i > iMax)
						iMax = i;
				}
			// With today's suffixes 0007 and 0012 the maximum is 12 and the result is the date
			// followed by 0013; with none it is the date followed by 0001. The number is only
			// computed, not reserved, so two callers that ask before either saves get the same
			// value.
			return strDay + (iMax + 1).ToString("0000");
		}

		/// <summary>
		/// 单据保存后更新单号。单号由当天收银单的最大单号推出，单据保存后该单号即已占用，无需另行记录
		/// </summary>
		/// <param name="strNumber">已用的单号</param>
		/// <param name="strType">单据类型（收银单）</param>
		public void UpdateBillNumber(string strNumber, string strType)
		{
		}
		#endregion

		#region 库存
		/// <summary>
		/// 产品入库：按产品把数量和金额加到该仓库的库存上，并重算库存单价
		/// </summary>
		/// <param name="dt">产品表（产品编号、数量、金额、库存金额）</param>
		/// <param name="strStock">仓库</param>
		/// <param name="bBillMoney">是：按单据金额入库；否：按库存金额（成本）入库</param>
		/// <returns>1成功，0失败</returns>
		public int GetInStock(DataTable dt, string strStock, bool bBillMoney)
		{
			// Sign +1 adds quantities and amounts; a null batch means the statements run at once
			// in their own transaction.
			return changeStock(dt, strStock, bBillMoney, 1, null);
		}

		/// <summary>
		/// 产品出库：按库存金额（成本）从该仓库的库存中减去
		/// </summary>
		/// <param name="dt">产品表</param>
		/// <param name="strStock">仓库</param>
		/// <returns>1成功，0失败</returns>
		public int GetOutStock(DataTable dt, string strStock)
		{
			// This overload always uses the 库存金额 column, the cost value.
			return changeStock(dt, strStock, false, -1, null);
		}

		/// <summary>
		/// 产品出库
		/// </summary>
		/// <param name="dt">产品表</param>
		/// <param name="strStock">仓库</param>
		/// <param name="bBillMoney">是：按单据金额出库；否：按库存金额出库</param>
		/// <returns>1成功，0失败</returns>
		public int GetOutStock(DataTable dt, string strStock, bool bBillMoney)
		{
			return changeStock(dt, strStock, bBillMoney, -1, null);
		}

		/// <summary>
		/// 产品入库，库存语句加入 alSql，由调用者与单据在同一事务中执行
		/// </summary>
		public int GetInStock(DataTable dt, string strStock, bool bBillMoney, ArrayList alSql)
		{
			return changeStock(dt, strStock, bBillMoney, 1, alSql);
		}

		/// <summary>
		/// 产品出库，库存语句加入 alSql，由调用者与单据在同一事务中执行
		/// </summary>
		public int GetOutStock(DataTable dt, string strStock, bool bBillMoney, ArrayList alSql)
		{
			return changeStock(dt, strStock, bBillMoney, -1, alSql);
		}

		/// <summary>
		/// Computes the new StockLeft row for every product in dt and either runs the statements as
		/// one transaction or hands them to the caller. iSign is +1 for stock in and -1 for stock
		/// out, and it applies to both quantity and amount.
		/// </summary>
		private int changeStock(DataTable dt, string strStock, bool bBillMoney, int iSign, ArrayList alBatch)
		{
			//同一产品合并
			ArrayList alProduct = new ArrayList();
			// alProduct keeps products in first-seen order while the two hashtables hold the
			// running signed totals, so several rows of one product become one statement.
			Hashtable htCount = new Hashtable();
			Hashtable htMoney = new Hashtable();
			foreach (DataRow dr in dt.Rows)
			{
				string strNo = dr["产品编号"].ToString();
				if (!htCount.ContainsKey(strNo))
				{
					alProduct.Add(strNo);
					htCount[strNo] = 0.0;
					htMoney[strNo] = 0.0;
				}
				// Cells are parsed as float through stringToSingle and then widened, so
				// unparseable cells count as 0 and large amounts keep only about seven significant
				// digits; e.g. two rows of one product with quantities 2 and 3 in an outbound call
				// total -5.
				htCount[strNo] = (double)htCount[strNo] + iSign * stringToSingle(dr["数量"].ToString());
				htMoney[strNo] = (double)htMoney[strNo] + iSign * stringToSingle(dr[bBillMoney ? "金额" : "库存金额"].ToString());
			}

			ArrayList alSql = new ArrayList();
			foreach (string strNo in alProduct)
			{
				// Stock and product are escaped because both sit in the one WHERE clause used for
				// the read and the update.
				string strWhere = " WHERE 仓库 = '" + sqlText(strStock) + "' AND 产品编号 = '" + sqlText(strNo) + "'";
				DataTable dtStock = dBo.ExecSQLQuery("SELECT 数量, 金额, 单价 FROM StockLeft" + strWhere);
				// A failed read returns 0 before anything is written, because statements are only
				// collected in alSql at this point, so stock stays unchanged.
				if (dtStock == null)
					return 0;
				double dCount = (double)htCount[strNo];
				double dMoney = (double)htMoney[strNo];
				double dPrice = 0;
				// Existing stock is added to the change; a product with no row starts from
				// quantity 0, amount 0 and price 0.
				if (dtStock.Rows.Count > 0)
				{
					dCount += stringToDouble(dtStock.Rows[0]["数量"].ToString());
					dMoney += stringToDouble(dtStock.Rows[0]["金额"].ToString());
					dPrice = stringToDouble(dtStock.Rows[0]["单价"].ToString());
				}
				// Price is the average amount per unit. It is recalculated only when the new
				// quantity is not zero to four decimals, which avoids dividing by zero; otherwise
				// the old price stays. Example: 10 units worth 100 plus an inbound 5 units worth
				// 60 gives 15 and 160, price 10.66666667; an outbound 3 units costing 30 then
				// gives 12 and 130, price 10.83333333.
				if (Math.Round(dCount, 4) != 0)
					dPrice = Math.Round(dMoney / dCount, 8);
				// An existing row is updated, otherwise a new one is inserted; outbound stock of a
				// product with no row therefore creates a row with negative quantity and amount.
				if (dtStock.Rows.Count > 0)
					alSql.Add("UPDATE StockLeft SET 数量 = " + sqlNumber(dCount) + ", 金额 = " + sqlNumber(dMoney) + ", 单价 = " + sqlNumber(dPrice) + strWhere);
				else
					alSql.Add("INSERT INTO StockLeft ( 仓库, 产品编号, 数量, 金额, 单价) VALUES ( '" + sqlText(strStock) + "','" + sqlText(strNo) + "',"
						+ sqlNumber(dCount) + "," + sqlNumber(dMoney) + "," + sqlNumber(dPrice) + ")");
			}
			// With a caller batch the statements are only appended and 1 is returned, so the
			// caller runs them together with its bill statements. Stock is read when this method
			// runs, so statements already queued in the batch for the same product are not
			// reflected in these totals.
			if (alBatch != null)
			{
				alBatch.AddRange(alSql);
				return 1;
			}
			// Without a batch the result of TransExecute is returned unchanged.
			return dBo.TransExecute(alSql);
		}
		#endregion

		#region 数据处理
		/// <summary>
		/// 按条件筛选表中的行
		/// </summary>
		/// <param name="dt">数据表</param>
		/// <param name="strFilter">筛选条件，如 类别='仓库信息'</param>
		/// <returns>结构相同的新表</returns>
		public DataTable getDataByFilter(DataTable dt, string strFilter)
		{
			// Clone copies only the schema, so the result starts with the same columns and no
			// rows; Select picks the matching rows and ImportRow copies each one with its row
			// state. An empty filter copies all rows.
			DataTable dtResult = dt.Clone();
			foreach (DataRow dr in dt.Select(strFilter))
				dtResult.ImportRow(dr);
			return dtResult;
		}

		/// <summary>
		/// 字符串转为数值，不能转换时为0
		/// </summary>
		public float stringToSingle(string str)
		{
			float f;
			// Parsing uses the current culture, so a comma decimal separator is accepted only
			// where the culture uses one.
			return float.TryParse(str, out f) ? f : 0;
		}

		/// <summary>
		/// 字符串转为整数（小数取整），不能转换时为0
		/// </summary>
		public int stringToInt(string str)
		{
			double d;
			// Parsed as double and then cast, which truncates toward zero: "3.9" gives 3 and
			// "-3.9" gives -3.
			return double.TryParse(str, out d) ? (int)d : 0;
		}

		/// <summary>
		/// 表中某列是否已有该值
		/// </summary>
		public bool isValueExistInTable(string strTable, string strColumn, string strValue)
		{
			// strTable and strColumn are inserted as written and only the value is escaped; a
			// failed query counts as not existing.
			DataTable dt = dBo.ExecSQLQuery("SELECT count(*) AS 数量 FROM " + strTable + " WHERE " + strColumn + " = '" + sqlText(strValue) + "'");
			return dt != null && dt.Rows.Count > 0 && stringToInt(dt.Rows[0]["数量"].ToString()) > 0;
		}

		/// <summary>
		/// 汉字串的拼音首字母（GB2312一级汉字），字母和数字原样保留
		/// </summary>
		public string GetFirstLetter(string str)
		{
			// iArea holds 24 ascending bounds for the 23 letters in strLetter, and a code in
			// [iArea[i], iArea[i+1]) maps to strLetter[i], so the array must always keep one more
			// entry than the letter string.
			int[] iArea = { 0xB0A1, 0xB0C5, 0xB2C1, 0xB4EE, 0xB6EA, 0xB7A2, 0xB8C1, 0xB9FE, 0xBBF7, 0xBFA6, 0xC0AC, 0xC2E8,
				0xC4C3, 0xC5B6, 0xC5BE, 0xC6DA, 0xC8BB, 0xC8F6, 0xCBFA, 0xCDDA, 0xCEF4, 0xD1B9, 0xD4D1, 0xD7FA };
			string strLetter = "ABCDEFGHJKLMNOPQRSTWXYZ";
			Encoding gb = Encoding.GetEncoding("gb2312");
			StringBuilder sb = new StringBuilder();
			foreach (char c in str)
			{
				// ASCII characters are handled directly: letters and digits are kept in upper
				// case, while spaces and punctuation are dropped.
				if (c < 128)
				{
					if (char.IsLetterOrDigit(c))
						sb.Append(char.ToUpper(c));
					continue;
				}
				// Other characters are encoded as gb2312, and those that do not give two bytes are
				// skipped.
				byte[] b = gb.GetBytes(c.ToString());
				if (b.Length < 2)
					continue;
				// The two bytes form one number with the first byte high, which is then checked
				// against the ranges; a code below the first bound or at or above the last matches
				// no range and adds nothing.
				int iCode = b[0] * 256 + b[1];
				for (int i = 0; i < strLetter.Length; i++)
					if (iCode >= iArea[i] && iCode < iArea[i + 1])
						sb.Append(strLetter[i]);
			}
			return sb.ToString();
		}

		/// <summary>
		/// 导出数据表为Excel可打开的制表符分隔文件
		/// </summary>
		/// <param name="dt">数据表</param>
		/// <param name="strTitle">标题</param>
		/// <param name="strFile">文件名</param>
		public void Export(DataTable dt, string strTitle, string strFile)
		{
			// The file is written as UTF-16 with a byte order mark, which Excel reads as
			// tab-separated text, and an existing file is overwritten.
			StreamWriter sw = new StreamWriter(strFile, false, Encoding.Unicode);
			sw.WriteLine(strTitle);
			// One array is reused for the header and every row, since all lines have the same
			// column count.
			string[] strLine = new string[dt.Columns.Count];
			for (int i = 0; i < dt.Columns.Count; i++)
				strLine[i] = dt.Columns[i].ColumnName;
			sw.WriteLine(string.Join("\t", strLine));
			foreach (DataRow dr in dt.Rows)
			{
				// Deleted rows are skipped because reading their current values would throw.
				if (dr.RowState == DataRowState.Deleted)
					continue;
				for (int i = 0; i < dt.Columns.Count; i++)
					strLine[i] = dr[i].ToString().Replace("\t", " ").Replace("\r", " ").Replace("\n", " ");
				sw.WriteLine(string.Join("\t", strLine));
			}
			sw.Close();
		}

		/// <summary>
		/// 号码类别：1手机号码（1开头11位），0固定电话或小灵通（0开头10到12位），-1不是电话号码
		/// </summary>
		public int CheckPhoneNumber(string strNumber)
		{
			// Surrounding spaces are ignored, but any other non-digit, such as a dash or a plus
			// sign, makes the number invalid.
			string str = strNumber.Trim();
			foreach (char c in str)
				if (c < '0' || c > '9')
					return -1;
			// An empty string passes the digit loop and falls through to -1. An 11-digit number
			// starting with 1 returns 1, a 10- to 12-digit number starting with 0 returns 0, and
			// an 11-digit number starting with 2 returns -1.
			if (str.Length == 11 && str.StartsWith("1"))
				return 1;
			if (str.Length >= 10 && str.Length <= 12 && str.StartsWith("0"))
				return 0;
			return -1;
		}

		/// <summary>
		/// 多列下拉框选中行中某列的值
		/// </summary>
		/// <param name="strColumn">列名</param>
		/// <param name="mcc">多列下拉框</param>
		public string GetMultiComboSelectItem(string strColumn, MultiColumnCombo mcc)
		{
			// Only a DataTable source is searched; any other source, or no selection, returns an
			// empty string.
			DataTable dt = mcc.DataSource as DataTable;
			if (dt == null || mcc.Value == null)
				return "";
			// Rows are compared by the string form of the ValueMember column, and the first match
			// supplies the requested column.
			foreach (DataRow dr in dt.Rows)
				if (dr[mcc.ValueMember].ToString() == mcc.Value.ToString())
					return dr[strColumn].ToString();
			return "";
		}

		/// <summary>
		/// 给表格的下拉列表列（版面中 EditType 为 DropDownList）加上可选的值
		/// </summary>
		/// <param name="grid">表格</param>
		/// <param name="strColumn">列</param>
		/// <param name="items">可选的值</param>
		public void addDropList(GridEX grid, string strColumn, string[] items)
		{
			// Each item is added with the same value and display text, so the cell stores exactly
			// the string shown.
			GridEXColumn col = grid.RootTable.Columns[strColumn];
			foreach (string str in items)
				col.ValueList.Add(str, str);
		}
		#endregion

		private string sqlText(string str)
		{
			// Null becomes empty, and each single quote is doubled so the value stays inside a
			// quoted SQL literal.
			return (str ?? "").Replace("'", "''");
		}

		private double stringToDouble(string str)
		{
			double d;
			return double.TryParse(str, out d) ? d : 0;
		}

		private string sqlNumber(double d)
		{
			// Invariant culture keeps '.' as the decimal point whatever the regional settings are.
			return d.ToString(CultureInfo.InvariantCulture);
		}
	}
}
