// Stand-in for the backend's WebServiceMerchandiseBorrowReturn web service
// (WebServiceMerchandiseBorrowReturn.asmx): the lines of a 还出单 (ClassMerchandiseBorrowReturnDetail)
// in the user's table 还出单明细 (key 还出单编号 + 单内序号). Deleting a line renumbers the bill's
// remaining lines 1..n in their order, as the client's cache does. getNotReturnAmount answers from the
// borrowed-in lines stored by a test (StandIn.StoreRows) in 借入单明细 (借入单编号, 单内序号, 借入数量):
// 借入数量 less the 还出数量 of every stored return line of that borrowed-in line.
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseBorrowReturn : WebService
    {
        private const string Key = "还出单编号,单内序号";

        private static DataTable Lines(string userInfoString)
        {
            return Store.Table(userInfoString, "还出单明细", new DataColumn("用户编号"), new DataColumn("还出单编号"), new DataColumn("单内序号", typeof(int)),
                new DataColumn("借入单编号"), new DataColumn("借入单单内序号", typeof(int)), new DataColumn("商品内码"), new DataColumn("商品名称"),
                new DataColumn("计量单位"), new DataColumn("还出单价", typeof(decimal)), new DataColumn("还出数量", typeof(decimal)),
                new DataColumn("金额", typeof(decimal)), new DataColumn("仓库"));
        }

        private static DataRow Line(DataTable table, string userInfoString, string borrowReturnID, int number, string borrowID, int borrowInnerID, string merchandiseID, string merchandiseName, string unit, decimal price, decimal amount, decimal money, string warehouse)
        {
            DataRow row = table.NewRow();
            object[] values = { new ClassUserInfo(userInfoString).UserID, borrowReturnID, number, borrowID, borrowInnerID, merchandiseID, merchandiseName, unit, price, amount, money, warehouse };
            string[] names = { "用户编号", "还出单编号", "单内序号", "借入单编号", "借入单单内序号", "商品内码", "商品名称", "计量单位", "还出单价", "还出数量", "金额", "仓库" };
            for (int i = 0; i < names.Length; i++)
            {
                row[names[i]] = values[i] ?? System.DBNull.Value;
            }
            return row;
        }

        [WebMethod]
        public DataSet GetBorrowReturnDetailList(string UserInfoString, string BorrowReturnID, ref string ErrorMessage)
        {
            DataTable table = Lines(UserInfoString);
            ErrorMessage = "";
            return Store.Result(Store.Copy(table, Store.Find(table, "还出单编号", BorrowReturnID)));
        }

        [WebMethod]
        public bool InsertBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string ErrorMessage)
        {
            DataTable table = Lines(UserInfoString);
            ErrorMessage = Store.Insert(table, Key, Line(table, UserInfoString, BorrowReturnID, Number, BorrowID, BorrowInnerID, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse));
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool UpdateBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, string BorrowID, int BorrowInnerID, string merchandiseID, string merchandiseName, string Unit, decimal Price, decimal Amount, decimal Money, string Warehouse, ref string ErrorMessage)
        {
            DataTable table = Lines(UserInfoString);
            ErrorMessage = Store.Update(table, Key, Line(table, UserInfoString, BorrowReturnID, Number, BorrowID, BorrowInnerID, merchandiseID, merchandiseName, Unit, Price, Amount, Money, Warehouse));
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool getNotReturnAmount(string UserInfoString, string BorrowID, int BorrowInnerID, ref decimal NotReturnAmount, ref string ErrorMessage)
        {
            DataTable borrowed = Store.Table(UserInfoString, "借入单明细", new DataColumn("借入单编号"), new DataColumn("单内序号", typeof(int)), new DataColumn("借入数量", typeof(decimal)));
            DataRow line = Store.Find(borrowed, "借入单编号,单内序号", BorrowID, BorrowInnerID).FirstOrDefault();
            ErrorMessage = line == null ? "借入单明细中借入单编号,单内序号为" + BorrowID + "," + BorrowInnerID + "的记录不存在" : "";
            if (line != null)
            {
                NotReturnAmount = (line["借入数量"] is decimal ? (decimal)line["借入数量"] : 0)
                    - Store.Find(Lines(UserInfoString), "借入单编号,借入单单内序号", BorrowID, BorrowInnerID).Sum(r => r["还出数量"] is decimal ? (decimal)r["还出数量"] : 0);
            }
            return line != null;
        }

        // Removes the line and renumbers the bill's other lines 1..n in their order.
        [WebMethod]
        public bool DeleteBorrowReturnDetail(string UserInfoString, string BorrowReturnID, int Number, ref string ErrorMessage)
        {
            DataTable table = Lines(UserInfoString);
            ErrorMessage = Store.Delete(table, Key, BorrowReturnID, Number);
            DataRow[] rest = Store.Find(table, "还出单编号", BorrowReturnID);
            for (int i = 0; ErrorMessage == "" && i < rest.Length; i++)
            {
                rest[i]["单内序号"] = i + 1;
            }
            table.AcceptChanges();
            return ErrorMessage == "";
        }
    }
}
