// Stand-in for the backend's WebServiceMemberPrice web service (WebServiceMemberPrice.asmx): the
// member prices of ClassMemberPrice in the user's table 商品会员价格信息 (key 商品内码 + 会员等级).
// UpdateMemberPrice adds the price or overwrites it, as both the client's Add and Update use it.
// GetMemberPriceListIncremental is not served: its only caller is never called.
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberPrice : WebService
    {
        private const string Key = "商品内码,会员等级";

        private static DataTable Prices(string userInfoString)
        {
            return Store.Table(userInfoString, "商品会员价格信息", new DataColumn("用户编号"), new DataColumn("商品内码"), new DataColumn("商品名称"),
                new DataColumn("会员等级"), new DataColumn("会员价", typeof(decimal)));
        }

        // Adds or overwrites the price of this merchandise and level.
        private static string Put(string userInfoString, string merchandiseID, string merchandiseName, string memberLevel, decimal price)
        {
            DataTable table = Prices(userInfoString);
            DataRow row = table.NewRow();
            row["用户编号"] = new ClassUserInfo(userInfoString).UserID;
            row["商品内码"] = merchandiseID;
            row["商品名称"] = merchandiseName;
            row["会员等级"] = memberLevel;
            row["会员价"] = price;
            return Store.Find(table, Key, merchandiseID, memberLevel).Length > 0 ? Store.Update(table, Key, row) : Store.Insert(table, Key, row);
        }

        [WebMethod]
        public DataSet GetMemberPrice(string UserInfoString, string merchandiseID, ref string ErrorMessage)
        {
            DataTable table = Prices(UserInfoString);
            ErrorMessage = "";
            return Store.Result(Store.Copy(table, Store.Find(table, "商品内码", merchandiseID)));
        }

        [WebMethod]
        public bool UpdateMemberPrice(string UserInfoString, string merchandiseID, string merchandiseName, string MemberLevel, decimal Price, ref string ErrorMessage)
        {
            ErrorMessage = Put(UserInfoString, merchandiseID, merchandiseName, MemberLevel, Price);
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool DeleteMemberPrice(string UserInfoString, string merchandiseID, string MemberLevel, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(Prices(UserInfoString), Key, merchandiseID, MemberLevel);
            return ErrorMessage == "";
        }

        // Each row (会员等级, 会员价) of MerchandiseMemberPriceDS.Tables[0] as UpdateMemberPrice.
        [WebMethod]
        public bool UpdateMemberGradePrice(string UserInfoString, string merchandiseID, string merchandiseName, DataSet MerchandiseMemberPriceDS, ref string ErrorMessage)
        {
            ErrorMessage = "";
            foreach (DataRow row in MerchandiseMemberPriceDS.Tables[0].Rows)
            {
                ErrorMessage = ErrorMessage == "" ? Put(UserInfoString, merchandiseID, merchandiseName, row["会员等级"].ToString(), System.Convert.ToDecimal(row["会员价"], System.Globalization.CultureInfo.InvariantCulture)) : ErrorMessage;
            }
            return ErrorMessage == "";
        }

        // true when some merchandise has a price for this level.
        [WebMethod]
        public bool MemberPriceExist(string UserInfoString, string MemberLevelName, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Find(Prices(UserInfoString), "会员等级", MemberLevelName).Length > 0;
        }
    }
}
