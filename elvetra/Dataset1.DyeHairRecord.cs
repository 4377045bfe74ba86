/*
 * Holds a 41-column in-memory table inside Dataset1 together with its typed row class, so each
 * cell is read and written as an int, string or DateTime property instead of through column names
 * and object casts. InitClass builds the columns in a fixed order and makes 编号 an
 * auto-incrementing primary key, while InitVars re-binds the cached column fields by name to
 * whatever columns the table already holds. Every row property and Is/Set null method reaches its
 * cell through those cached fields, via the typed table reference each row stores when it is
 * constructed. The base DataTable creates every row through NewRowFromBuilder, which is why the
 * row-change overrides and NewDyeHairRecordRow can cast each row to DyeHairRecordRow and re-raise
 * each change as a typed event. Warning 1591, about missing XML documentation comments, is
 * switched off for everything up to the matching restore at the end.
 */
#pragma warning disable 1591
namespace elvetra {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Dataset1 : global::System.Data.DataSet {

        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        public partial class DyeHairRecordDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {
            /// <summary>
            /// Re-reads every column field from base.Columns by name instead of creating columns,
            /// so the fields point at the columns a table already holds, for example one built from
            /// a schema or cloned. The column collection's string indexer returns null for a name
            /// it does not find. A renamed or absent column therefore leaves its field null and
            /// fails only later, when a row property or Is/Set method touches it. Keep every name
            /// here identical to the one InitClass uses.
            /// </summary>
            internal void InitVars() {
                this.column编号 = base.Columns["编号"];
                this.column顾客编号 = base.Columns["顾客编号"];
                this.column顾客姓名 = base.Columns["顾客姓名"];
                this.column涂放员 = base.Columns["涂放员"];
                this.column接待员 = base.Columns["接待员"];
                this.column日期 = base.Columns["日期"];
                this.column头发色度 = base.Columns["头发色度"];
                this.column头发色调 = base.Columns["头发色调"];
                this.column自然发色 = base.Columns["自然发色"];
                this.column白发成份 = base.Columns["白发成份"];
                this.column发茎及发梢颜色 = base.Columns["发茎及发梢颜色"];
                this.column颜色分析其他 = base.Columns["颜色分析其他"];
                this.column半永久 = base.Columns["半永久"];
                this.column氧化性半永久 = base.Columns["氧化性半永久"];
                this.column普通 = base.Columns["普通"];
                this.column染浅 = base.Columns["染浅"];
                this.column条染 = base.Columns["条染"];
                this.column去色 = base.Columns["去色"];
                this.column产品种类其他 = base.Columns["产品种类其他"];
                this.column发根补染 = base.Columns["发根补染"];
                this.column一次涂放 = base.Columns["一次涂放"];
                this.column分段涂放 = base.Columns["分段涂放"];
                this.column染发技巧其他 = base.Columns["染发技巧其他"];
                this.column家用产品建议 = base.Columns["家用产品建议"];
                this.columnClimazon = base.Columns["Climazon"];
                this.column不加热 = base.Columns["不加热"];
                this.column颜色一 = base.Columns["颜色一"];
                this.column颜色二 = base.Columns["颜色二"];
                this.column颜色三 = base.Columns["颜色三"];
                this.column份量一 = base.Columns["份量一"];
                this.column份量二 = base.Columns["份量二"];
                this.column份量三 = base.Columns["份量三"];
                this.column双氧油百分比 = base.Columns["双氧油百分比"];
                this.column双氧油份量 = base.Columns["双氧油份量"];
                this.column双氧水百分比 = base.Columns["双氧水百分比"];
                this.column双氧水份量 = base.Columns["双氧水份量"];
                this.column丝采乳剂百分比 = base.Columns["丝采乳剂百分比"];
                this.column丝采乳剂份量 = base.Columns["丝采乳剂份量"];
                this.column颜色均衡 = base.Columns["颜色均衡"];
                this.column染后护理 = base.Columns["染后护理"];
                // 备注 is fetched last, matching its place as the final column in InitClass, but the
                // order of these lookups does not matter because each one goes by name.
                this.column备注 = base.Columns["备注"];
            }

            /// <summary>
            /// Creates the 41 columns and adds each one right after building it. The add order
            /// fixes each column's ordinal, so positional access such as row[0] or ItemArray
            /// depends on it: row[0] is 编号 and row[5] is 日期. Of the columns, 28 are string, 12 are
            /// int and one is DateTime. The key setup at the end runs only after all columns exist,
            /// because the constraint needs 编号 to be in the collection.
            /// </summary>
            private void InitClass() {
                // A null expression makes this a stored column rather than a computed one, and the
                // same holds for every column below; MappingType.Element writes it as a child
                // element when the table is saved as XML.
                this.column编号 = new global::System.Data.DataColumn("编号", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column编号);
                // 顾客编号 is typed as string, so sorting or comparing on it is textual: "10" comes
                // before "9".
                this.column顾客编号 = new global::System.Data.DataColumn("顾客编号", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column顾客编号);
                this.column顾客姓名 = new global::System.Data.DataColumn("顾客姓名", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column顾客姓名);
                this.column涂放员 = new global::System.Data.DataColumn("涂放员", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column涂放员);
                this.column接待员 = new global::System.Data.DataColumn("接待员", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column接待员);
                // 日期 is the only DateTime column; its getter unboxes a DateTime and, like the
                // others, turns a DBNull cell into a StrongTypingException.
                this.column日期 = new global::System.Data.DataColumn("日期", typeof(global::System.DateTime), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column日期);
                this.column头发色度 = new global::System.Data.DataColumn("头发色度", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column头发色度);
                this.column头发色调 = new global::System.Data.DataColumn("头发色调", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column头发色调);
                this.column自然发色 = new global::System.Data.DataColumn("自然发色", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column自然发色);
                this.column白发成份 = new global::System.Data.DataColumn("白发成份", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column白发成份);
                this.column发茎及发梢颜色 = new global::System.Data.DataColumn("发茎及发梢颜色", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column发茎及发梢颜色);
                this.column颜色分析其他 = new global::System.Data.DataColumn("颜色分析其他", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column颜色分析其他);
                // The columns from 半永久 through 产品种类其他 are independent free-text cells, and the
                // table places no rule on how many of them are filled in one row.
                this.column半永久 = new global::System.Data.DataColumn("半永久", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column半永久);
                this.column氧化性半永久 = new global::System.Data.DataColumn("氧化性半永久", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column氧化性半永久);
                this.column普通 = new global::System.Data.DataColumn("普通", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column普通);
                this.column染浅 = new global::System.Data.DataColumn("染浅", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column染浅);
                this.column条染 = new global::System.Data.DataColumn("条染", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column条染);
                this.column去色 = new global::System.Data.DataColumn("去色", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column去色);
                this.column产品种类其他 = new global::System.Data.DataColumn("产品种类其他", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column产品种类其他);
                this.column发根补染 = new global::System.Data.DataColumn("发根补染", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column发根补染);
                this.column一次涂放 = new global::System.Data.DataColumn("一次涂放", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column一次涂放);
                this.column分段涂放 = new global::System.Data.DataColumn("分段涂放", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column分段涂放);
                this.column染发技巧其他 = new global::System.Data.DataColumn("染发技巧其他", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column染发技巧其他);
                this.column家用产品建议 = new global::System.Data.DataColumn("家用产品建议", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column家用产品建议);
                // Climazon and 不加热 are stored as int, so the typed setters accept only whole
                // numbers and the getters return int.
                this.columnClimazon = new global::System.Data.DataColumn("Climazon", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.columnClimazon);
                this.column不加热 = new global::System.Data.DataColumn("不加热", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column不加热);
                this.column颜色一 = new global::System.Data.DataColumn("颜色一", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column颜色一);
                this.column颜色二 = new global::System.Data.DataColumn("颜色二", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column颜色二);
                this.column颜色三 = new global::System.Data.DataColumn("颜色三", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column颜色三);
                // The three 份量 columns and the six 百分比/份量 columns after them are int as well, so
                // only whole numbers are held: a caller with 2.5 must round it before assigning
                // through the typed setter.
                this.column份量一 = new global::System.Data.DataColumn("份量一", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column份量一);
                this.column份量二 = new global::System.Data.DataColumn("份量二", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column份量二);
                this.column份量三 = new global::System.Data.DataColumn("份量三", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column份量三);
                this.column双氧油百分比 = new global::System.Data.DataColumn("双氧油百分比", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column双氧油百分比);
                this.column双氧油份量 = new global::System.Data.DataColumn("双氧油份量", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column双氧油份量);
                this.column双氧水百分比 = new global::System.Data.DataColumn("双氧水百分比", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column双氧水百分比);
                this.column双氧水份量 = new global::System.Data.DataColumn("双氧水份量", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column双氧水份量);
                this.column丝采乳剂百分比 = new global::System.Data.DataColumn("丝采乳剂百分比", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column丝采乳剂百分比);
                this.column丝采乳剂份量 = new global::System.Data.DataColumn("丝采乳剂份量", typeof(int), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column丝采乳剂份量);
                this.column颜色均衡 = new global::System.Data.DataColumn("颜色均衡", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column颜色均衡);
                this.column染后护理 = new global::System.Data.DataColumn("染后护理", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column染后护理);
                this.column备注 = new global::System.Data.DataColumn("备注", typeof(string), null, global::System.Data.MappingType.Element);
                base.Columns.Add(this.column备注);
                // Adds a unique constraint over 编号 alone, and the final true argument makes it the
                // table's primary key. Rows.Find by key therefore works, and adding a second row
                // with the same 编号 raises a ConstraintException while constraints are enforced.
                this.Constraints.Add(new global::System.Data.UniqueConstraint("Dataset1Key29", new global::System.Data.DataColumn[] {
                                this.column编号}, true));
                // With AutoIncrement on and the default seed of 0 and step of 1, new rows get 0,
                // 1, 2 and so on unless the caller stores its own 编号.
                this.column编号.AutoIncrement = true;
                // Because 编号 rejects DBNull, adding a row whose 编号 is DBNull throws
                // NoNullAllowedException, and this is what lets the 编号 getter skip the DBNull
                // handling the other properties have.
                this.column编号.AllowDBNull = false;
                // This matches the primary-key constraint above, so duplicates of 编号 are rejected
                // either way.
                this.column编号.Unique = true;
            }
            
            /// <summary>
            /// Returns a detached row with this table's columns. NewRow goes through
            /// NewRowFromBuilder below, so the cast to DyeHairRecordRow holds. The row belongs to
            /// no collection until the caller adds it to Rows, and only then are the key and null
            /// rules on 编号 checked against other rows.
            /// </summary>
            public DyeHairRecordRow NewDyeHairRecordRow() {
                return ((DyeHairRecordRow)(this.NewRow()));
            }
            
            /// <summary>
            /// The base DataTable calls this whenever it materialises a row, whether through
            /// NewRow, loading or merging, so every row in this table is a DyeHairRecordRow.
            /// Returning any other type would break each cast in this file.
            /// </summary>
            protected override global::System.Data.DataRow NewRowFromBuilder(global::System.Data.DataRowBuilder builder) {
                return new DyeHairRecordRow(builder);
            }
            
            /// <summary>
            /// Tells the base table which row class it holds; the base uses this type when it
            /// creates arrays of rows, so those arrays can be treated as arrays of
            /// DyeHairRecordRow.
            /// </summary>
            protected override global::System.Type GetRowType() {
                return typeof(DyeHairRecordRow);
            }
            
            /// <summary>
            /// Calls the base first, so handlers of the plain RowChanged event run before the typed
            /// DyeHairRecordRowChanged handlers. The typed event carries the same row, cast to
            /// DyeHairRecordRow, and the same action. With no typed subscriber, only the base event
            /// is raised.
            /// </summary>
            protected override void OnRowChanged(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.DyeHairRecordRowChanged != null)) {
                    this.DyeHairRecordRowChanged(this, new DyeHairRecordRowChangeEvent(((DyeHairRecordRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Changing fires before the change is committed, so an exception from a handler stops
            /// the edit. Because the base runs first, typed handlers are reached only when the
            /// plain handlers did not throw.
            /// </summary>
            protected override void OnRowChanging(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.DyeHairRecordRowChanging != null)) {
                    this.DyeHairRecordRowChanging(this, new DyeHairRecordRowChangeEvent(((DyeHairRecordRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Deleted fires after the row is marked deleted, so a handler that reads typed
            /// properties of this row hits a deleted row, whose current values cannot be read and
            /// raise DeletedRowInaccessibleException.
            /// </summary>
            protected override void OnRowDeleted(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.DyeHairRecordRowDeleted != null)) {
                    this.DyeHairRecordRowDeleted(this, new DyeHairRecordRowChangeEvent(((DyeHairRecordRow)(e.Row)), e.Action));
                }
            }
            
            /// <summary>
            /// Deleting fires before the row is marked deleted, so a typed handler can still read
            /// the row's current values here, and an exception it throws stops the deletion.
            /// </summary>
            protected override void OnRowDeleting(global::System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.DyeHairRecordRowDeleting != null)) {
                    this.DyeHairRecordRowDeleting(this, new DyeHairRecordRowChangeEvent(((DyeHairRecordRow)(e.Row)), e.Action));
                }
            }

            /// <summary>
            ///Removes a DyeHairRecordRow from the <see cref="DyeHairRecordDataTable"/>.
            ///</summary>
            /// <param name="row">The DyeHairRecordRow to remove.</param>
            public void RemoveDyeHairRecordRow(DyeHairRecordRow row) {
                // Rows.Remove takes the row out of the collection at once instead of marking it
                // Deleted. The removal therefore leaves no pending change for a data adapter to
                // send to a database, and a deletion that must reach the database goes through the
                // row's Delete method instead. Passing a row that is not in this table throws.
                this.Rows.Remove(row);
            }
        }
        
        /// <summary>
        ///Represents strongly named DataRow class.
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class DyeHairRecordRow : global::System.Data.DataRow {
            
            /// <summary>
            /// Typed reference to the owning table, cached once so that every property can reach
            /// its column field without casting Table on each access.
            /// </summary>
            private DyeHairRecordDataTable tableDyeHairRecord;

            internal DyeHairRecordRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // The base constructor has already bound the row to its table through the builder,
                // so Table is set by the time it is cast here. The cast holds because
                // NewRowFromBuilder in DyeHairRecordDataTable passes its own builder.
                this.tableDyeHairRecord = ((DyeHairRecordDataTable)(this.Table));
            }

            public int 编号 {
                get {
                    // There is no try/catch here, because the column rejects DBNull and a row in
                    // the table therefore holds an int. On a cell that is still DBNull, this cast
                    // throws a bare InvalidCastException.
                    return ((int)(this[this.tableDyeHairRecord.编号Column]));
                }
                set {
                    // Writing 编号 by hand replaces the auto-increment value. On an attached row, a
                    // value that another row already uses breaks the primary key and throws
                    // ConstraintException.
                    this[this.tableDyeHairRecord.编号Column] = value;
                }
            }

            public string 顾客编号 {
                get {
                    try {
                        // The cell is read as object and cast. A DBNull cell fails the cast with
                        // InvalidCastException, which is rethrown below as StrongTypingException.
                        // Call Is顾客编号Null first when the cell may be empty.
                        return ((string)(this[this.tableDyeHairRecord.顾客编号Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // StrongTypingException keeps the original InvalidCastException as its
                        // inner exception, and the message says the value cannot be read because
                        // it is DBNull; every nullable property below uses this same wrapping.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Assigning through the indexer checks the value against the column's type,
                    // moves an unchanged attached row to Modified and raises the table's changing
                    // and changed events above.
                    this[this.tableDyeHairRecord.顾客编号Column] = value;
                }
            }

            public string 顾客姓名 {
                get {
                    try {
                        // Only the cast sits inside the try. If InitVars left the column field
                        // null, the indexer throws a different exception, which is not caught here
                        // and passes straight to the caller.
                        return ((string)(this[this.tableDyeHairRecord.顾客姓名Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.顾客姓名Column] = value;
                }
            }
            
            public string 涂放员 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.涂放员Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writing to a row that has been deleted throws
                    // DeletedRowInaccessibleException, because a deleted row cannot be edited
                    // until its change is rejected.
                    this[this.tableDyeHairRecord.涂放员Column] = value;
                }
            }
            
            public string 接待员 {
                get {
                    try {
                        // The indexer reads the row's default version: while an edit opened with
                        // BeginEdit is in progress, this getter returns the proposed value rather
                        // than the current one.
                        return ((string)(this[this.tableDyeHairRecord.接待员Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.接待员Column] = value;
                }
            }
            
            public System.DateTime 日期 {
                get {
                    try {
                        // Unboxes the stored DateTime. A DBNull cell takes the same
                        // StrongTypingException path as the string columns, so test Is日期Null
                        // before reading when no date may have been set.
                        return ((global::System.DateTime)(this[this.tableDyeHairRecord.日期Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.日期Column] = value;
                }
            }
            
            public string 头发色度 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.头发色度Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.头发色度Column] = value;
                }
            }
            
            public string 头发色调 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.头发色调Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.头发色调Column] = value;
                }
            }
            
            public string 自然发色 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.自然发色Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.自然发色Column] = value;
                }
            }
            
            public string 白发成份 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.白发成份Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.白发成份Column] = value;
                }
            }
            
            public string 发茎及发梢颜色 {
                get {
                    try {
                        // An empty string is a value, not DBNull, so a cell holding "" reads back
                        // without an exception, and Is发茎及发梢颜色Null reports false for it.
                        return ((string)(this[this.tableDyeHairRecord.发茎及发梢颜色Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.发茎及发梢颜色Column] = value;
                }
            }
            
            public string 颜色分析其他 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.颜色分析其他Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.颜色分析其他Column] = value;
                }
            }
            
            public string 半永久 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.半永久Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.半永久Column] = value;
                }
            }
            
