namespace ClassLibraryOperation.ReportService {
    using System.Diagnostics;
    using System.Web.Services;
    using System.ComponentModel;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    public partial class WebServiceReport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public event GetStaffAchievementDetailCompletedEventHandler GetStaffAchievementDetailCompleted;
        
        /// <remarks/>
        public event GetPOSSaleDetailInfoCompletedEventHandler GetPOSSaleDetailInfoCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableAllSummayCompletedEventHandler GetAccountReceivableAllSummayCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyYSYFSummayCompletedEventHandler GetAccountReceivableOnlyYSYFSummayCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyZJCJSummayCompletedEventHandler GetAccountReceivableOnlyZJCJSummayCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutAllSummaryCompletedEventHandler GetAccountDuePayoutAllSummaryCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyYSYFSummaryCompletedEventHandler GetAccountDuePayoutOnlyYSYFSummaryCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyZJCJSummaryCompletedEventHandler GetAccountDuePayoutOnlyZJCJSummaryCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableDetailCompletedEventHandler GetAccountReceivableDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableAllDetailCompletedEventHandler GetAccountReceivableAllDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyYSYFDetailCompletedEventHandler GetAccountReceivableOnlyYSYFDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyZJCJDetailCompletedEventHandler GetAccountReceivableOnlyZJCJDetailCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutAllDetailCompletedEventHandler GetAccountDuePayoutAllDetailCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyYSYFDetailCompletedEventHandler GetAccountDuePayoutOnlyYSYFDetailCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyZJCJDetailCompletedEventHandler GetAccountDuePayoutOnlyZJCJDetailCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableAllDetailWithMerchandiseCompletedEventHandler GetAccountReceivableAllDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyYSYFDetailWithMerchandiseCompletedEventHandler GetAccountReceivableOnlyYSYFDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountReceivableOnlyZJCJDetailWithMerchandiseCompletedEventHandler GetAccountReceivableOnlyZJCJDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutAllDetailWithMerchandiseCompletedEventHandler GetAccountDuePayoutAllDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyYSYFDetailWithMerchandiseCompletedEventHandler GetAccountDuePayoutOnlyYSYFDetailWithMerchandiseCompleted;
        
        /// <remarks/>
        public event GetAccountDuePayoutOnlyZJCJDetailWithMerchandiseCompletedEventHandler GetAccountDuePayoutOnlyZJCJDetailWithMerchandiseCompleted;
    }
}
