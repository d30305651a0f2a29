/*
 * Client proxy for the brand SOAP service. Each call packs its arguments into an object array in
 * the service's parameter order, sends it through SoapHttpClientProtocol.Invoke to the current
 * Url, and unpacks the reply array. The reply holds the return value at index 0 and the
 * ErrorMessage ref value at index 1. ErrorMessage is therefore both sent with the request and
 * overwritten from the reply. Url comes from Settings at construction and can be reassigned before
 * any call.
 */
namespace ClassLibraryOperation.MerchandiseBand {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 商品品牌的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="ServiceMerchandiseBandSoap", Namespace="http://tempuri.org/")]
    public partial class ServiceMerchandiseBand : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public ServiceMerchandiseBand() {
            // Every new instance starts at the configured default endpoint until the caller
            // assigns a different Url.
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_MerchandiseBand_ServiceMerchandiseBand;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMerchandiseBand", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMerchandiseBand(string UserInfoString, ref string ErrorMessage) {
            // The operation name must match the SoapDocumentMethod action, and the array order
            // must match the service's parameters. The caller's current ErrorMessage travels as
            // the last element.
            object[] results = this.Invoke("GetMerchandiseBand", new object[] {
                        UserInfoString,
                        ErrorMessage});
            // Index 1 is read before the return value is cast. If the cast at index 0 fails,
            // ErrorMessage has already been updated in the caller's variable.
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertMerchandiseBand", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertMerchandiseBand(string UserInfoString, string Band, string Memo, ref string ErrorMessage) {
            // Band and Memo sit between the user info string and ErrorMessage. Reordering the
            // array would send each value under the wrong parameter.
            object[] results = this.Invoke("InsertMerchandiseBand", new object[] {
                        UserInfoString,
                        Band,
                        Memo,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMerchandiseBand", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMerchandiseBand(string UserInfoString, string ShortName, ref string ErrorMessage) {
            // Deletion sends only ShortName besides the user info string. The boolean at reply
            // index 0 is the service's outcome, and index 1 is its message.
            object[] results = this.Invoke("DeleteMerchandiseBand", new object[] {
                        UserInfoString,
                        ShortName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMerchandiseBandInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMerchandiseBandInfo(string UserInfoString, string OldMerchandiseBand, string MerchandiseBand, string Memo, ref string ErrorMessage) {
            // Five values are sent in signature order, with the old name before the new one. The
            // reply is unpacked the same way as the other single-ref calls.
            object[] results = this.Invoke("UpdateMerchandiseBandInfo", new object[] {
                        UserInfoString,
                        OldMerchandiseBand,
                        MerchandiseBand,
                        Memo,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
