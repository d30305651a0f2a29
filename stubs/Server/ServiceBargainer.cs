// Stand-in for the backend's ServiceBargainer web service (ServiceBargainer.asmx): the business
// partners of ClassBargainer in the user's table 往来单位基本信息 (key 往来单位名称; 有效 是/否, deleting
// sets 有效=否 as the client's cache does), the "other" partners in 其他往来单位基本信息, the online-query
// accounts in 往来单位在线查询信息, and, as stored by a test (StandIn.StoreRows), the balances in
// 往来单位余额, a customer's sales in 客户消费记录, gifts in 客户赠送商品, prices in 客户商品价格 and the
// usable member-number count in 会员编号数量. GetBargainListIncremental is not served: its only caller
// is never called.
using System;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceBargainer : WebService
    {
        private const string Key = "往来单位名称";

        #region 表

        private static DataTable Bargainers(string userInfoString)
        {
            return Store.Table(userInfoString, "往来单位基本信息", Columns("用户编号", Key, "往来单位简称", "往来单位编号", "往来单位助记码",
                "是否为供货商", "是否为顾客", "是否有资金往来", "是否有商品往来", "负责人", "开户行", "账号", "税号", "联系电话", "传真", "Email",
                "网址", "邮政地址", "邮政编码", "说明", "姓名", "性别", "入会日期:DateTime", "身份证号", "生日:DateTime", "MSN", "QQ",
                "应付账款初始化余额:Decimal", "应收账款初始化余额:Decimal", "资金往来初始化余额:Decimal", "是否为会员", "有效"));
        }

        private static DataTable Others(string userInfoString)
        {
            return Store.Table(userInfoString, "其他往来单位基本信息", Columns("用户编号", Key, "往来单位助记码", "负责人", "开户行", "账号", "税号",
                "联系电话", "传真", "Email", "网址", "邮政地址", "邮政编码", "MSN", "QQ"));
        }

        private static DataTable Online(string userInfoString)
        {
            return Store.Table(userInfoString, "往来单位在线查询信息", Columns("用户编号", Key, "密码", "允许在线查询:Boolean", "允许查询价格:Boolean", "允许查询库存", "往来单位类型"));
        }

        // "名称" or "名称:Type" (a System type name) for each column.
        private static DataColumn[] Columns(params string[] specs)
        {
            return specs.Select(s => s.Contains(":") ? new DataColumn(s.Split(':')[0], Type.GetType("System." + s.Split(':')[1])) : new DataColumn(s)).ToArray();
        }

        #endregion

        #region 行操作

        // Adds a row of this name with these column/value pairs unless the name is already there.
        private static bool Add(DataTable table, string name, ref string errorMessage, params object[] pairs)
        {
            DataRow row = table.NewRow();
            row[Key] = name;
            SetValues(row, pairs);
            errorMessage = Store.Insert(table, Key, row);
            return errorMessage == "";
        }

        // Sets these column/value pairs in the row of this name.
        private static bool Set(DataTable table, string name, ref string errorMessage, params object[] pairs)
        {
            DataRow[] rows = Rows(table, name, ref errorMessage);
            foreach (DataRow row in rows)
            {
                SetValues(row, pairs);
            }
            table.AcceptChanges();
            return rows.Length > 0;
        }

        private static bool Rename(DataTable table, string oldName, string newName, ref string errorMessage)
        {
            if (Rows(table, oldName, ref errorMessage).Length > 0 && newName != oldName && Store.Find(table, Key, newName).Length > 0)
            {
                errorMessage = table.TableName + "中往来单位名称为" + newName + "的记录已存在";
            }
            return errorMessage == "" && Set(table, oldName, ref errorMessage, Key, newName);
        }

        // The rows of this name; errorMessage says so when there is none.
        private static DataRow[] Rows(DataTable table, string name, ref string errorMessage)
        {
            DataRow[] rows = Store.Find(table, Key, name);
            errorMessage = rows.Length == 0 ? table.TableName + "中往来单位名称为" + name + "的记录不存在" : "";
            return rows;
        }

        // The rows of this name whose 日期 lies in [from, to].
        private static DataTable InRange(DataTable table, string name, DateTime from, DateTime to)
        {
            return Store.Copy(table, Store.Find(table, Key, name).Where(r => r["日期"] is DateTime && (DateTime)r["日期"] >= from && (DateTime)r["日期"] <= to).ToArray());
        }

        private static void SetValues(DataRow row, object[] pairs)
        {
            for (int i = 0; i < pairs.Length; i += 2)
            {
                row[(string)pairs[i]] = pairs[i + 1] ?? DBNull.Value;
            }
        }

        private static string UserID(string userInfoString)
        {
            return new ClassUserInfo(userInfoString).UserID;
        }

        #endregion

        #region 往来单位

        [WebMethod]
        public DataSet GetAllBargainerList(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(Bargainers(UserInfoString));
        }

        [WebMethod]
        public bool BargainerExist(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Find(Bargainers(UserInfoString), Key, BargainerName).Length > 0;
        }

        // true when the partner is active (有效=是).
        [WebMethod]
        public bool BargainerState(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            DataRow[] rows = Rows(Bargainers(UserInfoString), BargainerName, ref ErrorMessage);
            return rows.Length > 0 && rows[0]["有效"].ToString() == "是";
        }

        // The partner's 有效 value.
        [WebMethod]
        public string BargainerNameState(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            DataRow[] rows = Rows(Bargainers(UserInfoString), BargainerName, ref ErrorMessage);
            return rows.Length > 0 ? rows[0]["有效"].ToString() : "";
        }

        [WebMethod]
        public bool SetVendor(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, "是否为供货商", "是");
        }

        [WebMethod]
        public bool SetBuyer(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, "是否为顾客", "是");
        }

        [WebMethod]
        public bool SetDebtMoney(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, "是否有资金往来", "是");
        }

        [WebMethod]
        public bool SetDebtMerchandise(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, "是否有商品往来", "是");
        }

        [WebMethod]
        public bool ActiveBargainer(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, "有效", "是");
        }

        // The row as ClassBargainer.SystemAutoAdd puts it into its cache.
        [WebMethod]
        public bool SystemAutoInsertBargainer(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDebtMoney, string IsDebtMerchandise, ref string ErrorMessage)
        {
            string aidCode = ClassData.MakeSpellCode(BargainerName ?? "", false, false, true);
            return Add(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, "用户编号", UserID(UserInfoString), "往来单位简称", BargainerName,
                "往来单位编号", BargainerName, "往来单位助记码", aidCode.Length > 20 ? aidCode.Substring(0, 20) : aidCode, "是否为供货商", IsVendor,
                "是否为顾客", IsBuyer, "是否有资金往来", IsDebtMoney, "是否有商品往来", IsDebtMerchandise, "说明", "系统自动增加项目", "有效", "是");
        }

        [WebMethod]
        public bool InsertBargainerInfo(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string ErrorMessage)
        {
            return Add(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, Details(UserInfoString, IsVendor, IsBuyer, IsDueMoney, IsDueMerchandise, Name, Sex, JoinDate, Birthday, ID, Email, MSN, QQ, AidCode, Leader, Bank, AccountID, TaxID, Phone, Fax, Address, PostCode, HTTP, Memo)
                .Concat(new object[] { "有效", "是" }).ToArray());
        }

        [WebMethod]
        public bool UpdateBargainerInfo(string UserInfoString, string BargainerName, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, Details(UserInfoString, IsVendor, IsBuyer, IsDueMoney, IsDueMerchandise, Name, Sex, JoinDate, Birthday, ID, Email, MSN, QQ, AidCode, Leader, Bank, AccountID, TaxID, Phone, Fax, Address, PostCode, HTTP, Memo));
        }

        private static object[] Details(string UserInfoString, string IsVendor, string IsBuyer, string IsDueMoney, string IsDueMerchandise, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Leader, string Bank, string AccountID, string TaxID, string Phone, string Fax, string Address, string PostCode, string HTTP, string Memo)
        {
            return new object[] { "用户编号", UserID(UserInfoString), "往来单位助记码", AidCode, "是否为供货商", IsVendor, "是否为顾客", IsBuyer,
                "是否有资金往来", IsDueMoney, "是否有商品往来", IsDueMerchandise, "负责人", Leader, "开户行", Bank, "账号", AccountID, "税号", TaxID,
                "联系电话", Phone, "传真", Fax, "Email", Email, "网址", HTTP, "邮政地址", Address, "邮政编码", PostCode, "说明", Memo, "姓名", Name,
                "性别", Sex, "入会日期", JoinDate, "身份证号", ID, "生日", Birthday, "MSN", MSN, "QQ", QQ };
        }

        [WebMethod]
        public bool UpdateBargainerInfoPart(string UserInfoString, string BargainerName, string Name, string Sex, DateTime JoinDate, DateTime Birthday, string ID, string Email, string MSN, string QQ, string AidCode, string Phone, string Address, string PostCode, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, "用户编号", UserID(UserInfoString), "往来单位助记码", AidCode, "Email", Email,
                "姓名", Name, "性别", Sex, "入会日期", JoinDate, "身份证号", ID, "生日", Birthday, "MSN", MSN, "QQ", QQ, "邮政地址", Address, "联系电话", Phone, "邮政编码", PostCode);
        }

        [WebMethod]
        public bool UpdateBargainerName(string UserInfoString, string OperatingBargainerName, string NewBargainerName, ref string ErrorMessage)
        {
            return Rename(Bargainers(UserInfoString), OperatingBargainerName, NewBargainerName, ref ErrorMessage);
        }

        // The row is kept with 有效=否 (the client keeps it so in its full list).
        [WebMethod]
        public bool DeleteBargainerInfo(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), BargainerName, ref ErrorMessage, "有效", "否");
        }

        // True when it exists and no other table of the user (the documents) names it in a column 顾客,
        // 供应商 or 往来单位.
        [WebMethod]
        public bool BargainerCanBeDeleted(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            DataTable own = Bargainers(UserInfoString);
            return Rows(own, BargainerName, ref ErrorMessage).Length > 0 && !Store.Data(UserInfoString).Tables.Cast<DataTable>().Any(table => table != own
                && new[] { "顾客", "供应商", "往来单位" }.Any(column => table.Columns.Contains(column) && Store.Find(table, column, BargainerName).Length > 0));
        }

        [WebMethod]
        public bool InitDueMoney(string UserInfoString, string VendorName, decimal InitMoney, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), VendorName, ref ErrorMessage, "应付账款初始化余额", InitMoney);
        }

        [WebMethod]
        public bool InitReceivableMoney(string UserInfoString, string BuyerName, decimal InitMoney, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), BuyerName, ref ErrorMessage, "应收账款初始化余额", InitMoney);
        }

        [WebMethod]
        public bool InitBLMoney(string UserInfoString, string MoneyBargainerName, decimal InitMoney, ref string ErrorMessage)
        {
            return Set(Bargainers(UserInfoString), MoneyBargainerName, ref ErrorMessage, "资金往来初始化余额", InitMoney);
        }

        // Active customers (是否为顾客=是, 有效=是); LoadMode is not used.
        [WebMethod]
        public DataSet GetBuyerNameList(string UserInfoString, string LoadMode, ref string ErrorMessage)
        {
            ErrorMessage = "";
            DataTable table = Bargainers(UserInfoString);
            return Store.Result(Store.Copy(table, Store.Find(table, "是否为顾客,有效", "是", "是")));
        }

        #endregion

        #region 其他往来单位

        [WebMethod]
        public DataSet GetOtherBargainerList(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(Others(UserInfoString));
        }

        [WebMethod]
        public bool OtherBargainerExist(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Find(Others(UserInfoString), Key, BargainerName).Length > 0;
        }

        // The row as ClassBargainer.SystemAutoAddOtherBargainer puts it into its cache.
        [WebMethod]
        public bool SystemAutoInsertOtherBargainer(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            return Add(Others(UserInfoString), BargainerName, ref ErrorMessage, "用户编号", UserID(UserInfoString), "负责人", "系统自动增加项目");
        }

        [WebMethod]
        public bool InsertOtherBargainerInfo(string UserInfoString, string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string ErrorMessage)
        {
            return Add(Others(UserInfoString), BargainerName, ref ErrorMessage, OtherDetails(UserInfoString, Leader, Bank, AccountID, TaxID, Email, MSN, QQ, Phone, Fax, Address, PostCode, HTTP, AidCode));
        }

        [WebMethod]
        public bool UpdateOtherBargainerInfo(string UserInfoString, string BargainerName, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode, ref string ErrorMessage)
        {
            return Set(Others(UserInfoString), BargainerName, ref ErrorMessage, OtherDetails(UserInfoString, Leader, Bank, AccountID, TaxID, Email, MSN, QQ, Phone, Fax, Address, PostCode, HTTP, AidCode));
        }

        private static object[] OtherDetails(string UserInfoString, string Leader, string Bank, string AccountID, string TaxID, string Email, string MSN, string QQ, string Phone, string Fax, string Address, string PostCode, string HTTP, string AidCode)
        {
            return new object[] { "用户编号", UserID(UserInfoString), "负责人", Leader, "开户行", Bank, "账号", AccountID, "税号", TaxID, "Email", Email,
                "MSN", MSN, "QQ", QQ, "联系电话", Phone, "传真", Fax, "邮政地址", Address, "邮政编码", PostCode, "网址", HTTP, "往来单位助记码", AidCode };
        }

        [WebMethod]
        public bool UpdateOtherBargainerName(string UserInfoString, string OperatingBargainerName, string NewBargainerName, ref string ErrorMessage)
        {
            return Rename(Others(UserInfoString), OperatingBargainerName, NewBargainerName, ref ErrorMessage);
        }

        [WebMethod]
        public bool DeleteOtherBargainerInfo(string UserInfoString, string BargainerName, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(Others(UserInfoString), Key, BargainerName);
            return ErrorMessage == "";
        }

        #endregion

        #region 余额、客户消费

        // 余额 of the partner's row in 往来单位余额.
        [WebMethod]
        public bool GetBargainerBalance(string UserInfoString, string bargainerName, ref decimal balance, ref string errorMessage)
        {
            DataRow[] rows = Rows(Store.Table(UserInfoString, "往来单位余额", Columns(Key, "应收余额:Decimal", "应付余额:Decimal", "余额:Decimal")), bargainerName, ref errorMessage);
            balance = rows.Length > 0 && rows[0]["余额"] != DBNull.Value ? (decimal)rows[0]["余额"] : 0;
            return rows.Length > 0;
        }

        // Every row of 往来单位余额.
        [WebMethod]
        public DataSet GetYSYFBalance(string UserInfoString, ref string errorMessage)
        {
            errorMessage = "";
            return Store.Result(Store.Table(UserInfoString, "往来单位余额", Columns(Key, "应收余额:Decimal", "应付余额:Decimal", "余额:Decimal")));
        }

        // The sum of 金额 of the customer's rows of 客户消费记录 in the date range.
        [WebMethod]
        public decimal GetCustomTotalMoney(string UserInfoString, string CustomName, DateTime DateFrom, DateTime DateTo, ref string ErrorMessage)
        {
            ErrorMessage = "";
            DataTable rows = InRange(Store.Table(UserInfoString, "客户消费记录", Columns(Key, "日期:DateTime", "金额:Decimal")), CustomName, DateFrom, DateTo);
            return rows.Rows.Cast<DataRow>().Sum(r => r["金额"] == DBNull.Value ? 0 : (decimal)r["金额"]);
        }

        [WebMethod]
        public DataSet GetCustomLargess(string UserInfoString, string CustomName, DateTime DateFrom, DateTime DateTo, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(InRange(Store.Table(UserInfoString, "客户赠送商品", Columns(Key, "日期:DateTime")), CustomName, DateFrom, DateTo));
        }

        // The customer's rows of 客户商品价格 in the date range, of merchandise merchandiseID when one is given.
        [WebMethod]
        public DataSet LoadCustomPriceList(string UserInfoString, string CustomName, string merchandiseID, DateTime DateFrom, DateTime DateTo, ref string ErrorMessage)
        {
            ErrorMessage = "";
            DataTable rows = InRange(Store.Table(UserInfoString, "客户商品价格", Columns(Key, "商品编号", "日期:DateTime")), CustomName, DateFrom, DateTo);
            return Store.Result(string.IsNullOrEmpty(merchandiseID) ? rows : Store.Copy(rows, Store.Find(rows, "商品编号", merchandiseID)));
        }

        #endregion

        #region 会员

        // One more than the largest numeric 往来单位编号.
        [WebMethod]
        public string GetNewMemberID(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            long number;
            return (Bargainers(UserInfoString).Rows.Cast<DataRow>().Select(r => long.TryParse(r["往来单位编号"].ToString(), out number) ? number : 0).DefaultIfEmpty(0).Max() + 1).ToString();
        }

        // 可用数量 of the row stored in 会员编号数量.
        [WebMethod]
        public bool checkMemberIDAmount(string UserInfoString, ref int UsableMemberIDAmount, ref string errorMessage)
        {
            DataTable table = Store.Table(UserInfoString, "会员编号数量", Columns("可用数量:Int32"));
            errorMessage = table.Rows.Count == 0 ? "会员编号数量中没有记录" : "";
            UsableMemberIDAmount = table.Rows.Count == 0 ? 0 : Convert.ToInt32(table.Rows[0]["可用数量"]);
            return table.Rows.Count > 0;
        }

        // Each row of CustomerDS overwrites the partner of its 往来单位名称 (same-named columns), which becomes a member.
        [WebMethod]
        public bool ChangeCustomerToMember(string UserInfoString, DataSet CustomerDS, ref string errorMessage)
        {
            DataTable table = Bargainers(UserInfoString);
            errorMessage = "";
            foreach (DataRow customer in CustomerDS.Tables[0].Rows)
            {
                errorMessage = errorMessage == "" ? Store.Update(table, Key, customer) : errorMessage;
                if (errorMessage == "")
                {
                    Set(table, customer[Key].ToString(), ref errorMessage, "是否为会员", "是");
                }
            }
            return errorMessage == "";
        }

        #endregion

        #region 在线查询账号

        // Adds or overwrites the partner's account; OperateType is not used.
        [WebMethod]
        public bool SetOnlineQueryInfo(string UserInfoString, string OperateType, bool allowToUserOnlineQuery, string bargainerName, string pwd, bool allowToQueryPrice, string allowToQueryStorage, string bargainerType, ref string ErrorMessage)
        {
            DataTable table = Online(UserInfoString);
            if (Store.Find(table, Key, bargainerName).Length == 0)
            {
                Add(table, bargainerName, ref ErrorMessage);
            }
            return Set(table, bargainerName, ref ErrorMessage, "用户编号", UserID(UserInfoString), "密码", pwd, "允许在线查询", allowToUserOnlineQuery,
                "允许查询价格", allowToQueryPrice, "允许查询库存", allowToQueryStorage, "往来单位类型", bargainerType);
        }

        [WebMethod]
        public bool DeleteOnlineBargainerInfo(string UserInfoString, string bargainer, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(Online(UserInfoString), Key, bargainer);
            return ErrorMessage == "";
        }

        [WebMethod]
        public DataSet GetOnlineBargainerInfo(string UserInfoString, string bargainer, ref string errorMessage)
        {
            errorMessage = "";
            DataTable table = Online(UserInfoString);
            return Store.Result(Store.Copy(table, Store.Find(table, Key, bargainer)));
        }

        [WebMethod]
        public bool UpdataOnlineBargainerName(string UserInfoString, string oldName, string newName, ref string errorMessage)
        {
            return Rename(Online(UserInfoString), oldName, newName, ref errorMessage);
        }

        [WebMethod]
        public bool IsValueBargainerNameInOnlineInfo(string UserInfoString, string bargainerName, ref string errorMessage)
        {
            errorMessage = "";
            return Store.Find(Online(UserInfoString), Key, bargainerName).Length > 0;
        }

        #endregion
    }
}
