/*
 * Sends each call as a synchronous SOAP request to a remote web service and turns the reply back
 * into a return value plus updated ref arguments. The constructor loads the endpoint Url from
 * application settings. Every method then goes through the inherited Invoke, passing the operation
 * name and an object array of its arguments in declaration order. Invoke blocks until the reply
 * arrives and returns an array whose first element is the operation's result and whose later
 * elements are the ref parameters, in declared order. The user info string is not stored here, so
 * callers pass it on every call.
 */
namespace ClassLibraryOperation.Bargainer {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 往来单位（供货商、顾客、资金往来、商品往来单位及其他往来单位）的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceBargainerSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceBargainer : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Reads the endpoint address from the generated application settings once. The Url
        /// property can still be set afterwards to aim this instance at another server, and every
        /// later call uses whatever Url holds at that moment.
        /// </summary>
        public ServiceBargainer() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_Bargainer_ServiceBargainer;
        }
        
        /// <summary>
        /// With the Wrapped parameter style, each argument travels as a child element named after
        /// its C# parameter, so renaming UserInfoString or ErrorMessage here changes the request
        /// the server receives. The first attribute string is sent as the SOAPAction header.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAllBargainerList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetAllBargainerList(string UserInfoString, ref string ErrorMessage) {
            // ErrorMessage is ref, so its incoming value is serialized into the request as well as
            // read back. Invoke throws a SoapException when the server returns a fault and a
            // WebException when the transport fails, and in either case ErrorMessage is left
            // untouched.
            object[] results = this.Invoke("GetAllBargainerList", new object[] {
                        UserInfoString,
                        ErrorMessage});
            // results[1] holds the first ref parameter because index 0 is reserved for the return
            // value; with one ref argument there is nothing beyond index 1.
            ErrorMessage = ((string)(results[1]));
            // The cast passes a null DataSet straight through, so callers must check it before
            // reading tables.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends UserInfoString, BargainerName and ErrorMessage as three elements in that order.
        /// The array passed to Invoke must list the arguments in the same order as the method's
        /// parameters, or values land under the wrong element names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BargainerExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BargainerExist(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("BargainerExist", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            // The reply is read according to this method's bool return type, so results[0] arrives
            // as a boxed bool that the cast unboxes.
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes the same request shape as BargainerExist; the only differences on the wire are the
        /// SOAPAction and the wrapper element name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BargainerState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BargainerState(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            // The incoming value of ErrorMessage goes out with the request too, so callers that
            // reuse one string across calls send the previous call's message along.
            object[] results = this.Invoke("BargainerState", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This proxy keeps no copy of the bargainer, so the bool return and ErrorMessage are the
        /// only outcome the caller sees.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetVendor", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetVendor(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("SetVendor", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Each call is a separate HTTP round trip. Setting several roles through SetVendor,
        /// SetBuyer and the two SetDebt methods takes one request apiece, and if one fails part
        /// way, the earlier requests have already completed and nothing here undoes them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetBuyer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetBuyer(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("SetBuyer", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Uses the same three-element request as SetVendor, under its own SOAPAction.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetDebtMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetDebtMoney(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            // The string given to Invoke is looked up against this class's own method names to
            // find the SOAP metadata. It has to match the C# method name exactly, and renaming the
            // method without updating it makes the call fail.
            object[] results = this.Invoke("SetDebtMoney", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Differs from SetDebtMoney only in the SOAPAction and the wrapper name. No check on the
        /// name runs before sending, so an empty or null name goes to the server as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetDebtMerchandise", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetDebtMerchandise(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("SetDebtMerchandise", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Two kinds of outcome reach the caller: an exception from Invoke when no valid reply
        /// arrives, or a reply whose bool and ErrorMessage the caller must inspect.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActiveBargainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActiveBargainer(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("ActiveBargainer", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The four role flags are strings rather than bools, so they are sent as whatever text the
        /// caller supplies; the proxy does not restrict them to any set of values.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SystemAutoInsertBargainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SystemAutoInsertBargainer(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDebtMoney, string IsDebtMerchandise, ref string ErrorMessage) {
            object[] results = this.Invoke("SystemAutoInsertBargainer", new object[] {
                        UserInfoString,
                        BargainerName,
                        IsVendor,
                        IsBuyer,
                        IsDebtMoney,
                        IsDebtMerchandise,
                        ErrorMessage});
            // Seven elements go out, but only the return value and ErrorMessage come back, at
            // indexes 0 and 1, because ErrorMessage is the sole ref parameter.
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This is a separate remote operation from BargainerExist with an identical signature, so
        /// picking the wrong one still compiles because both take the same argument types.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/OtherBargainerExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool OtherBargainerExist(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("OtherBargainerExist", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Unlike SystemAutoInsertBargainer, this sends no role flags, only the user info string
        /// and the name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SystemAutoInsertOtherBargainer", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SystemAutoInsertOtherBargainer(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("SystemAutoInsertOtherBargainer", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends the delete request unconditionally. BargainerCanBeDeleted is a separate round trip
        /// that nothing here calls first, so any check before deleting is up to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBargainerInfo(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("DeleteBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Pairs with DeleteBargainerInfo the same way OtherBargainerExist pairs with
        /// BargainerExist: same parameters, different operation.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteOtherBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteOtherBargainerInfo(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("DeleteOtherBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends 25 values plus ErrorMessage as 26 child elements. JoinDate and Birthday are
        /// DateTime value types, so a date is always sent and this signature has no way to leave
        /// either one out.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBargainerInfo(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, System.DateTime JoinDate, System.DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string ErrorMessage) {
            // The object array is built by position. Swapping two string entries, such as Phone
            // and Fax, would still compile but put each value under the other's element name.
            object[] results = this.Invoke("InsertBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        IsVendor,
                        IsBuyer,
                        IsDueMoney,
                        IsDueMerchandise,
                        Name,
                        Sex,
                        JoinDate,
                        Birthday,
                        ID,
                        Email,
                        MSN,
                        QQ,
                        AidCode,
                        Leader,
                        Bank,
                        AccountID,
                        TaxID,
                        Phone,
                        Fax,
                        Address,
                        PostCode,
                        HTTP,
                        Memo,
                        ErrorMessage});
            // The four Is flags and all contact fields are inputs only, so the reply never changes
            // the caller's copies; just ErrorMessage is refreshed.
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Uses the same 26-element layout as InsertBargainerInfo. Every field is sent on each
        /// call, so a caller changing one value still has to pass all the rest;
        /// UpdateBargainerInfoPart sends a smaller set.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBargainerInfo(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, System.DateTime JoinDate, System.DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        IsVendor,
                        IsBuyer,
                        IsDueMoney,
                        IsDueMerchandise,
                        Name,
                        Sex,
                        JoinDate,
                        Birthday,
                        ID,
                        Email,
                        MSN,
                        QQ,
                        AidCode,
                        Leader,
                        Bank,
                        AccountID,
                        TaxID,
                        Phone,
                        Fax,
                        Address,
                        PostCode,
                        HTTP,
                        Memo,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Unlike the bool checks, this operation returns a string taken from results[0], and the
        /// string cast lets a null reply through unchanged.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BargainerNameState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string BargainerNameState(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("BargainerNameState", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// OperatingBargainerName and NewBargainerName are both strings, so passing them in reverse
        /// order compiles. The first is sent under the OperatingBargainerName element and the
        /// second under NewBargainerName.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBargainerName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBargainerName(string UserInfoString, string OperatingBargainerName, string NewBargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateBargainerName", new object[] {
                        UserInfoString,
                        OperatingBargainerName,
                        NewBargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends the same two-name request as UpdateBargainerName, aimed at a separate operation.
        /// UpdataOnlineBargainerName further down is a third rename call, and each of the three
        /// sends only its own request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateOtherBargainerName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateOtherBargainerName(string UserInfoString, string OperatingBargainerName, string NewBargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateOtherBargainerName", new object[] {
                        UserInfoString,
                        OperatingBargainerName,
                        NewBargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Its answer reflects the server when the reply was produced. Another request can change
        /// that before a following DeleteBargainerInfo runs, since the two are separate calls with
        /// nothing holding them together.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/BargainerCanBeDeleted", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool BargainerCanBeDeleted(string UserInfoString, string BargainerName, ref string ErrorMessage) {
            object[] results = this.Invoke("BargainerCanBeDeleted", new object[] {
                        UserInfoString,
                        BargainerName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes no name, only the user info string, and the ID comes back as a string in
        /// results[0]. Calling it twice makes two requests, and nothing here caches or reserves the
        /// value.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNewMemberID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetNewMemberID(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetNewMemberID", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// InitMoney is a decimal serialized as an xsd:decimal element, so a value such as 1234.56
        /// keeps its exact digits rather than passing through binary floating point.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InitDueMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InitDueMoney(string UserInfoString, string VendorName, decimal InitMoney, ref string ErrorMessage) {
            object[] results = this.Invoke("InitDueMoney", new object[] {
                        UserInfoString,
                        VendorName,
                        InitMoney,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Has the same layout as InitDueMoney, but the element is named BuyerName instead of
        /// VendorName, because element names follow the parameter names.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InitReceivableMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InitReceivableMoney(string UserInfoString, string BuyerName, decimal InitMoney, ref string ErrorMessage) {
            object[] results = this.Invoke("InitReceivableMoney", new object[] {
                        UserInfoString,
                        BuyerName,
                        InitMoney,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// This is the third of the Init calls. No sign or range check on InitMoney happens here,
        /// so a negative or zero amount is sent as given.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InitBLMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InitBLMoney(string UserInfoString, string MoneyBargainerName, decimal InitMoney, ref string ErrorMessage) {
            object[] results = this.Invoke("InitBLMoney", new object[] {
                        UserInfoString,
                        MoneyBargainerName,
                        InitMoney,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Counterpart of GetAllBargainerList for the separate other-bargainer operations. The
        /// DataSet arrives fully deserialized, so its tables are disconnected copies that later
        /// server changes do not update.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOtherBargainerList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOtherBargainerList(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetOtherBargainerList", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Carries 15 inputs plus ErrorMessage, with no role flags, personal fields or dates,
        /// unlike InsertBargainerInfo. The contact fields also appear in a different order from
        /// that method, so values copied between the two calls must be matched by name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertOtherBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertOtherBargainerInfo(string UserInfoString, string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string ErrorMessage) {
            object[] results = this.Invoke("InsertOtherBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        Leader,
                        Bank,
                        AccountID,
                        TaxID,
                        Email,
                        MSN,
                        QQ,
                        Phone,
                        Fax,
                        Address,
                        PostCode,
                        HTTP,
                        AidCode,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Mirrors InsertOtherBargainerInfo element for element, and like the other update calls it
        /// sends every field each time.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateOtherBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateOtherBargainerInfo(string UserInfoString, string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateOtherBargainerInfo", new object[] {
                        UserInfoString,
                        BargainerName,
                        Leader,
                        Bank,
                        AccountID,
                        TaxID,
                        Email,
                        MSN,
                        QQ,
                        Phone,
                        Fax,
                        Address,
                        PostCode,
                        HTTP,
                        AidCode,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// DateFrom and DateTo are sent as xsd:dateTime values. Nothing here orders or checks the
        /// two dates, so a DateFrom later than DateTo is sent without complaint.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomTotalMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public decimal GetCustomTotalMoney(string UserInfoString, string CustomName, System.DateTime DateFrom, System.DateTime DateTo, ref string ErrorMessage) {
            object[] results = this.Invoke("GetCustomTotalMoney", new object[] {
                        UserInfoString,
                        CustomName,
                        DateFrom,
                        DateTo,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((decimal)(results[0]));
        }
        
        /// <summary>
        /// Takes the same customer name and date pair as GetCustomTotalMoney, but returns rows as a
        /// DataSet instead of a single amount.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetCustomLargess", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetCustomLargess(string UserInfoString, string CustomName, System.DateTime DateFrom, System.DateTime DateTo, ref string ErrorMessage) {
            object[] results = this.Invoke("GetCustomLargess", new object[] {
                        UserInfoString,
                        CustomName,
                        DateFrom,
                        DateTo,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Adds merchandiseID between the name and the dates. Its lower-case first letter carries
        /// over into the element name merchandiseID in the request.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadCustomPriceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadCustomPriceList(string UserInfoString, string CustomName, string merchandiseID, System.DateTime DateFrom, System.DateTime DateTo, ref string ErrorMessage) {
            object[] results = this.Invoke("LoadCustomPriceList", new object[] {
                        UserInfoString,
                        CustomName,
                        merchandiseID,
                        DateFrom,
                        DateTo,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// LoadMode is free text passed straight through; this proxy defines no allowed values for
        /// it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBuyerNameList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBuyerNameList(string UserInfoString, string LoadMode, ref string ErrorMessage) {
            object[] results = this.Invoke("GetBuyerNameList", new object[] {
                        UserInfoString,
                        LoadMode,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Sends a 14-value subset of UpdateBargainerInfo's fields, leaving out the role flags,
        /// Leader, Bank, AccountID, TaxID, Fax, HTTP and Memo, so this call cannot supply new
        /// values for those.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBargainerInfoPart", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBargainerInfoPart(string UserInfoString, string BargainerName, string Name, string Sex, System.DateTime JoinDate, System.DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Phone, string Address, string PostCode, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateBargainerInfoPart", new object[] {
                        UserInfoString,
                        BargainerName,
                        Name,
                        Sex,
                        JoinDate,
                        Birthday,
                        ID,
                        Email,
                        MSN,
                        QQ,
                        AidCode,
                        Phone,
                        Address,
                        PostCode,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Has two ref parameters, so the reply array has three entries: results[0] the bool,
        /// results[1] balance and results[2] errorMessage, in declaration order. If a reply carries
        /// a balance of 250.00, the caller's balance becomes 250.00; the value passed in is sent as
        /// well.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBargainerBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetBargainerBalance(string UserInfoString, string bargainerName, ref decimal balance, ref string errorMessage) {
            object[] results = this.Invoke("GetBargainerBalance", new object[] {
                        UserInfoString,
                        bargainerName,
                        balance,
                        errorMessage});
            // Both assignments happen only after a reply arrives, so an exception from Invoke
            // leaves the caller's balance and errorMessage unchanged.
            balance = ((decimal)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Mixes bool and string flags: allowToUserOnlineQuery and allowToQueryPrice go out as
        /// xsd:boolean, while allowToQueryStorage is a string sent as whatever text is given.
        /// OperateType is also a string with no values defined here.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetOnlineQueryInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetOnlineQueryInfo(string UserInfoString, string OperateType, bool allowToUserOnlineQuery, string bargainerName, string pwd, bool allowToQueryPrice, string allowToQueryStorage, string bargainerType, ref string ErrorMessage) {
            object[] results = this.Invoke("SetOnlineQueryInfo", new object[] {
                        UserInfoString,
                        OperateType,
                        allowToUserOnlineQuery,
                        bargainerName,
                        pwd,
                        allowToQueryPrice,
                        allowToQueryStorage,
                        bargainerType,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Its name parameter is called bargainer, so the request element is bargainer rather than
        /// BargainerName as in most other calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteOnlineBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteOnlineBargainerInfo(string UserInfoString, string bargainer, ref string ErrorMessage) {
            object[] results = this.Invoke("DeleteOnlineBargainerInfo", new object[] {
                        UserInfoString,
                        bargainer,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Uses a lower-case errorMessage parameter, which therefore becomes the element name in
        /// the request and reply for this operation, unlike the ErrorMessage element of earlier
        /// calls.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetOnlineBargainerInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetOnlineBargainerInfo(string UserInfoString, string bargainer, ref string errorMessage) {
            object[] results = this.Invoke("GetOnlineBargainerInfo", new object[] {
                        UserInfoString,
                        bargainer,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Keep the name Updata exactly as written in the method name, the Invoke string and the
        /// SOAPAction. The first two must match each other, and the third is the text sent to the
        /// server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdataOnlineBargainerName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdataOnlineBargainerName(string UserInfoString, string oldName, string newName, ref string errorMessage) {
            object[] results = this.Invoke("UpdataOnlineBargainerName", new object[] {
                        UserInfoString,
                        oldName,
                        newName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Has the same shape as the other name checks, with the element names bargainerName and
        /// errorMessage in lower camel case.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/IsValueBargainerNameInOnlineInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool IsValueBargainerNameInOnlineInfo(string UserInfoString, string bargainerName, ref string errorMessage) {
            object[] results = this.Invoke("IsValueBargainerNameInOnlineInfo", new object[] {
                        UserInfoString,
                        bargainerName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// UsableMemberIDAmount is a ref int, so the caller's starting value goes out with the
        /// request and results[1] replaces it; with a reply of 5, the caller's variable ends at 5
        /// even if it held 0. errorMessage follows at results[2].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/checkMemberIDAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool checkMemberIDAmount(string UserInfoString, ref int UsableMemberIDAmount, ref string errorMessage) {
            object[] results = this.Invoke("checkMemberIDAmount", new object[] {
                        UserInfoString,
                        UsableMemberIDAmount,
                        errorMessage});
            UsableMemberIDAmount = ((int)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends a whole DataSet as a single element. Its rows are written out as XML, so the
        /// request grows with the number of rows, and the call blocks until the server replies.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ChangeCustomerToMember", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangeCustomerToMember(string UserInfoString, System.Data.DataSet CustomerDS, ref string errorMessage) {
            object[] results = this.Invoke("ChangeCustomerToMember", new object[] {
                        UserInfoString,
                        CustomerDS,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Takes only the user info string and returns a DataSet, so it has no filter of its own;
        /// any narrowing happens on the returned tables.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetYSYFBalance", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetYSYFBalance(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetYSYFBalance", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// The return attribute and the parameter attribute mark both byte arrays as base64Binary.
        /// localDataCheckSum therefore goes out as base64 text, and the returned bytes are decoded
        /// from base64 before the method sees them.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBargainListIncremental", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetBargainListIncremental(string UserInfoString, [System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")] byte[] localDataCheckSum, ref string deleteCommand, ref bool Succeed, ref string errorMessage) {
            // Three ref parameters mean four result slots: results[0] holds the bytes, then
            // deleteCommand, Succeed and errorMessage sit at 1, 2 and 3. Their starting values are
            // sent too.
            object[] results = this.Invoke("GetBargainListIncremental", new object[] {
                        UserInfoString,
                        localDataCheckSum,
                        deleteCommand,
                        Succeed,
                        errorMessage});
            // The proxy does not run deleteCommand; it only hands the returned string to the
            // caller.
            deleteCommand = ((string)(results[1]));
            Succeed = ((bool)(results[2]));
            errorMessage = ((string)(results[3]));
            // The byte[] cast passes a null return through, so callers should check Succeed and
            // the array before using it.
            return ((byte[])(results[0]));
        }
    }
}
