using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CrystalDecisions.CrystalReports.Engine;
using CrystalDecisions.Windows.Forms;
using Xunit;

namespace elvetra.Tests
{
	/// <summary>The report screens: opened from the main window's 报表 menu, made through their own 生成报表 button.</summary>
	public class ReportTests
	{
		readonly csDataBaseOperator dBo;

		public ReportTests()
		{
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
		}

		void Sql(params string[] statements)
		{
			foreach (string s in statements)
				Assert.True(dBo.ExecSQLNonQuery(s) >= 0, s);
		}

		static T Find<T>(Control f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true).Single();
		}

		/// <summary>Logs in as admin and opens a report from the main window's 报表 menu.</summary>
		static T Open<T>(string title) where T : Form
		{
			var login = new loginForm();
			login.Show();
			Find<ComboBox>(login, "cb_Name").Text = "admin";
			Find<TextBox>(login, "tb_Password").Text = "";
			Find<Button>(login, "btnLogon").PerformClick();
			fmMain main = Application.OpenForms.OfType<fmMain>().Single();
			var menu = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(m => m.Text == "报表(&T)");
			menu.DropDownItems.OfType<ToolStripMenuItem>().Single(m => m.Text == title).PerformClick();
			return main.MdiChildren.OfType<T>().Single();
		}

