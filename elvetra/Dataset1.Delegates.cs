/*
 * Declares, inside the partial Dataset1 data set, one public handler delegate type per table row
 * type. Each takes the sending object and that table's own row-change event argument, and returns
 * nothing. Code that subscribes to a table's row notifications names the matching Dataset1 handler
 * type. No state is held and no call order is required here.
 */
namespace elvetra {
    
    
    /// <summary>
    ///Represents a strongly typed in-memory cache of data.
    ///</summary>
    public partial class Dataset1 : global::System.Data.DataSet {
        /// <summary>
        /// Because it is nested in Dataset1, the full type name is
        /// elvetra.Dataset1.AlarmRecordRowChangeEventHandler. A handler must return void and accept
        /// (object, AlarmRecordRowChangeEvent). Like every delegate in this class it is multicast,
        /// so several handlers can be combined with += and run in the order they were added.
        /// </summary>
        public delegate void AlarmRecordRowChangeEventHandler(
            object sender, 
            AlarmRecordRowChangeEvent e);
        
        public delegate void AreaInforRowChangeEventHandler(
            object sender, 
            AreaInforRowChangeEvent e);
        
        /// <summary>
        /// CardDiscount1RowChangeEventHandler and the following CardDiscountRowChangeEventHandler
        /// are separate delegate types with separate argument types. A handler written for one
        /// cannot be attached where the other is expected unless its second parameter type is
        /// changed.
        /// </summary>
        public delegate void CardDiscount1RowChangeEventHandler(
            object sender, 
            CardDiscount1RowChangeEvent e);
        
        public delegate void CardDiscountRowChangeEventHandler(
            object sender, 
            CardDiscountRowChangeEvent e);
        
        public delegate void CardPointConsumptionRowChangeEventHandler(
            object sender, 
            CardPointConsumptionRowChangeEvent e);
        
        public delegate void CardTimesRowChangeEventHandler(
            object sender, 
            CardTimesRowChangeEvent e);
        
        public delegate void CompanyFareRowChangeEventHandler(
            object sender, 
            CompanyFareRowChangeEvent e);
        
        public delegate void CompanyIncomeRowChangeEventHandler(
            object sender, 
            CompanyIncomeRowChangeEvent e);
        
        public delegate void ConsumptionCardClassRowChangeEventHandler(
            object sender, 
            ConsumptionCardClassRowChangeEvent e);
        
        public delegate void ConsumptionCardFillRowChangeEventHandler(
            object sender, 
            ConsumptionCardFillRowChangeEvent e);
        
        public delegate void ConsumptionCardInforRowChangeEventHandler(
            object sender, 
            ConsumptionCardInforRowChangeEvent e);
        
        /// <summary>
        /// These delegates do not share a common generic handler type. An instance of one cannot be
        /// assigned to, or combined with, an instance of another, even when both wrap the same
        /// method. To reuse the method, create a new delegate from it, for example new
        /// DeductTableRowChangeEventHandler(existing.Invoke).
        /// </summary>
        public delegate void DeductTableRowChangeEventHandler(
            object sender, 
            DeductTableRowChangeEvent e);
        
        public delegate void DyeHairRecordRowChangeEventHandler(
            object sender, 
            DyeHairRecordRowChangeEvent e);
        
        public delegate void EmployeeAbilityRowChangeEventHandler(
            object sender, 
            EmployeeAbilityRowChangeEvent e);
        
        public delegate void EmployeeDeductRowChangeEventHandler(
            object sender, 
            EmployeeDeductRowChangeEvent e);
        
        public delegate void EmployeeFineRowChangeEventHandler(
            object sender, 
            EmployeeFineRowChangeEvent e);
        
        public delegate void EmployeeInforRowChangeEventHandler(
            object sender, 
            EmployeeInforRowChangeEvent e);
        
        public delegate void EmployeeLoanRowChangeEventHandler(
            object sender, 
            EmployeeLoanRowChangeEvent e);
        
        public delegate void EquipmentRowChangeEventHandler(
            object sender, 
            EquipmentRowChangeEvent e);
        
        public delegate void InOutClassRowChangeEventHandler(
            object sender, 
            InOutClassRowChangeEvent e);
        
        public delegate void ItemClassRowChangeEventHandler(
            object sender, 
            ItemClassRowChangeEvent e);
        
        public delegate void ItemInforRowChangeEventHandler(
            object sender, 
            ItemInforRowChangeEvent e);
        
        public delegate void ItemReceiptDetailRowChangeEventHandler(
            object sender, 
            ItemReceiptDetailRowChangeEvent e);
        
