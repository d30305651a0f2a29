// Stand-in for the backend's WebServiceDataLock web service (WebServiceDataLock.asmx): the data-lock
// option of ClassSystemParameter, one row in the user's table 数据锁定 (是否锁定, 锁定日期). While no
// option has been set, GetDataLockOption answers "not locked" and hands the date back as sent.
using System;
using System.Data;
using System.Web.Services;

namespace Server
{
    [WebService(Namespace = "http://tempuri.org/")]
    public class WebServiceDataLock : WebService
    {
        private static DataTable Option(string userInfoString)
        {
            return Store.Table(userInfoString, "数据锁定", new DataColumn("是否锁定", typeof(bool)), new DataColumn("锁定日期", typeof(DateTime)));
        }

        [WebMethod]
        public bool GetDataLockOption(string UserInfoString, ref bool dataLockState, ref DateTime lockedDate, ref string errorMessage)
        {
            DataTable table = Option(UserInfoString);
            dataLockState = table.Rows.Count > 0 && (bool)table.Rows[0]["是否锁定"];
            lockedDate = table.Rows.Count > 0 ? (DateTime)table.Rows[0]["锁定日期"] : lockedDate;
            errorMessage = "";
            return true;
        }

        [WebMethod]
        public bool SetDataLockOption(string UserInfoString, bool enabledState, DateTime lockedDate, ref string errorMessage)
        {
            DataTable table = Option(UserInfoString);
            table.Rows.Clear();
            table.Rows.Add(enabledState, lockedDate);
            table.AcceptChanges();
            errorMessage = "";
            return true;
        }
    }
}
