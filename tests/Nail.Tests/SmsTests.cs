/*
 * Tests the SMS paths against a Python gateway stub. The SmsGateway fixture starts it once per
 * test class on the port taken from the configured service URL, with accounts salon (balance 100)
 * and poor (balance 1). The outbox file the stub writes is read back by number through Sent, while
 * the app's own SendSms table is queried separately to check what it logged. Each test resets the
 * database and dialog log and sets the salon account and signature. It then drives a screen and
 * compares outbox and log, and Dispose closes every form.
 */
using System;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Xunit;
using static elvetra.Tests.Ui;

namespace elvetra.Tests
{
	/// <summary>The local SMS gateway (stubs/SmsGateway) on the port App.config names: account salon (balance 100) and poor (balance 1).</summary>
	public class SmsGateway : IDisposable
	{
		/// <summary>
		/// A temp file shared by every test in the class and deleted when the fixture is disposed.
		/// </summary>
		public readonly string Outbox = Path.GetTempFileName();
		/// <summary>
		/// The port is read from the URL configured for the SMS service, so the app under test
		/// reaches the stub without any other setup.
		/// </summary>
		readonly int port = new Uri(ConfigurationSettings.AppSettings["Vallalia.Common.angelsmsws.SendSms"]).Port;
		Process gw;

		public SmsGateway() { Start(); }

