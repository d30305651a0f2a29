/*
 * Client proxy for member price data held by a remote SOAP service. It reads the prices for one
 * merchandiseID, updates or deletes a single MemberLevel price, saves a whole DataSet of level
 * prices, runs an existence check by member level name, and fetches a price list as raw bytes.
 * Each call blocks in the inherited Invoke, sends UserInfoString first, and sends ref arguments as
 * inputs too. The reply array carries the return value in slot 0, followed by each ref value in
 * declaration order. The endpoint comes from application settings at construction.
 */
namespace ClassLibraryOperation.WebServiceMemberPrice {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 商品会员价格的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMemberPriceSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMemberPrice : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WebServiceMemberPrice() {
            // The settings address is applied once per instance; setting Url later redirects only
            // this proxy.
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceMemberPrice_WebServiceMemberPrice;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetMemberPrice(string UserInfoString, string merchandiseID, ref string ErrorMessage) {
            // merchandiseID selects the goods, and the reply puts the DataSet in slot 0 and
            // ErrorMessage in slot 1.
            object[] results = this.Invoke("GetMemberPrice", new object[] {
                        UserInfoString,
                        merchandiseID,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemberPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemberPrice(string UserInfoString, string merchandiseID, string merchandiseName, string MemberLevel, decimal Price, ref string ErrorMessage) {
            // Sends one Price for one MemberLevel of one item. The decimal is serialized as an XML
            // decimal, so its digits reach the service as written.
            object[] results = this.Invoke("UpdateMemberPrice", new object[] {
                        UserInfoString,
                        merchandiseID,
                        merchandiseName,
                        MemberLevel,
                        Price,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteMemberPrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteMemberPrice(string UserInfoString, string merchandiseID, string MemberLevel, ref string ErrorMessage) {
            // The deletion is keyed by both merchandiseID and MemberLevel.
            object[] results = this.Invoke("DeleteMemberPrice", new object[] {
                        UserInfoString,
                        merchandiseID,
                        MemberLevel,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateMemberGradePrice", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateMemberGradePrice(string UserInfoString, string merchandiseID, string merchandiseName, System.Data.DataSet MerchandiseMemberPriceDS, ref string ErrorMessage) {
            // The whole MerchandiseMemberPriceDS is sent in one request, serialized to XML with
            // its schema, so all level prices for the item travel together instead of through
            // repeated UpdateMemberPrice calls.
            object[] results = this.Invoke("UpdateMemberGradePrice", new object[] {
                        UserInfoString,
                        merchandiseID,
                        merchandiseName,
                        MerchandiseMemberPriceDS,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/MemberPriceExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool MemberPriceExist(string UserInfoString, string MemberLevelName, ref string ErrorMessage) {
            // The check is by MemberLevelName, not by merchandise; a fault throws rather than
            // returning false.
            object[] results = this.Invoke("MemberPriceExist", new object[] {
                        UserInfoString,
                        MemberLevelName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMemberPriceListIncremental", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetMemberPriceListIncremental(string UserInfoString, byte[] compressedDataCheckSum, ref string deleteCommand, ref bool Succeed, ref string errorMessage) {
            // compressedDataCheckSum is sent as base64 binary. deleteCommand, Succeed and
            // errorMessage are all ref, so their current values go out in request slots 2 to 4.
            object[] results = this.Invoke("GetMemberPriceListIncremental", new object[] {
                        UserInfoString,
                        compressedDataCheckSum,
                        deleteCommand,
                        Succeed,
                        errorMessage});
            // The reply has four slots against five in the request: 0 is the bytes, 1 is
            // deleteCommand, 2 is Succeed and 3 is errorMessage, because UserInfoString and the
            // checksum are input-only.
            deleteCommand = ((string)(results[1]));
            // Succeed is a flag separate from the return value, so the caller reads it from the
            // ref argument.
            Succeed = ((bool)(results[2]));
            errorMessage = ((string)(results[3]));
            // The bytes are returned exactly as received; this proxy does not decompress them.
            return ((byte[])(results[0]));
        }
    }
}
