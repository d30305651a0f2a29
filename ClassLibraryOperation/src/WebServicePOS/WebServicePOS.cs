#pragma warning disable 1591

namespace ClassLibraryOperation.WebServicePOS {
    using System.Web.Services;
    using System.Diagnostics;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServicePOSSoap", Namespace="http://tempuri.org/")]
    public partial class WebServicePOS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback GetPOSListOperationCompleted;
        
        private System.Threading.SendOrPostCallback POSIDExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePOSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback DataExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDailyCollectListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetDailyCollectDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback POSUsedOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePOSIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback ActivePOSOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetUnaccountingDailyCollectIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSSellAllDataListOperationCompleted;
        
        private System.Threading.SendOrPostCallback BindingPOSIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSComputerSNOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSPrinterListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSBillListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSBillDetailInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertOpenMoneyBoxCommandOperationCompleted;
        
        private System.Threading.SendOrPostCallback POSSellAccountingOperationCompleted;
        
        private System.Threading.SendOrPostCallback POSSellClearAccountingOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetWarehouseNameOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePOSSellBillOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertPOSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETscjkhxjyeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETscjkhxjyeByHandOverIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETxsje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetLastHandOverCashDatetimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETthje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GEThykczxf_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETwsshk_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETsysk_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GEThyczje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETgldzcje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETgldsrje_jeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETxsje_xjjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETthje_xjjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GETsysk_xjjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GEThyczje_xjjeOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetAllPayMethodMoneyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetNewHandOverIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback HandOverIDExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback HandOverCashOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSHandOverListOperationCompleted;
        
        private System.Threading.SendOrPostCallback HandOverAccountOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeletePOSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback CanDeletePOSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UploadLocalDataAndAccountingOperationCompleted;
        
        private System.Threading.SendOrPostCallback NotifyDownloadBaseInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateBaseInfoDownloadTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback CheckBaseInfoDownloadNoticeOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdatePOSSalerOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetPOSID2012OperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        private GetWarehouseNameCompletedEventHandler GetWarehouseNameCompletedHandlers;
        private DeletePOSSellBillCompletedEventHandler DeletePOSSellBillCompletedHandlers;
        private InsertPOSInfoCompletedEventHandler InsertPOSInfoCompletedHandlers;
        private GETscjkhxjyeCompletedEventHandler GETscjkhxjyeCompletedHandlers;
        private GETscjkhxjyeByHandOverIDCompletedEventHandler GETscjkhxjyeByHandOverIDCompletedHandlers;
        private GETxsje_jeCompletedEventHandler GETxsje_jeCompletedHandlers;
        private GetLastHandOverCashDatetimeCompletedEventHandler GetLastHandOverCashDatetimeCompletedHandlers;
        private GETthje_jeCompletedEventHandler GETthje_jeCompletedHandlers;
        private GEThykczxf_jeCompletedEventHandler GEThykczxf_jeCompletedHandlers;
        private GETwsshk_jeCompletedEventHandler GETwsshk_jeCompletedHandlers;
        private GETsysk_jeCompletedEventHandler GETsysk_jeCompletedHandlers;
        private GEThyczje_jeCompletedEventHandler GEThyczje_jeCompletedHandlers;
        private GETgldzcje_jeCompletedEventHandler GETgldzcje_jeCompletedHandlers;
        private GETgldsrje_jeCompletedEventHandler GETgldsrje_jeCompletedHandlers;
        private GETxsje_xjjeCompletedEventHandler GETxsje_xjjeCompletedHandlers;
        private GETthje_xjjeCompletedEventHandler GETthje_xjjeCompletedHandlers;
        private GETsysk_xjjeCompletedEventHandler GETsysk_xjjeCompletedHandlers;
        private GEThyczje_xjjeCompletedEventHandler GEThyczje_xjjeCompletedHandlers;
        private GetAllPayMethodMoneyListCompletedEventHandler GetAllPayMethodMoneyListCompletedHandlers;
        private GetNewHandOverIDCompletedEventHandler GetNewHandOverIDCompletedHandlers;
        private HandOverIDExistCompletedEventHandler HandOverIDExistCompletedHandlers;
        private HandOverCashCompletedEventHandler HandOverCashCompletedHandlers;
        private GetPOSHandOverListCompletedEventHandler GetPOSHandOverListCompletedHandlers;
        private HandOverAccountCompletedEventHandler HandOverAccountCompletedHandlers;
        private DeletePOSInfoCompletedEventHandler DeletePOSInfoCompletedHandlers;
        private CanDeletePOSInfoCompletedEventHandler CanDeletePOSInfoCompletedHandlers;
        private UploadLocalDataAndAccountingCompletedEventHandler UploadLocalDataAndAccountingCompletedHandlers;
        private NotifyDownloadBaseInfoCompletedEventHandler NotifyDownloadBaseInfoCompletedHandlers;
        private UpdateBaseInfoDownloadTimeCompletedEventHandler UpdateBaseInfoDownloadTimeCompletedHandlers;
        private CheckBaseInfoDownloadNoticeCompletedEventHandler CheckBaseInfoDownloadNoticeCompletedHandlers;
        private UpdatePOSSalerCompletedEventHandler UpdatePOSSalerCompletedHandlers;
        private GetPOSID2012CompletedEventHandler GetPOSID2012CompletedHandlers;
        
