/*
 * Reads SMS attendance settings from the mobile message web service, creating a new
 * WebServiceMobileMessage proxy on every access. Each proxy is pointed at ServerAddress, with the
 * process-wide Expect100Continue turned off and default credentials attached. The two boolean
 * properties hide every error behind false, while loadKQStaff reports failure through its return
 * value and appended error codes. KQStaffDS is the only state that outlives a call, and only
 * loadKQStaff changes it.
 */
namespace ClassLibraryOperation.MobileMessage
{
    using ClassLibraryCommon;
    using ClassLibraryOperation.WebServiceMobileMessage;
    using System;
    using System.Data;
    using System.Net;

    /// <summary>
    /// 考勤短信参数：考勤短信是否启用、是否绑定本机，以及被考勤员工的名单与考勤手机。
    /// 两个开关每次读取时都向服务器查询，查询失败时为 false（即不发考勤短信）。
    /// </summary>
    public class MobileMessageParameter
    {
        /// <summary>
        /// 被考勤员工信息。Tables[0] 的列：员工姓名，考勤手机（多个号码以 '^' 分隔）。
        /// </summary>
        public DataSet KQStaffDS = new DataSet();
        private string ServerAddress = "";
        private string UserInfoString = "";

        /// <summary>
        /// ServerAddress and UserInfoString are fixed here. This class has no setter for either, so
        /// a changed user info string needs a new instance.
        /// </summary>
        public MobileMessageParameter(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 考勤短信是否启用：短信参数（getMessageParas）第一行的"考勤短信状态"为"是"。
        /// </summary>
        public bool KQMessageState
        {
            get
            {
                bool flag = false;
                // errorMessage is local, so the service's message is discarded and callers see
                // only the boolean.
                string errorMessage = "";
                try
                {
                    WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                    string url = webServiceMobileMessage.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    webServiceMobileMessage.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                    DataSet paraDS = webServiceMobileMessage.getMessageParas(UserInfoString, ref errorMessage);
                    if (errorMessage == "")
                    {
                        // Only the first row is read, and an empty table throws on Rows[0], which
                        // the catch turns into false. The comparison is exact, so any other text,
                        // including surrounding spaces, yields false.
                        flag = paraDS.Tables[0].Rows[0]["考勤短信状态"].ToString() == "是";
                    }
                }
                catch (Exception)
                {
                    flag = false;
                }
                return flag;
            }
        }

        /// <summary>
        /// 考勤短信是否绑定了本机：考勤绑定计算机列表（getKQMessageBindComputers）中有一行的
        /// "计算机序列"等于本机的 ClassData.GetComputerSN()。
        /// </summary>
        public bool KQBindThisComputer
        {
            get
            {
                bool flag = false;
                string errorMessage = "";
                try
                {
                    WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                    string url = webServiceMobileMessage.Url;
                    ClassData.SetUrl(ref url, ServerAddress);
                    webServiceMobileMessage.Url = url;
                    ServicePointManager.Expect100Continue = false;
                    webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                    DataSet computerDS = webServiceMobileMessage.getKQMessageBindComputers(UserInfoString, ref errorMessage);
                    if (errorMessage == "")
                    {
                        // The serial is computed once before the loop and compared exactly against
                        // each row. The loop stops at the first match, and an empty list leaves
                        // the result false.
                        string computerSN = ClassData.GetComputerSN();
                        foreach (DataRow row in computerDS.Tables[0].Rows)
                        {
                            if (row["计算机序列"].ToString() == computerSN)
                            {
                                flag = true;
                                break;
                            }
                        }
                    }
                }
                catch (Exception)
                {
                    flag = false;
                }
                return flag;
            }
        }

        /// <summary>
        /// 从服务器装载被考勤员工信息到 KQStaffDS。先清空再合并，可重复调用。
        /// </summary>
        public bool loadKQStaff(ref string errorMessage)
        {
            bool flag = false;
            try
            {
                WebServiceMobileMessage webServiceMobileMessage = new WebServiceMobileMessage();
                string url = webServiceMobileMessage.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                webServiceMobileMessage.Url = url;
                ServicePointManager.Expect100Continue = false;
                webServiceMobileMessage.Credentials = CredentialCache.DefaultCredentials;
                // Clear precedes the remote call, so a failed or throwing call leaves KQStaffDS
                // without rows rather than keeping the previous staff list.
                this.KQStaffDS.Clear();
                this.KQStaffDS.Merge(webServiceMobileMessage.getKQStaffDS(UserInfoString, ref errorMessage));
                if (errorMessage == "")
                {
                    flag = true;
                }
                else
                {
                    errorMessage = errorMessage + "错误代码：2612141403。装载考勤员工信息失败。\n";
                }
            }
            catch (Exception exception)
            {
                // The exception text is appended to whatever errorMessage held, then the
                // connection error code. Repeated failures accumulate in the caller's string
                // unless it is reset between calls.
                errorMessage += exception.Message;
                errorMessage = errorMessage + "错误代码：2612141404。连接服务器失败。\n";
            }
            return flag;
        }
    }
}
