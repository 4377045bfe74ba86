/*
 * Wraps one OLE DB connection, built from application settings, for queries, table updates,
 * transactions and schema lookups. Each data method opens that connection, does its work, and
 * closes it again on both its normal and caught-error paths. Caught failures go to
 * csWriteLog.ExceptionProcess and are turned into return values rather than rethrown: null for
 * tables and name lists, -2 for counts, and 0 for transactions. HasTable and HasColumn are built
 * on the two schema-listing methods.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Collections;
using System.Configuration;
using System.Windows.Forms;

namespace elvetra
{
	/// <summary>
	/// 数据库操作
	/// </summary>
	public class csDataBaseOperator
	{
		/// <summary>
		/// Every method of this instance shares this one connection and closes it before returning,
		/// so overlapping calls on one instance would close it under each other.
		/// </summary>
		private OleDbConnection myConn;
		
		public string strCom;
		
		private csWriteLog cwl = new csWriteLog();
		
		public int errorNumber = 0;

		/// <summary>
		/// 构造函数
		/// </summary>
		public csDataBaseOperator()
		{
			myConn = new OleDbConnection(getCon());
		}

		/// <summary>
		/// 打开数据库连接
		/// </summary>
		public void Open()
		{
			// A failed open is only logged and is not rethrown, so the calling method carries on
			// and its next step decides the outcome.
			try
			{
				myConn.Open();
			}
			catch (Exception ep)
			{
				cwl.ExceptionProcess(ep, myConn.DataSource);
			}
		}

		/// <summary>
		/// 关闭数据库连接
		/// </summary>
		public void Close()
		{
			try
			{
				myConn.Close();
			}
			catch (Exception ep)
			{
				cwl.ExceptionProcess(ep, myConn.DataSource);
			}
		}

		/// <summary>
		/// 得到数据库连接字符串
		/// </summary>
		/// <returns>数据库连接字符串</returns>
		public string getCon()
		{
			string str = null;
			str = str + "Provider=" + ConfigurationSettings.AppSettings["Provider"] + ";";
			str = str + "User ID=" + ConfigurationSettings.AppSettings["UserID"] + ";";
			// The database path is resolved from the executable's folder. For example, a
			// DataSource setting of data.mdb points to data.mdb next to the program.
			str = str + "Data Source=" + Application.StartupPath.ToString() + "\\" + ConfigurationSettings.AppSettings["DataSource"] + ";";
			// A missing setting is read as null and concatenates as empty text, which yields a
			// part such as "Jet OLEDB:Database Password=;".
			str = str + "Jet OLEDB:Database Password=" + ConfigurationSettings.AppSettings["Password"] + ";";
			return str;
		}
		
		/// <summary>
		/// 运行SQLQuery语句，返回一个DataTable
		/// </summary>
		/// <param name="strSql">一条SQL语句</param>
		/// <returns>DataTable</returns>
		public DataTable ExecSQLQuery(string strSql)
		{
			// Returns null when filling fails and an empty table when the query matches no rows,
			// so callers have to test for null before reading rows.
			Open();
			DataTable ds = new DataTable();
			try
			{
				OleDbDataAdapter odda = new OleDbDataAdapter(strSql, myConn);
				odda.Fill(ds);
				Close();
				return ds;
			}
			catch(Exception ep)
			{
				cwl.ExceptionProcess(ep, strSql);
				Close();
				return null;
			}
		}
        
		/// <summary>
		/// 把DataTable类型数据更新到数据库
		/// </summary>
		/// <param name="dt">DataTable数据</param>
		/// <param name="strSql">Insert语句</param>
		/// <returns>更新记录数</returns>
		public int UpdateDataSource(DataTable dt, string strSql)
		{
			Open();
			int i = -2;	//初始化为不等于INT.MaxVaule = -1;
			try
			{
				OleDbDataAdapter odda = new OleDbDataAdapter(strSql, myConn);
				// strSql becomes the adapter's SELECT command, and the builder derives the insert,
				// update and delete commands from it. Generating updates and deletes needs a key
				// column in that select.
				OleDbCommandBuilder ocb = new OleDbCommandBuilder(odda);				
				// Returns the number of rows written; a table with no pending changes gives 0.
				i = odda.Update(dt);
				Close();
				return i;
			}
			catch (Exception ep)
			{
				cwl.ExceptionProcess(ep, strSql);
				Close();
				return i;
			}		
		}

		/// <summary>
		/// 运行相应SQLNonQuery语句，返回受影响记录数
		/// </summary>
		/// <param name="strSql">SQL语句</param>
		/// <returns>影响的记录数</returns>
		public int ExecSQLNonQuery(string strSql)
		{
			Open();
			OleDbCommand ocmd = new OleDbCommand(strSql, myConn);
			// Stays -2 when ExecuteNonQuery throws, which separates a failure from a real count of
			// affected rows.
			int i = -2;
			try
			{
				i = ocmd.ExecuteNonQuery();
				Close();
				return i;
			}
			catch(Exception ep)
			{
				cwl.ExceptionProcess(ep, strSql);
				Close();
				return i;
			}
		}

		/// <summary>
		/// SQL处理字串的SQL语句组
		/// </summary>
		/// <param name="strComArr">SQL语句字串数组</param>
		/// <param name="len">数据数量</param>
		/// <returns>0错误，1正确</returns>
		public int TransExecute(string[] strComArr, int len)
		{
			Open();
			// BeginTransaction is outside the try, so if the connection could not be opened the
			// exception goes straight to the caller, without logging and without Close.
			OleDbTransaction myTrans = myConn.BeginTransaction();
			OleDbCommand oCom = myConn.CreateCommand();
			oCom.Transaction = myTrans;
			try
			{
				// Runs only the first len statements; for example, len 2 with a three-element
				// array skips the third. A len larger than the array throws inside the try, which
				// rolls everything back and returns 0.
				for(int i=0; i< len; i++)
				{
					oCom.CommandText = strComArr[i];
					oCom.ExecuteNonQuery();
				}			
				myTrans.Commit();
				return 1;
			}
			catch (Exception ep)
			{
				cwl.ExceptionProcess(ep, myTrans.ToString());
				try
				{
					// A rollback error is logged when the transaction still has a connection.
					// Either way the method returns 0.
					myTrans.Rollback();
				}
				catch (OleDbException exRollback)
				{
					if (myTrans.Connection != null)
					{
						cwl.ExceptionProcess(exRollback, myTrans.ToString());
						return 0;
					}
				}
				return 0;
			}		
			finally
			{
				// Runs after both return 1 and return 0, so the connection is closed on every path
				// that reaches the try.
				Close();
			}
		}
        
		/// <summary>
		/// SQL处理SQLNonQuery语句组
		/// </summary>
		/// <param name="ar">ArrayList语句组</param>
		/// <returns>0失败，1成功</returns>
		public int TransExecute(ArrayList ar)
		{
			Open();
			OleDbTransaction myTrans = myConn.BeginTransaction();
			OleDbCommand oCom = myConn.CreateCommand();
			oCom.Transaction = myTrans;
			try
			{
				for(int i=0; i< ar.Count; i++)
				{
					// Null and empty entries are skipped, so the list may contain blanks. An empty
					// list commits an empty transaction and returns 1.
					if(ar[i] != null && ar[i].ToString().Length > 0)
					{
						oCom.CommandText = ar[i].ToString();
						oCom.ExecuteNonQuery();
					}
				}			
				myTrans.Commit();
				
					return 1;
			}
			catch (Exception ep)
			{
				cwl.ExceptionProcess(ep, myTrans.ToString());
				try
				{
					myTrans.Rollback();
				}
				catch (OleDbException exRollback)
				{
					if (myTrans.Connection != null)
					{
						cwl.ExceptionProcess(exRollback, myTrans.ToString());
						return 0;
					}

				}
				return 0;
			}		
			finally
			{
				Close();
			}
		}

		/// <summary>
		/// 得到当前数据库下所有表的名称
		/// </summary>
		/// <returns></returns>
		public string[] GetAllTableName()
		{
			Open();
			try
			{
				DataTable dt = new DataTable();
				// OLE DB table restrictions are catalog, schema, name and type. Filtering on type
				// "TABLE" leaves out views and system tables.
				dt = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, new object[] {null,null,null,"TABLE"});
				string[] str = new string[dt.Rows.Count];
				for(int i=0; i<dt.Rows.Count; i++)
				{
					str[i] = dt.Rows[i]["TABLE_NAME"].ToString();
				}
				Close();
				return str;						
			}
			catch (Exception ep)
			{
				cwl.ExceptionProcess(ep, "GetAllTableName");
				Close();
				return null;							
			}
		}

		/// <summary>
		/// 该数据库是否存在此表 2004-03-18
		/// </summary>
		/// <param name="strTableName">表格名称</param>
		/// <returns></returns>
		public bool HasTable(string strTableName)
		{
			bool b = false;
			string[] strName;
			strName = this.GetAllTableName();
			// The comparison is exact and case-sensitive. If GetAllTableName returned null after
			// an error, reading strName.Length throws a NullReferenceException.
			for (int i = 0; i < strName.Length ; i++)
			{
				if(strTableName == strName[i])
				{
					b = true;
				}
			}
			return b;
		}


		/// <summary>
		/// 得到某表格的所有列名称
		/// </summary>
		/// <param name="strTableName">表格名称</param>
		/// <returns></returns>
		public string[] GetTableAllColumnName(string strTableName)
		{
			Open();
			try
			{
				DataTable dt = new DataTable();			
				// The third restriction is the table name, so only that table's columns are
				// returned. An unknown name gives an empty array.
				dt = myConn.GetOleDbSchemaTable(OleDbSchemaGuid.Columns, new object[] {null,null,strTableName});
				string[] str = new string[dt.Rows.Count];
				for(int i=0; i<dt.Rows.Count; i++)
				{
					str[i] = dt.Rows[i]["COLUMN_NAME"].ToString();
				}
				Close();
				return str;						
			}
			catch (Exception ep)
			{
				cwl.ExceptionProcess(ep, "GetTableAllColumnName");
				Close();
				return null;							
			}
		}


		/// <summary>
		/// 该表是否包含某列 2004-03-18
		/// </summary>
		/// <param name="strTableName"></param>
		/// <param name="strColumnName"></param>
		/// <returns></returns>
		public bool HasColumn(string strTableName, string strColumnName)
		{
			bool b = false;
			string[] strName;
			strName = this.GetTableAllColumnName(strTableName);
			// Uses the same exact, case-sensitive match as HasTable, and throws in the same way if
			// the column list came back null.
			for (int i = 0; i < strName.Length ; i++)
			{
				if(strColumnName == strName[i])
				{
					b = true;
				}
			}
			return b;
		}

	}
}
