/*
 * Holds part of a typed DataSet for report data: row-change delegates and event-argument classes,
 * table classes that define their columns, and the row classes those tables create. Each table
 * that overrides NewRowFromBuilder and GetRowType makes DataTable produce its own row type when
 * rows are built. EmployeeAchievementDataTable adds its columns in its constructor and finds them
 * by name on each access. MemberConsumptionDataTable keeps its columns in fields filled by
 * InitClass.
 */
using System;
using System.Collections;
using System.Data;

namespace elvetra
{
	/// <summary>
	/// XsdReport 其余部分：其他文件中没有的表类成员、行类、行更改事件类和委托。
	/// </summary>
	public partial class XsdReport
	{
		/// <summary>
		/// Handler signature for a table's row events; the argument carries the row and its
		/// DataRowAction.
		/// </summary>
		public delegate void MemberLostRowChangeEventHandler(object sender, MemberLostRowChangeEvent e);

		public delegate void NoCardConsumptionRowChangeEventHandler(object sender, NoCardConsumptionRowChangeEvent e);

		public delegate void AllInOutRowChangeEventHandler(object sender, AllInOutRowChangeEvent e);

		public delegate void AllMemberFlowRowChangeEventHandler(object sender, AllMemberFlowRowChangeEvent e);

		public delegate void AmountServiceByDateRowChangeEventHandler(object sender, AmountServiceByDateRowChangeEvent e);

		public delegate void MemberConsumptionRowChangeEventHandler(object sender, MemberConsumptionRowChangeEvent e);

		/// <summary>顾客流失情况表。</summary>
		public partial class MemberLostDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// Fields returned by the column accessors below; the constructor calls InitClass
			/// before any accessor can be reached.
			/// </summary>
			private DataColumn column顾客姓名;
			private DataColumn column顾客编号;
			private DataColumn column最后消费时间;
			private DataColumn column消费额;
			private DataColumn column开户日期;
			private DataColumn column手机号码;
			private MemberLostRowChangeEventHandler lf;
			private MemberLostRowChangeEventHandler lg;
			private MemberLostRowChangeEventHandler lh;
			private MemberLostRowChangeEventHandler li;

			/// <summary>
			/// The base constructor sets TableName to MemberLost.
			/// </summary>
			internal MemberLostDataTable() : base("MemberLost")
			{
				InitClass();
			}

			internal DataColumn 顾客姓名Column { get { return column顾客姓名; } }
			internal DataColumn 顾客编号Column { get { return column顾客编号; } }
			internal DataColumn 最后消费时间Column { get { return column最后消费时间; } }
			internal DataColumn 消费额Column { get { return column消费额; } }
			internal DataColumn 开户日期Column { get { return column开户日期; } }
			internal DataColumn 手机号码Column { get { return column手机号码; } }
		}

		/// <summary>
		/// Rows of this type are built by DataTable through a DataRowBuilder; the internal
		/// constructor keeps other assemblies from creating them.
		/// </summary>
		public class AllInOutRow : DataRow
		{
			internal AllInOutRow(DataRowBuilder rb) : base(rb) { }
		}

		/// <summary>员工业绩排名表。</summary>
		public class EmployeeAchievementDataTable : DataTable
		{
			internal EmployeeAchievementDataTable() : base("EmployeeAchievement")
			{
				// Column indexes follow the order added: 员工姓名 is 0, 客数 is 3, 卡数 is 10 and 产品销售业绩
				// is 12.
				Columns.Add("员工姓名", typeof(string));
				Columns.Add("总业绩", typeof(double));
				Columns.Add("项目业绩", typeof(double));
				// The eight count columns share type long, so one loop adds them in the listed
				// order.
				foreach (string name in new string[] { "客数", "指定客数", "非指定客数", "男客数", "女客数", "会员", "非会员", "卡数" })
				{
					Columns.Add(name, typeof(long));
				}
				Columns.Add("卡销售业绩", typeof(double));
				Columns.Add("产品销售业绩", typeof(double));
			}

