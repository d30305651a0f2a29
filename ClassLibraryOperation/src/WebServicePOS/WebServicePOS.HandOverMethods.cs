namespace ClassLibraryOperation.WebServicePOS
{
    public partial class WebServicePOS : System.Web.Services.Protocols.SoapHttpClientProtocol
    {
        /// <summary>
        /// The action URI, the name passed to Invoke and the method name must stay the same. Invoke
        /// finds this method's SOAP metadata by that name. The request and response namespaces must
        /// match the service's contract, or the wrapped elements will not be recognised.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertPOSInfo", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertPOSInfo(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, ref string errorMessage)
        {
            // Invoke lines this array up with the parameters of the method named here by position.
            // Keep the order and count exactly as in the signature. Swapping two of these strings
            // raises no error: each value is simply sent under the other parameter's element name.
            // errorMessage is included because a ref parameter travels both ways in a wrapped
            // document/literal message.
            object[] results = Invoke("InsertPOSInfo", new object[] {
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
            // Invoke puts the return value at index 0 and each ref or out value after it, in
            // parameter order, so index 1 is the reply's errorMessage. The caller's errorMessage
            // is overwritten here even when the call returns false. If Invoke throws, for example
            // on a SOAP fault, this line never runs and the caller's string keeps whatever it held
            // before.
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }

        /// <summary>
        /// errorMessage is taken by value here, so the caller's variable is never updated. The
        /// reply's message reaches the caller only through the completed event.
        /// </summary>
        public void InsertPOSInfoAsync(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, string errorMessage)
        {
            // This starts the call without a userState. Use the overload below to tell overlapping
            // calls apart in the completed handler or to cancel one of them.
            this.InsertPOSInfoAsync(UserInfoString, POSID, Warehouse, allowOnCredit, allowModiyPrice, autoPrint, onlinePOS, showSummary, accountName, changeFocus, sumAmount, Staff, printer, printerPort, customMonitorPort, Memo, h1, h2, h3, h4, t1, t2, lowPricePassword, POSBillMode, sellHistoryNeedPassword, sellHistoryPassword, PRANeedPassword, PRAPassword, dotPosition, inputSales, openMessager, printedPOSBillFeedLines, errorMessage, null);
        }

        public void InsertPOSInfoAsync(string UserInfoString, string POSID, string Warehouse, string allowOnCredit, string allowModiyPrice, string autoPrint, string onlinePOS, string showSummary, string accountName, string changeFocus, string sumAmount, string Staff, string printer, string printerPort, string customMonitorPort, string Memo, string h1, string h2, string h3, string h4, string t1, string t2, string lowPricePassword, string POSBillMode, string sellHistoryNeedPassword, string sellHistoryPassword, string PRANeedPassword, string PRAPassword, string dotPosition, string inputSales, string openMessager, string printedPOSBillFeedLines, string errorMessage, object userState)
        {
            // The null test means only the first async call builds the delegate. Concurrent first
            // calls from two threads may each create one, and the later assignment wins; both
            // delegates target the same method.
            if ((this.InsertPOSInfoOperationCompleted == null))
            {
                // The callback delegate is created once per proxy instance and reused by every
                // later InsertPOSInfoAsync call. InvokeAsync posts it through the synchronization
                // context current when the call starts, so a call started on a UI thread completes
                // on that thread.
                this.InsertPOSInfoOperationCompleted = new System.Threading.SendOrPostCallback(this.OnInsertPOSInfoOperationCompleted);
            }
            // A userState still held by a pending call on this same instance cannot be reused; the
            // base class rejects the duplicate. The same object is the key that CancelAsync uses
            // to find the call.
            this.InvokeAsync("InsertPOSInfo", new object[] {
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
                        errorMessage}, this.InsertPOSInfoOperationCompleted, userState);
        }

        /// <summary>
        /// This runs once per completed InsertPOSInfoAsync call, whether the call succeeded, failed
        /// or was cancelled.
        /// </summary>
        private void OnInsertPOSInfoOperationCompleted(object arg)
        {
            // With no subscriber the completion is dropped. The return value, errorMessage, any
            // error and the cancelled flag are never seen by anyone.
            if ((this.InsertPOSInfoCompletedHandlers != null))
            {
                // InvokeAsync hands the callback an InvokeCompletedEventArgs, so this cast holds
                // for every call started through the Async methods of this class.
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                // Results keep the same layout as the synchronous call: index 0 is the return
                // value and index 1 is errorMessage. They carry no usable values when Error is set
                // or Cancelled is true, so handlers should check those first.
                this.InsertPOSInfoCompletedHandlers(this, new InsertPOSInfoCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This call takes only the user string and POSID, with no time arguments.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETscjkhxjye", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETscjkhxjye(string UserInfoString, string POSID, ref string errorMessage)
        {
            // Same positional rule as InsertPOSInfo: the array must follow the parameter order of
            // GETscjkhxjye.
            object[] results = Invoke("GETscjkhxjye", new object[] {
                    UserInfoString,
                    POSID,
                    errorMessage});
            // Index 1 is the reply's errorMessage, written back before the return value is read.
            errorMessage = ((string)(results[1]));
            // This is an unbox, so it needs the exact boxed type. Changing the cast or the return
            // type to another numeric type would throw InvalidCastException instead of converting.
            return ((decimal)(results[0]));
        }

        public void GETscjkhxjyeAsync(string UserInfoString, string POSID, string errorMessage)
        {
            this.GETscjkhxjyeAsync(UserInfoString, POSID, errorMessage, null);
        }

        /// <summary>
        /// Pass a distinct userState for each call that is still pending on this instance.
        /// </summary>
        public void GETscjkhxjyeAsync(string UserInfoString, string POSID, string errorMessage, object userState)
        {
            // The delegate is created on first use and then shared by all GETscjkhxjyeAsync calls
            // on this instance.
            if ((this.GETscjkhxjyeOperationCompleted == null))
            {
                this.GETscjkhxjyeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETscjkhxjyeOperationCompleted);
            }
            this.InvokeAsync("GETscjkhxjye", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.GETscjkhxjyeOperationCompleted, userState);
        }

        /// <summary>
        /// The cast and the null check follow the same rules as in
        /// OnInsertPOSInfoOperationCompleted.
        /// </summary>
        private void OnGETscjkhxjyeOperationCompleted(object arg)
        {
            if ((this.GETscjkhxjyeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETscjkhxjyeCompletedHandlers(this, new GETscjkhxjyeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// Only dtTo is sent for this call; unlike the range methods below, it takes no start time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETscjkhxjyeByHandOverID", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETscjkhxjyeByHandOverID(string UserInfoString, string POSID, System.DateTime dtTo, ref string errorMessage)
        {
            // dtTo sits third in the array to match its place in the signature.
            object[] results = Invoke("GETscjkhxjyeByHandOverID", new object[] {
                    UserInfoString,
                    POSID,
                    dtTo,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GETscjkhxjyeByHandOverIDAsync(string UserInfoString, string POSID, System.DateTime dtTo, string errorMessage)
        {
            this.GETscjkhxjyeByHandOverIDAsync(UserInfoString, POSID, dtTo, errorMessage, null);
        }

        public void GETscjkhxjyeByHandOverIDAsync(string UserInfoString, string POSID, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GETscjkhxjyeByHandOverIDOperationCompleted == null))
            {
                this.GETscjkhxjyeByHandOverIDOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETscjkhxjyeByHandOverIDOperationCompleted);
            }
            this.InvokeAsync("GETscjkhxjyeByHandOverID", new object[] {
                        UserInfoString,
                        POSID,
                        dtTo,
                        errorMessage}, this.GETscjkhxjyeByHandOverIDOperationCompleted, userState);
        }

        private void OnGETscjkhxjyeByHandOverIDOperationCompleted(object arg)
        {
            if ((this.GETscjkhxjyeByHandOverIDCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETscjkhxjyeByHandOverIDCompletedHandlers(this, new GETscjkhxjyeByHandOverIDCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// dtFrom and dtTo are sent exactly as given. Nothing here checks that dtFrom comes before
        /// dtTo or changes either value's Kind. The XML text of a DateTime follows its Kind, so a
        /// Local value carries an offset while an Unspecified one carries none.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETxsje_je", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETxsje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage)
        {
            // The array mirrors the signature: UserInfoString, POSID, dtFrom, dtTo, then
            // errorMessage. Reordering the two dates would swap the range without any error.
            object[] results = Invoke("GETxsje_je", new object[] {
                    UserInfoString,
                    POSID,
                    dtFrom,
                    dtTo,
                    errorMessage});
            // The reply's errorMessage replaces the caller's value before the decimal is unboxed.
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GETxsje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage)
        {
            this.GETxsje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }

        public void GETxsje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GETxsje_jeOperationCompleted == null))
            {
                this.GETxsje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETxsje_jeOperationCompleted);
            }
            // The Async form sends the same five values in the same order as the synchronous
            // GETxsje_je.
            this.InvokeAsync("GETxsje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETxsje_jeOperationCompleted, userState);
        }

        /// <summary>
        /// The completion is dropped when nothing is subscribed to the GETxsje_je completed
        /// handlers.
        /// </summary>
        private void OnGETxsje_jeOperationCompleted(object arg)
        {
            if ((this.GETxsje_jeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETxsje_jeCompletedHandlers(this, new GETxsje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// The result is a single DateTime for the given POSID. The reply's errorMessage is copied
        /// back before the value is returned, as in the other calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetLastHandOverCashDatetime", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetLastHandOverCashDatetime(string UserInfoString, string POSID, ref string errorMessage)
        {
            // The array order must match the signature: UserInfoString, POSID, errorMessage.
            object[] results = Invoke("GetLastHandOverCashDatetime", new object[] {
                    UserInfoString,
                    POSID,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            // This is an unbox to DateTime, so the reply must deserialize to exactly that type. A
            // server-side fault surfaces as an exception from Invoke, not as a default date.
            return ((System.DateTime)(results[0]));
        }

        public void GetLastHandOverCashDatetimeAsync(string UserInfoString, string POSID, string errorMessage)
        {
            this.GetLastHandOverCashDatetimeAsync(UserInfoString, POSID, errorMessage, null);
        }

        public void GetLastHandOverCashDatetimeAsync(string UserInfoString, string POSID, string errorMessage, object userState)
        {
            if ((this.GetLastHandOverCashDatetimeOperationCompleted == null))
            {
                this.GetLastHandOverCashDatetimeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGetLastHandOverCashDatetimeOperationCompleted);
            }
            this.InvokeAsync("GetLastHandOverCashDatetime", new object[] {
                        UserInfoString,
                        POSID,
                        errorMessage}, this.GetLastHandOverCashDatetimeOperationCompleted, userState);
        }

        /// <summary>
        /// A completion with no subscriber is discarded, including any error it carries.
        /// </summary>
        private void OnGetLastHandOverCashDatetimeOperationCompleted(object arg)
        {
            if ((this.GetLastHandOverCashDatetimeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GetLastHandOverCashDatetimeCompletedHandlers(this, new GetLastHandOverCashDatetimeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This follows the same shape as GETxsje_je: a date range in, one decimal and an
        /// errorMessage back. The same rules on order and Kind apply.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETthje_je", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETthje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage)
        {
            object[] results = Invoke("GETthje_je", new object[] {
                    UserInfoString,
                    POSID,
                    dtFrom,
                    dtTo,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GETthje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage)
        {
            this.GETthje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }

        public void GETthje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GETthje_jeOperationCompleted == null))
            {
                this.GETthje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETthje_jeOperationCompleted);
            }
            this.InvokeAsync("GETthje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETthje_jeOperationCompleted, userState);
        }

        private void OnGETthje_jeOperationCompleted(object arg)
        {
            if ((this.GETthje_jeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETthje_jeCompletedHandlers(this, new GETthje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This uses the same date-range contract as the other _je methods; dtFrom and dtTo go out
        /// unchecked.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GEThykczxf_je", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GEThykczxf_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage)
        {
            object[] results = Invoke("GEThykczxf_je", new object[] {
                    UserInfoString,
                    POSID,
                    dtFrom,
                    dtTo,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GEThykczxf_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage)
        {
            this.GEThykczxf_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }

        public void GEThykczxf_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GEThykczxf_jeOperationCompleted == null))
            {
                this.GEThykczxf_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGEThykczxf_jeOperationCompleted);
            }
            this.InvokeAsync("GEThykczxf_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GEThykczxf_jeOperationCompleted, userState);
        }

        private void OnGEThykczxf_jeOperationCompleted(object arg)
        {
            if ((this.GEThykczxf_jeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GEThykczxf_jeCompletedHandlers(this, new GEThykczxf_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This uses the same date-range contract; the result is unboxed as decimal at index 0,
        /// with errorMessage at index 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETwsshk_je", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETwsshk_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage)
        {
            object[] results = Invoke("GETwsshk_je", new object[] {
                    UserInfoString,
                    POSID,
                    dtFrom,
                    dtTo,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GETwsshk_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage)
        {
            this.GETwsshk_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }

        public void GETwsshk_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GETwsshk_jeOperationCompleted == null))
            {
                this.GETwsshk_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETwsshk_jeOperationCompleted);
            }
            this.InvokeAsync("GETwsshk_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETwsshk_jeOperationCompleted, userState);
        }

        private void OnGETwsshk_jeOperationCompleted(object arg)
        {
            if ((this.GETwsshk_jeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETwsshk_jeCompletedHandlers(this, new GETwsshk_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This uses the same date-range contract; keep the array order in step with the signature
        /// if parameters change.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETsysk_je", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETsysk_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage)
        {
            object[] results = Invoke("GETsysk_je", new object[] {
                    UserInfoString,
                    POSID,
                    dtFrom,
                    dtTo,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GETsysk_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage)
        {
            this.GETsysk_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }

        public void GETsysk_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GETsysk_jeOperationCompleted == null))
            {
                this.GETsysk_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETsysk_jeOperationCompleted);
            }
            this.InvokeAsync("GETsysk_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETsysk_jeOperationCompleted, userState);
        }

        private void OnGETsysk_jeOperationCompleted(object arg)
        {
            if ((this.GETsysk_jeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETsysk_jeCompletedHandlers(this, new GETsysk_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This uses the same date-range contract as the methods above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GEThyczje_je", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GEThyczje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage)
        {
            object[] results = Invoke("GEThyczje_je", new object[] {
                    UserInfoString,
                    POSID,
                    dtFrom,
                    dtTo,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GEThyczje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage)
        {
            this.GEThyczje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }

        public void GEThyczje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GEThyczje_jeOperationCompleted == null))
            {
                this.GEThyczje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGEThyczje_jeOperationCompleted);
            }
            this.InvokeAsync("GEThyczje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GEThyczje_jeOperationCompleted, userState);
        }

        private void OnGEThyczje_jeOperationCompleted(object arg)
        {
            if ((this.GEThyczje_jeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GEThyczje_jeCompletedHandlers(this, new GEThyczje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This uses the same date-range contract as the methods above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETgldzcje_je", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETgldzcje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage)
        {
            object[] results = Invoke("GETgldzcje_je", new object[] {
                    UserInfoString,
                    POSID,
                    dtFrom,
                    dtTo,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GETgldzcje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage)
        {
            this.GETgldzcje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }

        public void GETgldzcje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GETgldzcje_jeOperationCompleted == null))
            {
                this.GETgldzcje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETgldzcje_jeOperationCompleted);
            }
            this.InvokeAsync("GETgldzcje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETgldzcje_jeOperationCompleted, userState);
        }

        private void OnGETgldzcje_jeOperationCompleted(object arg)
        {
            if ((this.GETgldzcje_jeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETgldzcje_jeCompletedHandlers(this, new GETgldzcje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This uses the same date-range contract as the methods above.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETgldsrje_je", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETgldsrje_je(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage)
        {
            object[] results = Invoke("GETgldsrje_je", new object[] {
                    UserInfoString,
                    POSID,
                    dtFrom,
                    dtTo,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GETgldsrje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage)
        {
            this.GETgldsrje_jeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }

        public void GETgldsrje_jeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GETgldsrje_jeOperationCompleted == null))
            {
                this.GETgldsrje_jeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETgldsrje_jeOperationCompleted);
            }
            this.InvokeAsync("GETgldsrje_je", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETgldsrje_jeOperationCompleted, userState);
        }

        private void OnGETgldsrje_jeOperationCompleted(object arg)
        {
            if ((this.GETgldsrje_jeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETgldsrje_jeCompletedHandlers(this, new GETgldsrje_jeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }

        /// <summary>
        /// This uses the same date-range contract as the methods above; the result is read from
        /// index 0 and errorMessage from index 1.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GETxsje_xjje", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/", Use = System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle = System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GETxsje_xjje(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, ref string errorMessage)
        {
            object[] results = Invoke("GETxsje_xjje", new object[] {
                    UserInfoString,
                    POSID,
                    dtFrom,
                    dtTo,
                    errorMessage});
            errorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }

        public void GETxsje_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage)
        {
            this.GETxsje_xjjeAsync(UserInfoString, POSID, dtFrom, dtTo, errorMessage, null);
        }

        public void GETxsje_xjjeAsync(string UserInfoString, string POSID, System.DateTime dtFrom, System.DateTime dtTo, string errorMessage, object userState)
        {
            if ((this.GETxsje_xjjeOperationCompleted == null))
            {
                this.GETxsje_xjjeOperationCompleted = new System.Threading.SendOrPostCallback(this.OnGETxsje_xjjeOperationCompleted);
            }
            this.InvokeAsync("GETxsje_xjje", new object[] {
                        UserInfoString,
                        POSID,
                        dtFrom,
                        dtTo,
                        errorMessage}, this.GETxsje_xjjeOperationCompleted, userState);
        }

        private void OnGETxsje_xjjeOperationCompleted(object arg)
        {
            if ((this.GETxsje_xjjeCompletedHandlers != null))
            {
                System.Web.Services.Protocols.InvokeCompletedEventArgs invokeArgs = ((System.Web.Services.Protocols.InvokeCompletedEventArgs)(arg));
                this.GETxsje_xjjeCompletedHandlers(this, new GETxsje_xjjeCompletedEventArgs(invokeArgs.Results, invokeArgs.Error, invokeArgs.Cancelled, invokeArgs.UserState));
            }
        }
    }
}
