/*
 * Loads the help video file list from the server's help web service into HelpListDS, which callers
 * read after Load returns true. The server address and user info come from the shared system
 * parameter, and SetUserInfoString replaces the user info before a later Load.
 */
using System;
using System.Data;
using ClassLibraryCommon;

namespace ClassLibraryOperation.SCBHelp
{
    /// <summary>
    /// 视屏教学(帮助文件)列表操作类：从服务器的帮助服务装载帮助文件列表。
    /// </summary>
    public class ClassSCBHelp
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";
        /// <summary>
        /// 帮助文件列表，Tables[0] 的列：帮助文件、说明、网络文件全称、关联窗口
        /// </summary>
        public DataSet HelpListDS = new DataSet();

        #endregion

        #region 初始化

        public ClassSCBHelp(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        #endregion

        #region 类装载方法

        /// <summary>
        /// 每次调用都重新从服务器装载，成功返回 true；失败时错误信息追加到 ErrorMessage。
        /// </summary>
        public bool Load(ref string ErrorMessage)
        {
            bool Succeed = false;

            try
            {
                #region  远程调用

                ClassLibraryOperation.WebServiceHelp.WebServiceHelp SV = new ClassLibraryOperation.WebServiceHelp.WebServiceHelp();

                string url = SV.Url;
                ClassData.SetUrl(ref url, ServerAddress);
                SV.Url = url;
                // This setting is process-wide. Requests stop sending an Expect: 100-continue
                // header and no longer wait for the server's go-ahead, for every service point
                // created afterwards.
                System.Net.ServicePointManager.Expect100Continue = false;

                SV.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Clearing first means a remote call that throws leaves the list empty rather than
                // still holding the previous load's rows.
                HelpListDS.Clear();
                HelpListDS.Merge(SV.GetHelpList(UserInfoString, ref ErrorMessage));

                #endregion

                // Success is judged only by ErrorMessage being empty, not by whether any rows
                // arrived.
                if (ErrorMessage == "")
                {
                    Succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：2612141401。装载视屏教学文件列表失败。\n";
                }
            }
            catch (Exception e)
            {
                ErrorMessage = ErrorMessage + e.Message;

                ErrorMessage = ErrorMessage + "错误代码：2612141402。连接服务器失败。\n";
            }

            return Succeed;
        }

        #endregion

        #region 设置用户信息

        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        #endregion
    }
}