		public void Start()
		{
			// A successful connection means something already listens on the port, which is
			// treated as an error. The SocketException is the expected free-port case.
			try { new TcpClient("127.0.0.1", port).Close(); throw new InvalidOperationException("port " + port + " is taken: another SMS gateway is running"); }
			catch (SocketException) { }
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// Walks up parent directories until one holds the stub script, so the tests run from
			// any build output depth.
			while (!File.Exists(Path.Combine(dir, "stubs/SmsGateway/smsgateway.py")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			// Each --account is name:password:balance. Passing the same outbox path again after
			// Stop keeps earlier lines.
			gw = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/SmsGateway/smsgateway.py") + "\" --port " + port
				+ " --outbox \"" + Outbox + "\" --account salon:secret:100 --account poor:secret:1") { UseShellExecute = false });
			// Polls up to 100 times at 100 ms, about 10 seconds, and returns at the first
			// connection. If none succeeds, Start returns without an error.
			for (int i = 0; i < 100; i++)
			{
				try { new TcpClient("127.0.0.1", port).Close(); return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
		}

		/// <summary>
		/// WaitForExit makes sure the port is released before a later Start probes it.
		/// </summary>
		public void Stop() { gw.Kill(); gw.WaitForExit(); }

		public void Dispose() { Stop(); File.Delete(Outbox); }

		/// <summary>The outbox lines for a number: time, service, account, number, message.</summary>
		public string[][] Sent(string number)
		{
			// Field 3 is the number. Lines are kept in outbox order, and an empty result means
			// nothing reached the gateway for that number.
			return File.ReadAllLines(Outbox).Select(l => l.Split('\t')).Where(f => f[3] == number).ToArray();
		}
	}

	/// <summary>SMS to members: 短信管理, the automatic notice, 自动提醒, through the gateway stand-in.</summary>
	public class SmsTests : IClassFixture<SmsGateway>, IDisposable
	{
		/// <summary>
		/// One gateway instance shared by all tests in the class through IClassFixture.
		/// </summary>
		readonly SmsGateway gw;
		readonly csDataBaseOperator dBo;

		public SmsTests(SmsGateway gw)
		{
			this.gw = gw;
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
			// Settings are given as name and value pairs; SmsSub is the signature appended as
			// 【美甲店】.
			Setting("SmsUserName", "salon", "SmsPassword", "secret", "SmsSub", "美甲店");
		}

		public void Dispose()
		{
			CloseAll();
		}

		static object Field(object o, string name)
		{
			// Reads a private instance field by name; a wrong name makes GetField return null and
			// GetValue throw.
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		static fmSmsManage SmsManage(fmMain main)
		{
			main.openSmsManage();
			// Single requires exactly one management window to be open.
			return Application.OpenForms.OfType<fmSmsManage>().Single();
		}

		DataRow[] SendSmsRows(string number)
		{
			// Uses StartsWith because numbers may be stored with a trailing ';', as the seeded log
			// rows are.
			return dBo.ExecSQLQuery("SELECT * FROM SendSms").Select().Where(r => r["号码"].ToString().StartsWith(number)).ToArray();
		}

		[Theory]
		[InlineData("0", "ISmsService")]
		[InlineData("1", "SendSms")]
		[InlineData("2", "SendSms")]
		public void ManageSendsThroughTheChosenChannelAndLogsIt(string supplier, string service)
		{
			Setting("SmsSupplier", supplier);
			fmMain main = Login();
			// Appending the channel digit gives each case its own number, so outbox lines from
			// earlier cases do not match.
			string number = "1390000000" + supplier;
			fmSmsManage f = SmsManage(main);
			Assert.Equal(1, main.addToSmsTable("张三", number, "本周会员日全场八折"));
			Find<Button>(f, "uibt_Send").PerformClick();

			string[] sent = gw.Sent(number).Single();
			// Skip(1) drops the time. The second field names the gateway service each channel
			// uses: ISmsService for channel 0 and SendSms for channels 1 and 2.
			Assert.Equal(new[] { service, "salon", number, "本周会员日全场八折【美甲店】" }, sent.Skip(1));
			DataRow row = SendSmsRows(number).Single();
			Assert.Equal("发送成功", row["结果"]);
			Assert.Equal("手工发送", row["类别"]);
			Assert.Equal("本周会员日全场八折【美甲店】", row["内容"]);
			// A successful send empties the queue and records the result in the result table.
			Assert.Empty(((DataTable)Field(f, "dtSmsTable")).Rows);
			Assert.Equal("发送成功", ((DataTable)Field(f, "dtSmsResultTable")).Rows[0]["结果"]);
		}

		[Fact]
		public void GroupBeyondTheBalanceIsNotSent()
		{
			Setting("SmsSupplier", "1", "SmsUserName", "poor");
			fmMain main = Login();
			fmSmsManage f = SmsManage(main);
			// One group entry carries two ';'-separated numbers, so it needs 2 messages while poor
			// has 1.
			Assert.Equal(1, main.addToSmsTable("张三;李四;", "13900000011;13900000012;", "周末有空来做指甲", true));
			Find<Button>(f, "uibt_Send").PerformClick();

			Assert.True(Dialogs.Said("账户内短信余量 【1】 不足以发送 【2】 条短信"));
			Assert.Empty(gw.Sent("13900000011"));
			Assert.Empty(SendSmsRows("13900000011"));
			// The queued entry stays, since nothing was sent.
			Assert.Single(((DataTable)Field(f, "dtSmsTable")).Rows);
		}

		[Theory]
		[InlineData("0", "美甲店", "代开发票【美甲店】", "发送失败, 内容包含不合法文字")]
		[InlineData("0", "", "周末有空来做指甲", "发送失败, 签名格式不正确")]
		[InlineData("2", "", "周末有空来做指甲", "发送失败, 请加上签名【店名】")]
		public void RefusedMessageIsLoggedWithTheReason(string supplier, string sub, string content, string result)
		{
			Setting("SmsSupplier", supplier, "SmsSub", sub);
			fmMain main = Login();
			fmSmsManage f = SmsManage(main);
			// The signature is stripped before queuing, and the log must still show the full
			// content, so the app adds it back when a signature is set.
			main.addToSmsTable("张三", "13900000041", content.Replace("【美甲店】", ""));
			Find<Button>(f, "uibt_Send").PerformClick();

			// Nothing reaches the outbox in any of the refused cases, while the log still records
			// the reason.
			Assert.Empty(gw.Sent("13900000041"));
			DataRow row = SendSmsRows("13900000041").Single();
			Assert.Equal(content, row["内容"]);
			Assert.Equal(result, row["结果"]);
		}

		/// <summary>
		/// Tops up 张丽's 储值卡 00000001 by 500 in 充值 with the top-up notice on; the notice fmCardFill
		/// opens sends on its own timer and is closed (确定关闭) once it has; returns what it said.
		/// </summary>
		string TopUpWithNotice()
		{
			// Channel 2 with the top-up notice on. The placeholders are filled from the top-up, so
			// the card holding 1000 plus 500 gives a balance of 1500.
			Setting("SmsSupplier", "2", "AutoSendFillMessage", "1",
				"AutoSendFillMessageContent", "[顾客姓名]您好，卡[卡号]充值[充值金额]元，余额[卡余额]元。");
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名, 提成系数) VALUES ('E1', '王芳', 1)");
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名, 手机号码, 阴历, 积分) VALUES ('M001', '张丽', '13900000021', 0, 0)");
			dBo.ExecSQLNonQuery("INSERT INTO ConsumptionCardClass (类别名称, 类型, 金额, 折扣率, 提成比例, 有效期, 消费提成系数, 发卡积分比例, 充值积分比例) VALUES ('金卡', '储值卡', 1000, 0.8, 0.05, 12, 1, 0.1, 0.1)");
			dBo.ExecSQLNonQuery("INSERT INTO ConsumptionCardInfor (卡号, 顾客编号, 顾客姓名, 单号, 卡级, 金额, 余额, 积分, 办卡日期, 终止日期) VALUES ('00000001', 'M001', '张丽', 'B1', '金卡', 1000, 1000, 0, '" + DateTime.Today + "', '" + DateTime.Today.AddYears(1) + "')");
			fmMain main = Login();
			main.openCardFill();
			fmCardFill f = main.OwnedForms.OfType<fmCardFill>().Last();
			Swipe(f, "00000001");
			Find<Control>(f, "tb_Money").Text = "500";
			Find<Control>(f, "mcc_Employee1").Text = "王芳";
			string said = null;
			// Claims every fmSendMessage while it is shown. Only once btnExit is enabled, after
			// the send has finished, does it take the caption and close the form. If that never
			// happens, the method returns null. Other forms return false and get the default
			// handling.
			Dialogs.Handle = form =>
			{
				if (!(form is fmSendMessage)) return false;
				if (Find<Button>(form, "btnExit").Enabled)
				{
					said = Find<Label>(form, "lb_Caption").Text;
					Find<Button>(form, "btnExit").PerformClick();
				}
				return true;
			};
			Find<Button>(f, "btnSave").PerformClick();
			Assert.True(Dialogs.Said("成功充值！"));
			return said;
		}

		[Fact]
		public void TopUpNoticeIsSentAndLogged()
		{
			// The caption of the notice form is the send result shown to the user.
			Assert.Equal("发送成功", TopUpWithNotice());

			Assert.Equal("张丽您好，卡00000001充值500元，余额1500元。【美甲店】", gw.Sent("13900000021").Single()[4]);
			DataRow row = SendSmsRows("13900000021").Single();
			Assert.Equal("充值", row["类别"]);
			Assert.Equal("发送成功", row["结果"]);
		}

		[Fact]
		public void NoticeWhileTheGatewayIsDownSaysNetworkError()
		{
			// With the gateway killed, the notice fails at the network level.
			gw.Stop();
			try
			{
				Assert.Equal("发送失败！网络错误", TopUpWithNotice());
				Assert.Equal("发送失败！网络错误", SendSmsRows("13900000021").Single()["结果"]);
			}
			finally { gw.Start(); }
			// Checked after the restart: the outbox holds nothing for this number, so the failed
			// notice was never delivered.
			Assert.Empty(gw.Sent("13900000021"));
		}

		[Fact]
		public void BirthdayReminderIsSentThroughSmsManage()
		{
			Setting("SmsSupplier", "1", "MemberBirthMind", "1", "MemberBirthMindContent", "生日快乐！本月到店护理八折");
			// 赵六's birthday is today and 钱七's was yesterday, so only 赵六 should be reminded.
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名, 手机号码, 生日, 阴历) VALUES ('M001', '赵六', '13900000031', '" + DateTime.Today.AddYears(-30) + "', 0)");
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名, 手机号码, 生日, 阴历) VALUES ('M002', '钱七', '13900000032', '" + DateTime.Today.AddYears(-30).AddDays(-1) + "', 0)");
			fmMain main = Login();
			Menu(main, "自动提醒").PerformClick();
			fmSmsAlarm alarm = Application.OpenForms.OfType<fmSmsAlarm>().Single();
			((Thread)Field(alarm, "thread1")).Join();
			Application.DoEvents();

