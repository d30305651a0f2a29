/*
 * A SOAP client for one remote operation that reports an error together with the user's info
 * string, its time and its details. The endpoint comes from a library setting, and each call
 * blocks until the server answers.
 */
namespace ClassLibraryCommon.ServiceUser {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceUserSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <remarks/>
        public ServiceUser() {
            this.Url = global::ClassLibraryCommon.Settings.Default.ClassLibraryCommon_ServiceUser_ServiceUser;
        }
        
        /// <remarks/>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/FeedBackupErrorMessage", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool FeedBackupErrorMessage(string UserInfoString, System.DateTime ErrorTime, string ErrorMessageDetail, ref string errorMessage) {
            // The ref message is sent with the request. The reply holds the return value at index
            // 0 and the updated message at index 1; transport or SOAP faults throw, leaving
            // errorMessage unchanged.
            object[] results = this.Invoke("FeedBackupErrorMessage", new object[] {
                        UserInfoString,
                        ErrorTime,
                        ErrorMessageDetail,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
