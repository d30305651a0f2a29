/*
 * Client proxy for a second SOAP web service that reads system parameters and several address
 * strings and saves parameter name-value pairs, as its operation names give them. Its constructor
 * reads its own endpoint setting, separate from the staff proxy's. Each method sends its arguments
 * through the inherited Invoke in signature order and unpacks a two-item reply: the result
 * (DataSet, string or bool) and the returned error message, which overwrites the caller's ref
 * variable. Calls block until the reply arrives or Invoke throws.
 */
namespace ClassLibraryOperation.WebServiceUser {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 系统参数、网址参数的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceUserSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// This settings entry differs from the staff proxy's, so the two services can be reached
        /// at different addresses.
        /// </summary>
        public WebServiceUser() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceUser_WebServiceUser;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSystemParametersList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSystemParametersList(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetSystemParametersList", new object[] {
                        UserInfoString,
                        ErrorMessage});
            // Index 0 is the result and index 1 the returned error message; every method in this
            // class uses the same layout.
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSCBOnlineURL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSCBOnlineURL(string UserInfoString, ref string ErrorMessage) {
            // The string result is cast, not parsed, so whatever text the server sends is returned
            // as is, with no check that it forms a valid address.
            object[] results = this.Invoke("GetSCBOnlineURL", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSCBOnlineReportURL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSCBOnlineReportURL(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetSCBOnlineReportURL", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Unlike the two calls above, this one takes the choice of address as the URLName
        /// argument.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSCBURL", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetSCBURL(string UserInfoString, string URLName, ref string ErrorMessage) {
            object[] results = this.Invoke("GetSCBURL", new object[] {
                        UserInfoString,
                        URLName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetRecommendMoneyState", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetRecommendMoneyState(string UserInfoString, ref string ErrorMessage) {
            // The state comes back as text rather than a bool, so callers must compare it with the
            // strings the server uses.
            object[] results = this.Invoke("GetRecommendMoneyState", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveSystemParameter", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveSystemParameter(string UserInfoString, string ParameterName, string ParameterValue, ref string ErrorMessage) {
            // Name and value both go as text; this proxy does no conversion or validation of
            // either.
            object[] results = this.Invoke("SaveSystemParameter", new object[] {
                        UserInfoString,
                        ParameterName,
                        ParameterValue,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveCalneTraSystemParameter", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveCalneTraSystemParameter(string UserInfoString, string ParameterName, string ParameterValue, ref string ErrorMessage) {
            // Same arguments and reply shape as SaveSystemParameter but a separate SOAP action, so
            // the server treats it as a different operation.
            object[] results = this.Invoke("SaveCalneTraSystemParameter", new object[] {
                        UserInfoString,
                        ParameterName,
                        ParameterValue,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
