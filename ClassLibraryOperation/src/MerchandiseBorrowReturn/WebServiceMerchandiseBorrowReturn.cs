/*
 * Client proxy for the borrow-return detail SOAP service, built the same way throughout. The
 * constructor takes Url from the application settings, and each method sends its arguments
 * positionally through Invoke, then reads the reply array back into the return value and any ref
 * parameters. Reply slots follow ref-parameter order after the return value. Methods whose only
 * ref is ErrorMessage read it at index 1, while getNotReturnAmount reads its amount at 1 and
 * ErrorMessage at 2. Insert and update send the same thirteen values in the same order.
 */
namespace ClassLibraryOperation.MerchandiseBorrowReturn {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 商品还出单明细的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceMerchandiseBorrowReturnSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceMerchandiseBorrowReturn : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WebServiceMerchandiseBorrowReturn() {
            // Each instance begins at the configured default service URL. Callers that target
            // another server assign Url before the first call.
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_MerchandiseBorrowReturn_WebServiceMerchandiseBorrowReturn;
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBorrowReturnDetailList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetBorrowReturnDetailList(string UserInfoString, string BorrowReturnID, ref string ErrorMessage) {
            // The detail list is selected by BorrowReturnID, and the DataSet cast from index 0 is
            // returned as the service produced it.
            object[] results = this.Invoke("GetBorrowReturnDetailList", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertBorrowReturnDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string ErrorMessage) {
            // Thirteen values are sent in signature order, from UserInfoString through Warehouse
            // to ErrorMessage. Price, Amount and Money travel as decimals and Number and
            // BorrowInnerID as ints; no arithmetic between them happens here.
            object[] results = this.Invoke("InsertBorrowReturnDetail", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        Number,
                        BorrowID,
                        BorrowInnerID,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        Price,
                        Amount,
                        Money,
                        Warehouse,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateBorrowReturnDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string ErrorMessage) {
            // These are the same thirteen arguments in the same order as InsertBorrowReturnDetail,
            // and only the operation name differs. The two arrays must be edited together whenever
            // the service signature changes.
            object[] results = this.Invoke("UpdateBorrowReturnDetail", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        Number,
                        BorrowID,
                        BorrowInnerID,
                        merchandiseID,
                        merchandiseName,
                        Unit,
                        Price,
                        Amount,
                        Money,
                        Warehouse,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/getNotReturnAmount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool getNotReturnAmount(string UserInfoString, string BorrowID, int BorrowInnerID, ref decimal NotReturnAmount, ref string ErrorMessage) {
            // Both ref values are sent with the request, including the caller's current
            // NotReturnAmount, and both are replaced from the reply.
            object[] results = this.Invoke("getNotReturnAmount", new object[] {
                        UserInfoString,
                        BorrowID,
                        BorrowInnerID,
                        NotReturnAmount,
                        ErrorMessage});
            // With two ref parameters the reply has three slots. For example, results = [true, 5m,
            // ""] sets NotReturnAmount to 5 and ErrorMessage to empty, then returns true.
            NotReturnAmount = ((decimal)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteBorrowReturnDetail", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, ref string ErrorMessage) {
            // A detail line is addressed by BorrowReturnID plus Number, and the reply is unpacked
            // like the other single-ref calls.
            object[] results = this.Invoke("DeleteBorrowReturnDetail", new object[] {
                        UserInfoString,
                        BorrowReturnID,
                        Number,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
