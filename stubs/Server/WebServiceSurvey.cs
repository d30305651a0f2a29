// Stand-in for the backend's WebServiceSurvey web service (WebServiceSurvey.asmx): the evaluations
// that ClassFeedback asks for and sends, kept in the user's table 用户评价 (评价编号, 月数, 评价内容),
// key 评价编号. An evaluation whose 评价内容 is still empty is the one to show; SaveEvaluateContent
// fills it in (an unknown 评价编号 changes nothing: the method has no error message to carry).
using System;
using System.Data;
using System.Web.Services;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceSurvey : WebService
    {
        private static DataTable Evaluations(string userInfoString)
        {
            return Store.Table(userInfoString, "用户评价", new DataColumn("评价编号"), new DataColumn("月数", typeof(int)), new DataColumn("评价内容"));
        }

        [WebMethod]
        public bool IsShouldShowFeedback(string UserInfoString, ref bool IsShouldShow, ref int MonthAmount, ref string EvaluateID, ref string errorMessage)
        {
            DataRow[] open = Evaluations(UserInfoString).Select("ISNULL(评价内容, '') = ''");
            IsShouldShow = open.Length > 0;
            MonthAmount = open.Length > 0 && open[0]["月数"] != DBNull.Value ? (int)open[0]["月数"] : 0;
            EvaluateID = open.Length > 0 ? open[0]["评价编号"].ToString() : "";
            errorMessage = "";
            return true;
        }

        [WebMethod]
        public void SaveEvaluateContent(string UserInfoString, string EvaluateID, string EvaluateContent)
        {
            DataTable table = Evaluations(UserInfoString);
            foreach (DataRow row in Store.Find(table, "评价编号", EvaluateID))
            {
                row["评价内容"] = EvaluateContent;
            }
            table.AcceptChanges();
        }
    }
}
