// Stand-in for the backend's WebServiceMerchandiseStorage web service (WebServiceMerchandiseStorage.asmx):
// the stock of one product in each shop or warehouse (ClassMerchandiseStorage.GetMerchandiseStorageBalanceList),
// from the user's table 商品库存余额 (商品内码, 仓库, 数量余额), stored by tests through StandIn.
using System;
using System.Data;
using System.Linq;
using System.Web.Services;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMerchandiseStorage : WebService
    {
        // The product's rows (商品内码 matched ignoring case); none when nothing is stored for it.
        [WebMethod]
        public DataSet GetMerchandiseStorageBalanceList(string UserInfoString, string merchandiseID, ref string ErrorMessage)
        {
            DataTable balances = Store.Table(UserInfoString, "商品库存余额", new DataColumn("商品内码"), new DataColumn("仓库"), new DataColumn("数量余额", typeof(decimal)));
            ErrorMessage = "";
            return Store.Result(Store.Copy(balances, balances.Rows.Cast<DataRow>().Where(r => string.Equals(r["商品内码"].ToString(), merchandiseID, StringComparison.OrdinalIgnoreCase)).ToArray()));
        }
    }
}
