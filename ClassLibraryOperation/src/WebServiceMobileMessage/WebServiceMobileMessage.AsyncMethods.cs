/*
 * Exposes thirteen remote SOAP operations in three shapes each: a blocking method, a pair of Async
 * overloads, and a private completion handler. The blocking method packs its arguments into an
 * object array, calls the inherited Invoke, then unpacks the returned array into its return value
 * and ref parameters. The Async overloads start the same exchange through InvokeAsync and return
 * at once. When the exchange ends, the base class calls a SendOrPostCallback that is cached in a
 * per-operation field on first use, and that callback raises the operation's Completed event. An
 * async caller sees results only through that event, so a handler must be attached before the call
 * finishes or the outcome is dropped.
 */
namespace ClassLibraryOperation.WebServiceMobileMessage {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class WebServiceMobileMessage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The SOAP action and the request and response namespaces here must match the service
        /// description. Document/literal wrapped style sends all parameters as child elements of
        /// one wrapper element named after the operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getWaitSendConfirmMessageList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getWaitSendConfirmMessageList(string UserInfoString, ref string errorMessage) {
            // Invoke looks up this proxy method's SOAP metadata by the name string, so the string
            // must stay equal to the C# method name. Values are matched to parameters by position,
            // so the array must follow the declared parameter order. errorMessage is sent too
            // because ref parameters travel in both directions.
            object[] results = this.Invoke("getWaitSendConfirmMessageList", new object[] {
                        UserInfoString,
                        errorMessage});
            // The reply array holds the return value at index 0, then the ref parameters in
            // declaration order. errorMessage is the only ref parameter here, so it sits at index
            // 1. A null string from the service overwrites the caller's value with null.
            errorMessage = ((string)(results[1]));
            // The cast expects the deserializer to have produced a DataSet; any other type throws
            // InvalidCastException here instead of reaching the caller.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Passes a null user state, so every call made through this overload reports a null
        /// UserState in its completed event. errorMessage is taken by value; the service's reply
        /// comes back only inside the Results handed to the event.
        /// </summary>
        public void getWaitSendConfirmMessageListAsync(string UserInfoString, string errorMessage) {
            this.getWaitSendConfirmMessageListAsync(UserInfoString, errorMessage, null);
        }
        
