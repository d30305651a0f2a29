// Stand-in for the backend's WebServiceRebuildBOOK web service (WebServiceRebuildBOOK.asmx): combining
// two products (ClassMerchandiseInfo.LoadMerchandiseCombineAllBill / CombineMerchandiseAndRebuildBook).
// The bills that hold a product are the rows of the user's table 商品单据 (单据类型, 单据编号, 单据日期,
// 商品内码, 商品名称), stored by tests through StandIn; combining a bill moves its row from the original
// product to the last one. The books (ledgers) are not kept here, so there is nothing to rebuild.
using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceRebuildBOOK : WebService
    {
        private static DataTable Bills(string uis)
        {
            return Store.Table(uis, "商品单据", new DataColumn("单据类型"), new DataColumn("单据编号"), new DataColumn("单据日期", typeof(DateTime)), new DataColumn("商品内码"), new DataColumn("商品名称"));
        }

        // The bills that hold the product (商品内码 matched ignoring case).
        [WebMethod]
        public bool LoadMerchandiseCombineAllBill(string UserInfoString, ref DataSet DS, string merchandiseOriginalInnerID, ref string errorMessage)
        {
            DataTable bills = Bills(UserInfoString);
            DS = Store.Result(Store.Copy(bills, bills.Rows.Cast<DataRow>().Where(r => string.Equals(r["商品内码"].ToString(), merchandiseOriginalInnerID, StringComparison.OrdinalIgnoreCase)).ToArray()));
            errorMessage = "";
            return true;
        }

        // The bill's row of the original product goes to the last product.
        [WebMethod]
        public bool CombineMerchandiseAndRebuildBook(string UserInfoString, string BillType, string BillID, DateTime BillDate, string merchandiseOrginInnerID, string merchandiseLastInnerID, string merchandiseLastName, ref string errorMessage)
        {
            DataRow row = Bills(UserInfoString).Rows.Cast<DataRow>().FirstOrDefault(r => r["单据类型"].ToString() == BillType && r["单据编号"].ToString() == BillID
                && string.Equals(r["商品内码"].ToString(), merchandiseOrginInnerID, StringComparison.OrdinalIgnoreCase));
            errorMessage = row == null ? "商品单据中单据类型,单据编号,商品内码为" + BillType + "," + BillID + "," + merchandiseOrginInnerID + "的记录不存在" : "";
            if (row != null)
            {
                row["商品内码"] = merchandiseLastInnerID;
                row["商品名称"] = merchandiseLastName;
                row.Table.AcceptChanges();
            }
            return errorMessage == "";
        }
    }
}
