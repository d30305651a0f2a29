/*
 * Exposes synchronous SOAP calls to the sell operations named in each SoapDocumentMethod
 * attribute, against an endpoint read from settings when the proxy is created. Each of the eight
 * methods packs its parameters into an object array in declaration order and hands it to Invoke.
 * It then copies ErrorMessage back from results[1] and casts results[0] to its return type:
 * byte[], bool, string or DataSet.
 */
namespace ClassLibraryOperation.WebServiceSell {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 销售单的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceSellSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceSell : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The setting is read in the constructor, so an instance created before the setting
        /// changes keeps its old URL.
        /// </summary>
        public WebServiceSell() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceSell_WebServiceSell;
        }
        
        /// <summary>
        /// XmlSerializer maps byte[] to base64Binary, so the response is decoded from base64 into
        /// the returned array. The bytes come back unchanged, and the caller must know their
        /// format.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSellListPlus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public byte[] GetSellListPlus(string UserInfoString, string StaffReportPermission, System.DateTime FromDate, System.DateTime BeforeDate, ref string ErrorMessage) {
            // DateTime values are written as xs:dateTime, with the offset set by DateTimeKind:
            // Local adds the machine's offset, Utc adds Z, and Unspecified adds none.
            object[] results = this.Invoke("GetSellListPlus", new object[] {
                        UserInfoString,
                        StaffReportPermission,
                        FromDate,
                        BeforeDate,
                        ErrorMessage});
            // XML element names are case-sensitive, and this proxy sends and reads ErrorMessage
            // with a capital E. Renaming it to match the errorMessage used by the other proxies
            // would change the wire format.
            ErrorMessage = ((string)(results[1]));
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertSellBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSellBaseInfo(string UserInfoString, string SellID, System.DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money, decimal GatherMoney, string State, string Account, string Staff, string Memo, decimal Integral, ref string ErrorMessage) {
            // InsertSellBaseInfo and UpdateSellBaseInfo send the same fourteen elements in the
            // same order, so the two requests differ only in operation name and SOAPAction. Money,
            // GatherMoney and Integral go out as xs:decimal text, keeping their exact digits.
            object[] results = this.Invoke("InsertSellBaseInfo", new object[] {
                        UserInfoString,
                        SellID,
                        SellDate,
                        Category,
                        Warehouse,
                        Buyer,
                        Money,
                        GatherMoney,
                        State,
                        Account,
                        Staff,
                        Memo,
                        Integral,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateSellBaseInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateSellBaseInfo(string UserInfoString, string SellID, System.DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money, decimal GatherMoney, string State, string Account, string Staff, string Memo, decimal Integral, ref string ErrorMessage) {
            object[] results = this.Invoke("UpdateSellBaseInfo", new object[] {
                        UserInfoString,
                        SellID,
                        SellDate,
                        Category,
                        Warehouse,
                        Buyer,
                        Money,
                        GatherMoney,
                        State,
                        Account,
                        Staff,
                        Memo,
                        Integral,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NewSellID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string NewSellID(string UserInfoString, string sellIDCategory, ref string ErrorMessage) {
            // NewSellID casts results[0] to string. A null slot passes through as null rather than
            // throwing, because casting a null reference to string is allowed.
            object[] results = this.Invoke("NewSellID", new object[] {
                        UserInfoString,
                        sellIDCategory,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SellIDExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SellIDExist(string UserInfoString, string SellID, ref string ErrorMessage) {
            object[] results = this.Invoke("SellIDExist", new object[] {
                        UserInfoString,
                        SellID,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteSell", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteSell(string UserInfoString, string SellID, ref string ErrorMessage) {
            // Only the user info string and the sell ID are sent, and the bool and ErrorMessage
            // are the only feedback. A transport failure throws from Invoke before ErrorMessage is
            // assigned.
            object[] results = this.Invoke("DeleteSell", new object[] {
                        UserInfoString,
                        SellID,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetSellAllDataList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetSellAllDataList(string UserInfoString, System.DateTime FromDate, System.DateTime BeforeDate, ref string ErrorMessage) {
            // The returned DataSet is deserialized from the response, so each call yields a new
            // object. GetSellListPlus, by contrast, takes an extra StaffReportPermission argument
            // and returns raw bytes.
            object[] results = this.Invoke("GetSellAllDataList", new object[] {
                        UserInfoString,
                        FromDate,
                        BeforeDate,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadSellInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet LoadSellInfo(string UserInfoString, string SellID, ref string ErrorMessage) {
            // results[0] is cast to DataSet, and a null slot comes back as null. Callers that
            // index tables should check for null first.
            object[] results = this.Invoke("LoadSellInfo", new object[] {
                        UserInfoString,
                        SellID,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
