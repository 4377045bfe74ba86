using System;
using System.Collections;
using System.Data;

namespace elvetra
{
	/// <summary>
	/// Dataset1 其余部分：构造函数、InitClass（建表和表间关系），以及其他文件中没有的表类和行更改事件类。
	/// 只有界面或其他部分用到的表才给出列。
	/// </summary>
	public partial class Dataset1
	{
		public Dataset1()
		{
			this.InitClass();
		}

		private void InitClass()
		{
			this.DataSetName = "Dataset1";
			base.Tables.Add(new EmployeeInforDataTable());
			base.Tables.Add(new WorkTypeDataTable());
			base.Tables.Add(new SubCompanyInforDataTable());
			base.Tables.Add(new ItemInforDataTable());
			base.Tables.Add(new ItemClassDataTable());
			base.Tables.Add(new UserInforDataTable());
			base.Tables.Add(new CardDiscountDataTable());
			base.Tables.Add(new ProductClassDataTable());
			base.Tables.Add(new ProductInforDataTable());
			base.Tables.Add(new ProductSeriesDataTable());
			base.Tables.Add(new MemberInforDataTable());
			base.Tables.Add(new MemberClassDataTable());
			base.Tables.Add(new SupplierInforDataTable());
			base.Tables.Add(new AreaInforDataTable());
			base.Tables.Add(new LogDataTable());
			base.Tables.Add(new WorkTimeDataTable());
			base.Tables.Add(new RulesDataTable());
			base.Tables.Add(new StockInforDataTable());
			base.Tables.Add(new ProductReceiptDetailDataTable());
			base.Tables.Add(new ItemReceiptDetailDataTable());
			base.Tables.Add(new ReceiptBillDataTable());
			base.Tables.Add(new ShortMoneyTableDataTable());
			base.Tables.Add(new ConsumptionCardFillDataTable());
			base.Tables.Add(new CardPointConsumptionDataTable());
			base.Tables.Add(new ConsumptionCardInforDataTable());
			base.Tables.Add(new ConsumptionCardClassDataTable());
			base.Tables.Add(new MemberBookingDataTable());
			base.Tables.Add(new MemberHealthSuggestionDataTable());
			base.Tables.Add(new WarmHairRecordDataTable());
			base.Tables.Add(new DyeHairRecordDataTable());
			base.Tables.Add(new MemberCareInforDataTable());
			base.Tables.Add(new MemberCareSuggestionDataTable());
			base.Tables.Add(new ProductBillDataTable());
			base.Tables.Add(new ProductBillDetailDataTable());
			base.Tables.Add(new StockLeftDataTable());
			base.Tables.Add(new PaySupplierFareDataTable());
			base.Tables.Add(new EmployeeDeductDataTable());
			base.Tables.Add(new EmployeeLoanDataTable());
			base.Tables.Add(new EmployeeFineDataTable());
			base.Tables.Add(new EmployeeAbilityDataTable());
			base.Tables.Add(new CompanyFareDataTable());
			base.Tables.Add(new CompanyIncomeDataTable());
			base.Tables.Add(new InOutClassDataTable());
			base.Tables.Add(new EquipmentDataTable());
			base.Tables.Add(new WorkCheckDataTable());
			base.Tables.Add(new SalaryBillDataTable());
			base.Tables.Add(new DeductTableDataTable());
			base.Tables.Add(new AlarmRecordDataTable());
			base.Tables.Add(new CardDiscount1DataTable());
			base.Tables.Add(new CardTimesDataTable());
			base.Tables.Add(new SendSmsDataTable());
			base.Relations.Add(new DataRelation("ProductDetail", base.Tables["ReceiptBill"].Columns["编号"], base.Tables["ProductReceiptDetail"].Columns["单据号"], false));
			base.Relations.Add(new DataRelation("ItemDetail", base.Tables["ReceiptBill"].Columns["编号"], base.Tables["ItemReceiptDetail"].Columns["单据号"], false));
			base.Relations.Add(new DataRelation("ProductBillDetail", base.Tables["ProductBill"].Columns["单据号"], base.Tables["ProductBillDetail"].Columns["单据号"], false));
			base.Relations.Add(new DataRelation("CardInforDetail", base.Tables["ConsumptionCardInfor"].Columns["卡号"], base.Tables["CardTimes"].Columns["卡号"], false));
			this.InitVars();
		}

