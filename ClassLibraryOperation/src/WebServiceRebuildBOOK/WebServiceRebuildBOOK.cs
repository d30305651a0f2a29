/*
 * Provides synchronous SOAP calls for LoadMerchandiseCombineAllBill and
 * CombineMerchandiseAndRebuildBook against an endpoint read from settings when the proxy is
 * constructed. Each call packs its arguments into an array for Invoke, copies the ref parameters
 * back from the response, and returns the bool in results[0].
 */
namespace ClassLibraryOperation.WebServiceRebuildBOOK {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 商品合并及重建账簿的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceRebuildBOOKSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceRebuildBOOK : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WebServiceRebuildBOOK() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceRebuildBOOK_WebServiceRebuildBOOK;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadMerchandiseCombineAllBill", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoadMerchandiseCombineAllBill(string UserInfoString, ref System.Data.DataSet DS, string merchandiseOriginalInnerID, ref string errorMessage) {
            object[] results = this.Invoke("LoadMerchandiseCombineAllBill", new object[] {
                        UserInfoString,
                        DS,
                        merchandiseOriginalInnerID,
                        errorMessage});
            // DS is ref, so the caller's DataSet is serialized into the request and then replaced
            // by the one the response carries. Any other reference the caller holds to the old
            // DataSet does not see the new contents.
            DS = ((System.Data.DataSet)(results[1]));
            // Slots hold the return value, then the ref parameters in declaration order:
            // results[1] is DS and results[2] is errorMessage. Reordering the ref parameters in
            // the signature would shift these indexes.
            errorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/CombineMerchandiseAndRebuildBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool CombineMerchandiseAndRebuildBook(string UserInfoString, string BillType, string BillID, System.DateTime BillDate, string merchandiseOrginInnerID, string merchandiseLastInnerID, string merchandiseLastName, ref string errorMessage) {
            // merchandiseOrginInnerID travels as an element with exactly that spelling. Eight
            // values are sent, and only errorMessage comes back besides the bool.
            object[] results = this.Invoke("CombineMerchandiseAndRebuildBook", new object[] {
                        UserInfoString,
                        BillType,
                        BillID,
                        BillDate,
                        merchandiseOrginInnerID,
                        merchandiseLastInnerID,
                        merchandiseLastName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
