/*
 * Declares a partial SOAP HTTP client proxy class, built on SoapHttpClientProtocol, that exposes
 * one public event per report query, covering stock documents, stock details and summaries, sale
 * types and unpaid sales. Each event has its own delegate type, so a handler for one query never
 * receives another query's results. Callers add handlers to these events to receive results.
 */
namespace ClassLibraryOperation.ReportService {
    using System.Xml.Serialization;
    using System.Web.Services.Protocols;
    
    
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// A field-like event: its backing delegate stays null until a handler is added, and a
        /// handler added with += stays attached until removed with -=.
        /// </summary>
        public event GetSPJRDByIDCompletedEventHandler GetSPJRDByIDCompleted;
        
        public event GetSPJCDByIDCompletedEventHandler GetSPJCDByIDCompleted;
        
        public event GetSPHRDByIDCompletedEventHandler GetSPHRDByIDCompleted;
        
        public event GetSPHCDByIDCompletedEventHandler GetSPHCDByIDCompleted;
        
        public event GetBHDByIDCompletedEventHandler GetBHDByIDCompleted;
        
        public event GetPDDByIDCompletedEventHandler GetPDDByIDCompleted;
        
        public event GetLYDByIDCompletedEventHandler GetLYDByIDCompleted;
        
        public event GetYBSKDByIDCompletedEventHandler GetYBSKDByIDCompleted;
        
        public event GetYBFKDByIDCompletedEventHandler GetYBFKDByIDCompleted;
        
        public event GetTXFKDByIDCompletedEventHandler GetTXFKDByIDCompleted;
        
        public event GetZZDByIDCompletedEventHandler GetZZDByIDCompleted;
        
        public event GetAmortizeDetailListCompletedEventHandler GetAmortizeDetailListCompleted;
        
        public event GetStockDetailListCompletedEventHandler GetStockDetailListCompleted;
        
        public event GetStockgoodsDetailListCompletedEventHandler GetStockgoodsDetailListCompleted;
        
        /// <summary>
        /// Each stock detail lookup variant, by goods name, by type or by staff name, has its own
        /// event, so a handler must be attached to each one it should observe.
        /// </summary>
        public event GetStockDetailListByGoodsNameCompletedEventHandler GetStockDetailListByGoodsNameCompleted;
        
        public event GetStockDetailListByTypeCompletedEventHandler GetStockDetailListByTypeCompleted;
        
        public event GetStockTypeListCompletedEventHandler GetStockTypeListCompleted;
        
        public event GetSaleTypeListCompletedEventHandler GetSaleTypeListCompleted;
        
        /// <summary>
        /// Separate from GetSaleTypeListCompleted, so a handler on one never receives the other's
        /// results.
        /// </summary>
        public event GetSaleTypeList_NewCompletedEventHandler GetSaleTypeList_NewCompleted;
        
        public event GetStorageTypeSummaryCompletedEventHandler GetStorageTypeSummaryCompleted;
        
        public event GetStockStaffListCompletedEventHandler GetStockStaffListCompleted;
        
        public event GetStockDetailByStaffNameCompletedEventHandler GetStockDetailByStaffNameCompleted;
        
        public event GetStockYearReportCompletedEventHandler GetStockYearReportCompleted;
        
        public event GetNoPayMoneySaleCompletedEventHandler GetNoPayMoneySaleCompleted;
        
        public event GetSaleNoPayCompletedEventHandler GetSaleNoPayCompleted;
        
        public event GetPOSSaleNoPayCompletedEventHandler GetPOSSaleNoPayCompleted;
        
        /// <summary>
        /// Like the others, it can hold several handlers, and each added handler is invoked when
        /// the event is raised.
        /// </summary>
        public event GetSaleListCompletedEventHandler GetSaleListCompleted;
    }
}
