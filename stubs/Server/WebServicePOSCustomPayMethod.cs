// Stand-in for the backend's WebServicePOSCustomPayMethod web service (WebServicePOSCustomPayMethod.asmx):
// the POS customer pay methods of ClassPOSCustomPayMethod, kept in the user's table POS顾客结算方式
// (用户编号, 结算方式, 收款账户, 说明), key 结算方式.
using System.Data;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServicePOSCustomPayMethod : WebService
    {
        private const string Key = "结算方式";

        private static DataTable PayMethods(string userInfoString)
        {
            return Store.Table(userInfoString, "POS顾客结算方式", new DataColumn("用户编号"), new DataColumn("结算方式"), new DataColumn("收款账户"), new DataColumn("说明"));
        }

        [WebMethod]
        public DataSet GetPOSPayMethodList(string UserInfoString, ref string errorMessage)
        {
            errorMessage = "";
            return Store.Result(PayMethods(UserInfoString));
        }

        [WebMethod]
        public bool InsertPOSPayMethodInfo(string UserInfoString, string PayMethodName, string AccountName, string Memo, ref string errorMessage)
        {
            DataTable table = PayMethods(UserInfoString);
            errorMessage = Store.Insert(table, Key, Row(table, UserInfoString, PayMethodName, AccountName, Memo));
            return errorMessage == "";
        }

        [WebMethod]
        public bool UpdatePOSPayMethodInfo(string UserInfoString, string PayMethodName, string SummaryCategory, string Memo, ref string errorMessage)
        {
            DataTable table = PayMethods(UserInfoString);
            errorMessage = Store.Update(table, Key, Row(table, UserInfoString, PayMethodName, SummaryCategory, Memo));
            return errorMessage == "";
        }

        [WebMethod]
        public bool DeletePOSPayMethodInfo(string UserInfoString, string PayMethodName, ref string errorMessage)
        {
            errorMessage = Store.Delete(PayMethods(UserInfoString), Key, PayMethodName);
            return errorMessage == "";
        }

        // False (with no message) when another table of the user holds the name in a column 结算方式.
        [WebMethod]
        public bool AllowDeletePOSPayMethodCategory(string UserInfoString, string POSCustomPayMethodName, ref string errorMessage)
        {
            DataTable own = PayMethods(UserInfoString);
            errorMessage = Store.Find(own, Key, POSCustomPayMethodName).Length == 0 ? "POS顾客结算方式中结算方式为" + POSCustomPayMethodName + "的记录不存在" : "";
            foreach (DataTable table in Store.Data(UserInfoString).Tables)
            {
                if (table != own && table.Columns.Contains(Key) && Store.Find(table, Key, POSCustomPayMethodName).Length > 0)
                {
                    return false;
                }
            }
            return errorMessage == "";
        }

        private static DataRow Row(DataTable table, string userInfoString, string payMethodName, string accountName, string memo)
        {
            DataRow row = table.NewRow();
            row["用户编号"] = new ClassUserInfo(userInfoString).UserID;
            row[Key] = payMethodName;
            row["收款账户"] = accountName;
            row["说明"] = memo;
            return row;
        }
    }
}
