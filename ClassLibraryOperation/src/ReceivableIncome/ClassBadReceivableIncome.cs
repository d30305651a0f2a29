/*
 * Keeps a server address and user info string taken from a ClassSystemParameter; only the user
 * string can change after construction.
 */
using System;

namespace ClassLibraryOperation.ReceivableIncome
{
    /// <summary>
    /// 应收款坏账操作类
    /// </summary>
    public class ClassBadReceivableIncome
    {
        #region 变量及属性

        private string ServerAddress = "";
        private string UserInfoString = "";

        #endregion

        #region 初始化

        /// <summary>
        /// A null SystemParameter throws NullReferenceException on the first property read.
        /// </summary>
        public ClassBadReceivableIncome(ClassSystemParameter SystemParameter)
        {
            ServerAddress = SystemParameter.ServerAddress;
            UserInfoString = SystemParameter.UserInfoString;
        }

        #endregion

        #region 设置用户信息

        /// <summary>
        /// Replaces the constructor's user string; null or empty values are stored as given.
        /// </summary>
        public void SetUserInfoString(string UIS)
        {
            UserInfoString = UIS;
        }

        #endregion
    }
}
