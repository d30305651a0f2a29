namespace ClassLibraryOperation.WebServiceMobileMessage {
    using System;
    using System.ComponentModel;
    
    
    // 各 ...Completed 事件的委托与事件参数（异步调用完成时引发）。
    public delegate void loadUserMobileMessageParametersCompletedEventHandler(object sender, loadUserMobileMessageParametersCompletedEventArgs e);
    
    public partial class loadUserMobileMessageParametersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal loadUserMobileMessageParametersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getKQMessageBindComputersCompletedEventHandler(object sender, getKQMessageBindComputersCompletedEventArgs e);
    
    public partial class getKQMessageBindComputersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getKQMessageBindComputersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getAllUserManageSaleInfoCompletedEventHandler(object sender, getAllUserManageSaleInfoCompletedEventArgs e);
    
    public partial class getAllUserManageSaleInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getAllUserManageSaleInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getUserManageSaleSendInfoCompletedEventHandler(object sender, getUserManageSaleSendInfoCompletedEventArgs e);
    
    public partial class getUserManageSaleSendInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getUserManageSaleSendInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getAllUserManageSaleSendInfoCompletedEventHandler(object sender, getAllUserManageSaleSendInfoCompletedEventArgs e);
    
    public partial class getAllUserManageSaleSendInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getAllUserManageSaleSendInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getAllUserPOSSaleSendInfoCompletedEventHandler(object sender, getAllUserPOSSaleSendInfoCompletedEventArgs e);
    
    public partial class getAllUserPOSSaleSendInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getAllUserPOSSaleSendInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getCertainUserSaleInfoCompletedEventHandler(object sender, getCertainUserSaleInfoCompletedEventArgs e);
    
    public partial class getCertainUserSaleInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getCertainUserSaleInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getCertainUserWarehouseCompletedEventHandler(object sender, getCertainUserWarehouseCompletedEventArgs e);
    
    public partial class getCertainUserWarehouseCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getCertainUserWarehouseCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getCertainUserPOSInfoCompletedEventHandler(object sender, getCertainUserPOSInfoCompletedEventArgs e);
    
    public partial class getCertainUserPOSInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getCertainUserPOSInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getUserPosSaleSetInfoCompletedEventHandler(object sender, getUserPosSaleSetInfoCompletedEventArgs e);
    
    public partial class getUserPosSaleSetInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getUserPosSaleSetInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getUserPosSaleMessageInfoCompletedEventHandler(object sender, getUserPosSaleMessageInfoCompletedEventArgs e);
    
    public partial class getUserPosSaleMessageInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getUserPosSaleMessageInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void updateMessagePrarmetersCompletedEventHandler(object sender, updateMessagePrarmetersCompletedEventArgs e);
    
    public partial class updateMessagePrarmetersCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal updateMessagePrarmetersCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getMessageAccountInfoCompletedEventHandler(object sender, getMessageAccountInfoCompletedEventArgs e);
    
    public partial class getMessageAccountInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getMessageAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getMessageAccountMoneyInfoCompletedEventHandler(object sender, getMessageAccountMoneyInfoCompletedEventArgs e);
    
    public partial class getMessageAccountMoneyInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getMessageAccountMoneyInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getUserMessageMoneyDetailCompletedEventHandler(object sender, getUserMessageMoneyDetailCompletedEventArgs e);
    
    public partial class getUserMessageMoneyDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getUserMessageMoneyDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getUserMemberMessageHistoryListCompletedEventHandler(object sender, getUserMemberMessageHistoryListCompletedEventArgs e);
    
    public partial class getUserMemberMessageHistoryListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getUserMemberMessageHistoryListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getAllAccountInfoCompletedEventHandler(object sender, getAllAccountInfoCompletedEventArgs e);
    
    public partial class getAllAccountInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getAllAccountInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getCysalinStaffCompletedEventHandler(object sender, getCysalinStaffCompletedEventArgs e);
    
    public partial class getCysalinStaffCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getCysalinStaffCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getCysalinHKMethodCompletedEventHandler(object sender, getCysalinHKMethodCompletedEventArgs e);
    
    public partial class getCysalinHKMethodCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getCysalinHKMethodCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getAccountAddMoneyListCompletedEventHandler(object sender, getAccountAddMoneyListCompletedEventArgs e);
    
    public partial class getAccountAddMoneyListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getAccountAddMoneyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getKQStaffDSCompletedEventHandler(object sender, getKQStaffDSCompletedEventArgs e);
    
    public partial class getKQStaffDSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getKQStaffDSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void saveKQStaffInfoCompletedEventHandler(object sender, saveKQStaffInfoCompletedEventArgs e);
    
    public partial class saveKQStaffInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal saveKQStaffInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getCertainAccountAddressListDSCompletedEventHandler(object sender, getCertainAccountAddressListDSCompletedEventArgs e);
    
    public partial class getCertainAccountAddressListDSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getCertainAccountAddressListDSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void saveMessageStateCompletedEventHandler(object sender, saveMessageStateCompletedEventArgs e);
    
    public partial class saveMessageStateCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal saveMessageStateCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void saveBindComputerSCompletedEventHandler(object sender, saveBindComputerSCompletedEventArgs e);
    
    public partial class saveBindComputerSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal saveBindComputerSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void saveManageSaleMessageSetInfoCompletedEventHandler(object sender, saveManageSaleMessageSetInfoCompletedEventArgs e);
    
    public partial class saveManageSaleMessageSetInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal saveManageSaleMessageSetInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void savePOSSaleMessageSetInfoCompletedEventHandler(object sender, savePOSSaleMessageSetInfoCompletedEventArgs e);
    
    public partial class savePOSSaleMessageSetInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal savePOSSaleMessageSetInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void checkMessageAcountHaveEnoughMoneyCompletedEventHandler(object sender, checkMessageAcountHaveEnoughMoneyCompletedEventArgs e);
    
    public partial class checkMessageAcountHaveEnoughMoneyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal checkMessageAcountHaveEnoughMoneyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void insertWaitSendedMessageCompletedEventHandler(object sender, insertWaitSendedMessageCompletedEventArgs e);
    
    public partial class insertWaitSendedMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal insertWaitSendedMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void insertTestWaitSendedMessageCompletedEventHandler(object sender, insertTestWaitSendedMessageCompletedEventArgs e);
    
    public partial class insertTestWaitSendedMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal insertTestWaitSendedMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void upLoadMemberMessageCompletedEventHandler(object sender, upLoadMemberMessageCompletedEventArgs e);
    
    public partial class upLoadMemberMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal upLoadMemberMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void insertWaitSendedMessageServiceCompletedEventHandler(object sender, insertWaitSendedMessageServiceCompletedEventArgs e);
    
    public partial class insertWaitSendedMessageServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal insertWaitSendedMessageServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void insertWaitSendedMessageService01CompletedEventHandler(object sender, insertWaitSendedMessageService01CompletedEventArgs e);
    
    public partial class insertWaitSendedMessageService01CompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal insertWaitSendedMessageService01CompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void insertAddressListCompletedEventHandler(object sender, insertAddressListCompletedEventArgs e);
    
    public partial class insertAddressListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal insertAddressListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void insertCheckOnWorkMessageCompletedEventHandler(object sender, insertCheckOnWorkMessageCompletedEventArgs e);
    
    public partial class insertCheckOnWorkMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal insertCheckOnWorkMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getWaitSendMessageListCompletedEventHandler(object sender, getWaitSendMessageListCompletedEventArgs e);
    
    public partial class getWaitSendMessageListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getWaitSendMessageListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getWaitSendConfirmMessageListCompletedEventHandler(object sender, getWaitSendConfirmMessageListCompletedEventArgs e);
    
    public partial class getWaitSendConfirmMessageListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getWaitSendConfirmMessageListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getMessageParasCompletedEventHandler(object sender, getMessageParasCompletedEventArgs e);
    
    public partial class getMessageParasCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getMessageParasCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void executeMessageTransCompletedEventHandler(object sender, executeMessageTransCompletedEventArgs e);
    
    public partial class executeMessageTransCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal executeMessageTransCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void checkMessageCanSendCompletedEventHandler(object sender, checkMessageCanSendCompletedEventArgs e);
    
    public partial class checkMessageCanSendCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal checkMessageCanSendCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void checkExistLoginKQMessageCompletedEventHandler(object sender, checkExistLoginKQMessageCompletedEventArgs e);
    
    public partial class checkExistLoginKQMessageCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal checkExistLoginKQMessageCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void checkMessageCanSendMobileMessageServiceCompletedEventHandler(object sender, checkMessageCanSendMobileMessageServiceCompletedEventArgs e);
    
    public partial class checkMessageCanSendMobileMessageServiceCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal checkMessageCanSendMobileMessageServiceCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void InsertAddMoneyListCompletedEventHandler(object sender, InsertAddMoneyListCompletedEventArgs e);
    
    public partial class InsertAddMoneyListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal InsertAddMoneyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void UpdateAddMoneyListCompletedEventHandler(object sender, UpdateAddMoneyListCompletedEventArgs e);
    
    public partial class UpdateAddMoneyListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal UpdateAddMoneyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void DeleteAddMoneyListCompletedEventHandler(object sender, DeleteAddMoneyListCompletedEventArgs e);
    
    public partial class DeleteAddMoneyListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DeleteAddMoneyListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getNewAddMoneyIDCompletedEventHandler(object sender, getNewAddMoneyIDCompletedEventArgs e);
    
    public partial class getNewAddMoneyIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getNewAddMoneyIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void getUserTerminateTimeCompletedEventHandler(object sender, getUserTerminateTimeCompletedEventArgs e);
    
    public partial class getUserTerminateTimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal getUserTerminateTimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void addMoneyIDExistCompletedEventHandler(object sender, addMoneyIDExistCompletedEventArgs e);
    
    public partial class addMoneyIDExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal addMoneyIDExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void ClearUserAccountMoneyCompletedEventHandler(object sender, ClearUserAccountMoneyCompletedEventArgs e);
    
    public partial class ClearUserAccountMoneyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal ClearUserAccountMoneyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
