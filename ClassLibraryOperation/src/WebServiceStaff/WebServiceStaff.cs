/*
 * Client proxy that forwards staff-related operations to a SOAP web service: listing staff,
 * existence checks, inserts, updates and deletes, passwords and permissions, as the operation
 * names give them. The constructor takes the endpoint address from the application settings. Every
 * method puts its arguments into an object array in declared order and calls the inherited Invoke,
 * which serializes them as a document/literal wrapped request, posts it to Url and blocks until
 * the reply is parsed. Each reply comes back as an array: index 0 holds the operation's result (a
 * DataSet or a bool) and index 1 the server's value for the ref error message, which is written
 * back to the caller's variable. Instances share nothing beyond inherited connection settings such
 * as Url and Timeout.
 */
namespace ClassLibraryOperation.WebServiceStaff {
    using System;
    using System.Web.Services;
    using System.Web.Services.Protocols;
    using System.Xml.Serialization;
    using System.ComponentModel;
    
    
    // 系统人员(员工)的Web服务代理。
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Web.Services.WebServiceBindingAttribute(Name="WebServiceStaffSoap", Namespace="http://tempuri.org/")]
    public partial class WebServiceStaff : System.Web.Services.Protocols.SoapHttpClientProtocol {
        
        /// <summary>
        /// The endpoint is read from the generated application settings each time a proxy is
        /// constructed. Editing that setting, or assigning Url on an instance afterwards, redirects
        /// later calls; nothing here checks that the address answers.
        /// </summary>
        public WebServiceStaff() {
            this.Url = global::ClassLibraryOperation.Properties.Settings.Default.ClassLibraryOperation_WebServiceStaff_WebServiceStaff;
        }
        
        /// <summary>
        /// The first argument is the SOAPAction header, and together with the request and response
        /// namespaces it must match the server's description of GetStaffList. Literal with Wrapped
        /// means the request body is one element named after the operation, whose children are
        /// named after the C# parameters. Renaming a parameter therefore changes what the server
        /// receives, even though the C# callers still compile.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStaffList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStaffList(string UserInfoString, ref string ErrorMessage) {
            // Invoke matches the array items by position against this method's parameter list, so
            // their order must stay the same as the signature. ErrorMessage is sent too, because a
            // ref parameter is both input and output. On a server fault or network failure Invoke
            // throws instead of returning, so the caller's ErrorMessage keeps its old value.
            object[] results = this.Invoke("GetStaffList", new object[] {
                        UserInfoString,
                        ErrorMessage});
            // The reply array holds the return value at index 0, followed by ref parameters in
            // signature order, so index 1 is the returned ErrorMessage and it overwrites the
            // caller's variable.
            ErrorMessage = ((string)(results[1]));
            // The DataSet travels with its schema in the reply, so its tables and column names are
            // set by the server, not by this class.
            return ((System.Data.DataSet)(results[0]));
        }
        
        /// <summary>
        /// Every method below repeats GetStaffList's pattern; only the operation name, the
        /// SOAPAction in its attribute and the arguments change, and all three must stay in step
        /// with each other and with the server.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/DeleteStaffInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool DeleteStaffInfo(string UserInfoString, string StaffName, ref string ErrorMessage) {
            object[] results = this.Invoke("DeleteStaffInfo", new object[] {
                        UserInfoString,
                        StaffName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            // Unboxing results[0] needs the reply to hold a boolean; a null there would throw a
            // NullReferenceException rather than give false.
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/StaffNameExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool StaffNameExist(string UserInfoString, string StaffName, ref string ErrorMessage) {
            // A false result comes back in the same reply as ErrorMessage, and the bool alone does
            // not show whether the check ran, so callers read both.
            object[] results = this.Invoke("StaffNameExist", new object[] {
                        UserInfoString,
                        StaffName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ActiveStaff", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ActiveStaff(string UserInfoString, string StaffName, ref string ErrorMessage) {
            object[] results = this.Invoke("ActiveStaff", new object[] {
                        UserInfoString,
                        StaffName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertSystemAutoStaff", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertSystemAutoStaff(string UserInfoString, string StaffName, ref string ErrorMessage) {
            object[] results = this.Invoke("InsertSystemAutoStaff", new object[] {
                        UserInfoString,
                        StaffName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The element names here (TelNo, ID, Position) differ from InsertStaffInfo's (Tel, Id,
        /// Post). Since wrapped element names are case-sensitive, each must stay as the server's
        /// operation names it.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateStaffInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateStaffInfo(string UserInfoString, string OldStaffName, string StaffName, string LoginName, string TelNo, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string ID, string Sex, System.DateTime Birthday, string Position, string Address, string Memo, string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string ErrorMessage) {
            // Birthday is the only value that is not a string and is serialized as an
            // xsd:dateTime, time of day included. The permission flags and viewCost go as plain
            // text that is not checked here.
            object[] results = this.Invoke("UpdateStaffInfo", new object[] {
                        UserInfoString,
                        OldStaffName,
                        StaffName,
                        LoginName,
                        TelNo,
                        Pwd,
                        modifyPermission,
                        selectStaffPermission,
                        modifyDatePermission,
                        accessOtherStaffDataPermission,
                        viewCost,
                        ID,
                        Sex,
                        Birthday,
                        Position,
                        Address,
                        Memo,
                        IsMessageConfirm,
                        SecurityQuestion,
                        SecurityAnswer,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// The order here differs from UpdateStaffInfo's: Post and Id follow viewCost, and Tel
        /// follows Address. Argument lists therefore cannot be copied positionally from one call to
        /// the other without sending values under the wrong elements.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/InsertStaffInfo", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool InsertStaffInfo(string UserInfoString, string StaffName, string LoginName, string Pwd, string modifyPermission, string selectStaffPermission, string modifyDatePermission, string accessOtherStaffDataPermission, string viewCost, string Post, string Id, string Sex, System.DateTime Birthday, string Address, string Tel, string IsPost, string Memo, string IsMessageConfirm, string SecurityQuestion, string SecurityAnswer, ref string ErrorMessage) {
            object[] results = this.Invoke("InsertStaffInfo", new object[] {
                        UserInfoString,
                        StaffName,
                        LoginName,
                        Pwd,
                        modifyPermission,
                        selectStaffPermission,
                        modifyDatePermission,
                        accessOtherStaffDataPermission,
                        viewCost,
                        Post,
                        Id,
                        Sex,
                        Birthday,
                        Address,
                        Tel,
                        IsPost,
                        Memo,
                        IsMessageConfirm,
                        SecurityQuestion,
                        SecurityAnswer,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Besides NewPassword the only input is UserInfoString; no argument here names the account
        /// whose password is changed.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/ChangeStaffPassword", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool ChangeStaffPassword(string UserInfoString, string NewPassword, ref string ErrorMessage) {
            object[] results = this.Invoke("ChangeStaffPassword", new object[] {
                        UserInfoString,
                        NewPassword,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateLoginName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateLoginName(string UserInfoString, string StaffName, string NewLoginName, ref string ErrorMessage) {
            // StaffName and NewLoginName are both strings, so swapping them in the array or at a
            // call site compiles and sends them the wrong way round.
            object[] results = this.Invoke("UpdateLoginName", new object[] {
                        UserInfoString,
                        StaffName,
                        NewLoginName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/LoginNameExist", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool LoginNameExist(string UserInfoString, string LoginName, ref string ErrorMessage) {
            object[] results = this.Invoke("LoginNameExist", new object[] {
                        UserInfoString,
                        LoginName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateStaffName", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateStaffName(string UserInfoString, string StaffName, string NewStaffName, ref string ErrorMessage) {
            // As with UpdateLoginName, a swap of StaffName and NewStaffName would not be caught by
            // the compiler.
            object[] results = this.Invoke("UpdateStaffName", new object[] {
                        UserInfoString,
                        StaffName,
                        NewStaffName,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/UpdateStaffPermissionList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool UpdateStaffPermissionList(string UserInfoString, string StaffName, string LoginName, string inputString, ref string ErrorMessage) {
            // inputString is passed through untouched; its format is not parsed or checked in this
            // proxy.
            object[] results = this.Invoke("UpdateStaffPermissionList", new object[] {
                        UserInfoString,
                        StaffName,
                        LoginName,
                        inputString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStaffsPermissionList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStaffsPermissionList(string UserInfoString, ref string ErrorMessage) {
            object[] results = this.Invoke("GetStaffsPermissionList", new object[] {
                        UserInfoString,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SetSalesList", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SetSalesList(string UserInfoString, string salesList, ref string ErrorMessage) {
            // salesList is one string; any list structure inside it is left to the server.
            object[] results = this.Invoke("SetSalesList", new object[] {
                        UserInfoString,
                        salesList,
                        ErrorMessage});
            ErrorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        /// <summary>
        /// Here and in the two methods below the ref parameter is named errorMessage, so its reply
        /// element differs in case from the ErrorMessage used above. Aligning the names would
        /// change the message the server must accept.
        /// </summary>
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetStaffReportPermission", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetStaffReportPermission(string UserInfoString, ref string errorMessage) {
            object[] results = this.Invoke("GetStaffReportPermission", new object[] {
                        UserInfoString,
                        errorMessage});
            // Index 1 still maps to the ref parameter, because reply items are ordered as return
            // value then ref parameters, whatever their names.
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/SaveReportStaffPermission", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public bool SaveReportStaffPermission(string UserInfoString, string ReportName, string staffName, string permission, ref string errorMessage) {
            // staffName is lower-case here while ReportName is not; both spellings are element
            // names in the request and must match the server's.
            object[] results = this.Invoke("SaveReportStaffPermission", new object[] {
                        UserInfoString,
                        ReportName,
                        staffName,
                        permission,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((bool)(results[0]));
        }
        
        [System.Web.Services.Protocols.SoapDocumentMethodAttribute("http://tempuri.org/GetReportStaffPermission", RequestNamespace="http://tempuri.org/", ResponseNamespace="http://tempuri.org/", Use=System.Web.Services.Description.SoapBindingUse.Literal, ParameterStyle=System.Web.Services.Protocols.SoapParameterStyle.Wrapped)]
        public System.Data.DataSet GetReportStaffPermission(string UserInfoString, string reportName, ref string errorMessage) {
            object[] results = this.Invoke("GetReportStaffPermission", new object[] {
                        UserInfoString,
                        reportName,
                        errorMessage});
            errorMessage = ((string)(results[1]));
            return ((System.Data.DataSet)(results[0]));
        }
    }
}
