/*
 * Calls two csDataBaseOperator methods directly on a fresh database: UpdateDataSource, which takes
 * an edited DataTable and the select that filled it, and TransExecute, which takes an ArrayList or
 * an array with a count. Each test builds its rows with plain SQL, calls the method and reads the
 * tables back.
 */
using System;
using System.Collections;
using System.Data;
using Xunit;

namespace elvetra.Tests
{
	/// <summary>csDataBaseOperator's saving paths that the screens rest on and that no screen test takes to the end:
	/// UpdateDataSource by the table's key, TransExecute all or nothing.</summary>
	public class DataBaseTests
	{
		readonly csDataBaseOperator dBo;

		public DataBaseTests()
		{
			TestDb.Fresh();
			dBo = new csDataBaseOperator();
		}

		DataTable Query(string sql)
		{
			DataTable dt = dBo.ExecSQLQuery(sql);
			Assert.NotNull(dt);
			return dt;
		}

		[Fact]
		public void UpdateDataSourceSavesTheEditedTableByPrimaryKey()
		{
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名, 阴历, 生日) VALUES ('M1', '张三', 0, '2000-01-02')");
			dBo.ExecSQLNonQuery("INSERT INTO MemberInfor (顾客编号, 顾客姓名) VALUES ('M2', '李四')");
			string select = "SELECT * FROM MemberInfor WHERE 顾客编号 IN ('M1', 'M2')";
			DataTable dt = Query(select);
			// One row is edited (text, a boolean and a byte array), one is deleted and one is
			// added, and the returned 3 counts all three changes.
			dt.Rows[0]["顾客姓名"] = "张三丰";
			dt.Rows[0]["阴历"] = true;
			dt.Rows[0]["照片"] = new byte[] { 1, 2, 3 };
			dt.Rows[1].Delete();
			DataRow added = dt.NewRow();
			added["顾客编号"] = "M3";
			added["生日"] = new DateTime(1990, 5, 6);
			dt.Rows.Add(added);
			Assert.Equal(3, dBo.UpdateDataSource(dt, select));

			DataTable back = Query("SELECT * FROM MemberInfor ORDER BY 顾客编号");
			Assert.Equal(new[] { "M1", "M3" }, new[] { back.Rows[0]["顾客编号"], back.Rows[1]["顾客编号"] });
			Assert.Equal("张三丰", back.Rows[0]["顾客姓名"]);
			Assert.Equal(true, back.Rows[0]["阴历"]);
			Assert.Equal(new byte[] { 1, 2, 3 }, back.Rows[0]["照片"]);
			Assert.Equal(new DateTime(1990, 5, 6), back.Rows[1]["生日"]);
			// A true boolean is stored as -1, so comparing the column with -1 finds the edited
			// row.
			Assert.Equal(1, Query("SELECT * FROM MemberInfor WHERE 阴历 = -1").Rows.Count);

			// autonumber key left to the database; a table without a key cannot be updated
			DataTable reward = Query("SELECT Top 1 * FROM EmployeeReward ORDER BY 编号 DESC");
			DataRow row = reward.NewRow();
			row["员工"] = "A";
			reward.Rows.Add(row);
			Assert.Equal(1, dBo.UpdateDataSource(reward, "SELECT Top 1 * FROM EmployeeReward ORDER BY 编号 DESC"));
			// The new row's 编号 was never set, yet it reads back as 1 because the database numbered
			// it.
			Assert.Equal(1, Query("SELECT 编号 FROM EmployeeReward").Rows[0][0]);
			DataTable other = Query("SELECT * FROM OtherInfor");
			other.Rows[0]["名称"] = "分店";
			// The failed update comes back as -2 instead of an exception.
			Assert.Equal(-2, dBo.UpdateDataSource(other, "SELECT * FROM OtherInfor"));
		}

		[Fact]
		public void TransExecuteCommitsAllOrRollsBack()
		{
			// An empty string sits between a good insert and a failing one. The 0 result and the
			// still-empty CardTimes show that the good insert was rolled back.
			var ar = new ArrayList { "INSERT INTO CardTimes (卡号, 名称, 次数) VALUES ('C1', '洗发', 5)", "", "INSERT INTO NoSuchTable VALUES (1)" };
			Assert.Equal(0, dBo.TransExecute(ar));
			Assert.Equal(0, Query("SELECT * FROM CardTimes").Rows.Count);

			// The UPDATE names 'c1' while the row holds 'C1', so reading back 4 relies on the
			// database matching text without regard to case.
			string[] sql = { "INSERT INTO CardTimes (卡号, 名称, 次数) VALUES ('C1', '洗发', 5)", "UPDATE CardTimes SET 次数 = 次数 - 1 WHERE 卡号 = 'c1'" };
			Assert.Equal(1, dBo.TransExecute(sql, 2));
			Assert.Equal(4, Query("SELECT * FROM CardTimes").Rows[0]["次数"]);
		}
	}
}
