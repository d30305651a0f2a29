/*
 * Defines the callback types that report when asynchronous WebServicePOS operations finish.
 * Thirty-five operations each get a delegate shaped (object sender, <Name>CompletedEventArgs e)
 * and a partial class deriving from AsyncCompletedEventArgs. Each of those classes has an internal
 * constructor that takes results, exception, cancelled and userState, and passes the last three to
 * the base. The other seventeen delegates take AsyncCompletedEventArgs itself, so their handlers
 * see only Error, Cancelled and UserState. Whoever raises an event builds the matching argument
 * object and invokes the delegate, and subscribers check Error and Cancelled before trusting the
 * outcome.
 */
namespace ClassLibraryOperation.WebServicePOS {
    using System;
    using System.ComponentModel;
    
    
    // 各 ...Completed 事件的委托与事件参数（异步调用完成时引发）。
    public delegate void GetPOSListCompletedEventHandler(object sender, GetPOSListCompletedEventArgs e);
    
    public partial class GetPOSListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The base class exposes the three forwarded values as Error, Cancelled and UserState.
        /// Because results is typed object[] and userState is object, swapping them in a call still
        /// compiles, so keep the order results, exception, cancelled, userState.
        /// </summary>
        internal GetPOSListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// A null e.Error together with a false e.Cancelled is the only combination that marks a
    /// finished, uncancelled POSIDExist call. Any other combination means no normal outcome was
    /// produced.
    /// </summary>
    public delegate void POSIDExistCompletedEventHandler(object sender, POSIDExistCompletedEventArgs e);
    
    public partial class POSIDExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// The base class's protected RaiseExceptionIfNecessary throws a TargetInvocationException
        /// wrapping Error when Error is set. Otherwise it throws InvalidOperationException when
        /// Cancelled is true, so any member of a derived class can call it as a guard before
        /// exposing data.
        /// </summary>
        internal POSIDExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// The delegate returns void, so when several handlers are attached they run in subscription
    /// order. If one of them throws, the handlers after it do not run.
    /// </summary>
    public delegate void UpdatePOSInfoCompletedEventHandler(object sender, UpdatePOSInfoCompletedEventArgs e);
    
    public partial class UpdatePOSInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// Because the constructor is internal, only code in this assembly can create these
        /// arguments. Subscribers in other assemblies receive instances and read their public
        /// members.
        /// </summary>
        internal UpdatePOSInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// sender is typed object, so a DataExist handler that needs the raising instance must cast it.
    /// An explicit cast throws InvalidCastException if some other type raised the event.
    /// </summary>
    public delegate void DataExistCompletedEventHandler(object sender, DataExistCompletedEventArgs e);
    
    public partial class DataExistCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// e.UserState returns exactly the userState passed here. This lets a caller that starts
        /// several DataExist requests at once match each completion to its request.
        /// </summary>
        internal DataExistCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// A single method declared with parameters (object, AsyncCompletedEventArgs) can be attached
    /// here through method-group conversion, since this args type derives from that base. Such a
    /// method then sees only the base members.
    /// </summary>
    public delegate void GetDailyCollectListCompletedEventHandler(object sender, GetDailyCollectListCompletedEventArgs e);
    
    public partial class GetDailyCollectListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetDailyCollectListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetDailyCollectDetailCompletedEventHandler(object sender, GetDailyCollectDetailCompletedEventArgs e);
    
    public partial class GetDailyCollectDetailCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetDailyCollectDetailCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// Passing an exception into these arguments does not throw it; it only sits in e.Error. A
    /// POSUsed handler that skips that check therefore proceeds as if the call had succeeded.
    /// </summary>
    public delegate void POSUsedCompletedEventHandler(object sender, POSUsedCompletedEventArgs e);
    
    public partial class POSUsedCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal POSUsedCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// cancelled and exception are independent inputs. Passing both makes e.Cancelled true and
    /// e.Error non-null at once, so a handler should not assume that one excludes the other.
    /// </summary>
    public delegate void UpdatePOSIDCompletedEventHandler(object sender, UpdatePOSIDCompletedEventArgs e);
    
