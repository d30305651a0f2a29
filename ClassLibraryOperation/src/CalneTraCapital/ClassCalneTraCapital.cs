/*
 * Forwards balance, ledger, service-list, message, payment and user-status requests for one user
 * to a remote web service. The constructor copies the server address and user info string from the
 * system parameters. Every service method builds a fresh proxy, points its Url at the current
 * ServerAddress and passes UserInfoString as the first argument, so SetServerAddress and
 * SetUserInfoString take effect on the next call. Results come back through ref parameters.
 * Success is judged either by the service's bool result or, for calls whose result is ignored or
 * is a DataSet, by ErrorMessage still being empty afterwards. Exceptions are caught and turned
 * into text appended to ErrorMessage.
 */
using System;
using ClassLibraryCommon;
using System.Data;
using System.Data.OleDb;
using ClassLibraryUserInfo;
using System.Net;

namespace ClassLibraryOperation.CalneTraCapital
{
    public class ClassCalneTraCapital
    {
        /// <summary>
        /// Read each time a method builds its proxy URL; replaced only through SetServerAddress.
        /// </summary>
        private string ServerAddress = "";
        /// <summary>
        /// Sent unchanged as the first argument of every service call; replaced only through
        /// SetUserInfoString.
        /// </summary>
        private string UserInfoString = "";

        /// <summary>
        /// Both strings are copied once here, so assigning new values to SystemParameter later does
        /// not reach this object; the two setters must be used instead.
        /// </summary>
        public ClassCalneTraCapital(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        /// <summary>
        /// 从当前数据提供程序加载总账户余额
        /// </summary>
        /// <param name="Banlance"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadAllLotuTotalAccountBanlance(ref decimal Banlance, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                // A new proxy per call means no connection state is kept between methods, and the
                // latest ServerAddress is always used.
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                // SetUrl receives the proxy's default Url by reference and rewrites it from
                // ServerAddress; the result must be assigned back to ws.Url or the default
                // endpoint would be called.
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                // DefaultCredentials supplies the credentials of the current Windows security
                // context for the request.
                ws.Credentials = CredentialCache.DefaultCredentials;

                // ReturnFlag follows the service's bool. The service may already have written text
                // into ErrorMessage, and the error code is appended after that text, not in place
                // of it.
                if (ws.getTotalAccountBanlance(UserInfoString, ref Banlance, ref ErrorMessage))
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0807231330。获得总账户余额失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                // The exception text comes first and the code second, so the caller sees both; the
                // two codes in this method separate a refusal by the service from a failed call.
                ErrorMessage = ErrorMessage + Ex.Message;

                ErrorMessage = ErrorMessage + "错误代码：0807231331。获得总账户余额失败。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// 从当前数据提供程序加载账户余额
        /// </summary>
        /// <param name="AccountName"></param>
        /// <returns></returns>
        public bool LoadAccountBanlance(string AccountName, ref decimal Banlance, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                ws.Credentials = CredentialCache.DefaultCredentials;

                // Same pattern as the total balance, with AccountName added; Banlance is written
                // by the service through the ref parameter.
                if (ws.getAccountBanlance(UserInfoString, AccountName, ref Banlance, ref ErrorMessage))
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0903201200。获得账户余额失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;

                ErrorMessage = ErrorMessage + "错误代码：0903201201。获得账户余额失败。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// 获得所有服务列表
        /// </summary>
        /// <param name="DS"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadCalneTraServiceList(ref DataSet DS, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                ws.Credentials = CredentialCache.DefaultCredentials;
                // getCalneTraServiceList returns a DataSet rather than a bool, so success can only
                // be judged afterwards from ErrorMessage. Merge adds the returned tables and rows
                // into whatever the caller's DS already holds.
                DS.Merge(ws.getCalneTraServiceList(UserInfoString, ref ErrorMessage));
                // ErrorMessage must be empty on entry: if the caller passes "x" and the service
                // adds nothing, this test still fails, and the method returns false and appends
                // its code.
                if (ErrorMessage == "")
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0807231332。获得服务列表失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;

                ErrorMessage = ErrorMessage + "错误代码：0807231333。获得服务列表失败。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// 获取提示信息
        /// </summary>
        /// <param name="MessageName"></param>
        /// <param name="MessageContentRTF"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadCalneTraMessage(string MessageName, ref string MessageContentRTF, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;

                // MessageName selects the message; its content is returned through
                // MessageContentRTF.
                if (ws.GetCalneTraMessage(UserInfoString, MessageName, ref MessageContentRTF, ref ErrorMessage))
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0804011331。获取提示信息失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                // Unlike the other methods, the code comes first and Ex.ToString() follows it, so
                // the full exception text including the stack trace is included.
                ErrorMessage = ErrorMessage + "错误代码：0804011332。获取提示信息失败。" + "\n" + Ex.ToString();
            }

            return ReturnFlag;
        }