		/// <summary>表示类型化 DataTable 的类。</summary>
		public class EmployeeInforDataTable : DataTable
		{
			internal EmployeeInforDataTable() : base("EmployeeInfor") { }
			internal EmployeeInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class WorkTypeDataTable : DataTable
		{
			internal WorkTypeDataTable() : base("WorkType") { }
			internal WorkTypeDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class SubCompanyInforDataTable : DataTable
		{
			internal SubCompanyInforDataTable() : base("SubCompanyInfor") { }
			internal SubCompanyInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ItemInforDataTable : DataTable
		{
			internal ItemInforDataTable() : base("ItemInfor") { }
			internal ItemInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ItemClassDataTable : DataTable
		{
			internal ItemClassDataTable() : base("ItemClass") { }
			internal ItemClassDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class UserInforDataTable : DataTable
		{
			internal UserInforDataTable() : base("UserInfor") { }
			internal UserInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class CardDiscountDataTable : DataTable
		{
			internal CardDiscountDataTable() : base("CardDiscount") { }
			internal CardDiscountDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ProductClassDataTable : DataTable
		{
			internal ProductClassDataTable() : base("ProductClass") { }
			internal ProductClassDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ProductInforDataTable : DataTable
		{
			internal ProductInforDataTable() : base("ProductInfor") { }
			internal ProductInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ProductSeriesDataTable : DataTable
		{
			internal ProductSeriesDataTable() : base("ProductSeries") { }
			internal ProductSeriesDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class MemberInforDataTable : DataTable
		{
			internal MemberInforDataTable() : base("MemberInfor") { }
			internal MemberInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class MemberClassDataTable : DataTable
		{
			internal MemberClassDataTable() : base("MemberClass") { }
			internal MemberClassDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class SupplierInforDataTable : DataTable
		{
			internal SupplierInforDataTable() : base("SupplierInfor") { }
			internal SupplierInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class AreaInforDataTable : DataTable
		{
			internal AreaInforDataTable() : base("AreaInfor") { }
			internal AreaInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class LogDataTable : DataTable
		{
			internal LogDataTable() : base("Log") { }
			internal LogDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class WorkTimeDataTable : DataTable
		{
			internal WorkTimeDataTable() : base("WorkTime") { }
			internal WorkTimeDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class RulesDataTable : DataTable
		{
			internal RulesDataTable() : base("Rules") { }
			internal RulesDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class StockInforDataTable : DataTable
		{
			internal StockInforDataTable() : base("StockInfor") { }
			internal StockInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ProductReceiptDetailDataTable : DataTable
		{
			internal ProductReceiptDetailDataTable() : base("ProductReceiptDetail")
			{
				this.Columns.Add("单据号", typeof(string));
			}
			internal ProductReceiptDetailDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ShortMoneyTableDataTable : DataTable
		{
			internal ShortMoneyTableDataTable() : base("ShortMoneyTable") { }
			internal ShortMoneyTableDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ConsumptionCardFillDataTable : DataTable
		{
			internal ConsumptionCardFillDataTable() : base("ConsumptionCardFill") { }
			internal ConsumptionCardFillDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class CardPointConsumptionDataTable : DataTable
		{
			internal CardPointConsumptionDataTable() : base("CardPointConsumption") { }
			internal CardPointConsumptionDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ConsumptionCardInforDataTable : DataTable
		{
			internal ConsumptionCardInforDataTable() : base("ConsumptionCardInfor")
			{
				this.Columns.Add("卡号", typeof(string));
			}
			internal ConsumptionCardInforDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ConsumptionCardClassDataTable : DataTable
		{
			internal ConsumptionCardClassDataTable() : base("ConsumptionCardClass") { }
			internal ConsumptionCardClassDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class MemberBookingDataTable : DataTable
		{
			internal MemberBookingDataTable() : base("MemberBooking") { }
			internal MemberBookingDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class MemberHealthSuggestionDataTable : DataTable
		{
			internal MemberHealthSuggestionDataTable() : base("MemberHealthSuggestion") { }
			internal MemberHealthSuggestionDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class WarmHairRecordDataTable : DataTable
		{
			internal WarmHairRecordDataTable() : base("WarmHairRecord") { }
			internal WarmHairRecordDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ProductBillDataTable : DataTable
		{
			internal ProductBillDataTable() : base("ProductBill")
			{
				this.Columns.Add("单据号", typeof(string));
			}
			internal ProductBillDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class ProductBillDetailDataTable : DataTable
		{
			internal ProductBillDetailDataTable() : base("ProductBillDetail")
			{
				this.Columns.Add("单据号", typeof(string));
			}
			internal ProductBillDetailDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class StockLeftDataTable : DataTable
		{
			internal StockLeftDataTable() : base("StockLeft") { }
			internal StockLeftDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class PaySupplierFareDataTable : DataTable
		{
			internal PaySupplierFareDataTable() : base("PaySupplierFare") { }
			internal PaySupplierFareDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class EmployeeDeductDataTable : DataTable
		{
			internal EmployeeDeductDataTable() : base("EmployeeDeduct") { }
			internal EmployeeDeductDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class EmployeeLoanDataTable : DataTable
		{
			internal EmployeeLoanDataTable() : base("EmployeeLoan") { }
			internal EmployeeLoanDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class EmployeeFineDataTable : DataTable
		{
			internal EmployeeFineDataTable() : base("EmployeeFine") { }
			internal EmployeeFineDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class EmployeeAbilityDataTable : DataTable
		{
			internal EmployeeAbilityDataTable() : base("EmployeeAbility") { }
			internal EmployeeAbilityDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class CompanyFareDataTable : DataTable
		{
			internal CompanyFareDataTable() : base("CompanyFare") { }
			internal CompanyFareDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class CompanyIncomeDataTable : DataTable
		{
			internal CompanyIncomeDataTable() : base("CompanyIncome") { }
			internal CompanyIncomeDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class InOutClassDataTable : DataTable
		{
			internal InOutClassDataTable() : base("InOutClass") { }
			internal InOutClassDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class EquipmentDataTable : DataTable
		{
			internal EquipmentDataTable() : base("Equipment") { }
			internal EquipmentDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class WorkCheckDataTable : DataTable
		{
			internal WorkCheckDataTable() : base("WorkCheck") { }
			internal WorkCheckDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class SalaryBillDataTable : DataTable
		{
			internal SalaryBillDataTable() : base("SalaryBill") { }
			internal SalaryBillDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class DeductTableDataTable : DataTable
		{
			internal DeductTableDataTable() : base("DeductTable") { }
			internal DeductTableDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class AlarmRecordDataTable : DataTable
		{
			internal AlarmRecordDataTable() : base("AlarmRecord")
			{
				this.Columns.Add("姓名", typeof(string));
				this.Columns.Add("内容", typeof(string));
				this.Columns.Add("号码", typeof(string));
				this.Columns.Add("类别", typeof(string));
			}
			internal AlarmRecordDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class CardDiscount1DataTable : DataTable
		{
			internal CardDiscount1DataTable() : base("CardDiscount1") { }
			internal CardDiscount1DataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class CardTimesDataTable : DataTable
		{
			internal CardTimesDataTable() : base("CardTimes")
			{
				this.Columns.Add("卡号", typeof(string));
			}
			internal CardTimesDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public class SendSmsDataTable : DataTable
		{
			internal SendSmsDataTable() : base("SendSms") { }
			internal SendSmsDataTable(DataTable table) : base(table.TableName) { }
			internal void InitVars() { }
		}

		public partial class ItemReceiptDetailDataTable
		{
			private DataColumn column单据号;
			private DataColumn column项目名称;
			private DataColumn column项目次数;
			private DataColumn column项目单价;
			private DataColumn column项目金额;
			private DataColumn column项目折扣;
			private DataColumn column服务师;
			private DataColumn column服务师点客;
			private DataColumn column助理;
			private DataColumn column助理点客;
			private DataColumn column第二助理点客;
			private DataColumn column第二助理;
			private ItemReceiptDetailRowChangeEventHandler di;
			private ItemReceiptDetailRowChangeEventHandler dj;
			private ItemReceiptDetailRowChangeEventHandler dk;
			private ItemReceiptDetailRowChangeEventHandler dl;

			internal ItemReceiptDetailDataTable() : base("ItemReceiptDetail")
			{
				this.InitClass();
			}

			internal ItemReceiptDetailDataTable(DataTable table) : base(table.TableName) { }

			internal DataColumn 单据号Column { get { return this.column单据号; } }
			internal DataColumn 项目名称Column { get { return this.column项目名称; } }
			internal DataColumn 项目次数Column { get { return this.column项目次数; } }
			internal DataColumn 项目单价Column { get { return this.column项目单价; } }
			internal DataColumn 项目金额Column { get { return this.column项目金额; } }
			internal DataColumn 项目折扣Column { get { return this.column项目折扣; } }
			internal DataColumn 服务师Column { get { return this.column服务师; } }
			internal DataColumn 服务师点客Column { get { return this.column服务师点客; } }
			internal DataColumn 助理Column { get { return this.column助理; } }
			internal DataColumn 助理点客Column { get { return this.column助理点客; } }
			internal DataColumn 第二助理点客Column { get { return this.column第二助理点客; } }
			internal DataColumn 第二助理Column { get { return this.column第二助理; } }

			public IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			internal void InitVars()
			{
				this.column单据号 = base.Columns["单据号"];
				this.column项目名称 = base.Columns["项目名称"];
				this.column项目次数 = base.Columns["项目次数"];
				this.column项目单价 = base.Columns["项目单价"];
				this.column项目金额 = base.Columns["项目金额"];
				this.column项目折扣 = base.Columns["项目折扣"];
				this.column服务师 = base.Columns["服务师"];
				this.column服务师点客 = base.Columns["服务师点客"];
				this.column助理 = base.Columns["助理"];
				this.column助理点客 = base.Columns["助理点客"];
				this.column第二助理点客 = base.Columns["第二助理点客"];
				this.column第二助理 = base.Columns["第二助理"];
			}
		}

		public partial class DyeHairRecordDataTable
		{
			private DataColumn column编号;
			private DataColumn column顾客编号;
			private DataColumn column顾客姓名;
			private DataColumn column涂放员;
			private DataColumn column接待员;
			private DataColumn column日期;
			private DataColumn column头发色度;
			private DataColumn column头发色调;
			private DataColumn column自然发色;
			private DataColumn column白发成份;
			private DataColumn column发茎及发梢颜色;
			private DataColumn column颜色分析其他;
			private DataColumn column半永久;
			private DataColumn column氧化性半永久;
			private DataColumn column普通;
			private DataColumn column染浅;
			private DataColumn column条染;
			private DataColumn column去色;
			private DataColumn column产品种类其他;
			private DataColumn column发根补染;
			private DataColumn column一次涂放;
			private DataColumn column分段涂放;
			private DataColumn column染发技巧其他;
			private DataColumn column家用产品建议;
			private DataColumn columnClimazon;
			private DataColumn column不加热;
			private DataColumn column颜色一;
			private DataColumn column颜色二;
			private DataColumn column颜色三;
			private DataColumn column份量一;
			private DataColumn column份量二;
			private DataColumn column份量三;
			private DataColumn column双氧油百分比;
			private DataColumn column双氧油份量;
			private DataColumn column双氧水百分比;
			private DataColumn column双氧水份量;
			private DataColumn column丝采乳剂百分比;
			private DataColumn column丝采乳剂份量;
			private DataColumn column颜色均衡;
			private DataColumn column染后护理;
			private DataColumn column备注;
			public event DyeHairRecordRowChangeEventHandler DyeHairRecordRowChanging;
			public event DyeHairRecordRowChangeEventHandler DyeHairRecordRowChanged;
			public event DyeHairRecordRowChangeEventHandler DyeHairRecordRowDeleting;
			public event DyeHairRecordRowChangeEventHandler DyeHairRecordRowDeleted;

			internal DyeHairRecordDataTable() : base("DyeHairRecord")
			{
				this.InitClass();
			}

			internal DyeHairRecordDataTable(DataTable table) : base(table.TableName) { }

			internal DataColumn 编号Column { get { return this.column编号; } }
			internal DataColumn 顾客编号Column { get { return this.column顾客编号; } }
			internal DataColumn 顾客姓名Column { get { return this.column顾客姓名; } }
			internal DataColumn 涂放员Column { get { return this.column涂放员; } }
			internal DataColumn 接待员Column { get { return this.column接待员; } }
			internal DataColumn 日期Column { get { return this.column日期; } }
			internal DataColumn 头发色度Column { get { return this.column头发色度; } }
			internal DataColumn 头发色调Column { get { return this.column头发色调; } }
			internal DataColumn 自然发色Column { get { return this.column自然发色; } }
			internal DataColumn 白发成份Column { get { return this.column白发成份; } }
			internal DataColumn 发茎及发梢颜色Column { get { return this.column发茎及发梢颜色; } }
			internal DataColumn 颜色分析其他Column { get { return this.column颜色分析其他; } }
			internal DataColumn 半永久Column { get { return this.column半永久; } }
			internal DataColumn 氧化性半永久Column { get { return this.column氧化性半永久; } }
			internal DataColumn 普通Column { get { return this.column普通; } }
			internal DataColumn 染浅Column { get { return this.column染浅; } }
			internal DataColumn 条染Column { get { return this.column条染; } }
			internal DataColumn 去色Column { get { return this.column去色; } }
			internal DataColumn 产品种类其他Column { get { return this.column产品种类其他; } }
			internal DataColumn 发根补染Column { get { return this.column发根补染; } }
			internal DataColumn 一次涂放Column { get { return this.column一次涂放; } }
			internal DataColumn 分段涂放Column { get { return this.column分段涂放; } }
			internal DataColumn 染发技巧其他Column { get { return this.column染发技巧其他; } }
			internal DataColumn 家用产品建议Column { get { return this.column家用产品建议; } }
			internal DataColumn ClimazonColumn { get { return this.columnClimazon; } }
			internal DataColumn 不加热Column { get { return this.column不加热; } }
			internal DataColumn 颜色一Column { get { return this.column颜色一; } }
			internal DataColumn 颜色二Column { get { return this.column颜色二; } }
			internal DataColumn 颜色三Column { get { return this.column颜色三; } }
			internal DataColumn 份量一Column { get { return this.column份量一; } }
			internal DataColumn 份量二Column { get { return this.column份量二; } }
			internal DataColumn 份量三Column { get { return this.column份量三; } }
			internal DataColumn 双氧油百分比Column { get { return this.column双氧油百分比; } }
			internal DataColumn 双氧油份量Column { get { return this.column双氧油份量; } }
			internal DataColumn 双氧水百分比Column { get { return this.column双氧水百分比; } }
			internal DataColumn 双氧水份量Column { get { return this.column双氧水份量; } }
			internal DataColumn 丝采乳剂百分比Column { get { return this.column丝采乳剂百分比; } }
			internal DataColumn 丝采乳剂份量Column { get { return this.column丝采乳剂份量; } }
			internal DataColumn 颜色均衡Column { get { return this.column颜色均衡; } }
			internal DataColumn 染后护理Column { get { return this.column染后护理; } }
			internal DataColumn 备注Column { get { return this.column备注; } }

			public IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}
		}

		public partial class MemberCareSuggestionDataTable
		{

			internal MemberCareSuggestionDataTable(DataTable table) : base(table.TableName) { }

			public IEnumerator GetEnumerator()
			{
				return this.Rows.GetEnumerator();
			}

			internal void InitVars()
			{
				this.column编号 = base.Columns["编号"];
				this.column顾客编号 = base.Columns["顾客编号"];
				this.column顾客姓名 = base.Columns["顾客姓名"];
				this.column项目名称 = base.Columns["项目名称"];
				this.column美容师 = base.Columns["美容师"];
				this.column美容院护理程序 = base.Columns["美容院护理程序"];
				this.column家居护理程序 = base.Columns["家居护理程序"];
				this.column内调食品建议 = base.Columns["内调食品建议"];
				this.column美容前状态 = base.Columns["美容前状态"];
				this.column美容后状态 = base.Columns["美容后状态"];
				this.column美容前照片 = base.Columns["美容前照片"];
				this.column美容后照片 = base.Columns["美容后照片"];
				this.column日期 = base.Columns["日期"];
				this.column下次日期 = base.Columns["下次日期"];
			}

			private void InitClass()
			{
				this.column编号 = new DataColumn("编号", typeof(int));
				base.Columns.Add(this.column编号);
				this.column顾客编号 = new DataColumn("顾客编号", typeof(string));
				base.Columns.Add(this.column顾客编号);
				this.column顾客姓名 = new DataColumn("顾客姓名", typeof(string));
				base.Columns.Add(this.column顾客姓名);
				this.column项目名称 = new DataColumn("项目名称", typeof(string));
				base.Columns.Add(this.column项目名称);
				this.column美容师 = new DataColumn("美容师", typeof(string));
				base.Columns.Add(this.column美容师);
				this.column美容院护理程序 = new DataColumn("美容院护理程序", typeof(string));
				base.Columns.Add(this.column美容院护理程序);
				this.column家居护理程序 = new DataColumn("家居护理程序", typeof(string));
				base.Columns.Add(this.column家居护理程序);
				this.column内调食品建议 = new DataColumn("内调食品建议", typeof(string));
				base.Columns.Add(this.column内调食品建议);
				this.column美容前状态 = new DataColumn("美容前状态", typeof(string));
				base.Columns.Add(this.column美容前状态);
				this.column美容后状态 = new DataColumn("美容后状态", typeof(string));
				base.Columns.Add(this.column美容后状态);
				this.column美容前照片 = new DataColumn("美容前照片", typeof(byte[]));
				base.Columns.Add(this.column美容前照片);
				this.column美容后照片 = new DataColumn("美容后照片", typeof(byte[]));
				base.Columns.Add(this.column美容后照片);
				this.column日期 = new DataColumn("日期", typeof(DateTime));
				base.Columns.Add(this.column日期);
				this.column下次日期 = new DataColumn("下次日期", typeof(DateTime));
				base.Columns.Add(this.column下次日期);
			}
		}

		public class MemberCareInforDataTable : DataTable
		{
			internal MemberCareInforDataTable() : base("MemberCareInfor")
			{
				this.Columns.Add("编号", typeof(int));
				this.Columns.Add("顾客编号", typeof(string));
				this.Columns.Add("顾客姓名", typeof(string));
				foreach (string name in new string[] {
					"有祛斑史", "皮肤松弛", "有无暗疮", "毛孔粗大", "眼角有皱纹", "无规律", "睡眠状况不佳", "花粉过敏", "化妆品过敏", "食物过敏", "便秘",
					"例假不规则", "服用避孕药", "刺激食物", "素食", "甜食类", "咸食类", "雀斑", "遗传性雀斑", "黄褐斑", "妊娠斑", "汗管瘤", "老年斑",
					"色素斑", "暗疮印", "扁平疣", "脂肪粒", "其它", "剥脱", "药物", "高频", "漂白", "冷冻", "激光", "额头", "下额", "上额",
					"发际", "眼皮上", "眼下", "眼角", "鼻子", "右面狭", "左面狭", "口角处", "口周围", "皮肤薄", "有红血丝"
				})
				{
					this.Columns.Add(name, typeof(bool));
				}
			}

			internal MemberCareInforDataTable(DataTable table) : base(table.TableName) { }

			internal DataColumn 编号Column { get { return base.Columns["编号"]; } }
			internal DataColumn 顾客编号Column { get { return base.Columns["顾客编号"]; } }
			internal DataColumn 顾客姓名Column { get { return base.Columns["顾客姓名"]; } }
			internal DataColumn 有祛斑史Column { get { return base.Columns["有祛斑史"]; } }
			internal DataColumn 皮肤松弛Column { get { return base.Columns["皮肤松弛"]; } }
			internal DataColumn 有无暗疮Column { get { return base.Columns["有无暗疮"]; } }
			internal DataColumn 毛孔粗大Column { get { return base.Columns["毛孔粗大"]; } }
			internal DataColumn 眼角有皱纹Column { get { return base.Columns["眼角有皱纹"]; } }
			internal DataColumn 无规律Column { get { return base.Columns["无规律"]; } }
			internal DataColumn 睡眠状况不佳Column { get { return base.Columns["睡眠状况不佳"]; } }
			internal DataColumn 花粉过敏Column { get { return base.Columns["花粉过敏"]; } }
			internal DataColumn 化妆品过敏Column { get { return base.Columns["化妆品过敏"]; } }
			internal DataColumn 食物过敏Column { get { return base.Columns["食物过敏"]; } }
			internal DataColumn 便秘Column { get { return base.Columns["便秘"]; } }
			internal DataColumn 例假不规则Column { get { return base.Columns["例假不规则"]; } }
			internal DataColumn 服用避孕药Column { get { return base.Columns["服用避孕药"]; } }
			internal DataColumn 刺激食物Column { get { return base.Columns["刺激食物"]; } }
			internal DataColumn 素食Column { get { return base.Columns["素食"]; } }
			internal DataColumn 甜食类Column { get { return base.Columns["甜食类"]; } }
			internal DataColumn 咸食类Column { get { return base.Columns["咸食类"]; } }
			internal DataColumn 雀斑Column { get { return base.Columns["雀斑"]; } }
			internal DataColumn 遗传性雀斑Column { get { return base.Columns["遗传性雀斑"]; } }
			internal DataColumn 黄褐斑Column { get { return base.Columns["黄褐斑"]; } }
			internal DataColumn 妊娠斑Column { get { return base.Columns["妊娠斑"]; } }
			internal DataColumn 汗管瘤Column { get { return base.Columns["汗管瘤"]; } }
			internal DataColumn 老年斑Column { get { return base.Columns["老年斑"]; } }
			internal DataColumn 色素斑Column { get { return base.Columns["色素斑"]; } }
			internal DataColumn 暗疮印Column { get { return base.Columns["暗疮印"]; } }
			internal DataColumn 扁平疣Column { get { return base.Columns["扁平疣"]; } }
			internal DataColumn 脂肪粒Column { get { return base.Columns["脂肪粒"]; } }
			internal DataColumn 其它Column { get { return base.Columns["其它"]; } }
			internal DataColumn 剥脱Column { get { return base.Columns["剥脱"]; } }
			internal DataColumn 药物Column { get { return base.Columns["药物"]; } }
			internal DataColumn 高频Column { get { return base.Columns["高频"]; } }
			internal DataColumn 漂白Column { get { return base.Columns["漂白"]; } }
			internal DataColumn 冷冻Column { get { return base.Columns["冷冻"]; } }
			internal DataColumn 激光Column { get { return base.Columns["激光"]; } }
			internal DataColumn 额头Column { get { return base.Columns["额头"]; } }
			internal DataColumn 下额Column { get { return base.Columns["下额"]; } }
			internal DataColumn 上额Column { get { return base.Columns["上额"]; } }
			internal DataColumn 发际Column { get { return base.Columns["发际"]; } }
			internal DataColumn 眼皮上Column { get { return base.Columns["眼皮上"]; } }
			internal DataColumn 眼下Column { get { return base.Columns["眼下"]; } }
			internal DataColumn 眼角Column { get { return base.Columns["眼角"]; } }
			internal DataColumn 鼻子Column { get { return base.Columns["鼻子"]; } }
			internal DataColumn 右面狭Column { get { return base.Columns["右面狭"]; } }
			internal DataColumn 左面狭Column { get { return base.Columns["左面狭"]; } }
			internal DataColumn 口角处Column { get { return base.Columns["口角处"]; } }
			internal DataColumn 口周围Column { get { return base.Columns["口周围"]; } }
			internal DataColumn 皮肤薄Column { get { return base.Columns["皮肤薄"]; } }
			internal DataColumn 有红血丝Column { get { return base.Columns["有红血丝"]; } }

			internal void InitVars() { }

			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new MemberCareInforRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(MemberCareInforRow);
			}
		}

		/// <summary>表示强类型的行更改事件的类。</summary>
		public class AlarmRecordRowChangeEvent : DataRowChangeEventArgs
		{
			public AlarmRecordRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class AreaInforRowChangeEvent : DataRowChangeEventArgs
		{
			public AreaInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class CardDiscountRowChangeEvent : DataRowChangeEventArgs
		{
			public CardDiscountRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class CardDiscount1RowChangeEvent : DataRowChangeEventArgs
		{
			public CardDiscount1RowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class CardPointConsumptionRowChangeEvent : DataRowChangeEventArgs
		{
			public CardPointConsumptionRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class CardTimesRowChangeEvent : DataRowChangeEventArgs
		{
			public CardTimesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class CompanyFareRowChangeEvent : DataRowChangeEventArgs
		{
			public CompanyFareRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class CompanyIncomeRowChangeEvent : DataRowChangeEventArgs
		{
			public CompanyIncomeRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ConsumptionCardClassRowChangeEvent : DataRowChangeEventArgs
		{
			public ConsumptionCardClassRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ConsumptionCardFillRowChangeEvent : DataRowChangeEventArgs
		{
			public ConsumptionCardFillRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ConsumptionCardInforRowChangeEvent : DataRowChangeEventArgs
		{
			public ConsumptionCardInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class DeductTableRowChangeEvent : DataRowChangeEventArgs
		{
			public DeductTableRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class DyeHairRecordRowChangeEvent : DataRowChangeEventArgs
		{
			public DyeHairRecordRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class EmployeeAbilityRowChangeEvent : DataRowChangeEventArgs
		{
			public EmployeeAbilityRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class EmployeeDeductRowChangeEvent : DataRowChangeEventArgs
		{
			public EmployeeDeductRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class EmployeeFineRowChangeEvent : DataRowChangeEventArgs
		{
			public EmployeeFineRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class EmployeeInforRowChangeEvent : DataRowChangeEventArgs
		{
			public EmployeeInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class EmployeeLoanRowChangeEvent : DataRowChangeEventArgs
		{
			public EmployeeLoanRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class EquipmentRowChangeEvent : DataRowChangeEventArgs
		{
			public EquipmentRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class InOutClassRowChangeEvent : DataRowChangeEventArgs
		{
			public InOutClassRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ItemClassRowChangeEvent : DataRowChangeEventArgs
		{
			public ItemClassRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ItemInforRowChangeEvent : DataRowChangeEventArgs
		{
			public ItemInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class LogRowChangeEvent : DataRowChangeEventArgs
		{
			public LogRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class MemberBookingRowChangeEvent : DataRowChangeEventArgs
		{
			public MemberBookingRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class MemberCareSuggestionRowChangeEvent : DataRowChangeEventArgs
		{
			public MemberCareSuggestionRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class MemberClassRowChangeEvent : DataRowChangeEventArgs
		{
			public MemberClassRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class MemberHealthSuggestionRowChangeEvent : DataRowChangeEventArgs
		{
			public MemberHealthSuggestionRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class MemberInforRowChangeEvent : DataRowChangeEventArgs
		{
			public MemberInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class PaySupplierFareRowChangeEvent : DataRowChangeEventArgs
		{
			public PaySupplierFareRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ProductBillRowChangeEvent : DataRowChangeEventArgs
		{
			public ProductBillRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ProductBillDetailRowChangeEvent : DataRowChangeEventArgs
		{
			public ProductBillDetailRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ProductClassRowChangeEvent : DataRowChangeEventArgs
		{
			public ProductClassRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ProductInforRowChangeEvent : DataRowChangeEventArgs
		{
			public ProductInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ProductReceiptDetailRowChangeEvent : DataRowChangeEventArgs
		{
			public ProductReceiptDetailRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ProductSeriesRowChangeEvent : DataRowChangeEventArgs
		{
			public ProductSeriesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ReceiptBillRowChangeEvent : DataRowChangeEventArgs
		{
			public ReceiptBillRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class RulesRowChangeEvent : DataRowChangeEventArgs
		{
			public RulesRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class SalaryBillRowChangeEvent : DataRowChangeEventArgs
		{
			public SalaryBillRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class SendSmsRowChangeEvent : DataRowChangeEventArgs
		{
			public SendSmsRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class ShortMoneyTableRowChangeEvent : DataRowChangeEventArgs
		{
			public ShortMoneyTableRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class StockInforRowChangeEvent : DataRowChangeEventArgs
		{
			public StockInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class StockLeftRowChangeEvent : DataRowChangeEventArgs
		{
			public StockLeftRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class SubCompanyInforRowChangeEvent : DataRowChangeEventArgs
		{
			public SubCompanyInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class SupplierInforRowChangeEvent : DataRowChangeEventArgs
		{
			public SupplierInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class UserInforRowChangeEvent : DataRowChangeEventArgs
		{
			public UserInforRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class WarmHairRecordRowChangeEvent : DataRowChangeEventArgs
		{
			public WarmHairRecordRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class WorkCheckRowChangeEvent : DataRowChangeEventArgs
		{
			public WorkCheckRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class WorkTimeRowChangeEvent : DataRowChangeEventArgs
		{
			public WorkTimeRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}

		public class WorkTypeRowChangeEvent : DataRowChangeEventArgs
		{
			public WorkTypeRowChangeEvent(DataRow row, DataRowAction action) : base(row, action) { }
		}
	}
}
