using System;
using System.Data;
using Xunit;
using Xunit.Abstractions;
using System.Windows.Forms;

namespace elvetra.Tests
{
	public class DataBaseTests
	{
		readonly csDataBaseOperator dBo;
		public DataBaseTests(ITestOutputHelper o)
		{
			o.WriteLine("startup=" + Application.StartupPath + " base=" + AppDomain.CurrentDomain.BaseDirectory + " culture=" + System.Globalization.CultureInfo.CurrentCulture.Name);
			TestDb.Fresh();
			dBo = new csDataBaseOperator();
		}

		[Fact]
		public void Smoke()
		{
			DataTable dt = dBo.ExecSQLQuery("SELECT * FROM UserInfor WHERE 用户名称 = 'ADMIN'");
			Assert.NotNull(dt);
			Assert.Equal(1, dt.Rows.Count);
			Assert.Equal("所有", dt.Rows[0]["仓库"]);
		}
	}
}
