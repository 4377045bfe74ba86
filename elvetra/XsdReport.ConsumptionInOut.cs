/*
 * Defines typed ADO.NET tables and rows for three report shapes nested in XsdReport: MemberLost,
 * NoCardConsumption and AllInOut. InitClass creates each table's columns in a fixed order, and
 * InitVars rebinds the cached column fields by name. NewRowFromBuilder makes the table produce its
 * own row class, so NewRow, the New...Row helpers and the Add...Row helpers all yield typed rows.
 * Each On... override raises the base DataTable event first and then a typed event that carries
 * the typed row and its DataRowAction. Typed rows read and write cells through their table's
 * column accessors and turn a DBNull read into a StrongTypingException, so callers test with
 * Is...Null first.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.Runtime.CompilerServices;

namespace elvetra
{
    public partial class XsdReport
    {
        public partial class MemberLostDataTable
        {
            /// <summary>
            /// Casts the row at the given position to MemberLostRow. The cast holds because
            /// NewRowFromBuilder only creates MemberLostRow instances, and an index outside
            /// 0..Count-1 throws from the row collection.
            /// </summary>
            public MemberLostRow this[int index]
            {
                get { return (MemberLostRow)Rows[index]; }
            }

            /// <summary>
            /// The four typed events share one pattern: the accessors combine or remove a delegate,
            /// and the matching On... override raises the event after the base DataTable event has
            /// run.
            /// </summary>
            public event MemberLostRowChangeEventHandler MemberLostRowChanged
            {
                // Synchronized makes add and remove lock on the table instance, so two threads
                // subscribing at once cannot lose a delegate in the read-combine-write of +=.
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { lf += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { lf -= value; }
            }

            /// <summary>
            /// Raised from OnRowChanging before a change is committed, with the typed row and its
            /// DataRowAction.
            /// </summary>
            public event MemberLostRowChangeEventHandler MemberLostRowChanging
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { lg += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { lg -= value; }
            }

            /// <summary>
            /// Raised from OnRowDeleted after the base RowDeleted event.
            /// </summary>
            public event MemberLostRowChangeEventHandler MemberLostRowDeleted
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { lh += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { lh -= value; }
            }

            /// <summary>
            /// Raised from OnRowDeleting before the row is marked deleted.
            /// </summary>
            public event MemberLostRowChangeEventHandler MemberLostRowDeleting
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { li += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { li -= value; }
            }

            /// <summary>
            /// The row must be a detached row created by this table, for example by
            /// NewMemberLostRow; the row collection rejects a row that belongs to another table.
            /// </summary>
            public void AddMemberLostRow(MemberLostRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Builds and appends a row in one call. The parameter order matches the column order
            /// from InitClass, because ItemArray writes values by position.
            /// </summary>
            public MemberLostRow AddMemberLostRow(string 顾客姓名, string 顾客编号, DateTime 最后消费时间, float 消费额, DateTime 开户日期, string 手机号码)
            {
                MemberLostRow row = (MemberLostRow)NewRow();
                // ItemArray assigns element i to column i, so 消费额 lands in the fourth column
                // (index 3) and is stored as float. Swapping two arguments would put values in the
                // wrong columns or fail type conversion.
                row.ItemArray = new object[] { 顾客姓名, 顾客编号, 最后消费时间, 消费额, 开户日期, 手机号码 };
                // The row stays detached until this Add, which raises the changing and changed
                // events with DataRowAction.Add.
                Rows.Add(row);
                return row;
            }

            /// <summary>
            /// Lets foreach walk the rows; items come back typed as object and need a cast to
            /// MemberLostRow.
            /// </summary>
            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// base.Clone copies the schema into an instance obtained from CreateInstance. InitVars
            /// then refreshes the cached column fields from the clone's own Columns by name, so
            /// typed accessors match the columns the clone actually holds.
            /// </summary>
            public override DataTable Clone()
            {
                MemberLostDataTable table = (MemberLostDataTable)base.Clone();
                table.InitVars();
                return table;
            }

            /// <summary>
            /// DataTable's Clone and Copy call this, so they produce a MemberLostDataTable rather
            /// than a plain DataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new MemberLostDataTable();
            }

            /// <summary>
            /// Each lookup is by column name. A name missing from Columns leaves its field null,
            /// and typed reads or writes through that field then fail.
            /// </summary>
            internal void InitVars()
            {
                column顾客姓名 = Columns["顾客姓名"];
                column顾客编号 = Columns["顾客编号"];
                column最后消费时间 = Columns["最后消费时间"];
                column消费额 = Columns["消费额"];
                column开户日期 = Columns["开户日期"];
                column手机号码 = Columns["手机号码"];
            }

            /// <summary>
            /// Defines six columns in the order that AddMemberLostRow's array relies on.
            /// MappingType.Element makes each column serialize as a child XML element.
            /// </summary>
            private void InitClass()
            {
                // The null expression argument makes this a stored column rather than a computed
                // one.
                column顾客姓名 = new DataColumn("顾客姓名", typeof(string), null, MappingType.Element);
                Columns.Add(column顾客姓名);
                column顾客编号 = new DataColumn("顾客编号", typeof(string), null, MappingType.Element);
                Columns.Add(column顾客编号);
                // Both date columns are DateTime, matching the DateTime parameters of
                // AddMemberLostRow.
                column最后消费时间 = new DataColumn("最后消费时间", typeof(DateTime), null, MappingType.Element);
                Columns.Add(column最后消费时间);
                // This amount is single-precision float, unlike the double amount columns of
                // NoCardConsumption.
                column消费额 = new DataColumn("消费额", typeof(float), null, MappingType.Element);
                Columns.Add(column消费额);
                column开户日期 = new DataColumn("开户日期", typeof(DateTime), null, MappingType.Element);
                Columns.Add(column开户日期);
                column手机号码 = new DataColumn("手机号码", typeof(string), null, MappingType.Element);
                Columns.Add(column手机号码);
            }

            /// <summary>
            /// Creates a detached row with this table's schema. Set its properties, then pass it to
            /// AddMemberLostRow.
            /// </summary>
            public MemberLostRow NewMemberLostRow()
            {
                return (MemberLostRow)NewRow();
            }

            /// <summary>
            /// DataTable calls this whenever it creates a row, including from NewRow, which is why
            /// every row in Rows is a MemberLostRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MemberLostRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row type to use when it allocates typed row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MemberLostRow);
            }

            /// <summary>
            /// Base runs first, so handlers on the plain RowChanged event see the change before
            /// typed subscribers do.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                // Checks for subscribers before invoking, since invoking a null delegate would
                // throw.
                if (lf != null)
                {
                    // The e.Row cast is valid because every row of this table is a MemberLostRow.
                    lf(this, new MemberLostRowChangeEvent((MemberLostRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Same order as OnRowChanged: the base RowChanging event runs first, then the typed
            /// MemberLostRowChanging subscribers.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (lg != null)
                {
                    lg(this, new MemberLostRowChangeEvent((MemberLostRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Runs after deletion. The row is now in the Deleted state, so reading its current
            /// values through the typed properties throws.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (lh != null)
                {
                    lh(this, new MemberLostRowChangeEvent((MemberLostRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted, so handlers can still read its current
            /// values.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (li != null)
                {
                    li(this, new MemberLostRowChangeEvent((MemberLostRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Rows.Remove deletes the row outright instead of only marking it Deleted, so no
            /// pending deletion is left to apply later.
            /// </summary>
            public void RemoveMemberLostRow(MemberLostRow row)
            {
                Rows.Remove(row);
            }
        }

        /// <summary>
        /// DebuggerStepThrough makes the debugger step over this class's members.
        /// </summary>
        [DebuggerStepThrough]
        public class MemberLostRow : DataRow
        {
            /// <summary>
            /// Cached at construction, so each property reaches its column without casting Table on
            /// every access.
            /// </summary>
            private MemberLostDataTable tableMemberLost;

            /// <summary>
            /// Created only through NewRowFromBuilder; the builder binds the row to its table
            /// before Table is read.
            /// </summary>
            internal MemberLostRow(DataRowBuilder rb) : base(rb)
            {
                tableMemberLost = (MemberLostDataTable)Table;
            }

            /// <summary>
            /// Each getter casts the stored cell. A DBNull cell makes the cast throw
            /// InvalidCastException, which is rethrown as StrongTypingException with the original
            /// exception as the inner one.
            /// </summary>
            public string 顾客姓名
            {
                get
                {
                    try
                    {
                        return (string)this[tableMemberLost.顾客姓名Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                // Writing through the DataRow indexer raises the table's changing and changed
                // events when the row is attached.
                set { this[tableMemberLost.顾客姓名Column] = value; }
            }

            public string 顾客编号
            {
                get
                {
                    try
                    {
                        return (string)this[tableMemberLost.顾客编号Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableMemberLost.顾客编号Column] = value; }
            }

            public DateTime 最后消费时间
            {
                get
                {
                    try
                    {
                        // Example: after Set最后消费时间Null, casting DBNull to DateTime throws here, so
                        // callers get StrongTypingException rather than a default date.
                        return (DateTime)this[tableMemberLost.最后消费时间Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableMemberLost.最后消费时间Column] = value; }
            }

            public float 消费额
            {
                get
                {
                    try
                    {
                        // Unboxing needs the stored object to be exactly float, which the column
                        // type guarantees for non-null cells.
                        return (float)this[tableMemberLost.消费额Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableMemberLost.消费额Column] = value; }
            }

            public DateTime 开户日期
            {
                get
                {
                    try
                    {
                        return (DateTime)this[tableMemberLost.开户日期Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableMemberLost.开户日期Column] = value; }
            }

            public string 手机号码
            {
                get
                {
                    try
                    {
                        return (string)this[tableMemberLost.手机号码Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableMemberLost.手机号码Column] = value; }
            }

            /// <summary>
            /// Each Is...Null and Set...Null pair tests for or stores DBNull in one column. Call
            /// Is...Null before reading a property whose cell may be empty.
            /// </summary>
            public bool Is顾客姓名Null()
            {
                return IsNull(tableMemberLost.顾客姓名Column);
            }

            public void Set顾客姓名Null()
            {
                // Convert.DBNull is DBNull.Value, the marker that IsNull detects.
                this[tableMemberLost.顾客姓名Column] = Convert.DBNull;
            }

            public bool Is顾客编号Null()
            {
                return IsNull(tableMemberLost.顾客编号Column);
            }

            public void Set顾客编号Null()
            {
                this[tableMemberLost.顾客编号Column] = Convert.DBNull;
            }

            public bool Is最后消费时间Null()
            {
                return IsNull(tableMemberLost.最后消费时间Column);
            }

            public void Set最后消费时间Null()
            {
                this[tableMemberLost.最后消费时间Column] = Convert.DBNull;
            }

            public bool Is消费额Null()
            {
                return IsNull(tableMemberLost.消费额Column);
            }

            public void Set消费额Null()
            {
                this[tableMemberLost.消费额Column] = Convert.DBNull;
            }

            public bool Is开户日期Null()
            {
                return IsNull(tableMemberLost.开户日期Column);
            }

            public void Set开户日期Null()
            {
                this[tableMemberLost.开户日期Column] = Convert.DBNull;
            }

            public bool Is手机号码Null()
            {
                return IsNull(tableMemberLost.手机号码Column);
            }

            public void Set手机号码Null()
            {
                this[tableMemberLost.手机号码Column] = Convert.DBNull;
            }
        }

        /// <summary>
        /// Event data for the typed MemberLost events. The row and the action are fixed at
        /// construction.
        /// </summary>
        [DebuggerStepThrough]
        public class MemberLostRowChangeEvent : EventArgs
        {
            private MemberLostRow eventRow;
            private DataRowAction eventAction;

            public MemberLostRowChangeEvent(MemberLostRow row, DataRowAction action)
            {
                eventRow = row;
                // Action reports what happened to the row, such as Add, Change or Delete.
                eventAction = action;
            }

            public MemberLostRow Row
            {
                get { return eventRow; }
            }

            public DataRowAction Action
            {
                get { return eventAction; }
            }
        }

        /// <summary>
        /// Typed table for NoCardConsumption, with two string columns followed by six double amount
        /// columns.
        /// </summary>
        [DebuggerStepThrough]
        public class NoCardConsumptionDataTable : DataTable, IEnumerable
        {
            private DataColumn column顾客编号;
            private DataColumn column顾客姓名;
            private DataColumn column服务消费;
            private DataColumn column产品消费;
            private DataColumn column现金;
            private DataColumn column银行卡;
            private DataColumn column免单;
            private DataColumn column小计;
            /// <summary>
            /// Delegate fields behind the four typed events. Each field holds the combined
            /// subscribers, or null when there are none.
            /// </summary>
            private NoCardConsumptionRowChangeEventHandler rowChangedHandler;
            private NoCardConsumptionRowChangeEventHandler rowChangingHandler;
            private NoCardConsumptionRowChangeEventHandler rowDeletedHandler;
            private NoCardConsumptionRowChangeEventHandler rowDeletingHandler;

            /// <summary>
            /// Creates the table under a fixed name and builds its columns.
            /// </summary>
            internal NoCardConsumptionDataTable() : base("NoCardConsumption")
            {
                InitClass();
            }

            /// <summary>
            /// Copies settings from a table that belongs to a DataSet. table.DataSet must not be
            /// null, because its settings are read for comparison.
            /// </summary>
            internal NoCardConsumptionDataTable(DataTable table) : base(table.TableName)
            {
                // Case sensitivity is copied only when the source table differs from its DataSet,
                // so a value the table would inherit is not set explicitly.
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by name. For example, a zh-CN table inside an en-US DataSet
                // gets zh-CN set explicitly.
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    Namespace = table.Namespace;
                }
                // Prefix, minimum capacity and display expression are copied whatever their
                // values.
                Prefix = table.Prefix;
                MinimumCapacity = table.MinimumCapacity;
                // This constructor does not call InitClass, so it adds no columns itself.
                DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Hidden from designer property grids. It returns Rows.Count.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// These accessors return the fields set by InitClass or InitVars; NoCardConsumptionRow
            /// reaches every cell through them.
            /// </summary>
            internal DataColumn 顾客编号Column
            {
                get { return column顾客编号; }
            }

            internal DataColumn 顾客姓名Column
            {
                get { return column顾客姓名; }
            }

            internal DataColumn 服务消费Column
            {
                get { return column服务消费; }
            }

            internal DataColumn 产品消费Column
            {
                get { return column产品消费; }
            }

            internal DataColumn 现金Column
            {
                get { return column现金; }
            }

            internal DataColumn 银行卡Column
            {
                get { return column银行卡; }
            }

            internal DataColumn 免单Column
            {
                get { return column免单; }
            }

            internal DataColumn 小计Column
            {
                get { return column小计; }
            }

            /// <summary>
            /// The cast is valid because NewRowFromBuilder only creates NoCardConsumptionRow
            /// instances.
            /// </summary>
            public NoCardConsumptionRow this[int index]
            {
                get { return (NoCardConsumptionRow)Rows[index]; }
            }

            /// <summary>
            /// The accessors lock on the table instance, like the MemberLost events.
            /// </summary>
            public event NoCardConsumptionRowChangeEventHandler NoCardConsumptionRowChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { rowChangedHandler += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { rowChangedHandler -= value; }
            }

            public event NoCardConsumptionRowChangeEventHandler NoCardConsumptionRowChanging
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { rowChangingHandler += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { rowChangingHandler -= value; }
            }

            public event NoCardConsumptionRowChangeEventHandler NoCardConsumptionRowDeleted
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { rowDeletedHandler += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { rowDeletedHandler -= value; }
            }

            public event NoCardConsumptionRowChangeEventHandler NoCardConsumptionRowDeleting
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { rowDeletingHandler += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { rowDeletingHandler -= value; }
            }

            /// <summary>
            /// The row must be a detached row of this table, such as one from
            /// NewNoCardConsumptionRow.
            /// </summary>
            public void AddNoCardConsumptionRow(NoCardConsumptionRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Example: AddNoCardConsumptionRow("C01", name, 30, 20, 40, 10, 0, 50) fills the
            /// columns in InitClass order, so 40 goes to 现金 and 50 to 小计. 小计 is stored as passed;
            /// the table does not sum the other amounts.
            /// </summary>
            public NoCardConsumptionRow AddNoCardConsumptionRow(string 顾客编号, string 顾客姓名, double 服务消费, double 产品消费, double 现金, double 银行卡, double 免单, double 小计)
            {
                NoCardConsumptionRow row = (NoCardConsumptionRow)NewRow();
                // Element order must match column order. 顾客编号 comes first here, whereas in
                // MemberLost 顾客姓名 comes first.
                row.ItemArray = new object[] { 顾客编号, 顾客姓名, 服务消费, 产品消费, 现金, 银行卡, 免单, 小计 };
                Rows.Add(row);
                return row;
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// InitVars after base.Clone rebinds the column fields to the clone's columns by name.
            /// </summary>
            public override DataTable Clone()
            {
                NoCardConsumptionDataTable table = (NoCardConsumptionDataTable)base.Clone();
                table.InitVars();
                return table;
            }

            /// <summary>
            /// Used by Clone and Copy to obtain a NoCardConsumptionDataTable instance.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new NoCardConsumptionDataTable();
            }

            /// <summary>
            /// These are lookups by name; a missing name yields a null field.
            /// </summary>
            internal void InitVars()
            {
                column顾客编号 = Columns["顾客编号"];
                column顾客姓名 = Columns["顾客姓名"];
                column服务消费 = Columns["服务消费"];
                column产品消费 = Columns["产品消费"];
                column现金 = Columns["现金"];
                column银行卡 = Columns["银行卡"];
                column免单 = Columns["免单"];
                column小计 = Columns["小计"];
            }

            /// <summary>
            /// Builds eight stored columns in the order that AddNoCardConsumptionRow's array uses.
            /// </summary>
            private void InitClass()
            {
                column顾客编号 = new DataColumn("顾客编号", typeof(string), null, MappingType.Element);
                Columns.Add(column顾客编号);
                column顾客姓名 = new DataColumn("顾客姓名", typeof(string), null, MappingType.Element);
                Columns.Add(column顾客姓名);
                // All six amount columns are double, unlike the float columns of MemberLost and
                // AllInOut.
                column服务消费 = new DataColumn("服务消费", typeof(double), null, MappingType.Element);
                Columns.Add(column服务消费);
                column产品消费 = new DataColumn("产品消费", typeof(double), null, MappingType.Element);
                Columns.Add(column产品消费);
                column现金 = new DataColumn("现金", typeof(double), null, MappingType.Element);
                Columns.Add(column现金);
                column银行卡 = new DataColumn("银行卡", typeof(double), null, MappingType.Element);
                Columns.Add(column银行卡);
                column免单 = new DataColumn("免单", typeof(double), null, MappingType.Element);
                Columns.Add(column免单);
                column小计 = new DataColumn("小计", typeof(double), null, MappingType.Element);
                Columns.Add(column小计);
            }

            public NoCardConsumptionRow NewNoCardConsumptionRow()
            {
                return (NoCardConsumptionRow)NewRow();
            }

            /// <summary>
            /// Every row this table creates, including those from NewRow, is a
            /// NoCardConsumptionRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new NoCardConsumptionRow(builder);
            }

            protected override Type GetRowType()
            {
                return typeof(NoCardConsumptionRow);
            }

            /// <summary>
            /// The base event runs first, then typed subscribers receive the row cast to
            /// NoCardConsumptionRow.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                if (rowChangedHandler != null)
                {
                    rowChangedHandler(this, new NoCardConsumptionRowChangeEvent((NoCardConsumptionRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Fires before the change is committed, after the base RowChanging event.
            /// </summary>
            protected override void OnRowChanging(DataRowChangeEventArgs e)
            {
                base.OnRowChanging(e);
                if (rowChangingHandler != null)
                {
                    rowChangingHandler(this, new NoCardConsumptionRowChangeEvent((NoCardConsumptionRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Runs after a delete. Reading typed properties of the deleted row throws.
            /// </summary>
            protected override void OnRowDeleted(DataRowChangeEventArgs e)
            {
                base.OnRowDeleted(e);
                if (rowDeletedHandler != null)
                {
                    rowDeletedHandler(this, new NoCardConsumptionRowChangeEvent((NoCardConsumptionRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Runs before the row is marked deleted, so its values are still readable.
            /// </summary>
            protected override void OnRowDeleting(DataRowChangeEventArgs e)
            {
                base.OnRowDeleting(e);
                if (rowDeletingHandler != null)
                {
                    rowDeletingHandler(this, new NoCardConsumptionRowChangeEvent((NoCardConsumptionRow)e.Row, e.Action));
                }
            }

            /// <summary>
            /// Removes the row outright rather than leaving it marked Deleted.
            /// </summary>
            public void RemoveNoCardConsumptionRow(NoCardConsumptionRow row)
            {
                Rows.Remove(row);
            }
        }

        [DebuggerStepThrough]
        public class NoCardConsumptionRow : DataRow
        {
            /// <summary>
            /// The owning table, cached so the properties can reach its column accessors.
            /// </summary>
            private NoCardConsumptionDataTable tableNoCardConsumption;

            internal NoCardConsumptionRow(DataRowBuilder rb) : base(rb)
            {
                // Table is already set by the builder when this cast runs.
                tableNoCardConsumption = (NoCardConsumptionDataTable)Table;
            }

            /// <summary>
            /// A getter throws StrongTypingException when its cell holds DBNull; test with the
            /// matching Is...Null first.
            /// </summary>
            public string 顾客编号
            {
                get
                {
                    try
                    {
                        return (string)this[tableNoCardConsumption.顾客编号Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableNoCardConsumption.顾客编号Column] = value; }
            }

            public string 顾客姓名
            {
                get
                {
                    try
                    {
                        return (string)this[tableNoCardConsumption.顾客姓名Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableNoCardConsumption.顾客姓名Column] = value; }
            }

            public double 服务消费
            {
                get
                {
                    try
                    {
                        // Example: a row whose 服务消费 was cleared with Set服务消费Null throws here,
                        // while a row holding 0.0 returns 0.0, so zero and empty stay
                        // distinguishable.
                        return (double)this[tableNoCardConsumption.服务消费Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                // The value is boxed as double, which matches the column type.
                set { this[tableNoCardConsumption.服务消费Column] = value; }
            }

            public double 产品消费
            {
                get
                {
                    try
                    {
                        return (double)this[tableNoCardConsumption.产品消费Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableNoCardConsumption.产品消费Column] = value; }
            }

            public double 现金
            {
                get
                {
                    try
                    {
                        return (double)this[tableNoCardConsumption.现金Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableNoCardConsumption.现金Column] = value; }
            }

            public double 银行卡
            {
                get
                {
                    try
                    {
                        return (double)this[tableNoCardConsumption.银行卡Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableNoCardConsumption.银行卡Column] = value; }
            }

            public double 免单
            {
                get
                {
                    try
                    {
                        return (double)this[tableNoCardConsumption.免单Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableNoCardConsumption.免单Column] = value; }
            }

            public double 小计
            {
                get
                {
                    try
                    {
                        // 小计 is read as stored; nothing in this row recomputes it from the other
                        // amounts.
                        return (double)this[tableNoCardConsumption.小计Column];
                    }
                    catch (InvalidCastException ex)
                    {
                        throw new StrongTypingException("无法获取值，因为它是 DBNull。", ex);
                    }
                }
                set { this[tableNoCardConsumption.小计Column] = value; }
            }

            /// <summary>
            /// Each Is...Null and Set...Null pair tests for or stores DBNull in one column.
            /// </summary>
            public bool Is顾客编号Null()
            {
                return IsNull(tableNoCardConsumption.顾客编号Column);
            }

            public void Set顾客编号Null()
            {
                // Storing DBNull makes the 顾客编号 getter throw until a value is written again.
                this[tableNoCardConsumption.顾客编号Column] = Convert.DBNull;
            }

            public bool Is顾客姓名Null()
            {
                return IsNull(tableNoCardConsumption.顾客姓名Column);
            }

            public void Set顾客姓名Null()
            {
                this[tableNoCardConsumption.顾客姓名Column] = Convert.DBNull;
            }

            public bool Is服务消费Null()
            {
                return IsNull(tableNoCardConsumption.服务消费Column);
            }

            public void Set服务消费Null()
            {
                this[tableNoCardConsumption.服务消费Column] = Convert.DBNull;
            }

            public bool Is产品消费Null()
            {
                return IsNull(tableNoCardConsumption.产品消费Column);
            }

            public void Set产品消费Null()
            {
                this[tableNoCardConsumption.产品消费Column] = Convert.DBNull;
            }

            public bool Is现金Null()
            {
                return IsNull(tableNoCardConsumption.现金Column);
            }

            public void Set现金Null()
            {
                this[tableNoCardConsumption.现金Column] = Convert.DBNull;
            }

            public bool Is银行卡Null()
            {
                return IsNull(tableNoCardConsumption.银行卡Column);
            }

            public void Set银行卡Null()
            {
                this[tableNoCardConsumption.银行卡Column] = Convert.DBNull;
            }

            public bool Is免单Null()
            {
                return IsNull(tableNoCardConsumption.免单Column);
            }

            public void Set免单Null()
            {
                this[tableNoCardConsumption.免单Column] = Convert.DBNull;
            }

            public bool Is小计Null()
            {
                return IsNull(tableNoCardConsumption.小计Column);
            }

            public void Set小计Null()
            {
                this[tableNoCardConsumption.小计Column] = Convert.DBNull;
            }
        }

        /// <summary>
        /// Event data for the typed NoCardConsumption events, fixed at construction.
        /// </summary>
        [DebuggerStepThrough]
        public class NoCardConsumptionRowChangeEvent : EventArgs
        {
            private NoCardConsumptionRow eventRow;
            private DataRowAction eventAction;

            /// <summary>
            /// The table's On... overrides construct this from e.Row and e.Action.
            /// </summary>
            public NoCardConsumptionRowChangeEvent(NoCardConsumptionRow row, DataRowAction action)
            {
                eventRow = row;
                eventAction = action;
            }

            public NoCardConsumptionRow Row
            {
                get { return eventRow; }
            }

            public DataRowAction Action
            {
                get { return eventAction; }
            }
        }

        [DebuggerStepThrough]
        public partial class AllInOutDataTable : DataTable, IEnumerable
        {
            /// <summary>
            /// AllInOut columns: two strings followed by three float amounts.
            /// </summary>
            private DataColumn column编号;
            private DataColumn column科目;
            private DataColumn column收入;
            private DataColumn column支出;
            private DataColumn column差额;
            /// <summary>
            /// Declared as AllInOutRowChangeEventHandler fields behind the four typed events; ln is
            /// the one invoked by OnRowChanged.
            /// </summary>
            private AllInOutRowChangeEventHandler ln;
            private AllInOutRowChangeEventHandler lo;
            private AllInOutRowChangeEventHandler lp;
            private AllInOutRowChangeEventHandler lq;

            /// <summary>
            /// Creates the table under a fixed name and builds its columns.
            /// </summary>
            internal AllInOutDataTable() : base("AllInOut")
            {
                InitClass();
            }

            /// <summary>
            /// Same copying rules as the NoCardConsumption constructor. table.DataSet must not be
            /// null, and no columns are added here.
            /// </summary>
            internal AllInOutDataTable(DataTable table) : base(table.TableName)
            {
                if (table.CaseSensitive != table.DataSet.CaseSensitive)
                {
                    CaseSensitive = table.CaseSensitive;
                }
                // Locales are compared by name, and the locale is set only when it differs from
                // the DataSet's.
                if (table.Locale.ToString() != table.DataSet.Locale.ToString())
                {
                    Locale = table.Locale;
                }
                if (table.Namespace != table.DataSet.Namespace)
                {
                    Namespace = table.Namespace;
                }
                Prefix = table.Prefix;
                MinimumCapacity = table.MinimumCapacity;
                DisplayExpression = table.DisplayExpression;
            }

            /// <summary>
            /// Hidden from designer property grids. It returns Rows.Count.
            /// </summary>
            [Browsable(false)]
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// These accessors return the fields set by InitClass or InitVars.
            /// </summary>
            internal DataColumn 编号Column
            {
                get { return column编号; }
            }

            internal DataColumn 科目Column
            {
                get { return column科目; }
            }

            internal DataColumn 收入Column
            {
                get { return column收入; }
            }

            internal DataColumn 支出Column
            {
                get { return column支出; }
            }

            internal DataColumn 差额Column
            {
                get { return column差额; }
            }

            /// <summary>
            /// The cast is valid because NewRowFromBuilder only creates AllInOutRow instances.
            /// </summary>
            public AllInOutRow this[int index]
            {
                get { return (AllInOutRow)Rows[index]; }
            }

            /// <summary>
            /// The accessors lock on the table instance while combining or removing delegates.
            /// </summary>
            public event AllInOutRowChangeEventHandler AllInOutRowChanged
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { ln += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { ln -= value; }
            }

            public event AllInOutRowChangeEventHandler AllInOutRowChanging
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { lo += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { lo -= value; }
            }

            public event AllInOutRowChangeEventHandler AllInOutRowDeleted
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { lp += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { lp -= value; }
            }

            public event AllInOutRowChangeEventHandler AllInOutRowDeleting
            {
                [MethodImpl(MethodImplOptions.Synchronized)]
                add { lq += value; }
                [MethodImpl(MethodImplOptions.Synchronized)]
                remove { lq -= value; }
            }

            /// <summary>
            /// The row must be a detached row of this table, such as one from NewAllInOutRow.
            /// </summary>
            public void AddAllInOutRow(AllInOutRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Example: AddAllInOutRow("1", subject, 100f, 40f, 60f) stores 60 in 差额 exactly as
            /// passed. The table does not compute it from 收入 and 支出.
            /// </summary>
            public AllInOutRow AddAllInOutRow(string 编号, string 科目, float 收入, float 支出, float 差额)
            {
                AllInOutRow row = (AllInOutRow)NewRow();
                // Positional, so the order must stay 编号, 科目, 收入, 支出, 差额 as built in InitClass.
                row.ItemArray = new object[] { 编号, 科目, 收入, 支出, 差额 };
                Rows.Add(row);
                return row;
            }

            public IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// InitVars after base.Clone rebinds the column fields to the clone's columns by name.
            /// </summary>
            public override DataTable Clone()
            {
                AllInOutDataTable table = (AllInOutDataTable)base.Clone();
                table.InitVars();
                return table;
            }

            protected override DataTable CreateInstance()
            {
                return new AllInOutDataTable();
            }

            /// <summary>
            /// These are lookups by name; a missing name yields a null field.
            /// </summary>
            internal void InitVars()
            {
                column编号 = Columns["编号"];
                column科目 = Columns["科目"];
                column收入 = Columns["收入"];
                column支出 = Columns["支出"];
                column差额 = Columns["差额"];
            }

            /// <summary>
            /// Defines five stored columns that serialize as XML elements.
            /// </summary>
            private void InitClass()
            {
                column编号 = new DataColumn("编号", typeof(string), null, MappingType.Element);
                Columns.Add(column编号);
                column科目 = new DataColumn("科目", typeof(string), null, MappingType.Element);
                Columns.Add(column科目);
                // The three amount columns are float, matching the float parameters of
                // AddAllInOutRow.
                column收入 = new DataColumn("收入", typeof(float), null, MappingType.Element);
                Columns.Add(column收入);
                column支出 = new DataColumn("支出", typeof(float), null, MappingType.Element);
                Columns.Add(column支出);
                column差额 = new DataColumn("差额", typeof(float), null, MappingType.Element);
                Columns.Add(column差额);
            }

            /// <summary>
            /// Creates a detached AllInOutRow with this table's schema.
            /// </summary>
            public AllInOutRow NewAllInOutRow()
            {
                return (AllInOutRow)NewRow();
            }

            /// <summary>
            /// Every row this table creates is an AllInOutRow, which keeps the indexer cast valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new AllInOutRow(builder);
            }

            /// <summary>
            /// Tells DataTable which row type to use for typed row arrays.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(AllInOutRow);
            }

            /// <summary>
            /// The base RowChanged event runs first, then AllInOutRowChanged subscribers receive
            /// the row cast to AllInOutRow.
            /// </summary>
            protected override void OnRowChanged(DataRowChangeEventArgs e)
            {
                base.OnRowChanged(e);
                // Checks for subscribers before invoking, since invoking a null delegate throws.
                if (ln != null)
                {
                    ln(this, new AllInOutRowChangeEvent((AllInOutRow)e.Row, e.Action));
                }
            }
        }
    }
}
