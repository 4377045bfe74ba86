/*
 * Supplies strongly typed access to a customer care record table inside the typed DataSet, the
 * event arguments for that row type, and the opening of a second typed table for care suggestions.
 * Each MemberCareInforRow caches its owning MemberCareInforDataTable when it is constructed, and
 * reads or writes each value through that table's column objects, so the typed properties are thin
 * casts over the DataRow indexer. Each column except 编号 comes as a triple: a property that throws
 * StrongTypingException on DBNull, an Is…Null test to call first, and a Set…Null writer.
 * MemberCareInforRowChangeEvent pairs a row with the DataRowAction that touched it, and
 * MemberCareSuggestionDataTable declares its column and handler fields and builds itself through
 * InitClass.
 */
namespace elvetra {
    
    
    /// <summary>
    ///表示类型化的 DataSet。
    ///</summary>
    public partial class Dataset1 : global::System.Data.DataSet {

        /// <summary>
        ///表示类型化 DataRow 的类。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class MemberCareInforRow : global::System.Data.DataRow {

            /// <summary>
            /// Typed reference to the owning table, set once in the constructor. Every property and
            /// Is/Set…Null method finds its column through it, so it must be non-null once the row
            /// exists.
            /// </summary>
            private MemberCareInforDataTable tableMemberCareInfor;

            /// <summary>
            /// Rows are built by the DataTable machinery, which supplies the DataRowBuilder.
            /// Because this constructor is internal, code outside this assembly gets rows from the
            /// table rather than calling it directly.
            /// </summary>
            internal MemberCareInforRow(global::System.Data.DataRowBuilder rb) : 
                    base(rb) {
                // Casting once here spares each later accessor a cast of Table. If the builder
                // belonged to a table of another type, this cast throws InvalidCastException and
                // no row is produced.
                this.tableMemberCareInfor = ((MemberCareInforDataTable)(this.Table));
            }

            /// <summary>
            /// Integer column with no Is/Set…Null helpers. Unlike every other property in this row,
            /// its getter has no DBNull handling.
            /// </summary>
            public int 编号 {
                get {
                    // Unboxes straight to int. A DBNull here raises InvalidCastException itself
                    // rather than StrongTypingException, so callers reading an unfilled value see
                    // the raw cast error.
                    return ((int)(this[this.tableMemberCareInfor.编号Column]));
                }
                set {
                    // The DataRow indexer checks the value against the column's type and raises
                    // the owning table's ColumnChanging and ColumnChanged events around the store,
                    // so table handlers see this write.
                    this[this.tableMemberCareInfor.编号Column] = value;
                }
            }

