/*
 * Calls a remote SOAP operation named GetMerchandiseStorageBalanceList and returns its DataSet.
 * The constructor takes the endpoint URL from application settings. The one method sends its three
 * arguments through SoapHttpClientProtocol.Invoke and unpacks the reply array.
 */
namespace ClassLibraryOperation.WebServiceMerchandiseStorage {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 商品库存的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMerchandiseStorageSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMerchandiseStorage : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WebServiceMerchandiseStorage() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMerchandiseStorage_WebServiceMerchandiseStorage;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseStorageBalanceList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseStorageBalanceList(string UserInfoString, string merchandiseID, ref string ErrorMessage) {
            object[] results = this.Invoke("GetMerchandiseStorageBalanceList", new object[] {
                        UserInfoString,
                        merchandiseID,
                        ErrorMessage});
            // Invoke returns the wrapped reply as an array with the return value first and then
            // each ref parameter in declaration order. Index 1 is therefore the updated
            // ErrorMessage and index 0 the DataSet.
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
