// Stand-in for the backend's help service (WebServiceHelp.asmx): the help list that
// ClassSCBHelp loads for FormHelp, kept in the user's table 帮助文件信息.
using System.Data;
using System.Web.Services;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceHelp : WebService
    {
        [WebMethod]
        public DataSet GetHelpList(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Result(Store.Table(UserInfoString, "帮助文件信息", new DataColumn("帮助文件"), new DataColumn("说明"), new DataColumn("网络文件全称"), new DataColumn("关联窗口")));
        }
    }
}