			DataRow reminder = ((DataTable)Field(alarm, "dtTable")).Rows.Cast<DataRow>().Single();
			Assert.Equal("顾客生日提醒", reminder["类别"]);
			Assert.Equal("赵六", reminder["姓名"]);
			GridEX grid = Find<GridEX>(alarm, "gridEX1");
			// The predefined-content item queues the reminder in 短信管理, where it is sent with the
			// birthday text and signature.
			grid.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == "发送短信(预定义内容)").PerformClick();
			Find<Button>(Application.OpenForms.OfType<fmSmsManage>().Single(), "uibt_Send").PerformClick();

			Assert.Equal("生日快乐！本月到店护理八折【美甲店】", gw.Sent("13900000031").Single()[4]);
			Assert.Equal("发送成功", SendSmsRows("13900000031").Single()["结果"]);
		}

		[Fact]
		public void LogFindsTodaysFailuresAndResendsThem()
		{
			Setting("SmsSupplier", "1");
			// Numbers are stored with a trailing ';', as the app logs them.
			string sql = "INSERT INTO SendSms (号码, 姓名, 内容, 时间, 结果, 类别) VALUES ('{0};', '孙八', '周末见【美甲店】', '{1}', '{2}', '手工发送')";
			dBo.ExecSQLNonQuery(string.Format(sql, "13900000051", DateTime.Now, "发送失败！网络错误"));
			dBo.ExecSQLNonQuery(string.Format(sql, "13900000052", DateTime.Now, "发送成功"));
			dBo.ExecSQLNonQuery(string.Format(sql, "13900000053", DateTime.Now.AddDays(-1), "发送失败, 错误代码:-3"));
			fmMain main = Login();
			fmSmsManage f = SmsManage(main);
			Find<TabControl>(f, "uiTab1").SelectedIndex = 1;
			Find<Button>(f, "btn_Find").PerformClick();

			GridEX log = Find<GridEX>(f, "gridEX2");
			// Only today's failure is found. Today's success and yesterday's failure are left out.
			Assert.Equal(new[] { "13900000051;" }, ((DataTable)log.DataSource).Rows.Cast<DataRow>().Select(r => r["号码"].ToString()));
			log.CheckAllRecords();
			Find<Button>(f, "btn_ResSend").PerformClick();
			// Resending queues the checked rows again, and uibt_Send then sends them.
			Find<Button>(f, "uibt_Send").PerformClick();

			Assert.StartsWith("周末见【美甲店】", gw.Sent("13900000051").Single()[4]);
			// The original failure stays in the log, and the resend adds a new successful row
			// after it.
			Assert.Equal(new[] { "发送失败！网络错误", "发送成功" }, SendSmsRows("13900000051").Select(r => r["结果"].ToString()));
		}

		[Fact]
		public void SettingsShowTheBalanceAndTurnAutoSendOffWithoutOne()
		{
			Menu(Login(), "基本数据设置").PerformClick();
			fmBasicDataSetting set = Application.OpenForms.OfType<fmBasicDataSetting>().Single();
			ComboBox supplier = Find<ComboBox>(set, "cbSmsSupplier");
			supplier.SelectedIndex = supplier.FindStringExact("0号通道-818");
			Find<Control>(set, "tb_SmsUserName").Text = "poor";
			Find<Button>(set, "btnSmsTest").PerformClick();
			// The test button asks the gateway for poor's balance of 1 on channel 0.
			Assert.Equal("短信账号[poor]名下的短信余量是：1，请保存设置！", Find<Label>(set, "lb_Left").Text);

			Find<Control>(set, "tb_SmsPassword").Text = "wrong";
			CheckBox fill = Find<CheckBox>(set, "chb_AutoSendFillMessage");
			fill.Checked = true;
			// With the wrong password no balance comes back, so turning on the automatic top-up
			// notice is refused and the box is unchecked again.
			Assert.True(Dialogs.Said("短信账号[poor]名下的短信已经用完，请联系销售商充值！"));
			Assert.False(fill.Checked);
		}
	}
}
