// Stand-in for the backend's WebServiceUser web service (WebServiceUser.asmx), called by two proxies:
// ClassLibraryOperation's (system parameters, vendor links) and ClassLibraryData's (UserLogout).
// The settings are kept in the user's table 系统参数信息 (用户编号, 参数名称, 参数值), key 参数名称,
// as ClassSystemParameter reads them; both Save methods store there (the stand-in keeps no other
// table for the 生财宝 parameters). The link getters answer from the same table: GetSCBURL by its
// URLName, GetSCBOnlineURL by 参数名称 SCBOnlineURL, GetSCBOnlineReportURL by SCBOnlineReportURL,
// GetRecommendMoneyState by 推荐提成功能; a missing row gives "" and a message.
// UserLogout adds a row to 用户注销记录 (时间, 软件版本, IP地址).
using System;
using System.Data;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceUser : WebService
    {
        private const string Key = "参数名称";

        // The user's settings table (also read by WebServiceCalneTraCapital.checkParameterInfo).
        internal static DataTable Parameters(string userInfoString)
        {
            return Store.Table(userInfoString, "系统参数信息", new DataColumn("用户编号"), new DataColumn(Key), new DataColumn("参数值"));
        }

        // The stored value of the setting, or "" with the message when there is no such row.
        internal static string Value(string userInfoString, string name, ref string errorMessage)
        {
            DataRow[] rows = Store.Find(Parameters(userInfoString), Key, name);
            errorMessage = rows.Length == 0 ? "系统参数信息中参数名称为" + name + "的记录不存在" : "";
            return rows.Length == 0 ? "" : rows[0]["参数值"].ToString();
        }

        // Sets the value of the setting, adding its row when there is none.
        private static bool Save(string userInfoString, string name, string value, ref string errorMessage)
        {
            DataTable table = Parameters(userInfoString);
            DataRow[] rows = Store.Find(table, Key, name);
            DataRow row = rows.Length > 0 ? rows[0] : table.Rows.Add(new ClassUserInfo(userInfoString).UserID, name);
            row["参数值"] = value;
            table.AcceptChanges();
            errorMessage = "";
            return true;
        }

        [WebMethod]
        public DataSet GetSystemParametersList(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(Parameters(UserInfoString));
        }

        [WebMethod]
        public string GetSCBOnlineURL(string UserInfoString, ref string ErrorMessage)
        {
            return Value(UserInfoString, "SCBOnlineURL", ref ErrorMessage);
        }

        [WebMethod]
        public string GetSCBOnlineReportURL(string UserInfoString, ref string ErrorMessage)
        {
            return Value(UserInfoString, "SCBOnlineReportURL", ref ErrorMessage);
        }

        [WebMethod]
        public string GetSCBURL(string UserInfoString, string URLName, ref string ErrorMessage)
        {
            return Value(UserInfoString, URLName, ref ErrorMessage);
        }

        [WebMethod]
        public string GetRecommendMoneyState(string UserInfoString, ref string ErrorMessage)
        {
            return Value(UserInfoString, "推荐提成功能", ref ErrorMessage);
        }

        [WebMethod]
        public bool SaveSystemParameter(string UserInfoString, string ParameterName, string ParameterValue, ref string ErrorMessage)
        {
            return Save(UserInfoString, ParameterName, ParameterValue, ref ErrorMessage);
        }

        [WebMethod]
        public bool SaveCalneTraSystemParameter(string UserInfoString, string ParameterName, string ParameterValue, ref string ErrorMessage)
        {
            return Save(UserInfoString, ParameterName, ParameterValue, ref ErrorMessage);
        }

        [WebMethod]
        public bool UserLogout(string UserInfoString, string SoftwareVersion, string IPAddress, ref string ErrorMessage)
        {
            DataTable table = Store.Table(UserInfoString, "用户注销记录", new DataColumn("时间", typeof(DateTime)), new DataColumn("软件版本"), new DataColumn("IP地址"));
            table.Rows.Add(DateTime.Now, SoftwareVersion, IPAddress);
            table.AcceptChanges();
            ErrorMessage = "";
            return true;
        }
    }
}
