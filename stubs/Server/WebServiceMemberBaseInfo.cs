// Stand-in for the backend's WebServiceMemberBaseInfo web service (WebServiceMemberBaseInfo.asmx).
// 会员参数: the member points rule that ClassSystemParameter.GetMemberFunctionState and
// ClassMemberBaseInfo.LoadIntegralRule read, kept in the user's table 会员积分规则 (积分功能状态,
// 是否自动升级会员等级, 积分比率).
using System.Data;
using System.Web.Services;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public partial class WebServiceMemberBaseInfo : WebService
    {
        // 会员参数
        internal static DataTable IntegralRules(string userInfoString)
        {
            return Store.Table(userInfoString, "会员积分规则", new DataColumn("积分功能状态"), new DataColumn("是否自动升级会员等级"), new DataColumn("积分比率", typeof(decimal)));
        }

        [WebMethod]
        public DataSet GetMemberIntegralRule(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(IntegralRules(UserInfoString));
        }
    }
}
