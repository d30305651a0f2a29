/*
 * Fetches per-warehouse stock balances for one item through the storage web service. Each call
 * points a fresh proxy at ServerAddress, and failures are reported as appended error codes and a
 * false result instead of exceptions.
 */
using System;
using System.Data;
using ClassLibraryCommon;

namespace ClassLibraryOperation.MerchandiseStorage
{
    /// <summary>
    /// 商品库存操作类
    /// </summary>
    public class ClassMerchandiseStorage
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 初始化

        public ClassMerchandiseStorage(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        #endregion

        #region 设置用户信息

        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        #endregion

        #region 商品库存余额

        /// <summary>
        /// 获取一个商品在各店铺/仓库的库存余额
        /// </summary>
        /// <param name="merchandiseID">商品内码</param>
        /// <param name="ResultDS">返回的数据集，Tables[0]含 仓库、数量余额 列</param>
        /// <param name="ErrorMessage">错误信息</param>
        /// <returns>是否成功</returns>
        public bool GetMerchandiseStorageBalanceList(string merchandiseID, ref DataSet ResultDS, ref string ErrorMessage)
        {
            bool Succeed = false;

            try
            {
                #region  远程调用

                ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage WSMS = new ClassLibraryOperation.WebServiceMerchandiseStorage.WebServiceMerchandiseStorage();

                string url = WSMS.Url;
                // The proxy's configured URL is passed by ref with ServerAddress to
                // ClassData.SetUrl, and the string it leaves is assigned back to the proxy before
                // any call.
                ClassData.SetUrl(ref url, ServerAddress);
                WSMS.Url = url;
                // Expect100Continue is a process-wide ServicePointManager switch, so this also
                // affects later HTTP requests made elsewhere in the process.
                System.Net.ServicePointManager.Expect100Continue = false;

                WSMS.Credentials = System.Net.CredentialCache.DefaultCredentials;

                // Clear runs before the remote call, so if the call throws, the caller's DataSet
                // is left with no rows. Merge fills the caller's own DataSet instance rather than
                // replacing it.
                ResultDS.Clear();
                ResultDS.Merge(WSMS.GetMerchandiseStorageBalanceList(UserInfoString, merchandiseID, ref ErrorMessage));

                #endregion

                // Success depends only on the service returning an empty ErrorMessage. A returned
                // DataSet with no rows still counts as success.
                if (ErrorMessage == "")
                {
                    Succeed = true;
                }
                else
                {
                    ErrorMessage = ErrorMessage + "错误代码：0907021131。装载商品库存余额信息失败。\n";
                }
            }
            catch (Exception e)
            {
                // The exception text is appended to whatever ErrorMessage already held, followed
                // by the connection error code.
                ErrorMessage = ErrorMessage + e.Message;

                ErrorMessage = ErrorMessage + "错误代码：0907021132。连接服务器失败。\n";
            }

            return Succeed;
        }

        #endregion
    }
}