            /// <summary>
            /// Nullable text column. Call Is顾客编号Null first, because the getter turns a stored
            /// DBNull into an exception instead of returning null.
            /// </summary>
            public string 顾客编号 {
                get {
                    try {
                        // A stored DBNull cannot be cast to string, so this cast is what detects
                        // the missing value and sends control to the catch below.
                        return ((string)(this[this.tableMemberCareInfor.顾客编号Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // Rewrapping as StrongTypingException keeps the cast error as
                        // InnerException and gives callers one DataSet-specific type to catch for
                        // a null read across these typed properties.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // To clear the value, call Set顾客编号Null, which writes DBNull; afterwards the
                    // getter above takes its exception path.
                    this[this.tableMemberCareInfor.顾客编号Column] = value;
                }
            }

            /// <summary>
            /// Same pattern as 顾客编号: a string column whose getter throws StrongTypingException on
            /// DBNull, guarded by Is顾客姓名Null and cleared by Set顾客姓名Null.
            /// </summary>
            public string 顾客姓名 {
                get {
                    try {
                        // If the row holds text, the cast succeeds and the text is returned
                        // unchanged. If Is顾客姓名Null() returns true, this cast fails and the
                        // property throws.
                        return ((string)(this[this.tableMemberCareInfor.顾客姓名Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // Writes go through the same indexer as Set顾客姓名Null, so both paths raise the
                    // same column change events on the table.
                    this[this.tableMemberCareInfor.顾客姓名Column] = value;
                }
            }

            /// <summary>
            /// This is the first of the flag columns. Each is a bool property over one column, read
            /// by unboxing the stored object, so a stored DBNull cannot become false and instead
            /// triggers the exception path.
            /// </summary>
            public bool 有祛斑史 {
                get {
                    try {
                        // A stored true returns true. A stored DBNull fails the unbox with
                        // InvalidCastException, which the catch turns into StrongTypingException.
                        // Is有祛斑史Null lets the caller tell these cases apart before reading.
                        return ((bool)(this[this.tableMemberCareInfor.有祛斑史Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        // The inner exception is kept so the original cast failure remains visible
                        // when diagnosing, even though the class attribute makes the debugger step
                        // over this code.
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    // The bool is boxed into the row's object storage. Once it is set, Is有祛斑史Null
                    // reports false until Set有祛斑史Null writes DBNull again.
                    this[this.tableMemberCareInfor.有祛斑史Column] = value;
                }
            }

            /// <summary>
            /// Flag column with the same read pattern. Reading it while Is皮肤松弛Null() is true throws
            /// StrongTypingException, so test that first for rows that may be unfilled.
            /// </summary>
            public bool 皮肤松弛 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.皮肤松弛Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.皮肤松弛Column] = value;
                }
            }

            /// <summary>
            /// Flag column. A stored DBNull does not read as false but raises
            /// StrongTypingException, and Set有无暗疮Null puts the row back into that state.
            /// </summary>
            public bool 有无暗疮 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.有无暗疮Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.有无暗疮Column] = value;
                }
            }

            /// <summary>
            /// Flag column. True and false pass straight through the unbox while DBNull takes the
            /// catch path, so a read yields true, false or an exception.
            /// </summary>
            public bool 毛孔粗大 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.毛孔粗大Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.毛孔粗大Column] = value;
                }
            }

            /// <summary>
            /// Flag column guarded by Is眼角有皱纹Null. Assigning either true or false through the
            /// setter clears the null state that Set眼角有皱纹Null creates.
            /// </summary>
            public bool 眼角有皱纹 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.眼角有皱纹Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.眼角有皱纹Column] = value;
                }
            }

