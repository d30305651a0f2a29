/*
 * Client-side SOAP proxy with a single call that fetches the help list as a DataSet from the
 * endpoint configured in settings, returning any error text through ErrorMessage.
 */
namespace ClassLibraryOperation.WebServiceHelp {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 帮助文件(视屏教学)列表的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceHelpSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceHelp : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WebServiceHelp() {
            // Like the other proxies, the address is taken from the settings once, at
            // construction.
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceHelp_WebServiceHelp;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetHelpList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetHelpList(string UserInfoString, ref string ErrorMessage) {
            // The reply is {DataSet, ErrorMessage}; a null DataSet passes through the cast
            // unchanged, so the caller should check ErrorMessage before using it.
            object[] results = this.Invoke("GetHelpList", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
