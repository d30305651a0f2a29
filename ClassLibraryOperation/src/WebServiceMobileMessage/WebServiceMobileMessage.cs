namespace ClassLibraryOperation.WebServiceMobileMessage {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Web.Services", "4.0.30319.1")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMobileMessageSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMobileMessage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        private System.Threading.SendOrPostCallback loadUserMobileMessageParametersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKQMessageBindComputersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllUserManageSaleInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserManageSaleSendInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllUserManageSaleSendInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllUserPOSSaleSendInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCertainUserSaleInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCertainUserWarehouseOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCertainUserPOSInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserPosSaleSetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserPosSaleMessageInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback updateMessagePrarmetersOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMessageAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMessageAccountMoneyInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserMessageMoneyDetailOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserMemberMessageHistoryListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllAccountInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCysalinStaffOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCysalinHKMethodOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAccountAddMoneyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getKQStaffDSOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveKQStaffInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getCertainAccountAddressListDSOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveMessageStateOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveBindComputerSOperationCompleted;
        
        private System.Threading.SendOrPostCallback saveManageSaleMessageSetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback savePOSSaleMessageSetInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkMessageAcountHaveEnoughMoneyOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertWaitSendedMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertTestWaitSendedMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback upLoadMemberMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertWaitSendedMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertWaitSendedMessageService01OperationCompleted;
        
        private System.Threading.SendOrPostCallback insertAddressListOperationCompleted;
        
        private System.Threading.SendOrPostCallback insertCheckOnWorkMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWaitSendMessageListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getWaitSendConfirmMessageListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getMessageParasOperationCompleted;
        
        private System.Threading.SendOrPostCallback executeMessageTransOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkMessageCanSendOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkExistLoginKQMessageOperationCompleted;
        
        private System.Threading.SendOrPostCallback checkMessageCanSendMobileMessageServiceOperationCompleted;
        
        private System.Threading.SendOrPostCallback InsertAddMoneyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback UpdateAddMoneyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback DeleteAddMoneyListOperationCompleted;
        
        private System.Threading.SendOrPostCallback getNewAddMoneyIDOperationCompleted;
        
        private System.Threading.SendOrPostCallback getUserTerminateTimeOperationCompleted;
        
        private System.Threading.SendOrPostCallback addMoneyIDExistOperationCompleted;
        
        private System.Threading.SendOrPostCallback ClearUserAccountMoneyOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllMemberBirthdayRemindUserInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllMemberBirthdayMobileMessageInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback getAllMemberBirthdayShouldRemindInfoOperationCompleted;
        
        private System.Threading.SendOrPostCallback MinnusLoginMoblileMessageMoneyOperationCompleted;
        
        private System.Threading.SendOrPostCallback AddMoblileMessageUsageMoneyOperationCompleted;
        
        private System.Threading.SendOrPostCallback MinusMoblileMessageUsageMoneyOperationCompleted;
        
        private System.Threading.SendOrPostCallback GetStaffMobilePhoneOperationCompleted;
        
        private System.Threading.SendOrPostCallback MinnusMemberMoblileMessageMoneyOperationCompleted;
        
        private System.Threading.SendOrPostCallback IsValidUserOperationCompleted;
        
        private bool useDefaultCredentialsSetExplicitly;
        
        /// <remarks/>
        public WebServiceMobileMessage() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMobileMessage_WebServiceMobileMessage;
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
        
        public event loadUserMobileMessageParametersCompletedEventHandler loadUserMobileMessageParametersCompleted;
        
        public event getKQMessageBindComputersCompletedEventHandler getKQMessageBindComputersCompleted;
        
        public event getAllUserManageSaleInfoCompletedEventHandler getAllUserManageSaleInfoCompleted;
        
        public event getUserManageSaleSendInfoCompletedEventHandler getUserManageSaleSendInfoCompleted;
        
        public event getAllUserManageSaleSendInfoCompletedEventHandler getAllUserManageSaleSendInfoCompleted;
        
        public event getAllUserPOSSaleSendInfoCompletedEventHandler getAllUserPOSSaleSendInfoCompleted;
        
        public event getCertainUserSaleInfoCompletedEventHandler getCertainUserSaleInfoCompleted;
        
        public event getCertainUserWarehouseCompletedEventHandler getCertainUserWarehouseCompleted;
        
        public event getCertainUserPOSInfoCompletedEventHandler getCertainUserPOSInfoCompleted;
        
        public event getUserPosSaleSetInfoCompletedEventHandler getUserPosSaleSetInfoCompleted;
        
        public event getUserPosSaleMessageInfoCompletedEventHandler getUserPosSaleMessageInfoCompleted;
        
        public event updateMessagePrarmetersCompletedEventHandler updateMessagePrarmetersCompleted;
        
        public event getMessageAccountInfoCompletedEventHandler getMessageAccountInfoCompleted;
        
        public event getMessageAccountMoneyInfoCompletedEventHandler getMessageAccountMoneyInfoCompleted;
        
        public event getUserMessageMoneyDetailCompletedEventHandler getUserMessageMoneyDetailCompleted;
        
        public event getUserMemberMessageHistoryListCompletedEventHandler getUserMemberMessageHistoryListCompleted;
        
        public event getAllAccountInfoCompletedEventHandler getAllAccountInfoCompleted;
        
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