		static void CloseAll()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
		}

		static CrystalReportViewer Viewer(Form f)
		{
			return f.Controls.OfType<CrystalReportViewer>().Single();
		}

		/// <summary>The table the report shows (the viewer's grid).</summary>
		static DataTable Shown(Form f)
		{
			return (DataTable)((DataGridView)Viewer(f).Controls[0]).DataSource;
		}

		static string TextOf(Form f, string name)
		{
			return ((ReportDocument)Viewer(f).ReportSource).ReportDefinition.ReportObjects[name].Text;
		}

		static void Make(Form f)
		{
			Find<Button>(f, "btn_Make").PerformClick();
		}

		static System.Collections.Generic.IEnumerable<C> AllOf<C>(Control p) where C : Control
		{
			foreach (Control c in p.Controls)
			{
				if (c is C) yield return (C)c;
				foreach (C x in AllOf<C>(c)) yield return x;
			}
		}

		/// <summary>A receipt row (INSERT text): number, time, member, card, total, cash, member card, bank card.</summary>
		static string Receipt(string no, DateTime when, string member, string card, float total, float cash, float memberCard, float bank,
			string type = "消费", string state = "已结帐", string note = "", string sex = "")
		{
			return "INSERT INTO ReceiptBill (编号, 顾客编号, 顾客姓名, 性别, 卡号, 总金额, 现金, 会员卡, 银行卡, 免单, 欠款, 日期, 状态, 类型, 备注) VALUES ('"
				+ no + "', '" + member + "', '" + (member == "" ? "" : "顾客" + member) + "', '" + sex + "', '" + card + "', " + total + ", " + cash + ", "
				+ memberCard + ", " + bank + ", 0, 0, '" + when + "', '" + state + "', '" + type + "', '" + note + "')";
		}

		static object[] Column(DataTable t, string name)
		{
			return t.Rows.Cast<DataRow>().Select(r => r[name]).ToArray();
		}

		[Fact]
		public void BusinessReportGivesTheDaysFiguresAndSendsThemBySms()
		{
			DateTime t = DateTime.Today.AddHours(10);
			Sql(Receipt("B1", t, "", "", 150, 100, 50, 0),
				Receipt("B2", t, "M1", "C1", 300, 300, 0, 0, "发卡"),
				Receipt("B3", t.AddDays(-1), "", "", 999, 999, 0, 0),
				Receipt("B4", t, "", "", 77, 77, 0, 0, "消费", "挂单"),
				"INSERT INTO ItemReceiptDetail (单据号, 项目名称, 项目次数, 项目金额) VALUES ('B1', '洗发', 2, 100)",
				"INSERT INTO ItemReceiptDetail (单据号, 项目名称, 项目次数, 项目金额) VALUES ('B3', '洗发', 5, 500)",
				"INSERT INTO ProductReceiptDetail (单据号, 产品名称, 产品数量, 产品金额) VALUES ('B1', '护发素', 1, 50)",
				"INSERT INTO MemberInfor (顾客编号, 顾客姓名, 开户日期) VALUES ('M1', '顾客M1', '" + t + "')",
				"INSERT INTO ConsumptionCardInfor (卡号, 顾客编号, 办卡日期) VALUES ('C1', 'M1', '" + t + "')",
				"INSERT INTO ConsumptionCardFill (单号, 类别, 卡号, 日期) VALUES ('B5', '充值', 'C1', '" + t + "')");
			var f = Open<fmReportBusiness>("营业总表");
			try
			{
				Make(f);
				Assert.EndsWith("营业日报", TextOf(f, "txtTitle2"));
				Assert.Equal("400元", TextOf(f, "txtXJData"));
				Assert.Equal("50元", TextOf(f, "txtHYKData"));
				Assert.Equal("300元", TextOf(f, "txtFKJEData"));
				Assert.Equal("0元", TextOf(f, "txtCZJEData"));
				Assert.Equal("50元", TextOf(f, "txtCPXFZEData"));
				Assert.Equal("100元", TextOf(f, "txtXMXFZEData"));
				Assert.Equal("2个", TextOf(f, "txtXMXFZSData"));
				Assert.Equal("1个", TextOf(f, "txtXZGKSData"));
				Assert.Equal("1张", TextOf(f, "txtXZFKSData"));
				Assert.Equal("1个", TextOf(f, "txtXZCZSData"));
				Assert.Equal("150元", TextOf(f, "txtSKXFData"));

				Find<Button>(f, "btnSend").PerformClick();
				Assert.True(Dialogs.Said("要发送的手机号码是"));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void BusinessReportRefusesDatesOlderThanThreeDaysWithoutTheRight()
		{
			Sql("UPDATE UserInfor SET 权限 = '" + new string('1', 131) + "0" + new string('1', 8) + "' WHERE 用户名称 = 'admin'");
			var f = Open<fmReportBusiness>("营业总表");
			try
			{
				Find<DateTimePicker>(f, "dt_Day").Value = DateTime.Today.AddDays(-5);
				Make(f);
				Assert.True(Dialogs.Said("没有查询权限，请调整日期！"));
				Assert.Null(Viewer(f).ReportSource);

				Dialogs.Reset();
				Find<DateTimePicker>(f, "dt_Day").Value = DateTime.Today.AddDays(-2);
				Make(f);
				Assert.Empty(Dialogs.Messages);
				Assert.Equal("0元", TextOf(f, "txtFKJEData"));
			}
			finally { CloseAll(); }
		}

		[Fact]
		public void ReceiptDetailReportListsTheSettledReceiptsInsideTheRange()
		{
			DateTime t = DateTime.Today.AddHours(10);
			Sql(Receipt("IN", t.AddDays(-2), "", "", 100, 100, 0, 0),
				Receipt("OPEN", t.AddDays(-2), "", "", 60, 60, 0, 0, "消费", "挂单"),
				Receipt("BEFORE", t.AddDays(-4), "", "", 10, 10, 0, 0),
				Receipt("AFTER", t, "", "", 20, 20, 0, 0),
				"INSERT INTO ItemReceiptDetail (单据号, 项目名称, 其他金额) VALUES ('IN', '洗发', 20)",
				"INSERT INTO ProductReceiptDetail (单据号, 产品名称, 其他金额) VALUES ('IN', '护发素', 5)");
			var f = Open<fmReportInOutDetail>("收支明细表");
			try
			{
				Find<DateTimePicker>(f, "dt_From").Value = DateTime.Today.AddDays(-3);
				Find<DateTimePicker>(f, "dt_To").Value = DateTime.Today.AddSeconds(-1);
				Make(f);
				DataTable shown = Shown(f);
				Assert.Equal(new object[] { "IN" }, Column(shown, "编号"));
				Assert.Equal(25m, shown.Rows[0]["其他支付金额"]);
			}
			finally { CloseAll(); }
		}
	}
}
