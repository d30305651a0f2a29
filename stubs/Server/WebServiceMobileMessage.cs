// Stand-in for the backend's WebServiceMobileMessage web service (WebServiceMobileMessage.asmx): the
// methods that MobileMessage and MobileMessageParameter call. Tables of the user:
// - 短信账户 (可用余额, 单条资费; one row, stored by a test): checkMessageCanSend answers from it, with
//   useableMoney -9999 when there is no row (the client's mark for "no account"); the charge and refund
//   methods change 可用余额.
// - 短信待发信息 (the queue; key 短信编号): insertWaitSendedMessage, insertTestWaitSendedMessage and
//   upLoadMemberMessage add one row per chunk and recipient, 是否提取 "等待发送". The recipients are the
//   given mobilePhone, the rows of messageDS (target, content), for 考勤短信 the staff's 考勤手机 in
//   考勤员工 (split by splitChar), otherwise the staff's 电话 in 员工基本信息 (WebServiceStaff's table).
//   checkExistLoginKQMessage looks for today's 考勤短信 of the kaoqinType and staff there.
// - Stored by a test, returned as they are: 短信参数 (考勤短信状态), 考勤绑定计算机 (计算机序列), 考勤员工
//   (员工姓名, 考勤手机), 短信通讯录 and 用户POS信息 (of the userID passed), and, kept to the date range on
//   日期时间, 会员群发短信历史 and 短信资金明细 (the client reads no other column of these).
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMobileMessage : WebService
    {
        #region 表

        private static DataTable Account(string userInfoString)
        {
            return Store.Table(userInfoString, "短信账户", new DataColumn("可用余额", typeof(decimal)), new DataColumn("单条资费", typeof(decimal)));
        }

        private static DataTable Queue(string userInfoString)
        {
            return Store.Table(userInfoString, "短信待发信息", new DataColumn("用户编号"), new DataColumn("短信编号"), new DataColumn("短信类型"), new DataColumn("考勤类型"),
                new DataColumn("仓库"), new DataColumn("接收方"), new DataColumn("日期时间", typeof(DateTime)), new DataColumn("操作员"), new DataColumn("该条费用", typeof(decimal)),
                new DataColumn("短信内容"), new DataColumn("是否提取"));
        }

        private static DataTable KQStaff(string userInfoString)
        {
            return Store.Table(userInfoString, "考勤员工", new DataColumn("员工姓名"), new DataColumn("考勤手机"));
        }

        private static DataTable Staff(string userInfoString)
        {
            return Store.Table(userInfoString, "员工基本信息", new DataColumn("员工姓名"), new DataColumn("电话"));
        }

        // The user's table as a result, kept to [from, to] on 日期时间 when from is given.
        private static DataSet Stored(string userInfoString, string tableName, DataColumn[] columns, DateTime? from = null, DateTime? to = null)
        {
            DataTable table = Store.Table(userInfoString, tableName, columns);
            return Store.Result(from == null ? table : Store.Copy(table, table.Rows.Cast<DataRow>()
                .Where(r => r["日期时间"] is DateTime && (DateTime)r["日期时间"] >= from && (DateTime)r["日期时间"] <= to).ToArray()));
        }

        // A UserInfoString for the user userID, for the methods that are given only the ID.
        private static string UserOf(string userID)
        {
            ClassUserInfo user = new ClassUserInfo();
            user.UserID = userID;
            return user.GetUserInfoString();
        }

        private static DataColumn[] Columns(params string[] names)
        {
            return names.Select(n => n == "日期时间" ? new DataColumn(n, typeof(DateTime)) : new DataColumn(n)).ToArray();
        }

        #endregion

        #region 账户

        [WebMethod]
        public bool checkMessageCanSend(string UserInfoString, int messageCount, ref bool isCan, ref decimal useableMoney, ref decimal price, ref string errStr)
        {
            DataTable table = Account(UserInfoString);
            useableMoney = table.Rows.Count == 0 ? -9999 : (decimal)table.Rows[0]["可用余额"];
            price = table.Rows.Count == 0 ? 0 : (decimal)table.Rows[0]["单条资费"];
            isCan = table.Rows.Count > 0 && useableMoney >= price * messageCount;
            errStr = "";
            return true;
        }

        [WebMethod]
        public bool MinusMoblileMessageUsageMoney(string UserInfoString, decimal price, int messageCount, ref string errStr)
        {
            return Charge(UserInfoString, -price * messageCount, ref errStr);
        }

        [WebMethod]
        public bool MinnusLoginMoblileMessageMoney(string UserInfoString, decimal price, int messageCount, ref string errorMessage)
        {
            return Charge(UserInfoString, -price * messageCount, ref errorMessage);
        }

        [WebMethod]
        public bool AddMoblileMessageUsageMoney(string UserInfoString, decimal price, int messageCount, ref string errorMessage)
        {
            return Charge(UserInfoString, price * messageCount, ref errorMessage);
        }

        // Adds amount to 可用余额.
        private static bool Charge(string userInfoString, decimal amount, ref string errorMessage)
        {
            DataTable table = Account(userInfoString);
            errorMessage = table.Rows.Count == 0 ? "短信账户中没有记录" : "";
            if (table.Rows.Count > 0)
            {
                table.Rows[0]["可用余额"] = (decimal)table.Rows[0]["可用余额"] + amount;
                table.AcceptChanges();
            }
            return errorMessage == "";
        }

        #endregion

        #region 待发短信

        [WebMethod]
        public bool insertWaitSendedMessage(string UserInfoString, string messageType, string kaoqinType, string warehouse, string[] messageContentS, decimal price, char[] splitChar, ref string errString)
        {
            ClassUserInfo user = new ClassUserInfo(UserInfoString);
            DataTable phones = messageType == "考勤短信" ? KQStaff(UserInfoString) : Staff(UserInfoString);
            string column = messageType == "考勤短信" ? "考勤手机" : "电话";
            string targets = string.Join(new string(splitChar ?? new char[0]), Store.Find(phones, "员工姓名", user.StaffName).Select(r => r[column].ToString()));
            return Enqueue(UserInfoString, messageType, kaoqinType, warehouse, targets.Split(splitChar ?? new char[0], StringSplitOptions.RemoveEmptyEntries)
                .SelectMany(target => (messageContentS ?? new string[0]).Select(content => new[] { target, content })), price, ref errString);
        }

        [WebMethod]
        public bool insertTestWaitSendedMessage(string UserInfoString, string messageType, string kaoqinType, string warehouse, string[] messageContentS, decimal price, char[] splitChar, string mobilePhone, ref string errString)
        {
            return Enqueue(UserInfoString, messageType, kaoqinType, warehouse, (mobilePhone ?? "").Split(splitChar ?? new char[0], StringSplitOptions.RemoveEmptyEntries)
                .SelectMany(target => (messageContentS ?? new string[0]).Select(content => new[] { target, content })), price, ref errString);
        }

        [WebMethod]
        public bool upLoadMemberMessage(string UserInfoString, string messageType, DataSet messageDS, decimal price, string messageContent, string filterStr, ref string errString)
        {
            return Enqueue(UserInfoString, messageType, "", "", messageDS.Tables[0].Rows.Cast<DataRow>().Select(r => new[] { r["target"].ToString(), r["content"].ToString() }), price, ref errString);
        }

        // Adds one waiting row per (recipient, content) pair, in the order given; false when there is none.
        private static bool Enqueue(string userInfoString, string messageType, string kaoqinType, string warehouse, IEnumerable<string[]> messages, decimal price, ref string errString)
        {
            ClassUserInfo user = new ClassUserInfo(userInfoString);
            DataTable table = Queue(userInfoString);
            List<string[]> list = messages.ToList();
            errString = list.Count == 0 ? "没有短信接收方" : "";
            foreach (string[] message in list)
            {
                table.Rows.Add(user.UserID, (table.Rows.Count + 1).ToString(), messageType, kaoqinType, warehouse, message[0], DateTime.Now, user.StaffName, price, message[1], "等待发送");
            }
            table.AcceptChanges();
            return errString == "";
        }

        // isSended: a 考勤短信 of this kaoqinType and staff was queued today.
        [WebMethod]
        public bool checkExistLoginKQMessage(string UserInfoString, string kaoqinType, ref bool isSended, ref string errStr)
        {
            isSended = Store.Find(Queue(UserInfoString), "短信类型,考勤类型,操作员", "考勤短信", kaoqinType, new ClassUserInfo(UserInfoString).StaffName)
                .Any(r => ((DateTime)r["日期时间"]).Date == DateTime.Today);
            errStr = "";
            return true;
        }

        // 电话 of the logged-in staff member.
        [WebMethod]
        public bool GetStaffMobilePhone(string UserInfoString, ref string mobilePhone, ref string errorMessage)
        {
            string staffName = new ClassUserInfo(UserInfoString).StaffName;
            DataRow[] rows = Store.Find(Staff(UserInfoString), "员工姓名", staffName);
            mobilePhone = rows.Length == 0 ? "" : rows[0]["电话"].ToString();
            errorMessage = rows.Length == 0 ? "员工基本信息中员工姓名为" + staffName + "的记录不存在" : "";
            return rows.Length > 0;
        }

        #endregion

        #region 存储的列表

        [WebMethod]
        public DataSet getMessageParas(string UserInfoString, ref string errorMessage)
        {
            errorMessage = "";
            return Stored(UserInfoString, "短信参数", Columns("考勤短信状态"));
        }

        [WebMethod]
        public DataSet getKQMessageBindComputers(string UserInfoString, ref string errorMessage)
        {
            errorMessage = "";
            return Stored(UserInfoString, "考勤绑定计算机", Columns("计算机序列"));
        }

        [WebMethod]
        public DataSet getKQStaffDS(string UserInfoString, ref string errorMessage)
        {
            errorMessage = "";
            return Store.Result(KQStaff(UserInfoString));
        }

        [WebMethod]
        public DataSet getCertainAccountAddressListDS(string userID, ref string errorMessage)
        {
            errorMessage = "";
            return Stored(UserOf(userID), "短信通讯录", Columns());
        }

        [WebMethod]
        public DataSet getCertainUserPOSInfo(string UserInfoString, string userID, ref string errorStr)
        {
            errorStr = "";
            return Stored(UserOf(userID), "用户POS信息", Columns());
        }

        [WebMethod]
        public DataSet getUserMemberMessageHistoryList(string UserInfoString, DateTime startDate, DateTime stopDate, ref string errString)
        {
            errString = "";
            return Stored(UserInfoString, "会员群发短信历史", Columns("日期时间"), startDate, stopDate);
        }

        [WebMethod]
        public DataSet getUserMessageMoneyDetail(string UserInfoString, DateTime startDate, DateTime endDate, ref string errorStr)
        {
            errorStr = "";
            return Stored(UserInfoString, "短信资金明细", Columns("日期时间"), startDate, endDate);
        }

        #endregion
    }
}
