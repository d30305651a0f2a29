/*
 * Client proxy for a SOAP service that backs up, restores, clears, downloads and uploads account
 * data on the server. Table-level calls list tables, count rows, fetch rows as byte arrays and
 * push a DataSet back. Account-level calls start system or network backups and restores, read
 * backup marks and set the data category. Every method builds an object array in parameter order,
 * calls Invoke once, then copies ref outputs back from the results array, where index 0 holds the
 * return value of non-void operations. Failures arrive either as error text in the ref string or
 * as exceptions from Invoke, which this class does not catch.
 */
namespace ClassLibraryOperation.WebServiceBackup {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 网络数据备份、还原、下载与上传的Web服务代理。GetTableRowsPlus/GetTableRowsPlus2返回压缩后的DataSet（ClassData.DecompressDataSet解压）。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceBackupSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceBackup : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// Unless Url is changed, the proxy talks to the endpoint stored in application settings.
        /// </summary>
        public WebServiceBackup() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceBackup_WebServiceBackup;
        }
        
        /// <summary>
        /// BackupMode is sent as an int argument alongside the user info. The table list comes back
        /// as a DataSet built by the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTableNameList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTableNameList(string UserInfoString, int BackupMode, ref string ErrorMessage) {
            object[] results = this.Invoke("GetTableNameList", new object[] {
                        UserInfoString,
                        BackupMode,
                        ErrorMessage});
            // As in every method here, index 1 holds ErrorMessage because index 0 is reserved for
            // the return value.
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Returns the row count for one named table as an int. ErrorMessage carries the server's
        /// error text, so a zero count alone does not show whether the call failed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTableRowCount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public int GetTableRowCount(string UserInfoString, string TableName, ref string ErrorMessage) {
            object[] results = this.Invoke("GetTableRowCount", new object[] {
                        UserInfoString,
                        TableName,
                        ErrorMessage});
            // Unboxing to int requires the deserialized value to be exactly an int.
            ErrorMessage = ((string)(results[1]));
            return ((int)(results[0]));
        }
        
        /// <summary>
        /// The return value is a byte array, which the attribute on the return marks for base64
        /// encoding in the SOAP body. The data therefore travels as text about a third larger than
        /// the raw bytes.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTableRowsPlus", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTableRowsPlus(string UserInfoString, string TableName, int requestCode, ref bool endSign, ref bool success, ref string errorMessage) {
            // requestCode, endSign, success and errorMessage all go to the server, and the last
            // three are ref and come back replaced. A caller that repeats the call must read
            // endSign and success after each call rather than reuse earlier values.
            object[] results = this.Invoke("GetTableRowsPlus", new object[] {
                        UserInfoString,
                        TableName,
                        requestCode,
                        endSign,
                        success,
                        errorMessage});
            // The results hold the bytes at index 0, then endSign, success and errorMessage at 1,
            // 2 and 3, matching the order of the ref parameters in the signature.
            endSign = ((bool)(results[1]));
            success = ((bool)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// Works the same way as GetTableRowsPlus, with one extra string, remoteSelectCommand,
        /// placed between TableName and requestCode. The ref outputs still sit at indexes 1 to 3,
        /// because only ref parameters and the return value appear in results.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTableRowsPlus2", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        [return: System.Xml.Serialization.XmlElementAttribute(DataType="base64Binary")]
        public byte[] GetTableRowsPlus2(string UserInfoString, string TableName, string remoteSelectCommand, int requestCode, ref bool endSign, ref bool success, ref string errorMessage) {
            object[] results = this.Invoke("GetTableRowsPlus2", new object[] {
                        UserInfoString,
                        TableName,
                        remoteSelectCommand,
                        requestCode,
                        endSign,
                        success,
                        errorMessage});
            endSign = ((bool)(results[1]));
            success = ((bool)(results[2]));
            errorMessage = ((string)(results[3]));
            return ((byte[])(results[0]));
        }
        
        /// <summary>
        /// The whole DataSet, with its schema and rows, is serialized into the request, so request
        /// size grows with the number of rows uploaded in one call.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UploadLocalData", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UploadLocalData(string UserInfoString, string TableName, System.Data.DataSet DS, ref string ErrorMessage) {
            object[] results = this.Invoke("UploadLocalData", new object[] {
                        UserInfoString,
                        TableName,
                        DS,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Only the table name and user info are sent. The bool reports the server's outcome and
        /// ErrorMessage its error text.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearTable", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearTable(string UserInfoString, string TableName, ref string ErrorMessage) {
            object[] results = this.Invoke("ClearTable", new object[] {
                        UserInfoString,
                        TableName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// TableName, KeyColumnName and IDModel are passed as strings. The maximum ID comes back as
        /// a string, not a number, so any arithmetic on it is up to the caller.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetMaxID", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public string GetMaxID(string UserInfoString, string TableName, string KeyColumnName, string IDModel, ref string ErrorMessage) {
            object[] results = this.Invoke("GetMaxID", new object[] {
                        UserInfoString,
                        TableName,
                        KeyColumnName,
                        IDModel,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((string)(results[0]));
        }
        
        /// <summary>
        /// Sends KeyColumnName and Data as strings and returns the server's reply as a DataSet.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetTableRow", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetTableRow(string UserInfoString, string TableName, string KeyColumnName, string Data, ref string ErrorMessage) {
            object[] results = this.Invoke("GetTableRow", new object[] {
                        UserInfoString,
                        TableName,
                        KeyColumnName,
                        Data,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// ClearMode is an int passed straight through to the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearBook", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearBook(string UserInfoString, int ClearMode, ref string ErrorMessage) {
            object[] results = this.Invoke("ClearBook", new object[] {
                        UserInfoString,
                        ClearMode,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// SystemBackup and SystemRestore carry only the user info string and return no error text
        /// or result. Success can only be assumed when Invoke returns without throwing.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SystemBackup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SystemBackup(string UserInfoString) {
            this.Invoke("SystemBackup", new object[] {
                        UserInfoString});
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SystemRestore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public void SystemRestore(string UserInfoString) {
            this.Invoke("SystemRestore", new object[] {
                        UserInfoString});
        }
        
        /// <summary>
        /// Returns a DateTime read from the reply. Check ErrorMessage before using the value, since
        /// it is returned whether or not the server reported an error.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetNetworkLastBackupDatetime", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime GetNetworkLastBackupDatetime(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetNetworkLastBackupDatetime", new object[] {
                        UserInfoString,
                        ErrorMessage});
            // The cast to DateTime unboxes the deserialized value, so a reply of any other type
            // would throw here.
            ErrorMessage = ((string)(results[1]));
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// staffName and memo are sent with the request. The DateTime that comes back is taken from
        /// results[0] and the error text from results[1].
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NetworkBackup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.DateTime NetworkBackup(string UserInfoString, string staffName, string memo, ref string ErrorMessage) {
            object[] results = this.Invoke("NetworkBackup", new object[] {
                        UserInfoString,
                        staffName,
                        memo,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.DateTime)(results[0]));
        }
        
        /// <summary>
        /// Apart from ErrorMessage, only the user info string is sent, and the bool and
        /// ErrorMessage are the only outcome returned.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ClearEarliestBackup", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ClearEarliestBackup(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("ClearEarliestBackup", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// BackupDatetimeMark is a ref string filled from results[1], which pushes ErrorMessage to
        /// results[2]. This order follows the parameter list.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetBackupDatetimeMark", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetBackupDatetimeMark(string UserInfoString, ref string BackupDatetimeMark, ref string ErrorMessage) {
            object[] results = this.Invoke("GetBackupDatetimeMark", new object[] {
                        UserInfoString,
                        BackupDatetimeMark,
                        ErrorMessage});
            BackupDatetimeMark = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Works like GetBackupDatetimeMark but for a named account. Because account is input only,
        /// it does not appear in results, and the mark and error text stay at indexes 1 and 2.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetAccountBackupDatetimeMark", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool GetAccountBackupDatetimeMark(string UserInfoString, string account, ref string BackupDatetimeMark, ref string ErrorMessage) {
            object[] results = this.Invoke("GetAccountBackupDatetimeMark", new object[] {
                        UserInfoString,
                        account,
                        BackupDatetimeMark,
                        ErrorMessage});
            BackupDatetimeMark = ((string)(results[1]));
            ErrorMessage = ((string)(results[2]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The mark is sent as a plain string in whatever format the caller holds, and the proxy
        /// does not check it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/NetworkRestore", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool NetworkRestore(string UserInfoString, string BackupDatetimeMark, ref string ErrorMessage) {
            object[] results = this.Invoke("NetworkRestore", new object[] {
                        UserInfoString,
                        BackupDatetimeMark,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Returns a DataSet from the server plus error text, and takes no input beyond the user
        /// info.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetDemoList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetDemoList(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetDemoList", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// currentDataCategory is sent as a string, and the server's bool answer is returned as is.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetCurrentDataCategory", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetCurrentDataCategory(string UserInfoString, string currentDataCategory, ref string ErrorMessage) {
            object[] results = this.Invoke("SetCurrentDataCategory", new object[] {
                        UserInfoString,
                        currentDataCategory,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Sends account and BackupDatetimeMark as two separate strings in that order. Swapping
        /// them in the array would send each value under the other's parameter name.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/RestoreDataFromOtherAccount", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool RestoreDataFromOtherAccount(string UserInfoString, string account, string BackupDatetimeMark, ref string ErrorMessage) {
            object[] results = this.Invoke("RestoreDataFromOtherAccount", new object[] {
                        UserInfoString,
                        account,
                        BackupDatetimeMark,
                        ErrorMessage});
            // Only ErrorMessage is ref here, so it sits at index 1 even though four arguments were
            // sent.
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
    }
}
