// Stand-in for the backend's WebServiceSell web service (WebServiceSell.asmx): the sale order headers
// of ClassSell in the user's table 销售单基本信息 (the 13 columns ClassSell reads; key 销售单编号). The
// list (GetSellListPlus, compressed with ClassData.CompressDataSet), GetSellAllDataList and
// LoadSellInfo all answer with rows of this one table, so LoadSellInfo merges into the loaded list.
// StaffReportPermission is not applied: the stand-in keeps no rule for it.
using System;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryCommon;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceSell : WebService
    {
        private const string Key = "销售单编号";

        private static DataTable Sells(string userInfoString)
        {
            return Store.Table(userInfoString, "销售单基本信息", new DataColumn("用户编号"), new DataColumn(Key), new DataColumn("销售日期", typeof(DateTime)),
                new DataColumn("业务类型"), new DataColumn("仓库"), new DataColumn("顾客"), new DataColumn("总金额", typeof(decimal)), new DataColumn("收款金额", typeof(decimal)),
                new DataColumn("结算状态"), new DataColumn("货款收款账户"), new DataColumn("收款员"), new DataColumn("备注"), new DataColumn("获得积分", typeof(decimal)));
        }

        // The orders whose 销售日期 lies in [FromDate, BeforeDate].
        private static DataSet InRange(string userInfoString, DateTime FromDate, DateTime BeforeDate)
        {
            DataTable table = Sells(userInfoString);
            return Store.Result(Store.Copy(table, table.Rows.Cast<DataRow>().Where(r => (DateTime)r["销售日期"] >= FromDate && (DateTime)r["销售日期"] <= BeforeDate).ToArray()));
        }

        // A row of the order with these values.
        private static DataRow Order(string UserInfoString, string SellID, DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money, decimal GatherMoney, string State, string Account, string Staff, string Memo, decimal Integral)
        {
            DataRow row = Sells(UserInfoString).NewRow();
            row.ItemArray = new object[] { new ClassUserInfo(UserInfoString).UserID, SellID, SellDate, Category, Warehouse, Buyer, Money, GatherMoney, State, Account, Staff, Memo, Integral };
            return row;
        }

        [WebMethod]
        public byte[] GetSellListPlus(string UserInfoString, string StaffReportPermission, DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return ClassData.CompressDataSet(InRange(UserInfoString, FromDate, BeforeDate));
        }

        [WebMethod]
        public bool InsertSellBaseInfo(string UserInfoString, string SellID, DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money, decimal GatherMoney, string State, string Account, string Staff, string Memo, decimal Integral, ref string ErrorMessage)
        {
            ErrorMessage = Store.Insert(Sells(UserInfoString), Key, Order(UserInfoString, SellID, SellDate, Category, Warehouse, Buyer, Money, GatherMoney, State, Account, Staff, Memo, Integral));
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool UpdateSellBaseInfo(string UserInfoString, string SellID, DateTime SellDate, string Category, string Warehouse, string Buyer, decimal Money, decimal GatherMoney, string State, string Account, string Staff, string Memo, decimal Integral, ref string ErrorMessage)
        {
            ErrorMessage = Store.Update(Sells(UserInfoString), Key, Order(UserInfoString, SellID, SellDate, Category, Warehouse, Buyer, Money, GatherMoney, State, Account, Staff, Memo, Integral));
            return ErrorMessage == "";
        }

        // sellIDCategory followed by one more than the largest number that follows it in a stored 销售单编号, in four digits or more.
        [WebMethod]
        public string NewSellID(string UserInfoString, string sellIDCategory, ref string ErrorMessage)
        {
            ErrorMessage = "";
            string prefix = sellIDCategory ?? "";
            long number;
            long last = Sells(UserInfoString).Rows.Cast<DataRow>().Select(r => r[Key].ToString())
                .Where(id => id.StartsWith(prefix, StringComparison.Ordinal) && long.TryParse(id.Substring(prefix.Length), out number))
                .Select(id => long.Parse(id.Substring(prefix.Length))).DefaultIfEmpty(0).Max();
            return prefix + (last + 1).ToString("0000");
        }

        [WebMethod]
        public bool SellIDExist(string UserInfoString, string SellID, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Find(Sells(UserInfoString), Key, SellID).Length > 0;
        }

        [WebMethod]
        public bool DeleteSell(string UserInfoString, string SellID, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(Sells(UserInfoString), Key, SellID);
            return ErrorMessage == "";
        }

        [WebMethod]
        public DataSet GetSellAllDataList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return InRange(UserInfoString, FromDate, BeforeDate);
        }

        // The one order; ErrorMessage says so when it is not there.
        [WebMethod]
        public DataSet LoadSellInfo(string UserInfoString, string SellID, ref string ErrorMessage)
        {
            DataTable table = Sells(UserInfoString);
            DataRow[] rows = Store.Find(table, Key, SellID);
            ErrorMessage = rows.Length == 0 ? "销售单基本信息中销售单编号为" + SellID + "的记录不存在" : "";
            return Store.Result(Store.Copy(table, rows));
        }
    }
}