        public WebServicePOS() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServicePOS_WebServicePOS;
            if ((this.IsLocalFileSystemWebService(this.Url) == true)) {
                this.UseDefaultCredentials = true;
                this.useDefaultCredentialsSetExplicitly = false;
            }
            else {
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public new string Url {
            get {
                return base.Url;
            }
            set {
                if ((((this.IsLocalFileSystemWebService(base.Url) == true) 
                            && (this.useDefaultCredentialsSetExplicitly == false)) 
                            && (this.IsLocalFileSystemWebService(value) == false))) {
                    base.UseDefaultCredentials = false;
                }
                base.Url = value;
            }
        }
        
        public new bool UseDefaultCredentials {
            get {
                return base.UseDefaultCredentials;
            }
            set {
                base.UseDefaultCredentials = value;
                this.useDefaultCredentialsSetExplicitly = true;
            }
        }
        
        public event GetPOSListCompletedEventHandler GetPOSListCompleted;
        
        public event POSIDExistCompletedEventHandler POSIDExistCompleted;
        
        public event UpdatePOSInfoCompletedEventHandler UpdatePOSInfoCompleted;
        
        public event DataExistCompletedEventHandler DataExistCompleted;
        
        public event GetDailyCollectListCompletedEventHandler GetDailyCollectListCompleted;
        
        public event GetDailyCollectDetailCompletedEventHandler GetDailyCollectDetailCompleted;
        
        public event POSUsedCompletedEventHandler POSUsedCompleted;
        
        public event UpdatePOSIDCompletedEventHandler UpdatePOSIDCompleted;
        
        public event ActivePOSCompletedEventHandler ActivePOSCompleted;
        
        public event GetUnaccountingDailyCollectIDCompletedEventHandler GetUnaccountingDailyCollectIDCompleted;
        
        public event GetPOSSellAllDataListCompletedEventHandler GetPOSSellAllDataListCompleted;
        
        public event BindingPOSIDCompletedEventHandler BindingPOSIDCompleted;
        
        public event GetPOSIDCompletedEventHandler GetPOSIDCompleted;
        
        public event GetPOSComputerSNCompletedEventHandler GetPOSComputerSNCompleted;
        
        public event GetPOSPrinterListCompletedEventHandler GetPOSPrinterListCompleted;
        
        public event GetPOSBillListCompletedEventHandler GetPOSBillListCompleted;
        
        public event GetPOSBillDetailInfoCompletedEventHandler GetPOSBillDetailInfoCompleted;
        
        public event InsertOpenMoneyBoxCommandCompletedEventHandler InsertOpenMoneyBoxCommandCompleted;
        
        public event POSSellAccountingCompletedEventHandler POSSellAccountingCompleted;
        
        public event POSSellClearAccountingCompletedEventHandler POSSellClearAccountingCompleted;
        
        private bool IsLocalFileSystemWebService(string url) {
            if (((url == null) 
                        || (url == string.Empty))) {
                return false;
            }
            System.Uri wsUri = new System.Uri(url);
            if (((wsUri.Port >= 1024) 
                        && (string.Compare(wsUri.Host, "localHost", System.StringComparison.OrdinalIgnoreCase) == 0))) {
                return true;
            }
            return false;
        }
    }
}

#pragma warning restore 1591
