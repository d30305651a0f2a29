// Stand-in for the backend's ServiceMerchandiseBand web service (ServiceMerchandiseBand.asmx): the
// brand list of ClassMerchandiseBand, kept in the user's table 商品品牌信息 (用户编号, 商品品牌, 说明),
// key 商品品牌.
using System.Data;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class ServiceMerchandiseBand : WebService
    {
        private static DataTable Bands(string userInfoString)
        {
            return Store.Table(userInfoString, "商品品牌信息", new DataColumn("用户编号"), new DataColumn("商品品牌"), new DataColumn("说明"));
        }

        [WebMethod]
        public DataSet GetMerchandiseBand(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(Bands(UserInfoString));
        }

        [WebMethod]
        public bool InsertMerchandiseBand(string UserInfoString, string Band, string Memo, ref string ErrorMessage)
        {
            DataTable table = Bands(UserInfoString);
            DataRow row = table.NewRow();
            row["用户编号"] = new ClassUserInfo(UserInfoString).UserID;
            row["商品品牌"] = Band;
            row["说明"] = Memo;
            ErrorMessage = Store.Insert(table, "商品品牌", row);
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool DeleteMerchandiseBand(string UserInfoString, string ShortName, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(Bands(UserInfoString), "商品品牌", ShortName);
            return ErrorMessage == "";
        }

        // Renames the brand OldMerchandiseBand to MerchandiseBand (unless that name is taken) and sets its memo.
        [WebMethod]
        public bool UpdateMerchandiseBandInfo(string UserInfoString, string OldMerchandiseBand, string MerchandiseBand, string Memo, ref string ErrorMessage)
        {
            DataTable table = Bands(UserInfoString);
            DataRow[] rows = Store.Find(table, "商品品牌", OldMerchandiseBand);
            ErrorMessage = rows.Length == 0 ? "商品品牌信息中商品品牌为" + OldMerchandiseBand + "的记录不存在"
                : MerchandiseBand != OldMerchandiseBand && Store.Find(table, "商品品牌", MerchandiseBand).Length > 0 ? "商品品牌信息中商品品牌为" + MerchandiseBand + "的记录已存在"
                : "";
            if (ErrorMessage == "")
            {
                rows[0]["商品品牌"] = MerchandiseBand;
                rows[0]["说明"] = Memo;
                table.AcceptChanges();
            }
            return ErrorMessage == "";
        }
    }
}