        /// <summary>
        /// 获得资金明细账
        /// </summary>
        /// <param name="AccountName"></param>
        /// <param name="StartDate"></param>
        /// <param name="EndDate"></param>
        /// <param name="DS"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool LoadAccountMoneyBook(string AccountName, DateTime StartDate, DateTime EndDate, ref DataSet DS, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                ws.Credentials = CredentialCache.DefaultCredentials;
                // The same accumulation applies as in LoadCalneTraServiceList: a DS that is reused
                // for several accounts or date ranges keeps its earlier rows.
                DS.Merge(ws.getAccountMoneyBook(UserInfoString, AccountName, StartDate, EndDate, ref ErrorMessage));
                // As with the service list, success depends on ErrorMessage being empty, so it
                // must be empty when passed in.
                if (ErrorMessage == "")
                {
                    ReturnFlag = true;
                }
                else
                {
                    // AccountName is embedded in the message so that failures from several ledger
                    // loads can be told apart.
                    ErrorMessage = ErrorMessage + "错误代码：0807241250。加载" + AccountName + "资金明细账失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;

                ErrorMessage = ErrorMessage + "错误代码：0807241251。加载" + AccountName + "资金明细账失败。" + "\n";
            }

            return ReturnFlag;
        }



        /// <summary>
        /// 处理付款
        /// </summary>
        /// <param name="ServiceID"></param>
        /// <param name="FKMoney"></param>
        /// <param name="showMessage"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool ProcessPayoutMoney(string ServiceID, decimal FKMoney, ref string showMessage, ref string ErrorMessage)
        {
            bool ReturnFlag = false;
            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                ws.Credentials = CredentialCache.DefaultCredentials;
                // FKMoney and ServiceID are passed through unchanged; showMessage is filled by the
                // service through the ref parameter, separately from ErrorMessage.
                if (ws.ProcessPayoutMoney(UserInfoString, ServiceID, FKMoney, ref showMessage, ref ErrorMessage))
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0807261044。处理用户购买服务失败。" + "\n" + "请查看相应账户的对账单，如有问题，您可以通过客服在线聊功能给我们的客服留言。" + "\n";
                }
            }
            catch
            {
                ErrorMessage = ErrorMessage + "操作未成功，可能是由于网络故障，请稍候再试。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// Sends the card id and password together with the user info string and returns the
        /// service's bool. On a false result nothing is appended here, so ErrorMessage holds only
        /// what the service wrote; an exception appends its message and a generic network-failure
        /// text.
        /// </summary>
        public bool ProcessExtendDeadlineWithCard(string CardID, string CardPass, ref string showMessage, ref string ErrorMessage)
        {
            bool ReturnFlag = false;
            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                ws.Credentials = CredentialCache.DefaultCredentials;
                if (ws.ProcessExtendDeadlineWithCard(UserInfoString, CardID, CardPass, ref showMessage, ref ErrorMessage))
                {
                    ReturnFlag = true;
                }
            }
            catch (Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;

                ErrorMessage = ErrorMessage + "操作未成功，可能是由于网络故障，请稍候再试。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// 检查用户有效期
        /// </summary>
        /// <param name="deadlineString"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool checkDeadlineInfo(ref string deadlineString, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                ws.Credentials = CredentialCache.DefaultCredentials;

                // The service's return value is ignored; success is decided only by ErrorMessage
                // staying empty, so the caller must pass it in empty.
                ws.checkDeadlineInfo(UserInfoString, ref deadlineString, ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808181428。检查用户有效期失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;

                ErrorMessage = ErrorMessage + "错误代码：0808181429。检查用户有效期失败。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// 检查用户会员号
        /// </summary>
        /// <param name="memberCardInfoString"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool checkMemberCardInfo(ref string memberCardInfoString, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                ws.Credentials = CredentialCache.DefaultCredentials;

                // Same convention as checkDeadlineInfo: the bool from the service is not used, and
                // an empty ErrorMessage means success.
                ws.checkMemberCardInfo(UserInfoString, ref memberCardInfoString, ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0808181438。检查用户会员号失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;

                ErrorMessage = ErrorMessage + "错误代码：0808181439。检查用户会员号失败。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// 检查用户参数
        /// </summary>
        /// <param name="paraName"></param>
        /// <param name="parameterInfoString"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool checkParameterInfo(string paraName, ref string parameterInfoString, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                ws.Credentials = CredentialCache.DefaultCredentials;

                // paraName selects which user parameter the service returns in
                // parameterInfoString; it also appears in both failure messages.
                ws.checkParameterInfo(UserInfoString, paraName, ref parameterInfoString, ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0901031707。检查用户" + paraName + "失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;

                ErrorMessage = ErrorMessage + "错误代码：0901031708。检查用户" + paraName + "失败。" + "\n";
            }

            return ReturnFlag;
        }

        /// <summary>
        /// 更新用户信息字符串
        /// </summary>
        /// <param name="UIS"></param>
        public void SetUserInfoString(string UIS)
        {
            // Takes effect on the next service call, because each method reads the field when it
            // builds its proxy.
            this.UserInfoString = UIS;
        }

        /// <summary>
        /// 更新服务器地址
        /// </summary>
        /// <param name="SA"></param>
        public void SetServerAddress(string SA)
        {
            // Only the next proxy URL is affected; no call in progress is changed.
            this.ServerAddress = SA;
        }

        /// <summary>
        /// 检查用户活跃连接
        /// </summary>
        /// <param name="newStaffLinkString"></param>
        /// <param name="ErrorMessage"></param>
        /// <returns></returns>
        public bool checkNewStaffLinkInfo(ref string newStaffLinkString, ref string ErrorMessage)
        {
            bool ReturnFlag = false;

            try
            {
                WebServiceCalneTraCapital.WebServiceCalneTraCapital ws = new WebServiceCalneTraCapital.WebServiceCalneTraCapital();
                string URL = ws.Url;
                ClassLibraryCommon.ClassData.SetUrl(ref URL, this.ServerAddress);
                ws.Url = URL;
                ws.Credentials = CredentialCache.DefaultCredentials;

                // Same convention again: the service result is ignored and success means
                // ErrorMessage is still empty afterwards.
                ws.checkNewStaffLinkInfo(UserInfoString, ref newStaffLinkString, ref ErrorMessage);
                if (ErrorMessage == "")
                {
                    ReturnFlag = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：201308270951。检查用户活跃连接失败。" + "\n";
                }
            }
            catch (Exception Ex)
            {
                ErrorMessage = ErrorMessage + Ex.Message;

                ErrorMessage = ErrorMessage + "错误代码：201308270952。检查用户活跃连接失败。" + "\n";
            }

            return ReturnFlag;
        }

    }
}
