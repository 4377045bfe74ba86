/*
 * Typed ADO.NET tables and rows for the XsdReport data set: each table keeps its DataColumn
 * objects in fields, and each row reads and writes its values through those fields with typed
 * properties. A typed getter unboxes the stored value and turns an InvalidCastException, which is
 * what reading DBNull produces, into a StrongTypingException, so callers test the matching
 * Is...Null method first. Each table overrides the base row-event hooks to raise the standard
 * event and then its own typed event, which carries a small event-args object holding the row and
 * the DataRowAction. The column fields must point at the table's current columns, so Clone calls
 * InitVars to rebind them by name. The copy-settings constructor creates no columns at all.
 */
namespace elvetra {
    using System;
    
    public partial class XsdReport : global::System.Data.DataSet {

        public partial class EmployeeAchievementRow : global::System.Data.DataRow {
            /// <summary>
            /// Reads the value through the table's column field and unboxes it to long. A DBNull
            /// cell cannot be unboxed, so the InvalidCastException becomes a StrongTypingException
            /// with the cast error kept as the inner exception. Call Is非指定客数Null first when the
            /// cell may be empty. An unboxing cast needs the exact boxed type, so this only works
            /// while the column stores long values.
            /// </summary>
            public long 非指定客数 {
                get {
                    try {
                        return ((long)(this[this.tableEmployeeAchievement.非指定客数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Every typed getter here throws this same message, whatever the actual
                        // cause of the failed cast was; the inner exception carries the original
                        // error.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                // The boxed value is passed to the DataRow indexer, which converts it to the
                // column's data type. Assigning here is the only way to clear a null state set by
                // Set非指定客数Null.
                set => this[this.tableEmployeeAchievement.非指定客数Column] = value;
            }
            /// <summary>
            /// Same pattern as 非指定客数: an unboxing cast to long, with a DBNull cell reported as
            /// StrongTypingException.
            /// </summary>
            public long 男客数 {
                get {
                    try {
                        return ((long)(this[this.tableEmployeeAchievement.男客数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableEmployeeAchievement.男客数Column] = value;
            }
            /// <summary>
            /// 女客数 and 男客数 are separate columns. Nothing in this row keeps them consistent with any
            /// other count column.
            /// </summary>
            public long 女客数 {
                get {
                    try {
                        return ((long)(this[this.tableEmployeeAchievement.女客数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableEmployeeAchievement.女客数Column] = value;
            }
            /// <summary>
            /// Reads 会员 as long. Like 非会员 below, it is stored on its own, and no code here relates
            /// the two values to each other.
            /// </summary>
            public long 会员 {
                get {
                    try {
                        return ((long)(this[this.tableEmployeeAchievement.会员Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableEmployeeAchievement.会员Column] = value;
            }
            /// <summary>
            /// Unboxes 非会员 to long. A DBNull cell throws StrongTypingException rather than
            /// returning zero.
            /// </summary>
            public long 非会员 {
                get {
                    try {
                        return ((long)(this[this.tableEmployeeAchievement.非会员Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableEmployeeAchievement.非会员Column] = value;
            }
            /// <summary>
            /// Unlike the count properties, this one unboxes to double. The column must therefore
            /// hold boxed double values, or the cast fails and is reported as DBNull.
            /// </summary>
            public double 卡销售业绩 {
                get {
                    try {
                        return ((double)(this[this.tableEmployeeAchievement.卡销售业绩Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableEmployeeAchievement.卡销售业绩Column] = value;
            }
            /// <summary>
            /// 卡数 is read as long, while 卡销售业绩 is read as double. Keep the two types straight when
            /// you move values between them.
            /// </summary>
            public long 卡数 {
                get {
                    try {
                        return ((long)(this[this.tableEmployeeAchievement.卡数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableEmployeeAchievement.卡数Column] = value;
            }
            /// <summary>
            /// A double getter with the same DBNull guard. If the cell is empty, check Is产品销售业绩Null
            /// instead of catching the exception.
            /// </summary>
            public double 产品销售业绩 {
                get {
                    try {
                        return ((double)(this[this.tableEmployeeAchievement.产品销售业绩Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableEmployeeAchievement.产品销售业绩Column] = value;
            }
            /// <summary>
            /// DataRow.IsNull returns true when the cell holds DBNull. Use it as the guard before
            /// reading a typed property that would otherwise throw.
            /// </summary>
            public bool Is员工姓名Null() => this.IsNull(this.tableEmployeeAchievement.员工姓名Column);

            /// <summary>
            /// Writes Convert.DBNull, which is DBNull.Value. Afterwards the typed getter for this
            /// column throws until a new value is assigned. If the column's AllowDBNull is false,
            /// this assignment throws NoNullAllowedException instead.
            /// </summary>
            public void Set员工姓名Null() => this[this.tableEmployeeAchievement.员工姓名Column] = global::System.Convert.DBNull;

            /// <summary>
            /// Only the null test and the null setter for 总业绩 are in this part of the row class.
            /// They work on the same column field as any typed access to it.
            /// </summary>
            public bool Is总业绩Null() => this.IsNull(this.tableEmployeeAchievement.总业绩Column);

            public void Set总业绩Null() => this[this.tableEmployeeAchievement.总业绩Column] = global::System.Convert.DBNull;

            public bool Is项目业绩Null() => this.IsNull(this.tableEmployeeAchievement.项目业绩Column);

            public void Set项目业绩Null() => this[this.tableEmployeeAchievement.项目业绩Column] = global::System.Convert.DBNull;

            /// <summary>
            /// Returns true when 客数 holds DBNull. A stored zero is a real value, so it returns
            /// false for zero.
            /// </summary>
            public bool Is客数Null() => this.IsNull(this.tableEmployeeAchievement.客数Column);

            public void Set客数Null() => this[this.tableEmployeeAchievement.客数Column] = global::System.Convert.DBNull;

            /// <summary>
            /// The null state of 指定客数 is tracked separately from 非指定客数. Clearing one leaves the
            /// other untouched.
            /// </summary>
            public bool Is指定客数Null() => this.IsNull(this.tableEmployeeAchievement.指定客数Column);

            public void Set指定客数Null() => this[this.tableEmployeeAchievement.指定客数Column] = global::System.Convert.DBNull;

            public bool Is非指定客数Null() => this.IsNull(this.tableEmployeeAchievement.非指定客数Column);

            public void Set非指定客数Null() => this[this.tableEmployeeAchievement.非指定客数Column] = global::System.Convert.DBNull;

            public bool Is男客数Null() => this.IsNull(this.tableEmployeeAchievement.男客数Column);

            public void Set男客数Null() => this[this.tableEmployeeAchievement.男客数Column] = global::System.Convert.DBNull;

            public bool Is女客数Null() => this.IsNull(this.tableEmployeeAchievement.女客数Column);

            public void Set女客数Null() => this[this.tableEmployeeAchievement.女客数Column] = global::System.Convert.DBNull;

            public bool Is会员Null() => this.IsNull(this.tableEmployeeAchievement.会员Column);

            public void Set会员Null() => this[this.tableEmployeeAchievement.会员Column] = global::System.Convert.DBNull;

            public bool Is非会员Null() => this.IsNull(this.tableEmployeeAchievement.非会员Column);

            public void Set非会员Null() => this[this.tableEmployeeAchievement.非会员Column] = global::System.Convert.DBNull;

            /// <summary>
            /// Null check for the double column 卡销售业绩. Test it before reading, because the getter
            /// has no default value for an empty cell.
            /// </summary>
            public bool Is卡销售业绩Null() => this.IsNull(this.tableEmployeeAchievement.卡销售业绩Column);

            public void Set卡销售业绩Null() => this[this.tableEmployeeAchievement.卡销售业绩Column] = global::System.Convert.DBNull;

            public bool Is卡数Null() => this.IsNull(this.tableEmployeeAchievement.卡数Column);

            public void Set卡数Null() => this[this.tableEmployeeAchievement.卡数Column] = global::System.Convert.DBNull;

            public bool Is产品销售业绩Null() => this.IsNull(this.tableEmployeeAchievement.产品销售业绩Column);

            /// <summary>
            /// Clearing a value goes through the same indexer as a normal set. On a row that
            /// belongs to the table, it counts as a change like any other assignment.
            /// </summary>
            public void Set产品销售业绩Null() => this[this.tableEmployeeAchievement.产品销售业绩Column] = global::System.Convert.DBNull;
        }

        /// <summary>
        ///Row event argument class
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class EmployeeAchievementRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Holds the row exactly as the table passed it. The event args keep a reference, not a
            /// snapshot, so later edits to the row show through Row.
            /// </summary>
            private EmployeeAchievementRow eventRow;

            /// <summary>
            /// The DataRowAction from the base event, for example Add, Change or Delete. It tells
            /// handlers which operation triggered the notification.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both arguments as given, with no checks. Tables build a new instance for each
            /// typed notification they raise.
            /// </summary>
            public EmployeeAchievementRowChangeEvent(EmployeeAchievementRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// Read-only access to the stored row. For Delete actions the row may already be in the
            /// Deleted state, so reading current values can fail.
            /// </summary>
            public EmployeeAchievementRow Row => this.eventRow;

            public global::System.Data.DataRowAction Action => this.eventAction;
        }

        /// <summary>
        /// Typed table with three columns: 顾客总数, 日期 and 顾客总量. DebuggerStepThrough makes the
        /// debugger step over its members instead of into them.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class AllMemberFlowDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Set by InitClass in a new table, or by InitVars after Clone. The row properties and
            /// the internal Column accessors read columns only through these fields.
            /// </summary>
            private global::System.Data.DataColumn column顾客总数;
            
            private global::System.Data.DataColumn column日期;
            
            private global::System.Data.DataColumn column顾客总量;

            /// <summary>
            /// Backing delegates for the four typed events. Each stays null until a handler is
            /// added, and goes back to null when the last handler is removed, which is why the
            /// raise methods test for null.
            /// </summary>
            private AllMemberFlowRowChangeEventHandler rowChangedHandler;

            private AllMemberFlowRowChangeEventHandler rowChangingHandler;

            private AllMemberFlowRowChangeEventHandler rowDeletedHandler;

            private AllMemberFlowRowChangeEventHandler rowDeletingHandler;
            
            /// <summary>
            /// CreateInstance uses this constructor. It names the table and then builds the
            /// columns, so every new instance has the full schema.
            /// </summary>
            internal AllMemberFlowDataTable()
            {
                this.TableName = "AllMemberFlow";
                this.InitClass();
            }
            
            /// <summary>
            /// Copies table-level settings from an existing table but creates no columns. The
            /// column fields stay null until columns exist and InitVars binds them. The source
            /// table must belong to a DataSet, because its DataSet's settings are read for
            /// comparison.
            /// </summary>
            internal AllMemberFlowDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                // CaseSensitive, Locale and Namespace are copied only when they differ from the
                // source DataSet's values. When they match, this table keeps its own values.
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) this.CaseSensitive = table.CaseSensitive;

                // Cultures are compared by their ToString names. A source table whose culture name
                // matches its DataSet's is treated as having no override.
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) this.Locale = table.Locale;

                if ((table.Namespace != table.DataSet.Namespace)) this.Namespace = table.Namespace;

                // Prefix, MinimumCapacity and DisplayExpression are copied every time, with no
                // comparison.
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            /// <summary>
            /// Hidden from property browsers. The value is Rows.Count, so it includes rows marked
            /// Deleted that have not yet been accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;

            /// <summary>
            /// Internal so that AllMemberFlowRow can reach the column objects. Each accessor
            /// returns whatever the field holds, which is null before InitClass or InitVars has
            /// run.
            /// </summary>
            internal global::System.Data.DataColumn 顾客总数Column => this.column顾客总数;

            internal global::System.Data.DataColumn 日期Column => this.column日期;

            internal global::System.Data.DataColumn 顾客总量Column => this.column顾客总量;

            /// <summary>
            /// Casts the base row to the typed row. NewRowFromBuilder makes every row of this table
            /// an AllMemberFlowRow, so the cast holds. An index out of range throws from Rows.
            /// </summary>
            public AllMemberFlowRow this[int index] => ((AllMemberFlowRow)(this.Rows[index]));

            /// <summary>
            /// Add and remove are synchronized on the table instance. Delegate.Combine appends the
            /// handler. Delegate.Remove drops its last occurrence and leaves the list unchanged
            /// when the handler was never added.
            /// </summary>
            public event AllMemberFlowRowChangeEventHandler AllMemberFlowRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.rowChangedHandler = (AllMemberFlowRowChangeEventHandler)global::System.Delegate.Combine(this.rowChangedHandler, value);

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.rowChangedHandler = (AllMemberFlowRowChangeEventHandler)global::System.Delegate.Remove(this.rowChangedHandler, value);
            }
            
            /// <summary>
            /// Raised before a row change is applied, through the OnRowChanging override below.
            /// </summary>
            public event AllMemberFlowRowChangeEventHandler AllMemberFlowRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.rowChangingHandler = (AllMemberFlowRowChangeEventHandler)global::System.Delegate.Combine(this.rowChangingHandler, value);

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.rowChangingHandler = (AllMemberFlowRowChangeEventHandler)global::System.Delegate.Remove(this.rowChangingHandler, value);
            }
            
            /// <summary>
            /// Raised after a row is deleted, through OnRowDeleted. The row in the event args is
            /// then in the Deleted state.
            /// </summary>
            public event AllMemberFlowRowChangeEventHandler AllMemberFlowRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.rowDeletedHandler = (AllMemberFlowRowChangeEventHandler)global::System.Delegate.Combine(this.rowDeletedHandler, value);

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.rowDeletedHandler = (AllMemberFlowRowChangeEventHandler)global::System.Delegate.Remove(this.rowDeletedHandler, value);
            }
            
            /// <summary>
            /// Raised before a deletion takes effect, through OnRowDeleting.
            /// </summary>
            public event AllMemberFlowRowChangeEventHandler AllMemberFlowRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.rowDeletingHandler = (AllMemberFlowRowChangeEventHandler)global::System.Delegate.Combine(this.rowDeletingHandler, value);

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.rowDeletingHandler = (AllMemberFlowRowChangeEventHandler)global::System.Delegate.Remove(this.rowDeletingHandler, value);
            }

            /// <summary>
            /// Adds a row made by NewAllMemberFlowRow. DataRowCollection.Add throws
            /// ArgumentException when the row already belongs to a table.
            /// </summary>
            public void AddAllMemberFlowRow(AllMemberFlowRow row) => this.Rows.Add(row);

            /// <summary>
            /// Creates, fills and adds the row in one call. Values are matched to columns by
            /// position, so the parameter order must match the order in which InitClass adds the
            /// columns.
            /// </summary>
            public AllMemberFlowRow AddAllMemberFlowRow(int 顾客总数, System.DateTime 日期, int 顾客总量) {
                AllMemberFlowRow rowAllMemberFlowRow = ((AllMemberFlowRow)(this.NewRow()));
                // Position 0 goes to 顾客总数, 1 to 日期 and 2 to 顾客总量. For example,
                // AddAllMemberFlowRow(12, d, 30) gives a row with 顾客总数=12, 日期=d and 顾客总量=30.
                object[] columnValuesArray = new object[] {
                        顾客总数,
                        日期,
                        顾客总量};
                // The values are set while the row is still detached, so adding the row raises
                // RowChanging and RowChanged once, with the Add action, rather than once per
                // column.
                rowAllMemberFlowRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAllMemberFlowRow);
                return rowAllMemberFlowRow;
            }

            /// <summary>
            /// Yields rows typed as object. A foreach that declares AllMemberFlowRow casts each
            /// element, which succeeds because every row here is that type.
            /// </summary>
            public global::System.Collections.IEnumerator GetEnumerator() => this.Rows.GetEnumerator();

            /// <summary>
            /// base.Clone copies the schema into an instance from CreateInstance. InitVars then
            /// points the column fields at the clone's columns by name, so the typed accessors on
            /// the clone never refer to this table's columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                AllMemberFlowDataTable cln = ((AllMemberFlowDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            /// <summary>
            /// Lets the base class create the clone as this typed table instead of a plain
            /// DataTable.
            /// </summary>
            protected override global::System.Data.DataTable CreateInstance() => new AllMemberFlowDataTable();

            /// <summary>
            /// Looks columns up by name. A name that is not in Columns gives null, and typed access
            /// to that column then fails.
            /// </summary>
            internal void InitVars() {
                this.column顾客总数 = base.Columns["顾客总数"];
                this.column日期 = base.Columns["日期"];
                this.column顾客总量 = base.Columns["顾客总量"];
            }
            
            /// <summary>
            /// The Add order fixes the column ordinals, and ItemArray in AddAllMemberFlowRow relies
            /// on them. The null argument means no expression, and MappingType.Element writes each
            /// column as an XML element.
            /// </summary>
            private void InitClass() {
                this.column顾客总数 = new global::System.Data.DataColumn("顾客总数", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column顾客总数);
                this.column日期 = new global::System.Data.DataColumn("日期", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column日期);
                this.column顾客总量 = new global::System.Data.DataColumn("顾客总量", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column顾客总量);
            }

            /// <summary>
            /// NewRow calls NewRowFromBuilder, so the cast succeeds. The row is detached until it
            /// is passed to AddAllMemberFlowRow.
            /// </summary>
            public AllMemberFlowRow NewAllMemberFlowRow() => ((AllMemberFlowRow)(this.NewRow()));

            /// <summary>
            /// The base table calls this for every row it creates. It is the single place that
            /// decides the row's class.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) => new AllMemberFlowRow(builder);

            /// <summary>
            /// Tells the base table which row type it holds. It matches the class that
            /// NewRowFromBuilder builds.
            /// </summary>
            protected override global::System.Type GetRowType() => typeof(AllMemberFlowRow);

            /// <summary>
            /// The base hook runs first, so plain RowChanged subscribers are notified before the
            /// typed handler. The typed handler gets this table as sender and a new event-args
            /// object with the cast row.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.rowChangedHandler != null)) this.rowChangedHandler(this, new AllMemberFlowRowChangeEvent(((AllMemberFlowRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Called before the change is applied. e.Action says whether the row is being added or
            /// changed.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.rowChangingHandler != null)) this.rowChangingHandler(this, new AllMemberFlowRowChangeEvent(((AllMemberFlowRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// The base handlers run first, then the typed RowDeleted handler with the same action.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.rowDeletedHandler != null)) this.rowDeletedHandler(this, new AllMemberFlowRowChangeEvent(((AllMemberFlowRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Runs while the row is still readable, before it is marked Deleted.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.rowDeletingHandler != null)) this.rowDeletingHandler(this, new AllMemberFlowRowChangeEvent(((AllMemberFlowRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Rows.Remove takes the row out of the collection entirely. Unlike DataRow.Delete,
            /// this leaves no Deleted row for a later update step to see.
            /// </summary>
            public void RemoveAllMemberFlowRow(AllMemberFlowRow row) => this.Rows.Remove(row);
        }

        /// <summary>
        /// Typed row for AllMemberFlow. Its properties read and write through the owning table's
        /// column fields.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class AllMemberFlowRow : global::System.Data.DataRow {
            /// <summary>
            /// Cached once in the constructor, so every property uses this table's column fields.
            /// </summary>
            private AllMemberFlowDataTable tableAllMemberFlow;
            
            /// <summary>
            /// By the time this body runs, base(rb) has set Table. The cast succeeds because only
            /// AllMemberFlowDataTable builds this row type.
            /// </summary>
            internal AllMemberFlowRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) => this.tableAllMemberFlow = ((AllMemberFlowDataTable)(this.Table));
            
            /// <summary>
            /// The column is typeof(int) and the setter's value is converted to int, so the
            /// unboxing cast only fails on a DBNull cell.
            /// </summary>
            public int 顾客总数 {
                get {
                    try {
                        return ((int)(this[this.tableAllMemberFlow.顾客总数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableAllMemberFlow.顾客总数Column] = value;
            }
            
            /// <summary>
            /// Unboxes to DateTime. An empty date cell throws StrongTypingException rather than
            /// returning DateTime.MinValue.
            /// </summary>
            public System.DateTime 日期 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableAllMemberFlow.日期Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableAllMemberFlow.日期Column] = value;
            }
            
            /// <summary>
            /// The same int pattern as 顾客总数, for the third column.
            /// </summary>
            public int 顾客总量 {
                get {
                    try {
                        return ((int)(this[this.tableAllMemberFlow.顾客总量Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableAllMemberFlow.顾客总量Column] = value;
            }

            /// <summary>
            /// True when 顾客总数 is DBNull. Test it before reading, because the getter has no fallback
            /// value.
            /// </summary>
            public bool Is顾客总数Null() => this.IsNull(this.tableAllMemberFlow.顾客总数Column);

            /// <summary>
            /// Marks the cell empty. The 顾客总数 getter then throws until a new value is assigned.
            /// </summary>
            public void Set顾客总数Null() => this[this.tableAllMemberFlow.顾客总数Column] = global::System.Convert.DBNull;

            /// <summary>
            /// Null test for the date column, to use before reading 日期.
            /// </summary>
            public bool Is日期Null() => this.IsNull(this.tableAllMemberFlow.日期Column);

            public void Set日期Null() => this[this.tableAllMemberFlow.日期Column] = global::System.Convert.DBNull;

            /// <summary>
            /// Null test for 顾客总量, independent of the null state of 顾客总数.
            /// </summary>
            public bool Is顾客总量Null() => this.IsNull(this.tableAllMemberFlow.顾客总量Column);

            public void Set顾客总量Null() => this[this.tableAllMemberFlow.顾客总量Column] = global::System.Convert.DBNull;
        }

        /// <summary>
        /// Typed event args for AllMemberFlow. The table creates one for each notification, holding
        /// the row and the action.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class AllMemberFlowRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// A reference to the live row, not a copy of its values.
            /// </summary>
            private AllMemberFlowRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores both values unchecked. The table passes e.Row already cast to
            /// AllMemberFlowRow.
            /// </summary>
            public AllMemberFlowRowChangeEvent(AllMemberFlowRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public AllMemberFlowRow Row => this.eventRow;

            public global::System.Data.DataRowAction Action => this.eventAction;
        }

        /// <summary>
        /// Typed table with six columns: five int counts and a date. No code here relates 总顾客数 to
        /// the other counts.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class AmountServiceByDateDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Set by InitClass in a new table and rebound by InitVars after Clone.
            /// </summary>
            private global::System.Data.DataColumn column总顾客数;
            
            private global::System.Data.DataColumn column会员数;
            
            private global::System.Data.DataColumn column客人数;
            
            private global::System.Data.DataColumn column男顾客数;
            
            private global::System.Data.DataColumn column女顾客数;
            
            private global::System.Data.DataColumn column日期;

            /// <summary>
            /// Null until a handler subscribes. The raise methods test for null before invoking.
            /// </summary>
            private AmountServiceByDateRowChangeEventHandler rowChangedHandler;

            private AmountServiceByDateRowChangeEventHandler rowChangingHandler;

            private AmountServiceByDateRowChangeEventHandler rowDeletedHandler;

            private AmountServiceByDateRowChangeEventHandler rowDeletingHandler;
            
            /// <summary>
            /// Used by CreateInstance. It names the table "AmountServiceByDate" and then builds all
            /// six columns.
            /// </summary>
            internal AmountServiceByDateDataTable()
            {
                this.TableName = "AmountServiceByDate";
                this.InitClass();
            }
            
            /// <summary>
            /// Copies settings only, not columns. CaseSensitive, Locale and Namespace are taken
            /// over only when they differ from the source DataSet's values, so the source must
            /// belong to a DataSet.
            /// </summary>
            internal AmountServiceByDateDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) this.CaseSensitive = table.CaseSensitive;

                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) this.Locale = table.Locale;

                if ((table.Namespace != table.DataSet.Namespace)) this.Namespace = table.Namespace;

                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            [global::System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;

            internal global::System.Data.DataColumn 总顾客数Column => this.column总顾客数;

            internal global::System.Data.DataColumn 会员数Column => this.column会员数;

            internal global::System.Data.DataColumn 客人数Column => this.column客人数;

            internal global::System.Data.DataColumn 男顾客数Column => this.column男顾客数;

            internal global::System.Data.DataColumn 女顾客数Column => this.column女顾客数;

            internal global::System.Data.DataColumn 日期Column => this.column日期;

            /// <summary>
            /// Casts the base row to the typed row. An index out of range throws from Rows.
            /// </summary>
            public AmountServiceByDateRow this[int index] => ((AmountServiceByDateRow)(this.Rows[index]));

            /// <summary>
            /// Add and remove are synchronized on the table, and the handler list is kept with
            /// Delegate.Combine and Delegate.Remove.
            /// </summary>
            public event AmountServiceByDateRowChangeEventHandler AmountServiceByDateRowChanged {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.rowChangedHandler = (AmountServiceByDateRowChangeEventHandler)global::System.Delegate.Combine(this.rowChangedHandler, value);

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.rowChangedHandler = (AmountServiceByDateRowChangeEventHandler)global::System.Delegate.Remove(this.rowChangedHandler, value);
            }
            
            public event AmountServiceByDateRowChangeEventHandler AmountServiceByDateRowChanging {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.rowChangingHandler = (AmountServiceByDateRowChangeEventHandler)global::System.Delegate.Combine(this.rowChangingHandler, value);

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.rowChangingHandler = (AmountServiceByDateRowChangeEventHandler)global::System.Delegate.Remove(this.rowChangingHandler, value);
            }
            
            public event AmountServiceByDateRowChangeEventHandler AmountServiceByDateRowDeleted {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.rowDeletedHandler = (AmountServiceByDateRowChangeEventHandler)global::System.Delegate.Combine(this.rowDeletedHandler, value);

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.rowDeletedHandler = (AmountServiceByDateRowChangeEventHandler)global::System.Delegate.Remove(this.rowDeletedHandler, value);
            }
            
            public event AmountServiceByDateRowChangeEventHandler AmountServiceByDateRowDeleting {
                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add => this.rowDeletingHandler = (AmountServiceByDateRowChangeEventHandler)global::System.Delegate.Combine(this.rowDeletingHandler, value);

                [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove => this.rowDeletingHandler = (AmountServiceByDateRowChangeEventHandler)global::System.Delegate.Remove(this.rowDeletingHandler, value);
            }

            /// <summary>
            /// The row must come from NewAmountServiceByDateRow and not already be in a table, or
            /// DataRowCollection.Add throws ArgumentException.
            /// </summary>
            public void AddAmountServiceByDateRow(AmountServiceByDateRow row) => this.Rows.Add(row);

            /// <summary>
            /// Fills the row by position, in the same order as the columns in InitClass.
            /// </summary>
            public AmountServiceByDateRow AddAmountServiceByDateRow(int 总顾客数, int 会员数, int 客人数, int 男顾客数, int 女顾客数, System.DateTime 日期) {
                AmountServiceByDateRow rowAmountServiceByDateRow = ((AmountServiceByDateRow)(this.NewRow()));
                // For example, (10, 4, 6, 5, 5, d) stores 总顾客数=10, 会员数=4, 客人数=6, 男顾客数=5, 女顾客数=5
                // and 日期=d. Swapping two int arguments compiles but fills the wrong columns.
                object[] columnValuesArray = new object[] {
                        总顾客数,
                        会员数,
                        客人数,
                        男顾客数,
                        女顾客数,
                        日期};
                // Set before Add, so the table raises a single Add notification.
                rowAmountServiceByDateRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowAmountServiceByDateRow);
                return rowAmountServiceByDateRow;
            }

            public global::System.Collections.IEnumerator GetEnumerator() => this.Rows.GetEnumerator();

            /// <summary>
            /// After the base clone, InitVars rebinds the six fields so the clone's rows read the
            /// clone's own columns.
            /// </summary>
            public override global::System.Data.DataTable Clone() {
                AmountServiceByDateDataTable cln = ((AmountServiceByDateDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }

            protected override global::System.Data.DataTable CreateInstance() => new AmountServiceByDateDataTable();

            /// <summary>
            /// Finds each column by name. An absent name leaves that field null.
            /// </summary>
            internal void InitVars() {
                this.column总顾客数 = base.Columns["总顾客数"];
                this.column会员数 = base.Columns["会员数"];
                this.column客人数 = base.Columns["客人数"];
                this.column男顾客数 = base.Columns["男顾客数"];
                this.column女顾客数 = base.Columns["女顾客数"];
                this.column日期 = base.Columns["日期"];
            }
            
            /// <summary>
            /// The date is added last, so its ordinal is 5. That matches its last place in the
            /// ItemArray.
            /// </summary>
            private void InitClass() {
                this.column总顾客数 = new global::System.Data.DataColumn("总顾客数", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column总顾客数);
                this.column会员数 = new global::System.Data.DataColumn("会员数", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column会员数);
                this.column客人数 = new global::System.Data.DataColumn("客人数", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column客人数);
                this.column男顾客数 = new global::System.Data.DataColumn("男顾客数", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column男顾客数);
                this.column女顾客数 = new global::System.Data.DataColumn("女顾客数", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column女顾客数);
                this.column日期 = new global::System.Data.DataColumn("日期", typeof(System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column日期);
            }

            public AmountServiceByDateRow NewAmountServiceByDateRow() => ((AmountServiceByDateRow)(this.NewRow()));

            /// <summary>
            /// Every row created by this table is an AmountServiceByDateRow, which is why the casts
            /// in the indexer and event methods hold.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) => new AmountServiceByDateRow(builder);

            protected override global::System.Type GetRowType() => typeof(AmountServiceByDateRow);

            /// <summary>
            /// Base RowChanged subscribers run first, then the typed handler.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.rowChangedHandler != null)) this.rowChangedHandler(this, new AmountServiceByDateRowChangeEvent(((AmountServiceByDateRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Notifies typed RowChanging handlers after the base hook, before the change takes
            /// effect.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.rowChangingHandler != null)) this.rowChangingHandler(this, new AmountServiceByDateRowChangeEvent(((AmountServiceByDateRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Typed RowDeleted notification after the base one.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.rowDeletedHandler != null)) this.rowDeletedHandler(this, new AmountServiceByDateRowChangeEvent(((AmountServiceByDateRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Typed RowDeleting notification while the row is still readable.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.rowDeletingHandler != null)) this.rowDeletingHandler(this, new AmountServiceByDateRowChangeEvent(((AmountServiceByDateRow)(e.Row)), e.Action));
            }

            /// <summary>
            /// Removes the row from the collection outright instead of marking it Deleted.
            /// </summary>
            public void RemoveAmountServiceByDateRow(AmountServiceByDateRow row) => this.Rows.Remove(row);
        }

        /// <summary>
        /// Typed row for AmountServiceByDate, one property per column. Each pairs a guarded getter
        /// with null helpers.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class AmountServiceByDateRow : global::System.Data.DataRow {
            private AmountServiceByDateDataTable tableAmountServiceByDate;
            
            /// <summary>
            /// Caches the owning table so its column fields can be used without casting every time.
            /// </summary>
            internal AmountServiceByDateRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) => this.tableAmountServiceByDate = ((AmountServiceByDateDataTable)(this.Table));
            
            /// <summary>
            /// Unboxes the int cell. DBNull becomes StrongTypingException.
            /// </summary>
            public int 总顾客数 {
                get {
                    try {
                        return ((int)(this[this.tableAmountServiceByDate.总顾客数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableAmountServiceByDate.总顾客数Column] = value;
            }
            
            /// <summary>
            /// 会员数 and 客人数 are separate int columns. Their sum is not checked against 总顾客数.
            /// </summary>
            public int 会员数 {
                get {
                    try {
                        return ((int)(this[this.tableAmountServiceByDate.会员数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableAmountServiceByDate.会员数Column] = value;
            }
            
            public int 客人数 {
                get {
                    try {
                        return ((int)(this[this.tableAmountServiceByDate.客人数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableAmountServiceByDate.客人数Column] = value;
            }
            
            /// <summary>
            /// The gender counts follow the same int pattern, with no cross-check against the
            /// totals.
            /// </summary>
            public int 男顾客数 {
                get {
                    try {
                        return ((int)(this[this.tableAmountServiceByDate.男顾客数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableAmountServiceByDate.男顾客数Column] = value;
            }
            
            public int 女顾客数 {
                get {
                    try {
                        return ((int)(this[this.tableAmountServiceByDate.女顾客数Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableAmountServiceByDate.女顾客数Column] = value;
            }
            
            /// <summary>
            /// The date getter throws when the cell is empty. Check Is日期Null first.
            /// </summary>
            public System.DateTime 日期 {
                get {
                    try {
                        return ((System.DateTime)(this[this.tableAmountServiceByDate.日期Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set => this[this.tableAmountServiceByDate.日期Column] = value;
            }

            /// <summary>
            /// True only for DBNull. A stored zero counts as a value.
            /// </summary>
            public bool Is总顾客数Null() => this.IsNull(this.tableAmountServiceByDate.总顾客数Column);

            public void Set总顾客数Null() => this[this.tableAmountServiceByDate.总顾客数Column] = global::System.Convert.DBNull;

            public bool Is会员数Null() => this.IsNull(this.tableAmountServiceByDate.会员数Column);

            public void Set会员数Null() => this[this.tableAmountServiceByDate.会员数Column] = global::System.Convert.DBNull;

            public bool Is客人数Null() => this.IsNull(this.tableAmountServiceByDate.客人数Column);

            public void Set客人数Null() => this[this.tableAmountServiceByDate.客人数Column] = global::System.Convert.DBNull;

            public bool Is男顾客数Null() => this.IsNull(this.tableAmountServiceByDate.男顾客数Column);

            public void Set男顾客数Null() => this[this.tableAmountServiceByDate.男顾客数Column] = global::System.Convert.DBNull;

            public bool Is女顾客数Null() => this.IsNull(this.tableAmountServiceByDate.女顾客数Column);

            public void Set女顾客数Null() => this[this.tableAmountServiceByDate.女顾客数Column] = global::System.Convert.DBNull;

            public bool Is日期Null() => this.IsNull(this.tableAmountServiceByDate.日期Column);

            /// <summary>
            /// Makes the date cell empty. Reading 日期 then throws until a date is assigned.
            /// </summary>
            public void Set日期Null() => this[this.tableAmountServiceByDate.日期Column] = global::System.Convert.DBNull;
        }

        /// <summary>
        /// Typed event args for AmountServiceByDate, built once for each notification.
        /// </summary>
        [global::System.Diagnostics.DebuggerStepThrough()]
        public class AmountServiceByDateRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// A reference to the row, so handlers see its state as it is when they run.
            /// </summary>
            private AmountServiceByDateRow eventRow;

            private global::System.Data.DataRowAction eventAction;
            
            /// <summary>
            /// Stores the row and action unchecked.
            /// </summary>
            public AmountServiceByDateRowChangeEvent(AmountServiceByDateRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            public AmountServiceByDateRow Row => this.eventRow;

            public global::System.Data.DataRowAction Action => this.eventAction;
        }

        [global::System.Diagnostics.DebuggerStepThrough()]
        public partial class MemberConsumptionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            
            /// <summary>
            /// Column fields for MemberConsumption. The typed accessors below return them as they
            /// are, so they are only valid once they have been assigned.
            /// </summary>
            private global::System.Data.DataColumn column顾客编号;
            
            private global::System.Data.DataColumn column顾客姓名;
            
            private global::System.Data.DataColumn column总数;
            
            private global::System.Data.DataColumn column总金额;
            
            private global::System.Data.DataColumn column性别;
            
            private global::System.Data.DataColumn column开户日期;
            
            private global::System.Data.DataColumn column备注;

            /// <summary>
            /// Handler fields for the MemberConsumption typed events, each null until someone
            /// subscribes.
            /// </summary>
            private MemberConsumptionRowChangeEventHandler rowChangedHandler;

            private MemberConsumptionRowChangeEventHandler rowChangingHandler;

            private MemberConsumptionRowChangeEventHandler rowDeletedHandler;

            private MemberConsumptionRowChangeEventHandler rowDeletingHandler;
            
            /// <summary>
            /// Names the table "MemberConsumption" and then runs InitClass.
            /// </summary>
            internal MemberConsumptionDataTable()
            {
                this.TableName = "MemberConsumption";
                this.InitClass();
            }
            
            /// <summary>
            /// Copies settings without building columns. The source table must have a DataSet to
            /// compare against.
            /// </summary>
            internal MemberConsumptionDataTable(global::System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) this.CaseSensitive = table.CaseSensitive;

                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) this.Locale = table.Locale;

                if ((table.Namespace != table.DataSet.Namespace)) this.Namespace = table.Namespace;

                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
                this.DisplayExpression = table.DisplayExpression;
            }
            
            /// <summary>
            /// The value is Rows.Count, including rows marked Deleted that have not yet been
            /// accepted.
            /// </summary>
            [global::System.ComponentModel.Browsable(false)]
            public int Count => this.Rows.Count;

            /// <summary>
            /// Returns the stored field. It stays null until a column has been assigned to it.
            /// </summary>
            internal global::System.Data.DataColumn 顾客编号Column => this.column顾客编号;

            internal global::System.Data.DataColumn 顾客姓名Column => this.column顾客姓名;

            internal global::System.Data.DataColumn 总数Column => this.column总数;

            internal global::System.Data.DataColumn 总金额Column => this.column总金额;

            internal global::System.Data.DataColumn 性别Column => this.column性别;

            internal global::System.Data.DataColumn 开户日期Column => this.column开户日期;

            internal global::System.Data.DataColumn 备注Column => this.column备注;

            /// <summary>
            /// Casts Rows[index] to MemberConsumptionRow. An index out of range throws from Rows.
            /// </summary>
            public MemberConsumptionRow this[int index] => ((MemberConsumptionRow)(this.Rows[index]));
        }
    }
}
