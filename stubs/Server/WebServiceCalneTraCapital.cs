// Stand-in for the backend's WebServiceCalneTraCapital web service (WebServiceCalneTraCapital.asmx):
// the vendor account of ClassCalneTraCapital, in the user's tables
//   资金账户 (账户名称, 余额): getAccountBanlance by 账户名称, getTotalAccountBanlance their sum;
//   资金明细账 (账户名称, 日期, 摘要, 收入, 支出): getAccountMoneyBook, the account's rows in [StartDate, EndDate];
//   生财宝服务 (服务编号, 服务名称, 价格): getCalneTraServiceList;
//   生财宝提示信息 (信息名称, 信息内容): GetCalneTraMessage;
//   生财宝用户信息 (信息名称, 信息内容): rows 有效期, 会员卡, 活跃连接 for the check* methods;
//   checkParameterInfo reads the setting paraName of WebServiceUser's 系统参数信息.
// A missing row makes the call fail with a message. showMessage comes back "": the stand-in has
// nothing to tell the user. ProcessPayoutMoney is the vendor's billing and ProcessExtendDeadlineWithCard
// its licence server: neither is rebuilt, so a payout always answers unpaid and a card is always
// refused, changing nothing.
using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceCalneTraCapital : WebService
    {
        private static DataTable Accounts(string userInfoString)
        {
            return Store.Table(userInfoString, "资金账户", new DataColumn("账户名称"), new DataColumn("余额", typeof(decimal)));
        }

        private static DataTable Services(string userInfoString)
        {
            return Store.Table(userInfoString, "生财宝服务", new DataColumn("服务编号"), new DataColumn("服务名称"), new DataColumn("价格", typeof(decimal)));
        }

        // The 信息内容 of the row 信息名称 = name of the table, or "" with the message when it is missing.
        private static string Text(string userInfoString, string tableName, string name, ref string errorMessage)
        {
            DataTable table = Store.Table(userInfoString, tableName, new DataColumn("信息名称"), new DataColumn("信息内容"));
            DataRow[] rows = Store.Find(table, "信息名称", name);
            errorMessage = rows.Length == 0 ? tableName + "中信息名称为" + name + "的记录不存在" : "";
            return rows.Length == 0 ? "" : rows[0]["信息内容"].ToString();
        }

        [WebMethod]
        public bool getTotalAccountBanlance(string UserInfoString, ref decimal Banlance, ref string ErrorMessage)
        {
            Banlance = Accounts(UserInfoString).Rows.Cast<DataRow>().Sum(r => (decimal)r["余额"]);
            ErrorMessage = "";
            return true;
        }

        [WebMethod]
        public bool getAccountBanlance(string UserInfoString, string AccountName, ref decimal Banlance, ref string ErrorMessage)
        {
            DataRow[] rows = Store.Find(Accounts(UserInfoString), "账户名称", AccountName);
            Banlance = rows.Length > 0 ? (decimal)rows[0]["余额"] : Banlance;
            ErrorMessage = rows.Length == 0 ? "资金账户中账户名称为" + AccountName + "的记录不存在" : "";
            return ErrorMessage == "";
        }

        [WebMethod]
        public DataSet getCalneTraServiceList(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(Services(UserInfoString));
        }

        [WebMethod]
        public bool GetCalneTraMessage(string UserInfoString, string MessageName, ref string MessageContentRTF, ref string ErrorMessage)
        {
            MessageContentRTF = Text(UserInfoString, "生财宝提示信息", MessageName, ref ErrorMessage);
            return ErrorMessage == "";
        }

        [WebMethod]
        public DataSet getAccountMoneyBook(string UserInfoString, string AccountName, DateTime StartDate, DateTime EndDate, ref string ErrorMessage)
        {
            DataTable table = Store.Table(UserInfoString, "资金明细账", new DataColumn("账户名称"), new DataColumn("日期", typeof(DateTime)), new DataColumn("摘要"),
                new DataColumn("收入", typeof(decimal)), new DataColumn("支出", typeof(decimal)));
            ErrorMessage = "";
            return Store.Result(Store.Copy(table, Store.Find(table, "账户名称", AccountName).Where(r => (DateTime)r["日期"] >= StartDate && (DateTime)r["日期"] <= EndDate).ToArray()));
        }

        [WebMethod]
        public bool ProcessPayoutMoney(string UserInfoString, string ServiceID, decimal FKMoney, ref string showMessage, ref string ErrorMessage)
        {
            showMessage = "";
            ErrorMessage = "未付款：付款服务不可用。";
            return false;
        }

        [WebMethod]
        public bool ProcessExtendDeadlineWithCard(string UserInfoString, string CardID, string CardPass, ref string showMessage, ref string ErrorMessage)
        {
            showMessage = "";
            ErrorMessage = "充值卡被拒绝：授权服务不可用。";
            return false;
        }

        [WebMethod]
        public bool checkDeadlineInfo(string UserInfoString, ref string deadlineString, ref string ErrorMessage)
        {
            deadlineString = Text(UserInfoString, "生财宝用户信息", "有效期", ref ErrorMessage);
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool checkMemberCardInfo(string UserInfoString, ref string memberCardInfoString, ref string ErrorMessage)
        {
            memberCardInfoString = Text(UserInfoString, "生财宝用户信息", "会员卡", ref ErrorMessage);
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool checkParameterInfo(string UserInfoString, string paraName, ref string parameterInfoString, ref string ErrorMessage)
        {
            parameterInfoString = WebServiceUser.Value(UserInfoString, paraName, ref ErrorMessage);
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool checkNewStaffLinkInfo(string UserInfoString, ref string newStaffLinkString, ref string ErrorMessage)
        {
            newStaffLinkString = Text(UserInfoString, "生财宝用户信息", "活跃连接", ref ErrorMessage);
            return ErrorMessage == "";
        }
    }
}
