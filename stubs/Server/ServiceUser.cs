// Stand-in for the backend's ServiceUser web service (ServiceUser.asmx): the server time and the
// error reports of FormSCBErrorMessageBox, kept in the user's table 错误报告 (时间, 错误信息).
//
// How a service of the stand-in is written (one per .asmx that the proxies call):
// 1. <Service>.asmx in this folder, one line: <%@ WebService Language="C#" Class="Server.<Service>" %>
// 2. <Service>.cs here: public class <Service> : WebService in namespace Server, marked
//    [WebService(Namespace = "http://tempuri.org/")], one [WebMethod] per proxy method with the
//    proxy's method name, parameter names (they are the XML element names), types and ref params.
// 3. Data through Store: Store.Table(UserInfoString, "<表名>", columns...) for the tables it owns,
//    Store.Find/Insert/Update/Delete, Store.Result(...) for DataSet results; ErrorMessage "" on success.
using System;
using System.Data;
using System.Web.Services;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceUser : WebService
    {
        [WebMethod]
        public DateTime GetServerDatetime()
        {
            return DateTime.Now;
        }

        [WebMethod]
        public bool FeedBackupErrorMessage(string UserInfoString, DateTime ErrorTime, string ErrorMessageDetail, ref string errorMessage)
        {
            DataTable table = Store.Table(UserInfoString, "错误报告", new DataColumn("时间", typeof(DateTime)), new DataColumn("错误信息"));
            table.Rows.Add(ErrorTime, ErrorMessageDetail);
            table.AcceptChanges();
            errorMessage = "";
            return true;
        }
    }
}
