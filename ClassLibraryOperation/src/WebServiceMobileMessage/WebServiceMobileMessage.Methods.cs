/*
 * Synchronous SOAP calls of the mobile message proxy, all built the same way: pack the arguments
 * into an object array in the wrapped operation's parameter order, call
 * SoapHttpClientProtocol.Invoke with the operation name, then unpack the reply. The reply array
 * puts the return value at index 0 and the returned value of each ref parameter after it in
 * declaration order. Each call blocks the calling thread until the reply arrives. A SOAP fault
 * from the server surfaces as a SoapException from Invoke, not through the error string.
 */
namespace ClassLibraryOperation.WebServiceMobileMessage {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    public partial class WebServiceMobileMessage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getKQMessageBindComputers", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getKQMessageBindComputers(string UserInfoString, ref string errorMessage) {
            // The ref errorMessage is sent with the request as well as read back, so whatever
            // value the caller passes in is serialized into the outgoing message.
            object[] results = this.Invoke("getKQMessageBindComputers", new object[] {
                        UserInfoString,
                        errorMessage});
            // If results[1] is null the string cast yields null rather than throwing, since
            // casting a null reference to string is allowed.
            errorMessage = ((string)(results[1]));
            // The DataSet cast throws InvalidCastException if index 0 holds another type. A null
            // there passes through as a null DataSet.
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getCertainUserPOSInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getCertainUserPOSInfo(string UserInfoString, string userID, ref string errorStr) {
            // Invoke matches array entries to the method's parameters by position. Swapping
            // UserInfoString and userID here would send each value under the other's parameter
            // name.
            object[] results = this.Invoke("getCertainUserPOSInfo", new object[] {
                        UserInfoString,
                        userID,
                        errorStr});
            errorStr = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getUserMessageMoneyDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getUserMessageMoneyDetail(string UserInfoString, System.DateTime startDate, System.DateTime endDate, ref string errorStr) {
            // The boxed DateTime values are written by XmlSerializer as XML dateTime elements in
            // the order startDate, endDate.
            object[] results = this.Invoke("getUserMessageMoneyDetail", new object[] {
                        UserInfoString,
                        startDate,
                        endDate,
                        errorStr});
            errorStr = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getUserMemberMessageHistoryList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getUserMemberMessageHistoryList(string UserInfoString, System.DateTime startDate, System.DateTime stopDate, ref string errString) {
            object[] results = this.Invoke("getUserMemberMessageHistoryList", new object[] {
                        UserInfoString,
                        startDate,
                        stopDate,
                        errString});
            errString = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getKQStaffDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getKQStaffDS(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("getKQStaffDS", new object[] {
                        UserInfoString,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getCertainAccountAddressListDS", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet getCertainAccountAddressListDS(string userID, ref string errorMessage) {
            // Unlike the neighbouring calls, this one sends no UserInfoString; the operation
            // receives only userID and the error string.
            object[] results = this.Invoke("getCertainAccountAddressListDS", new object[] {
                        userID,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insertWaitSendedMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool insertWaitSendedMessage(string UserInfoString, string messageType, string kaoqinType, string warehouse, string[] messageContentS, decimal price, char[] splitChar, ref string errString) {
            // All eight values must appear in the method's parameter order, with errString last
            // because it is the ref parameter returned at index 1.
            object[] results = this.Invoke("insertWaitSendedMessage", new object[] {
                        UserInfoString,
                        messageType,
                        kaoqinType,
                        warehouse,
                        messageContentS,
                        price,
                        splitChar,
                        errString});
            // errString is assigned unconditionally from the reply, so it is refreshed even when
            // the call reports false.
            errString = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/insertTestWaitSendedMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool insertTestWaitSendedMessage(string UserInfoString, string messageType, string kaoqinType, string warehouse, string[] messageContentS, decimal price, char[] splitChar, string mobilePhone, ref string errString) {
            // Same payload as insertWaitSendedMessage plus mobilePhone. mobilePhone must stay
            // between splitChar and errString to match the signature's order.
            object[] results = this.Invoke("insertTestWaitSendedMessage", new object[] {
                        UserInfoString,
                        messageType,
                        kaoqinType,
                        warehouse,
                        messageContentS,
                        price,
                        splitChar,
                        mobilePhone,
                        errString});
            errString = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/upLoadMemberMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool upLoadMemberMessage(string UserInfoString, string messageType, System.Data.DataSet messageDS, decimal price, string messageContent, string filterStr, ref string errString) {
            // messageDS is serialized as a whole DataSet inside the request body, alongside the
            // scalar arguments.
            object[] results = this.Invoke("upLoadMemberMessage", new object[] {
                        UserInfoString,
                        messageType,
                        messageDS,
                        price,
                        messageContent,
                        filterStr,
                        errString});
            // errString is written back before results[0] is unboxed. If that unboxing threw, the
            // caller would still see the new error text, because assignment to a ref parameter
            // takes effect immediately.
            errString = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MinnusLoginMoblileMessageMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MinnusLoginMoblileMessageMoney(string UserInfoString, decimal price, int messageCount, ref string errorMessage) {
            // MinnusLoginMoblileMessageMoney, AddMoblileMessageUsageMoney and
            // MinusMoblileMessageUsageMoney send the same four values and differ only in the
            // operation name given to Invoke. A wrong name string calls a different server
            // operation with identical arguments.
            object[] results = this.Invoke("MinnusLoginMoblileMessageMoney", new object[] {
                        UserInfoString,
                        price,
                        messageCount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            // Unboxing results[0] to bool throws NullReferenceException if it is null and
            // InvalidCastException if it holds another type.
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/AddMoblileMessageUsageMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool AddMoblileMessageUsageMoney(string UserInfoString, decimal price, int messageCount, ref string errorMessage) {
            object[] results = this.Invoke("AddMoblileMessageUsageMoney", new object[] {
                        UserInfoString,
                        price,
                        messageCount,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MinusMoblileMessageUsageMoney", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MinusMoblileMessageUsageMoney(string UserInfoString, decimal price, int messageCount, ref string errStr) {
            object[] results = this.Invoke("MinusMoblileMessageUsageMoney", new object[] {
                        UserInfoString,
                        price,
                        messageCount,
                        errStr});
            errStr = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStaffMobilePhone", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetStaffMobilePhone(string UserInfoString, ref string mobilePhone, ref string errorMessage) {
            // mobilePhone is a ref parameter, so its incoming value is sent and its replacement
            // comes back in the reply.
            object[] results = this.Invoke("GetStaffMobilePhone", new object[] {
                        UserInfoString,
                        mobilePhone,
                        errorMessage});
            // With two ref parameters the reply has three entries in declaration order: index 0
            // the bool, index 1 mobilePhone, index 2 errorMessage. Reading them in another order
            // would swap the phone number and the error text.
            mobilePhone = ((string)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
    }
}
