/*
 * Wraps a point-of-sale SOAP service as typed client methods on top of SoapHttpClientProtocol.
 * Each operation has a blocking method that packs its arguments into an object array for Invoke
 * and unpacks the response array by position. It also has a pair of Async methods that start the
 * same call through InvokeAsync and report back through a typed Completed event. The blocking path
 * takes the operation result from results[0] and copies each ref value back from the following
 * slots in parameter order. The async path caches one SendOrPostCallback per operation in a field,
 * and that callback wraps the library's InvokeCompletedEventArgs in the operation's own event args
 * before raising the event. Five events at the top keep their handlers in separate fields and
 * change them with a compare-and-swap retry loop, so concurrent subscribers do not overwrite each
 * other.
 */
namespace ClassLibraryOperation.WebServicePOS {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class WebServicePOS : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Event with explicit accessors whose handler list lives in the
        /// NotifyDownloadBaseInfoCompletedHandlers field; every change goes through
        /// Interlocked.CompareExchange instead of a lock, so add and remove may be called from
        /// several threads at once.
        /// </summary>
        public event NotifyDownloadBaseInfoCompletedEventHandler NotifyDownloadBaseInfoCompleted {
            // Adds a handler by building a new combined delegate from a snapshot and publishing it
            // only if the field still holds that snapshot; otherwise it retries with the newer
            // value.
            add {
                // Snapshot of the current handler list; it is null when nobody has subscribed yet,
                // and Delegate.Combine accepts null on either side.
                NotifyDownloadBaseInfoCompletedEventHandler inumerableDelegate = this.NotifyDownloadBaseInfoCompletedHandlers;
                NotifyDownloadBaseInfoCompletedEventHandler lastDelegate;
                NotifyDownloadBaseInfoCompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    // Delegates are immutable, so Combine returns a new list and leaves the
                    // snapshot untouched; a null value gives back the snapshot itself, and adding
                    // the same handler twice makes it run twice per raise.
                    NotifyDownloadBaseInfoCompletedEventHandler newDelegate = ((NotifyDownloadBaseInfoCompletedEventHandler)(System.Delegate.Combine(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    // CompareExchange stores newDelegate only if the field still equals
                    // comparandDelegate and always returns what the field held before. If threads
                    // A and B both read list L and A swaps in L+a first, B gets back L+a, which is
                    // not L. B then loops, combines again from L+a and installs L+a+b, so neither
                    // handler is lost.
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<NotifyDownloadBaseInfoCompletedEventHandler>(ref this.NotifyDownloadBaseInfoCompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
            // Removes a handler with the same retry loop as the add accessor; only the delegate
            // operation differs.
            remove {
                // Snapshot taken before each attempt; a failed exchange replaces it with the value
                // the field actually held.
                NotifyDownloadBaseInfoCompletedEventHandler inumerableDelegate = this.NotifyDownloadBaseInfoCompletedHandlers;
                NotifyDownloadBaseInfoCompletedEventHandler lastDelegate;
                NotifyDownloadBaseInfoCompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    // Delegate.Remove drops the last occurrence of value's invocation list; if
                    // value is not subscribed, the list comes back unchanged and the exchange
                    // still succeeds. Removing the only handler yields null, so any code that
                    // raises this event must check for null first.
                    NotifyDownloadBaseInfoCompletedEventHandler newDelegate = ((NotifyDownloadBaseInfoCompletedEventHandler)(System.Delegate.Remove(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    // The loop ends only when the returned value is the same reference as the
                    // comparand, which means this thread's list was the one stored.
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<NotifyDownloadBaseInfoCompletedEventHandler>(ref this.NotifyDownloadBaseInfoCompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
        }
        
        /// <summary>
        /// Same lock-free add/remove scheme as NotifyDownloadBaseInfoCompleted, applied to the
        /// UpdateBaseInfoDownloadTimeCompletedHandlers field.
        /// </summary>
        public event UpdateBaseInfoDownloadTimeCompletedEventHandler UpdateBaseInfoDownloadTimeCompleted {
            add {
                UpdateBaseInfoDownloadTimeCompletedEventHandler inumerableDelegate = this.UpdateBaseInfoDownloadTimeCompletedHandlers;
                UpdateBaseInfoDownloadTimeCompletedEventHandler lastDelegate;
                UpdateBaseInfoDownloadTimeCompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    UpdateBaseInfoDownloadTimeCompletedEventHandler newDelegate = ((UpdateBaseInfoDownloadTimeCompletedEventHandler)(System.Delegate.Combine(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    // A changed field between the read and this exchange makes the returned
                    // reference differ from comparandDelegate, so the combine is redone from the
                    // fresh list.
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<UpdateBaseInfoDownloadTimeCompletedEventHandler>(ref this.UpdateBaseInfoDownloadTimeCompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
            remove {
                UpdateBaseInfoDownloadTimeCompletedEventHandler inumerableDelegate = this.UpdateBaseInfoDownloadTimeCompletedHandlers;
                UpdateBaseInfoDownloadTimeCompletedEventHandler lastDelegate;
                UpdateBaseInfoDownloadTimeCompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    // Removing a handler that was never added leaves the list as it is; removing
                    // the last one sets the field to null.
                    UpdateBaseInfoDownloadTimeCompletedEventHandler newDelegate = ((UpdateBaseInfoDownloadTimeCompletedEventHandler)(System.Delegate.Remove(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<UpdateBaseInfoDownloadTimeCompletedEventHandler>(ref this.UpdateBaseInfoDownloadTimeCompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap handler management, kept in the
        /// CheckBaseInfoDownloadNoticeCompletedHandlers field.
        /// </summary>
        public event CheckBaseInfoDownloadNoticeCompletedEventHandler CheckBaseInfoDownloadNoticeCompleted {
            add {
                CheckBaseInfoDownloadNoticeCompletedEventHandler inumerableDelegate = this.CheckBaseInfoDownloadNoticeCompletedHandlers;
                CheckBaseInfoDownloadNoticeCompletedEventHandler lastDelegate;
                CheckBaseInfoDownloadNoticeCompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    CheckBaseInfoDownloadNoticeCompletedEventHandler newDelegate = ((CheckBaseInfoDownloadNoticeCompletedEventHandler)(System.Delegate.Combine(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    // Publishes the combined list only when no other thread has replaced it since
                    // the snapshot; otherwise the loop repeats.
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<CheckBaseInfoDownloadNoticeCompletedEventHandler>(ref this.CheckBaseInfoDownloadNoticeCompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
            remove {
                CheckBaseInfoDownloadNoticeCompletedEventHandler inumerableDelegate = this.CheckBaseInfoDownloadNoticeCompletedHandlers;
                CheckBaseInfoDownloadNoticeCompletedEventHandler lastDelegate;
                CheckBaseInfoDownloadNoticeCompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    // Remove works on invocation lists, so a multicast value is removed only where
                    // it appears as a contiguous run at the end-most matching position.
                    CheckBaseInfoDownloadNoticeCompletedEventHandler newDelegate = ((CheckBaseInfoDownloadNoticeCompletedEventHandler)(System.Delegate.Remove(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<CheckBaseInfoDownloadNoticeCompletedEventHandler>(ref this.CheckBaseInfoDownloadNoticeCompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap handler management, kept in the UpdatePOSSalerCompletedHandlers
        /// field.
        /// </summary>
        public event UpdatePOSSalerCompletedEventHandler UpdatePOSSalerCompleted {
            add {
                UpdatePOSSalerCompletedEventHandler inumerableDelegate = this.UpdatePOSSalerCompletedHandlers;
                UpdatePOSSalerCompletedEventHandler lastDelegate;
                UpdatePOSSalerCompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    UpdatePOSSalerCompletedEventHandler newDelegate = ((UpdatePOSSalerCompletedEventHandler)(System.Delegate.Combine(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    // The retry loop has no upper bound; it simply repeats until one exchange
                    // wins, and under normal contention that takes a few passes.
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<UpdatePOSSalerCompletedEventHandler>(ref this.UpdatePOSSalerCompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
            remove {
                UpdatePOSSalerCompletedEventHandler inumerableDelegate = this.UpdatePOSSalerCompletedHandlers;
                UpdatePOSSalerCompletedEventHandler lastDelegate;
                UpdatePOSSalerCompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    UpdatePOSSalerCompletedEventHandler newDelegate = ((UpdatePOSSalerCompletedEventHandler)(System.Delegate.Remove(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<UpdatePOSSalerCompletedEventHandler>(ref this.UpdatePOSSalerCompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
        }
        
        /// <summary>
        /// Same compare-and-swap handler management, kept in the GetPOSID2012CompletedHandlers
        /// field.
        /// </summary>
        public event GetPOSID2012CompletedEventHandler GetPOSID2012Completed {
            add {
                GetPOSID2012CompletedEventHandler inumerableDelegate = this.GetPOSID2012CompletedHandlers;
                GetPOSID2012CompletedEventHandler lastDelegate;
                GetPOSID2012CompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    GetPOSID2012CompletedEventHandler newDelegate = ((GetPOSID2012CompletedEventHandler)(System.Delegate.Combine(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    // Success is detected by reference equality with the comparand, not by
                    // comparing handler contents, so a list rebuilt with equal handlers still
                    // counts as a change.
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<GetPOSID2012CompletedEventHandler>(ref this.GetPOSID2012CompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
            remove {
                GetPOSID2012CompletedEventHandler inumerableDelegate = this.GetPOSID2012CompletedHandlers;
                GetPOSID2012CompletedEventHandler lastDelegate;
                GetPOSID2012CompletedEventHandler comparandDelegate;
                do {
                    lastDelegate = inumerableDelegate;
                    // Delegate.Remove returns the correct delegate type here, which the cast
                    // needs, because value and the stored list share
                    // GetPOSID2012CompletedEventHandler.
                    GetPOSID2012CompletedEventHandler newDelegate = ((GetPOSID2012CompletedEventHandler)(System.Delegate.Remove(lastDelegate, value)));
                    comparandDelegate = inumerableDelegate;
                    inumerableDelegate = System.Threading.Interlocked.CompareExchange<GetPOSID2012CompletedEventHandler>(ref this.GetPOSID2012CompletedHandlers, newDelegate, comparandDelegate);
                }
                    while ((object.ReferenceEquals(inumerableDelegate, comparandDelegate) == false));
            }
        }
        
        /// <summary>
        /// The attribute sets the SOAP action and namespaces and selects literal, wrapped messages.
        /// The request element is named after the operation and each child after a parameter, so
        /// renaming a parameter changes the XML that is sent.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSList(string UserInfoString, string State, ref string errorMessage) {
            // Invoke finds this method's metadata by the name string, so it must match the C#
            // method name exactly. It blocks until the response arrives or the call fails. Server
            // faults and transport errors surface as exceptions to the caller because nothing here
            // catches them. errorMessage is a ref parameter, so its current value is sent as well.
            object[] results = this.Invoke("GetPOSList", new object[] {
                        UserInfoString,
                        State,
                        errorMessage});
            // The response array holds the return value first, then each ref parameter in
            // declaration order. With errorMessage as the only ref parameter, it is slot 1.
            errorMessage = ((string)(results[1]));
            // The cast unboxes nothing here; a DataSet reference is returned as deserialized from
            // the response.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState to the full overload.
        /// </summary>
        public void GetPOSListAsync(string UserInfoString, string State, string errorMessage) {
            this.GetPOSListAsync(UserInfoString, State, errorMessage, null);
        }
        
        /// <summary>
        /// Starts GetPOSList without blocking. The errorMessage argument is only sent, never
        /// updated here; the server's outputs arrive later through the GetPOSListCompleted event
        /// args.
        /// </summary>
        public void GetPOSListAsync(string UserInfoString, string State, string errorMessage, object userState) {
            // The callback is created once per client instance and reused by every later call, so
            // repeated calls allocate no new delegate.
            if ((this.GetPOSListOperationCompleted == null)) {
                this.GetPOSListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSListOperationCompleted);
            }
            // InvokeAsync returns at once and later runs the cached callback, posting it through
            // the synchronization context captured when the call started, for example back to a UI
            // thread.
            this.InvokeAsync("GetPOSList", new object[] {
                        UserInfoString,
                        State,
                        errorMessage}, this.GetPOSListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for every GetPOSList async call on this instance.
        /// </summary>
        private void OnGetPOSListOperationCompleted(object arg) {
            // With no subscriber the result, any error and the cancel flag are dropped without
            // notice.
            if ((this.GetPOSListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The typed event args keep the whole results array, so they expose the DataSet
                // and the returned errorMessage from the same positions the blocking method reads.
                this.GetPOSListCompleted(this, new GetPOSListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Wrapped literal call whose response carries a bool result plus the returned
        /// errorMessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POSIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool POSIDExist(string UserInfoString, string POSID, ref string errorMessage) {
            // Sends UserInfoString, POSID and the current errorMessage in that order. Invoke pairs
            // array entries with this method's parameters by position, so the order must follow
            // the signature.
            object[] results = this.Invoke("POSIDExist", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            // Slot 1 is the ref errorMessage, copied back over the caller's variable.
            errorMessage = ((string)(results[1]));
            // Unboxing throws InvalidCastException if slot 0 holds another type and
            // NullReferenceException if it is null.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void POSIDExistAsync(string UserInfoString, string POSID, string errorMessage) {
            this.POSIDExistAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <summary>
        /// The lazy callback field means the first async call on this instance sets up the
        /// completion path and later calls share it.
        /// </summary>
        public void POSIDExistAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.POSIDExistOperationCompleted == null)) {
                this.POSIDExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOSIDExistOperationCompleted);
            }
            // Arguments go in the same order as the blocking call; the bool outcome is read from
            // the event args when the call completes.
            this.InvokeAsync("POSIDExist", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.POSIDExistOperationCompleted, userState);
        }
        
        /// <summary>
        /// Builds POSIDExistCompletedEventArgs from the library args and raises
        /// POSIDExistCompleted, only if it has a subscriber.
        /// </summary>
        private void OnPOSIDExistOperationCompleted(object arg) {
            if ((this.POSIDExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POSIDExistCompleted(this, new POSIDExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends thirty-two string settings for one POS plus errorMessage in a single wrapped
        /// request; every value, flags included, travels as a string, so any conversion or parsing
        /// happens outside this method.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePOSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePOSInfo(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, ref string errorMessage) {
            // The array order is the signature order. Swapping two same-typed entries, such as
            // printer and printerPort, would still compile but send each value under the other's
            // element name.
            object[] results = this.Invoke("UpdatePOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        Warehouse,
                        allowOnCredit,
                        allowModiyPrice,
                        autoPrint,
                        onlinePOS,
                        showSummary,
                        accountName,
                        changeFocus,
                        sumAmount,
                        Staff,
                        printer,
                        printerPort,
                        customMonitorPort,
                        Memo,
                        h1,
                        h2,
                        h3,
                        h4,
                        t1,
                        t2,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryNeedPassword,
                        sellHistoryPassword,
                        PRANeedPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        printedPOSBillFeedLines,
                        errorMessage});
            // errorMessage is the only ref parameter, so it is results[1] even though it is the
            // 33rd argument sent.
            errorMessage = ((string)(results[1]));
            // Slot 0 holds the bool returned by the operation.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards all thirty-three values with a null userState.
        /// </summary>
        public void UpdatePOSInfoAsync(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, string errorMessage) {
            this.UpdatePOSInfoAsync(UserInfoString, POSID, Warehouse, allowOnCredit, allowModiyPrice, autoPrint, onlinePOS, showSummary, accountName, changeFocus, sumAmount, Staff, printer, printerPort, customMonitorPort, Memo, h1, h2, h3, h4, t1, t2, lowPricePassword, POSBillMode, sellHistoryNeedPassword, sellHistoryPassword, PRANeedPassword, PRAPassword, dotPosition, inputSales, openMessager, printedPOSBillFeedLines, errorMessage, null);
        }
        
        /// <summary>
        /// Non-blocking form of UpdatePOSInfo; errorMessage is sent only as input and the server's
        /// copy comes back through UpdatePOSInfoCompleted.
        /// </summary>
        public void UpdatePOSInfoAsync(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, string errorMessage, object userState) {
            // Callback field is filled on first use and reused afterward.
            if ((this.UpdatePOSInfoOperationCompleted == null)) {
                this.UpdatePOSInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePOSInfoOperationCompleted);
            }
            // Must list the values in the same order as the blocking call, since both map onto the
            // UpdatePOSInfo method's parameters by position.
            this.InvokeAsync("UpdatePOSInfo", new object[] {
                        UserInfoString,
                        POSID,
                        Warehouse,
                        allowOnCredit,
                        allowModiyPrice,
                        autoPrint,
                        onlinePOS,
                        showSummary,
                        accountName,
                        changeFocus,
                        sumAmount,
                        Staff,
                        printer,
                        printerPort,
                        customMonitorPort,
                        Memo,
                        h1,
                        h2,
                        h3,
                        h4,
                        t1,
                        t2,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryNeedPassword,
                        sellHistoryPassword,
                        PRANeedPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        printedPOSBillFeedLines,
                        errorMessage}, this.UpdatePOSInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion path for UpdatePOSInfo; wraps the library args into
        /// UpdatePOSInfoCompletedEventArgs when a handler is attached.
        /// </summary>
        private void OnUpdatePOSInfoOperationCompleted(object arg) {
            if ((this.UpdatePOSInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePOSInfoCompleted(this, new UpdatePOSInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Passes a table name, a column name and a value to the service as plain strings and
        /// receives a bool answer plus errorMessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DataExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DataExist(string UserInfoString, string TableName, string ColumnName, string Value, ref string errorMessage) {
            // Five request values in signature order; only errorMessage is also read back.
            object[] results = this.Invoke("DataExist", new object[] {
                        UserInfoString,
                        TableName,
                        ColumnName,
                        Value,
                        errorMessage});
            // Copies the returned errorMessage from slot 1 into the caller's variable.
            errorMessage = ((string)(results[1]));
            // Returns the bool from slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload of DataExistAsync.
        /// </summary>
        public void DataExistAsync(string UserInfoString, string TableName, string ColumnName, string Value, string errorMessage) {
            this.DataExistAsync(UserInfoString, TableName, ColumnName, Value, errorMessage, null);
        }
        
        /// <summary>
        /// Starts DataExist in the background; the result appears in DataExistCompletedEventArgs.
        /// </summary>
        public void DataExistAsync(string UserInfoString, string TableName, string ColumnName, string Value, string errorMessage, object userState) {
            if ((this.DataExistOperationCompleted == null)) {
                this.DataExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDataExistOperationCompleted);
            }
            // The four input strings and errorMessage are passed in the same order as the blocking
            // call.
            this.InvokeAsync("DataExist", new object[] {
                        UserInfoString,
                        TableName,
                        ColumnName,
                        Value,
                        errorMessage}, this.DataExistOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises DataExistCompleted with the converted args, skipping the raise when no handler is
        /// attached.
        /// </summary>
        private void OnDataExistOperationCompleted(object arg) {
            if ((this.DataExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DataExistCompleted(this, new DataExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Requests a DataSet for a date range; the two DateTime values are serialized as XML
        /// dateTime elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDailyCollectList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDailyCollectList(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, ref string errorMessage) {
            // StartDate and EndDate are boxed into the array; the bounds are sent exactly as
            // given, with no check that StartDate precedes EndDate.
            object[] results = this.Invoke("GetDailyCollectList", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        errorMessage});
            // Returned errorMessage sits in slot 1, after the DataSet.
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetDailyCollectListAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string errorMessage) {
            this.GetDailyCollectListAsync(UserInfoString, StartDate, EndDate, errorMessage, null);
        }
        
        /// <summary>
        /// Starts GetDailyCollectList asynchronously with the same arguments as the blocking form.
        /// </summary>
        public void GetDailyCollectListAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string errorMessage, object userState) {
            if ((this.GetDailyCollectListOperationCompleted == null)) {
                this.GetDailyCollectListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDailyCollectListOperationCompleted);
            }
            // Completion is delivered through the cached GetDailyCollectListOperationCompleted
            // callback.
            this.InvokeAsync("GetDailyCollectList", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        errorMessage}, this.GetDailyCollectListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps the completion data in GetDailyCollectListCompletedEventArgs and raises the event
        /// when a handler is attached.
        /// </summary>
        private void OnGetDailyCollectListOperationCompleted(object arg) {
            if ((this.GetDailyCollectListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDailyCollectListCompleted(this, new GetDailyCollectListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// One call returns a bool plus eleven ref values describing a single record and
        /// errorMessage. Every ref value is also sent in the request, so callers must supply
        /// initial values even when they only want the outputs.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDailyCollectDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDailyCollectDetail(string UserInfoString, string DailyCollectID, ref System.DateTime DailyCollectDate, ref string POSID, ref string Warehouse, ref string Staff, ref decimal TotalMoney, ref decimal DiscountMoney, ref decimal CheckOutMoney, ref decimal ReturnMoney, ref decimal DueMoney, ref decimal GatherMoney, ref decimal ReceivableIncomeMoney, ref string errorMessage) {
            // Request order follows the signature: two inputs, eleven ref values, then
            // errorMessage.
            object[] results = this.Invoke("GetDailyCollectDetail", new object[] {
                        UserInfoString,
                        DailyCollectID,
                        DailyCollectDate,
                        POSID,
                        Warehouse,
                        Staff,
                        TotalMoney,
                        DiscountMoney,
                        CheckOutMoney,
                        ReturnMoney,
                        DueMoney,
                        GatherMoney,
                        ReceivableIncomeMoney,
                        errorMessage});
            // Ref outputs fill slots 1 through 12 in declaration order after the return value in
            // slot 0. TotalMoney is the fifth ref parameter, after DailyCollectDate, POSID,
            // Warehouse and Staff, so it is read from results[5].
            DailyCollectDate = ((System.DateTime)(results[1]));
            POSID = ((string)(results[2]));
            Warehouse = ((string)(results[3]));
            Staff = ((string)(results[4]));
            // The decimal casts unbox directly; a mismatch between slot and type throws
            // InvalidCastException and leaves the earlier ref variables already overwritten.
            TotalMoney = ((decimal)(results[5]));
            DiscountMoney = ((decimal)(results[6]));
            CheckOutMoney = ((decimal)(results[7]));
            ReturnMoney = ((decimal)(results[8]));
            DueMoney = ((decimal)(results[9]));
            GatherMoney = ((decimal)(results[10]));
            ReceivableIncomeMoney = ((decimal)(results[11]));
            // errorMessage is the twelfth ref parameter, so it comes from slot 12.
            errorMessage = ((string)(results[12]));
            // The bool result is returned last, after all ref variables have been updated.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Async overload with a null userState; the ref values of the blocking form become plain
        /// inputs here.
        /// </summary>
        public void GetDailyCollectDetailAsync(string UserInfoString, string DailyCollectID, System.DateTime DailyCollectDate, string POSID, string Warehouse, string Staff, decimal TotalMoney, decimal DiscountMoney, decimal CheckOutMoney, decimal ReturnMoney, decimal DueMoney, decimal GatherMoney, decimal ReceivableIncomeMoney, string errorMessage) {
            this.GetDailyCollectDetailAsync(UserInfoString, DailyCollectID, DailyCollectDate, POSID, Warehouse, Staff, TotalMoney, DiscountMoney, CheckOutMoney, ReturnMoney, DueMoney, GatherMoney, ReceivableIncomeMoney, errorMessage, null);
        }
        
        /// <summary>
        /// Sends the same fourteen values as the blocking call without waiting. The eleven record
        /// values and errorMessage returned by the server are reachable only through
        /// GetDailyCollectDetailCompletedEventArgs.
        /// </summary>
        public void GetDailyCollectDetailAsync(string UserInfoString, string DailyCollectID, System.DateTime DailyCollectDate, string POSID, string Warehouse, string Staff, decimal TotalMoney, decimal DiscountMoney, decimal CheckOutMoney, decimal ReturnMoney, decimal DueMoney, decimal GatherMoney, decimal ReceivableIncomeMoney, string errorMessage, object userState) {
            // First async call creates the shared callback for this operation.
            if ((this.GetDailyCollectDetailOperationCompleted == null)) {
                this.GetDailyCollectDetailOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetDailyCollectDetailOperationCompleted);
            }
            // Value order must stay identical to the blocking call so the response slots keep the
            // same meaning in the event args.
            this.InvokeAsync("GetDailyCollectDetail", new object[] {
                        UserInfoString,
                        DailyCollectID,
                        DailyCollectDate,
                        POSID,
                        Warehouse,
                        Staff,
                        TotalMoney,
                        DiscountMoney,
                        CheckOutMoney,
                        ReturnMoney,
                        DueMoney,
                        GatherMoney,
                        ReceivableIncomeMoney,
                        errorMessage}, this.GetDailyCollectDetailOperationCompleted, userState);
        }
        
        /// <summary>
        /// Converts the completion data into GetDailyCollectDetailCompletedEventArgs, which
        /// receives the same results array the blocking method reads.
        /// </summary>
        private void OnGetDailyCollectDetailOperationCompleted(object arg) {
            if ((this.GetDailyCollectDetailCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetDailyCollectDetailCompleted(this, new GetDailyCollectDetailCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Queries the service about one POSID and returns its bool answer together with
        /// errorMessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POSUsed", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool POSUsed(string UserInfoString, string POSID, ref string errorMessage) {
            // Sends UserInfoString, POSID and errorMessage in signature order.
            object[] results = this.Invoke("POSUsed", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            // Slot 1 carries the returned errorMessage.
            errorMessage = ((string)(results[1]));
            // Slot 0 holds the bool result.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void POSUsedAsync(string UserInfoString, string POSID, string errorMessage) {
            this.POSUsedAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <summary>
        /// Starts POSUsed in the background; the answer comes through POSUsedCompleted.
        /// </summary>
        public void POSUsedAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.POSUsedOperationCompleted == null)) {
                this.POSUsedOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOSUsedOperationCompleted);
            }
            // The cached callback receives the completion for every POSUsed call started on this
            // instance.
            this.InvokeAsync("POSUsed", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.POSUsedOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises POSUsedCompleted with the converted args when a handler exists.
        /// </summary>
        private void OnPOSUsedOperationCompleted(object arg) {
            if ((this.POSUsedCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POSUsedCompleted(this, new POSUsedCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends an existing POSID and a new one to the service and returns its bool outcome and
        /// errorMessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdatePOSID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdatePOSID(string UserInfoString, string OperatingPOSID, string NewPOSID, ref string errorMessage) {
            // OperatingPOSID goes before NewPOSID. Both are strings, so swapping them would
            // compile but send each value under the other's element name.
            object[] results = this.Invoke("UpdatePOSID", new object[] {
                        UserInfoString,
                        OperatingPOSID,
                        NewPOSID,
                        errorMessage});
            // Returned errorMessage from slot 1.
            errorMessage = ((string)(results[1]));
            // The bool result is in slot 0.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void UpdatePOSIDAsync(string UserInfoString, string OperatingPOSID, string NewPOSID, string errorMessage) {
            this.UpdatePOSIDAsync(UserInfoString, OperatingPOSID, NewPOSID, errorMessage, null);
        }
        
        /// <summary>
        /// Async form of UpdatePOSID; both identifiers are sent in the same order as the blocking
        /// call.
        /// </summary>
        public void UpdatePOSIDAsync(string UserInfoString, string OperatingPOSID, string NewPOSID, string errorMessage, object userState) {
            if ((this.UpdatePOSIDOperationCompleted == null)) {
                this.UpdatePOSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdatePOSIDOperationCompleted);
            }
            // Completion arrives through the cached UpdatePOSIDOperationCompleted callback.
            this.InvokeAsync("UpdatePOSID", new object[] {
                        UserInfoString,
                        OperatingPOSID,
                        NewPOSID,
                        errorMessage}, this.UpdatePOSIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Wraps completion data into UpdatePOSIDCompletedEventArgs and raises the event when
        /// subscribed.
        /// </summary>
        private void OnUpdatePOSIDOperationCompleted(object arg) {
            if ((this.UpdatePOSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.UpdatePOSIDCompleted(this, new UpdatePOSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Sends a POSID to the ActivePOS operation and returns its bool outcome and errorMessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActivePOS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActivePOS(string UserInfoString, string POSID, ref string errorMessage) {
            // Request values in signature order; errorMessage is both sent and read back.
            object[] results = this.Invoke("ActivePOS", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            // Copies the returned errorMessage from slot 1.
            errorMessage = ((string)(results[1]));
            // The bool from slot 0 is the method's return value.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload.
        /// </summary>
        public void ActivePOSAsync(string UserInfoString, string POSID, string errorMessage) {
            this.ActivePOSAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <summary>
        /// Starts ActivePOS asynchronously; the outcome is read from ActivePOSCompletedEventArgs.
        /// </summary>
        public void ActivePOSAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.ActivePOSOperationCompleted == null)) {
                this.ActivePOSOperationCompleted = new System.Threading.SendOrPostCallback(this.OnActivePOSOperationCompleted);
            }
            // Uses the shared callback, created lazily on the first call.
            this.InvokeAsync("ActivePOS", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.ActivePOSOperationCompleted, userState);
        }
        
        /// <summary>
        /// Raises ActivePOSCompleted with the converted args when a handler is attached.
        /// </summary>
        private void OnActivePOSOperationCompleted(object arg) {
            if ((this.ActivePOSCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.ActivePOSCompleted(this, new ActivePOSCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a DataSet for one POSID, plus errorMessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetUnaccountingDailyCollectID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetUnaccountingDailyCollectID(string UserInfoString, string POSID, ref string errorMessage) {
            // Sends UserInfoString, POSID and errorMessage in signature order.
            object[] results = this.Invoke("GetUnaccountingDailyCollectID", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage});
            // The returned errorMessage follows the DataSet, in slot 1.
            errorMessage = ((string)(results[1]));
            // The DataSet reference from slot 0 is returned to the caller.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Forwards with a null userState.
        /// </summary>
        public void GetUnaccountingDailyCollectIDAsync(string UserInfoString, string POSID, string errorMessage) {
            this.GetUnaccountingDailyCollectIDAsync(UserInfoString, POSID, errorMessage, null);
        }
        
        /// <summary>
        /// Asynchronous form; the DataSet arrives in
        /// GetUnaccountingDailyCollectIDCompletedEventArgs.
        /// </summary>
        public void GetUnaccountingDailyCollectIDAsync(string UserInfoString, string POSID, string errorMessage, object userState) {
            if ((this.GetUnaccountingDailyCollectIDOperationCompleted == null)) {
                this.GetUnaccountingDailyCollectIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetUnaccountingDailyCollectIDOperationCompleted);
            }
            // Completion is routed to the cached GetUnaccountingDailyCollectIDOperationCompleted
            // callback.
            this.InvokeAsync("GetUnaccountingDailyCollectID", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.GetUnaccountingDailyCollectIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Last completion handler. Like the others, it raises its event only when a subscriber
        /// exists, so results of unobserved async calls are discarded.
        /// </summary>
        private void OnGetUnaccountingDailyCollectIDOperationCompleted(object arg) {
            if ((this.GetUnaccountingDailyCollectIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetUnaccountingDailyCollectIDCompleted(this, new GetUnaccountingDailyCollectIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
