using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace elvetra.Tests
{
	/// <summary>Staff: employees, operators and their rights, attendance, pay, commissions, rewards and ratings, through the screens fmMain opens.</summary>
	public class StaffTests : IDisposable
	{
		readonly csDataBaseOperator dBo;

		public StaffTests()
		{
			TestDb.Fresh();
			Dialogs.Reset();
			dBo = new csDataBaseOperator();
		}

		public void Dispose()
		{
			foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
				f.Dispose();
		}

		static T Find<T>(Control f, string name) where T : Control
		{
			return (T)f.Controls.Find(name, true).Single();
		}

		static void Click(Control f, string button)
		{
			Find<Button>(f, button).PerformClick();
		}

		/// <summary>Logs in through loginForm's controls; the main window it opens.</summary>
		static fmMain Login(string user, string password)
		{
			var f = new loginForm();
			f.Show();
			Find<ComboBox>(f, "cb_Name").Text = user;
			Find<TextBox>(f, "tb_Password").Text = password;
			Click(f, "btnLogon");
			return Application.OpenForms.OfType<fmMain>().Last();
		}

		static ToolStripMenuItem Menu(fmMain main, string title)
		{
			return main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(g => g.DropDownItems.OfType<ToolStripMenuItem>()).Single(i => i.Text == title);
		}

		/// <summary>Clicks the main window's menu item; the screen it opened.</summary>
		static T Open<T>(fmMain main, string title) where T : Form
		{
			Menu(main, title).PerformClick();
			return main.MdiChildren.OfType<T>().Single();
		}

		/// <summary>Opens a combo's list (its DropDown handler fills it) and picks the row shown as text.</summary>
		static void Choose(Janus.Windows.GridEX.EditControls.MultiColumnCombo combo, string text)
		{
			combo.DroppedDown = true;
			combo.Text = text;
			combo.DroppedDown = false;
		}

		DataTable Rows(string sql)
		{
			return dBo.ExecSQLQuery(sql);
		}

		static void Call(object o, string method, params object[] args)
		{
			o.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(o, args);
		}

		[Fact]
		public void AddEmployeeAndRefuseADuplicateNumber()
		{
			fmMain main = Login("admin", "");
			var f = Open<fmEmployeeInforSetting>(main, "员工信息设置");
			Find<TextBox>(f, "tb_Number").Text = "E01";
			Find<TextBox>(f, "tb_Name").Text = "小美";
			Find<TextBox>(f, "comCardNumber").Text = "10000001";
			Find<TextBox>(f, "tb_Salary").Text = "2000";
			Choose(Find<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(f, "mcc_WorkType"), "发型师");
			Find<TextBox>(f, "comCardNumber").Focus();
			Find<TextBox>(f, "tb_Name").Focus();
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("您输入的数据已经保存"));
			DataRow r = Rows("SELECT * FROM EmployeeInfor WHERE 员工编号 = 'E01'").Rows[0];
			Assert.Equal("小美", r["员工姓名"]);
			Assert.Equal("10000001", r["员工卡号"]);
			Assert.Equal("发型师", r["工种"]);
			Assert.Equal(2000f, Convert.ToSingle(r["基本工资"]));

			Dialogs.Reset();
			Find<TextBox>(f, "tb_Number").Text = "E01";
			Find<TextBox>(f, "tb_Name").Text = "小丽";
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("您输入的员工编号已经存在!"));
			Assert.Single(Rows("SELECT * FROM EmployeeInfor").Rows);
		}

		[Fact]
		public void OperatorWithLimitedRightsIsRefusedTheOtherScreens()
		{
			dBo.ExecSQLNonQuery("INSERT INTO EmployeeInfor (员工编号, 员工姓名) VALUES ('E01', '小美')");
			fmMain main = Login("admin", "");
			var f = Open<fmOperatorInforSetting>(main, "操作员设置");
			var tree = Find<TreeListView>(f, "treeListView1");
			Assert.Equal(new[] { "系统管理", "收银管理", "顾客管理", "产品管理", "员工管理", "收支管理", "经营分析" }, tree.Items.Select(i => i.Text));

			Click(f, "btnNew");
			Find<TextBox>(f, "tb_Password").Text = "1234";
			tree.Items[4].Items[4].Checked = true;
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("请重新输入用户名称！"));
			Assert.Single(Rows("SELECT * FROM UserInfor").Rows);

			Dialogs.Reset();
			Choose(Find<Janus.Windows.GridEX.EditControls.MultiColumnCombo>(f, "mcc_Operator"), "小美");
			Click(f, "btnSave");
			Assert.True(Dialogs.Said("用户权限设置成功！"));
			string power = Rows("SELECT 权限 FROM UserInfor WHERE 用户名称 = '小美'").Rows[0][0].ToString();
			Assert.Equal(140, power.Length);
			Assert.Equal("考勤登记", tree.Items[4].Items[4].Text);
			Assert.Equal("1", power.Substring(84, 1));
			Assert.Equal(new string('0', 12), power.Substring(0, 12));
			Assert.Equal("0", power.Substring(80, 1));

			main = Login("小美", "1234");
			Assert.Equal(power, csBasicConfig.strUserPower);
			Assert.True(Menu(main, "考勤登记").Enabled);
			Assert.False(Menu(main, "操作员设置").Enabled);
			Assert.False(Menu(main, "生成工资单").Enabled);
			Menu(main, "生成工资单").PerformClick();
			Assert.Empty(main.MdiChildren);
			Assert.IsType<fmWorkCheckRegister>(Open<fmWorkCheckRegister>(main, "考勤登记"));
		}
	}
}