    public partial class UpdatePOSIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal UpdatePOSIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// To detach an ActivePOS handler with -=, pass a delegate equal to the one that was added. A
    /// lambda should therefore be kept in a variable if it has to be removed later.
    /// </summary>
    public delegate void ActivePOSCompletedEventHandler(object sender, ActivePOSCompletedEventArgs e);
    
    public partial class ActivePOSCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal ActivePOSCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetUnaccountingDailyCollectIDCompletedEventHandler(object sender, GetUnaccountingDailyCollectIDCompletedEventArgs e);
    
    public partial class GetUnaccountingDailyCollectIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        /// <summary>
        /// userState may be null, and e.UserState then returns null. Handlers that route
        /// completions by this value need a fallback for untagged calls.
        /// </summary>
        internal GetUnaccountingDailyCollectIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetPOSSellAllDataListCompletedEventHandler(object sender, GetPOSSellAllDataListCompletedEventArgs e);
    
    public partial class GetPOSSellAllDataListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetPOSSellAllDataListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void BindingPOSIDCompletedEventHandler(object sender, BindingPOSIDCompletedEventArgs e);
    
    public partial class BindingPOSIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal BindingPOSIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetPOSIDCompletedEventHandler(object sender, GetPOSIDCompletedEventArgs e);
    
    public partial class GetPOSIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetPOSIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetPOSComputerSNCompletedEventHandler(object sender, GetPOSComputerSNCompletedEventArgs e);
    
    public partial class GetPOSComputerSNCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetPOSComputerSNCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetPOSPrinterListCompletedEventHandler(object sender, GetPOSPrinterListCompletedEventArgs e);
    
    public partial class GetPOSPrinterListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetPOSPrinterListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetPOSBillListCompletedEventHandler(object sender, GetPOSBillListCompletedEventArgs e);
    
    public partial class GetPOSBillListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetPOSBillListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetPOSBillDetailInfoCompletedEventHandler(object sender, GetPOSBillDetailInfoCompletedEventArgs e);
    
    public partial class GetPOSBillDetailInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetPOSBillDetailInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// A delegate variable of this type is null until a handler is added. Code raising the event
    /// has to check for subscribers first or use ?.Invoke.
    /// </summary>
    public delegate void InsertOpenMoneyBoxCommandCompletedEventHandler(object sender, InsertOpenMoneyBoxCommandCompletedEventArgs e);
    
    public partial class InsertOpenMoneyBoxCommandCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal InsertOpenMoneyBoxCommandCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void POSSellAccountingCompletedEventHandler(object sender, POSSellAccountingCompletedEventArgs e);
    
    public partial class POSSellAccountingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal POSSellAccountingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void POSSellClearAccountingCompletedEventHandler(object sender, POSSellClearAccountingCompletedEventArgs e);
    
    public partial class POSSellClearAccountingCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal POSSellClearAccountingCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetWarehouseNameCompletedEventHandler(object sender, GetWarehouseNameCompletedEventArgs e);
    
    public partial class GetWarehouseNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetWarehouseNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void DeletePOSSellBillCompletedEventHandler(object sender, DeletePOSSellBillCompletedEventArgs e);
    
    public partial class DeletePOSSellBillCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal DeletePOSSellBillCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void InsertPOSInfoCompletedEventHandler(object sender, InsertPOSInfoCompletedEventArgs e);
    
    public partial class InsertPOSInfoCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal InsertPOSInfoCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// GETscjkhxjye and GETscjkhxjyeByHandOverID below have separate delegate and argument types,
    /// so a handler typed for one args class cannot be bound to the other's delegate. A method
    /// taking the base AsyncCompletedEventArgs fits both.
    /// </summary>
    public delegate void GETscjkhxjyeCompletedEventHandler(object sender, GETscjkhxjyeCompletedEventArgs e);
    
    public partial class GETscjkhxjyeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GETscjkhxjyeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GETscjkhxjyeByHandOverIDCompletedEventHandler(object sender, GETscjkhxjyeByHandOverIDCompletedEventArgs e);
    
    public partial class GETscjkhxjyeByHandOverIDCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GETscjkhxjyeByHandOverIDCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// GETxsje_je and GETxsje_xjje further down both have their own args types. Each needs a
    /// handler typed either for its own class or for the base AsyncCompletedEventArgs.
    /// </summary>
    public delegate void GETxsje_jeCompletedEventHandler(object sender, GETxsje_jeCompletedEventArgs e);
    