        /// <summary>
        /// userState is not read here; it is passed to InvokeAsync and returns as UserState in the
        /// completed event, letting a caller match overlapping replies to their requests.
        /// </summary>
        public void getWaitSendConfirmMessageListAsync(string UserInfoString, string errorMessage, object userState) {
            // The callback delegate is built on the first async call and kept in the field, so
            // later calls reuse one delegate instead of allocating another.
            if ((this.getWaitSendConfirmMessageListOperationCompleted == null)) {
                this.getWaitSendConfirmMessageListOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetWaitSendConfirmMessageListOperationCompleted);
            }
            // InvokeAsync returns immediately. When the exchange ends, the base class invokes the
            // stored callback through the synchronization context current at the time of this
            // call, passing an InvokeCompletedEventArgs.
            this.InvokeAsync("getWaitSendConfirmMessageList", new object[] {
                        UserInfoString,
                        errorMessage}, this.getWaitSendConfirmMessageListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs once per finished async call. arg carries the reply array, any error, the cancelled
        /// flag and the user state.
        /// </summary>
        private void OngetWaitSendConfirmMessageListOperationCompleted(object arg) {
            // With no subscriber the outcome, including any error, is discarded without notice.
            if ((this.getWaitSendConfirmMessageListCompleted != null)) {
                // The cast relies on the base class passing an InvokeCompletedEventArgs to every
                // callback registered through InvokeAsync.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Copies results, error, cancellation flag and user state into this operation's
                // own event-args type and raises the event with this proxy as sender.
                this.getWaitSendConfirmMessageListCompleted(this, new getWaitSendConfirmMessageListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding as the previous operation; only the action and the element name differ.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getMessageParas", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getMessageParas(string UserInfoString, ref string errorMessage) {
            // Sends the user info string and the current errorMessage; the reply carries a DataSet
            // and the updated message.
            object[] results = this.Invoke("getMessageParas", new object[] {
                        UserInfoString,
                        errorMessage});
            // Index 1 is errorMessage, the sole ref parameter.
            errorMessage = ((string)(results[1]));
            // Unboxes nothing; a reference cast, so a null DataSet in the reply reaches the caller
            // as null.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null user state; the reply's errorMessage is reachable only from the completed event.
        /// </summary>
        public void getMessageParasAsync(string UserInfoString, string errorMessage) {
            this.getMessageParasAsync(UserInfoString, errorMessage, null);
        }
        
        public void getMessageParasAsync(string UserInfoString, string errorMessage, object userState) {
            // Lazily creates and caches the completion delegate for this operation, as with the
            // other operations.
            if ((this.getMessageParasOperationCompleted == null)) {
                this.getMessageParasOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetMessageParasOperationCompleted);
            }
            // Starts the exchange without blocking; the array order mirrors the synchronous call.
            this.InvokeAsync("getMessageParas", new object[] {
                        UserInfoString,
                        errorMessage}, this.getMessageParasOperationCompleted, userState);
        }
        
        /// <summary>
        /// Called by the base class when the async getMessageParas call ends.
        /// </summary>
        private void OngetMessageParasOperationCompleted(object arg) {
            if ((this.getMessageParasCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Wraps the base-class arguments in this operation's completed event args and
                // raises the event.
                this.getMessageParasCompleted(this, new getMessageParasCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/executeMessageTrans", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool executeMessageTrans(string UserInfoString, string UID, string messageID, string sender, ref string errorMessage) {
            // Of the five values sent, only errorMessage is ref, so the reply array has two
            // entries: the bool result and the message. UID, messageID and sender are sent and
            // never read back.
            object[] results = this.Invoke("executeMessageTrans", new object[] {
                        UserInfoString,
                        UID,
                        messageID,
                        sender,
                        errorMessage});
            // errorMessage at index 1; the three in-only strings take no slots in the reply.
            errorMessage = ((string)(results[1]));
            // Unboxing to bool requires a boxed bool at index 0; any other boxed type throws
            // InvalidCastException.
            return ((bool)(results[0]));
        }
        
        public void executeMessageTransAsync(string UserInfoString, string UID, string messageID, string sender, string errorMessage) {
            // Forwards with a null user state.
            this.executeMessageTransAsync(UserInfoString, UID, messageID, sender, errorMessage, null);
        }
        
        /// <summary>
        /// errorMessage is by value here, so a caller's variable is never updated; the service's
        /// message appears only in the event's Results.
        /// </summary>
        public void executeMessageTransAsync(string UserInfoString, string UID, string messageID, string sender, string errorMessage, object userState) {
            if ((this.executeMessageTransOperationCompleted == null)) {
                this.executeMessageTransOperationCompleted = new System.Threading.SendOrPostCallback(this.OnexecuteMessageTransOperationCompleted);
            }
            // Same five values in the same order as the synchronous call.
            this.InvokeAsync("executeMessageTrans", new object[] {
                        UserInfoString,
                        UID,
                        messageID,
                        sender,
                        errorMessage}, this.executeMessageTransOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for executeMessageTrans; does nothing if no handler is attached.
        /// </summary>
        private void OnexecuteMessageTransOperationCompleted(object arg) {
            if ((this.executeMessageTransCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completed event with the base-class results.
                this.executeMessageTransCompleted(this, new executeMessageTransCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkMessageCanSend", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkMessageCanSend(string UserInfoString, int messageCount, ref bool isCan, ref decimal useableMoney, ref decimal price, ref string errStr) {
            // All six values go out, including the current values of the four ref parameters,
            // since ref values are sent as well as returned.
            object[] results = this.Invoke("checkMessageCanSend", new object[] {
                        UserInfoString,
                        messageCount,
                        isCan,
                        useableMoney,
                        price,
                        errStr});
            // Reply layout is [result, isCan, useableMoney, price, errStr]. messageCount is
            // in-only and takes no slot, which is why isCan is at 1 rather than 2.
            isCan = ((bool)(results[1]));
            // useableMoney comes from index 2 and is unboxed as decimal.
            useableMoney = ((decimal)(results[2]));
            // price is at index 3. In checkMessageCanSendMobileMessageService it sits at index 2
            // because that operation returns no useableMoney.
            price = ((decimal)(results[3]));
            // errStr is last, index 4, following declaration order.
            errStr = ((string)(results[4]));
            // The bool return is always at index 0, read last only after the ref values are
            // assigned.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The four ref-style values are by value here; the service's updated values arrive only
        /// through the event's Results.
        /// </summary>
        public void checkMessageCanSendAsync(string UserInfoString, int messageCount, bool isCan, decimal useableMoney, decimal price, string errStr) {
            this.checkMessageCanSendAsync(UserInfoString, messageCount, isCan, useableMoney, price, errStr, null);
        }
        
        /// <summary>
        /// Same six values as the synchronous call; userState rides along to the event.
        /// </summary>
        public void checkMessageCanSendAsync(string UserInfoString, int messageCount, bool isCan, decimal useableMoney, decimal price, string errStr, object userState) {
            if ((this.checkMessageCanSendOperationCompleted == null)) {
                // Delegate created once and reused for every later checkMessageCanSend async call.
                this.checkMessageCanSendOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckMessageCanSendOperationCompleted);
            }
            this.InvokeAsync("checkMessageCanSend", new object[] {
                        UserInfoString,
                        messageCount,
                        isCan,
                        useableMoney,
                        price,
                        errStr}, this.checkMessageCanSendOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for checkMessageCanSend; no handler means the reply is dropped.
        /// </summary>
        private void OncheckMessageCanSendOperationCompleted(object arg) {
            if ((this.checkMessageCanSendCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completed event; the reply's four extra values are in the
                // Results array at the indices listed above.
                this.checkMessageCanSendCompleted(this, new checkMessageCanSendCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkExistLoginKQMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkExistLoginKQMessage(string UserInfoString, string kaoqinType, ref bool isSended, ref string errStr) {
            // Sends four values; isSended and errStr are ref, kaoqinType is in-only.
            object[] results = this.Invoke("checkExistLoginKQMessage", new object[] {
                        UserInfoString,
                        kaoqinType,
                        isSended,
                        errStr});
            // Reply layout is [result, isSended, errStr]; kaoqinType takes no slot, so isSended is
            // at 1.
            isSended = ((bool)(results[1]));
            errStr = ((string)(results[2]));
            // Unboxes the bool result from index 0.
            return ((bool)(results[0]));
        }
        
        public void checkExistLoginKQMessageAsync(string UserInfoString, string kaoqinType, bool isSended, string errStr) {
            // Null user state; isSended and errStr are by value and never updated here.
            this.checkExistLoginKQMessageAsync(UserInfoString, kaoqinType, isSended, errStr, null);
        }
        
        public void checkExistLoginKQMessageAsync(string UserInfoString, string kaoqinType, bool isSended, string errStr, object userState) {
            if ((this.checkExistLoginKQMessageOperationCompleted == null)) {
                this.checkExistLoginKQMessageOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckExistLoginKQMessageOperationCompleted);
            }
            // Starts the exchange with the same four values in order.
            this.InvokeAsync("checkExistLoginKQMessage", new object[] {
                        UserInfoString,
                        kaoqinType,
                        isSended,
                        errStr}, this.checkExistLoginKQMessageOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for checkExistLoginKQMessage; ignored when no handler is attached.
        /// </summary>
        private void OncheckExistLoginKQMessageOperationCompleted(object arg) {
            if ((this.checkExistLoginKQMessageCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkExistLoginKQMessageCompleted(this, new checkExistLoginKQMessageCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkMessageCanSendMobileMessageService", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkMessageCanSendMobileMessageService(string UserInfoString, string userID, int messageCount, ref bool isCan, ref decimal price, ref string errStr) {
            // Like checkMessageCanSend, but sends a userID and asks for no useableMoney, which
            // shifts the reply indices.
            object[] results = this.Invoke("checkMessageCanSendMobileMessageService", new object[] {
                        UserInfoString,
                        userID,
                        messageCount,
                        isCan,
                        price,
                        errStr});
            // Reply layout is [result, isCan, price, errStr]. userID and messageCount are in-only,
            // so isCan is at 1.
            isCan = ((bool)(results[1]));
            // price at index 2, unboxed as decimal.
            price = ((decimal)(results[2]));
            // errStr at index 3, the last ref parameter.
            errStr = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        public void checkMessageCanSendMobileMessageServiceAsync(string UserInfoString, string userID, int messageCount, bool isCan, decimal price, string errStr) {
            // Null user state; ref values are by value in the async path.
            this.checkMessageCanSendMobileMessageServiceAsync(UserInfoString, userID, messageCount, isCan, price, errStr, null);
        }
        
        public void checkMessageCanSendMobileMessageServiceAsync(string UserInfoString, string userID, int messageCount, bool isCan, decimal price, string errStr, object userState) {
            if ((this.checkMessageCanSendMobileMessageServiceOperationCompleted == null)) {
                this.checkMessageCanSendMobileMessageServiceOperationCompleted = new System.Threading.SendOrPostCallback(this.OncheckMessageCanSendMobileMessageServiceOperationCompleted);
            }
            // Six values in declaration order; the async reply's Results use the same index layout
            // as the synchronous call.
            this.InvokeAsync("checkMessageCanSendMobileMessageService", new object[] {
                        UserInfoString,
                        userID,
                        messageCount,
                        isCan,
                        price,
                        errStr}, this.checkMessageCanSendMobileMessageServiceOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for this operation; raises nothing without a subscriber.
        /// </summary>
        private void OncheckMessageCanSendMobileMessageServiceOperationCompleted(object arg) {
            if ((this.checkMessageCanSendMobileMessageServiceCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.checkMessageCanSendMobileMessageServiceCompleted(this, new checkMessageCanSendMobileMessageServiceCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertAddMoneyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertAddMoneyList(string UserInfoString, string UserID, System.DateTime TerminateDate, System.DateTime BillDate, System.DateTime HKDate, string OperationCategory, string BillID, string AddMoneyListAbstract, decimal addMoney, decimal minusMoney, string FKMethod, string HKID, decimal HKMoney, string HKPeople, string fapiaoID, string checkStaff, string YWStaff, string operateStaff, string CZAbstract, string CZType, ref string errorMessage) {
            // Twenty-one values go out by position. Reordering the method's parameters without
            // reordering this array would send values under the wrong element names, with no
            // compile-time error.
            object[] results = this.Invoke("InsertAddMoneyList", new object[] {
                        UserInfoString,
                        UserID,
                        TerminateDate,
                        BillDate,
                        HKDate,
                        OperationCategory,
                        BillID,
                        AddMoneyListAbstract,
                        addMoney,
                        minusMoney,
                        FKMethod,
                        HKID,
                        HKMoney,
                        HKPeople,
                        fapiaoID,
                        checkStaff,
                        YWStaff,
                        operateStaff,
                        CZAbstract,
                        CZType,
                        errorMessage});
            // Despite twenty-one inputs, only errorMessage is ref, so it is the only value read
            // back, at index 1.
            errorMessage = ((string)(results[1]));
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        public void InsertAddMoneyListAsync(string UserInfoString, string UserID, System.DateTime TerminateDate, System.DateTime BillDate, System.DateTime HKDate, string OperationCategory, string BillID, string AddMoneyListAbstract, decimal addMoney, decimal minusMoney, string FKMethod, string HKID, decimal HKMoney, string HKPeople, string fapiaoID, string checkStaff, string YWStaff, string operateStaff, string CZAbstract, string CZType, string errorMessage) {
            // Forwards all twenty-one arguments with a null user state.
            this.InsertAddMoneyListAsync(UserInfoString, UserID, TerminateDate, BillDate, HKDate, OperationCategory, BillID, AddMoneyListAbstract, addMoney, minusMoney, FKMethod, HKID, HKMoney, HKPeople, fapiaoID, checkStaff, YWStaff, operateStaff, CZAbstract, CZType, errorMessage, null);
        }
        
        /// <summary>
        /// The same twenty-one values as the synchronous call, in the same order, plus userState,
        /// which is not sent to the service.
        /// </summary>
        public void InsertAddMoneyListAsync(string UserInfoString, string UserID, System.DateTime TerminateDate, System.DateTime BillDate, System.DateTime HKDate, string OperationCategory, string BillID, string AddMoneyListAbstract, decimal addMoney, decimal minusMoney, string FKMethod, string HKID, decimal HKMoney, string HKPeople, string fapiaoID, string checkStaff, string YWStaff, string operateStaff, string CZAbstract, string CZType, string errorMessage, object userState) {
            if ((this.InsertAddMoneyListOperationCompleted == null)) {
                // Delegate cached for later InsertAddMoneyList async calls.
                this.InsertAddMoneyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertAddMoneyListOperationCompleted);
            }
            // Starts the exchange without blocking.
            this.InvokeAsync("InsertAddMoneyList", new object[] {
                        UserInfoString,
                        UserID,
                        TerminateDate,
                        BillDate,
                        HKDate,
                        OperationCategory,
                        BillID,
                        AddMoneyListAbstract,
                        addMoney,
                        minusMoney,
                        FKMethod,
                        HKID,
                        HKMoney,
                        HKPeople,
                        fapiaoID,
                        checkStaff,
                        YWStaff,
                        operateStaff,
                        CZAbstract,
                        CZType,
                        errorMessage}, this.InsertAddMoneyListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for InsertAddMoneyList; drops the reply if no handler is attached.
        /// </summary>
        private void OnInsertAddMoneyListOperationCompleted(object arg) {
            if ((this.InsertAddMoneyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertAddMoneyListCompleted(this, new InsertAddMoneyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateAddMoneyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateAddMoneyList(string UserInfoString, string UserID, System.DateTime TerminateDate, System.DateTime BillDate, System.DateTime HKDate, string OperationCategory, string BillID, string AddMoneyListAbstract, decimal addMoney, decimal minusMoney, string FKMethod, string HKID, decimal HKMoney, string HKPeople, string fapiaoID, string checkStaff, string YWStaff, string operateStaff, string CZAbstract, string CZType, ref string errorMessage) {
            // Same parameter list and order as InsertAddMoneyList; only the operation name
            // differs, so the two arrays must be kept in step with their own signatures
            // separately.
            object[] results = this.Invoke("UpdateAddMoneyList", new object[] {
                        UserInfoString,
                        UserID,
                        TerminateDate,
                        BillDate,
                        HKDate,
                        OperationCategory,
                        BillID,
                        AddMoneyListAbstract,
                        addMoney,
                        minusMoney,
                        FKMethod,
                        HKID,
                        HKMoney,
                        HKPeople,
                        fapiaoID,
                        checkStaff,
                        YWStaff,
                        operateStaff,
                        CZAbstract,
                        CZType,
                        errorMessage});
            // errorMessage is at index 1, as in the insert call.
            errorMessage = ((string)(results[1]));
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        public void UpdateAddMoneyListAsync(string UserInfoString, string UserID, System.DateTime TerminateDate, System.DateTime BillDate, System.DateTime HKDate, string OperationCategory, string BillID, string AddMoneyListAbstract, decimal addMoney, decimal minusMoney, string FKMethod, string HKID, decimal HKMoney, string HKPeople, string fapiaoID, string checkStaff, string YWStaff, string operateStaff, string CZAbstract, string CZType, string errorMessage) {
            this.UpdateAddMoneyListAsync(UserInfoString, UserID, TerminateDate, BillDate, HKDate, OperationCategory, BillID, AddMoneyListAbstract, addMoney, minusMoney, FKMethod, HKID, HKMoney, HKPeople, fapiaoID, checkStaff, YWStaff, operateStaff, CZAbstract, CZType, errorMessage, null);
        }
        
        /// <summary>
        /// Async form of UpdateAddMoneyList; errorMessage is by value.
        /// </summary>
        public void UpdateAddMoneyListAsync(string UserInfoString, string UserID, System.DateTime TerminateDate, System.DateTime BillDate, System.DateTime HKDate, string OperationCategory, string BillID, string AddMoneyListAbstract, decimal addMoney, decimal minusMoney, string FKMethod, string HKID, decimal HKMoney, string HKPeople, string fapiaoID, string checkStaff, string YWStaff, string operateStaff, string CZAbstract, string CZType, string errorMessage, object userState) {
            if ((this.UpdateAddMoneyListOperationCompleted == null)) {
                this.UpdateAddMoneyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnUpdateAddMoneyListOperationCompleted);
            }
            // Twenty-one values in declaration order.
            this.InvokeAsync("UpdateAddMoneyList", new object[] {
                        UserInfoString,
                        UserID,
                        TerminateDate,
                        BillDate,
                        HKDate,
                        OperationCategory,
                        BillID,
                        AddMoneyListAbstract,
                        addMoney,
                        minusMoney,
                        FKMethod,
                        HKID,
                        HKMoney,
                        HKPeople,
                        fapiaoID,
                        checkStaff,
                        YWStaff,
                        operateStaff,
                        CZAbstract,
                        CZType,
                        errorMessage}, this.UpdateAddMoneyListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for UpdateAddMoneyList.
        /// </summary>
        private void OnUpdateAddMoneyListOperationCompleted(object arg) {
            if ((this.UpdateAddMoneyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed event with the base-class results.
                this.UpdateAddMoneyListCompleted(this, new UpdateAddMoneyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteAddMoneyList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteAddMoneyList(string UserInfoString, string UserID, string OperationCategory, string BillID, ref string errorMessage) {
            // Sends five values; only errorMessage is ref.
            object[] results = this.Invoke("DeleteAddMoneyList", new object[] {
                        UserInfoString,
                        UserID,
                        OperationCategory,
                        BillID,
                        errorMessage});
            // Reply layout is [result, errorMessage].
            errorMessage = ((string)(results[1]));
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        public void DeleteAddMoneyListAsync(string UserInfoString, string UserID, string OperationCategory, string BillID, string errorMessage) {
            this.DeleteAddMoneyListAsync(UserInfoString, UserID, OperationCategory, BillID, errorMessage, null);
        }
        
        /// <summary>
        /// Async form; userState passes through to the event.
        /// </summary>
        public void DeleteAddMoneyListAsync(string UserInfoString, string UserID, string OperationCategory, string BillID, string errorMessage, object userState) {
            if ((this.DeleteAddMoneyListOperationCompleted == null)) {
                this.DeleteAddMoneyListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeleteAddMoneyListOperationCompleted);
            }
            this.InvokeAsync("DeleteAddMoneyList", new object[] {
                        UserInfoString,
                        UserID,
                        OperationCategory,
                        BillID,
                        errorMessage}, this.DeleteAddMoneyListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for DeleteAddMoneyList; no subscriber means no notice.
        /// </summary>
        private void OnDeleteAddMoneyListOperationCompleted(object arg) {
            if ((this.DeleteAddMoneyListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeleteAddMoneyListCompleted(this, new DeleteAddMoneyListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getNewAddMoneyID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string getNewAddMoneyID(string UserInfoString, string userID, ref string errorMessage) {
            // Sends three values; the service returns a string and the updated errorMessage.
            object[] results = this.Invoke("getNewAddMoneyID", new object[] {
                        UserInfoString,
                        userID,
                        errorMessage});
            // errorMessage at index 1.
            errorMessage = ((string)(results[1]));
            // A reference cast, so a null id from the service reaches the caller as null instead
            // of throwing.
            return ((string)(results[0]));
        }
        
        public void getNewAddMoneyIDAsync(string UserInfoString, string userID, string errorMessage) {
            this.getNewAddMoneyIDAsync(UserInfoString, userID, errorMessage, null);
        }
        
        /// <summary>
        /// Async form; the new id arrives only in the event's Results.
        /// </summary>
        public void getNewAddMoneyIDAsync(string UserInfoString, string userID, string errorMessage, object userState) {
            if ((this.getNewAddMoneyIDOperationCompleted == null)) {
                this.getNewAddMoneyIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetNewAddMoneyIDOperationCompleted);
            }
            this.InvokeAsync("getNewAddMoneyID", new object[] {
                        UserInfoString,
                        userID,
                        errorMessage}, this.getNewAddMoneyIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for getNewAddMoneyID.
        /// </summary>
        private void OngetNewAddMoneyIDOperationCompleted(object arg) {
            if ((this.getNewAddMoneyIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getNewAddMoneyIDCompleted(this, new getNewAddMoneyIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getUserTerminateTime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime getUserTerminateTime(string UserInfoString, string userID, ref string errorMessage) {
            // Three values sent; reply is a DateTime plus errorMessage.
            object[] results = this.Invoke("getUserTerminateTime", new object[] {
                        UserInfoString,
                        userID,
                        errorMessage});
            // errorMessage at index 1.
            errorMessage = ((string)(results[1]));
            // Unboxing to DateTime needs a boxed DateTime at index 0; any other boxed type throws
            // InvalidCastException.
            return ((System.DateTime)(results[0]));
        }
        
        public void getUserTerminateTimeAsync(string UserInfoString, string userID, string errorMessage) {
            this.getUserTerminateTimeAsync(UserInfoString, userID, errorMessage, null);
        }
        
        /// <summary>
        /// Async form with userState passed through.
        /// </summary>
        public void getUserTerminateTimeAsync(string UserInfoString, string userID, string errorMessage, object userState) {
            if ((this.getUserTerminateTimeOperationCompleted == null)) {
                this.getUserTerminateTimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OngetUserTerminateTimeOperationCompleted);
            }
            this.InvokeAsync("getUserTerminateTime", new object[] {
                        UserInfoString,
                        userID,
                        errorMessage}, this.getUserTerminateTimeOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for getUserTerminateTime.
        /// </summary>
        private void OngetUserTerminateTimeOperationCompleted(object arg) {
            if ((this.getUserTerminateTimeCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.getUserTerminateTimeCompleted(this, new getUserTerminateTimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/addMoneyIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool addMoneyIDExist(string UserInfoString, string userID, string addMoneyID, ref string errorMessage) {
            // Sends four values; addMoneyID is in-only, errorMessage ref.
            object[] results = this.Invoke("addMoneyIDExist", new object[] {
                        UserInfoString,
                        userID,
                        addMoneyID,
                        errorMessage});
            // Reply layout is [result, errorMessage].
            errorMessage = ((string)(results[1]));
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        public void addMoneyIDExistAsync(string UserInfoString, string userID, string addMoneyID, string errorMessage) {
            this.addMoneyIDExistAsync(UserInfoString, userID, addMoneyID, errorMessage, null);
        }
        
        /// <summary>
        /// Async form; the bool arrives only through the event.
        /// </summary>
        public void addMoneyIDExistAsync(string UserInfoString, string userID, string addMoneyID, string errorMessage, object userState) {
            if ((this.addMoneyIDExistOperationCompleted == null)) {
                this.addMoneyIDExistOperationCompleted = new System.Threading.SendOrPostCallback(this.OnaddMoneyIDExistOperationCompleted);
            }
            this.InvokeAsync("addMoneyIDExist", new object[] {
                        UserInfoString,
                        userID,
                        addMoneyID,
                        errorMessage}, this.addMoneyIDExistOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for addMoneyIDExist.
        /// </summary>
        private void OnaddMoneyIDExistOperationCompleted(object arg) {
            if ((this.addMoneyIDExistCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.addMoneyIDExistCompleted(this, new addMoneyIDExistCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearUserAccountMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearUserAccountMoney(string UserInfoString, string UserID, decimal currentMoney, ref string errorMessage) {
            // Sends four values, including currentMoney as a decimal; only errorMessage comes
            // back.
            object[] results = this.Invoke("ClearUserAccountMoney", new object[] {
                        UserInfoString,
                        UserID,
                        currentMoney,
                        errorMessage});
            // errorMessage at index 1.
            errorMessage = ((string)(results[1]));
            // Unboxes the bool result.
            return ((bool)(results[0]));
        }
        
        public void ClearUserAccountMoneyAsync(string UserInfoString, string UserID, decimal currentMoney, string errorMessage) {
            this.ClearUserAccountMoneyAsync(UserInfoString, UserID, currentMoney, errorMessage, null);
        }
        
        /// <summary>
        /// Async form of ClearUserAccountMoney; errorMessage is by value.
        /// </summary>
        public void ClearUserAccountMoneyAsync(string UserInfoString, string UserID, decimal currentMoney, string errorMessage, object userState) {
            if ((this.ClearUserAccountMoneyOperationCompleted == null)) {
                this.ClearUserAccountMoneyOperationCompleted = new System.Threading.SendOrPostCallback(this.OnClearUserAccountMoneyOperationCompleted);
            }
            // Same four values in order as the synchronous call.
            this.InvokeAsync("ClearUserAccountMoney", new object[] {
                        UserInfoString,
                        UserID,
                        currentMoney,
                        errorMessage}, this.ClearUserAccountMoneyOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback for ClearUserAccountMoney; does nothing without a subscriber.
        /// </summary>
        private void OnClearUserAccountMoneyOperationCompleted(object arg) {
            if ((this.ClearUserAccountMoneyCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Raises the typed completed event with this proxy as sender.
                this.ClearUserAccountMoneyCompleted(this, new ClearUserAccountMoneyCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
#pragma warning restore 1591