			/// <summary>
			/// Each access looks the column up by name, so it returns null if that column has been
			/// renamed or removed.
			/// </summary>
			internal DataColumn 员工姓名Column { get { return Columns["员工姓名"]; } }
			internal DataColumn 总业绩Column { get { return Columns["总业绩"]; } }
			internal DataColumn 项目业绩Column { get { return Columns["项目业绩"]; } }
			internal DataColumn 客数Column { get { return Columns["客数"]; } }
			internal DataColumn 指定客数Column { get { return Columns["指定客数"]; } }
			internal DataColumn 非指定客数Column { get { return Columns["非指定客数"]; } }
			internal DataColumn 男客数Column { get { return Columns["男客数"]; } }
			internal DataColumn 女客数Column { get { return Columns["女客数"]; } }
			internal DataColumn 会员Column { get { return Columns["会员"]; } }
			internal DataColumn 非会员Column { get { return Columns["非会员"]; } }
			internal DataColumn 卡销售业绩Column { get { return Columns["卡销售业绩"]; } }
			internal DataColumn 卡数Column { get { return Columns["卡数"]; } }
			internal DataColumn 产品销售业绩Column { get { return Columns["产品销售业绩"]; } }

			/// <summary>
			/// DataTable calls this when NewRow builds a row, so rows created that way are
			/// EmployeeAchievementRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new EmployeeAchievementRow(builder);
			}

			/// <summary>
			/// DataTable uses this type when it needs an array of this table's rows.
			/// </summary>
			protected override Type GetRowType()
			{
				return typeof(EmployeeAchievementRow);
			}
		}

		public partial class EmployeeAchievementRow
		{
			/// <summary>
			/// Typed reference to the owning table, set once so code in this class can use its
			/// column accessors without casting.
			/// </summary>
			private EmployeeAchievementDataTable tableEmployeeAchievement;

			internal EmployeeAchievementRow(DataRowBuilder rb) : base(rb)
			{
				// The cast succeeds for builders from EmployeeAchievementDataTable; a builder from
				// another table throws InvalidCastException.
				tableEmployeeAchievement = (EmployeeAchievementDataTable)Table;
			}
		}

		/// <summary>顾客消费汇总表。</summary>
		public partial class MemberConsumptionDataTable
		{
			/// <summary>
			/// Lets foreach walk the rows directly; items are typed as object, so callers cast them
			/// to the row type.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			/// <summary>
			/// Adds seven columns in a fixed order and keeps each in its field; running it twice
			/// makes Columns.Add throw DuplicateNameException.
			/// </summary>
			private void InitClass()
			{
				column顾客编号 = new DataColumn("顾客编号", typeof(string));
				Columns.Add(column顾客编号);
				column顾客姓名 = new DataColumn("顾客姓名", typeof(string));
				Columns.Add(column顾客姓名);
				column总数 = new DataColumn("总数", typeof(int));
				Columns.Add(column总数);
				column总金额 = new DataColumn("总金额", typeof(double));
				Columns.Add(column总金额);
				column性别 = new DataColumn("性别", typeof(string));
				Columns.Add(column性别);
				column开户日期 = new DataColumn("开户日期", typeof(DateTime));
				Columns.Add(column开户日期);
				column备注 = new DataColumn("备注", typeof(string));
				Columns.Add(column备注);
			}

			/// <summary>
			/// Makes NewRow return MemberConsumptionRow for this table.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MemberConsumptionRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(MemberConsumptionRow);
			}
		}

		public class MemberConsumptionRow : DataRow
		{
			internal MemberConsumptionRow(DataRowBuilder rb) : base(rb) { }
		}

		/// <summary>表示强类型的行更改事件的类。</summary>
		public class AllInOutRowChangeEvent : DataRowChangeEventArgs
		{
			/// <summary>
			/// Pairs a row with the action done to it, such as Add, Change or Delete, for AllInOut
			/// row handlers.
			/// </summary>
			public AllInOutRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class MemberConsumptionRowChangeEvent : DataRowChangeEventArgs
		{
			public MemberConsumptionRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}
	}
}