    public partial class GETxsje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GETxsje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GetLastHandOverCashDatetimeCompletedEventHandler(object sender, GetLastHandOverCashDatetimeCompletedEventArgs e);
    
    public partial class GetLastHandOverCashDatetimeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GetLastHandOverCashDatetimeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// GETthje_je has its own args type, while GETthje_xjje further down takes the base type
    /// directly. A handler moved from one to the other must change its second parameter's type
    /// unless it already takes AsyncCompletedEventArgs.
    /// </summary>
    public delegate void GETthje_jeCompletedEventHandler(object sender, GETthje_jeCompletedEventArgs e);
    
    public partial class GETthje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GETthje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GEThykczxf_jeCompletedEventHandler(object sender, GEThykczxf_jeCompletedEventArgs e);
    
    public partial class GEThykczxf_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GEThykczxf_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GETwsshk_jeCompletedEventHandler(object sender, GETwsshk_jeCompletedEventArgs e);
    
    public partial class GETwsshk_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GETwsshk_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GETsysk_jeCompletedEventHandler(object sender, GETsysk_jeCompletedEventArgs e);
    
    public partial class GETsysk_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GETsysk_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GEThyczje_jeCompletedEventHandler(object sender, GEThyczje_jeCompletedEventArgs e);
    
    public partial class GEThyczje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GEThyczje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GETgldzcje_jeCompletedEventHandler(object sender, GETgldzcje_jeCompletedEventArgs e);
    
    public partial class GETgldzcje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GETgldzcje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GETgldsrje_jeCompletedEventHandler(object sender, GETgldsrje_jeCompletedEventArgs e);
    
    public partial class GETgldsrje_jeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GETgldsrje_jeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    public delegate void GETxsje_xjjeCompletedEventHandler(object sender, GETxsje_xjjeCompletedEventArgs e);
    
    public partial class GETxsje_xjjeCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        
        internal GETxsje_xjjeCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
        }
    }
    
    /// <summary>
    /// From here on each delegate takes AsyncCompletedEventArgs itself. Handlers therefore receive
    /// no operation-specific type and, through the declared type, can inspect only Error, Cancelled
    /// and UserState.
    /// </summary>
    public delegate void GETthje_xjjeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// GETsysk_xjje and GETsysk_je above use different second-parameter types. The two events need
    /// separately typed handlers unless a single method takes the base AsyncCompletedEventArgs.
    /// </summary>
    public delegate void GETsysk_xjjeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// This and the other base-typed delegates have identical signatures yet are distinct types. An
    /// instance of one cannot be assigned to a variable of another without wrapping it, for example
    /// new GEThyczje_xjjeCompletedEventHandler(other).
    /// </summary>
    public delegate void GEThyczje_xjjeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// The base type carries nothing but Error, Cancelled and UserState. A GetAllPayMethodMoneyList
    /// handler that needs more than success or failure has to get it from e.UserState or from
    /// elsewhere.
    /// </summary>
    public delegate void GetAllPayMethodMoneyListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetNewHandOverIDCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void HandOverIDExistCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// These delegates share one signature, so a single (object, AsyncCompletedEventArgs) method
    /// can be attached to HandOverCash, HandOverAccount and the other base-typed events alike. That
    /// method must then use sender or e.UserState to tell which event fired.
    /// </summary>
    public delegate void HandOverCashCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void GetPOSHandOverListCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void HandOverAccountCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void DeletePOSInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void CanDeletePOSInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void UploadLocalDataAndAccountingCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void NotifyDownloadBaseInfoCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void UpdateBaseInfoDownloadTimeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void CheckBaseInfoDownloadNoticeCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    public delegate void UpdatePOSSalerCompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
    
    /// <summary>
    /// GetPOSID2012 and GetPOSID, which has its own args type above, are separate events with
    /// separate delegate types. Subscribing to one does not deliver completions of the other.
    /// </summary>
    public delegate void GetPOSID2012CompletedEventHandler(object sender, System.ComponentModel.AsyncCompletedEventArgs e);
}
