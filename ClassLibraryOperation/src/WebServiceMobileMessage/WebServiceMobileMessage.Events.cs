/*
 * Declares the callback signatures for completion notices of the mobile message proxy's
 * asynchronous calls. Every handler takes the sender and an event-args object. The earlier
 * delegates use plain AsyncCompletedEventArgs, while from getWaitSendConfirmMessageList onward
 * each delegate has its own args class derived from it. Those classes have internal constructors,
 * so only code in this assembly can build them. Each constructor forwards the exception,
 * cancellation flag and user state to the base, where handlers read them as Error, Cancelled and
 * UserState.
 */
namespace ClassLibraryOperation.WebServiceMobileMessage {
    using System;
    using System.ComponentModel;
    
    
    // 各 ...Completed 事件的委托与事件参数（异步调用完成时引发）。
    public delegate void loadUserMobileMessageParametersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Shares its name with the synchronous getKQMessageBindComputers call, which returns a DataSet
    /// and an error string. Plain AsyncCompletedEventArgs carries neither, so a handler gets only
    /// Error, Cancelled and UserState.
    /// </summary>
    public delegate void getKQMessageBindComputersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getAllUserManageSaleInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getUserManageSaleSendInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getAllUserManageSaleSendInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getAllUserPOSSaleSendInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getCertainUserSaleInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getCertainUserWarehouseCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// AsyncCompletedEventArgs reports a failure through Error and a cancellation through
    /// Cancelled, so a handler checks both before treating the call as done.
    /// </summary>
    public delegate void getCertainUserPOSInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getUserPosSaleSetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getUserPosSaleMessageInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void updateMessagePrarmetersCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getMessageAccountInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getMessageAccountMoneyInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// Matches the name of getUserMessageMoneyDetail, which takes a start and an end date. These
    /// args hold no call parameters, so any date range the handler needs must travel in UserState.
    /// </summary>
    public delegate void getUserMessageMoneyDetailCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getUserMemberMessageHistoryListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getAllAccountInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getCysalinStaffCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getCysalinHKMethodCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getAccountAddMoneyListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getKQStaffDSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void saveKQStaffInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getCertainAccountAddressListDSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void saveMessageStateCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void saveBindComputerSCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void saveManageSaleMessageSetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void savePOSSaleMessageSetInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void checkMessageAcountHaveEnoughMoneyCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// insertWaitSendedMessage returns a bool synchronously, but this handler's args have no result
    /// member, so that success flag is not visible here.
    /// </summary>
    public delegate void insertWaitSendedMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void insertTestWaitSendedMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void upLoadMemberMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void insertWaitSendedMessageServiceCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void insertWaitSendedMessageService01CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void insertAddressListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void insertCheckOnWorkMessageCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void getWaitSendMessageListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// This is the first delegate whose second parameter is a dedicated args class instead of plain
    /// AsyncCompletedEventArgs. A method declared with an AsyncCompletedEventArgs parameter can
    /// still be attached, because C# method group conversion accepts a handler whose parameter is a
    /// base type of the delegate's.
    /// </summary>
    public delegate void getWaitSendConfirmMessageListCompletedEventHandler(object sender, getWaitSendConfirmMessageListCompletedEventArgs e);
    
    public partial class getWaitSendConfirmMessageListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Receives the results array from the completed call and hands exception, cancelled and
        /// userState to the base. Because it is internal, handlers in other assemblies can read
        /// these args but never construct them.
        /// </summary>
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
    
    /// <summary>
    /// For these args, a null exception together with cancelled set to false is how the base
    /// represents a successful completion.
    /// </summary>
    public delegate void executeMessageTransCompletedEventHandler(object sender, executeMessageTransCompletedEventArgs e);
    
    public partial class executeMessageTransCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal executeMessageTransCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// checkMessageCanSend and the MobileMessageService variant below are separate delegates with
    /// separate args types. One handler serves both only if its parameter is the shared base type.
    /// </summary>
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
    
    /// <summary>
    /// InsertAddMoneyList, UpdateAddMoneyList and DeleteAddMoneyList each get their own args type,
    /// so handlers for the three must either be distinct or accept AsyncCompletedEventArgs.
    /// </summary>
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
    
    /// <summary>
    /// The base stores userState unchanged. A caller can therefore tell which request a completion
    /// belongs to when several calls overlap.
    /// </summary>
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
    
    /// <summary>
    /// Like its neighbours, this handler's args expose only the base members. Any value that has to
    /// accompany the completion must be placed in userState when the call is started.
    /// </summary>
    public delegate void addMoneyIDExistCompletedEventHandler(object sender, addMoneyIDExistCompletedEventArgs e);
    
    public partial class addMoneyIDExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal addMoneyIDExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void ClearUserAccountMoneyCompletedEventHandler(object sender, ClearUserAccountMoneyCompletedEventArgs e);
    
    public partial class ClearUserAccountMoneyCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Members of these classes can call the base's protected RaiseExceptionIfNecessary. It
        /// throws a TargetInvocationException wrapping Error when a failure was recorded, and an
        /// InvalidOperationException when Cancelled is true.
        /// </summary>
        internal ClearUserAccountMoneyCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
}
