namespace elvetra {
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Dataset1 : global::System.Data.DataSet {
        private EmployeeInforDataTable tableEmployeeInfor;

        private WorkTypeDataTable tableWorkType;

        private SubCompanyInforDataTable tableSubCompanyInfor;

        private ItemInforDataTable tableItemInfor;

        private ItemClassDataTable tableItemClass;

        private UserInforDataTable tableUserInfor;

        private CardDiscountDataTable tableCardDiscount;

        private ProductClassDataTable tableProductClass;

        private ProductInforDataTable tableProductInfor;

        private ProductSeriesDataTable tableProductSeries;

        private MemberInforDataTable tableMemberInfor;

        private MemberClassDataTable tableMemberClass;

        private SupplierInforDataTable tableSupplierInfor;

        private AreaInforDataTable tableAreaInfor;

        private LogDataTable tableLog;

        private WorkTimeDataTable tableWorkTime;

        private RulesDataTable tableRules;

        private StockInforDataTable tableStockInfor;

        private ProductReceiptDetailDataTable tableProductReceiptDetail;

        private ItemReceiptDetailDataTable tableItemReceiptDetail;

        private ReceiptBillDataTable tableReceiptBill;

        private ShortMoneyTableDataTable tableShortMoneyTable;

        private ConsumptionCardFillDataTable tableConsumptionCardFill;

        private CardPointConsumptionDataTable tableCardPointConsumption;

        private ConsumptionCardInforDataTable tableConsumptionCardInfor;

        private ConsumptionCardClassDataTable tableConsumptionCardClass;

        private MemberBookingDataTable tableMemberBooking;

        private MemberHealthSuggestionDataTable tableMemberHealthSuggestion;

        private WarmHairRecordDataTable tableWarmHairRecord;

        private DyeHairRecordDataTable tableDyeHairRecord;

        private MemberCareInforDataTable tableMemberCareInfor;

        private MemberCareSuggestionDataTable tableMemberCareSuggestion;

        private ProductBillDataTable tableProductBill;

        private ProductBillDetailDataTable tableProductBillDetail;

        private StockLeftDataTable tableStockLeft;

        private PaySupplierFareDataTable tablePaySupplierFare;

        private EmployeeDeductDataTable tableEmployeeDeduct;

        private EmployeeLoanDataTable tableEmployeeLoan;

        private EmployeeFineDataTable tableEmployeeFine;

        private EmployeeAbilityDataTable tableEmployeeAbility;

        private CompanyFareDataTable tableCompanyFare;

        private CompanyIncomeDataTable tableCompanyIncome;

        private InOutClassDataTable tableInOutClass;

        private EquipmentDataTable tableEquipment;

        private WorkCheckDataTable tableWorkCheck;

        private SalaryBillDataTable tableSalaryBill;

        private DeductTableDataTable tableDeductTable;

        private AlarmRecordDataTable tableAlarmRecord;

        private CardDiscount1DataTable tableCardDiscount1;

        private CardTimesDataTable tableCardTimes;

        private SendSmsDataTable tableSendSms;
        
        private global::System.Data.DataRelation relationProductDetail;

        private global::System.Data.DataRelation relationItemDetail;

        private global::System.Data.DataRelation relationProductBillDetail;

        private global::System.Data.DataRelation relationCardInforDetail;

        public EmployeeInforDataTable EmployeeInfor {
            get {
                return this.tableEmployeeInfor;
            }
        }

        public WorkTypeDataTable WorkType {
            get {
                return this.tableWorkType;
            }
        }

        public SubCompanyInforDataTable SubCompanyInfor {
            get {
                return this.tableSubCompanyInfor;
            }
        }

        public ItemInforDataTable ItemInfor {
            get {
                return this.tableItemInfor;
            }
        }

        public ItemClassDataTable ItemClass {
            get {
                return this.tableItemClass;
            }
        }

        public UserInforDataTable UserInfor {
            get {
                return this.tableUserInfor;
            }
        }

        public CardDiscountDataTable CardDiscount {
            get {
                return this.tableCardDiscount;
            }
        }

        public ProductClassDataTable ProductClass {
            get {
                return this.tableProductClass;
            }
        }

        public ProductInforDataTable ProductInfor {
            get {
                return this.tableProductInfor;
            }
        }

        public ProductSeriesDataTable ProductSeries {
            get {
                return this.tableProductSeries;
            }
        }

        public MemberInforDataTable MemberInfor {
            get {
                return this.tableMemberInfor;
            }
        }

        public MemberClassDataTable MemberClass {
            get {
                return this.tableMemberClass;
            }
        }

        public SupplierInforDataTable SupplierInfor {
            get {
                return this.tableSupplierInfor;
            }
        }

        public AreaInforDataTable AreaInfor {
            get {
                return this.tableAreaInfor;
            }
        }

        public LogDataTable Log {
            get {
                return this.tableLog;
            }
        }

        public WorkTimeDataTable WorkTime {
            get {
                return this.tableWorkTime;
            }
        }

        public RulesDataTable Rules {
            get {
                return this.tableRules;
            }
        }

        public StockInforDataTable StockInfor {
            get {
                return this.tableStockInfor;
            }
        }

        public ProductReceiptDetailDataTable ProductReceiptDetail {
            get {
                return this.tableProductReceiptDetail;
            }
        }

        public ItemReceiptDetailDataTable ItemReceiptDetail {
            get {
                return this.tableItemReceiptDetail;
            }
        }

        public ReceiptBillDataTable ReceiptBill {
            get {
                return this.tableReceiptBill;
            }
        }

        public ShortMoneyTableDataTable ShortMoneyTable {
            get {
                return this.tableShortMoneyTable;
            }
        }

        public ConsumptionCardFillDataTable ConsumptionCardFill {
            get {
                return this.tableConsumptionCardFill;
            }
        }

        public CardPointConsumptionDataTable CardPointConsumption {
            get {
                return this.tableCardPointConsumption;
            }
        }

        public ConsumptionCardInforDataTable ConsumptionCardInfor {
            get {
                return this.tableConsumptionCardInfor;
            }
        }

        public ConsumptionCardClassDataTable ConsumptionCardClass {
            get {
                return this.tableConsumptionCardClass;
            }
        }

        public MemberBookingDataTable MemberBooking {
            get {
                return this.tableMemberBooking;
            }
        }

        public MemberHealthSuggestionDataTable MemberHealthSuggestion {
            get {
                return this.tableMemberHealthSuggestion;
            }
        }

        public WarmHairRecordDataTable WarmHairRecord {
            get {
                return this.tableWarmHairRecord;
            }
        }

        public DyeHairRecordDataTable DyeHairRecord {
            get {
                return this.tableDyeHairRecord;
            }
        }

        public MemberCareInforDataTable MemberCareInfor {
            get {
                return this.tableMemberCareInfor;
            }
        }

        public MemberCareSuggestionDataTable MemberCareSuggestion {
            get {
                return this.tableMemberCareSuggestion;
            }
        }

        public ProductBillDataTable ProductBill {
            get {
                return this.tableProductBill;
            }
        }

        public ProductBillDetailDataTable ProductBillDetail {
            get {
                return this.tableProductBillDetail;
            }
        }

        public StockLeftDataTable StockLeft {
            get {
                return this.tableStockLeft;
            }
        }

        public PaySupplierFareDataTable PaySupplierFare {
            get {
                return this.tablePaySupplierFare;
            }
        }

        public EmployeeDeductDataTable EmployeeDeduct {
            get {
                return this.tableEmployeeDeduct;
            }
        }

        public EmployeeLoanDataTable EmployeeLoan {
            get {
                return this.tableEmployeeLoan;
            }
        }

        public EmployeeFineDataTable EmployeeFine {
            get {
                return this.tableEmployeeFine;
            }
        }

        public EmployeeAbilityDataTable EmployeeAbility {
            get {
                return this.tableEmployeeAbility;
            }
        }

        public CompanyFareDataTable CompanyFare {
            get {
                return this.tableCompanyFare;
            }
        }

        public CompanyIncomeDataTable CompanyIncome {
            get {
                return this.tableCompanyIncome;
            }
        }

        public InOutClassDataTable InOutClass {
            get {
                return this.tableInOutClass;
            }
        }

        public EquipmentDataTable Equipment {
            get {
                return this.tableEquipment;
            }
        }

        public WorkCheckDataTable WorkCheck {
            get {
                return this.tableWorkCheck;
            }
        }

        public SalaryBillDataTable SalaryBill {
            get {
                return this.tableSalaryBill;
            }
        }

        public DeductTableDataTable DeductTable {
            get {
                return this.tableDeductTable;
            }
        }

        public AlarmRecordDataTable AlarmRecord {
            get {
                return this.tableAlarmRecord;
            }
        }

        public CardDiscount1DataTable CardDiscount1 {
            get {
                return this.tableCardDiscount1;
            }
        }

        public CardTimesDataTable CardTimes {
            get {
                return this.tableCardTimes;
            }
        }

        public SendSmsDataTable SendSms {
            get {
                return this.tableSendSms;
            }
        }
        
        protected override void ReadXmlSerializable(global::System.Xml.XmlReader reader) {
            this.Reset();
            global::System.Data.DataSet ds = new global::System.Data.DataSet();
            ds.ReadXml(reader);
            if ((ds.Tables["EmployeeInfor"] != null)) {
                base.Tables.Add(new EmployeeInforDataTable(ds.Tables["EmployeeInfor"]));
            }
            if ((ds.Tables["WorkType"] != null)) {
                base.Tables.Add(new WorkTypeDataTable(ds.Tables["WorkType"]));
            }
            if ((ds.Tables["SubCompanyInfor"] != null)) {
                base.Tables.Add(new SubCompanyInforDataTable(ds.Tables["SubCompanyInfor"]));
            }
            if ((ds.Tables["ItemInfor"] != null)) {
                base.Tables.Add(new ItemInforDataTable(ds.Tables["ItemInfor"]));
            }
            if ((ds.Tables["ItemClass"] != null)) {
                base.Tables.Add(new ItemClassDataTable(ds.Tables["ItemClass"]));
            }
            if ((ds.Tables["UserInfor"] != null)) {
                base.Tables.Add(new UserInforDataTable(ds.Tables["UserInfor"]));
            }
            if ((ds.Tables["CardDiscount"] != null)) {
                base.Tables.Add(new CardDiscountDataTable(ds.Tables["CardDiscount"]));
            }
            if ((ds.Tables["ProductClass"] != null)) {
                base.Tables.Add(new ProductClassDataTable(ds.Tables["ProductClass"]));
            }
            if ((ds.Tables["ProductInfor"] != null)) {
                base.Tables.Add(new ProductInforDataTable(ds.Tables["ProductInfor"]));
            }
            if ((ds.Tables["ProductSeries"] != null)) {
                base.Tables.Add(new ProductSeriesDataTable(ds.Tables["ProductSeries"]));
            }
            if ((ds.Tables["MemberInfor"] != null)) {
                base.Tables.Add(new MemberInforDataTable(ds.Tables["MemberInfor"]));
            }
            if ((ds.Tables["MemberClass"] != null)) {
                base.Tables.Add(new MemberClassDataTable(ds.Tables["MemberClass"]));
            }
            if ((ds.Tables["SupplierInfor"] != null)) {
                base.Tables.Add(new SupplierInforDataTable(ds.Tables["SupplierInfor"]));
            }
            if ((ds.Tables["AreaInfor"] != null)) {
                base.Tables.Add(new AreaInforDataTable(ds.Tables["AreaInfor"]));
            }
            if ((ds.Tables["Log"] != null)) {
                base.Tables.Add(new LogDataTable(ds.Tables["Log"]));
            }
            if ((ds.Tables["WorkTime"] != null)) {
                base.Tables.Add(new WorkTimeDataTable(ds.Tables["WorkTime"]));
            }
            if ((ds.Tables["Rules"] != null)) {
                base.Tables.Add(new RulesDataTable(ds.Tables["Rules"]));
            }
            if ((ds.Tables["StockInfor"] != null)) {
                base.Tables.Add(new StockInforDataTable(ds.Tables["StockInfor"]));
            }
            if ((ds.Tables["ProductReceiptDetail"] != null)) {
                base.Tables.Add(new ProductReceiptDetailDataTable(ds.Tables["ProductReceiptDetail"]));
            }
            if ((ds.Tables["ItemReceiptDetail"] != null)) {
                base.Tables.Add(new ItemReceiptDetailDataTable(ds.Tables["ItemReceiptDetail"]));
            }
            if ((ds.Tables["ReceiptBill"] != null)) {
                base.Tables.Add(new ReceiptBillDataTable(ds.Tables["ReceiptBill"]));
            }
            if ((ds.Tables["ShortMoneyTable"] != null)) {
                base.Tables.Add(new ShortMoneyTableDataTable(ds.Tables["ShortMoneyTable"]));
            }
            if ((ds.Tables["ConsumptionCardFill"] != null)) {
                base.Tables.Add(new ConsumptionCardFillDataTable(ds.Tables["ConsumptionCardFill"]));
            }
            if ((ds.Tables["CardPointConsumption"] != null)) {
                base.Tables.Add(new CardPointConsumptionDataTable(ds.Tables["CardPointConsumption"]));
            }
            if ((ds.Tables["ConsumptionCardInfor"] != null)) {
                base.Tables.Add(new ConsumptionCardInforDataTable(ds.Tables["ConsumptionCardInfor"]));
            }
            if ((ds.Tables["ConsumptionCardClass"] != null)) {
                base.Tables.Add(new ConsumptionCardClassDataTable(ds.Tables["ConsumptionCardClass"]));
            }
            if ((ds.Tables["MemberBooking"] != null)) {
                base.Tables.Add(new MemberBookingDataTable(ds.Tables["MemberBooking"]));
            }
            if ((ds.Tables["MemberHealthSuggestion"] != null)) {
                base.Tables.Add(new MemberHealthSuggestionDataTable(ds.Tables["MemberHealthSuggestion"]));
            }
            if ((ds.Tables["WarmHairRecord"] != null)) {
                base.Tables.Add(new WarmHairRecordDataTable(ds.Tables["WarmHairRecord"]));
            }
            if ((ds.Tables["DyeHairRecord"] != null)) {
                base.Tables.Add(new DyeHairRecordDataTable(ds.Tables["DyeHairRecord"]));
            }
            if ((ds.Tables["MemberCareInfor"] != null)) {
                base.Tables.Add(new MemberCareInforDataTable(ds.Tables["MemberCareInfor"]));
            }
            if ((ds.Tables["MemberCareSuggestion"] != null)) {
                base.Tables.Add(new MemberCareSuggestionDataTable(ds.Tables["MemberCareSuggestion"]));
            }
            if ((ds.Tables["ProductBill"] != null)) {
                base.Tables.Add(new ProductBillDataTable(ds.Tables["ProductBill"]));
            }
            if ((ds.Tables["ProductBillDetail"] != null)) {
                base.Tables.Add(new ProductBillDetailDataTable(ds.Tables["ProductBillDetail"]));
            }
            if ((ds.Tables["StockLeft"] != null)) {
                base.Tables.Add(new StockLeftDataTable(ds.Tables["StockLeft"]));
            }
            if ((ds.Tables["PaySupplierFare"] != null)) {
                base.Tables.Add(new PaySupplierFareDataTable(ds.Tables["PaySupplierFare"]));
            }
            if ((ds.Tables["EmployeeDeduct"] != null)) {
                base.Tables.Add(new EmployeeDeductDataTable(ds.Tables["EmployeeDeduct"]));
            }
            if ((ds.Tables["EmployeeLoan"] != null)) {
                base.Tables.Add(new EmployeeLoanDataTable(ds.Tables["EmployeeLoan"]));
            }
            if ((ds.Tables["EmployeeFine"] != null)) {
                base.Tables.Add(new EmployeeFineDataTable(ds.Tables["EmployeeFine"]));
            }
            if ((ds.Tables["EmployeeAbility"] != null)) {
                base.Tables.Add(new EmployeeAbilityDataTable(ds.Tables["EmployeeAbility"]));
            }
            if ((ds.Tables["CompanyFare"] != null)) {
                base.Tables.Add(new CompanyFareDataTable(ds.Tables["CompanyFare"]));
            }
            if ((ds.Tables["CompanyIncome"] != null)) {
                base.Tables.Add(new CompanyIncomeDataTable(ds.Tables["CompanyIncome"]));
            }
            if ((ds.Tables["InOutClass"] != null)) {
                base.Tables.Add(new InOutClassDataTable(ds.Tables["InOutClass"]));
            }
            if ((ds.Tables["Equipment"] != null)) {
                base.Tables.Add(new EquipmentDataTable(ds.Tables["Equipment"]));
            }
            if ((ds.Tables["WorkCheck"] != null)) {
                base.Tables.Add(new WorkCheckDataTable(ds.Tables["WorkCheck"]));
            }
            if ((ds.Tables["SalaryBill"] != null)) {
                base.Tables.Add(new SalaryBillDataTable(ds.Tables["SalaryBill"]));
            }
            if ((ds.Tables["DeductTable"] != null)) {
                base.Tables.Add(new DeductTableDataTable(ds.Tables["DeductTable"]));
            }
            if ((ds.Tables["AlarmRecord"] != null)) {
                base.Tables.Add(new AlarmRecordDataTable(ds.Tables["AlarmRecord"]));
            }
            if ((ds.Tables["CardDiscount1"] != null)) {
                base.Tables.Add(new CardDiscount1DataTable(ds.Tables["CardDiscount1"]));
            }
            if ((ds.Tables["CardTimes"] != null)) {
                base.Tables.Add(new CardTimesDataTable(ds.Tables["CardTimes"]));
            }
            if ((ds.Tables["SendSms"] != null)) {
                base.Tables.Add(new SendSmsDataTable(ds.Tables["SendSms"]));
            }
            this.DataSetName = ds.DataSetName;
            this.Prefix = ds.Prefix;
            this.Namespace = ds.Namespace;
            this.Locale = ds.Locale;
            this.CaseSensitive = ds.CaseSensitive;
            this.EnforceConstraints = ds.EnforceConstraints;
            this.Merge(ds, false, global::System.Data.MissingSchemaAction.Add);
            this.InitVars();
        }

        protected override global::System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            global::System.IO.MemoryStream stream = new global::System.IO.MemoryStream();
            this.WriteXmlSchema(new global::System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return global::System.Xml.Schema.XmlSchema.Read(new global::System.Xml.XmlTextReader(stream), null);
        }

        internal void InitVars() {
            this.tableEmployeeInfor = ((EmployeeInforDataTable)(base.Tables["EmployeeInfor"]));
            if ((this.tableEmployeeInfor != null)) { this.tableEmployeeInfor.InitVars(); }
            this.tableWorkType = ((WorkTypeDataTable)(base.Tables["WorkType"]));
            if ((this.tableWorkType != null)) { this.tableWorkType.InitVars(); }
            this.tableSubCompanyInfor = ((SubCompanyInforDataTable)(base.Tables["SubCompanyInfor"]));
            if ((this.tableSubCompanyInfor != null)) { this.tableSubCompanyInfor.InitVars(); }
            this.tableItemInfor = ((ItemInforDataTable)(base.Tables["ItemInfor"]));
            if ((this.tableItemInfor != null)) { this.tableItemInfor.InitVars(); }
            this.tableItemClass = ((ItemClassDataTable)(base.Tables["ItemClass"]));
            if ((this.tableItemClass != null)) { this.tableItemClass.InitVars(); }
            this.tableUserInfor = ((UserInforDataTable)(base.Tables["UserInfor"]));
            if ((this.tableUserInfor != null)) { this.tableUserInfor.InitVars(); }
            this.tableCardDiscount = ((CardDiscountDataTable)(base.Tables["CardDiscount"]));
            if ((this.tableCardDiscount != null)) { this.tableCardDiscount.InitVars(); }
            this.tableProductClass = ((ProductClassDataTable)(base.Tables["ProductClass"]));
            if ((this.tableProductClass != null)) { this.tableProductClass.InitVars(); }
            this.tableProductInfor = ((ProductInforDataTable)(base.Tables["ProductInfor"]));
            if ((this.tableProductInfor != null)) { this.tableProductInfor.InitVars(); }
            this.tableProductSeries = ((ProductSeriesDataTable)(base.Tables["ProductSeries"]));
            if ((this.tableProductSeries != null)) { this.tableProductSeries.InitVars(); }
            this.tableMemberInfor = ((MemberInforDataTable)(base.Tables["MemberInfor"]));
            if ((this.tableMemberInfor != null)) { this.tableMemberInfor.InitVars(); }
            this.tableMemberClass = ((MemberClassDataTable)(base.Tables["MemberClass"]));
            if ((this.tableMemberClass != null)) { this.tableMemberClass.InitVars(); }
            this.tableSupplierInfor = ((SupplierInforDataTable)(base.Tables["SupplierInfor"]));
            if ((this.tableSupplierInfor != null)) { this.tableSupplierInfor.InitVars(); }
            this.tableAreaInfor = ((AreaInforDataTable)(base.Tables["AreaInfor"]));
            if ((this.tableAreaInfor != null)) { this.tableAreaInfor.InitVars(); }
            this.tableLog = ((LogDataTable)(base.Tables["Log"]));
            if ((this.tableLog != null)) { this.tableLog.InitVars(); }
            this.tableWorkTime = ((WorkTimeDataTable)(base.Tables["WorkTime"]));
            if ((this.tableWorkTime != null)) { this.tableWorkTime.InitVars(); }
            this.tableRules = ((RulesDataTable)(base.Tables["Rules"]));
            if ((this.tableRules != null)) { this.tableRules.InitVars(); }
            this.tableStockInfor = ((StockInforDataTable)(base.Tables["StockInfor"]));
            if ((this.tableStockInfor != null)) { this.tableStockInfor.InitVars(); }
            this.tableProductReceiptDetail = ((ProductReceiptDetailDataTable)(base.Tables["ProductReceiptDetail"]));
            if ((this.tableProductReceiptDetail != null)) { this.tableProductReceiptDetail.InitVars(); }
            this.tableItemReceiptDetail = ((ItemReceiptDetailDataTable)(base.Tables["ItemReceiptDetail"]));
            if ((this.tableItemReceiptDetail != null)) { this.tableItemReceiptDetail.InitVars(); }
            this.tableReceiptBill = ((ReceiptBillDataTable)(base.Tables["ReceiptBill"]));
            if ((this.tableReceiptBill != null)) { this.tableReceiptBill.InitVars(); }
            this.tableShortMoneyTable = ((ShortMoneyTableDataTable)(base.Tables["ShortMoneyTable"]));
            if ((this.tableShortMoneyTable != null)) { this.tableShortMoneyTable.InitVars(); }
            this.tableConsumptionCardFill = ((ConsumptionCardFillDataTable)(base.Tables["ConsumptionCardFill"]));
            if ((this.tableConsumptionCardFill != null)) { this.tableConsumptionCardFill.InitVars(); }
            this.tableCardPointConsumption = ((CardPointConsumptionDataTable)(base.Tables["CardPointConsumption"]));
            if ((this.tableCardPointConsumption != null)) { this.tableCardPointConsumption.InitVars(); }
            this.tableConsumptionCardInfor = ((ConsumptionCardInforDataTable)(base.Tables["ConsumptionCardInfor"]));
            if ((this.tableConsumptionCardInfor != null)) { this.tableConsumptionCardInfor.InitVars(); }
            this.tableConsumptionCardClass = ((ConsumptionCardClassDataTable)(base.Tables["ConsumptionCardClass"]));
            if ((this.tableConsumptionCardClass != null)) { this.tableConsumptionCardClass.InitVars(); }
            this.tableMemberBooking = ((MemberBookingDataTable)(base.Tables["MemberBooking"]));
            if ((this.tableMemberBooking != null)) { this.tableMemberBooking.InitVars(); }
            this.tableMemberHealthSuggestion = ((MemberHealthSuggestionDataTable)(base.Tables["MemberHealthSuggestion"]));
            if ((this.tableMemberHealthSuggestion != null)) { this.tableMemberHealthSuggestion.InitVars(); }
            this.tableWarmHairRecord = ((WarmHairRecordDataTable)(base.Tables["WarmHairRecord"]));
            if ((this.tableWarmHairRecord != null)) { this.tableWarmHairRecord.InitVars(); }
            this.tableDyeHairRecord = ((DyeHairRecordDataTable)(base.Tables["DyeHairRecord"]));
            if ((this.tableDyeHairRecord != null)) { this.tableDyeHairRecord.InitVars(); }
            this.tableMemberCareInfor = ((MemberCareInforDataTable)(base.Tables["MemberCareInfor"]));
            if ((this.tableMemberCareInfor != null)) { this.tableMemberCareInfor.InitVars(); }
            this.tableMemberCareSuggestion = ((MemberCareSuggestionDataTable)(base.Tables["MemberCareSuggestion"]));
            if ((this.tableMemberCareSuggestion != null)) { this.tableMemberCareSuggestion.InitVars(); }
            this.tableProductBill = ((ProductBillDataTable)(base.Tables["ProductBill"]));
            if ((this.tableProductBill != null)) { this.tableProductBill.InitVars(); }
            this.tableProductBillDetail = ((ProductBillDetailDataTable)(base.Tables["ProductBillDetail"]));
            if ((this.tableProductBillDetail != null)) { this.tableProductBillDetail.InitVars(); }
            this.tableStockLeft = ((StockLeftDataTable)(base.Tables["StockLeft"]));
            if ((this.tableStockLeft != null)) { this.tableStockLeft.InitVars(); }
            this.tablePaySupplierFare = ((PaySupplierFareDataTable)(base.Tables["PaySupplierFare"]));
            if ((this.tablePaySupplierFare != null)) { this.tablePaySupplierFare.InitVars(); }
            this.tableEmployeeDeduct = ((EmployeeDeductDataTable)(base.Tables["EmployeeDeduct"]));
            if ((this.tableEmployeeDeduct != null)) { this.tableEmployeeDeduct.InitVars(); }
            this.tableEmployeeLoan = ((EmployeeLoanDataTable)(base.Tables["EmployeeLoan"]));
            if ((this.tableEmployeeLoan != null)) { this.tableEmployeeLoan.InitVars(); }
            this.tableEmployeeFine = ((EmployeeFineDataTable)(base.Tables["EmployeeFine"]));
            if ((this.tableEmployeeFine != null)) { this.tableEmployeeFine.InitVars(); }
            this.tableEmployeeAbility = ((EmployeeAbilityDataTable)(base.Tables["EmployeeAbility"]));
            if ((this.tableEmployeeAbility != null)) { this.tableEmployeeAbility.InitVars(); }
            this.tableCompanyFare = ((CompanyFareDataTable)(base.Tables["CompanyFare"]));
            if ((this.tableCompanyFare != null)) { this.tableCompanyFare.InitVars(); }
            this.tableCompanyIncome = ((CompanyIncomeDataTable)(base.Tables["CompanyIncome"]));
            if ((this.tableCompanyIncome != null)) { this.tableCompanyIncome.InitVars(); }
            this.tableInOutClass = ((InOutClassDataTable)(base.Tables["InOutClass"]));
            if ((this.tableInOutClass != null)) { this.tableInOutClass.InitVars(); }
            this.tableEquipment = ((EquipmentDataTable)(base.Tables["Equipment"]));
            if ((this.tableEquipment != null)) { this.tableEquipment.InitVars(); }
            this.tableWorkCheck = ((WorkCheckDataTable)(base.Tables["WorkCheck"]));
            if ((this.tableWorkCheck != null)) { this.tableWorkCheck.InitVars(); }
            this.tableSalaryBill = ((SalaryBillDataTable)(base.Tables["SalaryBill"]));
            if ((this.tableSalaryBill != null)) { this.tableSalaryBill.InitVars(); }
            this.tableDeductTable = ((DeductTableDataTable)(base.Tables["DeductTable"]));
            if ((this.tableDeductTable != null)) { this.tableDeductTable.InitVars(); }
            this.tableAlarmRecord = ((AlarmRecordDataTable)(base.Tables["AlarmRecord"]));
            if ((this.tableAlarmRecord != null)) { this.tableAlarmRecord.InitVars(); }
            this.tableCardDiscount1 = ((CardDiscount1DataTable)(base.Tables["CardDiscount1"]));
            if ((this.tableCardDiscount1 != null)) { this.tableCardDiscount1.InitVars(); }
            this.tableCardTimes = ((CardTimesDataTable)(base.Tables["CardTimes"]));
            if ((this.tableCardTimes != null)) { this.tableCardTimes.InitVars(); }
            this.tableSendSms = ((SendSmsDataTable)(base.Tables["SendSms"]));
            if ((this.tableSendSms != null)) { this.tableSendSms.InitVars(); }
            this.relationProductDetail = base.Relations["ProductDetail"];
            this.relationItemDetail = base.Relations["ItemDetail"];
            this.relationProductBillDetail = base.Relations["ProductBillDetail"];
            this.relationCardInforDetail = base.Relations["CardInforDetail"];
        }
    }
}