            public string 氧化性半永久 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.氧化性半永久Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.氧化性半永久Column] = value;
                }
            }
            
            public string 普通 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.普通Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.普通Column] = value;
                }
            }
            
            public string 染浅 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.染浅Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.染浅Column] = value;
                }
            }
            
            public string 条染 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.条染Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.条染Column] = value;
                }
            }
            
            public string 去色 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.去色Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.去色Column] = value;
                }
            }
            
            public string 产品种类其他 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.产品种类其他Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.产品种类其他Column] = value;
                }
            }
            
            public string 发根补染 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.发根补染Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.发根补染Column] = value;
                }
            }
            
            public string 一次涂放 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.一次涂放Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.一次涂放Column] = value;
                }
            }
            
            public string 分段涂放 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.分段涂放Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.分段涂放Column] = value;
                }
            }
            
            public string 染发技巧其他 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.染发技巧其他Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.染发技巧其他Column] = value;
                }
            }
            
            public string 家用产品建议 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.家用产品建议Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.家用产品建议Column] = value;
                }
            }
            
            public int Climazon {
                get {
                    try {
                        // Unboxing needs an int in the cell, which the column type ensures, so
                        // DBNull is the only failing case. It becomes a StrongTypingException,
                        // meaning there is no fallback such as 0 for an empty cell.
                        return ((int)(this[this.tableDyeHairRecord.ClimazonColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.ClimazonColumn] = value;
                }
            }
            
            public int 不加热 {
                get {
                    try {
                        return ((int)(this[this.tableDyeHairRecord.不加热Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.不加热Column] = value;
                }
            }
            
            public string 颜色一 {
                get {
                    try {
                        // 颜色一, 颜色二 and 颜色三 are three independent string cells; nothing in the
                        // table links one to another, so each can be set or left DBNull
                        // separately.
                        return ((string)(this[this.tableDyeHairRecord.颜色一Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.颜色一Column] = value;
                }
            }
            
            public string 颜色二 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.颜色二Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.颜色二Column] = value;
                }
            }
            
            public string 颜色三 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.颜色三Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.颜色三Column] = value;
                }
            }
            
            public int 份量一 {
                get {
                    try {
                        // A row from NewDyeHairRecordRow that never gets 份量一 holds DBNull here,
                        // since the column has no default value set. Reading it before assigning
                        // therefore throws StrongTypingException.
                        return ((int)(this[this.tableDyeHairRecord.份量一Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.份量一Column] = value;
                }
            }
            
            public int 份量二 {
                get {
                    try {
                        return ((int)(this[this.tableDyeHairRecord.份量二Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.份量二Column] = value;
                }
            }
            
            public int 份量三 {
                get {
                    try {
                        return ((int)(this[this.tableDyeHairRecord.份量三Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.份量三Column] = value;
                }
            }
            
            public int 双氧油百分比 {
                get {
                    try {
                        // The table puts no range on the 百分比 and 份量 int columns, so a value above
                        // 100 or a negative amount is stored exactly as given.
                        return ((int)(this[this.tableDyeHairRecord.双氧油百分比Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.双氧油百分比Column] = value;
                }
            }
            
            public int 双氧油份量 {
                get {
                    try {
                        return ((int)(this[this.tableDyeHairRecord.双氧油份量Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.双氧油份量Column] = value;
                }
            }
            
            public int 双氧水百分比 {
                get {
                    try {
                        return ((int)(this[this.tableDyeHairRecord.双氧水百分比Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.双氧水百分比Column] = value;
                }
            }
            
            public int 双氧水份量 {
                get {
                    try {
                        return ((int)(this[this.tableDyeHairRecord.双氧水份量Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.双氧水份量Column] = value;
                }
            }
            
            public int 丝采乳剂百分比 {
                get {
                    try {
                        return ((int)(this[this.tableDyeHairRecord.丝采乳剂百分比Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.丝采乳剂百分比Column] = value;
                }
            }
            
            public int 丝采乳剂份量 {
                get {
                    try {
                        return ((int)(this[this.tableDyeHairRecord.丝采乳剂份量Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.丝采乳剂份量Column] = value;
                }
            }
            
            public string 颜色均衡 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.颜色均衡Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.颜色均衡Column] = value;
                }
            }
            
            public string 染后护理 {
                get {
                    try {
                        return ((string)(this[this.tableDyeHairRecord.染后护理Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.染后护理Column] = value;
                }
            }
            
            public string 备注 {
                get {
                    try {
                        // 备注 is the last column, at ordinal 40, and its getter follows the same
                        // DBNull-to-StrongTypingException path as the other string properties.
                        return ((string)(this[this.tableDyeHairRecord.备注Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableDyeHairRecord.备注Column] = value;
                }
            }
            
            public bool Is顾客编号Null() {
                // Tests the cell for DBNull without throwing; this is the guard to call before the
                // 顾客编号 getter. A row holding an empty string reports false.
                return this.IsNull(this.tableDyeHairRecord.顾客编号Column);
            }
            
            public void Set顾客编号Null() {
                // Convert.DBNull is DBNull.Value, so this stores an empty cell through the same
                // indexer as the setter, with the same change events and row-state update.
                // Afterwards Is顾客编号Null returns true and the getter throws until a string is
                // assigned.
                this[this.tableDyeHairRecord.顾客编号Column] = global::System.Convert.DBNull;
            }
            
            public bool Is顾客姓名Null() {
                return this.IsNull(this.tableDyeHairRecord.顾客姓名Column);
            }
            
            public void Set顾客姓名Null() {
                this[this.tableDyeHairRecord.顾客姓名Column] = global::System.Convert.DBNull;
            }
            
            public bool Is涂放员Null() {
                return this.IsNull(this.tableDyeHairRecord.涂放员Column);
            }
            
            public void Set涂放员Null() {
                this[this.tableDyeHairRecord.涂放员Column] = global::System.Convert.DBNull;
            }
            
            public bool Is接待员Null() {
                return this.IsNull(this.tableDyeHairRecord.接待员Column);
            }
            
            public void Set接待员Null() {
                this[this.tableDyeHairRecord.接待员Column] = global::System.Convert.DBNull;
            }
            
            public bool Is日期Null() {
                // 日期 allows DBNull, so it can be cleared like the string columns, and the DateTime
                // getter then throws until a new date is assigned.
                return this.IsNull(this.tableDyeHairRecord.日期Column);
            }
            
            public void Set日期Null() {
                // Clearing the date leaves no sentinel value such as DateTime.MinValue behind: the
                // cell holds DBNull, and only Is日期Null or the exception reveals it.
                this[this.tableDyeHairRecord.日期Column] = global::System.Convert.DBNull;
            }
            
            public bool Is头发色度Null() {
                return this.IsNull(this.tableDyeHairRecord.头发色度Column);
            }
            
            public void Set头发色度Null() {
                this[this.tableDyeHairRecord.头发色度Column] = global::System.Convert.DBNull;
            }
            
            public bool Is头发色调Null() {
                return this.IsNull(this.tableDyeHairRecord.头发色调Column);
            }
            
            public void Set头发色调Null() {
                this[this.tableDyeHairRecord.头发色调Column] = global::System.Convert.DBNull;
            }
            
            public bool Is自然发色Null() {
                return this.IsNull(this.tableDyeHairRecord.自然发色Column);
            }
            
            public void Set自然发色Null() {
                this[this.tableDyeHairRecord.自然发色Column] = global::System.Convert.DBNull;
            }
            
            public bool Is白发成份Null() {
                return this.IsNull(this.tableDyeHairRecord.白发成份Column);
            }
            
            public void Set白发成份Null() {
                this[this.tableDyeHairRecord.白发成份Column] = global::System.Convert.DBNull;
            }
            
            public bool Is发茎及发梢颜色Null() {
                return this.IsNull(this.tableDyeHairRecord.发茎及发梢颜色Column);
            }
            
            public void Set发茎及发梢颜色Null() {
                this[this.tableDyeHairRecord.发茎及发梢颜色Column] = global::System.Convert.DBNull;
            }
            
            public bool Is颜色分析其他Null() {
                return this.IsNull(this.tableDyeHairRecord.颜色分析其他Column);
            }
            
            public void Set颜色分析其他Null() {
                this[this.tableDyeHairRecord.颜色分析其他Column] = global::System.Convert.DBNull;
            }
            
            public bool Is半永久Null() {
                // The Is and Set methods round-trip: after Set半永久Null, Is半永久Null stays true until
                // the 半永久 setter stores a string, including an empty one.
                return this.IsNull(this.tableDyeHairRecord.半永久Column);
            }
            
            public void Set半永久Null() {
                this[this.tableDyeHairRecord.半永久Column] = global::System.Convert.DBNull;
            }
            
            public bool Is氧化性半永久Null() {
                return this.IsNull(this.tableDyeHairRecord.氧化性半永久Column);
            }
            
            public void Set氧化性半永久Null() {
                this[this.tableDyeHairRecord.氧化性半永久Column] = global::System.Convert.DBNull;
            }
            
            public bool Is普通Null() {
                return this.IsNull(this.tableDyeHairRecord.普通Column);
            }
            
            public void Set普通Null() {
                this[this.tableDyeHairRecord.普通Column] = global::System.Convert.DBNull;
            }
            
            public bool Is染浅Null() {
                return this.IsNull(this.tableDyeHairRecord.染浅Column);
            }
            
            public void Set染浅Null() {
                this[this.tableDyeHairRecord.染浅Column] = global::System.Convert.DBNull;
            }
            
            public bool Is条染Null() {
                return this.IsNull(this.tableDyeHairRecord.条染Column);
            }
            
            public void Set条染Null() {
                this[this.tableDyeHairRecord.条染Column] = global::System.Convert.DBNull;
            }
            
            public bool Is去色Null() {
                return this.IsNull(this.tableDyeHairRecord.去色Column);
            }
            
            public void Set去色Null() {
                this[this.tableDyeHairRecord.去色Column] = global::System.Convert.DBNull;
            }
            
            public bool Is产品种类其他Null() {
                return this.IsNull(this.tableDyeHairRecord.产品种类其他Column);
            }
            
            public void Set产品种类其他Null() {
                this[this.tableDyeHairRecord.产品种类其他Column] = global::System.Convert.DBNull;
            }
            
            public bool Is发根补染Null() {
                return this.IsNull(this.tableDyeHairRecord.发根补染Column);
            }
            
            public void Set发根补染Null() {
                this[this.tableDyeHairRecord.发根补染Column] = global::System.Convert.DBNull;
            }
            
            public bool Is一次涂放Null() {
                return this.IsNull(this.tableDyeHairRecord.一次涂放Column);
            }
            
            public void Set一次涂放Null() {
                this[this.tableDyeHairRecord.一次涂放Column] = global::System.Convert.DBNull;
            }
            
            public bool Is分段涂放Null() {
                return this.IsNull(this.tableDyeHairRecord.分段涂放Column);
            }
            
            public void Set分段涂放Null() {
                this[this.tableDyeHairRecord.分段涂放Column] = global::System.Convert.DBNull;
            }
            
            public bool Is染发技巧其他Null() {
                return this.IsNull(this.tableDyeHairRecord.染发技巧其他Column);
            }
            
            public void Set染发技巧其他Null() {
                this[this.tableDyeHairRecord.染发技巧其他Column] = global::System.Convert.DBNull;
            }
            
            public bool Is家用产品建议Null() {
                // For a column with no Is/Set pair of its own, such as Climazon or the 份量 columns,
                // calling the row's IsNull with the matching Column field from the table performs
                // the same check.
                return this.IsNull(this.tableDyeHairRecord.家用产品建议Column);
            }
            
            public void Set家用产品建议Null() {
                // Like every Set...Null method here, this goes through the row indexer, so on a
                // deleted row it throws instead of clearing the cell.
                this[this.tableDyeHairRecord.家用产品建议Column] = global::System.Convert.DBNull;
            }
        }
    }
}

#pragma warning restore 1591