        /// <summary>
        /// A lambda such as (s, e) =&gt; ... takes object and LogRowChangeEvent as its parameter
        /// types from this delegate. As a result, e exposes the Log-specific members without a
        /// cast, while s still has to be cast before table-specific use.
        /// </summary>
        public delegate void LogRowChangeEventHandler(
            object sender, 
            LogRowChangeEvent e);
        
        public delegate void MemberBookingRowChangeEventHandler(
            object sender, 
            MemberBookingRowChangeEvent e);
        
        public delegate void MemberCareInforRowChangeEventHandler(
            object sender, 
            MemberCareInforRowChangeEvent e);
        
        public delegate void MemberCareSuggestionRowChangeEventHandler(
            object sender, 
            MemberCareSuggestionRowChangeEvent e);
        
        public delegate void MemberClassRowChangeEventHandler(
            object sender, 
            MemberClassRowChangeEvent e);
        
        public delegate void MemberHealthSuggestionRowChangeEventHandler(
            object sender, 
            MemberHealthSuggestionRowChangeEvent e);
        
        /// <summary>
        /// The sender parameter is typed object in every delegate here, so the signature does not
        /// say which object raised the change. A handler that needs the table or data set must cast
        /// sender itself and should be ready for a type it does not expect.
        /// </summary>
        public delegate void MemberInforRowChangeEventHandler(
            object sender, 
            MemberInforRowChangeEvent e);
        
        public delegate void PaySupplierFareRowChangeEventHandler(
            object sender, 
            PaySupplierFareRowChangeEvent e);
        
        public delegate void ProductBillDetailRowChangeEventHandler(
            object sender, 
            ProductBillDetailRowChangeEvent e);
        
        public delegate void ProductBillRowChangeEventHandler(
            object sender, 
            ProductBillRowChangeEvent e);
        
        public delegate void ProductClassRowChangeEventHandler(
            object sender, 
            ProductClassRowChangeEvent e);
        
        public delegate void ProductInforRowChangeEventHandler(
            object sender, 
            ProductInforRowChangeEvent e);
        
        public delegate void ProductReceiptDetailRowChangeEventHandler(
            object sender, 
            ProductReceiptDetailRowChangeEvent e);
        
        public delegate void ProductSeriesRowChangeEventHandler(
            object sender, 
            ProductSeriesRowChangeEvent e);
        
        public delegate void ReceiptBillRowChangeEventHandler(
            object sender, 
            ReceiptBillRowChangeEvent e);
        
        /// <summary>
        /// Invoking any of these delegates through a variable or field that holds no handlers
        /// throws NullReferenceException. Code that raises them directly should test for null first
        /// or use ?.Invoke(sender, e).
        /// </summary>
        public delegate void RulesRowChangeEventHandler(
            object sender, 
            RulesRowChangeEvent e);
        
        public delegate void SalaryBillRowChangeEventHandler(
            object sender, 
            SalaryBillRowChangeEvent e);
        
        public delegate void SendSmsRowChangeEventHandler(
            object sender, 
            SendSmsRowChangeEvent e);
        
        public delegate void ShortMoneyTableRowChangeEventHandler(
            object sender, 
            ShortMoneyTableRowChangeEvent e);
        
        public delegate void StockInforRowChangeEventHandler(
            object sender, 
            StockInforRowChangeEvent e);
        
        public delegate void StockLeftRowChangeEventHandler(
            object sender, 
            StockLeftRowChangeEvent e);
        
        public delegate void SubCompanyInforRowChangeEventHandler(
            object sender, 
            SubCompanyInforRowChangeEvent e);
        
        public delegate void SupplierInforRowChangeEventHandler(
            object sender, 
            SupplierInforRowChangeEvent e);
        
        public delegate void UserInforRowChangeEventHandler(
            object sender, 
            UserInforRowChangeEvent e);
        
        public delegate void WarmHairRecordRowChangeEventHandler(
            object sender, 
            WarmHairRecordRowChangeEvent e);
        
        public delegate void WorkCheckRowChangeEventHandler(
            object sender, 
            WorkCheckRowChangeEvent e);
        
        public delegate void WorkTimeRowChangeEventHandler(
            object sender, 
            WorkTimeRowChangeEvent e);
        
        /// <summary>
        /// Every declaration in this class has the same (object, XRowChangeEvent) shape; only the
        /// event argument type differs. A delegate for another table follows this pattern with that
        /// table's own RowChangeEvent type, and its name is what subscribers use to reach it.
        /// </summary>
        public delegate void WorkTypeRowChangeEventHandler(
            object sender, 
            WorkTypeRowChangeEvent e);
    }
}
