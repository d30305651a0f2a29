/*
 * Declares public events on the WebServiceReport SOAP HTTP client proxy for its sale, POS sale,
 * customer, goods, storage and profit report calls. Each event has its own CompletedEventHandler
 * delegate type, so callers subscribe per operation and a handler receives only the notifications
 * of the event it was added to.
 */
namespace ClassLibraryOperation.ReportService {
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Like every event here, this is field-like: it stays null until a handler is added with
        /// +=, so code that raises it must check for null first. Handlers are multicast and run in
        /// the order they were added.
        /// </summary>
        public event GetSaleList_WarehouseCompletedEventHandler GetSaleList_WarehouseCompleted;
        
        /// <summary>
        /// Most sale reports come in pairs, a plain event and a POS counterpart such as this one.
        /// The two have separate delegate types, so a handler on GetSaleListCompleted's sibling is
        /// not called for this one.
        /// </summary>
        public event GetPOSSaleListCompletedEventHandler GetPOSSaleListCompleted;
        
        public event GetPOSSaleList_WarehouseCompletedEventHandler GetPOSSaleList_WarehouseCompleted;
        
        public event GetSaleYearReportCompletedEventHandler GetSaleYearReportCompleted;
        
        public event GetPOSSaleYearReportCompletedEventHandler GetPOSSaleYearReportCompleted;
        
        public event GetSalePOSOrderCompletedEventHandler GetSalePOSOrderCompleted;
        
        public event GetSaleProfitCompletedEventHandler GetSaleProfitCompleted;
        
        public event GetPOSSaleProfitCompletedEventHandler GetPOSSaleProfitCompleted;
        
        public event GetSaleTopPriceCompletedEventHandler GetSaleTopPriceCompleted;
        
        public event GetPOSSaleTopPriceCompletedEventHandler GetPOSSaleTopPriceCompleted;
        
        public event GetSaleSumPriceCompletedEventHandler GetSaleSumPriceCompleted;
        
        public event GetPOSSaleSumPriceCompletedEventHandler GetPOSSaleSumPriceCompleted;
        
        public event GetSaleLowPriceCompletedEventHandler GetSaleLowPriceCompleted;
        
        public event GetPOSSaleLowPriceCompletedEventHandler GetPOSSaleLowPriceCompleted;
        
        public event GetCustomerListCompletedEventHandler GetCustomerListCompleted;
        
        public event GetPOSCustomerListCompletedEventHandler GetPOSCustomerListCompleted;
        
        public event GetGoodsListCompletedEventHandler GetGoodsListCompleted;
        
        public event GetPOSGoodsListCompletedEventHandler GetPOSGoodsListCompleted;
        
        public event GetStorageBalanceCompletedEventHandler GetStorageBalanceCompleted;
        
        public event GetStorageBalanceByWareHouseCompletedEventHandler GetStorageBalanceByWareHouseCompleted;

        /// <summary>
        /// The _New variant is a distinct event from GetStorageBalanceByWareHouseCompleted, so a
        /// handler on one is not called for the other.
        /// </summary>
        public event GetStorageBalanceByWareHouse_NewCompletedEventHandler GetStorageBalanceByWareHouse_NewCompleted;

        public event GetOtherStorageListCompletedEventHandler GetOtherStorageListCompleted;
        
        public event GetStorageChangeWithNameListCompletedEventHandler GetStorageChangeWithNameListCompleted;
        
        public event GetStorageChangeListCompletedEventHandler GetStorageChangeListCompleted;
        
        public event GetStorageBeginListCompletedEventHandler GetStorageBeginListCompleted;
        
        public event GetStorageEndListCompletedEventHandler GetStorageEndListCompleted;
        
        /// <summary>
        /// Adding the same handler twice registers it twice, and each -= removes only one
        /// registration.
        /// </summary>
        public event GetSaleProfitSumCompletedEventHandler GetSaleProfitSumCompleted;
    }
}
