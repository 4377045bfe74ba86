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
using Xunit;

namespace elvetra.Tests
{
	/// <summary>The local SMS gateway (stubs/SmsGateway) on the port App.config names: account salon (balance 100) and poor (balance 1).</summary>
	public class SmsGateway : IDisposable
	{
		public readonly string Outbox = Path.GetTempFileName();
		readonly int port = new Uri(ConfigurationSettings.AppSettings["Vallalia.Common.angelsmsws.SendSms"]).Port;
		Process gw;

		public SmsGateway() { Start(); }

		public void Start()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			while (!File.Exists(Path.Combine(dir, "stubs/SmsGateway/smsgateway.py")))
				dir = Path.GetDirectoryName(dir.TrimEnd('/'));
			gw = Process.Start(new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs/SmsGateway/smsgateway.py") + "\" --port " + port
				+ " --outbox \"" + Outbox + "\" --account salon:secret:100 --account poor:secret:1") { UseShellExecute = false });
			for (int i = 0; i < 100; i++)
			{
				try { new TcpClient("127.0.0.1", port).Close(); return; }
				catch (SocketException) { Thread.Sleep(100); }
			}
		}

		public void Stop() { gw.Kill(); gw.WaitForExit(); }

		public void Dispose() { Stop(); File.Delete(Outbox); }

		/// <summary>The outbox lines for a number: time, service, account, number, message.</summary>
		public string[][] Sent(string number)
		{
			return File.ReadAllLines(Outbox).Select(l => l.Split('\t')).Where(f => f[3] == number).ToArray();
		}
	}

	/// <summary>SMS to members: 短信管理, the automatic notice, 自动提醒, through the gateway stand-in.</summary>
	public class SmsTests : IClassFixture<SmsGateway>, IDisposable
	{
		readonly SmsGateway gw;
		readonly csDataBaseOperator dBo;

		public SmsTests(SmsGateway gw)
		{
			this.gw = gw;
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
			Settings("SmsUserName", "salon", "SmsPassword", "secret", "SmsSub", "美甲店", "AutoRemind", "10");
		}

		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
		}

		/// <summary>Writes settings into BasicSettings.xml as 基本数据设置 saves them.</summary>
		static void Settings(params string[] pairs)
		{
			string file = Path.Combine(Application.StartupPath, "BasicSettings.xml");
			var ds = new DataSet();
			ds.ReadXml(file);
			for (int i = 0; i < pairs.Length; i += 2)
				ds.Tables[1].Rows[0][pairs[i]] = pairs[i + 1];
			ds.WriteXml(file, XmlWriteMode.IgnoreSchema);
		}

		static T Find<T>(Control f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true).Single();
		}

		static object Field(object o, string name)
		{
			return o.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(o);
		}

		/// <summary>Logs in as admin through the login window; returns the main window.</summary>
		static fmMain Login()
		{
			var f = new loginForm();
			f.Show();
			Find<ComboBox>(f, "cb_Name").Text = "admin";
			Find<TextBox>(f, "tb_Password").Text = "1234";
			Find<Button>(f, "btnLogon").PerformClick();
			return Application.OpenForms.OfType<fmMain>().Single();
		}

		static fmSmsManage SmsManage(fmMain main)
		{
			main.openSmsManage();
			return Application.OpenForms.OfType<fmSmsManage>().Single();
		}

		DataRow[] SendSmsRows(string number)
		{
			return dBo.ExecSQLQuery("SELECT * FROM SendSms").Select().Where(r => r["号码"].ToString().StartsWith(number)).ToArray();
		}

		[Theory]
		[InlineData("0", "ISmsService")]
		[InlineData("1", "SendSms")]
		[InlineData("2", "SendSms")]
		public void ManageSendsThroughTheChosenChannelAndLogsIt(string supplier, string service)
		{
			Settings("SmsSupplier", supplier);
			fmMain main = Login();
			string number = "1390000000" + supplier;
			fmSmsManage f = SmsManage(main);
			Assert.Equal(1, main.addToSmsTable("张三", number, "本周会员日全场八折"));
			Find<Button>(f, "uibt_Send").PerformClick();

			string[] sent = gw.Sent(number).Single();
			Assert.Equal(new[] { service, "salon", number, "本周会员日全场八折【美甲店】" }, sent.Skip(1));
			DataRow row = SendSmsRows(number).Single();
			Assert.Equal("发送成功", row["结果"]);
			Assert.Equal("手工发送", row["类别"]);
			Assert.Equal("本周会员日全场八折【美甲店】", row["内容"]);
			Assert.Empty(((DataTable)Field(f, "dtSmsTable")).Rows);
			Assert.Equal("发送成功", ((DataTable)Field(f, "dtSmsResultTable")).Rows[0]["结果"]);
		}
	}
}
