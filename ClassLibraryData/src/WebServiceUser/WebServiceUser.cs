/*
 * A SOAP client for the logout call. The caller passes its user info string, software version and
 * IP address, and the server answers with a success flag and a message; the endpoint comes from
 * this library's settings.
 */
namespace ClassLibraryData.WebServiceUser {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 用户登录、注销的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceUserSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceUser : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WebServiceUser() {
            this.Url = global::ClassLibraryData.Properties.Settings.Default.ClassLibraryData_WebServiceUser_WebServiceUser;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UserLogout", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UserLogout(string UserInfoString, string SoftwareVersion, string IPAddress, ref string ErrorMessage) {
            // ErrorMessage goes out with the request and is replaced by the server's value at
            // index 1 of the reply, while index 0 holds the success flag. A fault throws before
            // either is set.
            object[] results = this.Invoke("UserLogout", new object[] {
                        UserInfoString,
                        SoftwareVersion,
                        IPAddress,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