            /// <summary>
            /// Flag column that reads through the cached table's 无规律Column, so renaming or removing
            /// that member on the table breaks this property at compile time.
            /// </summary>
            public bool 无规律 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.无规律Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.无规律Column] = value;
                }
            }

            /// <summary>
            /// Flag column. A caller looping over rows should call Is睡眠状况不佳Null before reading,
            /// since a single unset row would otherwise end the loop with an exception.
            /// </summary>
            public bool 睡眠状况不佳 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.睡眠状况不佳Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.睡眠状况不佳Column] = value;
                }
            }

            /// <summary>
            /// Flag column. The catch converts only InvalidCastException, so other exceptions from
            /// the indexer, such as reading a deleted row, pass through unchanged.
            /// </summary>
            public bool 花粉过敏 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.花粉过敏Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.花粉过敏Column] = value;
                }
            }

            /// <summary>
            /// Flag column. The getter and Is化妆品过敏Null reach the same column through the same
            /// cached table reference, so they agree for a given row state.
            /// </summary>
            public bool 化妆品过敏 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.化妆品过敏Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.化妆品过敏Column] = value;
                }
            }

            /// <summary>
            /// Flag column. Setting it raises the owning table's ColumnChanging event before the
            /// value is stored, so a handler that throws there stops the write.
            /// </summary>
            public bool 食物过敏 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.食物过敏Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.食物过敏Column] = value;
                }
            }

            /// <summary>
            /// Flag column with Is便秘Null and Set便秘Null companions. Together the three members cover
            /// reading, testing and clearing the value.
            /// </summary>
            public bool 便秘 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.便秘Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.便秘Column] = value;
                }
            }

            /// <summary>
            /// Flag column. Reading it on a row whose value is DBNull throws StrongTypingException
            /// carrying the DBNull message, not a bare InvalidCastException.
            /// </summary>
            public bool 例假不规则 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.例假不规则Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.例假不规则Column] = value;
                }
            }

            /// <summary>
            /// Flag column. The boxed bool written by the setter is what the getter unboxes, so
            /// writing true and reading back returns true.
            /// </summary>
            public bool 服用避孕药 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.服用避孕药Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.服用避孕药Column] = value;
                }
            }

            /// <summary>
            /// Flag column. To treat a missing value as false for display, test Is刺激食物Null and
            /// substitute false yourself, because the getter throws instead.
            /// </summary>
            public bool 刺激食物 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.刺激食物Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.刺激食物Column] = value;
                }
            }

            /// <summary>
            /// Flag column over 素食Column. Its getter follows the same unbox-then-rewrap sequence as
            /// the other flags.
            /// </summary>
            public bool 素食 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.素食Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.素食Column] = value;
                }
            }

            /// <summary>
            /// Flag column. In this class, Set甜食类Null and this setter are the two writers: one
            /// stores DBNull, the other a bool.
            /// </summary>
            public bool 甜食类 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.甜食类Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.甜食类Column] = value;
                }
            }

            /// <summary>
            /// Flag column. The property type is non-nullable bool, so DBNull has no representation
            /// here and must be queried through Is咸食类Null.
            /// </summary>
            public bool 咸食类 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.咸食类Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.咸食类Column] = value;
                }
            }

            /// <summary>
            /// Flag column. 雀斑 and 遗传性雀斑 are separate columns, so setting one leaves the other's
            /// value and null state untouched.
            /// </summary>
            public bool 雀斑 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.雀斑Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.雀斑Column] = value;
                }
            }

            /// <summary>
            /// Flag column over its own column. Its null state is independent of 雀斑 and is tested
            /// with Is遗传性雀斑Null.
            /// </summary>
            public bool 遗传性雀斑 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.遗传性雀斑Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.遗传性雀斑Column] = value;
                }
            }

            /// <summary>
            /// Flag column. After Set黄褐斑Null(), Is黄褐斑Null() returns true and this getter throws.
            /// After 黄褐斑 = false, Is黄褐斑Null() returns false and the getter returns false.
            /// </summary>
            public bool 黄褐斑 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.黄褐斑Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.黄褐斑Column] = value;
                }
            }

            /// <summary>
            /// Flag column. Reads use the indexer's default row version, so a value set but not yet
            /// accepted is what the getter returns.
            /// </summary>
            public bool 妊娠斑 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.妊娠斑Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.妊娠斑Column] = value;
                }
            }

            /// <summary>
            /// Flag column. Like its neighbours, it throws StrongTypingException on DBNull rather
            /// than returning a default.
            /// </summary>
            public bool 汗管瘤 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.汗管瘤Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.汗管瘤Column] = value;
                }
            }

            /// <summary>
            /// Flag column with its own Is老年斑Null and Set老年斑Null pair below.
            /// </summary>
            public bool 老年斑 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.老年斑Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.老年斑Column] = value;
                }
            }

            /// <summary>
            /// Flag column. The catch block wraps the cast error and keeps it as InnerException.
            /// </summary>
            public bool 色素斑 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.色素斑Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.色素斑Column] = value;
                }
            }

            /// <summary>
            /// Flag column. A newly added row with nothing written here holds the column's
            /// DefaultValue, which is DBNull unless the table sets another, so the getter throws in
            /// that case.
            /// </summary>
            public bool 暗疮印 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.暗疮印Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.暗疮印Column] = value;
                }
            }

            /// <summary>
            /// Flag column with the same triple of getter, Is扁平疣Null and Set扁平疣Null as the other
            /// nullable columns.
            /// </summary>
            public bool 扁平疣 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.扁平疣Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.扁平疣Column] = value;
                }
            }

            /// <summary>
            /// Flag column. The setter does no check of its own and leaves validation to the
            /// column's type and the table's constraints.
            /// </summary>
            public bool 脂肪粒 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.脂肪粒Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.脂肪粒Column] = value;
                }
            }

            /// <summary>
            /// Flag column. The typed property exposes only true or false, and DBNull is reported
            /// through Is其它Null.
            /// </summary>
            public bool 其它 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.其它Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.其它Column] = value;
                }
            }

            /// <summary>
            /// Flag column. The getter's cast is exact, so the stored object must be a boxed bool
            /// for the read to succeed.
            /// </summary>
            public bool 剥脱 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.剥脱Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.剥脱Column] = value;
                }
            }

            /// <summary>
            /// Flag column. Each read costs one indexer lookup and one unbox, and the row caches
            /// nothing.
            /// </summary>
            public bool 药物 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.药物Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.药物Column] = value;
                }
            }

            /// <summary>
            /// Flag column read and written through the cached table's 高频Column.
            /// </summary>
            public bool 高频 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.高频Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.高频Column] = value;
                }
            }

            /// <summary>
            /// Flag column. Setting it to false is distinct from Set漂白Null: the first makes
            /// Is漂白Null return false, the second makes it return true.
            /// </summary>
            public bool 漂白 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.漂白Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.漂白Column] = value;
                }
            }

            /// <summary>
            /// Flag column. The getter throws StrongTypingException when the column holds DBNull,
            /// so check Is冷冻Null first.
            /// </summary>
            public bool 冷冻 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.冷冻Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.冷冻Column] = value;
                }
            }

            /// <summary>
            /// Flag column paired with Is激光Null and Set激光Null further down.
            /// </summary>
            public bool 激光 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.激光Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.激光Column] = value;
                }
            }

            /// <summary>
            /// Flag column. This property and the ones that follow through 有红血丝 keep the same flag
            /// pattern, each with an independent null state.
            /// </summary>
            public bool 额头 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.额头Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.额头Column] = value;
                }
            }

            /// <summary>
            /// Flag column. 下额 and 上额 are separate columns with separate values and null states.
            /// </summary>
            public bool 下额 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.下额Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.下额Column] = value;
                }
            }

            /// <summary>
            /// Flag column over 上额Column, with the same read and write path as 下额.
            /// </summary>
            public bool 上额 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.上额Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.上额Column] = value;
                }
            }

            /// <summary>
            /// Flag column. Reading it throws StrongTypingException on DBNull.
            /// </summary>
            public bool 发际 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.发际Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.发际Column] = value;
                }
            }

            /// <summary>
            /// Flag column. Test Is眼皮上Null before reading rows that may be only partly filled.
            /// </summary>
            public bool 眼皮上 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.眼皮上Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.眼皮上Column] = value;
                }
            }

            /// <summary>
            /// Flag column over 眼下Column, using the shared unbox-and-rewrap read.
            /// </summary>
            public bool 眼下 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.眼下Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.眼下Column] = value;
                }
            }

            /// <summary>
            /// Flag column distinct from 眼角有皱纹; the two properties use different columns.
            /// </summary>
            public bool 眼角 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.眼角Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.眼角Column] = value;
                }
            }

            /// <summary>
            /// Flag column with the same unbox-and-rewrap sequence as its neighbours.
            /// </summary>
            public bool 鼻子 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.鼻子Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.鼻子Column] = value;
                }
            }

            /// <summary>
            /// Flag column. 右面狭 and 左面狭 are independent columns.
            /// </summary>
            public bool 右面狭 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.右面狭Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.右面狭Column] = value;
                }
            }

            /// <summary>
            /// Flag column, structured the same way as 右面狭.
            /// </summary>
            public bool 左面狭 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.左面狭Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.左面狭Column] = value;
                }
            }

            /// <summary>
            /// Flag column. Test Is口角处Null before reading.
            /// </summary>
            public bool 口角处 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.口角处Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.口角处Column] = value;
                }
            }

            /// <summary>
            /// Flag column, independent of 口角处 in both value and null state.
            /// </summary>
            public bool 口周围 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.口周围Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.口周围Column] = value;
                }
            }

            /// <summary>
            /// Flag column. A stored DBNull surfaces as StrongTypingException.
            /// </summary>
            public bool 皮肤薄 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.皮肤薄Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.皮肤薄Column] = value;
                }
            }

            /// <summary>
            /// Last flag column. Its Is有红血丝Null and Set有红血丝Null close the run of null helpers
            /// below.
            /// </summary>
            public bool 有红血丝 {
                get {
                    try {
                        return ((bool)(this[this.tableMemberCareInfor.有红血丝Column]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new global::System.Data.StrongTypingException("无法获取值，因为它是 DBNull。", e);
                    }
                }
                set {
                    this[this.tableMemberCareInfor.有红血丝Column] = value;
                }
            }
            
            /// <summary>
            /// DataRow.IsNull compares the column's value with DBNull, so this is the non-throwing
            /// way to learn whether the 顾客编号 getter would throw.
            /// </summary>
            public bool Is顾客编号Null() {
                return this.IsNull(this.tableMemberCareInfor.顾客编号Column);
            }
            
            /// <summary>
            /// Convert.DBNull is the DBNull.Value singleton. Writing it goes through the same
            /// indexer as the setter, so the column change events fire, and a column set to
            /// disallow nulls rejects it with NoNullAllowedException.
            /// </summary>
            public void Set顾客编号Null() {
                this[this.tableMemberCareInfor.顾客编号Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Non-throwing companion of the 顾客姓名 getter. When this returns false and the stored
            /// value is a string, the getter's cast succeeds.
            /// </summary>
            public bool Is顾客姓名Null() {
                return this.IsNull(this.tableMemberCareInfor.顾客姓名Column);
            }
            
            /// <summary>
            /// After this call, Is顾客姓名Null returns true and reading 顾客姓名 throws
            /// StrongTypingException.
            /// </summary>
            public void Set顾客姓名Null() {
                this[this.tableMemberCareInfor.顾客姓名Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Null tests like this one read the column without unboxing, so they do not raise the
            /// cast error that the getter can.
            /// </summary>
            public bool Is有祛斑史Null() {
                return this.IsNull(this.tableMemberCareInfor.有祛斑史Column);
            }
            
            /// <summary>
            /// Clearing a flag this way differs from setting it to false. Code that counts true and
            /// false values must handle this third, DBNull state.
            /// </summary>
            public void Set有祛斑史Null() {
                this[this.tableMemberCareInfor.有祛斑史Column] = global::System.Convert.DBNull;
            }
            
            public bool Is皮肤松弛Null() {
                return this.IsNull(this.tableMemberCareInfor.皮肤松弛Column);
            }
            
            public void Set皮肤松弛Null() {
                this[this.tableMemberCareInfor.皮肤松弛Column] = global::System.Convert.DBNull;
            }
            
            public bool Is有无暗疮Null() {
                return this.IsNull(this.tableMemberCareInfor.有无暗疮Column);
            }
            
            public void Set有无暗疮Null() {
                this[this.tableMemberCareInfor.有无暗疮Column] = global::System.Convert.DBNull;
            }
            
            public bool Is毛孔粗大Null() {
                return this.IsNull(this.tableMemberCareInfor.毛孔粗大Column);
            }
            
            public void Set毛孔粗大Null() {
                this[this.tableMemberCareInfor.毛孔粗大Column] = global::System.Convert.DBNull;
            }
            
            public bool Is眼角有皱纹Null() {
                return this.IsNull(this.tableMemberCareInfor.眼角有皱纹Column);
            }
            
            public void Set眼角有皱纹Null() {
                this[this.tableMemberCareInfor.眼角有皱纹Column] = global::System.Convert.DBNull;
            }
            
            public bool Is无规律Null() {
                return this.IsNull(this.tableMemberCareInfor.无规律Column);
            }
            
            public void Set无规律Null() {
                this[this.tableMemberCareInfor.无规律Column] = global::System.Convert.DBNull;
            }
            
            public bool Is睡眠状况不佳Null() {
                return this.IsNull(this.tableMemberCareInfor.睡眠状况不佳Column);
            }
            
            public void Set睡眠状况不佳Null() {
                this[this.tableMemberCareInfor.睡眠状况不佳Column] = global::System.Convert.DBNull;
            }
            
            public bool Is花粉过敏Null() {
                return this.IsNull(this.tableMemberCareInfor.花粉过敏Column);
            }
            
            public void Set花粉过敏Null() {
                this[this.tableMemberCareInfor.花粉过敏Column] = global::System.Convert.DBNull;
            }
            
            public bool Is化妆品过敏Null() {
                return this.IsNull(this.tableMemberCareInfor.化妆品过敏Column);
            }
            
            public void Set化妆品过敏Null() {
                this[this.tableMemberCareInfor.化妆品过敏Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Returns true for a row whose 食物过敏 value is DBNull, including a new row where nothing
            /// was written and the column default is DBNull.
            /// </summary>
            public bool Is食物过敏Null() {
                return this.IsNull(this.tableMemberCareInfor.食物过敏Column);
            }
            
            public void Set食物过敏Null() {
                this[this.tableMemberCareInfor.食物过敏Column] = global::System.Convert.DBNull;
            }
            
            public bool Is便秘Null() {
                return this.IsNull(this.tableMemberCareInfor.便秘Column);
            }
            
            public void Set便秘Null() {
                this[this.tableMemberCareInfor.便秘Column] = global::System.Convert.DBNull;
            }
            
            public bool Is例假不规则Null() {
                return this.IsNull(this.tableMemberCareInfor.例假不规则Column);
            }
            
            public void Set例假不规则Null() {
                this[this.tableMemberCareInfor.例假不规则Column] = global::System.Convert.DBNull;
            }
            
            public bool Is服用避孕药Null() {
                return this.IsNull(this.tableMemberCareInfor.服用避孕药Column);
            }
            
            public void Set服用避孕药Null() {
                this[this.tableMemberCareInfor.服用避孕药Column] = global::System.Convert.DBNull;
            }
            
            public bool Is刺激食物Null() {
                return this.IsNull(this.tableMemberCareInfor.刺激食物Column);
            }
            
            public void Set刺激食物Null() {
                this[this.tableMemberCareInfor.刺激食物Column] = global::System.Convert.DBNull;
            }
            
            public bool Is素食Null() {
                return this.IsNull(this.tableMemberCareInfor.素食Column);
            }
            
            public void Set素食Null() {
                this[this.tableMemberCareInfor.素食Column] = global::System.Convert.DBNull;
            }
            
            public bool Is甜食类Null() {
                return this.IsNull(this.tableMemberCareInfor.甜食类Column);
            }
            
            public void Set甜食类Null() {
                this[this.tableMemberCareInfor.甜食类Column] = global::System.Convert.DBNull;
            }
            
            public bool Is咸食类Null() {
                return this.IsNull(this.tableMemberCareInfor.咸食类Column);
            }
            
            public void Set咸食类Null() {
                this[this.tableMemberCareInfor.咸食类Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Guards the 雀斑 getter. It says nothing about 遗传性雀斑, which has its own test.
            /// </summary>
            public bool Is雀斑Null() {
                return this.IsNull(this.tableMemberCareInfor.雀斑Column);
            }
            
            public void Set雀斑Null() {
                this[this.tableMemberCareInfor.雀斑Column] = global::System.Convert.DBNull;
            }
            
            public bool Is遗传性雀斑Null() {
                return this.IsNull(this.tableMemberCareInfor.遗传性雀斑Column);
            }
            
            public void Set遗传性雀斑Null() {
                this[this.tableMemberCareInfor.遗传性雀斑Column] = global::System.Convert.DBNull;
            }
            
            public bool Is黄褐斑Null() {
                return this.IsNull(this.tableMemberCareInfor.黄褐斑Column);
            }
            
            public void Set黄褐斑Null() {
                this[this.tableMemberCareInfor.黄褐斑Column] = global::System.Convert.DBNull;
            }
            
            public bool Is妊娠斑Null() {
                return this.IsNull(this.tableMemberCareInfor.妊娠斑Column);
            }
            
            public void Set妊娠斑Null() {
                this[this.tableMemberCareInfor.妊娠斑Column] = global::System.Convert.DBNull;
            }
            
            public bool Is汗管瘤Null() {
                return this.IsNull(this.tableMemberCareInfor.汗管瘤Column);
            }
            
            public void Set汗管瘤Null() {
                this[this.tableMemberCareInfor.汗管瘤Column] = global::System.Convert.DBNull;
            }
            
            public bool Is老年斑Null() {
                return this.IsNull(this.tableMemberCareInfor.老年斑Column);
            }
            
            public void Set老年斑Null() {
                this[this.tableMemberCareInfor.老年斑Column] = global::System.Convert.DBNull;
            }
            
            public bool Is色素斑Null() {
                return this.IsNull(this.tableMemberCareInfor.色素斑Column);
            }
            
            public void Set色素斑Null() {
                this[this.tableMemberCareInfor.色素斑Column] = global::System.Convert.DBNull;
            }
            
            public bool Is暗疮印Null() {
                return this.IsNull(this.tableMemberCareInfor.暗疮印Column);
            }
            
            public void Set暗疮印Null() {
                this[this.tableMemberCareInfor.暗疮印Column] = global::System.Convert.DBNull;
            }
            
            public bool Is扁平疣Null() {
                return this.IsNull(this.tableMemberCareInfor.扁平疣Column);
            }
            
            public void Set扁平疣Null() {
                this[this.tableMemberCareInfor.扁平疣Column] = global::System.Convert.DBNull;
            }
            
            public bool Is脂肪粒Null() {
                return this.IsNull(this.tableMemberCareInfor.脂肪粒Column);
            }
            
            public void Set脂肪粒Null() {
                this[this.tableMemberCareInfor.脂肪粒Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// Lets a caller read 其它 safely: check this first, then use the property only when it
            /// returns false.
            /// </summary>
            public bool Is其它Null() {
                return this.IsNull(this.tableMemberCareInfor.其它Column);
            }
            
            public void Set其它Null() {
                this[this.tableMemberCareInfor.其它Column] = global::System.Convert.DBNull;
            }
            
            public bool Is剥脱Null() {
                return this.IsNull(this.tableMemberCareInfor.剥脱Column);
            }
            
            public void Set剥脱Null() {
                this[this.tableMemberCareInfor.剥脱Column] = global::System.Convert.DBNull;
            }
            
            public bool Is药物Null() {
                return this.IsNull(this.tableMemberCareInfor.药物Column);
            }
            
            public void Set药物Null() {
                this[this.tableMemberCareInfor.药物Column] = global::System.Convert.DBNull;
            }
            
            public bool Is高频Null() {
                return this.IsNull(this.tableMemberCareInfor.高频Column);
            }
            
            public void Set高频Null() {
                this[this.tableMemberCareInfor.高频Column] = global::System.Convert.DBNull;
            }
            
            public bool Is漂白Null() {
                return this.IsNull(this.tableMemberCareInfor.漂白Column);
            }
            
            public void Set漂白Null() {
                this[this.tableMemberCareInfor.漂白Column] = global::System.Convert.DBNull;
            }
            
            public bool Is冷冻Null() {
                return this.IsNull(this.tableMemberCareInfor.冷冻Column);
            }
            
            public void Set冷冻Null() {
                this[this.tableMemberCareInfor.冷冻Column] = global::System.Convert.DBNull;
            }
            
            public bool Is激光Null() {
                return this.IsNull(this.tableMemberCareInfor.激光Column);
            }
            
            public void Set激光Null() {
                this[this.tableMemberCareInfor.激光Column] = global::System.Convert.DBNull;
            }
            
            /// <summary>
            /// The null test for 额头 reads the same column as the property through the cached table
            /// reference.
            /// </summary>
            public bool Is额头Null() {
                return this.IsNull(this.tableMemberCareInfor.额头Column);
            }
            
            public void Set额头Null() {
                this[this.tableMemberCareInfor.额头Column] = global::System.Convert.DBNull;
            }
            
            public bool Is下额Null() {
                return this.IsNull(this.tableMemberCareInfor.下额Column);
            }
            
            public void Set下额Null() {
                this[this.tableMemberCareInfor.下额Column] = global::System.Convert.DBNull;
            }
            
            public bool Is上额Null() {
                return this.IsNull(this.tableMemberCareInfor.上额Column);
            }
            
            public void Set上额Null() {
                this[this.tableMemberCareInfor.上额Column] = global::System.Convert.DBNull;
            }
            
            public bool Is发际Null() {
                return this.IsNull(this.tableMemberCareInfor.发际Column);
            }
            
            public void Set发际Null() {
                this[this.tableMemberCareInfor.发际Column] = global::System.Convert.DBNull;
            }
            
            public bool Is眼皮上Null() {
                return this.IsNull(this.tableMemberCareInfor.眼皮上Column);
            }
            
            public void Set眼皮上Null() {
                this[this.tableMemberCareInfor.眼皮上Column] = global::System.Convert.DBNull;
            }
            
            public bool Is眼下Null() {
                return this.IsNull(this.tableMemberCareInfor.眼下Column);
            }
            
            public void Set眼下Null() {
                this[this.tableMemberCareInfor.眼下Column] = global::System.Convert.DBNull;
            }
            
            public bool Is眼角Null() {
                return this.IsNull(this.tableMemberCareInfor.眼角Column);
            }
            
            public void Set眼角Null() {
                this[this.tableMemberCareInfor.眼角Column] = global::System.Convert.DBNull;
            }
            
            public bool Is鼻子Null() {
                return this.IsNull(this.tableMemberCareInfor.鼻子Column);
            }
            
            public void Set鼻子Null() {
                this[this.tableMemberCareInfor.鼻子Column] = global::System.Convert.DBNull;
            }
            
            public bool Is右面狭Null() {
                return this.IsNull(this.tableMemberCareInfor.右面狭Column);
            }
            
            public void Set右面狭Null() {
                this[this.tableMemberCareInfor.右面狭Column] = global::System.Convert.DBNull;
            }
            
            public bool Is左面狭Null() {
                return this.IsNull(this.tableMemberCareInfor.左面狭Column);
            }
            
            public void Set左面狭Null() {
                this[this.tableMemberCareInfor.左面狭Column] = global::System.Convert.DBNull;
            }
            
            public bool Is口角处Null() {
                return this.IsNull(this.tableMemberCareInfor.口角处Column);
            }
            
            public void Set口角处Null() {
                this[this.tableMemberCareInfor.口角处Column] = global::System.Convert.DBNull;
            }
            
            public bool Is口周围Null() {
                return this.IsNull(this.tableMemberCareInfor.口周围Column);
            }
            
            public void Set口周围Null() {
                this[this.tableMemberCareInfor.口周围Column] = global::System.Convert.DBNull;
            }
            
            public bool Is皮肤薄Null() {
                return this.IsNull(this.tableMemberCareInfor.皮肤薄Column);
            }
            
            public void Set皮肤薄Null() {
                this[this.tableMemberCareInfor.皮肤薄Column] = global::System.Convert.DBNull;
            }
            
            public bool Is有红血丝Null() {
                return this.IsNull(this.tableMemberCareInfor.有红血丝Column);
            }
            
            /// <summary>
            /// Last Set…Null. Like the others, it assigns Convert.DBNull through the indexer, so
            /// the table's column change events fire as for any write.
            /// </summary>
            public void Set有红血丝Null() {
                this[this.tableMemberCareInfor.有红血丝Column] = global::System.Convert.DBNull;
            }
        }
        
        /// <summary>
        ///表示强类型的行更改事件的类。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public class MemberCareInforRowChangeEvent : global::System.EventArgs {
            
            /// <summary>
            /// Row the change applies to. It is set in the constructor and exposed read-only
            /// through Row.
            /// </summary>
            private MemberCareInforRow eventRow;

            /// <summary>
            /// DataRowAction describing what happened to the row, such as Add, Change or Delete.
            /// </summary>
            private global::System.Data.DataRowAction eventAction;

            /// <summary>
            /// Both arguments are stored as given with no null check, so handlers receive exactly
            /// the row and action the raiser passes.
            /// </summary>
            public MemberCareInforRowChangeEvent(MemberCareInforRow row, global::System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }

            /// <summary>
            /// There is no setter, so every handler sees the row passed at construction.
            /// </summary>
            public MemberCareInforRow Row {
                get {
                    return this.eventRow;
                }
            }

            /// <summary>
            /// Handlers can branch on this value, for example to skip work when the action is
            /// Delete.
            /// </summary>
            public global::System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }
        
        /// <summary>
        ///表示类型化 DataTable 的类。
        ///</summary>
        [global::System.Diagnostics.DebuggerStepThroughAttribute()]
        public partial class MemberCareSuggestionDataTable : global::System.Data.DataTable, global::System.Collections.IEnumerable {

            /// <summary>
            /// Column object fields for this table. The constructor body itself assigns none of
            /// them; the only step it runs besides the base constructor is InitClass.
            /// </summary>
            private global::System.Data.DataColumn column编号;

            private global::System.Data.DataColumn column顾客编号;

            private global::System.Data.DataColumn column顾客姓名;

            private global::System.Data.DataColumn column项目名称;

            private global::System.Data.DataColumn column美容师;

            private global::System.Data.DataColumn column美容院护理程序;

            private global::System.Data.DataColumn column家居护理程序;

            private global::System.Data.DataColumn column内调食品建议;

            private global::System.Data.DataColumn column美容前状态;

            private global::System.Data.DataColumn column美容后状态;

            private global::System.Data.DataColumn column美容前照片;

            private global::System.Data.DataColumn column美容后照片;

            private global::System.Data.DataColumn column日期;

            private global::System.Data.DataColumn column下次日期;

            /// <summary>
            /// Private delegate fields of the typed handler type rather than C# events. A null
            /// field means no handler is attached; several handlers can combine into one multicast
            /// delegate.
            /// </summary>
            private MemberCareSuggestionRowChangeEventHandler MemberCareSuggestionRowChanging;

            private MemberCareSuggestionRowChangeEventHandler MemberCareSuggestionRowChanged;

            private MemberCareSuggestionRowChangeEventHandler MemberCareSuggestionRowDeleting;

            private MemberCareSuggestionRowChangeEventHandler MemberCareSuggestionRowDeleted;

            /// <summary>
            /// base("MemberCareSuggestion") sets TableName, the name used to find the table in a
            /// DataSet's Tables collection and as its element name in DataSet XML. The internal
            /// modifier keeps construction within this assembly.
            /// </summary>
            internal MemberCareSuggestionDataTable() : 
                    base("MemberCareSuggestion") {
                // Runs after the base constructor, so TableName is already set when InitClass
                // executes.
                this.InitClass();
            }
        }
    }
}
