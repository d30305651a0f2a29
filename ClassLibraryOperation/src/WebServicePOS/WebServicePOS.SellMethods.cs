/*
 * Client-side SOAP calls for a point-of-sale web service. Each remote operation has a blocking
 * method, two asynchronous starters and a private completion callback. A blocking method packs its
 * arguments into an object array in declaration order and calls Invoke with the operation name. It
 * then unpacks the returned array: index 0 holds the return value, and the next indexes hold the
 * ref parameters in declared order. The asynchronous path sends the same array through InvokeAsync
 * with a SendOrPostCallback that is created once per operation and cached in a field, and that
 * callback turns the finished call into the operation's event. Ref parameters also go out as
 * request elements, so whatever value the caller holds in them travels to the server.
 */
namespace ClassLibraryOperation.WebServicePOS {
    using System.Data;
    using System.Xml.Serialization;

    public partial class WebServicePOS : System.Web.Services.Protocols.SoapHttpClientProtocol {

        /// <summary>
        /// Document/literal, wrapped: the request is one element named after the operation in the
        /// given namespace, each argument becomes a child element, and the first string is sent as
        /// the SOAP action. Invoke finds this attribute by looking up the method whose name matches
        /// the string it is given, so renaming the method without changing that string breaks the
        /// call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSSellAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSSellAllDataList(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, ref string errorMessage) {
            // The array order must match the parameter order, because the values are paired with
            // the method's parameters by position. Here four values go out, errorMessage included,
            // since a ref parameter is both sent and received.
            object[] results = this.Invoke("GetPOSSellAllDataList", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        errorMessage});
            // The response array has two entries for this call: index 0 is the DataSet and index 1
            // is the returned errorMessage. If Invoke throws on a SOAP fault or transport failure,
            // this line is never reached and the caller's errorMessage keeps the value it had.
            errorMessage = ((string)(results[1]));
            // The DataSet is whatever the response deserialized into; nothing here checks it for
            // tables or rows.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Convenience overload that passes a null userState. errorMessage is taken by value here,
        /// because an asynchronous call cannot write back to a caller's variable; the server's
        /// message comes back through the completed event instead.
        /// </summary>
        public void GetPOSSellAllDataListAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string errorMessage) {
            this.GetPOSSellAllDataListAsync(UserInfoString, StartDate, EndDate, errorMessage, null);
        }
        
        /// <summary>
        /// Starts the call and returns at once; the result arrives later through
        /// OnGetPOSSellAllDataListOperationCompleted. userState is handed back unchanged in the
        /// event arguments, so a caller can tell overlapping calls apart.
        /// </summary>
        public void GetPOSSellAllDataListAsync(string UserInfoString, System.DateTime StartDate, System.DateTime EndDate, string errorMessage, object userState) {
            // The delegate is built on the first asynchronous call and reused after that, so later
            // calls do not allocate a new callback.
            if ((this.GetPOSSellAllDataListOperationCompleted == null)) {
                this.GetPOSSellAllDataListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSSellAllDataListOperationCompleted);
            }
            // Same argument order as the blocking call, so the Results array seen by the
            // completion callback has the same layout: DataSet at 0, errorMessage at 1.
            this.InvokeAsync("GetPOSSellAllDataList", new object[] {
                        UserInfoString,
                        StartDate,
                        EndDate,
                        errorMessage}, this.GetPOSSellAllDataListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs through the callback that InvokeAsync posts, normally on the synchronization
        /// context that was current when the call started. The object it receives is the
        /// framework's InvokeCompletedEventArgs.
        /// </summary>
        private void OnGetPOSSellAllDataListOperationCompleted(object arg) {
            // Nothing is raised when GetPOSSellAllDataListCompleted is null, so the result and any
            // Error of a finished call are dropped without notice.
            if ((this.GetPOSSellAllDataListCompleted != null)) {
                // The cast assumes arg always comes from InvokeAsync; calling this method with any
                // other object would throw.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // The raw Results array, the Error, the Cancelled flag and the caller's userState
                // are passed on unchanged; reading the typed values is left to the event-args
                // type.
                this.GetPOSSellAllDataListCompleted(this, new GetPOSSellAllDataListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Same binding style as the other operations. The string passed to Invoke below must stay
        /// identical to this method's name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BindingPOSID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BindingPOSID(string userInfoString, string POSID, string computerID, ref string errorMessage) {
            // Sends four values; errorMessage goes out with its current content because it is a
            // ref parameter.
            object[] results = this.Invoke("BindingPOSID", new object[] {
                        userInfoString,
                        POSID,
                        computerID,
                        errorMessage});
            // Index 1 is the only ref parameter; POSID and computerID are inputs only and do not
            // come back.
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState shortcut for the asynchronous bind.
        /// </summary>
        public void BindingPOSIDAsync(string userInfoString, string POSID, string computerID, string errorMessage) {
            this.BindingPOSIDAsync(userInfoString, POSID, computerID, errorMessage, null);
        }
        
        /// <summary>
        /// Fire-and-return; the bool result and errorMessage reach the caller only through the
        /// event raised by OnBindingPOSIDOperationCompleted.
        /// </summary>
        public void BindingPOSIDAsync(string userInfoString, string POSID, string computerID, string errorMessage, object userState) {
            if ((this.BindingPOSIDOperationCompleted == null)) {
                this.BindingPOSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnBindingPOSIDOperationCompleted);
            }
            // The argument layout matches the blocking BindingPOSID, so the completed Results
            // array holds the bool at 0 and errorMessage at 1.
            this.InvokeAsync("BindingPOSID", new object[] {
                        userInfoString,
                        POSID,
                        computerID,
                        errorMessage}, this.BindingPOSIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback posted by InvokeAsync when the bind finishes, succeeds or fails.
        /// </summary>
        private void OnBindingPOSIDOperationCompleted(object arg) {
            // When BindingPOSIDCompleted is null, a failed bind goes unreported on the async path.
            if ((this.BindingPOSIDCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.BindingPOSIDCompleted(this, new BindingPOSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a bool and fills 29 ref parameters with settings for the terminal that matches
        /// computerID. The parameter order here fixes both the request element order and the
        /// positions in the response array, so adding or moving a parameter means changing the
        /// index reads below to match.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPOSID(string userInfoString, string computerID, ref string POSID, ref string warehouseName, ref string printerMode, ref string printerPort, ref string customMonitorPort, ref string openBoxCommandString, ref string POSBillHeader1, ref string POSBillHeader2, ref string POSBillHeader3, ref string POSBillHeader4, ref string POSBillTail1, ref string POSBillTail2, ref bool AllowOnCredit, ref bool AllowModifyPrice, ref bool AutoPrintList, ref bool POSOnline, ref bool POSShowSummary, ref string POSSellToAccount, ref bool POSNotChangeFocus, ref bool SumAmount, ref string lowPricePassword, ref string POSBillMode, ref string sellHistoryPassword, ref string PRAPassword, ref string dotPosition, ref string inputSales, ref string openMessager, ref string feedLines, ref string errorMessage) {
            // Thirty-one values go out: the two inputs userInfoString and computerID, then every
            // ref parameter with whatever the caller currently holds in it.
            object[] results = this.Invoke("GetPOSID", new object[] {
                        userInfoString,
                        computerID,
                        POSID,
                        warehouseName,
                        printerMode,
                        printerPort,
                        customMonitorPort,
                        openBoxCommandString,
                        POSBillHeader1,
                        POSBillHeader2,
                        POSBillHeader3,
                        POSBillHeader4,
                        POSBillTail1,
                        POSBillTail2,
                        AllowOnCredit,
                        AllowModifyPrice,
                        AutoPrintList,
                        POSOnline,
                        POSShowSummary,
                        POSSellToAccount,
                        POSNotChangeFocus,
                        SumAmount,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        feedLines,
                        errorMessage});
            // The response holds 30 entries: the bool result at 0, then the 29 ref parameters at 1
            // to 29 in declared order. For example, POSID is the first ref parameter, so it sits
            // at 1, and errorMessage is the 29th, so it sits at 29.
            POSID = ((string)(results[1]));
            warehouseName = ((string)(results[2]));
            printerMode = ((string)(results[3]));
            printerPort = ((string)(results[4]));
            customMonitorPort = ((string)(results[5]));
            openBoxCommandString = ((string)(results[6]));
            POSBillHeader1 = ((string)(results[7]));
            POSBillHeader2 = ((string)(results[8]));
            POSBillHeader3 = ((string)(results[9]));
            POSBillHeader4 = ((string)(results[10]));
            POSBillTail1 = ((string)(results[11]));
            POSBillTail2 = ((string)(results[12]));
            // From here the bool ref parameters are unboxed, so these entries must hold booleans;
            // a string-to-bool cast is not a conversion and would throw.
            AllowOnCredit = ((bool)(results[13]));
            AllowModifyPrice = ((bool)(results[14]));
            AutoPrintList = ((bool)(results[15]));
            POSOnline = ((bool)(results[16]));
            POSShowSummary = ((bool)(results[17]));
            // POSSellToAccount is a string between bool entries; the casts follow the declared
            // type of each position and are not grouped by type.
            POSSellToAccount = ((string)(results[18]));
            POSNotChangeFocus = ((bool)(results[19]));
            SumAmount = ((bool)(results[20]));
            lowPricePassword = ((string)(results[21]));
            POSBillMode = ((string)(results[22]));
            sellHistoryPassword = ((string)(results[23]));
            PRAPassword = ((string)(results[24]));
            dotPosition = ((string)(results[25]));
            inputSales = ((string)(results[26]));
            openMessager = ((string)(results[27]));
            feedLines = ((string)(results[28]));
            // errorMessage is the last ref parameter, so it is read from the highest index, 29.
            errorMessage = ((string)(results[29]));
            // The return value always sits at index 0, ahead of every ref parameter, even though
            // it is read last here.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload. It takes every ref parameter by value, so any settings the
        /// server returns can only be read from the completed event's Results.
        /// </summary>
        public void GetPOSIDAsync(string userInfoString, string computerID, string POSID, string warehouseName, string printerMode, string printerPort, string customMonitorPort, string openBoxCommandString, string POSBillHeader1, string POSBillHeader2, string POSBillHeader3, string POSBillHeader4, string POSBillTail1, string POSBillTail2, bool AllowOnCredit, bool AllowModifyPrice, bool AutoPrintList, bool POSOnline, bool POSShowSummary, string POSSellToAccount, bool POSNotChangeFocus, bool SumAmount, string lowPricePassword, string POSBillMode, string sellHistoryPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string feedLines, string errorMessage) {
            this.GetPOSIDAsync(userInfoString, computerID, POSID, warehouseName, printerMode, printerPort, customMonitorPort, openBoxCommandString, POSBillHeader1, POSBillHeader2, POSBillHeader3, POSBillHeader4, POSBillTail1, POSBillTail2, AllowOnCredit, AllowModifyPrice, AutoPrintList, POSOnline, POSShowSummary, POSSellToAccount, POSNotChangeFocus, SumAmount, lowPricePassword, POSBillMode, sellHistoryPassword, PRAPassword, dotPosition, inputSales, openMessager, feedLines, errorMessage, null);
        }
        
        /// <summary>
        /// Starts GetPOSID without blocking. The 29 setting values passed in are sent as-is and are
        /// not updated by this method.
        /// </summary>
        public void GetPOSIDAsync(string userInfoString, string computerID, string POSID, string warehouseName, string printerMode, string printerPort, string customMonitorPort, string openBoxCommandString, string POSBillHeader1, string POSBillHeader2, string POSBillHeader3, string POSBillHeader4, string POSBillTail1, string POSBillTail2, bool AllowOnCredit, bool AllowModifyPrice, bool AutoPrintList, bool POSOnline, bool POSShowSummary, string POSSellToAccount, bool POSNotChangeFocus, bool SumAmount, string lowPricePassword, string POSBillMode, string sellHistoryPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string feedLines, string errorMessage, object userState) {
            // Built once and cached, like every other operation's callback field.
            if ((this.GetPOSIDOperationCompleted == null)) {
                this.GetPOSIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSIDOperationCompleted);
            }
            // Same 31-entry order as the blocking call, so the Results array given to
            // GetPOSIDCompletedEventArgs uses the indexes 0 to 29 described above.
            this.InvokeAsync("GetPOSID", new object[] {
                        userInfoString,
                        computerID,
                        POSID,
                        warehouseName,
                        printerMode,
                        printerPort,
                        customMonitorPort,
                        openBoxCommandString,
                        POSBillHeader1,
                        POSBillHeader2,
                        POSBillHeader3,
                        POSBillHeader4,
                        POSBillTail1,
                        POSBillTail2,
                        AllowOnCredit,
                        AllowModifyPrice,
                        AutoPrintList,
                        POSOnline,
                        POSShowSummary,
                        POSSellToAccount,
                        POSNotChangeFocus,
                        SumAmount,
                        lowPricePassword,
                        POSBillMode,
                        sellHistoryPassword,
                        PRAPassword,
                        dotPosition,
                        inputSales,
                        openMessager,
                        feedLines,
                        errorMessage}, this.GetPOSIDOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for the asynchronous GetPOSID, posted by InvokeAsync.
        /// </summary>
        private void OnGetPOSIDOperationCompleted(object arg) {
            // If GetPOSIDCompleted is null, the settings returned by this call are discarded.
            if ((this.GetPOSIDCompleted != null)) {
                // arg comes from InvokeAsync, which supplies an InvokeCompletedEventArgs.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSIDCompleted(this, new GetPOSIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Returns a string rather than a bool, so a failure can only be seen through an exception
        /// or through errorMessage.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSComputerSN", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetPOSComputerSN(string userInfoString, string POSID, ref string errorMessage) {
            // Three values go out; only errorMessage is also read back.
            object[] results = this.Invoke("GetPOSComputerSN", new object[] {
                        userInfoString,
                        POSID,
                        errorMessage});
            // Index 1 is errorMessage and index 0 is the returned string; a null string at 0
            // passes through the cast unchanged.
            errorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload for the asynchronous lookup.
        /// </summary>
        public void GetPOSComputerSNAsync(string userInfoString, string POSID, string errorMessage) {
            this.GetPOSComputerSNAsync(userInfoString, POSID, errorMessage, null);
        }
        
        /// <summary>
        /// The returned string reaches the caller only through GetPOSComputerSNCompleted.
        /// </summary>
        public void GetPOSComputerSNAsync(string userInfoString, string POSID, string errorMessage, object userState) {
            if ((this.GetPOSComputerSNOperationCompleted == null)) {
                this.GetPOSComputerSNOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSComputerSNOperationCompleted);
            }
            // Argument order matches the blocking version, so Results holds the string at 0 and
            // errorMessage at 1.
            this.InvokeAsync("GetPOSComputerSN", new object[] {
                        userInfoString,
                        POSID,
                        errorMessage}, this.GetPOSComputerSNOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback run when the lookup started by GetPOSComputerSNAsync finishes.
        /// </summary>
        private void OnGetPOSComputerSNOperationCompleted(object arg) {
            // With no handler attached, the finished call and any Error it carries are ignored.
            if ((this.GetPOSComputerSNCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSComputerSNCompleted(this, new GetPOSComputerSNCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes only the user string and errorMessage, so the response array has exactly two
        /// entries.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSPrinterList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSPrinterList(string UserInfoString, ref string errorMessage) {
            // errorMessage is sent too, because it is a ref parameter.
            object[] results = this.Invoke("GetPOSPrinterList", new object[] {
                        UserInfoString,
                        errorMessage});
            // Index 1 is errorMessage and index 0 is the printer DataSet.
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-userState shortcut.
        /// </summary>
        public void GetPOSPrinterListAsync(string UserInfoString, string errorMessage) {
            this.GetPOSPrinterListAsync(UserInfoString, errorMessage, null);
        }
        
        /// <summary>
        /// Starts the printer-list request; the DataSet comes back through
        /// GetPOSPrinterListCompleted.
        /// </summary>
        public void GetPOSPrinterListAsync(string UserInfoString, string errorMessage, object userState) {
            if ((this.GetPOSPrinterListOperationCompleted == null)) {
                this.GetPOSPrinterListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSPrinterListOperationCompleted);
            }
            this.InvokeAsync("GetPOSPrinterList", new object[] {
                        UserInfoString,
                        errorMessage}, this.GetPOSPrinterListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback posted when the printer-list call completes.
        /// </summary>
        private void OnGetPOSPrinterListOperationCompleted(object arg) {
            // Nothing is raised if GetPOSPrinterListCompleted has no subscribers, so the result is
            // dropped.
            if ((this.GetPOSPrinterListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSPrinterListCompleted(this, new GetPOSPrinterListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The date range and POSID are inputs only; the server receives them as two DateTime
        /// elements and one string element.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSBillList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetPOSBillList(string UserInfoString, string POSID, System.DateTime startDate, System.DateTime endDate, ref string errorMessage) {
            // Five values go out in declared order; the response again holds two entries.
            object[] results = this.Invoke("GetPOSBillList", new object[] {
                        UserInfoString,
                        POSID,
                        startDate,
                        endDate,
                        errorMessage});
            // Index 1 is errorMessage, the only ref parameter; index 0 is the bill DataSet.
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload for the asynchronous bill list.
        /// </summary>
        public void GetPOSBillListAsync(string UserInfoString, string POSID, System.DateTime startDate, System.DateTime endDate, string errorMessage) {
            this.GetPOSBillListAsync(UserInfoString, POSID, startDate, endDate, errorMessage, null);
        }
        
        /// <summary>
        /// The bill DataSet arrives in the Results of GetPOSBillListCompletedEventArgs, not in any
        /// argument passed here.
        /// </summary>
        public void GetPOSBillListAsync(string UserInfoString, string POSID, System.DateTime startDate, System.DateTime endDate, string errorMessage, object userState) {
            if ((this.GetPOSBillListOperationCompleted == null)) {
                this.GetPOSBillListOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSBillListOperationCompleted);
            }
            // Same five-value layout as the blocking call.
            this.InvokeAsync("GetPOSBillList", new object[] {
                        UserInfoString,
                        POSID,
                        startDate,
                        endDate,
                        errorMessage}, this.GetPOSBillListOperationCompleted, userState);
        }
        
        /// <summary>
        /// Runs when the bill-list request finishes.
        /// </summary>
        private void OnGetPOSBillListOperationCompleted(object arg) {
            // Without a GetPOSBillListCompleted handler, the result and any Error are discarded.
            if ((this.GetPOSBillListCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSBillListCompleted(this, new GetPOSBillListCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Two DataSets are ref parameters, so the caller's current DataSets are serialized into
        /// the request before the server's replacements are read back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetPOSBillDetailInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetPOSBillDetailInfo(string UserInfoString, string POSBillID, ref System.Data.DataSet MerchandiseDS, ref System.Data.DataSet AccountDS, ref string errorMessage) {
            // Five values go out, both DataSets and errorMessage among them; passing null for a
            // DataSet sends no content for it.
            object[] results = this.Invoke("GetPOSBillDetailInfo", new object[] {
                        UserInfoString,
                        POSBillID,
                        MerchandiseDS,
                        AccountDS,
                        errorMessage});
            // Three ref parameters give a four-entry response: the bool at 0, MerchandiseDS at 1,
            // AccountDS at 2 and errorMessage at 3.
            MerchandiseDS = ((System.Data.DataSet)(results[1]));
            AccountDS = ((System.Data.DataSet)(results[2]));
            // errorMessage comes last because it is declared after both DataSets.
            errorMessage = ((string)(results[3]));
            // The bool is read from index 0 and unboxed, so that entry must hold a boolean.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState overload; the DataSets passed here are sent, but the replacements the
        /// server returns come only through the completed event.
        /// </summary>
        public void GetPOSBillDetailInfoAsync(string UserInfoString, string POSBillID, System.Data.DataSet MerchandiseDS, System.Data.DataSet AccountDS, string errorMessage) {
            this.GetPOSBillDetailInfoAsync(UserInfoString, POSBillID, MerchandiseDS, AccountDS, errorMessage, null);
        }
        
        /// <summary>
        /// Starts the detail request without blocking the caller.
        /// </summary>
        public void GetPOSBillDetailInfoAsync(string UserInfoString, string POSBillID, System.Data.DataSet MerchandiseDS, System.Data.DataSet AccountDS, string errorMessage, object userState) {
            if ((this.GetPOSBillDetailInfoOperationCompleted == null)) {
                this.GetPOSBillDetailInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetPOSBillDetailInfoOperationCompleted);
            }
            // Same order as the blocking call, so the completed Results array has the four-entry
            // layout described above.
            this.InvokeAsync("GetPOSBillDetailInfo", new object[] {
                        UserInfoString,
                        POSBillID,
                        MerchandiseDS,
                        AccountDS,
                        errorMessage}, this.GetPOSBillDetailInfoOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for GetPOSBillDetailInfoAsync.
        /// </summary>
        private void OnGetPOSBillDetailInfoOperationCompleted(object arg) {
            // The event is raised only if a handler is attached.
            if ((this.GetPOSBillDetailInfoCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetPOSBillDetailInfoCompleted(this, new GetPOSBillDetailInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// POSPrinterType and CommandStr are sent as plain strings; no check on their content is
        /// made here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertOpenMoneyBoxCommand", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertOpenMoneyBoxCommand(string UserInfoString, string POSPrinterType, string CommandStr, ref string errorMessage) {
            // Four values go out; errorMessage is the only one read back.
            object[] results = this.Invoke("InsertOpenMoneyBoxCommand", new object[] {
                        UserInfoString,
                        POSPrinterType,
                        CommandStr,
                        errorMessage});
            // Index 1 is errorMessage and index 0 is the bool result.
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState shortcut.
        /// </summary>
        public void InsertOpenMoneyBoxCommandAsync(string UserInfoString, string POSPrinterType, string CommandStr, string errorMessage) {
            this.InsertOpenMoneyBoxCommandAsync(UserInfoString, POSPrinterType, CommandStr, errorMessage, null);
        }
        
        /// <summary>
        /// Starts the command insert; whether it succeeded can be seen only through
        /// InsertOpenMoneyBoxCommandCompleted.
        /// </summary>
        public void InsertOpenMoneyBoxCommandAsync(string UserInfoString, string POSPrinterType, string CommandStr, string errorMessage, object userState) {
            if ((this.InsertOpenMoneyBoxCommandOperationCompleted == null)) {
                this.InsertOpenMoneyBoxCommandOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertOpenMoneyBoxCommandOperationCompleted);
            }
            // Same order as the blocking call, so Results holds the bool at 0 and errorMessage at
            // 1.
            this.InvokeAsync("InsertOpenMoneyBoxCommand", new object[] {
                        UserInfoString,
                        POSPrinterType,
                        CommandStr,
                        errorMessage}, this.InsertOpenMoneyBoxCommandOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback posted when the insert finishes.
        /// </summary>
        private void OnInsertOpenMoneyBoxCommandOperationCompleted(object arg) {
            // With no handler attached, a failed insert goes unreported on this path.
            if ((this.InsertOpenMoneyBoxCommandCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.InsertOpenMoneyBoxCommandCompleted(this, new InsertOpenMoneyBoxCommandCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// POSID and warehouse are inputs; only the bool and errorMessage come back.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POSSellAccounting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool POSSellAccounting(string userInfoString, string POSID, string warehouse, ref string errorMessage) {
            // The array order fixes the order of the child elements sent to the server.
            object[] results = this.Invoke("POSSellAccounting", new object[] {
                        userInfoString,
                        POSID,
                        warehouse,
                        errorMessage});
            // Index 1 is errorMessage and index 0 is the result.
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState shortcut.
        /// </summary>
        public void POSSellAccountingAsync(string userInfoString, string POSID, string warehouse, string errorMessage) {
            this.POSSellAccountingAsync(userInfoString, POSID, warehouse, errorMessage, null);
        }
        
        /// <summary>
        /// Starts the call; the outcome arrives through POSSellAccountingCompleted.
        /// </summary>
        public void POSSellAccountingAsync(string userInfoString, string POSID, string warehouse, string errorMessage, object userState) {
            if ((this.POSSellAccountingOperationCompleted == null)) {
                this.POSSellAccountingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOSSellAccountingOperationCompleted);
            }
            // Same order as the blocking call, so Results holds the bool at 0 and errorMessage at
            // 1.
            this.InvokeAsync("POSSellAccounting", new object[] {
                        userInfoString,
                        POSID,
                        warehouse,
                        errorMessage}, this.POSSellAccountingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for POSSellAccountingAsync.
        /// </summary>
        private void OnPOSSellAccountingOperationCompleted(object arg) {
            // If POSSellAccountingCompleted is null, the result and any Error are not passed on.
            if ((this.POSSellAccountingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POSSellAccountingCompleted(this, new POSSellAccountingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Takes a single sale identifier plus errorMessage, which gives a two-entry response.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/POSSellClearAccounting", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool POSSellClearAccounting(string userInfoString, string POSSellID, ref string errorMessage) {
            // Three values go out, the current errorMessage included.
            object[] results = this.Invoke("POSSellClearAccounting", new object[] {
                        userInfoString,
                        POSSellID,
                        errorMessage});
            // Index 1 is errorMessage and index 0 is the bool.
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState shortcut.
        /// </summary>
        public void POSSellClearAccountingAsync(string userInfoString, string POSSellID, string errorMessage) {
            this.POSSellClearAccountingAsync(userInfoString, POSSellID, errorMessage, null);
        }
        
        /// <summary>
        /// Starts the call without blocking; the result arrives through
        /// POSSellClearAccountingCompleted.
        /// </summary>
        public void POSSellClearAccountingAsync(string userInfoString, string POSSellID, string errorMessage, object userState) {
            if ((this.POSSellClearAccountingOperationCompleted == null)) {
                this.POSSellClearAccountingOperationCompleted = new System.Threading.SendOrPostCallback(this.OnPOSSellClearAccountingOperationCompleted);
            }
            // Same order as the blocking call, so the completed Results array has the same layout.
            this.InvokeAsync("POSSellClearAccounting", new object[] {
                        userInfoString,
                        POSSellID,
                        errorMessage}, this.POSSellClearAccountingOperationCompleted, userState);
        }
        
        /// <summary>
        /// Callback posted when the call finishes.
        /// </summary>
        private void OnPOSSellClearAccountingOperationCompleted(object arg) {
            // The event is raised only when a handler is attached.
            if ((this.POSSellClearAccountingCompleted != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.POSSellClearAccountingCompleted(this, new POSSellClearAccountingCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// The name comes back through the warehouseName ref parameter, not as the return value;
        /// the bool return reports the outcome.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetWarehouseName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetWarehouseName(string userInfoString, string POSID, ref string warehouseName, ref string errorMessage) {
            // warehouseName's current value is sent along with the two inputs, because it is a ref
            // parameter.
            object[] results = this.Invoke("GetWarehouseName", new object[] {
                        userInfoString,
                        POSID,
                        warehouseName,
                        errorMessage});
            // With two ref parameters the response holds three entries: the bool at 0,
            // warehouseName at 1 and errorMessage at 2.
            warehouseName = ((string)(results[1]));
            // errorMessage is declared after warehouseName, so it is read from index 2.
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState shortcut.
        /// </summary>
        public void GetWarehouseNameAsync(string userInfoString, string POSID, string warehouseName, string errorMessage) {
            this.GetWarehouseNameAsync(userInfoString, POSID, warehouseName, errorMessage, null);
        }
        
        /// <summary>
        /// The name comes back only through the completed event's Results, at index 1.
        /// </summary>
        public void GetWarehouseNameAsync(string userInfoString, string POSID, string warehouseName, string errorMessage, object userState) {
            if ((this.GetWarehouseNameOperationCompleted == null)) {
                this.GetWarehouseNameOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetWarehouseNameOperationCompleted);
            }
            // Same order as the blocking call, so the completed Results array holds the bool at 0,
            // warehouseName at 1 and errorMessage at 2.
            this.InvokeAsync("GetWarehouseName", new object[] {
                        userInfoString,
                        POSID,
                        warehouseName,
                        errorMessage}, this.GetWarehouseNameOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback for GetWarehouseNameAsync.
        /// </summary>
        private void OnGetWarehouseNameOperationCompleted(object arg) {
            // This operation checks and raises GetWarehouseNameCompletedHandlers, unlike the other
            // operations, whose member names end in Completed; renaming it means changing both the
            // check and the call below.
            if ((this.GetWarehouseNameCompletedHandlers != null)) {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetWarehouseNameCompletedHandlers(this, new GetWarehouseNameCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
        
        /// <summary>
        /// Removes a sale bill on the server by its identifier; the bool reports the outcome and
        /// errorMessage carries the server's message.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeletePOSSellBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeletePOSSellBill(string UserInfoString, string POSSellID, ref string errorMessage) {
            // Three values go out, errorMessage among them.
            object[] results = this.Invoke("DeletePOSSellBill", new object[] {
                        UserInfoString,
                        POSSellID,
                        errorMessage});
            // Index 1 is errorMessage and index 0 is the bool.
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Null-userState shortcut.
        /// </summary>
        public void DeletePOSSellBillAsync(string UserInfoString, string POSSellID, string errorMessage) {
            this.DeletePOSSellBillAsync(UserInfoString, POSSellID, errorMessage, null);
        }
        
        /// <summary>
        /// Starts the delete and returns at once; the result comes back only through the callback
        /// below.
        /// </summary>
        public void DeletePOSSellBillAsync(string UserInfoString, string POSSellID, string errorMessage, object userState) {
            if ((this.DeletePOSSellBillOperationCompleted == null)) {
                this.DeletePOSSellBillOperationCompleted = new System.Threading.SendOrPostCallback(this.OnDeletePOSSellBillOperationCompleted);
            }
            // Same order as the blocking call, so Results holds the bool at 0 and errorMessage at
            // 1.
            this.InvokeAsync("DeletePOSSellBill", new object[] {
                        UserInfoString,
                        POSSellID,
                        errorMessage}, this.DeletePOSSellBillOperationCompleted, userState);
        }
        
        /// <summary>
        /// Completion callback posted by InvokeAsync when the delete finishes.
        /// </summary>
        private void OnDeletePOSSellBillOperationCompleted(object arg) {
            // When DeletePOSSellBillCompletedHandlers is null, the outcome of an async delete is lost,
            // including any error.
            if ((this.DeletePOSSellBillCompletedHandlers != null)) {
                // arg comes from InvokeAsync, which supplies an InvokeCompletedEventArgs, so the
                // cast matches what the framework passes in.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.DeletePOSSellBillCompletedHandlers(this, new DeletePOSSellBillCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
