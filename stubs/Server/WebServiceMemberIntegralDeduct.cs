// Stand-in for the backend's WebServiceMemberIntegralDeduct web service
// (WebServiceMemberIntegralDeduct.asmx): the points-deduction bills of ClassMemberIntegralDeduct in the
// user's table 会员扣除积分单 (key 扣除积分单编号). The bills are kept as written: they do not change the
// member's points (AutoGrade is not used).
using System;
using System.Data;
using System.Linq;
using System.Web.Services;
using ClassLibraryUserInfo;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceMemberIntegralDeduct : WebService
    {
        private const string Key = "扣除积分单编号";

        internal static DataTable Bills(string userInfoString)
        {
            return Store.Table(userInfoString, "会员扣除积分单", new DataColumn("用户编号"), new DataColumn(Key), new DataColumn("扣除日期", typeof(DateTime)),
                new DataColumn("会员编号"), new DataColumn("扣除积分", typeof(decimal)), new DataColumn("经手人"), new DataColumn("说明"));
        }

        private static DataRow Bill(DataTable table, string userInfoString, string id, DateTime date, string memberID, decimal integral, string staff, string memo)
        {
            DataRow row = table.NewRow();
            row["用户编号"] = new ClassUserInfo(userInfoString).UserID;
            row[Key] = id;
            row["扣除日期"] = date;
            row["会员编号"] = memberID;
            row["扣除积分"] = integral;
            row["经手人"] = staff;
            row["说明"] = memo;
            return row;
        }

        [WebMethod]
        public bool InsertMemberIntegralDeductBaseInfo(string UserInfoString, string MemberIntegralDeductID, DateTime MemberIntegralDeductDate, string MemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string ErrorMessage)
        {
            DataTable table = Bills(UserInfoString);
            ErrorMessage = Store.Insert(table, Key, Bill(table, UserInfoString, MemberIntegralDeductID, MemberIntegralDeductDate, MemberID, Integral, Staff, Memo));
            return ErrorMessage == "";
        }

        [WebMethod]
        public bool DeleteMemberIntegralDeduct(string UserInfoString, string MemberIntegralDeductID, string MemberID, string AutoGrade, ref string ErrorMessage)
        {
            ErrorMessage = Store.Delete(Bills(UserInfoString), Key, MemberIntegralDeductID);
            return ErrorMessage == "";
        }

        // The bills dated from FromDate to BeforeDate.
        [WebMethod]
        public DataSet GetMemberIntegralDeductList(string UserInfoString, DateTime FromDate, DateTime BeforeDate, ref string ErrorMessage)
        {
            DataTable table = Bills(UserInfoString);
            ErrorMessage = "";
            return Store.Result(Store.Copy(table, table.Rows.Cast<DataRow>().Where(r => r["扣除日期"] is DateTime && (DateTime)r["扣除日期"] >= FromDate && (DateTime)r["扣除日期"] <= BeforeDate).ToArray()));
        }

        [WebMethod]
        public bool MemberIntegralDeductIDExist(string UserInfoString, string MemberIntegralDeductID, ref string ErrorMessage)
        {
            ErrorMessage = "";
            return Store.Find(Bills(UserInfoString), Key, MemberIntegralDeductID).Length > 0;
        }

        // One more than the largest numeric 扣除积分单编号, in four digits or more.
        [WebMethod]
        public string NewMemberIntegralDeductID(string UserInfoString, ref string ErrorMessage)
        {
            ErrorMessage = "";
            long number;
            return (Bills(UserInfoString).Rows.Cast<DataRow>().Select(r => long.TryParse(r[Key].ToString(), out number) ? number : 0).DefaultIfEmpty(0).Max() + 1).ToString("0000");
        }

        [WebMethod]
        public bool UpdateMemberIntegralDeductBaseInfo(string UserInfoString, string MemberIntegralDeductID, DateTime MemberIntegralDeductDate, string MemberID, string OldMemberID, decimal Integral, string Staff, string Memo, string AutoGrade, ref string ErrorMessage)
        {
            DataTable table = Bills(UserInfoString);
            ErrorMessage = Store.Update(table, Key, Bill(table, UserInfoString, MemberIntegralDeductID, MemberIntegralDeductDate, MemberID, Integral, Staff, Memo));
            return ErrorMessage == "";
        }
    }
}
