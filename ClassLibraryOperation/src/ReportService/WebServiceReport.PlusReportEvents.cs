/*
 * Declares, as part of a SOAP HTTP client class for a report service, one public event per report
 * operation, each typed by its own completed-event delegate. Callers subscribe to learn the
 * outcome of that operation, and nothing in this part raises the events.
 */
namespace ClassLibraryOperation.ReportService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    using System.Web.Services;
    
    
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        /// <summary>
        /// Field-like event: it stays null until a handler is added, so any code raising it must
        /// test for null first. Handlers added with += run in the order they were added.
        /// </summary>
        public event GetStaffAchievementDetailPlusCompletedEventHandler GetStaffAchievementDetailPlusCompleted;
        public event GetSaleProfitPlusCompletedEventHandler GetSaleProfitPlusCompleted;
        public event GetPOSSaleProfitPlusCompletedEventHandler GetPOSSaleProfitPlusCompleted;
        public event GetStaffAchievementSummay_StaffCompletedEventHandler GetStaffAchievementSummay_StaffCompleted;
        public event GetStaffMerchandiseSaleStaticsCompletedEventHandler GetStaffMerchandiseSaleStaticsCompleted;
        /// <summary>
        /// Each event has its own delegate type, yet one handler method can still be attached to
        /// several events when its parameters fit each delegate's signature.
        /// </summary>
        public event GetPOSBillByPayMethodCompletedEventHandler GetPOSBillByPayMethodCompleted;
        public event GetSaleCustomerDetailPlusCompletedEventHandler GetSaleCustomerDetailPlusCompleted;
        public event GetMerchandiseStorageSummaryPlusCompletedEventHandler GetMerchandiseStorageSummaryPlusCompleted;
        public event GetStorageDetailPlusCompletedEventHandler GetStorageDetailPlusCompleted;
        public event GetStorageSummaryPlusCompletedEventHandler GetStorageSummaryPlusCompleted;
        public event GetStorageChangeWithNameListPlusCompletedEventHandler GetStorageChangeWithNameListPlusCompleted;
        public event GetStorageBeginListPlusCompletedEventHandler GetStorageBeginListPlusCompleted;
        public event GetStorageEndListPlusCompletedEventHandler GetStorageEndListPlusCompleted;
        public event GetStorageChangeSumPlusCompletedEventHandler GetStorageChangeSumPlusCompleted;
        public event GetStorageTypeSummaryPlusCompletedEventHandler GetStorageTypeSummaryPlusCompleted;
        public event GetWarehouseMerchandiseSaleStaticsCompletedEventHandler GetWarehouseMerchandiseSaleStaticsCompleted;
        public event GetStockDetailListByVendorCompletedEventHandler GetStockDetailListByVendorCompleted;
        public event GetSaleDiscountCompletedEventHandler GetSaleDiscountCompleted;
        /// <summary>
        /// The POS variant is a separate event, so a handler on GetSaleDiscountCompleted is not
        /// called for this operation.
        /// </summary>
        public event GetPOSSaleDiscountCompletedEventHandler GetPOSSaleDiscountCompleted;
        public event GetDiaoboByIDCompletedEventHandler GetDiaoboByIDCompleted;
        public event GetDBDByIDCompletedEventHandler GetDBDByIDCompleted;
        public event GetCFByIDCompletedEventHandler GetCFByIDCompleted;
        public event GetZHByIDCompletedEventHandler GetZHByIDCompleted;
        public event GetPALByIDCompletedEventHandler GetPALByIDCompleted;
        public event GetPALByIDLQPCompletedEventHandler GetPALByIDLQPCompleted;
        /// <summary>
        /// An attached handler keeps its target object reachable for as long as this client
        /// instance lives, unless it is removed with -=.
        /// </summary>
        public event GetPOSSaleDetailByIDCompletedEventHandler GetPOSSaleDetailByIDCompleted;
    }
}
