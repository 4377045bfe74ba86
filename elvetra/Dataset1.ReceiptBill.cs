/*
 * Defines strongly typed ADO.NET table and row classes nested in Dataset1. The first table has
 * nineteen columns keyed on a unique, non-null 编号 string. The second has twelve columns, and its
 * rows reach a parent row of the first through the relation named "ItemDetail". Each table creates
 * its own row type in NewRowFromBuilder, so every row it makes can be cast to that typed row.
 * Typed rows read and write through per-column fields and turn a DBNull read into a
 * StrongTypingException. The row-change overrides forward each DataTable notification to typed
 * handlers after the base handling runs.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Xml.Serialization;

namespace elvetra
{
	public partial class Dataset1 : DataSet
	{
		/// <summary>
		/// Typed DataTable named "ReceiptBill" whose rows are ReceiptBillRow instances and whose
		/// primary key 编号 is what FindBy编号 searches; DebuggerStepThrough makes the debugger step
		/// over its members.
		/// </summary>
		[DebuggerStepThrough]
		public class ReceiptBillDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// Column fields are set by InitClass on construction and rebound by InitVars after
			/// Clone; every typed accessor on ReceiptBillRow reads through them, so a stale field
			/// would point at another table's column.
			/// </summary>
			private DataColumn column编号;

			private DataColumn column顾客编号;

			private DataColumn column顾客姓名;

			private DataColumn column总数量;

			private DataColumn column应收金额;

			private DataColumn column欠款;

			private DataColumn column折扣率;

			private DataColumn column操作员;

			private DataColumn column性别;

			private DataColumn column卡号;

			private DataColumn column日期;

			private DataColumn column备注;

			private DataColumn column免单;

			private DataColumn column现金;

			private DataColumn column会员卡;

			private DataColumn column银行卡;

			private DataColumn column状态;

			private DataColumn column总金额;

			private DataColumn column其他支付金额;

			/// <summary>
			/// Names the table "ReceiptBill" and builds the column schema before any row can be
			/// created.
			/// </summary>
			internal ReceiptBillDataTable()
				: base("ReceiptBill")
			{
				InitClass();
			}

			/// <summary>
			/// Copies table-level settings from an existing table; the source must belong to a
			/// DataSet, because table.DataSet is dereferenced for each comparison.
			/// </summary>
			internal ReceiptBillDataTable(DataTable table)
				: base(table.TableName)
			{
				// CaseSensitive, Locale and Namespace are copied only when they differ from the
				// source's DataSet, so matching values keep following the owning DataSet.
				if (table.CaseSensitive != table.DataSet.CaseSensitive)
				{
					CaseSensitive = table.CaseSensitive;
				}
				// Locales are compared by their string names, so two CultureInfo instances for the
				// same culture count as equal.
				if (table.Locale.ToString() != table.DataSet.Locale.ToString())
				{
					Locale = table.Locale;
				}
				if (table.Namespace != table.DataSet.Namespace)
				{
					Namespace = table.Namespace;
				}
				// Prefix, MinimumCapacity and DisplayExpression are copied unconditionally,
				// whatever the DataSet holds.
				Prefix = table.Prefix;
				MinimumCapacity = table.MinimumCapacity;
				DisplayExpression = table.DisplayExpression;
			}

			/// <summary>
			/// Hidden from designer property browsing; equals Rows.Count, which still includes rows
			/// in Deleted state until changes are accepted.
			/// </summary>
			[Browsable(false)]
			public int Count
			{
				get
				{
					return Rows.Count;
				}
			}

			internal DataColumn 编号Column
			{
				get
				{
					return column编号;
				}
			}

			internal DataColumn 顾客编号Column
			{
				get
				{
					return column顾客编号;
				}
			}

			internal DataColumn 顾客姓名Column
			{
				get
				{
					return column顾客姓名;
				}
			}

			internal DataColumn 总数量Column
			{
				get
				{
					return column总数量;
				}
			}

			internal DataColumn 应收金额Column
			{
				get
				{
					return column应收金额;
				}
			}

			internal DataColumn 欠款Column
			{
				get
				{
					return column欠款;
				}
			}

			internal DataColumn 折扣率Column
			{
				get
				{
					return column折扣率;
				}
			}

			internal DataColumn 操作员Column
			{
				get
				{
					return column操作员;
				}
			}

			internal DataColumn 性别Column
			{
				get
				{
					return column性别;
				}
			}

			internal DataColumn 卡号Column
			{
				get
				{
					return column卡号;
				}
			}

			internal DataColumn 日期Column
			{
				get
				{
					return column日期;
				}
			}

			internal DataColumn 备注Column
			{
				get
				{
					return column备注;
				}
			}

			internal DataColumn 免单Column
			{
				get
				{
					return column免单;
				}
			}

			internal DataColumn 现金Column
			{
				get
				{
					return column现金;
				}
			}

			internal DataColumn 会员卡Column
			{
				get
				{
					return column会员卡;
				}
			}

			internal DataColumn 银行卡Column
			{
				get
				{
					return column银行卡;
				}
			}

			internal DataColumn 状态Column
			{
				get
				{
					return column状态;
				}
			}

			internal DataColumn 总金额Column
			{
				get
				{
					return column总金额;
				}
			}

			internal DataColumn 其他支付金额Column
			{
				get
				{
					return column其他支付金额;
				}
			}

			/// <summary>
			/// Positional access into Rows, cast to the typed row; the cast holds because
			/// NewRowFromBuilder makes every row this table creates a ReceiptBillRow, and an index
			/// outside 0..Count-1 throws.
			/// </summary>
			public ReceiptBillRow this[int index]
			{
				get
				{
					return (ReceiptBillRow)Rows[index];
				}
			}

			/// <summary>
			/// Typed counterparts of the DataTable row events, raised by the On* overrides below
			/// after the base events have fired.
			/// </summary>
			public event ReceiptBillRowChangeEventHandler ReceiptBillRowChanged;

			public event ReceiptBillRowChangeEventHandler ReceiptBillRowChanging;

			public event ReceiptBillRowChangeEventHandler ReceiptBillRowDeleted;

			public event ReceiptBillRowChangeEventHandler ReceiptBillRowDeleting;

			/// <summary>
			/// Rows.Add throws if the row already belongs to a table, if its 编号 is null, or if 编号
			/// duplicates an existing key.
			/// </summary>
			public void AddReceiptBillRow(ReceiptBillRow row)
			{
				Rows.Add(row);
			}

			/// <summary>
			/// Arguments are placed by position into ItemArray, which maps each index to a column
			/// in the order InitClass added them: index 0 is 编号, index 3 is 总数量 (int) and index 10
			/// is 日期. Adding or reordering a column in InitClass needs the same change here, or
			/// values land in the wrong columns or fail type conversion.
			/// </summary>
			public ReceiptBillRow AddReceiptBillRow(string 编号, string 顾客编号, string 顾客姓名, int 总数量, float 应收金额, float 欠款, float 折扣率, string 操作员, string 性别, string 卡号, DateTime 日期, string 备注, float 免单, float 现金, float 会员卡, float 银行卡, string 状态, float 总金额, float 其他支付金额)
			{
				ReceiptBillRow receiptBillRow = (ReceiptBillRow)NewRow();
				object[] itemArray = new object[19] { 编号, 顾客编号, 顾客姓名, 总数量, 应收金额, 欠款, 折扣率, 操作员, 性别, 卡号, 日期, 备注, 免单, 现金, 会员卡, 银行卡, 状态, 总金额, 其他支付金额 };
				// Setting ItemArray on the still-detached row converts each value to its column's
				// type.
				receiptBillRow.ItemArray = itemArray;
				// The 编号 constraints are checked at this point: a null or duplicate key throws,
				// and the row is not added.
				Rows.Add(receiptBillRow);
				return receiptBillRow;
			}

			/// <summary>
			/// Searches the primary key that InitClass sets on 编号 and returns null when no row has
			/// that key; for example, FindBy编号("X") on an empty table yields null.
			/// </summary>
			public ReceiptBillRow FindBy编号(string 编号)
			{
				return (ReceiptBillRow)Rows.Find(new object[1] { 编号 });
			}

			/// <summary>
			/// Enumerates Rows directly, so foreach over the table yields ReceiptBillRow objects
			/// typed as object.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}

			/// <summary>
			/// base.Clone creates the copy through CreateInstance; InitVars then points the column
			/// fields at the copy's own columns by name, so typed accessors on the clone never
			/// reach the original's columns.
			/// </summary>
			public override DataTable Clone()
			{
				ReceiptBillDataTable receiptBillDataTable = (ReceiptBillDataTable)base.Clone();
				receiptBillDataTable.InitVars();
				return receiptBillDataTable;
			}

			/// <summary>
			/// DataTable calls this when it needs a fresh instance of the same type, as in Clone,
			/// so copies stay ReceiptBillDataTable.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new ReceiptBillDataTable();
			}

			/// <summary>
			/// Rebinds each field by column name; the Columns indexer returns null for an unknown
			/// name, so a renamed column would leave its field null and its accessors would fail.
			/// </summary>
			internal void InitVars()
			{
				column编号 = base.Columns["编号"];
				column顾客编号 = base.Columns["顾客编号"];
				column顾客姓名 = base.Columns["顾客姓名"];
				column总数量 = base.Columns["总数量"];
				column应收金额 = base.Columns["应收金额"];
				column欠款 = base.Columns["欠款"];
				column折扣率 = base.Columns["折扣率"];
				column操作员 = base.Columns["操作员"];
				column性别 = base.Columns["性别"];
				column卡号 = base.Columns["卡号"];
				column日期 = base.Columns["日期"];
				column备注 = base.Columns["备注"];
				column免单 = base.Columns["免单"];
				column现金 = base.Columns["现金"];
				column会员卡 = base.Columns["会员卡"];
				column银行卡 = base.Columns["银行卡"];
				column状态 = base.Columns["状态"];
				column总金额 = base.Columns["总金额"];
				column其他支付金额 = base.Columns["其他支付金额"];
			}

			/// <summary>
			/// Adds the nineteen columns in the exact order that AddReceiptBillRow's item array
			/// relies on: eight string, one int, nine float and one DateTime.
			/// </summary>
			private void InitClass()
			{
				column编号 = new DataColumn("编号", typeof(string), null, MappingType.Element);
				base.Columns.Add(column编号);
				column顾客编号 = new DataColumn("顾客编号", typeof(string), null, MappingType.Element);
				base.Columns.Add(column顾客编号);
				column顾客姓名 = new DataColumn("顾客姓名", typeof(string), null, MappingType.Element);
				base.Columns.Add(column顾客姓名);
				column总数量 = new DataColumn("总数量", typeof(int), null, MappingType.Element);
				base.Columns.Add(column总数量);
				column应收金额 = new DataColumn("应收金额", typeof(float), null, MappingType.Element);
				base.Columns.Add(column应收金额);
				column欠款 = new DataColumn("欠款", typeof(float), null, MappingType.Element);
				base.Columns.Add(column欠款);
				column折扣率 = new DataColumn("折扣率", typeof(float), null, MappingType.Element);
				base.Columns.Add(column折扣率);
				column操作员 = new DataColumn("操作员", typeof(string), null, MappingType.Element);
				base.Columns.Add(column操作员);
				column性别 = new DataColumn("性别", typeof(string), null, MappingType.Element);
				base.Columns.Add(column性别);
				column卡号 = new DataColumn("卡号", typeof(string), null, MappingType.Element);
				base.Columns.Add(column卡号);
				column日期 = new DataColumn("日期", typeof(DateTime), null, MappingType.Element);
				base.Columns.Add(column日期);
				column备注 = new DataColumn("备注", typeof(string), null, MappingType.Element);
				base.Columns.Add(column备注);
				column免单 = new DataColumn("免单", typeof(float), null, MappingType.Element);
				base.Columns.Add(column免单);
				column现金 = new DataColumn("现金", typeof(float), null, MappingType.Element);
				base.Columns.Add(column现金);
				column会员卡 = new DataColumn("会员卡", typeof(float), null, MappingType.Element);
				base.Columns.Add(column会员卡);
				column银行卡 = new DataColumn("银行卡", typeof(float), null, MappingType.Element);
				base.Columns.Add(column银行卡);
				column状态 = new DataColumn("状态", typeof(string), null, MappingType.Element);
				base.Columns.Add(column状态);
				column总金额 = new DataColumn("总金额", typeof(float), null, MappingType.Element);
				base.Columns.Add(column总金额);
				column其他支付金额 = new DataColumn("其他支付金额", typeof(float), null, MappingType.Element);
				base.Columns.Add(column其他支付金额);
				// Makes 编号 the primary key through a named unique constraint, which is what
				// Rows.Find uses; the next two lines restate the non-null and unique rules on the
				// column itself.
				base.Constraints.Add(new UniqueConstraint("Dataset1Key18", new DataColumn[1] { column编号 }, isPrimaryKey: true));
				column编号.AllowDBNull = false;
				column编号.Unique = true;
			}

			/// <summary>
			/// Returns a detached row with this table's schema; it is not in Rows until it is
			/// passed to AddReceiptBillRow.
			/// </summary>
			public ReceiptBillRow NewReceiptBillRow()
			{
				return (ReceiptBillRow)NewRow();
			}

			/// <summary>
			/// DataTable calls this for every new row, which is why rows from NewRow can always be
			/// cast to ReceiptBillRow.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ReceiptBillRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(ReceiptBillRow);
			}

			/// <summary>
			/// Base first, so the untyped RowChanged event fires before the typed one; the wrapper
			/// carries the same row and action as e.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (this.ReceiptBillRowChanged != null)
				{
					this.ReceiptBillRowChanged(this, new ReceiptBillRowChangeEvent((ReceiptBillRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// RowChanging fires before the change is committed, so an exception thrown by a
			/// handler propagates out and aborts the change.
			/// </summary>
			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (this.ReceiptBillRowChanging != null)
				{
					this.ReceiptBillRowChanging(this, new ReceiptBillRowChangeEvent((ReceiptBillRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Same order as the other overrides: base notification first, then the typed event for
			/// the same row and action.
			/// </summary>
			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (this.ReceiptBillRowDeleted != null)
				{
					this.ReceiptBillRowDeleted(this, new ReceiptBillRowChangeEvent((ReceiptBillRow)e.Row, e.Action));
				}
			}

			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (this.ReceiptBillRowDeleting != null)
				{
					this.ReceiptBillRowDeleting(this, new ReceiptBillRowChangeEvent((ReceiptBillRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Rows.Remove drops the row outright, so unlike Delete it leaves no Deleted-state row
			/// for a later update to send.
			/// </summary>
			public void RemoveReceiptBillRow(ReceiptBillRow row)
			{
				Rows.Remove(row);
			}
		}

		[DebuggerStepThrough]
		public partial class ReceiptBillRow : DataRow
		{
			/// <summary>
			/// Typed table cached at construction so the accessors reach the column fields without
			/// casting Table on each call.
			/// </summary>
			private ReceiptBillDataTable tableReceiptBill;

			/// <summary>
			/// Only the table's own row creation supplies a DataRowBuilder, which ties the row to
			/// the table that Table returns.
			/// </summary>
			internal ReceiptBillRow(DataRowBuilder rb)
				: base(rb)
			{
				tableReceiptBill = (ReceiptBillDataTable)base.Table;
			}

			/// <summary>
			/// This getter has no DBNull guard: InitClass makes 编号 non-null, so rows held in the
			/// table carry a string, although a fresh row read before 编号 is set fails the cast with
			/// InvalidCastException.
			/// </summary>
			public string 编号
			{
				get
				{
					return (string)base[tableReceiptBill.编号Column];
				}
				set
				{
					this[tableReceiptBill.编号Column] = value;
				}
			}

			/// <summary>
			/// Reading DBNull fails the cast, and the InvalidCastException is rethrown as
			/// StrongTypingException with the original as the inner exception; each getter below
			/// repeats this pattern.
			/// </summary>
			public string 顾客编号
			{
				get
				{
					try
					{
						return (string)base[tableReceiptBill.顾客编号Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        // Writing through the row indexer converts the value to the column type, checks
		        // constraints and, on an attached row, raises the table's change events.
		        set
		        {
		            this[tableReceiptBill.顾客编号Column] = value;
		        }
			}

			public string 顾客姓名
			{
				get
				{
					try
					{
						return (string)base[tableReceiptBill.顾客姓名Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.顾客姓名Column] = value;
		        }
			}

			/// <summary>
			/// The unboxing cast needs the stored value to be exactly an int; DataColumn converts
			/// on write, so values set through the indexer arrive as int.
			/// </summary>
			public int 总数量
			{
				get
				{
					try
					{
						return (int)base[tableReceiptBill.总数量Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.总数量Column] = value;
		        }
			}

			public float 应收金额
			{
				get
				{
					try
					{
						return (float)base[tableReceiptBill.应收金额Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.应收金额Column] = value;
		        }
			}

			public float 欠款
			{
				get
				{
					try
					{
						return (float)base[tableReceiptBill.欠款Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.欠款Column] = value;
		        }
			}

			public float 折扣率
			{
				get
				{
					try
					{
						return (float)base[tableReceiptBill.折扣率Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.折扣率Column] = value;
		        }
			}

			public string 操作员
			{
				get
				{
					try
					{
						return (string)base[tableReceiptBill.操作员Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.操作员Column] = value;
		        }
			}

			public string 性别
			{
				get
				{
					try
					{
						return (string)base[tableReceiptBill.性别Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.性别Column] = value;
		        }
			}

			public string 卡号
			{
				get
				{
					try
					{
						return (string)base[tableReceiptBill.卡号Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.卡号Column] = value;
		        }
			}

			/// <summary>
			/// A row created without a date also reads as DBNull here, because the column is
			/// declared without a default value.
			/// </summary>
			public DateTime 日期
			{
				get
				{
					try
					{
						return (DateTime)base[tableReceiptBill.日期Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.日期Column] = value;
		        }
			}

			public string 备注
			{
				get
				{
					try
					{
						return (string)base[tableReceiptBill.备注Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.备注Column] = value;
		        }
			}

			public float 免单
			{
				get
				{
					try
					{
						return (float)base[tableReceiptBill.免单Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.免单Column] = value;
		        }
			}

			public float 现金
			{
				get
				{
					try
					{
						return (float)base[tableReceiptBill.现金Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.现金Column] = value;
		        }
			}

			public float 会员卡
			{
				get
				{
					try
					{
						return (float)base[tableReceiptBill.会员卡Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.会员卡Column] = value;
		        }
			}

			public float 银行卡
			{
				get
				{
					try
					{
						return (float)base[tableReceiptBill.银行卡Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableReceiptBill.银行卡Column] = value;
		        }
			}
		}

		public partial class ItemReceiptDetailDataTable : DataTable, IEnumerable
		{
			/// <summary>
			/// Adds twelve columns with 单据号 first; no key or constraint is declared, so any column
			/// may hold DBNull, which is why the row type has an Is*Null/Set*Null pair for each
			/// one.
			/// </summary>
			private void InitClass()
			{
				column单据号 = new DataColumn("单据号", typeof(string), null, MappingType.Element);
				base.Columns.Add(column单据号);
				column项目名称 = new DataColumn("项目名称", typeof(string), null, MappingType.Element);
				base.Columns.Add(column项目名称);
				column项目次数 = new DataColumn("项目次数", typeof(int), null, MappingType.Element);
				base.Columns.Add(column项目次数);
				column项目单价 = new DataColumn("项目单价", typeof(float), null, MappingType.Element);
				base.Columns.Add(column项目单价);
				column项目金额 = new DataColumn("项目金额", typeof(float), null, MappingType.Element);
				base.Columns.Add(column项目金额);
				column项目折扣 = new DataColumn("项目折扣", typeof(float), null, MappingType.Element);
				base.Columns.Add(column项目折扣);
				column服务师 = new DataColumn("服务师", typeof(string), null, MappingType.Element);
				base.Columns.Add(column服务师);
				column服务师点客 = new DataColumn("服务师点客", typeof(string), null, MappingType.Element);
				base.Columns.Add(column服务师点客);
				column助理 = new DataColumn("助理", typeof(string), null, MappingType.Element);
				base.Columns.Add(column助理);
				column助理点客 = new DataColumn("助理点客", typeof(string), null, MappingType.Element);
				base.Columns.Add(column助理点客);
				column第二助理点客 = new DataColumn("第二助理点客", typeof(string), null, MappingType.Element);
				base.Columns.Add(column第二助理点客);
				column第二助理 = new DataColumn("第二助理", typeof(string), null, MappingType.Element);
				base.Columns.Add(column第二助理);
			}

			/// <summary>
			/// Returns a detached row with this table's schema; it is not in Rows until it is
			/// added.
			/// </summary>
			public ItemReceiptDetailRow NewItemReceiptDetailRow()
			{
				return (ItemReceiptDetailRow)NewRow();
			}

			/// <summary>
			/// Every row this table builds is an ItemReceiptDetailRow, which the casts in the
			/// overrides below rely on.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new ItemReceiptDetailRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(ItemReceiptDetailRow);
			}

			/// <summary>
			/// Base handling runs first; then, when di is set, it is called with this table and a
			/// typed event that wraps the same row and action.
			/// </summary>
			protected override void OnRowChanged(DataRowChangeEventArgs e)
			{
				base.OnRowChanged(e);
				if (di != null)
				{
					di(this, new ItemReceiptDetailRowChangeEvent((ItemReceiptDetailRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// An exception from the base handling or from dj propagates out of the change and
			/// aborts it.
			/// </summary>
			protected override void OnRowChanging(DataRowChangeEventArgs e)
			{
				base.OnRowChanging(e);
				if (dj != null)
				{
					dj(this, new ItemReceiptDetailRowChangeEvent((ItemReceiptDetailRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Same pattern: base notification first, then dk with the typed wrapper when it is
			/// set.
			/// </summary>
			protected override void OnRowDeleted(DataRowChangeEventArgs e)
			{
				base.OnRowDeleted(e);
				if (dk != null)
				{
					dk(this, new ItemReceiptDetailRowChangeEvent((ItemReceiptDetailRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Fires before removal, so the row's values can still be read inside the handler.
			/// </summary>
			protected override void OnRowDeleting(DataRowChangeEventArgs e)
			{
				base.OnRowDeleting(e);
				if (dl != null)
				{
					dl(this, new ItemReceiptDetailRowChangeEvent((ItemReceiptDetailRow)e.Row, e.Action));
				}
			}

			/// <summary>
			/// Removes the row outright rather than marking it Deleted, as RemoveReceiptBillRow
			/// does.
			/// </summary>
			public void RemoveItemReceiptDetailRow(ItemReceiptDetailRow row)
			{
				Rows.Remove(row);
			}
		}

		/// <summary>
		/// Typed row for the twelve-column table; getters rethrow a DBNull read as
		/// StrongTypingException, and each column has an Is*Null check and a Set*Null clear.
		/// </summary>
		[DebuggerStepThrough]
		public class ItemReceiptDetailRow : DataRow
		{
			/// <summary>
			/// Cached from Table at construction, so the column fields used by every accessor come
			/// from the owning table.
			/// </summary>
			private ItemReceiptDetailDataTable tableItemReceiptDetail;

			internal ItemReceiptDetailRow(DataRowBuilder rb)
				: base(rb)
			{
				tableItemReceiptDetail = (ItemReceiptDetailDataTable)base.Table;
			}

			/// <summary>
			/// Any of these getters throws on DBNull, so callers check Is单据号Null and its siblings
			/// first when a value may be missing.
			/// </summary>
			public string 单据号
			{
				get
				{
					try
					{
						return (string)base[tableItemReceiptDetail.单据号Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.单据号Column] = value;
		        }
			}

			public string 项目名称
			{
				get
				{
					try
					{
						return (string)base[tableItemReceiptDetail.项目名称Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.项目名称Column] = value;
		        }
			}

			public int 项目次数
			{
				get
				{
					try
					{
						return (int)base[tableItemReceiptDetail.项目次数Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.项目次数Column] = value;
		        }
			}

			public float 项目单价
			{
				get
				{
					try
					{
						return (float)base[tableItemReceiptDetail.项目单价Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.项目单价Column] = value;
		        }
			}

			public float 项目金额
			{
				get
				{
					try
					{
						return (float)base[tableItemReceiptDetail.项目金额Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.项目金额Column] = value;
		        }
			}

			public float 项目折扣
			{
				get
				{
					try
					{
						return (float)base[tableItemReceiptDetail.项目折扣Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.项目折扣Column] = value;
		        }
			}

			public string 服务师
			{
				get
				{
					try
					{
						return (string)base[tableItemReceiptDetail.服务师Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.服务师Column] = value;
		        }
			}

			public string 服务师点客
			{
				get
				{
					try
					{
						return (string)base[tableItemReceiptDetail.服务师点客Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.服务师点客Column] = value;
		        }
			}

			public string 助理
			{
				get
				{
					try
					{
						return (string)base[tableItemReceiptDetail.助理Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.助理Column] = value;
		        }
			}

			public string 助理点客
			{
				get
				{
					try
					{
						return (string)base[tableItemReceiptDetail.助理点客Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.助理点客Column] = value;
		        }
			}

			public string 第二助理点客
			{
				get
				{
					try
					{
						return (string)base[tableItemReceiptDetail.第二助理点客Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.第二助理点客Column] = value;
		        }
			}

			public string 第二助理
			{
				get
				{
					try
					{
						return (string)base[tableItemReceiptDetail.第二助理Column];
					}
					catch (InvalidCastException inner)
					{
						throw new StrongTypingException("无法获取值，因为它是 DBNull。", inner);
					}
				}
		        set
		        {
		            this[tableItemReceiptDetail.第二助理Column] = value;
		        }
			}

			/// <summary>
			/// Navigates the relation named "ItemDetail" in this table's ParentRelations; the
			/// getter yields null when no parent row matches, and the setter rewrites this row's
			/// linking column values to match the given parent.
			/// </summary>
			public ReceiptBillRow ReceiptBillRow
			{
				get
				{
					return (ReceiptBillRow)GetParentRow(base.Table.ParentRelations["ItemDetail"]);
				}
				set
				{
					this.SetParentRow(value, base.Table.ParentRelations["ItemDetail"]);
				}
			}

			/// <summary>
			/// True when the stored value is DBNull; check it before calling the getter to avoid
			/// StrongTypingException.
			/// </summary>
			public bool Is单据号Null()
			{
				return IsNull(tableItemReceiptDetail.单据号Column);
			}

			/// <summary>
			/// Convert.DBNull is DBNull.Value; afterwards Is单据号Null returns true and the 单据号 getter
			/// throws.
			/// </summary>
			public void Set单据号Null()
			{
				this[tableItemReceiptDetail.单据号Column] = Convert.DBNull;
			}

			public bool Is项目名称Null()
			{
				return IsNull(tableItemReceiptDetail.项目名称Column);
			}

			public void Set项目名称Null()
			{
				this[tableItemReceiptDetail.项目名称Column] = Convert.DBNull;
			}

			public bool Is项目次数Null()
			{
				return IsNull(tableItemReceiptDetail.项目次数Column);
			}

			public void Set项目次数Null()
			{
				this[tableItemReceiptDetail.项目次数Column] = Convert.DBNull;
			}

			public bool Is项目单价Null()
			{
				return IsNull(tableItemReceiptDetail.项目单价Column);
			}

			public void Set项目单价Null()
			{
				this[tableItemReceiptDetail.项目单价Column] = Convert.DBNull;
			}

			public bool Is项目金额Null()
			{
				return IsNull(tableItemReceiptDetail.项目金额Column);
			}

			public void Set项目金额Null()
			{
				this[tableItemReceiptDetail.项目金额Column] = Convert.DBNull;
			}

			public bool Is项目折扣Null()
			{
				return IsNull(tableItemReceiptDetail.项目折扣Column);
			}

			public void Set项目折扣Null()
			{
				this[tableItemReceiptDetail.项目折扣Column] = Convert.DBNull;
			}

			public bool Is服务师Null()
			{
				return IsNull(tableItemReceiptDetail.服务师Column);
			}

			public void Set服务师Null()
			{
				this[tableItemReceiptDetail.服务师Column] = Convert.DBNull;
			}

			public bool Is服务师点客Null()
			{
				return IsNull(tableItemReceiptDetail.服务师点客Column);
			}

			public void Set服务师点客Null()
			{
				this[tableItemReceiptDetail.服务师点客Column] = Convert.DBNull;
			}

			public bool Is助理Null()
			{
				return IsNull(tableItemReceiptDetail.助理Column);
			}

			public void Set助理Null()
			{
				this[tableItemReceiptDetail.助理Column] = Convert.DBNull;
			}

			public bool Is助理点客Null()
			{
				return IsNull(tableItemReceiptDetail.助理点客Column);
			}

			public void Set助理点客Null()
			{
				this[tableItemReceiptDetail.助理点客Column] = Convert.DBNull;
			}

			public bool Is第二助理点客Null()
			{
				return IsNull(tableItemReceiptDetail.第二助理点客Column);
			}

			public void Set第二助理点客Null()
			{
				this[tableItemReceiptDetail.第二助理点客Column] = Convert.DBNull;
			}

			public bool Is第二助理Null()
			{
				return IsNull(tableItemReceiptDetail.第二助理Column);
			}

			public void Set第二助理Null()
			{
				this[tableItemReceiptDetail.第二助理Column] = Convert.DBNull;
			}
		}

		/// <summary>
		/// Event data for the twelve-column table's typed row events: the affected row and the
		/// DataRowAction taken from the DataTable notification.
		/// </summary>
		[DebuggerStepThrough]
		public class ItemReceiptDetailRowChangeEvent : EventArgs
		{
			private ItemReceiptDetailRow eventRow;

			private DataRowAction eventAction;

			public ItemReceiptDetailRow Row
			{
				get
				{
					return eventRow;
				}
			}

			public DataRowAction Action
			{
				get
				{
					return eventAction;
				}
			}

			/// <summary>
			/// Stores the pair once; with no setters, every handler sees the values the table
			/// supplied.
			/// </summary>
			public ItemReceiptDetailRowChangeEvent(ItemReceiptDetailRow row, DataRowAction action)
			{
				eventRow = row;
				eventAction = action;
			}
		}
	}
}
#pragma warning restore 1591
