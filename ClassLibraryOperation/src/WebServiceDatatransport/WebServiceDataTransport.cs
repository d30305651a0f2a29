/*
 * Client-side SOAP proxy for pulling table data from the server in pages, in consistency-check
 * form keyed on one or two columns, or incrementally against lists of already-loaded key values.
 * Each call sends the table name, the column list and either a filter string or key arrays to the
 * settings-configured Url through the synchronous Invoke and gets back a byte array together with
 * succeed, errorMessage and, for the paged calls, a more flag. The proxy only forwards pageNumber
 * and copies more back, so any loop over pages, and stopping when more is false, happens in the
 * caller.
 */
namespace ClassLibraryOperation.WebServiceDatatransport {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 网络数据分页下载、一致性检查与增量下载的Web服务代理。返回的byte[]是压缩后的DataSet（ClassData.DecompressDataSet解压）。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceDataTransportSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceDataTransport : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        public WebServiceDataTransport() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceDatatransport_WebServiceDataTransport;
        }
        
        /// <summary>
        /// The return attribute makes the byte array travel as base64 text inside the XML body, so
        /// its size on the wire grows by about a third.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadServerData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LoadServerData(string userInfoString, string tableName, string columnsName, string whereString, int pageNumber, ref bool succeed, ref bool more, ref string errorMessage) {
            // tableName, columnsName and whereString are forwarded as raw strings; the proxy
            // neither checks nor escapes them.
            object[] results = this.Invoke("LoadServerData", new object[] {
                        userInfoString,
                        tableName,
                        columnsName,
                        whereString,
                        pageNumber,
                        succeed,
                        more,
                        errorMessage});
            // The response array is {data, succeed, more, errorMessage}; succeed and more come
            // from the reply and replace the values the caller sent.
            succeed = ((bool)(results[1]));
            more = ((bool)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadServerDataCheck1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LoadServerDataCheck1(string userInfoString, string tableName, string columnsName, string whereString, string keyColumn1, ref bool succeed, ref string errorMessage) {
            // There is no pageNumber or more here, so the reply has three slots: data, succeed at
            // index 1, errorMessage at index 2.
            object[] results = this.Invoke("LoadServerDataCheck1", new object[] {
                        userInfoString,
                        tableName,
                        columnsName,
                        whereString,
                        keyColumn1,
                        succeed,
                        errorMessage});
            succeed = ((bool)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadServerDataCheck2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LoadServerDataCheck2(string userInfoString, string tableName, string columnsName, string whereString, string keyColumn1, string keyColumn2, ref bool succeed, ref string errorMessage) {
            // keyColumn1 and keyColumn2 both come before the ref values, so the result indices
            // stay the same as in LoadServerDataCheck1.
            object[] results = this.Invoke("LoadServerDataCheck2", new object[] {
                        userInfoString,
                        tableName,
                        columnsName,
                        whereString,
                        keyColumn1,
                        keyColumn2,
                        succeed,
                        errorMessage});
            succeed = ((bool)(results[1]));
            errorMessage = ((string)(results[2]));
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadServerDataIncremental1", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LoadServerDataIncremental1(string userInfoString, string tableName, string columnsName, object[] loadID1, string keyColumnName1, int pageNumber, ref bool succeed, ref bool more, ref string errorMessage) {
            // loadID1 is an object array and is serialized element by element; for instance, three
            // key values go out as three items under the loadID1 element.
            object[] results = this.Invoke("LoadServerDataIncremental1", new object[] {
                        userInfoString,
                        tableName,
                        columnsName,
                        loadID1,
                        keyColumnName1,
                        pageNumber,
                        succeed,
                        more,
                        errorMessage});
            succeed = ((bool)(results[1]));
            more = ((bool)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((byte[])(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoadServerDataIncremental2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] LoadServerDataIncremental2(string userInfoString, string tableName, string columnsName, object[] loadID1, object[] loadID2, string keyColumnName1, string keyColumnName2, int pageNumber, ref bool succeed, ref bool more, ref string errorMessage) {
            // Both key arrays come before both key-column names, and the array must keep that
            // order, since Invoke matches values to parameters by position, not by name.
            object[] results = this.Invoke("LoadServerDataIncremental2", new object[] {
                        userInfoString,
                        tableName,
                        columnsName,
                        loadID1,
                        loadID2,
                        keyColumnName1,
                        keyColumnName2,
                        pageNumber,
                        succeed,
                        more,
                        errorMessage});
            // Despite the longer input list, the reply still has four slots, the same as
            // LoadServerData: data, succeed, more, errorMessage.
            succeed = ((bool)(results[1]));
            more = ((bool)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((byte[])(results[0]));
        }
    }
}
