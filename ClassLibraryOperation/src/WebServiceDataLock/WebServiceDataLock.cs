/*
 * Client-side SOAP proxy that reads and writes the data-lock option: one call fetches the current
 * lock state and lock date, the other sends new values. Like the other proxies, it posts its
 * arguments to the settings-configured Url through the synchronous Invoke and copies the reply
 * array back into the ref parameters, with element 0 as the return value.
 */
namespace ClassLibraryOperation.WebServiceDataLock {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 数据锁定选项的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceDataLockSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceDataLock : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WebServiceDataLock() {
            // The address is read once from the settings; reassign Url on the instance to reach
            // another endpoint.
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceDataLock_WebServiceDataLock;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDataLockOption", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetDataLockOption(string UserInfoString, ref bool dataLockState, ref System.DateTime lockedDate, ref string errorMessage) {
            // dataLockState and lockedDate are ref, so the caller's current values are sent with
            // the request even though this call only reads.
            object[] results = this.Invoke("GetDataLockOption", new object[] {
                        UserInfoString,
                        dataLockState,
                        lockedDate,
                        errorMessage});
            dataLockState = ((bool)(results[1]));
            // The response array is {result, dataLockState, lockedDate, errorMessage}, so
            // lockedDate is index 2 and errorMessage index 3.
            lockedDate = ((System.DateTime)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetDataLockOption", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetDataLockOption(string UserInfoString, bool enabledState, System.DateTime lockedDate, ref string errorMessage) {
            // enabledState and lockedDate are in-only here, so the reply carries just the result
            // and errorMessage at results[1].
            object[] results = this.Invoke("SetDataLockOption", new object[] {
                        UserInfoString,
                        enabledState,
                        lockedDate,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
